/*
 * Lists the recordings that the caller put into the three lists and plays the one the user selects
 * in a media element. Window_Loaded reads the lists once, adding video, then mixed, then audio
 * entries to the list box, each tagged with its FileInfo. The lists and LoadLanguage must be set
 * before the window loads to show up. Play sets the volume from volumein each time it starts a
 * file.
 */
using System.Collections.Generic;
using System.IO;

namespace Lansalin
{
    /// <summary>
    /// Plays the files recorded in this run. lrecording fills the three lists and volumein before
    /// Show, and calls StopPlayer from its own Closing handler.
    /// </summary>
    public partial class PelberixPlayeraddon : System.Windows.Window
    {
        public List<FileInfo> audiolist = new List<FileInfo>();
        public List<FileInfo> videolist = new List<FileInfo>();
        public List<FileInfo> mixedlist = new List<FileInfo>();
        /// <summary>The general-volume bar value: -10000 silent, 0 full.</summary>
        public int volumein;
        public bool languageenglish;
        public bool languageespanol;

        string audiolabel = "Audio";
        string videolabel = "Video";
        string mixedlabel = "Mixed";

        public PelberixPlayeraddon()
        {
            InitializeComponent();
        }

        public void LoadLanguage()
        {
            if (languageespanol)
            {
                this.Title = "Reproductor";
                textBlockfiles.Text = "Archivos grabados desde que se inició el programa";
                buttonplay.Content = "Reproducir";
                buttonstop.Content = "Detener";
                // These labels become the list prefixes, so they only take effect if this runs
                // before Window_Loaded.
                audiolabel = "Audio";
                videolabel = "Video";
                mixedlabel = "Mezcla";
            }
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clearing first means a repeated Loaded event rebuilds the list instead of appending
            // duplicates.
            listBoxfiles.Items.Clear();
            AddFiles(videolist, videolabel);
            AddFiles(mixedlist, mixedlabel);
            AddFiles(audiolist, audiolabel);
        }

        void AddFiles(List<FileInfo> files, string kind)
        {
            foreach (FileInfo file in files)
            {
                System.Windows.Controls.ListBoxItem item = new System.Windows.Controls.ListBoxItem();
                item.Content = kind + ": " + file.Name;
                // buttonplay_Click casts this Tag back to FileInfo to build the media URI.
                item.Tag = file;
                listBoxfiles.Items.Add(item);
            }
        }

        private void buttonplay_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.ListBoxItem item = listBoxfiles.SelectedItem as System.Windows.Controls.ListBoxItem;
            // With no selection, nothing is played.
            if (item == null)
            {
                return;
            }
            mediaElementplayer.Source = new System.Uri(((FileInfo)item.Tag).FullName);
            // A linear map: -10000 gives 0.0, -5000 gives 0.5 and 0 gives 1.0.
            mediaElementplayer.Volume = (volumein + 10000) / 10000.0;
            mediaElementplayer.Play();
        }

        private void buttonstop_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            mediaElementplayer.Stop();
        }

        /// <summary>Stops the media and releases the file.</summary>
        public void StopPlayer()
        {
            mediaElementplayer.Stop();
            // Stop alone keeps the media open; Close releases the file.
            mediaElementplayer.Close();
            mediaElementplayer.Source = null;
        }
    }
}
