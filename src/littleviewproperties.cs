using System;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// Image settings of the little view. lrecording reads the bars and sets the captions in
    /// Spanish itself; each value label shows its bar's value.
    /// </summary>
    public partial class littleviewproperties : System.Windows.Forms.Form
    {
        public littleviewproperties()
        {
            InitializeComponent();
            slider_ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opacity is shown as the fraction lrecording uses (75 shows 0.75); the others as they are.
        /// </summary>
        private void slider_ValueChanged(object sender, EventArgs e)
        {
            label1brightness.Text = Convert.ToString(sliderbrightness.Value);
            label3contrast.Text = Convert.ToString(slidercontrast.Value);
            labelgama.Text = Convert.ToString(sliderGama.Value);
            labelsaturation.Text = Convert.ToString(slidersaturation.Value);
            labelopacity.Text = (trackBaropacity.Value / 100f).ToString();
        }

        /// <summary>
        /// The close box only hides the form, so lrecording can show it again.
        /// </summary>
        private void littleviewproperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
