using System;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// The message window: lrecording sets Text and label1; button1 (OK) hides it.
    /// </summary>
    public partial class warningsmessages : System.Windows.Forms.Form
    {
        public warningsmessages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The message wraps at the label's width and the label grows to its height; the panel
        /// scrolls when it is taller than the window.
        /// </summary>
        private void label1_TextChanged(object sender, EventArgs e)
        {
            label1.Height = TextRenderer.MeasureText(label1.Text, label1.Font, new System.Drawing.Size(label1.Width, 0), TextFormatFlags.WordBreak).Height;
        }

        /// <summary>
        /// Hides the form; when it was opened with ShowDialog, ends that dialog (it hides too).
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Modal)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// The close box only hides the form, so lrecording can show it again. A dialog opened
        /// with ShowDialog closes as usual: that hides it without disposing it.
        /// </summary>
        private void warningsmessages_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
