namespace Lansalin
{
    /// <summary>
    /// A see-through cover of the whole primary screen. Its client coordinates are screen
    /// pixels, so lrecording turns its MouseDown and MouseUp points into the crop rectangle.
    /// </summary>
    public partial class cropwindow : System.Windows.Forms.Form
    {
        public cropwindow()
        {
            InitializeComponent();
            Bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
        }
    }
}
