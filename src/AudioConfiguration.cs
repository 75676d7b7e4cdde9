using System;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// Sound settings: input (chosen device or the system's sound), device level, player volume,
    /// format and sample rate, and the timed stop of a sound-only recording.
    /// </summary>
    public partial class AudioConfiguration : System.Windows.Forms.Form
    {
        public bool languageenglish;
        public bool languageespanol;
        // Also record the microphone while recording the system's sound.
        public bool recordmic;

        public AudioConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The close box only hides the window, so it can be shown again.
        /// </summary>
        private void AudioConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void checkBoxrecordmic_CheckedChanged(object sender, EventArgs e)
        {
            recordmic = checkBoxrecordmic.Checked;
        }

        public void LoadLanguage()
        {
            if (languageespanol)
            {
                this.Text = "Configuración de sonido";
                groupBoxinput.Text = "Fuente de sonido";
                radioButtonselecteddevice.Text = "Dispositivo de grabación:";
                radioButtonsystemsound.Text = "El sonido del sistema (lo que suena en el equipo)";
                checkBoxrecordmic.Text = "Grabar también el micrófono";
                groupBoxlevel.Text = "Nivel del micrófono";
                radioButtondevicevolume.Text = "Ajustar el nivel del dispositivo con esta barra";
                radioButtonleavelevel.Text = "Dejar el nivel del dispositivo como está";
                groupBoxplayer.Text = "Volumen del reproductor";
                groupBoxformat.Text = "Formato de sonido";
                labelformat.Text = "Formato:";
                labelrate.Text = "Frecuencia de muestreo (Hz):";
                groupBoxstop.Text = "Parada programada";
                checkBox1.Text = "Detener la grabación a las:";
            }
        }
    }
}
