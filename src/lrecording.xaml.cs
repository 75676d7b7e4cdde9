/*
 * Builds the main recording window. The constructor hosts Windows Forms video players and a
 * picture box inside WPF hosts, and creates the helper windows hidden. It then wires those
 * windows' controls to handlers in this class, restores saved settings into the controls and
 * registers global hotkeys. The handlers feed changed values back into fields. The microphone
 * slider can also adjust the live input device while recording. The grid button rebuilds the
 * position lists shared by three helper windows. Handlers are attached before most saved values
 * are assigned, so the constructor's order decides what state those controls begin with.
 */
using AForge.Controls;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Image = System.Drawing.Image;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Point = System.Windows.Point;
using Timer = System.Timers.Timer;
using Cursors = System.Windows.Forms.Cursors;
using Panel = System.Windows.Controls.Panel;
using Color = System.Drawing.Color;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Forms.Integration;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;

namespace Lansalin
{
    public partial class lrecording : Window
    {
        #region private variables

        /// <summary>
        /// Replaced in the constructor by a new player hosted in windowsFormsHost1, so the instance
        /// created here is not the one shown.
        /// </summary>
        private VideoSourcePlayer videoplayer = new VideoSourcePlayer();
        /// <summary>
        /// Global hotkey source. The constructor registers the Ctrl and Shift combinations and
        /// sends each press to hook_KeyPressed.
        /// </summary>
        public KeyboardHook hook = new KeyboardHook();
        private VideoCaptureDevice videoSource = new VideoCaptureDevice();
        private VideoCaptureDevice viewSource = new VideoCaptureDevice();
        /// <summary>
        /// Windows Forms timer, which raises its Tick on the UI thread rather than on a pool
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer counter = new System.Windows.Forms.Timer();
        /// <summary>
        /// Hosted in windowsFormsHost2 by the constructor and set to StretchImage, so any image
        /// assigned to it fills the host.
        /// </summary>
        private System.Windows.Forms.PictureBox picturebox2 = new System.Windows.Forms.PictureBox();
        public bool videoready = true;
        private Stopwatch chronometer = new Stopwatch();
        private TimeSpan elapsedtime = new TimeSpan();
        public int newviewheight = 40;
        public int newviewwidth = 80;
        private bool videopermise = true;
        public bool audiopermise = true;
        private System.Windows.Media.ImageBrush stopbrush = new System.Windows.Media.ImageBrush();
        private System.Windows.Media.ImageBrush openfolderbrush = new System.Windows.Media.ImageBrush();
        private System.Windows.Media.ImageBrush recordbrush = new System.Windows.Media.ImageBrush();
        private int[] statcount = new int[statLength];
        private WaveFormat waveformat = new WaveFormat();
        private List<FileInfo> mainaudiolist = new List<FileInfo>();
        private List<FileInfo> mainvideolist = new List<FileInfo>();
        private List<FileInfo> mainmixedlist = new List<FileInfo>();
        private int lipsync = 9;
        /// <summary>
        /// The click ranking holds at most 10 entries: the press handler drops one when Count reaches
        /// Capacity.
        /// </summary>
        public List<string> clickcounter = new List<string>(10);
        private bool nonefilterbool = true;
        /// <summary>
        /// Created unsignaled, so any wait on it blocks until Set is called.
        /// </summary>
        private readonly ManualResetEvent stopThread = new ManualResetEvent(false);
        private int cropinitialx = 100;
        private int cropinitialy = 100;

        #endregion


        #region public methods

        /// <summary>
        /// constructor
        /// </summary>
        public lrecording()
        {
            // Must run first: the hosts, menu items, grid and time boxes used below all come from
            // the XAML markup.
            InitializeComponent();
            windowsFormsHost2.Child = picturebox2;

            // The view player goes into the third host. Image.FromFile throws
            // FileNotFoundException if the picture is missing from the startup folder, which
            // aborts the whole constructor.
            viewplayer = new VideoSourcePlayer();
            windowsFormsHost3.Child = viewplayer;

            viewplayer.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "Images/lesopstudiopresentation.png"));
            viewplayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            // Replaces the field's initial player so the one placed in windowsFormsHost1 is a
            // fresh instance with the same background picture.
            videoplayer = new VideoSourcePlayer();
            windowsFormsHost1.Child = videoplayer;

