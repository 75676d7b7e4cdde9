namespace Lansalin {
    public partial class lrecording : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        private void jitterbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information relative to current filter being over it.
            if (languageenglish) {
                textBlock1.Text = "Add Jitter filter (HotKey: Control + K)";
            }

            if (languagespanish) {
                textBlock1.Text = "Agregar Filtro Borroso (Teclas: Control + K)";
            }
        }

        private void jitterbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information after having leave the current filter.
            if (languageenglish) {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }

            if (languagespanish) {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        void YCbCrLinearbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            AddYcbcrLinearFilter();
        }

        void YCbCrfilteringtwo_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            Addycbcrfiltertwo();
        }

        void sharpenbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            AddsharpenFilter();
        }

        void homogeneitybtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            AddhomogeneityFilter();
        }

        void differencebtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            AdddifferenceFilter();
        }

        void sobeledgebtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            AddMirrorFilter();
        }

        void jitterbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            Addjitterfilter();
        }

        void snapshotbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            TakeSnapshot();
        }

        /// <summary>
        /// Unticking the other item keeps only one language item checked at a time.
        /// </summary>
        void espanolitem_Checked(object sender, System.Windows.RoutedEventArgs e) {
            englishitem.IsChecked = false;
        }

        void englishitem_Checked(object sender, System.Windows.RoutedEventArgs e) {
            espanolitem.IsChecked = false;
        }

        /// <summary>
        /// Scales the frame into a newwidth × newheight bitmap and copies buffer.Length bytes from
        /// its locked pixels into buffer. buffer must not be longer than the locked stride ×
        /// newheight, and its layout follows the pixel format chosen by bitsperpixel. With any
        /// value other than 32, 24 or 16, nothing is copied and buffer keeps its old contents.
        /// </summary>
        private void GetScreenshot(byte[] buffer, System.Drawing.Bitmap image) {
            System.Drawing.Imaging.BitmapData data;
            using (System.Drawing.Bitmap offScreenBmp = new System.Drawing.Bitmap(newwidth, newheight)) {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(offScreenBmp)) {
                    g.DrawImage(image, new System.Drawing.Rectangle(0, 0, newwidth, newheight));
                    if (bitsperpixel == 32) {
                        //Something like this: 76,800 × 32 = 2,457,600 bits, or 2,457,600 ÷ 8 = 307,200 bytes.
                        data = offScreenBmp.LockBits(new System.Drawing.Rectangle(0, 0, newwidth, newheight), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0, buffer, 0, buffer.Length);
                        offScreenBmp.UnlockBits(data);
                    }

                    if (bitsperpixel == 24) {
                        //Something like this: 76,800 × 24 = 1,843,200 bits, or 1,843,200 ÷ 8 = 230,400 bytes.
                        data = offScreenBmp.LockBits(new System.Drawing.Rectangle(0, 0, newwidth, newheight), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0, buffer, 0, buffer.Length);
                        offScreenBmp.UnlockBits(data);
                    }

                    if (bitsperpixel == 16) {
                        //Something like this: 76,800 × 16 = 1,228,800 bits, or 1,228,800 ÷ 8 = 153,600 bytes.
                        data = offScreenBmp.LockBits(new System.Drawing.Rectangle(0, 0, newwidth, newheight), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format16bppArgb1555);
                        System.Runtime.InteropServices.Marshal.Copy(data.Scan0, buffer, 0, buffer.Length);
                        offScreenBmp.UnlockBits(data);
                    }
                }

                // Set after the drawing surface is released, and set even when no pixel format
                // matched.
                videopermise = true;
            }
        }

        /// <summary>
        /// Rotates the given bitmap in place and returns the same instance, so the caller's bitmap
        /// is changed too. The same holds for flipInternalxFunction.
        /// </summary>
        public System.Drawing.Bitmap rotateInternalFunction(System.Drawing.Bitmap bitmap) {
            bitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
            return bitmap;
        }

        public System.Drawing.Bitmap flipInternalxFunction(System.Drawing.Bitmap bitmap) {
            bitmap.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
            return bitmap;
        }

        /// <summary>
        /// Returns fileName unchanged if no file has that name. Otherwise it counts up until a free
        /// name is found: "photo.jpeg" becomes "photo(1).jpeg", then "photo(2).jpeg" if that one
        /// exists too.
        /// </summary>
        private string getNextFileName(string fileName) {
            string ext = System.IO.Path.GetExtension(fileName);

            int i = 0;
            while (System.IO.File.Exists(fileName)) {
                if (i == 0) {
                    // Only the first pass adds a counter. Later passes swap "(n)" for "(n+1)" in
                    // the name built on the pass before.
                    fileName = fileName.Replace(ext, "(" + ++i + ")" + ext);
                }
                else {
                    fileName = fileName.Replace("(" + i + ")" + ext, "(" + ++i + ")" + ext);
                }
            }

            return fileName;
        }

        /// <summary>
        /// Returns null when no compressor has exactly this name. Only the first device with a
        /// matching name is bound.
        /// </summary>
        private DirectShowLib.IBaseFilter GetVideoCompressor(string sName) {
            DirectShowLib.IBaseFilter compressor = null;
            foreach (DirectShowLib.DsDevice device in DirectShowLib.DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoCompressorCategory)) {
                if (device.Name == sName) {
                    System.Runtime.InteropServices.ComTypes.IBindCtx context = null;
                    System.Runtime.InteropServices.ComTypes.IMoniker moniker = device.Mon;
                    System.Guid filterId = typeof(DirectShowLib.IBaseFilter).GUID;
                    object filterObject;
                    moniker.BindToObject(context, null, ref filterId, out filterObject);
                    compressor = (filterObject as DirectShowLib.IBaseFilter);
                    break;
                }
            }

            return compressor;
        }

        /// <summary>
        /// Runs on the timer's thread, not the window's. The block below averages the last
        /// statLength samples of FramesReceived in a ring buffer: with samples 30, 30 and 27,
        /// statReady is 3 and fps is 87 / 3 = 29.
        /// </summary>
        private void companion_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            AForge.Video.IVideoSource videoSource;
            videopermise = true;
            lipsync = 10;
            videoSource = videoplayer.VideoSource;
            if (readyforaction || soloscreen) {
                statcount[statIndex] = videoSource.FramesReceived;
                if (++statIndex >= statLength) {
                    statIndex = 0;
                }

                // statReady grows to statLength and then stays there, so early averages divide
                // only by the samples already taken, never by zero.
                if (statReady < statLength) {
                    statReady++;
                }

                fps = 0;
                for (int i = 0; i < statReady; i++) {
                    fps += statcount[i];
                }

                fps /= statReady;
                statcount[statIndex] = 0;

                // Text boxes belong to the window's thread, so the update is queued there. The
                // lambda reads fps when it runs, which can be after the next tick has changed it.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Action(() => {
                    configurationwindow.fpstext.Text = fps.ToString();
                }));

                canrecord = true;
                if (recordingmedia) {
                    // Starts a writer only when none is flagged as running; recorder_DoWork clears
                    // the flag.
                    if (framewriterwaiting == true) {
                        startframewriter();
                    }
                }

                if (recordingmedia == false) {
                    // When not recording, this ties up the timer thread for 10 × 96 = 960 ms, the
                    // lipsync value set at the top of the handler.
                    while (lipsync > 0) {
                        lipsync--;
                        System.Threading.Thread.Sleep(96);
                    }
                }
            }
        }

        private void startframewriter() {
            using (System.ComponentModel.BackgroundWorker recorder = new System.ComponentModel.BackgroundWorker() {
            }) {
                recorder.DoWork += new System.ComponentModel.DoWorkEventHandler(recorder_DoWork);
                recorder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(recorder_RunWorkerCompleted);
                recorder.RunWorkerAsync();
            }
        }

        /// <summary>
        /// A frame that cannot be written while recording (a full disk, a closed stream) ends the
        /// recording and says why, on the window's thread.
        /// </summary>
        void recorder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // Errors after recording has already been stopped are dropped without a message.
            // StopRecording runs before the message so nothing more is written while it shows.
            if (e.Error != null && recordingmedia) {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(() => {
                    StopRecording();
                    if (languageenglish) {
                        exception.Text = "Video Recording Exception";
                        exception.label1.Text = "An Exception ocurred while writing the video. " + e.Error.Message;
                    }

                    if (languagespanish) {
                        exception.Text = "Excepción al grabar el video";
                        exception.label1.Text = "Una excepción ocurrio mientras se escribía el video. " + e.Error.Message;
                    }

                    exception.Visible = true;
                    exception.Focus();
                }));
            }
        }

        void recorder_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // If newframerate is an integer the division truncates first: 30 fps gives 33, so each
            // pass sleeps 28 ms. time - 5 must stay at zero or above: a negative span makes Sleep
            // throw, except -1 ms, which sleeps forever. A zero newframerate throws here, and the
            // completion handler then stops the recording.
            double time = (double)(1000 / newframerate);
            // Cleared once this loop is running, so the timer does not start another writer while
            // this one runs.
            framewriterwaiting = false;
            // Writes whatever framebytes holds at a fixed pace, so one frame is written again if
            // it has not changed since the last pass. The loop ends on the first pass after
            // recordingmedia turns false.
            while (recordingmedia) {
                if ((InPause == false && recordingmedia == true)) {
                    // audiovideo picks the stream, so each pass writes to only one of the two.
                    if (avivideostream != null && recordingmedia && writefile == true && framebytes != null && audiovideo == false) {
                        avivideostream.WriteFrame(true, framebytes, 0, framebytes.Length);
                    }

                    if (vidstream != null && recordingmedia && writefile == true && framebytes != null && audiovideo == true) {
                        vidstream.WriteFrame(true, framebytes, 0, framebytes.Length);
                    }
                }

                System.Threading.Thread.Sleep(System.TimeSpan.FromMilliseconds(time - 5));
            }
        }

        /// <summary>
        /// overridefile mirrors the box, but SaveSnapshot reads checkBox1 itself.
        /// </summary>
        private void checkBox1_Checked(object sender, System.Windows.RoutedEventArgs e) {
            overridefile = true;
        }

        private void checkBox1_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            overridefile = false;
        }

        /// <summary>
        /// Only the folder and the base name are kept; the extension is dropped. Cancelling leaves
        /// custompath and the name box unchanged.
        /// </summary>
        private void setrecordedfilename_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (configurationwindow.screencheck.Checked || configurationwindow.radioButtoncameraactive.Checked) {
                savefiledialog = new System.Windows.Forms.SaveFileDialog();
                if (languageenglish) {
                    savefiledialog.Title = "Select Media to save path";
                    savefiledialog.Filter = "Media(.avi)|*.avi";
                }

                if (languagespanish) {
                    savefiledialog.Title = "Selecciona el directorio y el nombre";
                    savefiledialog.Filter = "Video (.avi)|*.avi";
                }

                dialogresult = savefiledialog.ShowDialog();
                if (dialogresult == System.Windows.Forms.DialogResult.OK) {
                    custompath = new System.IO.FileInfo(savefiledialog.FileName).DirectoryName;
                    textboxvideoname.Text = System.IO.Path.GetFileNameWithoutExtension(savefiledialog.FileName);
                }

                savefiledialog.Dispose();
                savefiledialog = null;
            }

            if (configurationwindow.radioButtonjustaudio.Checked) {
                savefiledialog = new System.Windows.Forms.SaveFileDialog();
                if (languageenglish) {
                    savefiledialog.Title = "Select Media to save path";
                    savefiledialog.Filter = "Sound (.wav)|*.wav";
                }

                if (languagespanish) {
                    savefiledialog.Title = "Selecciona el directorio y el nombre";
                    savefiledialog.Filter = "Audio (.wav)|*.wav";
                }

                dialogresult = savefiledialog.ShowDialog();
                if (dialogresult == System.Windows.Forms.DialogResult.OK) {
                    custompath = new System.IO.FileInfo(savefiledialog.FileName).DirectoryName;
                    textboxvideoname.Text = System.IO.Path.GetFileNameWithoutExtension(savefiledialog.FileName);
                }

                savefiledialog.Dispose();
                savefiledialog = null;
            }
        }

        /// <summary>
        /// The pattern matches ".jpeg", the same extension SaveSnapshot adds. Cancelling leaves the
        /// previous folder and name in place.
        /// </summary>
        private void setsnapshotfilename_Click(object sender, System.Windows.RoutedEventArgs e) {
            using (System.Windows.Forms.SaveFileDialog savedialog = new System.Windows.Forms.SaveFileDialog()) {
                if (languageenglish) {
                    savedialog.Filter = "Image (*.jpg)|*.jpeg";
                    savedialog.SupportMultiDottedExtensions = false;
                    savedialog.Title = "Save Current Snapshot";
                }

                if (languagespanish) {
                    savedialog.Filter = "Imagen (*.jpg)|*.jpeg";
                    savedialog.SupportMultiDottedExtensions = false;
                    savedialog.Title = "Guardar foto";
                }

                dialogresult = savedialog.ShowDialog();
                if (dialogresult == System.Windows.Forms.DialogResult.OK) {
                    snapshotcustompath = new System.IO.FileInfo(savedialog.FileName).DirectoryName;
                    textboxsnapshot.Text = System.IO.Path.GetFileNameWithoutExtension(savedialog.FileName);
                }
            }
        }

        /// <summary>
        /// After a save, snapshotcustompath holds the full file path, not the folder. The
        /// HasExtension check strips it back to the folder on the next call. Example: "D:\Pics"
        /// becomes "D:\Pics\my Photo.jpeg", and the next call turns it back into "D:\Pics" before
        /// adding the name.
        /// </summary>
        private void SaveSnapshot() {
            try {
                string mydocuments = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                if ((menuitemsetsnapshotfilename.IsChecked == true) && (string.IsNullOrEmpty(snapshotcustompath) == false)) {
                    if (System.IO.Path.HasExtension(snapshotcustompath)) {
                        snapshotcustompath = new System.IO.FileInfo(snapshotcustompath).DirectoryName;
                    }

                    // The separator is added here because the file name is appended by plain
                    // string joining.
                    snapshotcustompath = snapshotcustompath + "\\";
                    if ((System.IO.Directory.Exists(snapshotcustompath) == false)) {
                        System.IO.Directory.CreateDirectory(snapshotcustompath);
                    }

                    if ((string.IsNullOrEmpty(textboxsnapshot.Text) == false)) {
                        snapshotcustompath = snapshotcustompath + textboxsnapshot.Text + ".jpeg";
                    }

                    // An empty name is replaced by the default of the active language and written
                    // back into the box. If neither language item agrees with its flag, the box
                    // stays empty and the file is named ".jpeg".
                    if ((string.IsNullOrEmpty(textboxsnapshot.Text) == true)) {
                        if (englishitem.IsChecked && languageenglish) {
                            textboxsnapshot.Text = "my Photo";
                        }

                        if (espanolitem.IsChecked && languagespanish) {
                            textboxsnapshot.Text = "mi Foto";
                        }

                        snapshotcustompath = snapshotcustompath + textboxsnapshot.Text + ".jpeg";
                    }

                    // Reads the box directly, not overridefile. Only an unticked box picks a
                    // numbered free name. A ticked box, or one in the indeterminate state, lets
                    // Save replace an existing file.
                    if (checkBox1.IsChecked == false) {
                        snapshotcustompath = getNextFileName(snapshotcustompath);
                    }

                    // With no snapshot taken, nothing is written and no message is shown.
                    if ((picturebox2.Image != null)) {
                        picturebox2.Image.Save(snapshotcustompath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
                else {
                    // The message appears only when the custom folder option is on but no folder
                    // was chosen. The image then goes to the default folder under Documents.
                    if ((menuitemsetsnapshotfilename.IsChecked == true) && (string.IsNullOrEmpty(snapshotcustompath) == true)) {
                        System.Windows.MessageBox.Show("Not founded custom path. I'll save the image in my output directory...", "Path Exception");
                    }

                    // The default folder depends on the language, so English and Spanish snapshots
                    // land in different folders.
                    if (englishitem.IsChecked && languageenglish) {
                        snapshotnewpath = mydocuments + "\\Camera Studio\\Snapshot Photos\\";
                    }

                    if (espanolitem.IsChecked && languagespanish) {
                        snapshotnewpath = mydocuments + "\\Camera Studio\\Fotos\\";
                    }

                    if ((System.IO.Directory.Exists(snapshotnewpath) == false)) {
                        System.IO.Directory.CreateDirectory(snapshotnewpath);
                    }

                    if ((string.IsNullOrEmpty(textboxsnapshot.Text) == false)) {
                        snapshotnewpath = snapshotnewpath + textboxsnapshot.Text + ".jpeg";
                    }

                    if ((string.IsNullOrEmpty(textboxsnapshot.Text) == true)) {
                        if (englishitem.IsChecked && languageenglish) {
                            textboxsnapshot.Text = "my Photo";
                        }

                        if (espanolitem.IsChecked && languagespanish) {
                            textboxsnapshot.Text = "mi Foto";
                        }

                        snapshotnewpath = snapshotnewpath + textboxsnapshot.Text + ".jpeg";
                    }

                    if (checkBox1.IsChecked == false) {
                        snapshotnewpath = getNextFileName(snapshotnewpath);
                    }

                    if ((picturebox2.Image != null)) {
                        picturebox2.Image.Save(snapshotnewpath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }
            }
            catch (System.Exception ex) {
                exception.Text = ex.Message;
                exception.label1.Text = System.Convert.ToString(ex.InnerException) + ". " + ex.Data.ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// Does nothing unless the player is running. The old image is disposed before it is
        /// replaced, so its GDI handle is released. The clone gives the picture box its own copy,
        /// so the frame can be disposed right away. A null frame throws and is reported through the
        /// exception window.
        /// </summary>
        private void TakeSnapshot() {
            try {
                if ((videoplayer.IsRunning == true)) {
                    if ((picturebox2.Image != null)) {
                        picturebox2.Image.Dispose();
                        picturebox2.Image = null;
                    }

                    System.Drawing.Bitmap bmp = videoplayer.GetCurrentVideoFrame();
                    picturebox2.Image = ((System.Drawing.Image)(bmp.Clone()));
                    picturebox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    bmp.Dispose();
                }
            }
            catch (System.Exception ex) {
                exception.Text = ex.Message;
                exception.label1.Text = System.Convert.ToString(ex.InnerException) + ". " + ex.Data.ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }
        }

        private void menuitemsetrecordedfilename_Checked(object sender, System.Windows.RoutedEventArgs e) {
            custompathbool = true;
        }

        private void menuitemsetrecordedfilename_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            custompathbool = false;
        }

        public void LoadLanguage() {
            // The child windows get the language flags before their own LoadLanguage calls, which
            // read those flags.
            audioconfiguration.languageenglish = languageenglish;
            audioconfiguration.languageespanol = languagespanish;
            exception.button1.Enabled = true;
            configurationwindow.languageenglish = languageenglish;
            configurationwindow.languagespanish = languagespanish;
            audioconfiguration.languageenglish = languageenglish;
            audioconfiguration.languageespanol = languagespanish;
            componentwindow.languageenglish = languageenglish;
            componentwindow.languagespanish = languagespanish;
            selectedimages.languageenglish = languageenglish;
            selectedimages.languageespanol = languagespanish;
            audioconfiguration.LoadLanguage();
            configurationwindow.LoadLanguage();
            audioconfiguration.LoadLanguage();
            componentwindow.LoadLanguage();
            selectedimages.LoadLanguage();

            // Both paths are normalized here the same way SaveSnapshot leaves them. An empty path
            // unticks its option and resets the name. A path ending in a file name is split into
            // the name shown in the box and the folder kept in the field.
            if (menuitemsetsnapshotfilename.IsChecked == true) {
                if (string.IsNullOrEmpty(snapshotcustompath) == true) {
                    menuitemsetsnapshotfilename.IsChecked = false;

                    if (languagespanish) {
                        textboxsnapshot.Text = "mi foto";
                    }

                    if (languageenglish) {
                        textboxsnapshot.Text = "my photo";
                    }
                }

                if (string.IsNullOrEmpty(snapshotcustompath) == false && System.IO.Path.HasExtension(snapshotcustompath)) {
                    if (languagespanish) {
                        textboxsnapshot.Text = System.IO.Path.GetFileNameWithoutExtension(snapshotcustompath);
                    }

                    if (languageenglish) {
                        textboxsnapshot.Text = System.IO.Path.GetFileNameWithoutExtension(snapshotcustompath);
                    }

                    snapshotcustompath = new System.IO.FileInfo(snapshotcustompath).DirectoryName;
                }
            }

            if (menuitemsetrecordedfilename.IsChecked == true) {
                if (string.IsNullOrEmpty(custompath) == true) {
                    menuitemsetrecordedfilename.IsChecked = false;

                    if (languagespanish) {
                        textboxvideoname.Text = "mi grabacion";
                    }

                    if (languageenglish) {
                        textboxvideoname.Text = "my recording file";
                    }
                }

                if (string.IsNullOrEmpty(custompath) == false && System.IO.Path.HasExtension(custompath)) {
                    if (languagespanish) {
                        textboxvideoname.Text = System.IO.Path.GetFileNameWithoutExtension(custompath);
                    }

                    if (languageenglish) {
                        textboxvideoname.Text = System.IO.Path.GetFileNameWithoutExtension(custompath);
                    }

                    custompath = new System.IO.FileInfo(custompath).DirectoryName;
                }
            }

            // Only the Spanish captions are set here. With English active, the controls keep the
            // captions they already have.
            if (languagespanish) {
                this.differencebtn.Content = "Differencia de Bordes";
                this.erosionbtn.Content = "Filtro Erosión";
                this.edgebtn.Content = "Convolución";
                this.sepiabtn.Content = "Filtro Sepia";
                this.Gaussianbtn.Content = "Desenfoque Blur";
                this.Grayscalebtn.Content = "Escala de Gris";
                this.histogrambtn.Content = "Histograma";
                this.homogeneitybtn.Content = "Homogeneidad de Bordes";
                this.huemodifierbtn.Content = "Modificador de Tono";
                this.invertbtn.Content = "Filtro Negativo";
                this.inverttwobtn.Content = "Inversión de Colores";
                this.jitterbtn.Content = "Filtro Borroso";
                this.nonebtn.Content = "Sin Filtro";
                this.rotatechannelsbtn.Content = "Rotación de Canales";
                this.sharpenbtn.Content = "Filtro Enfoque";
                this.sobeledgebtn.Content = "Filtro Espejo";
                this.YCbCrfilteringtwo.Content = "Filtro YCBCr";
                this.YCbCrLinearbtn.Content = "Filtro YCBCr Lineal";
                this.cameramode.Header = "Modo Cámara";
                this.screenmode.Header = "Modo Pantalla";
                this.justaudio.Header = "Sólo Audio";
                this.help.Header = "Ayuda";
                this.langitem.Header = "Idioma";
                this.setrecordedfilename.Header = "Seleccionar directorio grabación";
                this.setsnapshotfilename.Header = "Seleccionar directorio fotos";
                this.menuitemsetrecordedfilename.Header = "Usar el directorio seleccionado para grabación";
                this.menuitemsetsnapshotfilename.Header = "Usar el directorio seleccionado para foto";
                this.opcionesitem.Header = "Opciones de Archivo";
                this.groupfilters.Header = "Filtros de Imagen";
                this.groupresolution.Header = "Resolución Video";
                this.MenuItemOpenPlayer.Header = "Reproductor";
                this.activateimageaddon.Header = "Activar adición de Imagen";
                this.activatelittleview.Header = "Agregar LittleView";
                this.activatemainimagecomplements.Header = "Activar cambio de imagen principal";
                this.activatetextcomplements.Header = "Activar adición de texto";
                this.Initiatewhenopening.Header = "Capturar Video al Iniciar el Programa";
                this.soloopciones.Header = "Opciones";
                this.littleviewbtn.Content = "Iniciar LittleView";
                this.propertiesaudiobtn.Content = "Propiedades Audio";
                this.propertiesvideobtn.Content = "Propiedades Video";
                this.startstopbtn.Content = "Iniciar";
                this.pictures.Content = "Imagenes";
                this.Recordingbox.Text = "Esperando...";
                this.Statusbox.Text = "Estado:";
                this.reloaddeviceviewbtn.Header = "Cargar Dispositivo LittleView";
                this.reloadvideobtn.Header = "Cargar Dispositivo Principal";
                this.textBlock10.Text = "Nombre Foto";
                this.textBlock11.Text = "Nombre Grabación";
                this.textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
                this.aboutcamerastudio.Header = "Acerca de Camera Studio";
                this.littleproperties.label23.Text = "Saturación:";
                this.littleproperties.label2.Text = "Opacidad:";
                this.littleproperties.labelbrightness.Text = "Brillo:";
                this.littleproperties.labelcontrast.Text = "Contraste:";
                this.playerbtn.Content = "Texto";
                this.label6.Content = "Alto:";
                this.label7.Content = "Ancho:";
                this.checkBox1.Content = "Sobrescribir archivo";
                this.textBlock3.Text = "Imágen LittleView:";
                this.snapshotbtn.Content = "Tomar";
                this.savebitmapbtn.Content = "Guardar";
                this.Buycamerastudio.Header = "Compra Pelberix Camera Studio";
                this.textBoxlogo.Text = "Dirección de mi archivo";
                this.textBoxwatermark.Text = "Mis derechos reservados ©";
                this.groupBox1.Header = "Marca de Agua";
                this.wateroptions.Header = "Opciones Marca de Agua";
                this.watermarklogo.Header = "Logo como Marca de Agua";
                this.watermarktext.Header = "Texto como Marca de Agua";
                this.previewview.Header = "Relación de aspecto";
            }
        }

        private void reloadvideobtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information relative to the current control.
            if (languageenglish) {
                textBlock1.Text = "Load the selected main Video Device.";
            }

            if (languagespanish) {
                textBlock1.Text = "Carga para captura el dispositivo principal seleccionado.";
            }
        }

        private void reloadvideobtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information after having not over the current control.
            if (languageenglish) {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }

            if (languagespanish) {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        private void startstopbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            if (languageenglish) {
                textBlock1.Text = "Start/Stop Current Capture.";
            }

            if (languagespanish) {
                textBlock1.Text = "Iniciar/Parar Captura existente.";
            }
        }

        private void startstopbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information after having not over the current control.
            if (languageenglish) {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }

            if (languagespanish) {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        private void aboutcamerastudio_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information relative to the About item.
            if (languageenglish) {
                textBlock1.Text = "About Pelberix Camera Studio.";
            }

            if (languagespanish) {
                textBlock1.Text = "Acerca de Pelberix Camera Studio.";
            }
        }

        private void aboutcamerastudio_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            //Show information after having not over the current control.
            if (languageenglish) {
                textBlock1.Text = "Move your mouse over any control in order to know its attributes.";
            }

            if (languagespanish) {
                textBlock1.Text = "Mueve tu puntero sobre cualquier control para conocer sus atributos.";
            }
        }

        /// <summary>
        /// Device changes are refused while recording. The running source is stopped before a new
        /// one is prepared. In camera mode, LittleView is stopped before the main camera.
        /// </summary>
        private async void ReloadDevice() {
            //Load the programm considering the selected mode
            try {
                if ((recordingmedia == false)) {
                    if (configurationwindow.screencheck.Checked) {
                        if (soloscreen) {
                            canrecord = false;
                            otherresolution = false;
                            stopmaincamera();
                        }
                        preparingthescreen();
                    }

                    if (configurationwindow.radioButtoncameraactive.Checked) {
                        if (littleview) {
                            stopcustomview();
                        }
                        if (readyforaction) {
                            canrecord = false;
                            otherresolution = false;
                            stopmaincamera();
                        }

                        preparemainview();
                    }

                    if (configurationwindow.radioButtonjustaudio.Checked) {
                        if (languageenglish) {
                            Recordingbox.Text = "You are on Only Audio mode";
                            // Awaited rather than slept, so the window stays responsive while the
                            // notice is shown for 2 s.
                            await System.Threading.Tasks.Task.Delay(2000);
                            Recordingbox.Text = "Waiting...";
                        }

                        if (languagespanish) {
                            Recordingbox.Text = "Se encuentra en Modo Audio";
                            await System.Threading.Tasks.Task.Delay(2000);
                            Recordingbox.Text = "Esperando...";
                        }
                    }
                }
                else {
                    exception.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    if (languageenglish) {
                        exception.Text = "Impossible Task";
                        exception.label1.Text = "There is an active recording process. Stop it first before changing the camera device.";
                    }

                    if (languagespanish) {
                        exception.Text = "Impossible Task";
                        exception.label1.Text = "Hay un proceso de grabación activo. Terminelo antes de cambiar el dispositivo de video.";
                    }

                    exception.Visible = true;
                    exception.Focus();
                }
            }
            catch (System.Exception ex) {
                exception.WindowState = System.Windows.Forms.FormWindowState.Normal;
                exception.Text = System.Convert.ToString(ex.InnerException);
                exception.label1.Text = ex.Message + ". " + ex.GetBaseException().ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }
        }

        private void StartStopVideoPlayer() {
            //Start Stop Video considering the selected mode.
            //IMPORTANT: littleview is not a mode! in fact the implementation was made in order to treat it independently.
            try {
                // A running recording is stopped first, while its source is still attached.
                if ((videoplayer.IsRunning == true)) {
                    if ((recordingmedia == true)) {
                        StopRecording();
                    }

                    // Which source is attached decides which flags are reset. Stopping the camera
                    // source also clears every add-on option and LittleView.
                    if (videoplayer.VideoSource == videoSource) {
                        otherresolution = false;
                        activateimageaddon.IsChecked = false;
                        activatelittleview.IsChecked = false;
                        activatemainimagecomplements.IsChecked = false;
                        activatetextcomplements.IsChecked = false;
                        littleview = false;
                        canrecord = false;
                        videoplayer.Stop();
                        videoplayer.VideoSource = null;
                        readyforaction = false;
                        if (languageenglish) {
                            startstopbtn.Content = "Start";
                        }

                        if (languagespanish) {
                            startstopbtn.Content = "Iniciar";
                        }
                    }

                    if (videoplayer.VideoSource == stream) {
                        otherresolution = false;
                        canrecord = false;
                        videoplayer.Stop();
                        videoplayer.VideoSource = null;
                        soloscreen = false;
                        if (languageenglish) {
                            startstopbtn.Content = "Start";
                        }

                        if (languagespanish) {
                            startstopbtn.Content = "Iniciar";
                        }
                    }
                }
                else {
                    if (configurationwindow.screencheck.Checked == true) {
                        recordingthescreen();
                    }

                    if (configurationwindow.radioButtoncameraactive.Checked == true) {
                        camerasource();
                    }
                }
            }
            catch (System.Exception ex) {
                exception.WindowState = System.Windows.Forms.FormWindowState.Normal;
                exception.Text = System.Convert.ToString(ex.InnerException);
                exception.label1.Text = ex.Message + ". " + ex.GetBaseException().ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// Toggles LittleView. Starting it first checks whether enough devices are present. Without
        /// a prepared device, only a message is shown. The screen and camera branches behave the
        /// same.
        /// </summary>
        private void StartLittleView() {
            //Start or Stop currently the LittleView.
            try {
                if (configurationwindow.screencheck.Checked) {
                    if (littleprepare == true) {
                        if (littleview == true) {
                            viewplayer.SignalToStop();
                            viewplayer.VideoSource = null;
                            littleview = false;
                            if (languageenglish) {
                                littleviewbtn.Content = "Start LittleView";
                            }

                            if (languagespanish) {
                                littleviewbtn.Content = "Iniciar LittleView";
                            }
                        }
                        else {
                            DecideLittleViewAble();
                            if (canuselittleview == true) {
                                customview();
                            }
                        }
                    }
                    else {
                        if (languageenglish) {
                            System.Windows.MessageBox.Show("There is not device loaded for preview", "Not founded device");
                        }

                        if (languagespanish) {
                            System.Windows.MessageBox.Show("No se ha cargado ningún dispositivo", "Dispositivo inexistente");
                        }
                    }
                }

                if (configurationwindow.radioButtoncameraactive.Checked) {
                    if (littleprepare == true) {
                        if (littleview == true) {
                            viewplayer.SignalToStop();
                            viewplayer.VideoSource = null;
                            littleview = false;
                            if (languageenglish) {
                                littleviewbtn.Content = "Start LittleView";
                            }

                            if (languagespanish) {
                                littleviewbtn.Content = "Iniciar LittleView";
                            }
                        }
                        else {
                            DecideLittleViewAble();
                            if (canuselittleview == true) {
                                customview();
                            }
                        }
                    }
                    else {
                        if (languageenglish) {
                            System.Windows.MessageBox.Show("There is not device loaded for preview", "Not founded device");
                        }

                        if (languagespanish) {
                            System.Windows.MessageBox.Show("No se ha cargado ningún dispositivo", "Dispositivo inexistente");
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                exception.WindowState = System.Windows.Forms.FormWindowState.Normal;
                exception.Text = System.Convert.ToString(ex.InnerException);
                exception.label1.Text = ex.Message + ". " + ex.GetBaseException().ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// Camera mode needs at least two video devices, because the main view already uses one.
        /// Screen mode needs only one. Example: with a single device, LittleView is off in camera
        /// mode but on in screen mode. Enabling it also ticks activatelittleview, and audio-only
        /// mode always disables it.
        /// </summary>
        private void DecideLittleViewAble() {
            /*The goal of this Method is to decide if the littleview is able to be opened.
            This action depends very much of the videosource collection being found.
                */
            if (configurationwindow.radioButtoncameraactive.Checked == true) {
                if (videosources.Count == 0) {
                    littleviewbtn.IsEnabled = false;
                    activatelittleview.IsChecked = false;
                    activatelittleview.IsEnabled = false;
                    canuselittleview = false;
                }

                if (videosources.Count == 1) {
                    littleviewbtn.IsEnabled = false;
                    activatelittleview.IsChecked = false;
                    activatelittleview.IsEnabled = false;
                    canuselittleview = false;
                }

                if (videosources.Count > 1) {
                    littleviewbtn.IsEnabled = true;
                    activatelittleview.IsChecked = true;
                    activatelittleview.IsEnabled = true;
                    canuselittleview = true;
                }
            }

            if (configurationwindow.radioButtonjustaudio.Checked == true) {
                littleviewbtn.IsEnabled = false;
                activatelittleview.IsChecked = false;
                activatelittleview.IsEnabled = false;
                canuselittleview = false;
            }

            if (configurationwindow.screencheck.Checked == true) {
                if (videosources.Count == 0) {
                    littleviewbtn.IsEnabled = false;
                    activatelittleview.IsChecked = false;
                    activatelittleview.IsEnabled = false;
                    canuselittleview = false;
                }

                if (videosources.Count > 0) {
                    littleviewbtn.IsEnabled = true;
                    activatelittleview.IsChecked = true;
                    activatelittleview.IsEnabled = true;
                    canuselittleview = true;
                }
            }
        }
    }
}
