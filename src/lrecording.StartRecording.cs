using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows;
using AForge.Imaging.Filters;
using NAudio.Wave;

namespace Lansalin
{
    /// <summary>
    /// The record path: startrecording opens the files and the sound devices when the countdown
    /// ends, and videoplayer_NewFrame treats every camera or screen frame and hands it to the
    /// recorder.
    /// </summary>
    public partial class lrecording : Window
    {
        #region startrecording

        /// <summary>
        /// Reads the settings of the configuration and audio windows, opens the AVI (with its sound
        /// inside, or with a WAV beside it) or, in audio mode, one WAV, and starts the sound
        /// devices, the counter and the chronometer. companion_Elapsed starts the frame writer
        /// once framewriterwaiting is set. StopRecording undoes all of it.
        /// </summary>
        private void startrecording()
        {
            try
            {
                bool justaudio = configurationwindow.radioButtonjustaudio.Checked;
                // The audio window holds the timed stop of the audio mode, the configuration
                // window that of the video modes.
                System.Windows.Forms.CheckBox finalizing = justaudio ? audioconfiguration.checkBox1 : configurationwindow.checkBox1;
                System.Windows.Forms.ComboBox hours = justaudio ? audioconfiguration.comboBoxhour : configurationwindow.comboBoxhour;
                System.Windows.Forms.ComboBox minutes = justaudio ? audioconfiguration.comboBoxminute : configurationwindow.comboBoxminute;
                System.Windows.Forms.ComboBox seconds = justaudio ? audioconfiguration.comboBoxsecond : configurationwindow.comboBoxsecond;
                usefinalizing = finalizing.Checked;
                if (usefinalizing == true)
                {
                    hourint = Convert.ToInt32(hours.Text);
                    minuteint = Convert.ToInt32(minutes.Text);
                    secondint = Convert.ToInt32(seconds.Text);
                }

                bitsperpixel = Convert.ToInt32(configurationwindow.comboBoxbitsperpixel.Text);
                // The box holds "4.4", so it is read with the invariant culture whatever the
                // language of the system.
                framerate = Convert.ToDecimal(configurationwindow.frameratebox.Text, CultureInfo.InvariantCulture);
                newframerate = framerate;
                combobox1Text = audioconfiguration.comboBox1.Text;
                recordingsystem = !audioconfiguration.radioButtonselecteddevice.Checked;
                audiovideo = !justaudio && configurationwindow.checkBoxaudiovideo.Checked;

                #region file names
                string folder;
                if (custompathbool == true)
                {
                    folder = custompath;
                }
                else
                {
                    // The same default folder that openmydocuments opens.
                    folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Camera Studio\";
                    if (Directory.Exists(folder) == false)
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
                if (string.IsNullOrEmpty(textboxvideoname.Text))
                {
                    if (languageenglish == true)
                    {
                        textboxvideoname.Text = "my recording file";
                    }
                    if (languagespanish == true)
                    {
                        textboxvideoname.Text = "mi grabacion";
                    }
                }
                newpath = System.IO.Path.Combine(folder, textboxvideoname.Text + (justaudio ? ".wav" : ".avi"));
                if (overridefile == false)
                {
                    newpath = getNextFileName(newpath);
                }
                string soundpath = System.IO.Path.ChangeExtension(newpath, ".wav");
                if (overridefile == false && !justaudio && audiovideo == false)
                {
                    soundpath = getNextFileName(soundpath);
                }
                #endregion

                #region sound
                // The microphone is read from the device chosen in the audio window. With the
                // system's sound, a loopback capture records what the speakers play, and the
                // microphone, when asked for, is played through them so that it is recorded too.
                if (recordingsystem == false || audioconfiguration.recordmic == true)
                {
                    waveInStream = new NAudio.Wave.WaveIn();
                    waveInStream.DeviceNumber = audioconfiguration.audiodeviceBox.SelectedIndex;
                    waveInStream.WaveFormat = new NAudio.Wave.WaveFormat(Convert.ToInt32(audioconfiguration.comboBoxrate.Text), 16, 2);
                    waveInStream.DataAvailable += new EventHandler<WaveInEventArgs>(waveInStream_DataAvailable);
                    audioseal = true;
                }
                if (recordingsystem == true)
                {
                    wasapi = new WasapiLoopbackCapture();
                    wasapi.DataAvailable += new EventHandler<WaveInEventArgs>(wasapi_DataAvailable);
                    captureformat = wasapi.WaveFormat;
                    if (audioconfiguration.recordmic == true)
                    {
                        waveProvider = new BufferedWaveProvider(waveInStream.WaveFormat);
                        waveOut = new WaveOut();
                        waveOut.Init(waveProvider);
                    }
                }
                else
                {
                    captureformat = waveInStream.WaveFormat;
                }
                channelcount = captureformat.Channels;
                sampleRate = captureformat.SampleRate;
                bitsPerSample = captureformat.BitsPerSample;

                if (audiovideo == false)
                {
                    writersound = new NAudio.Wave.WaveFileWriter(justaudio ? newpath : soundpath, captureformat);
                    audiofile = new FileInfo(justaudio ? newpath : soundpath);
                    mainaudiolist.Add(audiofile);
                }
                // The DataAvailable handlers drop every buffer until recordingmedia is set below.
                if (wasapi != null)
                {
                    wasapi.StartRecording();
                }
                if (waveInStream != null)
                {
                    waveInStream.StartRecording();
                }
                if (waveOut != null)
                {
                    waveOut.Play();
                }
                #endregion

                #region video
                if (!justaudio)
                {
                    framebytes = new byte[newwidth * newheight * (bitsperpixel / 8)];
                    if (audiovideo == true)
                    {
                        mixedavi = new SharpAviAudio.Output.AviWriter(newpath) { FramesPerSecond = framerate };
                        mixedfiles = new FileInfo(newpath);
                        mainmixedlist.Add(mixedfiles);
                        mixerworker = new BackgroundWorker();
                        mixerworker.DoWork += new DoWorkEventHandler(mixerworker_DoWork);
                        mixerworker.RunWorkerAsync();
                    }
                    else
                    {
                        aviwriter = new SharpAvi.Output.AviWriter(newpath) { FramesPerSecond = framerate };
                        videofile = new FileInfo(newpath);
                        mainvideolist.Add(videofile);
                        customworker = new BackgroundWorker();
                        customworker.DoWork += new DoWorkEventHandler(customworker_DoWork);
                        customworker.RunWorkerAsync();
                    }
                    writefile = true;
                    framewriterwaiting = true;
                }
                #endregion

                recordingmedia = true;
                InPause = false;
                counter = new System.Windows.Forms.Timer();
                counter.Tick += new EventHandler(counter_Tick);
                counter.Start();
                chronometer.Start();
                if (languageenglish == true)
                {
                    Recordingbox.Text = "Recording...";
                }
                if (languagespanish == true)
                {
                    Recordingbox.Text = "Grabando...";
                }
            }
            catch (Exception ex)
            {
                // A device or file that cannot be opened leaves no device running behind it;
                // Dispose closes the sound file.
                writefile = false;
                framewriterwaiting = false;
                if (wasapi != null)
                {
                    wasapi.Dispose();
                    wasapi = null;
                }
                if (waveOut != null)
                {
                    waveOut.Dispose();
                    waveOut = null;
                }
                if (waveInStream != null)
                {
                    waveInStream.Dispose();
                    waveInStream = null;
                }
                Dispose();
                if (languageenglish == true)
                {
                    exception.Text = "Recording Exception";
                    exception.label1.Text = "The recording could not start: " + ex.Message;
                }
                if (languagespanish == true)
                {
                    exception.Text = "Excepción al grabar";
                    exception.label1.Text = "La grabación no pudo iniciar: " + ex.Message;
                }
                exception.Visible = true;
                exception.Focus();
            }
        }

        #endregion

        #region videoplayer_NewFrame

        /// <summary>
        /// The main player raises this on its video thread for every frame, so it reads flags and
        /// objects, never WPF controls. The frame gets, in this order, the corrections of the
        /// configuration window, the cursor and the crop of the screen mode, the one active filter,
        /// the overlays and the watermark; then, while recording and not paused, it is copied
        /// bottom-up into framebytes for recorder_DoWork.
        /// </summary>
        void videoplayer_NewFrame(object sender, ref Bitmap image)
        {
            try
            {
                if (gamafilter != null)
                    gamafilter.ApplyInPlace(image);
                if (saturationfilter != null)
                    saturationfilter.ApplyInPlace(image);
                if (contrastfilter != null)
                    contrastfilter.ApplyInPlace(image);
                if (brightnessfilter != null)
                    brightnessfilter.ApplyInPlace(image);

                if (soloscreen == true)
                {
                    // The cursor goes on first, while the frame still starts at the screen's
                    // top-left corner.
                    if (showcursor == true)
                    {
                        CaptureDesktopWithCursor(image);
                    }
                    // The player disposes the frame it handed in once a new one is returned.
                    Bitmap captured = image;
                    if (cropimage == true && cropfilter != null)
                    {
                        image = cropfilter.Apply(image);
                    }
                    // Positions of the overlays are taken in the chosen resolution.
                    if (image.Width != newwidth || image.Height != newheight)
                    {
                        Bitmap resized = ResizeMyBitmap(image, newwidth, newheight);
                        if (image != captured)
                        {
                            image.Dispose();
                        }
                        image = resized;
                    }
                }

                #region the active filter
                if (sepiabool == true && sepiafilter != null)
                    sepiafilter.ApplyInPlace(image);
                if (erosionbool == true && erosionfilter != null)
                    erosionfilter.ApplyInPlace(image);
                if (gaussianbool == true && gaussianfilter != null)
                    gaussianfilter.ApplyInPlace(image);
                if (graybool == true && grayfilter != null)
                    grayfilter.ApplyInPlace(image);
                if (edgebool == true && convolution != null)
                    convolution.ApplyInPlace(image);
                if (histogrambool == true && histogramfilter != null)
                    histogramfilter.ApplyInPlace(image);
                if (huemodifierbool == true && huefilter != null)
                    huefilter.ApplyInPlace(image);
                if (inverttwobool == true && inverttwofilter != null)
                    inverttwofilter.ApplyInPlace(image);
                if (rotatefilterbool == true && rotatefilter != null)
                    rotatefilter.ApplyInPlace(image);
                if (ycbcrbool == true && ycbcrfilter != null)
                    ycbcrfilter.ApplyInPlace(image);
                if (ycbcrbooltwo == true && ycbcrfiltertwo != null)
                    ycbcrfiltertwo.ApplyInPlace(image);
                if (sharpenbool == true && sharpenfilter != null)
                    sharpenfilter.ApplyInPlace(image);
                if (mirrorbool == true && mirrorfilter != null)
                    mirrorfilter.ApplyInPlace(image);
                if (jitterbool == true && jitterfilter != null)
                    jitterfilter.ApplyInPlace(image);
                if (invertfilter == true)
                    Invert(image);
                if (homogeneitybool == true)
                    new HomogenityEdgeDetector().ApplyInPlace(image);
                if (differencebool == true)
                    new DifferenceEdgeDetector().ApplyInPlace(image);
                #endregion

                #region overlays
                if (mainimagecomplement == true)
                {
                    ChangeImage(image, image.Width, image.Height, false);
                }
                if (imageaddoncomplement == true)
                {
                    AddImage(image, selectedimages.xposition, selectedimages.yposition, image.Width, image.Height, false);
                }
                if (textcomplement == true)
                {
                    AddTexttoBitmap(image, componentwindow.writtentext, false, componentwindow.xposition, componentwindow.yposition, componentwindow.fontsize, componentwindow.fonttype);
                }
                if (littleview == true && addlittleview == true)
                {
                    using (Bitmap little = viewplayer.GetCurrentVideoFrame())
                    {
                        if (little != null)
                        {
                            AddImage(image, little, image.Width, image.Height, configurationwindow.xposition, configurationwindow.yposition);
                        }
                    }
                }
                if (watermarklogobool == true && existentwatermark == true)
                {
                    LogoWatermark(image, logobitmap);
                }
                if (watermarktextbool == true)
                {
                    TextWatermark(image, mywatermarkstring);
                }
                #endregion

                // An uncompressed AVI stores its rows bottom-up: turning the copy half round and
                // then flipping it back left to right leaves it upside down. GetScreenshot gives
                // videopermise back when the frame is in framebytes.
                if (recordingmedia == true && InPause == false && writefile == true && framebytes != null && videopermise == true)
                {
                    videopermise = false;
                    using (Bitmap copy = (Bitmap)image.Clone())
                    {
                        GetScreenshot(framebytes, flipInternalxFunction(rotateInternalFunction(copy)));
                    }
                }
            }
            catch
            {
                // Only that frame goes without its treatment; the next one goes through as normal.
            }
        }

        #endregion
    }
}
