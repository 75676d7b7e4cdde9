/*
 * Finds the DirectShow video and audio input devices, fills the configuration windows' device and
 * resolution lists, and starts the two camera views this window shows: a main capture feed and a
 * smaller second feed called Little View. listdevices runs first. Depending on camera or screen
 * mode, it calls preparemainview, preparingthescreen and preparelittleview, which put a device
 * moniker into videoSource or viewSource and list that device's frame sizes. camerasource and
 * customview then read the selected list entries, build a VideoSourcePlayer for each source, host
 * it in a Windows Forms host and start it. The flags cameraprepare, littleprepare, littleview and
 * readyforaction carry state between these steps, and errors are reported through the shared
 * exception form in English or Spanish.
 */
namespace Lansalin
{
    using AForge.Controls;
    using AForge.Imaging.Filters;
    using AForge.Video.DirectShow;
    using Microsoft.Win32;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Interop;

    public partial class lrecording : Window
    { 
        private byte[] framebytes {set; get;}

        /// <summary>
        /// Rebuilds videosources from the system's video input devices and adds their names to the
        /// main and Little View device boxes. It sets camerasavailable and littleviewavailable, and
        /// in camera or screen mode it goes straight on to prepare the views. If no device is
        /// found, it disables the camera controls. It then lists the audio input devices. Any
        /// exception is shown in the exception form instead of being thrown to the caller.
        /// </summary>
        private void listdevices()
        {
            try
            {
                //The First time the program is executed
                this.videosources = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
                //Checking if there are any capturing device
                if (this.videosources != null)
                {
                    if (this.videosources.Count > 0)
                    {
                        foreach (AForge.Video.DirectShow.FilterInfo filterInfo in this.videosources)
                        {
                            // Both boxes get the same names in the same order as videosources.
                            // That is why an index in either box can be used directly as
                            // videosources[index] in preparemainview and preparelittleview.
                            configurationwindow.devicebox.Items.Add(filterInfo.Name);
                            configurationwindow.Boxdeviceview.Items.Add(filterInfo.Name);
                        }
                        // At this point main and Little View both point at device 0.
                        // preparelittleview moves the Little View choice off the main device when
                        // more than one camera exists.
                        configurationwindow.devicebox.SelectedIndex = 0;
                        configurationwindow.Boxdeviceview.SelectedIndex = 0;

                        camerasavailable = true;
                        littleviewavailable = true;
                        // Runs after littleviewavailable is set, so it sees the device-present
                        // state. The canuselittleview tests below depend on what it decides.
                        DecideLittleViewAble();
                       
                        // The main view is prepared before Little View so that preparelittleview
                        // can compare its choice with devicebox's selection. This also frees the
                        // device in preparemainview if Little View already holds it.
                        if(modocamara == true && this.configurationwindow.radioButtoncameraactive.Checked == true)//en el caso de que el programa este abierto, es solo revisar para buscar una camara
                        {
                            preparemainview();
                            if(canuselittleview == true)
                            {
                                preparelittleview();
                            }                            
                        }//end if is camara
                        // In screen mode the main feed is the screen, so preparingthescreen takes
                        // the place of preparemainview. Little View may then use any camera.
                        if(modopantalla == true && configurationwindow.screencheck.Checked == true)
                        {
                            preparingthescreen();
                            if (canuselittleview == true){
                                preparelittleview();
                            }
                        }//end if is pantalla

                    }
                    // Reached when enumeration succeeded but returned no devices. Camera mode is
                    // switched off so the user can't select it.
                    if (this.videosources.Count == 0)//In case there aren't any devices for any reason
                    {
                        DecideLittleViewAble();
                        littleviewavailable = false;
                        camerasavailable = false;
                        cameramode.IsEnabled = false;

                        // In camera mode nothing can be captured, so the user is told and the
                        // capture groups 2 and 3 are disabled.
                        if (modocamara == true)
                        {
                            exception.WindowState = FormWindowState.Normal;
                            if (this.languageenglish == true)
                            {
                                this.exception.Text = "Camera's null exception";
                                this.exception.label1.Text = "No cameras were founded connected to your PC.";
                            }
                            if (this.languagespanish == true)
                            {
                                this.exception.Text = "Petición Imposible";
                                this.exception.label1.Text = "No se encontraron cámaras conectadas al computador.";
                            }
                            this.exception.Visible = true;
                            this.exception.Activate();
                            configurationwindow.group3.Enabled = false;
                            configurationwindow.group2.Enabled = false;
                        }//end if modo camara
                        else{//entonces es screen mode
                            // Screen capture still works without cameras, so groups 1 and 2 stay
                            // usable and only group 4 is disabled.
                            configurationwindow.group1.Enabled = true;
                            configurationwindow.group2.Enabled = true;
                            configurationwindow.group4.Enabled = false;

                            if (modopantalla == true && configurationwindow.screencheck.Checked == true)
                            {
                                // littleviewavailable was cleared above, so preparelittleview
                                // returns at its first test here and no camera is touched.
                                preparingthescreen();
                                if (canuselittleview == true){
                                    preparelittleview();
                                }
                            } 
                        }
    
                    }//End if 0
                    
                }//end if 1
                
                // Same message as the zero-device camera case, but all four configuration groups
                // are disabled, whatever the mode.
                if (this.videosources == null)
                {
                    exception.WindowState = FormWindowState.Normal;
                    if (this.languageenglish == true)
                    {
                        this.exception.Text = "Camera's null exception";
                        this.exception.label1.Text = "No cameras were founded connected to your PC.";
                    }
                    if (this.languagespanish == true)
                    {
                        this.exception.Text = "Petición Imposible";
                        this.exception.label1.Text = "No se encontraron cámaras conectadas al computador.";
                    }
                    this.exception.Visible = true;
                    this.exception.Activate();
                    littleviewavailable = false;
                    camerasavailable = false;
                    cameramode.IsEnabled = false;
                    configurationwindow.group1.Enabled = false;
                    configurationwindow.group2.Enabled = false;
                    configurationwindow.group3.Enabled = false;
                    configurationwindow.group4.Enabled = false;

                }//end if 3(null device)

                //For audio
                this.audiodevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.AudioInputDevice);
                // Audio devices are only listed, and no audio source is opened here. An empty
                // collection leaves the box unchanged.
                if (this.audiodevices.Count > 0)
                {
                    foreach (AForge.Video.DirectShow.FilterInfo filterInfo in this.audiodevices)
                    {
                        audioconfiguration.audiodeviceBox.Items.Add(filterInfo.Name);
                    }
                }//end if
                // The first audio device is selected only when the box holds at least one entry,
                // because setting index 0 on an empty box would throw.
                if (audioconfiguration.audiodeviceBox.Items.Count > 0)
                {
                    audioconfiguration.audiodeviceBox.SelectedIndex = 0;
                }
                
            }//end try
            catch (Exception f)
            {
                // The title shows the message, and the label adds the inner exception text when
                // there is one.
                exception.Text = f.Message;
                exception.label1.Text = (f.InnerException != null ? f.InnerException.ToString() : "") + ". " + f.Data.ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }//end catch

        }//end Listdevices
        /// <summary>
        /// Picks the device and frame size for Little View without starting it. It sets
        /// viewSource.Source and fills Boxresolutionview, and it sets littleprepare to true only
        /// when the device reports at least one capability. customview needs littleprepare before
        /// it will start the player. When the device can't be used, littleprepare is cleared,
        /// viewSource.Source is set to null and a message is shown.
        /// </summary>
        private void preparelittleview()
        {
            if(littleviewavailable == true)
            {
                if (this.videosources.Count > 0)
                {
                    if(configurationwindow.radioButtoncameraactive.Checked == true)
                    {
                        // In camera mode the main view already holds one camera, so Little View
                        // needs a second one to open.
                        if (this.videosources.Count > 1)
                        {
                            //If the View Source is the same as the Selected Source
                            if (configurationwindow.Boxdeviceview.SelectedIndex == configurationwindow.devicebox.SelectedIndex)
                            {
                                // chose makes sure only one of the two moves below happens.
                                // Without it, a wrap to 0 would be followed by a +1 and land on
                                // index 1.
                                bool chose = false;
                                // Example with three cameras: if both boxes select 2, Little View
                                // wraps to 0. If both select 0, the next test moves it to 1.
                                // Either way the main camera is never opened twice.
                                if (configurationwindow.Boxdeviceview.SelectedIndex == configurationwindow.Boxdeviceview.Items.Count - 1 && chose == false)
                                {
                                    configurationwindow.Boxdeviceview.SelectedIndex=0;
                                    chose = true;
                                }
                                if (configurationwindow.Boxdeviceview.SelectedIndex < configurationwindow.Boxdeviceview.Items.Count && chose == false)
                                {
                                   configurationwindow.Boxdeviceview.SelectedIndex += 1;
                                    chose = true;
                                }
                                // Capabilities are read after Source is set, so the list below
                                // belongs to the device just chosen.
                                viewSource.Source = videosources[configurationwindow.Boxdeviceview.SelectedIndex].MonikerString;// to start the selected camera
                                if(configurationwindow.Boxresolutionview.Items.Count > 0)
                                {
                                    // The old list is cleared so sizes from a previously chosen
                                    // device don't stay in the box.
                                    configurationwindow.Boxresolutionview.Items.Clear();
                                }
                                if (viewSource.VideoCapabilities.Length > 0)
                                {
                                    foreach (VideoCapabilities videoCapability in viewSource.VideoCapabilities)
                                    {
                                        configurationwindow.Boxresolutionview.Items.Add(String.Format("{0}x{1}", videoCapability.FrameSize.Width, videoCapability.FrameSize.Height));
                                    }
                                    // The first reported capability is the default. customview
                                    // later uses this index into viewSource.VideoCapabilities, so
                                    // list order must match capability order.
                                    configurationwindow.Boxresolutionview.SelectedIndex = 0;
                                    littleprepare = true;
                                }//End if
                            }//end if is the same
                            // Si no es la misma no me preocupo por revisar
                            else
                            {
                                // A different device from the main camera was chosen, so the
                                // user's selection is kept as it is.
                                viewSource.Source = videosources[configurationwindow.Boxdeviceview.SelectedIndex].MonikerString;// to start the selected camera
                                if (configurationwindow.Boxresolutionview.Items.Count > 0)
                                {
                                    configurationwindow.Boxresolutionview.Items.Clear();
                                }
                                if (viewSource.VideoCapabilities.Length > 0)
                                {
                                    foreach (VideoCapabilities videoCapability in viewSource.VideoCapabilities)
                                    {
                                        configurationwindow.Boxresolutionview.Items.Add(String.Format("{0}x{1}", videoCapability.FrameSize.Width, videoCapability.FrameSize.Height));
                                    }
                                    configurationwindow.Boxresolutionview.SelectedIndex = 0;
                                    littleprepare = true;
                                }//End if
                            }//else no es la misma
                        }//end if more than 1 (camera)
                        else// si el paner de Littleview no entra..
                        {
                            // Only one camera exists and the main view holds it, so Little View is
                            // disabled and its source cleared.
                            littleprepare = false;
                            viewSource.Source = null;
                            this.exception.WindowState = FormWindowState.Normal;
                            if (this.languageenglish == true)
                            {
                                this.exception.Text = "Device Exception";
                                this.exception.label1.Text = "The selected video device is already active. You can't access de same camera from another thread.";
                            }
                            if (this.languagespanish == true)
                            {
                                this.exception.Text = "Petición Imposible";
                                this.exception.label1.Text = "La cámara de Littleview no puede ser la misma de la cámara principal.";

                            }
                            this.exception.Visible = true;
                            this.exception.Activate();
                        }//end else more than 1 (camera)
                    }//end if cámara is checked
                    // In screen mode no camera is held by the main view, so the selected device is
                    // used without the same-device check.
                    if(configurationwindow.screencheck.Checked == true)
                    {
                        viewSource.Source = videosources[configurationwindow.Boxdeviceview.SelectedIndex].MonikerString;// to start the selected camera
                        if (configurationwindow.Boxresolutionview.Items.Count > 0)
                        {
                            configurationwindow.Boxresolutionview.Items.Clear();
                        }
                        if (viewSource.VideoCapabilities.Length > 0)
                        {
                            foreach (VideoCapabilities videoCapability in viewSource.VideoCapabilities)
                            {
                                configurationwindow.Boxresolutionview.Items.Add(String.Format("{0}x{1}", videoCapability.FrameSize.Width, videoCapability.FrameSize.Height));
                            }
                            configurationwindow.Boxresolutionview.SelectedIndex = 0;
                            littleprepare = true;
                        }//End if
                    }
                }//end if more than 0

                else// Prepare when the littleview panel doesn't work in somekind way...
                {
                    // No video devices at all: Little View is marked unprepared and its source
                    // cleared, so customview won't start it.
                    littleprepare = false;
                    viewSource.Source = null;
                    this.exception.WindowState = FormWindowState.Normal;
                    if (this.languageenglish == true)
                    {
                        this.exception.Text = "Not Existent Device";
                        this.exception.label1.Text = "Impossible to conect with a device.";
                    }
                    if (this.languagespanish == true)
                    {
                        this.exception.Text = "Petición Imposible";
                        this.exception.label1.Text = "No se encontró una cámara para Littleview.";
                    
                    }
                    this.exception.Visible = true;
                    this.exception.Activate();

                }//end else 0
            }//end if littleview available

        }//end function prepara littleview
        /// <summary>
        /// Points videoSource at the device selected in devicebox and fills resolutionbox with its
        /// frame sizes. It sets cameraprepare when at least one size exists, and starts the camera
        /// at once if Initiatewhenopening is checked. It only runs while camerasavailable is true.
        /// </summary>
        private void preparemainview()
        {                
            if (camerasavailable == true)
            {
               if (this.videosources.Count > 0)
                {
                    // If Little View is running on the device about to become the main camera, it
                    // is stopped, its source cleared and littleview reset first. This way one
                    // device is never driven by two players.
                    if (this.viewSource.Source == videosources[configurationwindow.devicebox.SelectedIndex].MonikerString && littleview == true)
                    {
                        viewplayer.SignalToStop();
                        // WaitForStop blocks until the capture thread has ended, so the device is
                        // free before the main source takes it. The short sleep that follows adds
                        // extra settling time.
                        viewplayer.WaitForStop();
                        viewplayer.VideoSource = null;
                        viewSource.Source = null;
                        littleprepare = false;
                        littleview = false;
                        System.Threading.Thread.Sleep(50);
                    }
                    // Only the moniker is stored here. The device is opened later, when
                    // camerasource starts the player.
                    videoSource.Source = videosources[configurationwindow.devicebox.SelectedIndex].MonikerString;

                    if(configurationwindow.radioButtoncameraactive.Checked == true)
                    {
                labeldevice.Content = configurationwindow.devicebox.Text;
                    
                    }
                    if (videoSource.VideoCapabilities.Length > 0)
                    {
                      // Resets the recorded size. camerasource overwrites both values with the
                      // chosen width and height.
                      highestwidth = "0;0";
                      highestheight = "0;0";
                            configurationwindow.resolutionbox.Items.Clear();
                            foreach (VideoCapabilities videoCapability in videoSource.VideoCapabilities)
                            {
                                configurationwindow.resolutionbox.Items.Add(String.Format("{0}x{1}",
                                videoCapability.FrameSize.Width, videoCapability.FrameSize.Height));

                            }
                            // Index 0 of resolutionbox maps to VideoCapabilities[0]. camerasource
                            // indexes capabilities with this box's SelectedIndex.
                            configurationwindow.resolutionbox.SelectedIndex = 0;
                            cameraprepare = true;
                            System.Threading.Thread.Sleep(200);
                            // With the auto-start option checked, capture begins straight away.
                            // Otherwise the status box just says it is waiting.
                            if (Initiatewhenopening.IsChecked == true)
                            {
                                camerasource();
                            }

                          if (Initiatewhenopening.IsChecked != true)
                          {
                               if (this.languageenglish == true)
                                    {
                                        Recordingbox.Text = "Waiting to Initiate...";
                                    }
                                    if (this.languagespanish == true)
                                    {
                                        Recordingbox.Text = "Esperando iniciar...";
                                    }
                          }//end if 
                    }//end if 

                    // A device with no capabilities can't be given a resolution, so cameraprepare
                    // is cleared and the source dropped. camerasource then does nothing.
                    if (videoSource.VideoCapabilities.Length == 0)
                    {
                        cameraprepare= false;
                        videoSource.Source = null;
                        exception.WindowState = FormWindowState.Normal;
                        if (this.languageenglish == true)
                        {
                            this.exception.Text = "Main Camera Problem";
                            this.exception.label1.Text = "Couldn't change the given resolution.";
                        }
                        if (this.languagespanish == true)
                        {
                            this.exception.Text = "Problema de resolución Cámara principal";
                            this.exception.label1.Text = "Imposible cambiar la resolución";
                        }
                        exception.Visible = true;
                        exception.Focus();
                    }//end if 
                }//end if 0

                else
                {
                    // No devices are listed, so the main view is marked unprepared and the user is
                    // told.
                    cameraprepare = false;
                    videoSource.Source = null;
                    this.exception.WindowState = FormWindowState.Normal;
                    if (this.languageenglish == true)
                    {
                        this.exception.Text = "Not Existent Device";
                        this.exception.label1.Text = "Impossible to conect with the selected device.";
                    }
                    if (this.languagespanish == true)
                    {
                        this.exception.Text = "Petición Imposible";
                        this.exception.label1.Text = "No se encontró una cámara para Previsualizar.";
                    
                    }
                    this.exception.Visible = true;
                    this.exception.Activate();

                }
            }//end if camera available
         }//end function prepara la cámara principal
        /// <summary>
        /// Starts Little View: it disposes any previous player, applies the chosen resolution to
        /// viewSource, hosts a new VideoSourcePlayer in windowsFormsHost3 and starts it. It needs
        /// littleprepare from preparelittleview and canuselittleview. When Boxresolutionview is
        /// empty it falls back to the first capability.
        /// </summary>
        private void customview()
        {
            try
            {
                //para liberar el source anteriormente usado
                if (viewplayer != null)
                {
                    // The previous player is disposed before a new one is hosted, so two players
                    // never share viewSource. Its background picture is not the control's own, so
                    // it is released first.
                    viewplayer.BackgroundImage.Dispose();
                    // The old player is disposed and the field nulled before a new one is built,
                    // so a failure below leaves no half-used player behind.
                    viewplayer.Dispose();
                    viewplayer = null;
                }
                if (littleprepare == true && canuselittleview == true)
                {
                    if (configurationwindow.Boxresolutionview.Items.Count > 0)
                    {
                        // The resolution must be set before Start, because the capture device
                        // applies it when it opens.
                        viewSource.VideoResolution = viewSource.VideoCapabilities[configurationwindow.Boxresolutionview.SelectedIndex];
                        System.Threading.Thread.Sleep(100);
                        viewplayer = new VideoSourcePlayer();
                        
                        // The Windows Forms player is placed in the WPF window through the host's
                        // Child property.
                        windowsFormsHost3.Child = viewplayer;
                        
                        viewplayer.BackgroundImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Images/lesopstudiopresentation.png"));
                        viewplayer.BackgroundImageLayout = ImageLayout.Stretch;
                        // The player shows the picture from the image file until frames arrive. A
                        // missing file makes FromFile throw, which lands in the catch below.
                        viewplayer.VideoSource = viewSource;
                        viewplayer.AutoSizeControl = false;
                        // Every frame goes through viewplayer_NewFrame before it is drawn.
                        viewplayer.NewFrame += new VideoSourcePlayer.NewFrameHandler(viewplayer_NewFrame);
                        viewplayer.Start();
                        if (this.languageenglish == true)
                        {
                            Recordingbox.Text = "LittleView is Active";
                            littleviewbtn.Content = "Stop Little View";
                        }
                        if (this.languagespanish == true)
                        {
                            Recordingbox.Text = "LittleView esta activo";
                            littleviewbtn.Content = "Parar Little View";
                        }

                        // Blocks the calling thread for three seconds. littleview only becomes
                        // true afterwards, so frames shown before then skip the filters and the
                        // opacity in viewplayer_NewFrame.
                        System.Threading.Thread.Sleep(3000);
                        littleview = true;
                    }
                    // The fallback path: the user is warned, and then the same player setup runs
                    // with capability 0 and AutoSizeControl set to true.
                    if(configurationwindow.Boxresolutionview.Items.Count == 0)
                    {
                        if (this.languageenglish == true)
                        {
                            this.exception.Text = "Little View Problem";
                            this.exception.label1.Text = "Couldn't change the given resolution.";
                        }
                        if (this.languagespanish == true)
                        {
                            this.exception.Text = "Problema de resolución Little View";
                            this.exception.label1.Text = "Imposible cambiar la resolución";
                        }
                        exception.Visible = true;
                        exception.Focus();
                        //prepara with default resolution
                        viewSource.VideoResolution = viewSource.VideoCapabilities[0];
                        System.Threading.Thread.Sleep(100);
                        viewplayer = new VideoSourcePlayer();
                        windowsFormsHost3.Child = viewplayer;
                        viewplayer.BackgroundImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Images/lesopstudiopresentation.png"));
                        viewplayer.BackgroundImageLayout = ImageLayout.Stretch;
                        viewplayer.VideoSource = viewSource;
                        viewplayer.AutoSizeControl = true;
                        viewplayer.NewFrame += new VideoSourcePlayer.NewFrameHandler(viewplayer_NewFrame);
                        viewplayer.Start();

                        if (this.languageenglish == true)
                        {
                            Recordingbox.Text = "Little View is Active";
                            littleviewbtn.Content = "Stop Little View";
                        }
                        if (this.languagespanish == true)
                        {
                            Recordingbox.Text = "Little View esta activo";
                            littleviewbtn.Content = "Parar Little View";
                        }

                        System.Threading.Thread.Sleep(500);
                        // The shorter wait here means filtering starts after half a second rather
                        // than three.
                        littleview = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The cleanup is wrapped separately, so an error while stopping can't stop the
                // exception form from being shown.
                try
                {
                    if (this.languageenglish == true)
                    {
                      Recordingbox.Text = "Fail initialization of Little View"; 
                    }
                    if (this.languagespanish == true)
                    {
                        Recordingbox.Text = "Fallo carga de Little View";
                    }
                    if (littleview == true)
                    {
                        // Only a view that reached the running state is stopped. littleview is
                        // then cleared either way.
                        stopcustomview();
                    }
                    littleview = false;
                }
                catch{}
                this.exception.WindowState = FormWindowState.Normal;
                if (this.languageenglish == true)
                {
                    this.exception.Text = "Little View Exception";
                    this.exception.label1.Text = "Exception code:" + ex.Message;
                }
                if (this.languagespanish == true)
                {
                    this.exception.Text = "Petición Imposible";
                    this.exception.label1.Text = "Código:" + ex.Message;

                }
                exception.Visible = true;
                exception.Focus();
            }
        }//end function custom view

        /// <summary>
        /// Runs for each Little View frame. When littleview is true, it applies whichever of the
        /// gamma, saturation, contrast and brightness filters are set, in that order and in place.
        /// It then replaces the frame through the ref parameter with a copy made transparent by
        /// opacitylittleviewvalue.
        /// </summary>
        void viewplayer_NewFrame(object sender, ref Bitmap image)
        {
            try
            {
                if (littleview == true)
                {
                    // A null filter means that adjustment is off. Each filter changes the same
                    // bitmap, so the order changes the result.
                    if (gammaviewfilter != null)
                        gammaviewfilter.ApplyInPlace(image);
                if (saturationviewfilter != null)
                    saturationviewfilter.ApplyInPlace(image);
                if (contrastviewfilter != null)
                    contrastviewfilter.ApplyInPlace(image);
                if (brightnessviewfilter != null)
                    brightnessviewfilter.ApplyInPlace(image);

                    // The player draws whatever bitmap image refers to after this handler returns,
                    // so assigning the new bitmap here is what makes the opacity visible.
                    image = (Bitmap)ImageOpacity.SetImageTransparency(image, this.opacitylittleviewvalue);
                }
            }

            catch 
            {
                // Any failure while filtering a frame shows a message box in the active language.
                // This happens again for every frame that fails.
                if (this.languageenglish == true)
                    System.Windows.MessageBox.Show("An Exception ocurred while connecting to the camera. I'll try to conect again, in case I can't connect again please try to load the camera again.", "Video Conection Exception");
                if (this.languagespanish == true)
                    System.Windows.MessageBox.Show("Se intentará realizar una nueva captura. Si no funciona cargue la cámara nuevamente.", "Excepción en captura de cámara");
            }//end catch
        }


        /// <summary>
        /// Starts the main camera. It stops any running capture, builds a new player in
        /// windowsFormsHost1 and applies the chosen resolution. It then fills the X and Y position
        /// lists of the three overlay windows from the frame size and starts the player and a
        /// one-second fps timer. While capture runs it asks Windows to keep the display on and
        /// turns the screen saver off. Nothing starts unless preparemainview set cameraprepare.
        /// </summary>
        private void camerasource()
        {
            try
            {
                // Any earlier capture is stopped before the device is given to a new player.
                stopmaincamera();
                if (videoplayer != null)
                {
                    videoplayer.BackgroundImage?.Dispose();
                    videoplayer.Dispose();
                    videoplayer = null;
                }
                if (videoplayer == null)
                {
                    videoplayer = new VideoSourcePlayer();
                }
                if (cameraprepare == true)
                {
                    videoplayer = new VideoSourcePlayer();
                    windowsFormsHost1.Child = videoplayer;
                    videoplayer.BackgroundImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Images/lesopstudiopresentation.png"));
                    videoplayer.BackgroundImageLayout = ImageLayout.Stretch;
                    if (configurationwindow.resolutionbox.Items.Count > 0)
                    {
                        // The box's SelectedIndex is used as an index into VideoCapabilities,
                        // which relies on preparemainview listing the sizes in capability order.
                        videoSource.VideoResolution = videoSource.VideoCapabilities[configurationwindow.resolutionbox.SelectedIndex];

                        // The box text has the form "WidthxHeight". For example, "640x480" splits
                        // into 640 and 480. Text without an 'x' or with non-numbers throws, and
                        // the catch below handles it.
                        newwidth = Convert.ToInt32(configurationwindow.resolutionbox.Text.Split('x')[0]);
                        newheight = Convert.ToInt32(configurationwindow.resolutionbox.Text.Split('x')[1]);
                        highestwidth = newwidth.ToString();
                        highestheight = newheight.ToString();
                        cleanPositions();
                        
                        // The divisor counts come from the configuration combo boxes. Non-numeric
                        // text throws here and is handled by the catch.
                        int comboboxyselected = Convert.ToInt16(configurationwindow.comboBoxY.Text);
                        int comboboxxselected = Convert.ToInt16(configurationwindow.comboBoxX.Text);                         
                                              

                        // Lists every pixel row from one division up to just under the last. For
                        // example, height 480 with 4 divisions gives start 120 and end 120 × 3 =
                        // 360, so the values are 120 through 359. Each of the three windows gets
                        // the same list.
                        for (int i = (newheight / comboboxyselected); i < (newheight / comboboxyselected) * ((comboboxyselected - 1)); i++)
                        {
                            configurationwindow.textBoxY.Items.Add(i.ToString());
                            selectedimages.textBoxyposition.Items.Add(i.ToString());
                            componentwindow.textBoxY.Items.Add(i.ToString());
                        }

                        // The same rule for columns. For example, width 640 with 4 divisions lists
                        // 160 through 479.
                        for (int i = (newwidth / comboboxxselected); i < (newwidth / comboboxxselected) * ((comboboxxselected - 1)); i++)
                        {
                            configurationwindow.textBoxX.Items.Add(i.ToString());
                            selectedimages.textBoxxposition.Items.Add(i.ToString());
                            componentwindow.textBoxX.Items.Add(i.ToString());
                        }
                        
                        //To avoid a mess with the positions of the items (images) in the recording picture stuff....
                        configurationwindow.textBoxX.SelectedIndex = 1;
                        // Index 1 needs at least two entries, so the range above must hold two
                        // values or more. With a divisor of 1 or 2 it holds none, and setting the
                        // index throws.
                        configurationwindow.textBoxY.SelectedIndex = 1;

                        selectedimages.textBoxxposition.SelectedIndex = 1;
                        selectedimages.textBoxyposition.SelectedIndex = 1;

                        componentwindow.textBoxY.SelectedIndex = 1;
                        componentwindow.textBoxX.SelectedIndex = 1;

                        // The overlay positions are read back from the text the combo boxes now
                        // show. With the example above, that is 121 for Y and 161 for X.
                        selectedimages.xposition = Convert.ToInt32(selectedimages.textBoxxposition.Text);
                        selectedimages.yposition = Convert.ToInt32(selectedimages.textBoxyposition.Text);
                        
                        configurationwindow.yposition = Convert.ToInt32(configurationwindow.textBoxY.Text);
                        configurationwindow.xposition = Convert.ToInt32(configurationwindow.textBoxX.Text);
                        
                        //componentes stuff
                        componentwindow.writtentext = componentwindow.textBoxtoadd.Text;
                                        
                        componentwindow.yposition = Convert.ToInt32(componentwindow.textBoxY.Text);
                        componentwindow.xposition = Convert.ToInt32(componentwindow.textBoxX.Text);

                        // The width and height shown in the window come from the same
                        // "WidthxHeight" text as newwidth and newheight.
                        textBlockheight.Text = configurationwindow.resolutionbox.Text.Split('x')[1];
                        textBlockwidth.Text = configurationwindow.resolutionbox.Text.Split('x')[0];

                        // A custom width of 1366 is changed to 1360, and 2538 to 2544.
                        // otherresolution records that the width was changed.
                        if (customnewwidth == 1366)
                        {
                            customnewwidth = 1360;
                            otherresolution = true;
                        }
                        if (customnewwidth == 2538)
                        {
                            customnewwidth = 2544;
                            otherresolution = true;
                        }

                        // The player is linked to videoSource and started only after the position
                        // lists are ready, so new frames find valid positions.
                        videoplayer.VideoSource = videoSource;
                        videoplayer.AutoSizeControl = false;
                        videoplayer.NewFrame += new VideoSourcePlayer.NewFrameHandler(videoplayer_NewFrame);
                        videoplayer.Start();
                        System.Threading.Thread.Sleep(500);
                        // readyforaction is set only after Start, so the catch only calls
                        // stopmaincamera when a player actually began.
                        readyforaction = true;
                        //fps checker
                        fpscompanion = new System.Timers.Timer();
                        // A System.Timers.Timer raises Elapsed on a thread-pool thread once a
                        // second, so companion_Elapsed does not run on the UI thread.
                        fpscompanion.Interval = 1000;
                        fpscompanion.Elapsed += new System.Timers.ElapsedEventHandler(companion_Elapsed);
                        fpscompanion.Start();
                       
                        if (this.languageenglish == true)
                        {
                            startstopbtn.Content = "Stop";
                            Recordingbox.Text = "Primary Camera is Active";
                            labelresolutiontitle.Content = "Camera Resolution";
                        }
                        if (this.languagespanish == true)
                        {
                            startstopbtn.Content = "Parar";
                            Recordingbox.Text = "Captura de Cámara";
                            labelresolutiontitle.Content = "Resolución Cámara";
                        }
                        //Screen Saver stuff:
                        MiscNativeMethods.SetThreadExecutionState((uint)(MiscNativeMethods.EXECUTION_STATE.ES_AWAYMODE_REQUIRED | MiscNativeMethods.EXECUTION_STATE.ES_CONTINUOUS));
                        // Each call with ES_CONTINUOUS sets the execution state that stays in
                        // force for this thread, asking Windows to keep the display on during
                        // capture.
                        MiscNativeMethods.SetThreadExecutionState((uint)(MiscNativeMethods.EXECUTION_STATE.ES_DISPLAY_REQUIRED | MiscNativeMethods.EXECUTION_STATE.ES_CONTINUOUS));

                        // The timeout is saved before the screen saver is turned off, so the catch
                        // below, or a later stop, can restore it.
                        if (ScreenSaver.GetScreenSaverActive())
                        {
                            screensavertimeout = ScreenSaver.GetScreenSaverTimeout();
                            //simply set to 0 to disable it
                            ScreenSaver.SetScreenSaverActive(0);}
                    }//ends if
                    // With no resolutions listed, the first capability is used as a fallback, and
                    // the size is taken from it.
                    if (configurationwindow.resolutionbox.Items.Count == 0)
                    {
                        // Capability 0 is the same default that preparemainview selects. The frame
                        // size is read from it instead of being parsed from box text.
                        videoSource.VideoResolution = videoSource.VideoCapabilities[0];

                        newwidth = videoSource.VideoResolution.FrameSize.Width;
                        newheight = videoSource.VideoResolution.FrameSize.Height;
                        highestwidth = newwidth.ToString();
                        highestheight = newheight.ToString();

                        cleanPositions();

                        int comboboxyselected = Convert.ToInt16(configurationwindow.comboBoxY.Text);
                        int comboboxxselected = Convert.ToInt16(configurationwindow.comboBoxX.Text);

                        // The same position lists as the first branch, built from the capability's
                        // own size.
                        for (int i = (newheight / comboboxyselected); i < (newheight / comboboxyselected) * ((comboboxyselected - 1)); i++)
                        {
                            configurationwindow.textBoxY.Items.Add(i.ToString());
                            selectedimages.textBoxyposition.Items.Add(i.ToString());
                            componentwindow.textBoxY.Items.Add(i.ToString());
                        }

                        for (int i = (newwidth / comboboxxselected); i < (newwidth / comboboxxselected) * ((comboboxxselected - 1)); i++)
                        {
                            configurationwindow.textBoxX.Items.Add(i.ToString());
                            selectedimages.textBoxxposition.Items.Add(i.ToString());
                            componentwindow.textBoxX.Items.Add(i.ToString());
                        }

                        //To avoid a mess with the positions of the items (images) in the recording picture stuff....
                        configurationwindow.textBoxX.SelectedIndex = 1;
                        configurationwindow.textBoxY.SelectedIndex = 1;

                        selectedimages.textBoxxposition.SelectedIndex = 1;
                        selectedimages.textBoxyposition.SelectedIndex = 1;

                        componentwindow.textBoxY.SelectedIndex = 1;
                        componentwindow.textBoxX.SelectedIndex = 1;

                        selectedimages.xposition = Convert.ToInt32(selectedimages.textBoxxposition.Text);
                        selectedimages.yposition = Convert.ToInt32(selectedimages.textBoxyposition.Text);

                        configurationwindow.yposition = Convert.ToInt32(configurationwindow.textBoxY.Text);
                        configurationwindow.xposition = Convert.ToInt32(configurationwindow.textBoxX.Text);

                        //componentes stuff
                        componentwindow.writtentext = componentwindow.textBoxtoadd.Text;

                        componentwindow.yposition = Convert.ToInt32(componentwindow.textBoxY.Text);
                        componentwindow.xposition = Convert.ToInt32(componentwindow.textBoxX.Text);

                        textBlockheight.Text = newheight.ToString();
                        textBlockwidth.Text = newwidth.ToString();

                        if (customnewwidth == 1366)
                        {
                            customnewwidth = 1360;
                            otherresolution = true;
                        }
                        if (customnewwidth == 2538)
                        {
                            customnewwidth = 2544;
                            otherresolution = true;
                        }

                        videoplayer.VideoSource = videoSource;
                        videoplayer.AutoSizeControl = false;
                        videoplayer.NewFrame += new VideoSourcePlayer.NewFrameHandler(videoplayer_NewFrame);
                        videoplayer.Start();
                        System.Threading.Thread.Sleep(500);
                        if (this.languageenglish == true)
                        {
                            startstopbtn.Content = "Stop";
                            Recordingbox.Text = "Primary Camera is Active";
                            labelresolutiontitle.Content = "Camera Resolution";
                        }
                        if (this.languagespanish == true)
                        {
                            startstopbtn.Content = "Parar";
                            Recordingbox.Text = "Captura de Cámara";
                            labelresolutiontitle.Content = "Resolución Cámara";
                        }
                        // Exactly one of the two branches runs, because the item count of
                        // resolutionbox does not change between the two tests.
                        readyforaction = true;
                        //fps checker
                        fpscompanion = new System.Timers.Timer();
                        fpscompanion.Interval = 1000;
                        fpscompanion.Elapsed += new System.Timers.ElapsedEventHandler(companion_Elapsed);
                        fpscompanion.Start();
                        //Screen Saver stuff:
                        MiscNativeMethods.SetThreadExecutionState((uint)(MiscNativeMethods.EXECUTION_STATE.ES_AWAYMODE_REQUIRED | MiscNativeMethods.EXECUTION_STATE.ES_CONTINUOUS));
                        MiscNativeMethods.SetThreadExecutionState((uint)(MiscNativeMethods.EXECUTION_STATE.ES_DISPLAY_REQUIRED | MiscNativeMethods.EXECUTION_STATE.ES_CONTINUOUS));

                        if (ScreenSaver.GetScreenSaverActive())
                        {
                            screensavertimeout = ScreenSaver.GetScreenSaverTimeout();
                            //simply set to 0 to disable it
                            ScreenSaver.SetScreenSaverActive(0);
                        }
                    }
                }//endif 3
            }//end try
            catch (Exception ez)
            {
                // Hands power control back to Windows after a failed start.
                MiscNativeMethods.SetThreadExecutionState((uint)MiscNativeMethods.EXECUTION_STATE.ES_CONTINUOUS);
                MiscNativeMethods.SetThreadExecutionState((uint)MiscNativeMethods.EXECUTION_STATE.ES_SYSTEM_REQUIRED);

                // A saved timeout means the screen saver was on before a start switched it off.
                if (!ScreenSaver.GetScreenSaverActive() && screensavertimeout != 0)
                {
                    // Both the saved timeout and the active state are restored, so the screen
                    // saver comes back as it was before the start.
                    ScreenSaver.SetScreenSaverTimeout(screensavertimeout);
                    ScreenSaver.SetScreenSaverActive(1);
                }
                exception.WindowState = FormWindowState.Normal;
                if (this.languageenglish == true)
                {
                    this.exception.Text = "Primary Camera Exception";
                    this.exception.label1.Text = "Exception code:" + ez.Message;
                }
                if (this.languagespanish == true)
                {
                    this.exception.Text = "Excepción al iniciar la cámara";
                    this.exception.label1.Text = "Código:" + ez.Message;

                }
                exception.Visible = true;
                exception.Focus();
                
                try
                {
                    // Only a camera that had started is stopped, and canrecord is cleared first so
                    // recording won't go on from it.
                    if (readyforaction == true)
                    {
                        canrecord = false;
                        stopmaincamera();
                    }
                    readyforaction = false;
                }
                catch{
                    
                    // If stopping fails too, both the original message and its base exception are
                    // shown in a message box.
                    System.Windows.MessageBox.Show(ez.Message + ez.GetBaseException().ToString());
                }
            }//end catch
        }//end function camerasource

        /// <summary>
        /// Returns a new bitmap of newX by newY with the whole original stretched into it. The
        /// caller owns the result and must dispose it, while the original is left unchanged.
        /// </summary>
        public static System.Drawing.Bitmap resizeBitmap(System.Drawing.Bitmap original, int newX, int newY)
        {
            Rectangle sourceRectangle = new Rectangle(0, 0, original.Width, original.Height);

            Rectangle destinationRectangle = new Rectangle(0, 0, newX, newY);
            Bitmap result = new Bitmap(newX, newY);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(original, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
            }
            return result;
        }

        /// <summary>
        /// Does the same scaling as resizeBitmap, using DrawImage's size overload at the origin.
        /// The returned bitmap is new and belongs to the caller.
        /// </summary>
        private static Bitmap ResizeMyBitmap(Bitmap source, int width, int height)
        {
            var result = new Bitmap(width, height);
            using (var g = System.Drawing.Graphics.FromImage(result))
            {
                g.DrawImage(source, 0, 0, width, height);
            }
            return result;

        }
                
    }//end class
}//end namespace
