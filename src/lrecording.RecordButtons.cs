/*
 * Handles the recording window's mode and transport buttons and draws overlays onto video frames.
 * justaudio_Click tears down any running screen or camera preview and switches the window to
 * audio-only mode. startstopbtn_Click starts or stops the preview for the selected source. The
 * start and stop recording buttons drive recording, pausing and a countdown through the shared
 * flags recordingmedia, InPause and countdownisrunning. The AddTexttoBitmap, AddImage and
 * DrawMainVideo helpers paint text, pictures or the main frame onto a System.Drawing image through
 * a short-lived Graphics.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Drawing;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Interop;
using System.IO;
using System.Windows.Markup;
using System.Windows.Shapes;
using System.Windows.Media.Effects;
using System.Drawing.Imaging;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using SharpAvi;
using SharpAvi.Output;
using NAudio.Wave;
using WinForms = System.Windows.Forms;

namespace Lansalin
{
    public partial class lrecording : Window
    {
        /// <summary>
        /// Cambiar sólo a Audio.
        /// </summary>
        private void justaudio_Click(object sender, RoutedEventArgs e)
        {
            // The mode only changes while no recording is active; during a recording the second
            // branch below shows a message and nothing else is touched.
            if (!recordingmedia)
            {
                // Screen mode: uncheck it first, then release its preview resources in turn.
                if (configurationwindow.screencheck.Checked == true)
                {
                    configurationwindow.screencheck.Checked = false;
                    // fpscompanion is stopped and disposed before it is set to null. Other
                    // handlers in this file test it for null before using it, so the null marks
                    // that no companion exists.
                    if (fpscompanion != null)
                    {
                        fpscompanion.Stop();
                        fpscompanion.Dispose();
                        fpscompanion = null;
                    }
                    // soloscreen is true while a screen preview is running; only then is the main
                    // capture stopped, with otherresolution cleared beforehand.
                    if (soloscreen == true)
                    {
                        otherresolution = false;
                        stopmaincamera();
                    }

                    // The small secondary view is stopped only if it was open.
                    if (littleview == true)
                    { stopcustomview(); }

                    // Dropping the player and clearing viewSource.Source removes the last frame
                    // from the view, so a stale picture does not stay on screen.
                    if (this.viewplayer != null)
                    {
                        this.viewplayer = null;
                        this.viewSource.Source = null;
                    }
                    stream = null;
                    this.videoplayer.VideoSource = null;
                    // With the preview gone the start/stop button reads Start again. Each language
                    // flag is checked on its own, so if neither flag is set the text is left
                    // unchanged.
                    if (languageenglish == true)
                    {
                        this.startstopbtn.Content = "Start";
                    }
                    if (languagespanish == true)
                    {
                        this.startstopbtn.Content = "Iniciar";
                    }
                }
                {
                    // This is a plain block, not an else, so the camera check runs whether or not
                    // the screen branch above fired. It mirrors that teardown, but it tests
                    // readyforaction instead of soloscreen and clears videoSource instead of
                    // stream.
                    if (configurationwindow.radioButtoncameraactive.Checked == true)
                    {
                        configurationwindow.radioButtoncameraactive.Checked = false;
                        if (fpscompanion != null)
                        {
                            fpscompanion.Stop();
                            fpscompanion.Dispose();
                            fpscompanion = null;
                        }
                        // readyforaction is true while a camera preview is running, so the camera
                        // is only stopped when one is live.
                        if (readyforaction == true)
                        {
                            otherresolution = false;
                            stopmaincamera();
                        }
                        if (littleview == true)
                        { stopcustomview(); }

                        if (this.viewplayer != null)
                        {
                            this.viewplayer = null;
                            this.viewSource.Source = null;
                        }
                        this.videoSource.Source = null;
                        this.videoplayer.VideoSource = null;
                        if (languageenglish == true)
                        {
                            this.startstopbtn.Content = "Start";
                        }
                        if (languagespanish == true)
                        {
                            this.startstopbtn.Content = "Iniciar";
                        }
                    }
                }
                // The two video mode buttons become available and the audio button is disabled,
                // since audio is now the current mode.
                this.cameramode.IsEnabled = true;
                this.screenmode.IsEnabled = true;
                this.justaudio.IsEnabled = false;
                // Checking the audio radio button is what later lets
                // startrecordingbtn_PreviewMouseLeftButtonDown start a recording without any video
                // preview.
                configurationwindow.radioButtonjustaudio.Checked = true;
                // The hour, minute, second and checkBox1 values are copied from the configuration
                // window, so the audio settings dialog opens with the same time-limit settings.
                this.audioconfiguration.comboBoxhour.Text = configurationwindow.comboBoxhour.Text;
                this.audioconfiguration.comboBoxminute.Text = configurationwindow.comboBoxminute.Text;
                this.audioconfiguration.comboBoxsecond.Text = configurationwindow.comboBoxsecond.Text;
                this.audioconfiguration.checkBox1.Checked = configurationwindow.checkBox1.Checked;
                {
                    // The title names the current mode in the active language.
                    if (languageenglish == true)
                    {
                        this.Title = "Pelberix Camera Studio... Mode: Audio Recording";
                    }
                    if (languagespanish == true)
                    {
                        this.Title = "Pelberix Camera Studio... Modo: Grabación de Audio";
                    }
                }
                // Audio mode has no frame size, so the resolution label is blanked.
                this.labelresolutiontitle.Content = "";
            }
            // This is a separate if rather than an else. It reports that the mode cannot change
            // while a recording runs.
            if(recordingmedia == true)
            {
                // Restoring WindowState makes the message window visible even if it was left
                // minimised.
                exception.WindowState = WinForms.FormWindowState.Normal;
                if (languageenglish == true)
                {
                    exception.Text = "Impossible Task";
                    exception.label1.Text = "There is an active recording process. Stop it first before changing to audio mode.";
                }
                if (languagespanish == true)
                {
                    exception.Text = "Impossible Task";
                    exception.label1.Text = "Hay un proceso de grabación activo. Terminelo antes de cambiar de modo de grabación.";
                }
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// El click del botón "Start/Stop".
        /// </summary>
        private void startstopbtn_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from the preview start or stop is caught below and shown in the
            // exception window instead of propagating.
            try
            {
                // A press during a recording first stops it, then falls through to the preview
                // toggling below, so one click ends the recording and also toggles the preview.
                if (recordingmedia == true)
                {
                    StopRecording();
                }
                // Screen source: screenprepare must be set before a screen preview can be started
                // or stopped.
                if (configurationwindow.screencheck.Checked == true)
                {
                    if (screenprepare == true)
                    {
                        // soloscreen true means the screen preview is running, so this press stops
                        // it. The player is signalled to stop before fpscompanion is disposed and
                        // set to null, and soloscreen is cleared last so the next press takes the
                        // start path.
                        if (soloscreen == true)
                        {
                            otherresolution = false;
                            canrecord = false;
                            videoplayer.SignalToStop();
                            fpscompanion.Stop();
                            fpscompanion.Dispose();
                            this.videoplayer.VideoSource = null;
                            fpscompanion = null;
                            soloscreen = false;
                            if (languageenglish == true)
                            {
                                this.startstopbtn.Content = "Start";
                            }
                            if (languagespanish == true)
                            {
                                this.startstopbtn.Content = "Iniciar";
                            }
                        }
                        else
                        {
                            // No screen preview is running yet, so recordingthescreen starts one.
                            recordingthescreen();
                        }
                    }
                    else
                    {
                        // screenprepare is false, so no screen source has been prepared and the
                        // user is told that no device is loaded.
                        if (languageenglish == true)
                        {
                            MessageBox.Show("There is not device loaded for preview", "Not founded device");
                        }
                        if (languagespanish == true)
                        {
                            MessageBox.Show("No se ha cargado ningún dispositivo", "Dispositivo inexistente");
                        }
                    }
                }
                // Like the screen check, this is an independent if, so the camera branch is
                // evaluated on the same click.
                if (configurationwindow.radioButtoncameraactive.Checked == true)
                {
                    if (cameraprepare == true)
                    {
                        // readyforaction true means the camera preview is live. It is torn down in
                        // the same order as the screen preview, and readyforaction is cleared
                        // last.
                        if (readyforaction == true)
                        {
                            otherresolution = false;
                            canrecord = false;
                            videoplayer.SignalToStop();
                            fpscompanion.Stop();
                            fpscompanion.Dispose();
                            this.videoplayer.VideoSource = null;
                            fpscompanion = null;
                            readyforaction = false;
                            if (languageenglish == true)
                            {
                                this.startstopbtn.Content = "Start";
                            }
                            if (languagespanish == true)
                            {
                                this.startstopbtn.Content = "Iniciar";
                            }
                        }
                        else
                        {
                            // No camera preview is running, so camerasource starts one.
                            camerasource();
                        }
                    }
                    else
                    {
                        if (languageenglish == true)
                        {
                            MessageBox.Show("There is not device loaded for preview", "Not founded device");
                        }
                        if (languagespanish == true)
                        {
                            MessageBox.Show("No se ha cargado ningún dispositivo", "Dispositivo inexistente");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Convert.ToString of a null InnerException yields an empty string, so the window
                // title is blank when the error has no inner exception.
                exception.WindowState = WinForms.FormWindowState.Normal;
                exception.Text = Convert.ToString(ex.InnerException);
                exception.label1.Text = ex.Message;
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// Método correspondiente al botón stoprecordingbtn.
        /// </summary>
        private async void stoprecordingbtn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each handler reloads its image from the application resources and reuses the shared
            // stopbrush. Pressed shows the pressed image, release shows the hover image because the
            // pointer is still over the button, and leave restores the normal one.
            stopbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/stoprecbtnpressed.png", UriKind.Relative)).Stream);
            this.stoprecordingbtn.Fill = stopbrush;
            // WPF raises this event once for every click in a quick series, with ClickCount rising
            // 1, 2, 3. A double click therefore stops recording on the first event and again on
            // the second. The second event also resets the displayed elapsed time to 00:00:00.
            if (e.ClickCount == 2)
            {
                StopRecording();
                this.textBlockhourrec.Text = "00";
                this.textBlockminuterec.Text = "00";
                this.textBlocksecondrec.Text = "00";
            }
            // A single press only stops the recording and leaves the time display as it is.
            if (e.ClickCount == 1)
            {
                {
                    StopRecording();
                }
            }
            // Three or more rapid clicks are logged in clickcounter and reported in Recordingbox.
            if (e.ClickCount > 2)
            {
                int clicks = e.ClickCount;
                // When the list's Count has reached its Capacity, the last entry is dropped before
                // the new one is added.
                if (clickcounter.Capacity == clickcounter.Count)
                {
                    clickcounter.RemoveAt(clickcounter.Count - 1);
                }
                // Each entry holds the click count and the current date, in the form "5...at..."
                // followed by the long date.
                clickcounter.Add(e.ClickCount.ToString() + "...at..." + DateTime.Now.ToLongDateString());
                // Sort orders the entries as text, so "12...at..." comes before "4...at..."
                // because '1' sorts before '4'.
                clickcounter.Sort();
                // The English text is chosen by the menu item's check state, not by
                // languageenglish.
                if (this.englishitem.IsChecked == true)
                {
                    this.Recordingbox.Text = "I counted:" + clicks.ToString() + " clicks";
                    // The search dialog only appears for four or more clicks. A triple click only
                    // updates Recordingbox.
                    if (e.ClickCount >= 4)
                    {
                        try
                        {
                            exception.WindowState = WinForms.FormWindowState.Normal;
                            exception.Text = "Searching Task";
                            exception.label1.Text = e.ClickCount.ToString() + "Clicks!!! Wow, searching Task... please wait...";
                            exception.Activate();
                            exception.Visible = true;
                            exception.Show();
                            exception.button1.Enabled = false;
                            // The await keeps the UI thread free for four seconds while the
                            // searching message stays up with its button disabled.
                            await System.Threading.Tasks.Task.Delay(4000);
                            exception.Visible = false;
                            exception.label1.Text = "I don't think I have a task for this number of Clicks. But...";
                            exception.button1.Enabled = true;
                            // ShowDialog blocks until the user closes the message, so the ranking
                            // form only appears afterwards.
                            exception.ShowDialog();
                            // The ranking form is modeless, so the main window is disabled here.
                            // clickform_FormClosing enables it again when the form closes.
                            clickrankingform clickform = new clickrankingform();
                            clickform.FormClosing += new WinForms.FormClosingEventHandler(clickform_FormClosing);
                            this.IsEnabled = false;
                            clickform.Text = "Clicks scalafon";
                            clickform.Show();
                            // The list box gets the entries in the sorted order of clickcounter.
                            foreach (string clickvalue in clickcounter)
                            {
                                clickform.listBox1.Items.Add(clickvalue);
                            }
                            clickform.label1.Text = "You have gotten inside my ranking, look...";
                            clickform.label2.Text = "Congratulations!!!";
                        }
                        catch (Exception)
                        {
                            // Any error in the message or ranking sequence above only produces
                            // this fixed text.
                            exception.Text = "Extrange Exception";
                            exception.label1.Text = "I'll try to solve it, but... I don't know what I'm doing.";
                            exception.Visible = true;
                            exception.Focus();
                        }
                    }
                }
                // The Spanish branch needs both the menu item checked and languagespanish set,
                // while the English branch only tests its menu item.
                if (this.espanolitem.IsChecked == true)
                {
                    if (languagespanish == true)
                    {
                        this.Recordingbox.Text = "He contado:" + clicks.ToString() + " clicks";
                        // As in the English branch, four or more clicks run the searching message
                        // and the ranking sequence.
                        if (e.ClickCount >= 4)
                        {
                            try
                            {
                                exception.WindowState = WinForms.FormWindowState.Normal;
                                exception.Text = "Buscando Tarea";
                                exception.label1.Text = e.ClickCount.ToString() + "Clicks!!! Increible, buscando tarea... Por Favor Espere...";
                                exception.Activate();
                                exception.Visible = true;
                                exception.Show();
                                exception.button1.Enabled = false;
                                await System.Threading.Tasks.Task.Delay(4000);
                                exception.Visible = false;
                                exception.label1.Text = "No creo tener una tarea en mi memoria para estos clicks. Pero...";
                                exception.button1.Enabled = true;
                                exception.ShowDialog();
                                clickrankingform clickform = new clickrankingform();
                                clickform.FormClosing += new WinForms.FormClosingEventHandler(clickform_FormClosing);
                                this.IsEnabled = false;
                                clickform.Text = "Escalafon de Clicks";
                                clickform.Show();
                                foreach (string clickvalue in clickcounter)
                                {
                                    clickform.listBox1.Items.Add(clickvalue);
                                }
                                clickform.label1.Text = "Ingresaste en mi escalafón, mira...";
                                clickform.label2.Text = "Felicitaciones!!!";
                            }
                            catch (Exception)
                            {
                                exception.Text = "Excepcion sin Sentido";
                                exception.label1.Text = "Intentare solucionarlo, pero... Realmente no se que estoy haciendo.";
                                exception.Visible = true;
                                exception.Focus();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the only place in this file that enables the main window again after the ranking
        /// form disabled it.
        /// </summary>
        private void clickform_FormClosing(object sender, WinForms.FormClosingEventArgs e)
        {
            this.IsEnabled = true;
        }

        /// <summary>
        /// On release the pointer is still over the button, so the hover image is shown.
        /// </summary>
        private void stoprecordingbtn_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            stopbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/stoprecbtnenter.png", UriKind.Relative)).Stream);
            this.stoprecordingbtn.Fill = stopbrush;
        }

        /// <summary>
        /// The stop button's hint text names its Control + S shortcut.
        /// </summary>
        private void stoprecordingbtn_MouseEnter(object sender, MouseEventArgs e)
        {
            stopbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/stoprecbtnenter.png", UriKind.Relative)).Stream);
            this.stoprecordingbtn.Fill = stopbrush;
            if (languageenglish == true)
            {
                textBlock1.Text = "Stop Recording. (HotKey: Control + S)";
            }
            if (languagespanish == true)
            {
                textBlock1.Text = "Parar Grabación. (Teclas: Control + S)";
            }
        }

        /// <summary>
        /// Leaving the button restores its resting image and the generic hint text.
        /// </summary>
        private void stoprecordingbtn_MouseLeave(object sender, MouseEventArgs e)
        {
            stopbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/stoprecbtn.png", UriKind.Relative)).Stream);
            this.stoprecordingbtn.Fill = stopbrush;
            if (languageenglish == true)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish == true)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        /// <summary>
        /// Método correspondiente al botón startrecordingbtn.
        /// </summary>
        private void startrecordingbtn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Errors while pausing, resuming or starting are shown in a message box with the inner
            // exception as text and the message as caption.
            try
            {
                // locker allows only one change per press. Without it, the second if would undo
                // the first: if InPause is false, the first if sets it to true, and the second
                // would then see true and set it back.
                bool locker = false;
                // While the countdown runs, a press only toggles InPause. The else branch below
                // needs countdownisrunning to be false, so it cannot start another countdown.
                if (countdownisrunning == true)
                {
                    if (!InPause && locker == false)
                    {
                        InPause = true;
                        locker = true;
                    }
                    if (InPause == true && locker == false)
                    {
                        InPause = false;
                        locker = true;
                    }
                }

                // During a recording this press toggles pause. locker is false here unless the
                // countdown branch above already toggled InPause on this press.
                if (recordingmedia == true)
                {
                    if (!InPause && locker == false)
                    {
                        recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/pauserecbtntwopressed.png", UriKind.Relative)).Stream);
                        this.startrecordingbtn.Fill = recordbrush;
                        InPause = true;
                        // Pausing stops both counter and chronometer, so the elapsed-time display
                        // freezes until the resume below starts them again.
                        counter.Stop();
                        chronometer.Stop();
                        if (languageenglish == true)
                        {
                            Recordingbox.Text = "Recording Paused...";
                        }
                        if (languagespanish == true)
                        {
                            Recordingbox.Text = "Grabación en Pausa...";
                        }
                        locker = true;
                    }
                    // The resume path shows the pressed record image and starts both timers again.
                    if (InPause == true && locker == false)
                    {
                        recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtnpressed.png", UriKind.Relative)).Stream);
                        this.startrecordingbtn.Fill = recordbrush;
                        InPause = false;
                        counter.Start();
                        chronometer.Start();
                        locker = true;
                    }
                }
                else
                {
                    // No recording is running, so this press tries to start one and shows the
                    // pressed record image first.
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtnpressed.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                    // The video modes need a live preview before a countdown can begin.
                    if (configurationwindow.radioButtoncameraactive.Checked == true || configurationwindow.screencheck.Checked == true)
                    {
                        if (recordingmedia == false && countdownisrunning == false)
                        {
                            // A recording only starts when a camera preview (readyforaction) or a
                            // screen preview (soloscreen) is running.
                            if (readyforaction == true || soloscreen == true)
                            {
                                // Dispose runs before initiatecountdown on this path and on the
                                // audio path below.
                                Dispose();
                                initiatecountdown();
                            }
                            // Neither preview is live, so the press only shows an error in the
                            // exception window.
                            if (readyforaction == false && soloscreen == false)
                            {
                                exception.WindowState = WinForms.FormWindowState.Normal;
                                if (languageenglish == true)
                                {
                                    exception.Text = "Impossible Task";
                                    exception.label1.Text = "No existent video connection in process founded.";
                                }
                                if (languagespanish == true)
                                {
                                    exception.Text = "Petición Imposible";
                                    exception.label1.Text = "No existe un dispositivo al cual grabar.";
                                }
                                exception.Visible = true;
                                exception.Focus();
                            }
                        }
                    }
                    // Audio mode needs no preview, so it only checks that nothing is recording or
                    // counting down.
                    if (configurationwindow.radioButtonjustaudio.Checked == true && recordingmedia == false && countdownisrunning == false)
                    {
                        Dispose();
                        initiatecountdown();
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.Message is passed as the message box caption.
                MessageBox.Show(Convert.ToString(ex.InnerException), ex.Message);
            }
        }

        /// <summary>
        /// The button doubles as a pause button. While recording and not paused it shows the pause
        /// image; otherwise it shows the record hover image.
        /// </summary>
        private void startrecordingbtn_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (recordingmedia == true)
            {
                if (!InPause)
                {
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/pauserecbtntwo.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                }
                if (InPause == true)
                {
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtnenter.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                }
            }
            // Outside a recording the release always returns to the record hover image.
            if (recordingmedia == false)
            {
                recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtnenter.png", UriKind.Relative)).Stream);
                this.startrecordingbtn.Fill = recordbrush;
            }
        }

        /// <summary>
        /// The hover image follows the same state rules as the release handler, and every state
        /// shows the same Control + A hint.
        /// </summary>
        private void startrecordingbtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (recordingmedia == true)
            {
                if (!InPause)
                {
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/pauserecbtntwo.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                    if (languageenglish == true)
                    {
                        textBlock1.Text = "Start/Pause Recording. (HotKey: Control + A)";
                    }
                    if (languagespanish == true)
                    {
                        textBlock1.Text = "Iniciar/Pausar Grabación. (Teclas: Control + A)";
                    }
                }
                if (InPause == true)
                {
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtnenter.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                    if (languageenglish == true)
                    {
                        textBlock1.Text = "Start/Pause Recording. (HotKey: Control + A)";
                    }
                    if (languagespanish == true)
                    {
                        textBlock1.Text = "Iniciar/Pausar Grabación. (Teclas: Control + A)";
                    }
                }
            }
            if (recordingmedia == false)
            {
                recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtnenter.png", UriKind.Relative)).Stream);
                this.startrecordingbtn.Fill = recordbrush;
                if (languageenglish == true)
                {
                    textBlock1.Text = "Start/Pause Recording. (HotKey: Control + A)";
                }
                if (languagespanish == true)
                {
                    textBlock1.Text = "Iniciar/Pausar Grabación. (Teclas: Control + A)";
                }
            }
        }

        /// <summary>
        /// Leaving picks the resting image: record when paused or idle, pause while a recording
        /// runs.
        /// </summary>
        private void startrecordingbtn_MouseLeave(object sender, MouseEventArgs e)
        {
            if (recordingmedia == true)
            {
                if (InPause == true)
                {
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtn.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                    if (languageenglish == true)
                    {
                        textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
                    }
                    if (languagespanish == true)
                    {
                        textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
                    }
                }
                if (!InPause)
                {
                    recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/pauserecbtn.png", UriKind.Relative)).Stream);
                    this.startrecordingbtn.Fill = recordbrush;
                    if (languageenglish == true)
                    {
                        textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
                    }
                    if (languagespanish == true)
                    {
                        textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
                    }
                }
            }
            if (recordingmedia == false)
            {
                recordbrush.ImageSource = BitmapFrame.Create(Application.GetResourceStream(new Uri("Images/recbtn.png", UriKind.Relative)).Stream);
                this.startrecordingbtn.Fill = recordbrush;
                if (languageenglish == true)
                {
                    textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
                }
                if (languagespanish == true)
                {
                    textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
                }
            }
        }

        /// <summary>
        /// Método para añadir textos a la imágen.
        /// </summary>
        public void AddTexttoBitmap(Bitmap videoimage, string texttoadd, bool permise, int positionX, int positionY, int textsize, string textfont)
        {
            // Text is drawn only when permise is false; true makes the call a no-op.
            if (permise != true)
            {
                // Graphics, format, font family, brush and font are all disposed when the block
                // ends. Building the FontFamily throws an ArgumentException if no installed font
                // has the name in textfont.
                using (System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(videoimage))
                using (System.Drawing.StringFormat stringformat = new System.Drawing.StringFormat())
                using (System.Drawing.FontFamily fontfamily = new System.Drawing.FontFamily(textfont))
                using (System.Drawing.SolidBrush solidbrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                using (System.Drawing.Font font = new System.Drawing.Font(fontfamily, textsize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point))
                {
                    // DirectionRightToLeft lays the string out right to left from the given point
                    // rather than left to right.
                    stringformat.FormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;

                    // The custom colour is built from the ARGB components stored on
                    // componentwindow and lives only for this one draw.
                    if (componentwindow.radioButtonpersonalized.Checked == true)
                    {
                        using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(componentwindow.colorA, componentwindow.colorR, componentwindow.colorG, componentwindow.colorB)))
                        {
                            // Every colour branch draws with the same font as the black one.
                            graph.DrawString(texttoadd, font, brush, positionX, positionY, stringformat);
                        }
                    }
                    // The black and yellow branches use the Point overload, and the others pass x
                    // and y separately. The position is the same either way.
                    if (componentwindow.radioButtonblack.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, solidbrush, new System.Drawing.Point(positionX, positionY), stringformat);
                    }
                    if (componentwindow.radioButtonblue.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.Blue, positionX, positionY, stringformat);
                    }
                    if (componentwindow.radioButtongray.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.Gray, positionX, positionY, stringformat);
                    }
                    if (componentwindow.radioButtongreen.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.Green, positionX, positionY, stringformat);
                    }
                    if (componentwindow.radioButtonPurple.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.Purple, positionX, positionY, stringformat);
                    }
                    if (componentwindow.radioButtonred.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.Red, positionX, positionY, stringformat);
                    }
                    if (componentwindow.radioButtonwhite.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.White, positionX, positionY, stringformat);
                    }
                    if (componentwindow.radioButtonyellow.Checked == true)
                    {
                        graph.DrawString(texttoadd, font, System.Drawing.Brushes.Yellow, new System.Drawing.Point(positionX, positionY), stringformat);
                    }
                    graph.Save();
                }
            }
        }

        /// <summary>
        /// Método para dibujar SOBRE la imágen.
        /// </summary>
        public void AddImage(System.Drawing.Bitmap Back, System.Drawing.Bitmap Top, int width, int height, int positionX, int positionY)
        {
            // The overlay is scaled by integer division. With width 640 and widthreference 2 it is
            // 320 pixels wide, and 641 also gives 320. A zero reference throws
            // DivideByZeroException.
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Back))
            {
                g.DrawImage(Top, new System.Drawing.Rectangle(positionX, positionY, width / configurationwindow.widthreference, height / configurationwindow.heightreference));
                g.Save();
            }
        }

        /// <summary>
        /// Método para dibujar SOBRE la imágen.
        /// </summary>
        public void AddImage(System.Drawing.Bitmap Back, System.Drawing.Bitmap Top, int width, int height, int positionX, int positionY, bool permise)
        {
            // Same drawing as the overload above, but skipped entirely when permise is true.
            if (permise != true)
            {

                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Back))
                {

                    g.DrawImage(Top, new System.Drawing.Rectangle(positionX, positionY, width / configurationwindow.widthreference, height / configurationwindow.heightreference));
                    g.Save();
                }
            }
        }

        /// <summary>
        /// Método para añadir una imágen a la imagen.
        /// </summary>
        public void AddImage(System.Drawing.Bitmap Back, int positionX, int positionY, int width, int height, bool permise)
        {
            // Draws the picture chosen in selectedimages, scaled by that window's own reference
            // values rather than the configuration window's.
            if (permise != true)
            {
                try
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Back))
                    {
                        // Each of the six radio buttons maps to one slot, im1 to im6. The checks
                        // are independent ifs, so every checked slot is drawn at the same
                        // rectangle.
                        if (selectedimages.radioButtonimage1.Checked == true)
                        {
                            // An empty slot is skipped, so a checked button with no loaded picture
                            // draws nothing.
                            if (selectedimages.im1 != null)
                            {
                                g.DrawImage(selectedimages.im1, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                            }
                        }
                        if (selectedimages.radioButton1.Checked == true)
                        {
                            if (selectedimages.im2 != null)
                            {
                                g.DrawImage(selectedimages.im2, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                            }
                        }
                        if (selectedimages.radioButton2.Checked == true)
                        {
                            if (selectedimages.im3 != null)
                            {
                                g.DrawImage(selectedimages.im3, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                            }
                        }
                        if (selectedimages.radioButton3.Checked == true)
                        {
                            if (selectedimages.im4 != null)
                            {
                                g.DrawImage(selectedimages.im4, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                            }
                        }
                        if (selectedimages.radioButton4.Checked == true)
                        {
                            if (selectedimages.im5 != null)
                            {
                                g.DrawImage(selectedimages.im5, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                            }
                        }
                        if (selectedimages.radioButton5.Checked == true)
                        {
                            if (selectedimages.im6 != null)
                            {
                                g.DrawImage(selectedimages.im6, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                            }
                        }
                        g.Save();
                    }
                }
                catch (Exception ex)
                {
                    // A drawing failure is reported in the exception window instead of reaching
                    // the frame-processing caller. The window is shown before its text is set.
                    exception.Visible = true;
                    exception.Focus();
                    if (languageenglish == true)
                    {
                        exception.Text = "Image Compatibility Exception";
                        exception.label1.Text = ex.Message;
                    }
                    if (languagespanish == true)
                    {
                        exception.Text = "Excepción en Imagen";
                        exception.label1.Text = ex.Message;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Método para añadir una imágen a la imagen.
        /// </summary>
        public void AddImage(System.Drawing.Bitmap Back, int positionX, int positionY, int width, int height, bool permise, bool nosepuede)
        {
            // Unlike the slot-based overload, slot one is read from its file path and the others
            // from the .Image of the imagetwo to imagesix controls, with no null checks.
            if (permise != true)
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Back))
                {
                    if (selectedimages.radioButtonimage1.Checked == true)
                    {
                        // The file is opened on every call and disposed straight after drawing, so
                        // changes to the file appear in the next frame.
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file1))
                        {
                            g.DrawImage(picture, new System.Drawing.Rectangle(new System.Drawing.Point(positionX, positionY), new System.Drawing.Size(width / selectedimages.widthreference, height / selectedimages.heightreference)));
                        }
                    }
                    if (selectedimages.radioButton1.Checked == true)
                    {
                        g.DrawImage(selectedimages.imagetwo.Image, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                    }
                    if (selectedimages.radioButton2.Checked == true)
                    {
                        g.DrawImage(selectedimages.imagethree.Image, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                    }
                    if (selectedimages.radioButton3.Checked == true)
                    {
                        g.DrawImage(selectedimages.imagefour.Image, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                    }
                    if (selectedimages.radioButton4.Checked == true)
                    {
                        g.DrawImage(selectedimages.imagefive.Image, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                    }
                    if (selectedimages.radioButton5.Checked == true)
                    {
                        g.DrawImage(selectedimages.imagesix.Image, new System.Drawing.Rectangle(positionX, positionY, width / selectedimages.widthreference, height / selectedimages.heightreference));
                    }
                    g.Save();
                }
            }
        }

        /// <summary>
        /// The target is cleared to transparent first, so nothing from its earlier content remains
        /// before the frame is drawn scaled to width by height at the origin.
        /// </summary>
        public void ClearAndDrawMainVideo(System.Drawing.Image picture, System.Drawing.Bitmap image, int width, int height)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
            {
                // On a format without an alpha channel, clearing to transparent leaves no
                // see-through pixels.
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(image, 0, 0, width, height);
                g.Save();
            }
        }

        /// <summary>
        /// Draws the frame without clearing, so earlier content stays wherever the new frame has
        /// transparent pixels.
        /// </summary>
        public void DrawMainVideo(System.Drawing.Image image, System.Drawing.Bitmap drawn, int width, int height)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            {
                g.DrawImage(drawn, 0, 0, width, height);
                g.Save();
            }
        }

        /// <summary>
        /// Pressing the edge button only calls AddConvolutionFilter.
        /// </summary>
        private void edgebtn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AddConvolutionFilter();
        }

        /// <summary>
        /// Leaving the edge button restores the generic hint text in the active language.
        /// </summary>
        private void edgebtn_MouseLeave(object sender, MouseEventArgs e)
        {
            if (languageenglish == true)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish == true)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

    }
}
