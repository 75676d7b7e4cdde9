using System;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// Video settings: recording mode, sources, picture corrections, overlay grid and position,
    /// countdown, timed stop, and where the sound of a video is kept.
    /// </summary>
    public partial class ConfigurationWindow : System.Windows.Forms.Form
    {
        public bool languageenglish;
        public bool languagespanish;

        // Overlay position chosen in textBoxX and textBoxY.
        public int xposition;
        public int yposition;
        // Grid divisions from comboBoxX and comboBoxY: an overlay is width / widthreference by
        // height / heightreference. Never 0, since the lists hold only numbers from 3 up.
        public int widthreference = 3;
        public int heightreference = 3;

        public ConfigurationWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The close box only hides the window, so it can be shown again.
        /// </summary>
        private void ConfigurationWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void comboBoxX_SelectedIndexChanged(object sender, EventArgs e)
        {
            widthreference = Convert.ToInt32(comboBoxX.SelectedItem);
        }

        private void comboBoxY_SelectedIndexChanged(object sender, EventArgs e)
        {
            heightreference = Convert.ToInt32(comboBoxY.SelectedItem);
        }

        /// <summary>
        /// The position boxes can be typed in or picked from; only whole numbers are taken.
        /// </summary>
        private void textBoxX_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (Int32.TryParse(textBoxX.Text, out value))
            {
                xposition = value;
            }
        }

        private void textBoxY_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (Int32.TryParse(textBoxY.Text, out value))
            {
                yposition = value;
            }
        }

        public void LoadLanguage()
        {
            if (languagespanish)
            {
                this.Text = "Configuración";
                groupBoxmode.Text = "Modo de grabación";
                radioButtoncameraactive.Text = "Cámara";
                screencheck.Text = "Pantalla";
                radioButtonjustaudio.Text = "Sólo sonido";
                group1.Text = "Fuente de vídeo";
                labeldevice.Text = "Cámara:";
                labelresolution.Text = "Resolución:";
                labelbitsperpixel.Text = "Bits por píxel:";
                labelquality.Text = "Calidad:";
                labelframerate.Text = "Velocidad de cuadros:";
                labelfps.Text = "Cuadros por segundo:";
                checkBoxcursor.Text = "Mostrar el cursor del ratón";
                checkBoxcrop.Text = "Recortar la pantalla";
                buttoncrop.Text = "Elegir área...";
                group2.Text = "Imagen";
                labelbrightnesscaption.Text = "Brillo:";
                labelcontrastcaption.Text = "Contraste:";
                labelgamacaption.Text = "Gamma:";
                labelsaturationcaption.Text = "Saturación:";
                group3.Text = "Vista pequeña";
                labeldeviceview.Text = "Cámara:";
                labelresolutionview.Text = "Resolución:";
                button1.Text = "Imagen de la vista pequeña...";
                group4.Text = "Cuadrícula y posición de los añadidos";
                labelcolumns.Text = "Columnas:";
                labelrows.Text = "Filas:";
                buttonset.Text = "Aplicar";
                labelx.Text = "Posición X:";
                labely.Text = "Posición Y:";
                groupBoxrecording.Text = "Grabación";
                labelcountdown.Text = "Cuenta atrás (segundos):";
                checkBox1.Text = "Detener la grabación a las:";
                checkBoxaudiovideo.Text = "Guardar el sonido dentro del archivo de vídeo (AVI)";
            }
        }
    }
}
