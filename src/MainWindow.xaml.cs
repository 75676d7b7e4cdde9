namespace Lansalin
{
    /// <summary>
    /// The mode chooser shown at start. lrecording attaches the handlers of the three ellipses,
    /// reads radioButtonautomatic and closes this window once a mode is chosen.
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public bool languagespanish;

        public MainWindow()
        {
            InitializeComponent();
            // lrecording sets no language flag on this window, so it takes it from the saved
            // settings, as the trial window's caller does.
            languagespanish = Lansalin.Properties.Settings.Default.languageespanol;
            LoadLanguage();
        }

        public void LoadLanguage()
        {
            if (languagespanish)
            {
                this.Title = "Elige un modo";
                textBlockinstruction.Text = "Apunta a un círculo para ver su modo (cámara, pantalla o audio) y haz clic para elegirlo.";
                radioButtonautomatic.Content = "Iniciar la vista previa de inmediato";
                radioButtonmanual.Content = "Iniciar la vista previa manualmente";
            }
        }
    }
}