            videoplayer.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "Images/lesopstudiopresentation.png"));
            videoplayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            // The grid starts fully transparent.
            grid5.Opacity = 0;

            // Each helper window is created once here and reused, not recreated on each use.
            componentwindow = new componentswindow();
            configurationwindow = new ConfigurationWindow();
            audioconfiguration = new AudioConfiguration();
            exception = new warningsmessages();
            littleproperties = new littleviewproperties();
            selectedimages = new MainImageSourceList();

            // The selection window is hidden and kept off the taskbar, but is not passed to
            // SetOwner like the other five.
            selectedimages.ShowInTaskbar = false;
            selectedimages.Hide();
            // Each helper is passed to SetOwner with this window, then kept off the taskbar and
            // hidden until something shows it.
            SetOwner(componentwindow, this);
            componentwindow.ShowInTaskbar = false;
            componentwindow.Hide();
            SetOwner(configurationwindow, this);
            configurationwindow.ShowInTaskbar = false;
            configurationwindow.Hide();
            SetOwner(audioconfiguration, this);
            audioconfiguration.ShowInTaskbar = false;
            audioconfiguration.Hide();
            SetOwner(exception, this);
            exception.ShowInTaskbar = false;
            exception.Hide();
            SetOwner(littleproperties, this);
            littleproperties.ShowInTaskbar = false;
            littleproperties.Hide();

            // Key presses from the registered hotkeys are routed to hook_KeyPressed.
            hook.KeyPressed +=
                new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);

            // From here to the volume sliders, helper window controls are wired to handlers in
            // this class, so those windows change state here rather than in their own code.
            littleproperties.trackBaropacity.ValueChanged += new EventHandler(trackBaropacity_ValueChanged);

            configurationwindow.textBoxX.LostFocus += new EventHandler(textBoxX_LostFocus);
            configurationwindow.textBoxY.LostFocus += new EventHandler(textBoxY_LostFocus);
            configurationwindow.countdown.LostFocus += new EventHandler(countdown_LostFocus);
            configurationwindow.buttonset.Click += new EventHandler(buttonset_Click);

            configurationwindow.trackBrightness.ValueChanged +=
                new EventHandler(trackBrightness_ValueChanged);
            configurationwindow.trackContrast.ValueChanged +=
                new EventHandler(trackContrast_ValueChanged);
            configurationwindow.trackGama.ValueChanged +=
                new EventHandler(trackGama_ValueChanged);
            configurationwindow.tracksaturation.ValueChanged +=
                new EventHandler(tracksaturation_ValueChanged);

            littleproperties.sliderbrightness.ValueChanged +=
                new EventHandler(sliderbrightness_ValueChanged);
            littleproperties.slidercontrast.ValueChanged +=
                new EventHandler(slidercontrast_ValueChanged);
            littleproperties.sliderGama.ValueChanged +=
                new EventHandler(sliderGama_ValueChanged);
            littleproperties.slidersaturation.ValueChanged +=
                new EventHandler(slidersaturation_ValueChanged);

            configurationwindow.button1.Click +=
                new EventHandler(button1_Click);

            audioconfiguration.slidermicvolume.ValueChanged +=
                new EventHandler(slidermicvolume_ValueChanged);
            audioconfiguration.trackBargenevolume.ValueChanged +=
                new EventHandler(trackBargenevolume_ValueChanged);

            // Saved values are assigned after the handlers above are attached. Any change event
            // these controls raise during construction therefore already runs this class's
            // handlers.
            littleproperties.sliderbrightness.Value = Properties.Settings.Default.littlebrightness;
            littleproperties.sliderGama.Value = Properties.Settings.Default.littlegama;
            littleproperties.slidercontrast.Value = Properties.Settings.Default.littlecontrast;
            littleproperties.slidersaturation.Value = Properties.Settings.Default.littlesaturation;

            configurationwindow.trackBrightness.Value = Properties.Settings.Default.normalbrightness;
            configurationwindow.trackGama.Value = Properties.Settings.Default.normalgama;
            configurationwindow.trackContrast.Value = Properties.Settings.Default.normalcontrast;
            configurationwindow.tracksaturation.Value = Properties.Settings.Default.normalsaturation;

            // The countdown text is written again near the end of the constructor, after its item
            // list is filled and an index is selected.
            configurationwindow.countdown.Text = Convert.ToString(Properties.Settings.Default.countdownvalue);
            // The frame rate box is given a fixed text, not a saved setting.
            configurationwindow.frameratebox.Text = "4.4";

            // Labels are filled from the trackbars rather than from the settings, so they show
            // whatever value each control accepted.
            configurationwindow.labelcontrast.Text = Convert.ToString(configurationwindow.trackContrast.Value);
            configurationwindow.labelbrightness.Text = Convert.ToString(configurationwindow.trackBrightness.Value);
            configurationwindow.labelgama.Text = Convert.ToString(configurationwindow.trackGama.Value);
            configurationwindow.labelsaturation.Text = Convert.ToString(configurationwindow.tracksaturation.Value);

            audioconfiguration.slidermicvolume.Value = Properties.Settings.Default.volumemic;
            audioconfiguration.trackBargenevolume.Value = Properties.Settings.Default.volumeplay;

            componentwindow.trackBarcolorb.Value = Properties.Settings.Default.colorB;
            componentwindow.trackBarcolorg.Value = Properties.Settings.Default.colorG;
            componentwindow.trackBarcolorR.Value = Properties.Settings.Default.colorR;
            componentwindow.trackBartransparence.Value = Properties.Settings.Default.colortransparency;

            espanolitem.IsChecked = Properties.Settings.Default.languageespanol;
            englishitem.IsChecked = Properties.Settings.Default.languageenglish;

            menuitemsetrecordedfilename.IsChecked = Properties.Settings.Default.savedrecordedpathbool;
            menuitemsetsnapshotfilename.IsChecked = Properties.Settings.Default.savedsnapshotpathbool;

            // Both custom paths are read even when their menu items are unchecked; the flags at
            // 197 decide whether they apply.
            custompath = Properties.Settings.Default.savedrecrodedpath;
            snapshotcustompath = Properties.Settings.Default.savedsnapshotpath;
            audioconfiguration.comboBox1.Text = Properties.Settings.Default.audioformat;

            custompathbool = menuitemsetrecordedfilename.IsChecked;
            snapshotcustompathbool = menuitemsetsnapshotfilename.IsChecked;
            viewsixitem.IsChecked = Properties.Settings.Default.viewsixteen;
            viewfiveitem.IsChecked = Properties.Settings.Default.viewfive;

            presentationwindow = new MainWindow();
            // Exactly one of the two radio buttons ends up checked, chosen by the saved camera
            // setting.
            if (Properties.Settings.Default.initiatecamera)
            {
                presentationwindow.radioButtonautomatic.IsChecked = true;
                presentationwindow.radioButtonmanual.IsChecked = false;
            }
            if (!Properties.Settings.Default.initiatecamera)
            {
                presentationwindow.radioButtonautomatic.IsChecked = false;
                presentationwindow.radioButtonmanual.IsChecked = true;
            }

            // The language flags are read back from the menu items, which were just set from the
            // settings.
            languageenglish = englishitem.IsChecked;
            languagespanish = espanolitem.IsChecked;

            // Set directly here as well, so the field and label do not depend on whether the
            // slider raised ValueChanged during construction.
            desiredVolume = audioconfiguration.slidermicvolume.Value;
            audioconfiguration.labelmicvolume.Text = desiredVolume.ToString() + "%";
            volumein = audioconfiguration.trackBargenevolume.Value;
            int percent = 0;
            // Turns the playback trackbar value into a percentage with integer division. For
            // -2000: -2000*50 = -100000, negated to 100000, divided by 5000 gives 20, so the label
            // reads 80%. A value of 0 reads 100%.
            int cero = volumein * 50;
            cero = cero * -1;
            cero = cero / 5000;
            percent = 100 - cero;
            audioconfiguration.labelgenvolume.Text = Convert.ToString(percent) + "%";

            // Runs lrecording_ContentRendered once the window's content is first drawn.
            ContentRendered += new EventHandler(lrecording_ContentRendered);
            configurationwindow.Activated += new EventHandler(configurationwindow_Activated);

            // Ctrl with N, the digits 0 to 9, several letters and F2, F4, F7 and F8, then Shift
            // with a few letters. More Ctrl combinations are registered after the pause further
            // down.
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.N);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D1);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D2);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D3);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D4);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D5);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D6);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D7);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D8);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D9);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.D0);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.Z);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.X);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.C);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.V);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.B);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.M);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.S);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.A);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.F4);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.F2);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.F7);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.F8);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.L);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.Q);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.Z);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.X);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.C);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.V);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.B);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.M);
            hook.RegisterHotKey(ModifierKeys.Shift, System.Windows.Forms.Keys.P);
            // holdsharedhotkeys is called with true whenever this window becomes active and with
            // false when it loses activation.
            Activated += delegate { holdsharedhotkeys(true); };
            Deactivated += delegate { holdsharedhotkeys(false); };

            // The elapsed time boxes start at zero.
            Hourbox.Text = "00";
            Minutebox.Text = "00";
            Secondbox.Text = "00";

            soloscreen = false;
            gaussianbool = false;
            erosionbool = false;
            graybool = false;
            sepiabool = false;
            // Overwritten later in the constructor by the saved bits per pixel setting.
            configurationwindow.comboBoxbitsperpixel.Text = "32";
            picturebox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // The image loaded for this player earlier is disposed before a new copy is loaded
            // from the same file.
            videoplayer.BackgroundImage.Dispose();
            videoplayer.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "Images/lesopstudiopresentation.png"));
            videoplayer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Turns off automatic sizing so the window keeps the size it is given.
            SizeToContent = SizeToContent.Manual;

            // Language and video property setup run only after all the controls above have their
            // values.
            LoadLanguage();
            littleviewvideoproperties();
            cameravideoproperties();

            // Opacity is the trackbar value as a fraction, so 75 becomes 0.75.
            opacitylittleviewvalue = littleproperties.trackBaropacity.Value / 100f;
            littleproperties.labelopacity.Text = opacitylittleviewvalue.ToString();
            // The countdown list holds 0 to 99. Index 10 selects the value 10 until the saved
            // countdown text replaces it below.
            for (int i = 0; i < 100; i++)
            {
                configurationwindow.countdown.Items.Add(i);
            }
            // Every installed font family name is offered. Index 0 then selects the first name in
            // that list.
            foreach (var font in System.Drawing.FontFamily.Families)
            {
                componentwindow.comboBoxfont.Items.Add(font.Name);
            }
            configurationwindow.comboBoxX.SelectedIndex = 2;
            configurationwindow.comboBoxY.SelectedIndex = 2;
            componentwindow.comboBoxfont.SelectedIndex = 0;
            componentwindow.comboBoxsize.SelectedIndex = 3;
            configurationwindow.countdown.SelectedIndex = 10;

            // Convert.ToInt32 throws FormatException if the selected size text is not a whole
            // number.
            componentwindow.fontsize = Convert.ToInt32(componentwindow.comboBoxsize.Text);
            componentwindow.fonttype = componentwindow.comboBoxfont.Text;
            // Blocks the UI thread for 200 ms before the remaining Ctrl hotkeys are registered.
            Thread.Sleep(200);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.U);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.I);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.O);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.P);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.H);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.J);
            hook.RegisterHotKey(ModifierKeys.Control, System.Windows.Forms.Keys.K);

            configurationwindow.countdown.Text = Convert.ToString(Properties.Settings.Default.countdownvalue);

            // All six image slots of the selection window stretch their pictures to fit.
            selectedimages.imageone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            selectedimages.imagetwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            selectedimages.imagethree.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            selectedimages.imagefour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            selectedimages.imagefive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            selectedimages.imagesix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;


            //////// config de presentation window ellipses
            presentationwindow.ellipseaudio.MouseEnter += new System.Windows.Input.MouseEventHandler(ellipseaudio_MouseEnter);
            // The presentation window's audio, camera and screen ellipses report hover and left
            // click back to handlers in this class.
            presentationwindow.ellipseaudio.MouseLeave += new System.Windows.Input.MouseEventHandler(ellipseaudio_MouseLeave);
            presentationwindow.ellipseaudio.PreviewMouseLeftButtonDown +=
                new System.Windows.Input.MouseButtonEventHandler(ellipseaudio_PreviewMouseLeftButtonDown);

            presentationwindow.ellipsecamera.MouseEnter += new System.Windows.Input.MouseEventHandler(ellipsecamera_MouseEnter);
            presentationwindow.ellipsecamera.MouseLeave += new System.Windows.Input.MouseEventHandler(ellipsecamera_MouseLeave);
            presentationwindow.ellipsecamera.PreviewMouseLeftButtonDown +=
                new System.Windows.Input.MouseButtonEventHandler(ellipsecamera_PreviewMouseLeftButtonDown);

            presentationwindow.ellipsescreen.MouseEnter += new System.Windows.Input.MouseEventHandler(ellipsescreen_MouseEnter);
            presentationwindow.ellipsescreen.MouseLeave += new System.Windows.Input.MouseEventHandler(ellipsescreen_MouseLeave);
            presentationwindow.ellipsescreen.PreviewMouseLeftButtonDown +=
                new System.Windows.Input.MouseButtonEventHandler(ellipsescreen_PreviewMouseLeftButtonDown);

            // Focus, crop button, crop checkbox and presentation window closing are all handled
            // here.
            this.GotFocus += new RoutedEventHandler(lrecording_GotFocus);
            configurationwindow.buttoncrop.Click += new EventHandler(buttoncrop_Click);
            configurationwindow.checkBoxcrop.CheckedChanged += new EventHandler(checkBoxcrop_CheckedChanged);

            presentationwindow.Closing += new System.ComponentModel.CancelEventHandler(presentationwindow_Closing);
            // Preview events see mouse presses on this window before its child controls do.
            PreviewMouseLeftButtonDown +=
                new MouseButtonEventHandler(lrecording_PreviewMouseLeftButtonDown);
            PreviewMouseRightButtonDown +=
                new MouseButtonEventHandler(lrecording_PreviewMouseRightButtonDown);
            // The hour, minute and second combos in both the video and audio windows are restored
            // from the same three settings.
            audioconfiguration.comboBoxrate.Text = Properties.Settings.Default.audiokhz;
            configurationwindow.comboBoxbitsperpixel.Text = Properties.Settings.Default.bitsperpixel;
            configurationwindow.comboBoxhour.Text = Properties.Settings.Default.combohour;
            configurationwindow.comboBoxminute.Text = Properties.Settings.Default.combominute;
            configurationwindow.comboBoxsecond.Text = Properties.Settings.Default.combosecond;
            audioconfiguration.comboBoxhour.Text = Properties.Settings.Default.combohour;
            audioconfiguration.comboBoxminute.Text = Properties.Settings.Default.combominute;
            audioconfiguration.comboBoxsecond.Text = Properties.Settings.Default.combosecond;
            configurationwindow.checkBoxcursor.CheckedChanged +=
                new EventHandler(checkBoxcursor_CheckedChanged);
            // Quality choices run from 0 to 100 inclusive, 101 items in all.
            for (int q = 0; q < 101; q++)
            {
                configurationwindow.comboBoxquality.Items.Add(q);
            }
            configurationwindow.comboBoxquality.Text = Properties.Settings.Default.Quality;
        }


        /// <summary>
        /// Stores the slider value and updates the percent label. The live input device is touched
        /// only while recording, with both the device volume and selected device options checked
        /// and audioseal set. Then TryGetVolumeControl gets the device number of the running
        /// waveInStream. In every other case only the field and label change.
        /// </summary>
        private void slidermicvolume_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                desiredVolume = audioconfiguration.slidermicvolume.Value;
                audioconfiguration.labelmicvolume.Text = desiredVolume.ToString() + "%";
                if (recordingmedia)
                {
                    if (audioconfiguration.radioButtondevicevolume.Checked &&
                        audioconfiguration.radioButtonselecteddevice.Checked)
                    {
                        if (audioseal)
                        {
                            TryGetVolumeControl(waveInStream.DeviceNumber);

                        }
                    }
                }
            }
            catch (ExternalException a)
            {
                StopRecording();
                MessageBox.Show(a.Message + ". " + (a.TargetSite != null ? a.TargetSite.ToString() : string.Empty) + ". " +
                    a.Data.ToString() + ".", a.InnerException != null ? a.InnerException.ToString() : a.GetType().Name);
            }
        }
        #endregion

        #region button control in time
        /// <summary>
        /// Rebuilds the X and Y position lists shared by the configuration, selection and component
        /// windows from the grid sizes in comboBoxX and comboBoxY. It then selects the second entry
        /// in each list and copies the chosen numbers into each window's xposition and yposition
        /// fields.
        /// </summary>
        private void buttonset_Click(object sender, EventArgs e)
        {

            // The image add-on, little view and text complement toggles are switched off before
            // the positions change.
            activateimageaddon.IsChecked = false;
            activatelittleview.IsChecked = false;
            activatetextcomplements.IsChecked = false;
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // above 32767.
            int height = Convert.ToInt16(configurationwindow.comboBoxY.Text);
            int width = Convert.ToInt16(configurationwindow.comboBoxX.Text);

            // All six lists are emptied first, so repeated clicks replace the entries instead of
            // appending to them.
            if (configurationwindow.textBoxY.Items.Count > 0)
            {
                configurationwindow.textBoxY.Items.Clear();
            }
            if (selectedimages.textBoxyposition.Items.Count > 0)
            {
                selectedimages.textBoxyposition.Items.Clear();
            }
            if (componentwindow.textBoxY.Items.Count > 0)
            {
                componentwindow.textBoxY.Items.Clear();
            }
            if (configurationwindow.textBoxX.Items.Count > 0)
            {
                configurationwindow.textBoxX.Items.Clear();
            }
            if (selectedimages.textBoxxposition.Items.Count > 0)
            {
                selectedimages.textBoxxposition.Items.Clear();
            }
            if (componentwindow.textBoxX.Items.Count > 0)
            {
                componentwindow.textBoxX.Items.Clear();
            }

            // Offers positions on a grid of height cells and leaves one cell free at each edge.
            // With newheight 480 and height 4, the step is 120 and the items run from 120 to 359. A
            // height of 0 throws DivideByZeroException. A height of 1 or 2 leaves the range empty.
            for (int i = (newheight / height); i < ((newheight / height) * (height - 1)); i++)
            {
                configurationwindow.textBoxY.Items.Add(i.ToString());
                selectedimages.textBoxyposition.Items.Add(i.ToString());
                componentwindow.textBoxY.Items.Add(i.ToString());
            }
            // Same scheme for X. With newwidth 640 and width 4 the step is 160, so the items run
            // from 160 to 479.
            for (int i = (newwidth / width); i < ((newwidth / width) * (width - 1)); i++)
            {
                configurationwindow.textBoxX.Items.Add(i.ToString());
                selectedimages.textBoxxposition.Items.Add(i.ToString());
                componentwindow.textBoxX.Items.Add(i.ToString());
            }

            // Index 1 is the second generated position, step plus one; with a step of 120 it is
            // 121. A list with fewer than two items makes this setter throw
            // ArgumentOutOfRangeException.
            configurationwindow.textBoxX.SelectedIndex = 1;
            configurationwindow.textBoxY.SelectedIndex = 1;
            selectedimages.textBoxxposition.SelectedIndex = 1;
            selectedimages.textBoxyposition.SelectedIndex = 1;
            componentwindow.textBoxY.SelectedIndex = 1;
            componentwindow.textBoxX.SelectedIndex = 1;

            // The selected texts are generated integers, so these conversions parse. Each window
            // receives the same X and Y.
            selectedimages.xposition = Convert.ToInt32(selectedimages.textBoxxposition.Text);
            selectedimages.yposition = Convert.ToInt32(selectedimages.textBoxyposition.Text);

            configurationwindow.yposition = Convert.ToInt32(configurationwindow.textBoxY.Text);
            configurationwindow.xposition = Convert.ToInt32(configurationwindow.textBoxX.Text);

            // The component window also takes its current text box contents along with its
            // position.
            componentwindow.writtentext = componentwindow.textBoxtoadd.Text;
            componentwindow.yposition = Convert.ToInt32(componentwindow.textBoxY.Text);
            componentwindow.xposition = Convert.ToInt32(componentwindow.textBoxX.Text);
            reloaddeviceviewbtn.IsChecked = true;
        }
        /// <summary>
        /// Keeps the field and its label in step with the opacity trackbar, using the same
        /// conversion as the constructor.
        /// </summary>
        private void trackBaropacity_ValueChanged(object sender, EventArgs e)
        {
            opacitylittleviewvalue = littleproperties.trackBaropacity.Value / 100f;
            littleproperties.labelopacity.Text = opacitylittleviewvalue.ToString();
        }
        #endregion
    }
}
