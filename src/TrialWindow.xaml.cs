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
            if (languagespanish)
            {
                this.Title = "Compra la Versión Completa";
                textBlocktitle.Text = "Versión completa";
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
