namespace Lansalin
{
    /// <summary>
    /// The click ranking: label2 a headline, label1 a line of text, listBox1 the entries.
    /// </summary>
    public partial class clickrankingform : System.Windows.Forms.Form
    {
        public clickrankingform()
        {
            InitializeComponent();
        }
    }
}
