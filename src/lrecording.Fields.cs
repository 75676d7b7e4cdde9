/*
 * Declares the shared state of a WPF recording window as fields only: device and codec lists,
 * screen and camera capture objects, AForge image filters with their on/off flags and level
 * values, NAudio capture, playback and WAV objects, two families of AVI writers, timers,
 * background workers and helper windows. The class's methods read and write these fields as the
 * state they share across a recording. None of the fields here has an initializer apart from the
 * constant, so each starts at the CLR default of false, zero or null until some method assigns it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using AForge;
using System.Threading;
using AForge.Imaging.Filters;
using AForge.Video.DirectShow;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Windows.Interop;
using AForge.Controls;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.ComponentModel;
using AForge.Video;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using SharpAviAudio;
using SharpAviAudio.Output;
using SharpAvi;
using SharpAvi.Output;
using System.ComponentModel.Composition;
using System.Timers;
using NAudio.Mixer;
using NAudio.MediaFoundation;

namespace Lansalin
{
    /// <summary>
    /// The fields of the main recording window.
    /// </summary>
    public partial class lrecording : Window
    {
        


        #region membersoftheclass

        
        /// <summary>
        /// A const, so 15 is fixed at compile time and takes no per-instance storage, unlike
        /// statReady and statIndex below.
        /// </summary>
        private const int statLength = 15;

        private bool writefile;
        private bool modocamara;
        private bool modopantalla;
        private bool modoaudio;
        /// <summary>
        /// AForge lists of DirectShow filters; in each entry, MonikerString is what identifies a
        /// device when it is opened, while Name is only a display label and can repeat across
        /// devices.
        /// </summary>
        private FilterInfoCollection audiodevices;
        private FilterInfoCollection audiocodecs;
        private FilterInfoCollection videocodecs;
        private bool custompathbool;
        private string snapshotnewpath;
        private string snapshotcustompath;
        private string custompath;
        public float opacitylittleviewvalue;
        /// <summary>
        /// An AForge Windows Forms control, not a WPF element, so it lives outside the WPF visual
        /// tree of this window.
        /// </summary>
        private VideoSourcePlayer viewplayer;

        public componentswindow componentwindow;
        /// <summary>
        /// A FileInfo caches what it learns about the file, so Exists and Length can be stale after
        /// the file changes until Refresh is called.
        /// </summary>
        public System.IO.FileInfo file;
        public MainImageSourceList selectedimages;
        public ConfigurationWindow configurationwindow;
        public AudioConfiguration audioconfiguration;


        public littleviewproperties littleproperties;




        #region different filters

        private GammaCorrection gamafilter;
        private SaturationCorrection saturationfilter;
        /// <summary>
        /// AForge's screen capture raises NewFrame on its own thread, and the bitmap it passes is
        /// only valid during the handler, so any frame kept longer has to be cloned.
        /// </summary>
        private ScreenCaptureStream stream;

        /// <summary>
        /// A Windows Forms timer raises Tick through the UI thread's message loop, unlike
        /// fpscompanion further down.
        /// </summary>
        private System.Windows.Forms.Timer countback;
        private NAudio.Wave.WaveIn waveInStream;
        /// <summary>
        /// NAudio writes the WAV header's length fields when the writer is disposed, so the sound
        /// file is incomplete until then.
        /// </summary>
        private NAudio.Wave.WaveFileWriter writersound;
        private System.Windows.Forms.SaveFileDialog savefiledialog;
        private FilterInfoCollection videosources;
        private string highestheight;
        private Sepia sepiafilter;

        /// <summary>
        /// A second set of the same four correction filters, kept as separate instances from
        /// gamafilter, saturationfilter, brightnessfilter and contrastfilter, so a level set on one
        /// set leaves the other unchanged; the int fields below come in matching view and normal
        /// pairs.
        /// </summary>
        private AForge.Imaging.Filters.GammaCorrection gammaviewfilter;
        private AForge.Imaging.Filters.SaturationCorrection saturationviewfilter;
        private AForge.Imaging.Filters.ContrastCorrection contrastviewfilter;
        private AForge.Imaging.Filters.BrightnessCorrection brightnessviewfilter;

        #endregion

        public int volumein;

        public int volumeout;

       
        private string highestwidth;
        public double desiredVolume;
        public UnsignedMixerControl volumeControl;
        public List<string> devicesnames;
        public bool camerasavailable;
        public bool littleviewavailable;
        public bool InPause;

        public int maindeviceindex;
        public int viewdeviceindex;
        public int mainresolutionindex;
        private int setquality;
        public int viewresolutionindex;


        public bool textcomplement;
        public bool mainimagecomplement;
        public bool imageaddoncomplement;




        #endregion

        #region declarealltheobjectclasses
        public MainWindow presentationwindow;

        private int countingback;
        private int screensavertimeout;
        public bool recordingmedia;
        public bool recordingsystem;

        
        /// <summary>
        /// Holds a Windows Forms DialogResult, the type returned by the Forms SaveFileDialog above,
        /// rather than the nullable bool that WPF dialogs return.
        /// </summary>
        private System.Windows.Forms.DialogResult dialogresult;
        

        #region different filters
        private Erosion erosionfilter;
        private GaussianBlur gaussianfilter;
        private Grayscale grayfilter;
        private BrightnessCorrection brightnessfilter;
        private ContrastCorrection contrastfilter;
        #endregion


        #region declareobjectsfrompresentationaddon

        public bool littleview;

        private warningsmessages exception;

        public int contrastview;
        public int contrastnormal;
        public int brightnessview;
        public int brightnessnormal;
        public int gamaview;
        public int gamanormal;
        public int saturationview;
        public int saturationnormal;

        private bool invertfilter;


        #endregion

        #endregion

        #region objectsusedtorecordusignavi

        public string VideoFilePath;
        public string SoundFilePath;


        #endregion

        #region variablerelatedtosizeofthecapture


        private int newheight;
        private int newwidth;

        public int imagex;
        public int imagey;

        public System.Drawing.Size newsize;

        private bool soloscreen;
        private bool readyforaction;
        private System.Drawing.Rectangle screenArea;

        public bool screenprepare;

        private bool cameraprepare;
        private bool littleprepare;
        #endregion

        #region booleanstohelpon
        public bool countdownisrunning;
        public bool videohassound;
        protected bool addlittleview;
        #endregion

        #region objectstouse
        private bool sepiabool, erosionbool, gaussianbool, graybool;
        #endregion

        #region booleanstouseforlanguages
        private bool languagespanish;
        private bool languageenglish;
        #endregion

        #region variablesforSharpaviAudio.Output()
        public SharpAviAudio.Output.IAviVideoStream vidstream;
        public SharpAviAudio.Output.IAviAudioStream audstream;
        public SharpAviAudio.Output.AviWriter mixedavi;
        #endregion

        #region backgroundwork
        /// <summary>
        /// Calling RunWorkerAsync while the worker's IsBusy is true throws
        /// InvalidOperationException, so a second start has to wait for RunWorkerCompleted.
        /// </summary>
        private BackgroundWorker customworker;
        #endregion

        #region variablesfromthebackgroundworker
        /// <summary>
        /// This and the writer named aviwriter come from SharpAvi.Output, not SharpAviAudio.Output. Frames
        /// written through one writer's streams cannot go into a file opened by the other writer.
        /// </summary>
        public SharpAvi.Output.IAviVideoStream avivideostream;



        #endregion

        #region statVariablesToRememberFormatSatisticsRefresh
        private int statReady;
        private int statIndex;
        #endregion

        #region variablesforthesharpaviwriter
        private string newpath;
        private decimal framerate;
        private decimal newframerate;
        private bool audiovideo;
        
        /// <summary>
        /// A SharpAvi file gets its index written when the writer is closed, so a file left
        /// unclosed is not complete.
        /// </summary>
        public SharpAvi.Output.AviWriter aviwriter;
        private bool formatlocked;
        private float fps;
        private bool overridefile;

        private int u;


        public int seguidor;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject
        /// is set, so touching WPF elements from that handler has to go through the window's
        /// Dispatcher.
        /// </summary>
        private System.Timers.Timer fpscompanion;


        #endregion


        #region diferentFilters

        private Edges convolution;
        private HistogramEqualization histogramfilter;
        private HueModifier huefilter;
        private Invert inverttwofilter;
        private RotateChannels rotatefilter;

        private bool edgebool;
        private bool histogrambool;
        private bool huemodifierbool;
        private bool inverttwobool;
        private bool rotatefilterbool;


        #endregion

        #region reandpositioningtheform

        counterform countdownform;

        #endregion

        #region variablestomixaudios

        private bool audioseal;
        /// <summary>
        /// Three separate FileInfo snapshots; like file above, each reflects the disk only as of
        /// its creation or last Refresh.
        /// </summary>
        FileInfo videofile;
        FileInfo audiofile;
        FileInfo mixedfiles;

        private bool canrecord;

        private bool snapshotcustompathbool;
        #endregion

        #region formatsfromtheframework

        private int bitsperpixel;

        #endregion

        #region variableforsconsoletimeout

        private int secondint;

        private int minuteint;

        private int hourint;

        #endregion

        #region variablesrelatetoframeratetimer

        private bool usefinalizing;

        private int multiplier;

        #endregion


        #region beckgroundworkertomix

        private BackgroundWorker mixerworker;
        private WaveFormat captureformat;
        /// <summary>
        /// Loopback capture records what the default output device is playing, in that device's mix
        /// format, which is often 32-bit IEEE float rather than 16-bit PCM.
        /// </summary>
        private WasapiLoopbackCapture wasapi;
        /// <summary>
        /// For PCM these values are tied together: 44100 Hz with 2 channels at 16 bits gives a
        /// 4-byte block and 44100 × 4 = 176400 average bytes per second.
        /// </summary>
        public int bytesPerSecond;
        public int granularity;
        public int channelcount;
        public int bitsPerSample;
        public int sampleRate;
        public int averageBytesPerSecond;
        private WaveOut waveOut;
        /// <summary>
        /// NAudio's buffered provider throws from AddSamples when its buffer is full unless
        /// DiscardOnBufferOverflow is set, in which case the extra samples are dropped.
        /// </summary>
        public BufferedWaveProvider waveProvider;
        #endregion

        #region variabletouseCombobox

        private string combobox1Text;

        #endregion

        #region objecttotestusability

        private bool used;


        #endregion

        #region variablesformorefilters

        private bool ycbcrbool;
        private bool sharpenbool;
        private bool differencebool;
        private bool homogeneitybool;
        private bool mirrorbool;
        private bool jitterbool;
        private bool ycbcrbooltwo;

        private Jitter jitterfilter;
        private YCbCrLinear ycbcrfilter;
        private Sharpen sharpenfilter;
        private Mirror mirrorfilter;
        private YCbCrFiltering ycbcrfiltertwo;



        #endregion

        #region framewriter

        private bool framewriterwaiting;





        #endregion


    #region booleanstocanusethelittlview

        private bool canuselittleview;

        #endregion

        #region variablesForwatermark

        private bool watermarklogobool;
        private bool watermarktextbool;
        private bool existentwatermark;
        private string logopath;
        /// <summary>
        /// A GDI+ Bitmap holds unmanaged memory, so it is released by Dispose rather than just by
        /// dropping the reference when a new logo replaces it.
        /// </summary>
        private Bitmap logobitmap;
        private string mywatermarkstring;

        #endregion

        #region cropvariables

        private bool croppingimage;

        #region ventana

        private cropwindow cropform;

        #endregion
        private int cropwidth;
        private int cropheight;
        private bool cropimage;
        /// <summary>
        /// AForge's Crop takes its region as a Rectangle, so new cropwidth or cropheight values
        /// take effect only through a new Crop or by setting its Rectangle.
        /// </summary>
        private Crop cropfilter;
        #endregion

        #region changingresolution

        private int customnewheight;
        private int customnewwidth;

        private bool otherresolution;
        #endregion


        #region showcursor

        private bool showcursor;

        #endregion

        #region useplayeraddon
        
       public PelberixPlayeraddon playerwindow;
        
       #endregion


       #region keepthewindowofrecordingasiswhenhidden

       /// <summary>
       /// Win32 call that changes one window attribute chosen by nIndex and returns the attribute's
       /// previous value; HandleRef keeps the handle's owning object alive until the call returns.
       /// </summary>
       [DllImport("user32.dll")]
       private static extern int SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);

       #endregion

    }
}
