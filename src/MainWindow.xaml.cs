namespace Lansalin
{
    /// <summary>
    /// The mode chooser shown at start. lrecording attaches the handlers of the three ellipses,
    /// reads radioButtonautomatic and closes this window once a mode is chosen.
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public bool languageenglish;
        public bool languagespanish;

        public MainWindow()
        {
            InitializeComponent();
            // lrecording sets no language flags on this window, so it takes them from the saved
            // settings, as the trial window's caller does.
            languageenglish = Lansalin.Properties.Settings.Default.languageenglish;
            languagespanish = Lansalin.Properties.Settings.Default.languageespanol;
            LoadLanguage();
        }

        public void LoadLanguage()
        {
            if (languageenglish)
            {
                this.Title = "Pelberix Camera Studio - Choose a mode";
                textBlockinstruction.Text = "Point at a circle to see its mode (camera, screen or audio) and click it to choose.";
                radioButtonautomatic.Content = "Start the preview at once";
                radioButtonmanual.Content = "Start the preview by hand";
            }
            if (languagespanish)
            {
                this.Title = "Pelberix Camera Studio - Elige un modo";
                textBlockinstruction.Text = "Apunta a un círculo para ver su modo (cámara, pantalla o audio) y haz clic para elegirlo.";
                radioButtonautomatic.Content = "Iniciar la vista previa de inmediato";
                radioButtonmanual.Content = "Iniciar la vista previa manualmente";
            }
        }
    }
}
