namespace Lansalin
{
    /// <summary>
    /// The countdown before a recording: label1 shows the seconds left. It starts at the
    /// bottom-right corner of the primary screen; lrecording may set Location before Show.
    /// </summary>
    public partial class counterform : System.Windows.Forms.Form
    {
        public counterform()
        {
            InitializeComponent();
            System.Drawing.Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            Location = new System.Drawing.Point(screen.Width - Width, screen.Height - Height);
        }
    }
}
