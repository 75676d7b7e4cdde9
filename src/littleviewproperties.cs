using System;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// Image settings of the little view. lrecording reads the bars, fills their value labels and
    /// sets the captions in Spanish itself.
    /// </summary>
    public partial class littleviewproperties : System.Windows.Forms.Form
    {
        public littleviewproperties()
        {
            InitializeComponent();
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
