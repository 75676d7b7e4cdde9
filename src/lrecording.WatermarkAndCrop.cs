/*
 * Event handlers for the recording window's startup mode choice, hover hints, watermarking, screen
 * cropping, cursor overlay, menu toggles and the hand-off to the player window. Choosing audio,
 * screen or camera on the presentation window sets one of three mode flags, mirrors it onto
 * configurationwindow and closes the presentation window. Cropping runs in order: checkBoxcrop
 * arms croppingimage, buttoncrop opens a modal cropwindow, and its mouse-down and mouse-up build
 * cropfilter and set cropimage. The watermark and crop handlers only update shared fields such as
 * logobitmap, watermarklogobool, cropfilter and showcursor, and the drawing helpers are static or
 * take the bitmap to modify.
 */
#region Using directives

using AForge.Imaging.Filters;
using AForge.Controls;
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;

using NAudio.Wave;

using NAudio.Gui;
#endregion
namespace Lansalin
{
    public partial class lrecording
    {
        /// <summary>
        /// Reloads the preview device: if a preview is running it is stopped and both
        /// viewplayer.VideoSource and viewSource.Source are cleared before preparelittleview is
        /// called, so a reload starts with no source attached.
        /// </summary>
        private void reloaddeviceviewbtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            DecideLittleViewAble();
            // littleview and canuselittleview are read after DecideLittleViewAble runs, so their
            // values come from that call, not from before the click.
            if (littleview)
            {
                stopcustomview();
                viewplayer.VideoSource = null;
                viewSource.Source = null;
            }

            if (canuselittleview)
            {

                    preparelittleview();

            }
        }

