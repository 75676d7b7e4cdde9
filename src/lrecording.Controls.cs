/*
 * Handles the recording window's control events. Hover handlers put a hint in textBlock1 in
 * English or Spanish, and press handlers forward to the filter, snapshot and view routines. The
 * mode buttons switch the shared configurationwindow between camera, screen and audio-only
 * settings. Recording starts in initiatecountdown, which checks the custom path and reads the
 * countdown text. It then calls startrecording at once or shows a counterform and a one-second
 * timer ticking into countback_Tick. stopmaincamera and stopcustomview stop the players and clear
 * the readyforaction, soloscreen, littleview and canrecord flags that the mode switches and the
 * countdown read.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows.Resources;
using System.Diagnostics;
using AForge.Controls;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge;
using NAudio.Wave;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Timers;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using System.Security.Permissions;
using System.Media;
using System.Resources;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Shapes;
using Lansalin;
using NAudio.Mixer;
using NAudio.CoreAudioApi;
namespace Lansalin
{
    /// <summary>
    /// Interaction logic for lrecording.xaml
    /// </summary>
    public partial class lrecording : Window
        {
        /// <summary>
        /// Empties the item lists of the X and Y position combo boxes on both configurationwindow
        /// and selectedimages. Each Clear is guarded by a Count check, so calling this when the
        /// lists are already empty changes nothing.
        /// </summary>
        private void cleanPositions()
            {
            if (configurationwindow.textBoxX.Items.Count > 0)
                {
                configurationwindow.textBoxX.Items.Clear();
                }
            if (configurationwindow.textBoxY.Items.Count > 0)
                {
                configurationwindow.textBoxY.Items.Clear();
                }
            if (selectedimages.textBoxxposition.Items.Count > 0)
                {
                selectedimages.textBoxxposition.Items.Clear();
                }
            if (selectedimages.textBoxyposition.Items.Count > 0)
                {
                selectedimages.textBoxyposition.Items.Clear();
                }
            if (configurationwindow.textBoxY.Items.Count > 0)
                {
                configurationwindow.textBoxY.Items.Clear();
                }
            if (configurationwindow.textBoxX.Items.Count > 0)
                {
                configurationwindow.textBoxX.Items.Clear();
                }
            }

        /// <summary>
        /// The three hover states (enter, pressed, leave) all reuse openfolderbrush and swap only its
        /// image. If neither language flag is set, the hint text stays as it was.
        /// </summary>
        private void openfolderbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            // The image is read again from the application resource stream on every event, and the
            // brush is reassigned to Fill after its ImageSource changes, so the button shows the
            // new frame.
            openfolderbrush.ImageSource = BitmapFrame.Create(System.Windows.Application.GetResourceStream(new Uri("Images/openfolderenter.png", UriKind.Relative)).Stream);
            openfolderbtn.Fill = openfolderbrush;
            // The two language tests are separate ifs, not else-if. If neither flag is set the
            // hint keeps its old text; if both are set, the Spanish text wins because it is
            // assigned last.
            if (languageenglish == true)
                {
                textBlock1.Text = "Open Shortcut to your recorded files. (Key: M)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Ruta rápida a tus archivos grabados. (Key: M)";
                }
            }

        /// <summary>
        /// Leaving the button restores the idle image and the generic hint that every other leave
        /// handler in this window also writes.
        /// </summary>
        private void openfolderbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
            {
            openfolderbrush.ImageSource = BitmapFrame.Create(System.Windows.Application.GetResourceStream(new Uri("Images/openfolderleave.png", UriKind.Relative)).Stream);
            openfolderbtn.Fill = openfolderbrush;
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
        /// The folder opens on press, not on release. The release handler only swaps the image back
        /// to the hover frame.
        /// </summary>
        private void openfolderbtn_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            openfolderbrush.ImageSource = BitmapFrame.Create(System.Windows.Application.GetResourceStream(new Uri("Images/openfolderpressed.png", UriKind.Relative)).Stream);
            openfolderbtn.Fill = openfolderbrush;
            openmydocuments();
            }
        /// <summary>
        /// If the custom-path menu item is checked, opens custompath when it exists; otherwise it
        /// shows the exception window and unchecks the item. Because the unchecked test runs after
        /// that block, unchecking falls straight through to the default folder in the same call.
        /// For example, a deleted custom folder gives the warning and then opens the default
        /// folder.
        /// </summary>
        private void openmydocuments()
            {
            try
                {
                if (menuitemsetrecordedfilename.IsChecked == true)
                    {
                    if (string.IsNullOrEmpty(custompath))
                        {
                        exception.WindowState = FormWindowState.Normal;
                        if (languageenglish == true)
                            {
                            exception.Text = "Not Founded Folder";
                            exception.label1.Text = "The selected custom folder does not exist. Changing to default folder configuration.";
                            }
                        if (languagespanish == true)
                            {
                            exception.Text = "Carpeta no encontrada";
                            exception.label1.Text = "La carpeta seleccionada no existe o fue cambiada de lugar. Cambiando a carpeta predeterminada.";
                            }
                        exception.Visible = true;
                        exception.Activate();
                        menuitemsetrecordedfilename.IsChecked = false;
                        }
                    // The empty and non-empty tests are complementary, and so are the
                    // Directory.Exists tests below. At most one warning path runs per call.
                    if (!string.IsNullOrEmpty(custompath))
                        {
                        if (!Directory.Exists(custompath))
                            {
                            exception.WindowState = FormWindowState.Normal;
                            if (languageenglish == true)
                                {
                                exception.Text = "Not Founded Folder";
                                exception.label1.Text = "The selected custom folder does not exist. Changing to default folder configuration.";
                                }
                            if (languagespanish == true)
                                {
                                exception.Text = "Carpeta no encontrada";
                                exception.label1.Text = "La carpeta seleccionada no existe o fue cambiada de lugar. Cambiando a carpeta predeterminada.";
                                }
                            exception.Visible = true;
                            exception.Activate();
                            menuitemsetrecordedfilename.IsChecked = false;
                            }
                        if (Directory.Exists(custompath))
                            {
                            // A folder whose name contains a dot passes Directory.Exists but also
                            // HasExtension. For example, an existing folder "C:\rec\clip.v1" is
                            // replaced by its parent "C:\rec". This overwrites the custompath
                            // field itself, so later uses see the parent folder.
                            if (System.IO.Path.HasExtension(custompath))
                                {
                                custompath = new FileInfo(custompath).DirectoryName;
                                }
                            // The path is wrapped in quotes so that a folder with spaces reaches
                            // explorer as a single argument.
                            Process.Start("explorer", "\"" + custompath + "\"");
                            }
                        }
                    }
                if (menuitemsetrecordedfilename.IsChecked == false)
                    {
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // Environment.SpecialFolder.Personal is the user's Documents folder. The
                    // default path is a fixed subfolder under it, ending in a backslash.
                    string fil = folder + @"\Camera Studio\";

                    if (System.IO.Directory.Exists(fil))
                        {
                        Process.Start("explorer", fil);
                        }
                    // Directory.CreateDirectory also creates any missing parent folders and does
                    // not fail if the folder already exists.
                    if (Directory.Exists(fil) == false)
                        {
                        Directory.CreateDirectory(fil);
                        Process.Start("explorer", fil);
                        }
                    }
                }
            catch
                {
                // Any exception above, including a failing Process.Start or CreateDirectory, lands
                // here and opens the Documents folder itself. An exception thrown inside this
                // catch is not handled by this method.
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Process.Start("explorer", folder);
                }
            }

        /// <summary>
        /// On release the pointer is still over the button, so the hover image is restored rather
        /// than the idle one.
        /// </summary>
        private void openfolderbtn_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            openfolderbrush.ImageSource = BitmapFrame.Create(System.Windows.Application.GetResourceStream(new Uri("Images/openfolderenter.png", UriKind.Relative)).Stream);
            openfolderbtn.Fill = openfolderbrush;
            }
        /// <summary>
        /// Entry point for starting a recording. It refuses a broken custom path first. In
        /// audio-only mode it starts the countdown. In camera or screen mode it starts only when
        /// canrecord is set and a source is running. The method is async void so that the catch
        /// block can wait four seconds without blocking the UI thread.
        /// </summary>
        private async void initiatecountdown()
            {
            try
                {
                // && binds tighter than ||, so this reads custompathbool && (custompath empty ||
                // folder missing). With custompathbool false, the path is not checked at all.
                if (custompathbool == true && String.IsNullOrEmpty(custompath) ||
                    custompathbool == true && !String.IsNullOrEmpty(custompath) && Directory.Exists(custompath) == false)
                    {
                    if (languageenglish == true)
                        {
                        exception.Text = "Path Exception";
                        exception.label1.Text = "Not founded custom path. Disable set custom path and try to record again.";
                        }
                    if (languagespanish == true)
                        {
                        exception.Text = "Directorio inexistente";
                        exception.label1.Text = "No se encontró el directorio de destino. Deshabilite la función de directorio de usar el directorio seleccionado e intente de nuevo.";
                        }
                    exception.Visible = true;
                    }
                else
                    {
                    Int32 checknumber;
                    // In audio-only mode the counter is shown and the timer started even when the
                    // countdown text is "0", unlike the camera and screen branch below, which
                    // records at once on "0".
                    if (configurationwindow.radioButtonjustaudio.Checked == true)
                        {
                        countback = new System.Windows.Forms.Timer();
                        // A non-numeric countdown such as "abc" falls back to the saved
                        // countdownvalue setting. A numeric one such as "5" is used as typed.
                        if (Int32.TryParse(configurationwindow.countdown.Text, out checknumber))
                            {
                            countingback = System.Convert.ToInt32(configurationwindow.countdown.Text);
                            }
                        if (!Int32.TryParse(configurationwindow.countdown.Text, out checknumber))
                            {
                            countingback = Properties.Settings.Default.countdownvalue;
                            }
                        countdownform = new counterform();
                        // Places the counter at the bottom-right corner of the primary screen. For
                        // a 1920x1080 screen and a 200x100 form, it lands at (1720, 980). The
                        // camera branch below does not set Location.
                        countdownform.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - (countdownform.Width),
                        System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (countdownform.Height));
                        countdownform.label1.Text = countingback.ToString();
                        countdownform.Show();
                        countback.Interval = 1000;
                        // A new Timer is created on each call before the handler is attached, so
                        // each timer carries exactly one countback_Tick subscription.
                        countback.Tick += new EventHandler(countback_Tick);
                        countback.Start();
                        countdownisrunning = true;
                        }
                    Int32 countvalue;
                    // This block is independent of the audio-only block above. It needs canrecord
                    // plus the camera radio or screen check plus a running source (readyforaction
                    // or soloscreen). If any of these is false, nothing happens and no message is
                    // shown.
                    if (canrecord == true)
                        {
                        if (configurationwindow.radioButtoncameraactive.Checked == true || configurationwindow.screencheck.Checked == true)
                            {
                            if (readyforaction == true || soloscreen == true)
                                {
                                countback = new System.Windows.Forms.Timer();
                                if (Int32.TryParse(configurationwindow.countdown.Text, out countvalue))
                                    {
                                    countingback = System.Convert.ToInt32(configurationwindow.countdown.Text);
                                    }
                                if (!Int32.TryParse(configurationwindow.countdown.Text, out countvalue))
                                    {
                                    countingback = Properties.Settings.Default.countdownvalue;
                                    }
                                // The immediate start compares the raw text with "0". Inputs like
                                // "00" or " 0" parse to zero, but they still take the counter-form
                                // path below with countingback set to 0.
                                if (String.Equals("0", configurationwindow.countdown.Text))
                                    {
                                    startrecording();
                                    }
                                if (!String.Equals("0", configurationwindow.countdown.Text))
                                    {
                                    countdownform = new counterform();
                                    countdownform.label1.Text = countingback.ToString();
                                    countdownform.Show();
                                    countback.Interval = 1000;
                                    countback.Tick += new EventHandler(countback_Tick);
                                    countback.Start();
                                    countdownisrunning = true;
                                    }
                                }
                            }
                        }
                    }
                }
            catch (Exception i)
                {
                // On failure the counter form is closed, disposed and nulled, so it does not stay
                // on screen and later null checks treat it as gone.
                if (countdownform != null)
                    {
                    countdownform.Close();
                    countdownform.Dispose();
                    countdownform = null;
                    }
                if (languageenglish == true)
                    {
                    exception.Text = "Unexpected Exception";
                    // Shows the full inner exception text when there is one, otherwise only the
                    // outer message.
                    exception.label1.Text = "An exception ocurred on " + (i.InnerException != null ? i.InnerException.ToString() : i.Message) + ". Retrieving information please wait...";
                    }
                if (languagespanish == true)
                    {
                    exception.Text = "Excepción no esperada";
                    exception.label1.Text = "Una excepción ocurrio en " + (i.InnerException != null ? i.InnerException.ToString() : i.Message) + ". Recopilando información por favor espere...";
                    }
                exception.Visible = true;
                // The exception window's button is disabled while the detail text is pending. This
                // method does not re-enable it.
                exception.button1.Enabled = false;
                exception.Focus();
                // After 4 seconds, in which the window stays live, the summary text is replaced
                // with the base exception detail.
                await System.Threading.Tasks.Task.Delay(4000);
                if (languageenglish == true)
                    {
                    exception.label1.Text = "Code: " + i.GetBaseException().ToString() + ". " + i.Message + "...";
                    }
                if (languagespanish == true)
                    {
                    exception.label1.Text = "Código: " + i.GetBaseException().ToString() + ". " + i.Message + "...";
                    }
                }
            }

        private void recording_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {

            }

        private void snapshotbtn_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {

            }

        /// <summary>
        /// The filter and snapshot buttons react to the tunnelling Preview left-button-down event,
        /// so they fire on press, before child elements see it.
        /// </summary>
        private void savebitmapbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            SaveSnapshot();
            }

        private void sepiabtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            AddSepiaFilter();
            }

        private void nonebtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            AddNoneFilter();
            }

        private void Grayscalebtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            AddGrayScaleFilter();
            }

        private void Gaussianbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            AddGaussianBlurFilter();
            }

        private void erosionbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            AddErosionFilter();
            }

        /// <summary>
        /// Hint handlers only change textBlock1, and only for the active language flag. The
        /// matching leave handlers restore the generic hint.
        /// </summary>
        private void snapshotbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Take a snapshot. (HotKey: Control + Q)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Toma un foto del video. (Teclas: Control + Q)";
                }
            }

        private void snapshotbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void savebitmapbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Save existent snapshot. (HotKey: Mayus + P)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Guarda la foto tomada. (Teclas: Mayus+P)";
                }
            }

        private void savebitmapbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void groupBox1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Shows current resolution.";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Muestra la resolución del video";
                }
            }

        private void groupBox1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void sepiabtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Add Sepia filter (HotKey: Control + 1)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Agregar filtro Sepia (Teclas: Control + 1)";
                }
            }

        private void sepiabtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void erosionbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Add Erosion filter (HotKey: Control + 2)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Agregar filtro Erosión (Teclas: Control + 2)";
                }
            }

        private void erosionbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void Gaussianbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Add Gaussian Blur filter (HotKey: Control + 3)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Agregar Desenfoque Blur (Teclas: Control + 3)";
                }
            }

        private void Gaussianbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void Grayscalebtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Add GrayScale filter (HotKey: Control + 4)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Agregar filtro Escala de Gris (Teclas: Control + 4)";
                }
            }

        private void Grayscalebtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void nonebtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "No selected filter. (Clean filters from image) (HotKey: Control + N)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Sin Filtros. (quita los filtros aplicados) (Teclas: Control + N)";
                }
            }

        private void nonebtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void grid4_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
            {

            }

        /// <summary>
        /// grid5 fades in and out only while recordingmedia is true. When not recording, its
        /// opacity is left at whatever it was last set to.
        /// </summary>
        private void grid5_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (recordingmedia == true)
                {
                grid5.Opacity = 1;
                }
            }

        private void grid5_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (recordingmedia == true)
                {
                grid5.Opacity = 0;
                }
            }

        /// <summary>
        /// Shows the existing configurationwindow instance instead of creating one, so the values
        /// entered there persist between openings.
        /// </summary>
        private void propertiesbtn_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            configurationwindow.Visible = true;
            configurationwindow.Focus();
            }

        private void windowsFormsHost1_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
            {

            }
        /// <summary>
        /// Like the video properties button, this reuses the single audioconfiguration instance.
        /// </summary>
        private void propertiesaudiobtn_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            audioconfiguration.Visible = true;
            audioconfiguration.Focus();
            }

        /// <summary>
        /// A valid integer is stored in imagey and saved as the yposition setting at once. Invalid
        /// text such as "12a" reverts the box to the last saved value and leaves imagey unchanged.
        /// Negative values like "-40" parse and are accepted.
        /// </summary>
        private void textBoxY_LostFocus(object sender, System.EventArgs e)
            {
            Int32 checknumber;
            if (Int32.TryParse(configurationwindow.textBoxY.Text, out checknumber) == true)
                {
                imagey = System.Convert.ToInt32(configurationwindow.textBoxY.Text);
                Properties.Settings.Default.yposition = System.Convert.ToInt32(configurationwindow.textBoxY.Text);
                Properties.Settings.Default.Save();
                }
            if (!Int32.TryParse(configurationwindow.textBoxY.Text, out checknumber))
                {
                configurationwindow.textBoxY.Text = System.Convert.ToString(Properties.Settings.Default.yposition);
                }
            }

        /// <summary>
        /// Same rule as the Y box, applied to imagex and the xposition setting.
        /// </summary>
        private void textBoxX_LostFocus(object sender, System.EventArgs e)
            {
            Int32 checknumber;
            if (Int32.TryParse(configurationwindow.textBoxX.Text, out checknumber) == true)
                {
                imagex = System.Convert.ToInt32(configurationwindow.textBoxX.Text);
                Properties.Settings.Default.xposition = System.Convert.ToInt32(configurationwindow.textBoxX.Text);
                Properties.Settings.Default.Save();
                }
            if (!Int32.TryParse(configurationwindow.textBoxX.Text, out checknumber))
                {
                configurationwindow.textBoxX.Text = System.Convert.ToString(Properties.Settings.Default.xposition);
                }
            }
        /// <summary>
        /// Clears littleview, then SignalToStop and WaitForStop block the UI thread until the
        /// little-view player's source has stopped. The empty catch swallows any failure, such as a
        /// null viewplayer. In that case the button caption is not updated.
        /// </summary>
        public void stopcustomview()
            {
            try
                {
                littleview = false;
                viewplayer.SignalToStop();
                viewplayer.WaitForStop();
                if (languageenglish == true)
                    {
                    littleviewbtn.Content = "Start Little View";
                    }
                if (languagespanish == true)
                    {
                    littleviewbtn.Content = "Iniciar Little View";
                    }
                }
            catch
                {
                }
            }
        /// <summary>
        /// Stops whichever main source is active, camera (readyforaction) or screen (soloscreen).
        /// Both branches clear canrecord, which blocks the recording branch of initiatecountdown.
        /// They also dispose and null fpscompanion so that later null checks skip it. If both flags
        /// are set, the player is stopped twice. Exceptions are swallowed, and then the caption is
        /// left unchanged.
        /// </summary>
        public void stopmaincamera()
            {
            try
                {
                if (readyforaction == true)
                    {
                    canrecord = false;
                    if (fpscompanion != null)
                        {
                        fpscompanion.Stop();
                        fpscompanion.Dispose();
                        fpscompanion = null;
                        }
                    readyforaction = false;
                    videoplayer.SignalToStop();
                    videoplayer.WaitForStop();
                    }
                if (soloscreen == true)
                    {
                    canrecord = false;
                    if (fpscompanion != null)
                        {
                        fpscompanion.Stop();
                        fpscompanion.Dispose();
                        fpscompanion = null;
                        }
                    soloscreen = false;
                    videoplayer.SignalToStop();
                    videoplayer.WaitForStop();
                    }
                if (languageenglish == true)
                    {
                    startstopbtn.Content = "Start";
                    }
                if (languagespanish == true)
                    {
                    startstopbtn.Content = "Iniciar";
                    }
                }
            catch
                {
                }
            }

        /// <summary>
        /// The little view is refused in audio-only mode. The return skips StartLittleView after
        /// the message is shown.
        /// </summary>
        private void littleviewbtn_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            //check if mic-only is on
            if (configurationwindow.radioButtonjustaudio.Checked == true)
                {
                exception.WindowState = FormWindowState.Normal;
                if (languageenglish == true)
                    {
                    exception.Text = "Requested Process Without Permission";
                    exception.label1.Text = "Little View can't be Started in Only Audio Mode.";
                    }
                if (languagespanish == true)
                    {
                    exception.Text = "Solicitud de proceso sin permiso";
                    exception.label1.Text = "Little View no puede ser iniciado en Modo sólo Audio.";
                    }
                exception.Visible = true;
                exception.Focus();
                return;
                }
            StartLittleView();
            }

        private void slidercontrast_LostFocus(object sender, System.EventArgs e)
            {

            }

        private void slidercolor_LostFocus(object sender, System.EventArgs e)
            {

            }

        /// <summary>
        /// Only brightness is copied from the little-view properties on focus loss; the contrast
        /// and color handlers above do nothing.
        /// </summary>
        private void sliderbrightness_LostFocus(object sender, System.EventArgs e)
            {
            brightnessview = littleproperties.sliderbrightness.Value;
            }
        /// <summary>
        /// Inverts every colour byte in place by locking the bitmap as 24-bit RGB. Each row touches
        /// Width*3 bytes, then skips the stride padding. For a width of 10 and a stride of 32,
        /// nWidth is 30 and nOffset is 2. A byte of 200 becomes 55. Needs an unsafe-enabled build,
        /// and it returns true on every path that completes.
        /// </summary>
        unsafe public static Boolean Invert(Bitmap b)
            {
            System.Drawing.Imaging.BitmapData bmData = b.LockBits(new Rectangle(0, 0, b.Width, b.Height),
            System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            int stride = bmData.Stride;
            System.IntPtr Scan0 = bmData.Scan0;
            byte* p = (byte*)Scan0;
            // The stride is rounded up beyond the pixel bytes, so nOffset steps the pointer over
            // those pad bytes to the start of the next row.
            int nOffset = stride - b.Width * 3;
            int nWidth = b.Width * 3;
            for (int y = 0; y < b.Height; ++y)
                {
                for (int x = 0; x < nWidth; ++x)
                    {
                    p[0] = (byte)(255 - p[0]);
                    ++p;
                    }
                p += nOffset;
                }
            // UnlockBits writes the locked data back to the bitmap. Pixels are not updated until
            // this call.
            b.UnlockBits(bmData);

            return true;
            }
        private void invertbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
            if (languageenglish == true)
                {
                textBlock1.Text = "Add Negative filter (HotKey: Control + 0)";
                }
            if (languagespanish == true)
                {
                textBlock1.Text = "Agrega filtro Negativo (HotKey: Control + 0)";
                }
            }

        private void invertbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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

        private void invertbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
            {
            AddNegativeFilter();
            }
        /// <summary>
        /// Finds a volume control for the given device number and applies desiredVolume to it
        /// through MicrophoneLevel. If no volume control is found, volumeControl keeps its previous
        /// value. The "as" cast yields null when the control is not an UnsignedMixerControl.
        /// </summary>
        private void TryGetVolumeControl(Int32 DeviceNumber)
            {
            if (Environment.OSVersion.Version.Major >= 6) // Vista and 7 use the WaveIn Mixer API
                {
                MixerLine mixerLine = new MixerLine((IntPtr)DeviceNumber, 0, MixerFlags.WaveIn);
                foreach (MixerControl control in mixerLine.Controls)
                    {
                    if (control.ControlType == MixerControlType.Volume)
                        {
                        volumeControl = control as UnsignedMixerControl;
                        MicrophoneLevel = desiredVolume;
                        break;
                        }
                    }
                }
            else // XP uses the old Mixer API which operates on an entire Mixer device (rather than per wave in)
                {
                // The break leaves only the innermost loop. If several microphone sources have a
                // volume control, each match overwrites volumeControl, and the last one found is
                // kept.
                Mixer mixer = new Mixer(DeviceNumber);
                foreach (MixerLine destination in mixer.Destinations)
                    {
                    if (destination.ComponentType == MixerLineComponentType.DestinationWaveIn)
                        {
                        foreach (MixerLine source in destination.Sources)
                            {
                            if (source.ComponentType == MixerLineComponentType.SourceMicrophone)
                                {
                                foreach (MixerControl control in source.Controls)
                                    {
                                    if (control.ControlType == MixerControlType.Volume)
                                        {
                                        volumeControl = control as UnsignedMixerControl;
                                        MicrophoneLevel = desiredVolume;
                                        break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        /// <summary>
        /// The getter returns the cached desiredVolume and does not read the device. The setter
        /// always caches the value and pushes it to the mixer only once a control has been found.
        /// NAudio's Percent is on a 0 to 100 scale.
        /// </summary>
        public double MicrophoneLevel
            {
            get { return desiredVolume; }
            set
                {
                desiredVolume = value;
                if (volumeControl != null)
                    {
                    volumeControl.Percent = value;
                    }
                }
            }
        private void reloadvideobtn_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            ReloadDevice();
            }

        /// <summary>
        /// Switches to camera mode, but only while not recording. Leaving screen mode stops the fps
        /// timer, the little view and the screen source, detaches the players and refills both
        /// device lists from videosources. Leaving audio-only mode copies the hour, minute, second
        /// and checkBox1 schedule fields from audioconfiguration into configurationwindow. The mode
        /// buttons are then toggled so that only the current mode's button is disabled.
        /// </summary>
        private void cameramode_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            if (recordingmedia == false)
                {
                if (configurationwindow.screencheck.Checked == true)
                    {
                    configurationwindow.screencheck.Checked = false;
                    if (fpscompanion != null)
                        {
                        fpscompanion.Stop();
                        fpscompanion.Dispose();
                        fpscompanion = null;
                        }
                    if (littleview == true)
                        {
                        stopcustomview();
                        }
                    if (soloscreen == true)
                        {
                        // otherresolution is cleared before stopping, so the next source start
                        // does not carry the screen mode's resolution choice.
                        otherresolution = false;
                        stopmaincamera();
                        }
                    videoplayer.VideoSource = null;
                    if (viewplayer != null)
                        {
                        viewplayer = null;
                        viewSource.Source = null;
                        }
                    stream = null;
                    if (languageenglish == true)
                        {
                        startstopbtn.Content = "Start";
                        }
                    if (languagespanish == true)
                        {
                        startstopbtn.Content = "Iniciar";
                        }
                    // The lists are refilled and the first device selected only when at least one
                    // camera exists. With none, the old lists stay and camerasavailable and
                    // littleviewavailable are not set here.
                    if (videosources.Count > 0)
                        {
                        configurationwindow.devicebox.Items.Clear();
                        configurationwindow.Boxdeviceview.Items.Clear();
                        foreach (FilterInfo videodevice in videosources)
                            {
                            configurationwindow.devicebox.Items.Add(videodevice.Name);
                            configurationwindow.Boxdeviceview.Items.Add(videodevice.Name);
                            }
                        configurationwindow.devicebox.SelectedIndex = 0;
                        configurationwindow.Boxdeviceview.SelectedIndex = 0;
                        camerasavailable = true;
                        littleviewavailable = true;
                        }
                    }
                if (configurationwindow.radioButtonjustaudio.Checked == true)
                    {
                    configurationwindow.radioButtonjustaudio.Checked = false;
                    configurationwindow.comboBoxhour.Text = audioconfiguration.comboBoxhour.Text;
                    configurationwindow.comboBoxminute.Text = audioconfiguration.comboBoxminute.Text;
                    configurationwindow.comboBoxsecond.Text = audioconfiguration.comboBoxsecond.Text;
                    configurationwindow.checkBox1.Checked = audioconfiguration.checkBox1.Checked;
                    }
                configurationwindow.radioButtoncameraactive.Checked = true;
                // preparemainview runs only when videoSource has no source yet, so an already
                // prepared camera source is reused.
                if (videoSource.Source == null)
                    {
                    preparemainview();
                    }
                // DecideLittleViewAble sets canuselittleview, and the two blocks below enable or
                // disable both little-view controls to match it.
                DecideLittleViewAble();
                if (canuselittleview == true)
                    {
                    preparelittleview();
                    littleviewbtn.IsEnabled = true;
                    activatelittleview.IsEnabled = true;
                    }

                if (canuselittleview == false)
                    {
                    littleviewbtn.IsEnabled = false;
                    activatelittleview.IsEnabled = false;
                    }
                cameramode.IsEnabled = false;
                screenmode.IsEnabled = true;
                justaudio.IsEnabled = true;
                if (languageenglish == true)
                    {
                    this.Title = "Pelberix Camera Studio... Mode: Camera Recording";
                    }
                if (languagespanish == true)
                    {
                    this.Title = "Pelberix Camera Studio... Modo: Grabación de Cámara";
                    }
                }
            // While recording, the mode is not changed at all. The user only sees a message asking
            // them to stop first.
            if (recordingmedia == true)
                {
                exception.WindowState = FormWindowState.Normal;
                if (languageenglish == true)
                    {
                    exception.Text = "Impossible Task";
                    exception.label1.Text = "There is an active recording process. Stop it first before changing to camera mode.";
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
        /// Mirror of camera mode for screen capture. Leaving camera mode stops the camera and nulls
        /// videoSource.Source; the device lists are not refilled. preparingthescreen runs after the
        /// little-view setup.
        /// </summary>
        private void screenmode_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            if (recordingmedia == false)
                {
                if (configurationwindow.radioButtoncameraactive.Checked == true)
                    {
                    configurationwindow.radioButtoncameraactive.Checked = false;
                    if (fpscompanion != null)
                        {
                        fpscompanion.Stop();
                        fpscompanion.Dispose();
                        fpscompanion = null;
                        }
                    if (littleview == true)
                        {
                        stopcustomview();
                        }
                    if (readyforaction == true)
                        {
                        otherresolution = false;
                        stopmaincamera();
                        }
                    videoplayer.VideoSource = null;
                    if (viewplayer != null)
                        {
                        viewplayer = null;
                        viewSource.Source = null;
                        }
                    videoSource.Source = null;
                    if (languageenglish == true)
                        {
                        startstopbtn.Content = "Start";
                        }
                    if (languagespanish == true)
                        {
                        startstopbtn.Content = "Iniciar";
                        }
                    }
                if (configurationwindow.radioButtonjustaudio.Checked == true)
                    {
                    configurationwindow.radioButtonjustaudio.Checked = false;
                    configurationwindow.comboBoxhour.Text = audioconfiguration.comboBoxhour.Text;
                    configurationwindow.comboBoxminute.Text = audioconfiguration.comboBoxminute.Text;
                    configurationwindow.comboBoxsecond.Text = audioconfiguration.comboBoxsecond.Text;
                    configurationwindow.checkBox1.Checked = audioconfiguration.checkBox1.Checked;
                    }
                configurationwindow.screencheck.Checked = true;
                DecideLittleViewAble();
                // Blocks the UI thread for 100 ms between DecideLittleViewAble and
                // preparelittleview.
                System.Threading.Thread.Sleep(100);
                if (canuselittleview == true)
                    {
                    preparelittleview();
                    littleviewbtn.IsEnabled = true;
                    activatelittleview.IsEnabled = true;
                    }
                if (canuselittleview == false)
                    {
                    littleviewbtn.IsEnabled = false;
                    activatelittleview.IsEnabled = false;
                    }
                preparingthescreen();
                cameramode.IsEnabled = true;
                screenmode.IsEnabled = false;
                justaudio.IsEnabled = true;
                if (languageenglish == true)
                    {
                    this.Title = "Pelberix Camera Studio... Mode: Screen Recording";
                    }
                if (languagespanish == true)
                    {
                    this.Title = "Pelberix Camera Studio... Modo: Grabación de Pantalla";
                    }
                }
            if (recordingmedia == true)
                {
                exception.WindowState = FormWindowState.Normal;
                if (languageenglish == true)
                    {
                    exception.Text = "Impossible Task";
                    exception.label1.Text = "There is an active recording process. Stop it first before changing to screen capture mode.";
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
        /// Opens the user guide PDF for the active language from the startup folder through its
        /// shell file association. If the file is missing, Process.Start throws, and this handler
        /// does not catch it. If both language flags are set, both guides open.
        /// </summary>
        private void help_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            if (languageenglish == true)
                {
                Process.Start(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Camera Studio User Guide.pdf"));
                }
            if (languagespanish == true)
                {
                Process.Start(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Guia de Usuario de Camera Studio.pdf"));
                }
            }

        /// <summary>
        /// A new about dialog is built on each click, and the window's language flags are copied
        /// into it. LoadLanguage runs before ShowDialog, so the text is set before the modal window
        /// appears. ShowDialog blocks until the dialog is closed.
        /// </summary>
        private void aboutcamerastudio_Click(object sender, System.Windows.RoutedEventArgs e)
            {
            aboutlesopstudio aboutlesop = new aboutlesopstudio();
            aboutlesop.languageenglish = languageenglish;
            aboutlesop.languageespanol = languagespanish;
            aboutlesop.LoadLanguage();
            aboutlesop.ShowDialog();
            }
        }
    }
