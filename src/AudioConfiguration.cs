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
        public bool redordmic;

        public AudioConfiguration()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 1;
            comboBoxrate.SelectedIndex = 5;
            comboBoxhour.SelectedIndex = 0;
            comboBoxminute.SelectedIndex = 0;
            comboBoxsecond.SelectedIndex = 0;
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
            redordmic = checkBoxrecordmic.Checked;
        }

        public void LoadLanguage()
        {
            if (languageenglish)
            {
                this.Text = "Sound configuration";
                groupBoxinput.Text = "Sound source";
                radioButtonselecteddevice.Text = "Recording device:";
                radioButtonsystemsound.Text = "The system's sound (what the computer plays)";
                checkBoxrecordmic.Text = "Also record the microphone";
                groupBoxlevel.Text = "Microphone level";
                radioButtondevicevolume.Text = "Set the device's level with this slider";
                radioButtonleavelevel.Text = "Leave the device's level as it is";
                groupBoxplayer.Text = "Player volume";
                groupBoxformat.Text = "Sound format";
                labelformat.Text = "Format:";
                labelrate.Text = "Sample rate (Hz):";
                groupBoxstop.Text = "Timed stop";
                checkBox1.Text = "Stop recording at:";
            }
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