        /// <summary>
        /// The language flags are tested one after the other, not as if/else: if both are true the
        /// Spanish text wins, and if neither is true textBlock1 keeps its current text.
        /// </summary>
        private void reloaddeviceviewbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Load for preview the selected LittleView Video Device.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Carga para captura el dispositivo LittleView seleccionado.";
            }
           
        }

        /// <summary>
        /// Restores the default hint in textBlock1 that every MouseLeave handler in this file
        /// writes back.
        /// </summary>
        private void reloaddeviceviewbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        /// <summary>
        /// Picks audio-only mode from the presentation window; the three ellipse click handlers
        /// share this pattern and differ only in which flag, configuration control and menu item
        /// they touch.
        /// </summary>
        private void ellipseaudio_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            
            // Copies the presentation window's automatic choice into Initiatewhenopening;
            // IsChecked is a nullable bool, so an unset state counts as false.
            if (presentationwindow.radioButtonautomatic.IsChecked==true )
            {
                Initiatewhenopening.IsChecked = true;
            }
            else
            {
                Initiatewhenopening.IsChecked = false;
            }
            // Exactly one of modoaudio, modopantalla and modocamara is left true, matching the
            // single configuration control checked below.
            modoaudio = true;
            modopantalla = false;
            modocamara = false;
            // Disables the menu item for the mode that is now active.
            justaudio.IsEnabled = false;
            configurationwindow.radioButtonjustaudio.Checked = true;
            configurationwindow.screencheck.Checked = false;
            configurationwindow.radioButtoncameraactive.Checked = false;
            // The presentation window is closed last, after all state it feeds has been copied
            // from it.
            presentationwindow.Close();
        }

        /// <summary>
        /// Same pattern as the audio handler, with screen mode set and screenmode disabled.
        /// </summary>
        private void ellipsescreen_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            
            if (presentationwindow.radioButtonautomatic.IsChecked == true)
            {
                Initiatewhenopening.IsChecked = true;
            }
            else
            {
                Initiatewhenopening.IsChecked = false;
            }
            modopantalla = true;
            modoaudio = false;
            modocamara = false;
            configurationwindow.screencheck.Checked = true;
            configurationwindow.radioButtoncameraactive.Checked = false;
            configurationwindow.radioButtonjustaudio.Checked = false;
            screenmode.IsEnabled = false;
            presentationwindow.Close();
        }

        /// <summary>
        /// Same pattern as the audio handler, with camera mode set and cameramode disabled.
        /// </summary>
        private void ellipsecamera_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
           
            if (presentationwindow.radioButtonautomatic.IsChecked == true)
            {
                Initiatewhenopening.IsChecked = true;
            }
            else
            {
                Initiatewhenopening.IsChecked = false;
            }
            modocamara = true;
            modoaudio = false;
            modopantalla = false;
            configurationwindow.screencheck.Checked = false;
            configurationwindow.radioButtonjustaudio.Checked = false;
            configurationwindow.radioButtoncameraactive.Checked = true;
            cameramode.IsEnabled = false;
            presentationwindow.Close();
        }



        /// <summary>
        /// Hovering a mode ellipse sets the window title and status to that mode, shows the label
        /// under the ellipse and draws a SteelBlue outline; the MouseLeave handlers clear the label
        /// and make the outline transparent.
        /// </summary>
        private void ellipsecamera_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (languageenglish)
            {
                this.Recordingbox.Text = "Ready";
                this.Title = "Pelberix Camera Studio... Mode: Camera Recording";
                presentationwindow.textBlockcamera.Text = "Camera";
            }
            if (languagespanish)
            {
                this.Recordingbox.Text = "Preparado";
                this.Title = "Pelberix Camera Studio... Modo: Captura de Cámara";
                presentationwindow.textBlockcamera.Text = "Cámara";
            }
            

            
            presentationwindow.ellipsecamera.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.SteelBlue);
        }    
        private void ellipsescreen_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (languageenglish)
            {
                this.Recordingbox.Text = "Ready";
                this.Title = "Pelberix Camera Studio... Mode: Screen Recording";
                presentationwindow.textBlockscreen.Text = "Screen";
            }
            if (languagespanish)
            {
                this.Recordingbox.Text = "Preparado";
                this.Title = "Pelberix Camera Studio... Modo: Captura de Pantalla";
                presentationwindow.textBlockscreen.Text = "Pantalla";
            }

            
            presentationwindow.ellipsescreen.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.SteelBlue);
        }

        private void ellipseaudio_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (languageenglish)
            {
                this.Recordingbox.Text = "Ready";
                this.Title = "Pelberix Camera Studio... Mode: Audio Recording";
            }
            if (languagespanish)
            {
                this.Recordingbox.Text = "Preparado";
                this.Title = "Pelberix Camera Studio... Modo: Captura de Audio";
            }
          

           // The audio label reads the same in both languages, so it is set once outside the
           // language checks.
           presentationwindow.textBlockaudio.Text = "Audio";
          
           presentationwindow.ellipseaudio.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.SteelBlue);
           
        }

        private void ellipsecamera_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            presentationwindow.textBlockcamera.Text = "";
            presentationwindow.ellipsecamera.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
        }
        private void ellipsescreen_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            presentationwindow.textBlockscreen.Text = "";
            presentationwindow.ellipsescreen.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            // Only the screen ellipse also has its stroke thickness reset to 2 on leave.
            presentationwindow.ellipsescreen.StrokeThickness = 2;
        }
        private void ellipseaudio_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            presentationwindow.textBlockaudio.Text = "";
            presentationwindow.ellipseaudio.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
        }


        /// <summary>
        /// Hint for the checkbox that decides whether new recordings and snapshots get a number
        /// when a file with the same name already exists.
        /// </summary>
        private void checkBox1_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "When unchecked every new recorded or snapshot file will be numerated if an existing file has the same name.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Si está deseleccionado significa que cada nuevo archivo de foto o grabación será numerado.";
            }
            
        }

        private void checkBox1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        private void playerbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Open Text Properties.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Abre las propiedades para los textos agregados.";
            }
        }

        private void playerbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        /// <summary>
        /// Shows a localized purchase message and then the modal TrialWindow; this handler returns
        /// only after that dialog is closed.
        /// </summary>
        private void Buycamerastudio_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (languageenglish)
            {
                System.Windows.MessageBox.Show("Buy Pelberix Camera Studio and Remove the 5 minutes recording duration limit. Unlock the disabled features... Unlock the disabled filters. Also add the LittleView image to your videos, a watermark, and more than just one image to your videos.", "Buy Complete Version");
            }
            if (languagespanish)
            {
                System.Windows.MessageBox.Show("Compra Pelberix Camera Studio y remueve el límite de 5 minutos de grabación. Desbloquea las funcionalidades bloqueadas... Desbloquea los filtros bloqueados. Además agrega la imagen LittleView a tus videos, marcas de agua, y mas de una sola imagen a tus videos.", "Compra la Versión Completa");

            }

            TrialWindow howw = new TrialWindow();
            // The trial window's language is taken from the saved application settings, not from
            // this window's languageenglish and languagespanish fields, so the two can differ if
            // the settings are out of sync.
            howw.languageenglish = Lansalin.Properties.Settings.Default.languageenglish;
            howw.languagespanish = Lansalin.Properties.Settings.Default.languageespanol;
            // LoadLanguage is called after both flags are set, so the window applies the chosen
            // language before it is shown.
            howw.LoadLanguage();
            howw.ShowDialog();
        }

        private void Buycamerastudio_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Buy Pelberix Camera Studio and Remove the 5 minutes recording duration limit.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Compra Pelberix Camera Studio y remueve el límite de 5 minutos de grabación.";
            }
        }

        private void Buycamerastudio_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }



        #region WaterMark

        /// <summary>
        /// Draws the logo into the bottom-right sixth of main. With newwidth 1280 and newheight 720,
        /// integer division gives origin (1065,600) and size 213x120, so the logo ends 2 pixels
        /// short of the right edge.
        /// </summary>
        private void LogoWatermark(Bitmap main, Bitmap logo)
        {
            // The Graphics object is disposed when the using block ends, so all drawing is written
            // into main before the method returns.
            using (Graphics grfx = Graphics.FromImage(main))
            {
                float opacity = 0f;
                //Setup the Opacity using the ImageOpacity class...
                ImageOpacity.ChangeOpacity(logo, opacity).Dispose();
                //Print the logo in the same main image, used the graphics.
                grfx.DrawImage(logo, new Rectangle(new
                  System.Drawing.Point((newwidth / 6) * 5, (newheight / 6) * 5),
                 new System.Drawing.Size(newwidth / 6, newheight / 6)));
                grfx.Save();
            }
        }
        /// <summary>
        /// Draws texttoadd onto main in place, using a 12-point regular sans-serif font in
        /// FloralWhite.
        /// </summary>
        private void TextWatermark(Bitmap main, string texttoadd)
        {

            using (Graphics grfx = Graphics.FromImage(main))
            using (StringFormat format = new StringFormat())
            using (FontFamily fontFamily = new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif))
            {
                // With right-to-left direction the layout point (main.Width, 0) is the image's
                // top-right corner, so the text is laid out from the right edge at the top.
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                using (SolidBrush solidBrush = new SolidBrush(Color.FloralWhite))
                using (Font font = new Font(fontFamily, 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Point))
                {
                    // The brush and font live only for this call; main keeps the drawn pixels
                    // after they are disposed.
                    grfx.DrawString(texttoadd, font, solidBrush, main.Width, 0, format);
                }
                grfx.Save();
            }
        }
        #endregion




        #region checkeds
        /// <summary>
        /// The logo and text watermarks are exclusive: checking one unchecks the other's checkbox,
        /// whose Unchecked handler then clears its flag as well.
        /// </summary>
        private void watermarklogo_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            
            watermarktextbool = false;
            watermarklogobool = true;
            watermarktext.IsChecked = false;
        }
        private void watermarklogo_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            watermarklogobool = false;
        }

        /// <summary>
        /// The watermark text is captured from textBoxwatermark when this box is checked; in this
        /// file mywatermarkstring is set nowhere else, so later edits to the box take effect only
        /// when it is checked again.
        /// </summary>
        private void watermarktext_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            mywatermarkstring = textBoxwatermark.Text;
            watermarklogobool = false;
            watermarktextbool = true;
            watermarklogo.IsChecked = false;
        }
        private void watermarktext_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            watermarktextbool = false;
        }

        #endregion

        #region tooltipshowing

        /// <summary>
        /// Replaces the watermark image. existentwatermark stays false until the new bitmap is
        /// loaded and faded. watermarklogo is unchecked, so the new logo is not used until it is
        /// checked again.
        /// </summary>
        private void buttonlogo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog theDialog = new System.Windows.Forms.OpenFileDialog();
            theDialog.Filter = "... (*.bmp, *.jpg, *.png, *.jpeg)|*.bmp;*.jpg;*.png;*.jpeg;";

            if (languageenglish)
            {
                theDialog.Title = "Add WaterMark Image";
            }
            if (languagespanish)
            {
                theDialog.Title = "Agregar Imágen Marca de Agua";
            }
          
            theDialog.Multiselect = false;

            /*OK button was pressed.*/
            if (theDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && System.IO.File.Exists(theDialog.FileName))
            {

                // Both checks must pass: the dialog must return OK, the file must exist, and
                // ImageUtils.IsValidImage must accept it; otherwise logobitmap is left as it was.
                if (ImageUtils.IsValidImage(theDialog.FileName))
                {

                    existentwatermark = false;
                    if (watermarklogo.IsChecked == true)
                    {
                        watermarklogo.IsChecked = false;
                    }
                    // The previous logo bitmap is disposed before it is replaced, so its GDI+
                    // resources are freed.
                    if (logobitmap != null)
                    {
                        logobitmap.Dispose();
                        logobitmap = null;
                    }
                    FileInfo myfile = new FileInfo(theDialog.FileName);
                    // A fixed opacity of 0.4 is applied once here at load time, so the stored
                    // logobitmap is already faded when it is drawn.
                    float opacity = 0.4f;
                    using (Bitmap loaded = new Bitmap(myfile.FullName))
                    {
                        logobitmap = (Bitmap)ImageOpacity.ChangeImageOpacity(loaded, opacity);
                    }
                    // Only the file name, not the full path, is shown in textBoxlogo.
                    textBoxlogo.Text = myfile.Name;
                    existentwatermark = true;
                }
                else
                {
                    // A file that is not a valid image leaves the current logobitmap in place.
                    logopath = null;

                }
                
            }
            theDialog.Dispose();
        }

        private void textBoxwatermark_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Show the Text that will be displayed as WaterMark.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Muestra el texto que se añadirá como Marca de Agua.";
            }
        }

        private void textBoxlogo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        private void textBoxlogo_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Show the Name of the Image that will be displayed as WaterMark.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Muestra el nombre de la imagen que se añadirá como Marca de Agua.";
            }
        }

        private void textBoxwatermark_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }
      #endregion


        #region crop

        /// <summary>
        /// croppingimage allows a crop to be chosen, and cropimage is set only after cropfilter
        /// holds a rectangle; unchecking the box, or checking it when not in screen-only mode,
        /// clears both.
        /// </summary>
        private void checkBoxcrop_CheckedChanged(object sender, EventArgs e)
        {
            if (configurationwindow.checkBoxcrop.Checked == true)
            {

                // Cropping can be armed only in screen-only mode; in any other mode checking the
                // box still leaves both flags false.
                if (soloscreen==true)
                {
                    croppingimage = true;
                }
                else
                {
                    croppingimage = false;
                    cropimage = false;
                }
            }
            else
            {
                croppingimage = false;
                cropimage = false;
            }

        }
        /// <summary>
        /// Opens the crop selection window only when cropping is armed, the mode is screen-only and
        /// videoplayer is running; otherwise the click does nothing.
        /// </summary>
        private void buttoncrop_Click(object sender, EventArgs e)
        {
            try
            {
                if (croppingimage == true && soloscreen == true && videoplayer.IsRunning == true)
                {
                    cropform = new cropwindow();
                    // The mouse handlers are attached before ShowDialog because ShowDialog blocks
                    // until the window is closed, and cropform_MouseUp is what closes it.
                    cropform.MouseUp += new MouseEventHandler(cropform_MouseUp);
                    cropform.MouseDown += new MouseEventHandler(cropform_MouseDown);
                    
                    cropform.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                
                System.Windows.Forms.MessageBox.Show((ex.InnerException ?? ex).ToString(), ex.Message);
               
                // On an exception the error is shown with the inner exception's text when there is
                // one, and the crop window is closed.
                cropform.Close();
            }
        }
        /// <summary>
        /// The left-button press sets the first corner in cropform's client coordinates and clears
        /// cropimage, so the following mouse-up will build a new filter.
        /// </summary>
        void cropform_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (croppingimage == true && soloscreen == true && e.Button == MouseButtons.Left)
                {
                    cropimage = false;
                    cropinitialx = e.X;
                    cropinitialy = e.Y;
                }
            }
            catch (Exception ex)
            {
                
                System.Windows.Forms.MessageBox.Show((ex.InnerException ?? ex).ToString(), ex.Message);
                
                cropform.Close();
            }
        }

        /// <summary>
        /// Converts the drag from the press point to the release point into a rectangle with a
        /// top-left origin and positive width and height, whatever the drag direction.
        /// </summary>
        void cropform_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (croppingimage == true && soloscreen == true && e.Button == MouseButtons.Left && cropimage == false)
                {
                    // Drag up and to the right: only the y origin moves to the release point.
                    // Example: press (100,200) and release (300,50) give width 200, height 150 and
                    // origin (100,50).
                    if (e.Y < cropinitialy && e.X > cropinitialx)
                    {
                        cropheight = cropinitialy - e.Y;
                        cropwidth = e.X - cropinitialx;
                        cropinitialy = e.Y;
                    }
                    if (e.Y > cropinitialy && e.X < cropinitialx)
                    {
                        // These locals hide the newwidth and newheight fields, so they do not
                        // change the watermark size used by LogoWatermark.
                        int newwidth = cropinitialx - e.X;
                        int newheight = e.Y - cropinitialy;
                        cropinitialx = e.X;
                        cropheight = newheight;
                        cropwidth = newwidth;
                    }
                    // Drag down and to the right: the press point is already the top-left corner,
                    // so only the size is computed; press (100,50) and release (300,200) give 200
                    // by 150.
                    if (e.Y > cropinitialy && e.X > cropinitialx)
                    {
                        
                
                        cropheight = e.Y - cropinitialy;
                        cropwidth = e.X - cropinitialx;
                    }
                    // Drag up and to the left: both origin values move to the release point.
                    // Example: press (300,200) and release (100,50) give origin (100,50) and size
                    // 200 by 150.
                    if (e.Y < cropinitialy && e.X < cropinitialx)
                    {
                        int newwidth = cropinitialx - e.X;
                        int newheight = cropinitialy - e.Y;
                        cropinitialx = e.X;
                        cropinitialy = e.Y;
                        cropheight = newheight;
                        cropwidth = newwidth;
                    }

                    // Both sides must be more than 10 pixels; a selection of 10 by 10 or smaller
                    // creates no filter and leaves cropimage false, so no crop is active.
                    if (cropwidth > 10 && cropheight > 10)
                    {
                        // The rectangle is in cropform's client coordinates and is passed
                        // unchanged to the AForge Crop filter.
                        cropfilter = new Crop(new Rectangle(cropinitialx, cropinitialy, cropwidth, cropheight));
                        cropimage = true;
                    }
                    
                }
                
                // The crop window is closed on every mouse-up, including other buttons and
                // rejected selections, so the dialog allows one attempt per opening.
                cropform.Close();
            }
            catch (Exception ex)
            {
                
                System.Windows.Forms.MessageBox.Show((ex.InnerException ?? ex).ToString(), ex.Message);
                // After showing the error, recordingthescreen is called before the crop window is
                // closed.
                recordingthescreen();
                cropform.Close();
            }
        }
        #endregion

        #region cursor
        /// <summary>
        /// Returns a bitmap of the current mouse cursor and writes its top-left screen position
        /// into x and y, or returns null and leaves x and y unchanged when the cursor is hidden or
        /// a Win32 call fails.
        /// </summary>
        private static Bitmap CaptureCursor(ref int x, ref int y)
        {
            Bitmap bmp;
            Win32Stuff.IconHandle hicon = new Win32Stuff.IconHandle();
            Win32Stuff.CURSORINFO ci = new Win32Stuff.CURSORINFO();
            // cbSize is set to the structure's marshalled size, which GetCursorInfo uses to check
            // the structure layout.
            ci.cbSize = Marshal.SizeOf(ci);
            if (Win32Stuff.GetCursorInfo(out ci))
            {
                // A flags value of 1 is the Win32 CURSOR_SHOWING state; a hidden cursor produces
                // no bitmap.
                if (ci.flags == 1)
                {
                    // CopyIcon gives this method its own icon handle, which is disposed on every
                    // path that gets this far.
                    hicon = Win32Stuff.CopyIcon(ci.hCursor);
                    Win32Stuff.ICONINFO icInfo;
                    if (Win32Stuff.GetIconInfo(hicon, out icInfo))
                    {
                        // The hotspot is subtracted so the image lines up with the pointer tip: a
                        // pointer at (500,300) with hotspot (8,8) is drawn from (492,292).
                        x = ci.ptScreenPos.x - icInfo.xHotspot;
                        y = ci.ptScreenPos.y - icInfo.yHotspot;
                        using (System.Drawing.Icon ic = System.Drawing.Icon.FromHandle(hicon.DangerousGetHandle()))
                        {
                            bmp = ic.ToBitmap();
                        }
                        hicon.Dispose();
                        return bmp;
                    }
                }
            }
            hicon.Dispose();
            return null;
        }
        /// <summary>
        /// Draws the cursor onto imagen in place and returns that same bitmap, not a copy; a null
        /// imagen gives null, and with no cursor bitmap imagen is returned unchanged.
        /// </summary>
        public static Bitmap CaptureDesktopWithCursor(System.Drawing.Bitmap imagen)
        {
            int cursorX = 0;
            int cursorY = 0;

            Bitmap desktopBmp = imagen;
            Bitmap cursorBmp = CaptureCursor(ref cursorX, ref cursorY);

            if (desktopBmp != null)
            {
                if (cursorBmp != null)
                {
                    // The cursor position is in screen coordinates and is used without offset, so
                    // it lands in the right place only when imagen's top-left pixel is the
                    // screen's top-left.
                    Rectangle r = new Rectangle(cursorX, cursorY, cursorBmp.Width, cursorBmp.Height);
                    using (Graphics g = Graphics.FromImage(desktopBmp))
                    {
                        g.DrawImage(cursorBmp, r);
                        g.Flush();
                    }
                    // The temporary cursor bitmap is disposed here, and the caller keeps ownership
                    // of the returned desktop bitmap.
                    cursorBmp.Dispose();
                    return desktopBmp;
                }
                else
                {
                    return desktopBmp;
                }
            }
            return null;
        }





        /// <summary>
        /// showcursor simply follows the configuration checkbox on every change.
        /// </summary>
        private void checkBoxcursor_CheckedChanged(object sender, EventArgs e)
        {
            if (configurationwindow.checkBoxcursor.Checked == true)
            {
                showcursor = true;
            }
            else
            {
                showcursor = false;
            }
        }
        #endregion


        #region ingterface
        /// <summary>
        /// The two view sizes are exclusive and share the same margins and height; only the maximum
        /// width differs, 364 for this one and 671 for the other.
        /// </summary>
        private void viewfiveitem_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            viewsixitem.IsChecked = false;
              grid4.Margin = new System.Windows.Thickness(186, 23, 184, 171);
              grid4.MaxHeight = 373;
              grid4.MaxWidth = 364;
        }
        private void viewsixitem_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            viewfiveitem.IsChecked = false;
            grid4.Margin = new System.Windows.Thickness(186, 23, 184, 171);
            grid4.MaxHeight = 373;
            grid4.MaxWidth = 671;

        }

        #endregion

        /// <summary>
        /// Unchecking a view item re-checks it unless the other is checked, so the pair acts like
        /// radio buttons with one always selected.
        /// </summary>
        private void viewsixitem_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (viewfiveitem.IsChecked != true)
            {
                viewsixitem.IsChecked = true;
            }

        }

        private void viewfiveitem_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (viewsixitem.IsChecked != true)
            {
                viewfiveitem.IsChecked = true;
            }
        }

        /// <summary>
        /// Same rule for the language items: one of English and Spanish always stays checked.
        /// </summary>
        private void espanolitem_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (englishitem.IsChecked != true)
            {
                espanolitem.IsChecked = true;
            }
        }

        private void englishitem_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (espanolitem.IsChecked != true)
            {
                englishitem.IsChecked = true;
            }
        }

        /// <summary>
        /// Shows the text properties window and gives it focus.
        /// </summary>
        private void playerbtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            componentwindow.Visible = true;
            componentwindow.Focus();
            
        }


        /// <summary>
        /// Opens the player: recording is stopped and the video source is asked to stop before this
        /// window is hidden, then the player gets copies of the recorded file lists.
        /// </summary>
        private void MenuItemOpenPlayer_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            StopRecording();
            if (videoplayer != null && videoplayer.IsRunning)
            {
                // SignalToStop asks the AForge source to stop; playeer_Closing starts it again
                // when the player closes.
                videoplayer.SignalToStop();
            }
            this.Hide();
            playerwindow = new PelberixPlayeraddon();
            playerwindow.Closing += new System.ComponentModel.CancelEventHandler(playeer_Closing); ;
            // The player's lists get the same FileInfo references appended to them; this window's
            // lists are not cleared.
            if (mainaudiolist.Count > 0)
            {
                foreach (System.IO.FileInfo item in mainaudiolist)
                {
                    playerwindow.audiolist.Add(item);
                }
            }
            if (mainmixedlist.Count > 0)
            {
                foreach (System.IO.FileInfo item in mainmixedlist)
                {
                    playerwindow.mixedlist.Add(item);
                }
            }
            if (mainvideolist.Count > 0)
            {
                foreach (System.IO.FileInfo item in mainvideolist)
                {
                    playerwindow.videolist.Add(item);
                }
            }
           
            // The player's input volume is taken from the general volume track bar in
            // audioconfiguration.
            playerwindow.volumein=audioconfiguration.trackBargenevolume.Value;
            playerwindow.languageenglish = languageenglish;
            playerwindow.languageespanol = languagespanish;
            // LoadLanguage runs after both language flags are set so the player shows the current
            // language from its first display.
            playerwindow.LoadLanguage();
            playerwindow.Show();


        }

        /// <summary>
        /// When the player closes, its playback is stopped, the video source is restarted in the
        /// modes that need a live feed, and this window is shown again and activated.
        /// </summary>
        void playeer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
           playerwindow.StopPlayer();
            // videoplayer.Start is called only when readyforaction or soloscreen is true; in other
            // cases the source stays stopped.
            if (readyforaction || soloscreen)
            {
                videoplayer.Start();
            }
                this.Visibility = System.Windows.Visibility.Visible;
              this.Activate();
            
        }



    }
}
