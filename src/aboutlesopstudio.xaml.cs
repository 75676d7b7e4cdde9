/*
 * Shows an about window whose texts come from its markup; a caller sets languageespanol and then
 * calls LoadLanguage to switch them to Spanish, and the close button just closes the window.
 */
namespace Lansalin
{
    /// <summary>
    /// The about window opened by aboutcamerastudio_Click.
    /// </summary>
    public partial class aboutlesopstudio : System.Windows.Window
    {
        public bool languageenglish;
        public bool languageespanol;

        public aboutlesopstudio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If languageespanol is not set, nothing changes and the markup text stays.
        /// </summary>
        public void LoadLanguage()
        {
            if (languageespanol)
            {
                this.Title = "Acerca de Pelberix Camera Studio";
                textBlockname.Text = "Pelberix Camera Studio";
                textBlockdescription.Text = "Graba la cámara, la pantalla y el audio en archivos de video y de audio.";
                buttonclose.Content = "Cerrar";
            }
        }

        private void buttonclose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
