/*
 * Holds the settings for the text drawn over the video and keeps them in public fields, which the
 * frame handler reads on every frame. Each control's change handler copies its value straight into
 * a field, so the fields always hold the last valid choice and need no separate save step. Closing
 * the window by hand only hides it, so its state survives until it is shown again. LoadLanguage
 * switches the captions to Spanish and is meant to be called after the language flags are set.
 */
using System;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// The text written over the video: its words, font, size, colour and position.
    /// </summary>
    public partial class componentswindow : System.Windows.Forms.Form
    {
        public bool languageenglish;
        public bool languagespanish;

        public string writtentext = "";
        public string fonttype = "";
        /// <summary>
        /// Stays at 8 until a size is picked in comboBoxsize.
        /// </summary>
        public int fontsize = 8;
        public int xposition;
        public int yposition;
        // Colour of the "personalized" choice, each 0..255 for Color.FromArgb.
        public int colorA;
        public int colorR;
        public int colorG;
        public int colorB;

        public componentswindow()
        {
            InitializeComponent();
            // Copies the bars' starting values so the colour fields match the bars before any
            // ValueChanged fires.
            colorA = trackBartransparence.Value;
            colorR = trackBarcolorR.Value;
            colorG = trackBarcolorg.Value;
            colorB = trackBarcolorb.Value;
        }

        /// <summary>
        /// The close box only hides the window, so it can be shown again.
        /// </summary>
        private void componentswindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled; other close reasons, such as application
            // exit, still close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void textBoxtoadd_TextChanged(object sender, EventArgs e)
        {
            writtentext = textBoxtoadd.Text;
        }

        private void comboBoxfont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection gives null; the last font is then kept.
            if (comboBoxfont.SelectedItem != null)
            {
                fonttype = comboBoxfont.SelectedItem.ToString();
            }
        }

        private void comboBoxsize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An item "12" gives 12, and a null selection gives 0. A non-numeric item would throw.
            fontsize = Convert.ToInt32(comboBoxsize.SelectedItem);
        }

        private void trackBarcolor_ValueChanged(object sender, EventArgs e)
        {
            // All four bars are read together, so the result is the same whichever bar raised the
            // event.
            colorA = trackBartransparence.Value;
            colorR = trackBarcolorR.Value;
            colorG = trackBarcolorg.Value;
            colorB = trackBarcolorb.Value;
        }

        /// <summary>
        /// The position boxes can be typed in or picked from; only whole numbers are taken.
        /// </summary>
        private void textBoxX_TextChanged(object sender, EventArgs e)
        {
            int value;
            // Typing "1" then "12" updates the field at each step, while an empty or partial entry
            // like "-" keeps the last number.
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

        /// <summary>
        /// Does nothing unless languagespanish is true, so the designer's captions remain
        /// otherwise.
        /// </summary>
        public void LoadLanguage()
        {
            if (languagespanish)
            {
                this.Text = "Texto sobre el vídeo";
                groupBoxtext.Text = "Texto";
                labeltext.Text = "Texto:";
                labelfont.Text = "Fuente:";
                labelsize.Text = "Tamaño:";
                groupBoxposition.Text = "Posición";
                labelx.Text = "Posición X:";
                labely.Text = "Posición Y:";
                groupBoxcolour.Text = "Color";
                radioButtonblack.Text = "Negro";
                radioButtonwhite.Text = "Blanco";
                radioButtongray.Text = "Gris";
                radioButtonred.Text = "Rojo";
                radioButtongreen.Text = "Verde";
                radioButtonblue.Text = "Azul";
                radioButtonyellow.Text = "Amarillo";
                radioButtonPurple.Text = "Morado";
                radioButtonpersonalized.Text = "Personalizado:";
                labelred.Text = "Rojo:";
                labelgreen.Text = "Verde:";
                labelblue.Text = "Azul:";
                labelalpha.Text = "Opacidad:";
            }
        }
    }
}
