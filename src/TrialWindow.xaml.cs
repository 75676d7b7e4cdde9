namespace Lansalin
{
    /// <summary>
    /// Says what the complete version adds (the same facts as Buycamerastudio_Click's message).
    /// It only informs: nothing here changes any state.
    /// </summary>
    public partial class TrialWindow : System.Windows.Window
    {
        public bool languageenglish;
        public bool languagespanish;

        public TrialWindow()
        {
            InitializeComponent();
        }

        public void LoadLanguage()
        {
            if (languageenglish)
            {
                this.Title = "Buy Complete Version";
                textBlocktitle.Text = "Pelberix Camera Studio, complete version";
                textBlockfeatures.Text = "The complete version removes the 5 minutes recording duration limit and unlocks the disabled features and filters. It also adds the LittleView image, a watermark and more than one image to your videos.";
                buttonclose.Content = "Close";
            }
            if (languagespanish)
            {
                this.Title = "Compra la Versión Completa";
                textBlocktitle.Text = "Pelberix Camera Studio, versión completa";
                textBlockfeatures.Text = "La versión completa elimina el límite de 5 minutos de grabación y desbloquea las funciones y los filtros desactivados. Además, agrega a tus videos la imagen LittleView, una marca de agua y más de una imagen.";
                buttonclose.Content = "Cerrar";
            }
        }

        private void buttonclose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
