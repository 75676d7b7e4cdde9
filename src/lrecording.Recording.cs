/*
 * Captures audio and screen video and writes them to AVI or separate sound files, controlling each
 * recording from start to stop for one window. The two audio callbacks write incoming buffers
 * either into the audio stream of the combined AVI (mixedavi) or into writersound, depending on
 * audiovideo, and only while recordingmedia is set and InPause is clear. The background workers
 * set up the video stream's size and pixel depth before frames arrive. The countdown timer calls
 * startrecording when it reaches zero, and counter_Tick shows the elapsed time and calls
 * StopRecording at the time limits. StopRecording releases the devices and files that belong to
 * the current mode. preparingthescreen must succeed, setting screenprepare and stream, before
 * recordingthescreen builds the preview player.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using AForge.Controls;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using DirectShowLib;
using Lansalin.Properties;
using Microsoft.Win32;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using SharpAvi;
using SharpAvi.Output;
using SharpAviAudio;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using System.Windows.Shell;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition;
using System.Windows.Media.TextFormatting;
using System.Windows.Automation;
using System.Timers;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Xaml;

namespace Lansalin
{
    /// <summary>
    /// Lógica de interacción para lrecording.xaml
    /// </summary>
    public partial class lrecording : System.Windows.Window
    {
        #region "Internal Procedures"

        //Event Handlers
        private void wasapi_DataAvailable(object sender, NAudio.Wave.WaveInEventArgs e)
        {
            // Handles each buffer from the wasapi capture. While paused or not recording, the
            // buffer is dropped rather than stored, so paused time is cut from the output instead
            // of being filled with silence.
            try
            {
                if (!InPause && recordingmedia)
                {
                    // audiovideo picks the destination: the AVI's audio stream when both streams
                    // go into one file, otherwise writersound. Only the first e.BytesRecorded
                    // bytes are written, because NAudio's buffer can be larger than the part
                    // filled by this callback.
                    if (audstream != null && audiovideo)
                    {
                        audstream.WriteBlock(e.Buffer, 0, e.BytesRecorded);
                    }
                    if (writersound != null && !audiovideo)
                    {
                        writersound.Write(e.Buffer, 0, e.BytesRecorded);
                    }
                }
            }
            catch (Exception f1)
            {
                // Stopping closes the output, so nothing more is written once it has run. This runs
                // on the capture thread, which disposing the capture waits for, so the stop and the
                // message are handed to the window's thread.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    StopRecording();
                    // The two language flags are tested separately. If neither is set, the
                    // exception window shows whatever title and text it last held.
                    if (languageenglish == true)
                    {
                        exception.Text = "Audio Conection Exception";
                        exception.label1.Text = "An Exception ocurred while recording system sound.";
                    }
                    if (languagespanish == true)
                    {
                        exception.Text = "Excepción en la captura de audio";
                        exception.label1.Text = "Una excepción ocurrio mientras se grababa el audio del sistema.";
                    }
                    exception.Visible = true;
                    // Adds the method where the innermost shown exception was thrown (TargetSite),
                    // not its message.
                    exception.label1.Text += " " + (f1.InnerException ?? f1).TargetSite;
                    exception.Focus();
                }));
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread. It prepares both streams of mixedavi for a
        /// combined recording before any frame or audio block is written. The multiplier is bytes
        /// per pixel: 32 bpp gives 4, 24 gives 3 and 16 gives 2. For any other bitsperpixel the
        /// stream stays at 32 bpp and multiplier keeps its earlier value.
        /// </summary>
        private void mixerworker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // seguidor starts again from zero for each new recording.
                seguidor = 0;
                // The stream starts as 32 bpp here. The size and final depth are set just below,
                // before any frame is written. No codec is set, so the frames stay uncompressed.
                vidstream = mixedavi.AddVideoStream(1, 1, SharpAviAudio.BitsPerPixel.Bpp32);
                vidstream.Width = newwidth;
                vidstream.Height = newheight;

                if (bitsperpixel == 32)
                {
                    multiplier = 4;
                    vidstream.BitsPerPixel = SharpAviAudio.BitsPerPixel.Bpp32;
                }
                if (bitsperpixel == 24)
                {
                    multiplier = 3;
                    vidstream.BitsPerPixel = SharpAviAudio.BitsPerPixel.Bpp24;
                }
                if (bitsperpixel == 16)
                {
                    multiplier = 2;
                    vidstream.BitsPerPixel = SharpAviAudio.BitsPerPixel.Bpp16;
                }

                // The stream is created with the chosen channel count, rate and sample size. Its
                // format fields are then set again explicitly in the branches below.
                audstream = mixedavi.AddAudioStream(channelcount, sampleRate, bitsPerSample);

                #region asignación de codecs para la captura de audio
                // When the wasapi capture exists, the audio format comes from the combo box text.
                // If that text matches none of the four names, the format left by AddAudioStream
                // stays in place.
                if (wasapi != null)
                {
                    if (combobox1Text == "IEEEFLOAT")
                    {
                        audstream.Format = SharpAviAudio.AudioFormats.IeeeFloat;
                    }
                    if (combobox1Text == "ALAW")
                    {
                        audstream.Format = SharpAviAudio.AudioFormats.ALaw;
                    }
                    if (combobox1Text == "MULAW")
                    {
                        audstream.Format = SharpAviAudio.AudioFormats.MuLaw;
                    }
                    if (combobox1Text == "PCM")
                    {
                        audstream.Format = SharpAviAudio.AudioFormats.Pcm;
                    }
                    audstream.ChannelCount = channelcount;
                    audstream.BitsPerSample = bitsPerSample;
                    audstream.SamplesPerSecond = sampleRate;
                    // Granularity is bytes per sample frame, counted first in bits and then
                    // divided by 8. For example, 2 channels of 16 bits give 32 bits, which is 4
                    // bytes. BytesPerSecond follows the same path: 44100 × 16 × 2 = 1,411,200
                    // bits, which is 176,400 bytes.
                    granularity = channelcount * bitsPerSample;
                    audstream.Granularity = granularity / 8;
                    averageBytesPerSecond = sampleRate * bitsPerSample * channelcount;
                    audstream.BytesPerSecond = averageBytesPerSecond / 8;
                }

                // Without the wasapi capture, the stream is always PCM and the combo box choice
                // plays no part. The size fields are computed in the same way as above.
                if (wasapi == null)
                {
                    audstream.Format = SharpAviAudio.AudioFormats.Pcm;
                    audstream.ChannelCount = channelcount;
                    audstream.BitsPerSample = bitsPerSample;
                    audstream.SamplesPerSecond = sampleRate;
                    granularity = channelcount * bitsPerSample;
                    audstream.Granularity = granularity / 8;
                    averageBytesPerSecond = sampleRate * bitsPerSample * channelcount;
                    audstream.BytesPerSecond = averageBytesPerSecond / 8;
                }
                #endregion
            }
            catch (Exception f)
            {
                // Undoes a partial setup. The counter timer is stopped, the sound writer and
                // chronometer are reset, the file entry is removed from mainmixedlist, the state
                // flags are cleared and mixedavi is closed, so a later start begins from nothing.
                // Each release has its own try, so one failure does not stop the rest.
                if (counter != null)
                {
                    try
                    {
                        counter.Stop();
                        counter.Dispose();
                        counter = null;
                    }
                    catch { }
                }
                try
                {
                    writersound.Dispose();
                    writersound = null;
                    chronometer.Stop();
                    chronometer.Reset();
                }
                catch { }
                // Contains is checked first so that nothing is removed when the entry was never
                // added.
                if (mainmixedlist.Contains(mixedfiles))
                {
                    mainmixedlist.Remove(mixedfiles);
                }
                recordingmedia = false;
                InPause = false;
                formatlocked = true;
                videopermise = true;
                vidstream = null;
                audstream = null;
                try
                {
                    // Close can throw on a half-built file. That error is swallowed and the
                    // reference is still dropped on the next line.
                    mixedavi.Close();
                }
                catch { }
                mixedavi = null;
                System.Windows.MessageBox.Show((f.InnerException ?? f).ToString() + ". " + f.Data.ToString() + ".", "Thrown Exception!!!");
            }
        }

        /// <summary>
        /// Maps the two supported NAudio enum values to 44.1 kHz 16-bit formats, with 1 channel for
        /// 44M16 and 2 channels for 44S16. Any other value throws NotSupportedException, so callers
        /// can only offer these two.
        /// </summary>
        private static NAudio.Wave.WaveFormat ToWaveFormat(NAudio.Wave.SupportedWaveFormat waveFormat)
        {
            switch (waveFormat)
            {
                case NAudio.Wave.SupportedWaveFormat.WAVE_FORMAT_44M16:
                    return new NAudio.Wave.WaveFormat(44100, 16, 1);
                case NAudio.Wave.SupportedWaveFormat.WAVE_FORMAT_44S16:
                    return new NAudio.Wave.WaveFormat(44100, 16, 2);
                default:
                    throw new NotSupportedException("Wave formats other than '16-bit 44.1kHz' are not currently supported.");
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread for the video-only AVI (aviwriter). In this mode
        /// the audio goes to writersound rather than into the AVI. Width, height and depth are set
        /// before any frame, with the same bpp-to-multiplier mapping as mixerworker_DoWork.
        /// </summary>
        private void customworker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                seguidor = 0;
                avivideostream = aviwriter.AddVideoStream();
                avivideostream.Width = newwidth;
                avivideostream.Height = newheight;

                if (bitsperpixel == 32)
                {
                    multiplier = 4;
                    avivideostream.BitsPerPixel = SharpAvi.BitsPerPixel.Bpp32;
                }
                if (bitsperpixel == 24)
                {
                    multiplier = 3;
                    avivideostream.BitsPerPixel = SharpAvi.BitsPerPixel.Bpp24;
                }
                if (bitsperpixel == 16)
                {
                    multiplier = 2;
                    avivideostream.BitsPerPixel = SharpAvi.BitsPerPixel.Bpp16;
                }
            }
            catch (Exception f)
            {
                // Undoes a partial setup in the same way as the combined worker. Here the entry
                // removed is audiofile from mainaudiolist, and aviwriter is the file that gets
                // closed.
                if (counter != null)
                {
                    try
                    {
                        counter.Stop();
                        counter.Dispose();
                        counter = null;
                    }
                    catch { }
                }
                try
                {
                    writersound.Dispose();
                    writersound = null;
                    chronometer.Stop();
                    chronometer.Reset();
                }
                catch { }
                if (mainaudiolist.Contains(audiofile))
                {
                    mainaudiolist.Remove(audiofile);
                }
                recordingmedia = false;
                InPause = false;
                formatlocked = true;
                videopermise = true;
                avivideostream = null;
                try
                {
                    aviwriter.Close();
                }
                catch { }
                aviwriter = null;
                System.Windows.MessageBox.Show((f.InnerException ?? f).ToString() + ". " + f.Data.ToString() + ".", "Thrown Exception!!!");
            }
        }

        /// <summary>
        /// Runs once per tick of countback. Each unpaused tick lowers countingback and shows it in
        /// the countdown form and in Recordingbox. Recording starts on the first tick that finds
        /// the count already at zero. For example, starting from 3, the ticks show 2, 1 and 0, and
        /// the fourth tick calls startrecording.
        /// </summary>
        private void countback_Tick(object sender, EventArgs e)
        {
            try
            {
                if (InPause == false)
                {
                    if (countingback > 0)
                    {
                        countingback--;
                        countdownform.label1.Text = countingback.ToString();
                        Recordingbox.Text = countingback.ToString();
                    }
                    else
                    {
                        // The countdown form is closed and the reference nulled before recording
                        // starts. After that the timer is stopped, disposed and nulled, so this
                        // branch runs only once.
                        countdownform.Close();
                        countdownform.Dispose();
                        countdownform = null;
                        startrecording();
                        countback.Stop();
                        countdownisrunning = false;
                        countback.Dispose();
                        countback = null;
                    }
                }
                // While paused, the count is held and only the status text changes. The timer
                // keeps firing, so the countdown resumes where it stopped.
                if (InPause == true)
                {
                    if (languageenglish == true)
                    {
                        Recordingbox.Text = "Countdown Paused...";
                    }
                    if (languagespanish == true)
                    {
                        Recordingbox.Text = "Cuenta atras en Pausa...";
                    }
                }
            }
            catch
            {
                // Any failure during a tick ends the countdown and starts recording anyway.
                countdownform.Close();
                countdownform.Dispose();
                countdownform = null;
                startrecording();
                countback.Stop();
                countdownisrunning = false;
                countback.Dispose();
                countback = null;
            }
        }

        /// <summary>
        /// Handles each buffer from the microphone input. With recordingsystem set, the bytes go to
        /// waveProvider through AddSamples and are never written to a file here; the wasapi handler
        /// is then the one that writes the output. With recordingsystem clear, the bytes go
        /// straight to the AVI audio stream or to writersound, as decided by audiovideo.
        /// </summary>
        private void waveInStream_DataAvailable(object sender, NAudio.Wave.WaveInEventArgs e)
        {
            try
            {
                if (!InPause && recordingmedia)
                {
                    #region recoge datos de los buffers
                    if (writersound != null && !audiovideo)
                    {
                        if (recordingsystem == true)
                        {
                            waveProvider.AddSamples(e.Buffer, 0, e.BytesRecorded);
                        }
                        if (recordingsystem == false)
                        {
                            writersound.Write(e.Buffer, 0, e.BytesRecorded);
                        }
                    }
                    if(audstream != null && audiovideo)
                    {
                        if (recordingsystem == true)
                        {
                            waveProvider.AddSamples(e.Buffer, 0, e.BytesRecorded);
                        }
                        if (recordingsystem == false)
                        {
                            audstream.WriteBlock(e.Buffer, 0, e.BytesRecorded);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception f1)
            {
                // A capture failure ends the whole recording first and then shows the localized
                // message with the thrown method's name.
                StopRecording();
                if (languageenglish == true)
                {
                    exception.Text = "Audio Conection Exception";
                    exception.label1.Text = "An Exception ocurred while recording sound.";
                }
                if (languagespanish == true)
                {
                    exception.Text = "Excepción en la captura de audio";
                    exception.label1.Text = "Una excepción ocurrio mientras se grababa el audio.";
                }
                exception.Visible = true;
                exception.label1.Text += " " + (f1.InnerException ?? f1).TargetSite;
                exception.Focus();
            }
        }
        #endregion

        #region "Basic procedures of the Application for correct functioning"
        /// <summary>
        /// Ends any active recording and then releases the save dialog and the sound writer.
        /// aviwriter is only dropped here, not closed, so closing it depends on StopRecording
        /// having done so. Any error appears in a message box instead of propagating.
        /// </summary>
        public void Dispose()
        {
            try
            {
                StopRecording();
                if (savefiledialog != null)
                {
                    savefiledialog.Dispose();
                    savefiledialog = null;
                }
                if (aviwriter != null)
                {
                    aviwriter = null;
                }
                if (writersound != null)
                {
                    writersound.Dispose();
                    writersound = null;
                }
            }
            catch (Exception dispo)
            {
                System.Windows.MessageBox.Show(dispo.Message);
            }
        }

        /// <summary>
        /// Central teardown, called in this file by both audio error handlers, the time limits in
        /// counter_Tick, window closing and Dispose. What it releases depends on the active mode: a
        /// combined AVI, a video-only AVI plus a sound file, or a sound file alone.
        /// </summary>
        private void StopRecording()
        {
            try
            {
                // These two flags are cleared on every call, even when nothing is recording.
                audioseal = false;
                formatlocked = false;
                // A countdown still running is cancelled. Its timer is disposed so startrecording
                // can no longer fire, and the status box says so.
                if (countback != null)
                {
                    countback.Stop();
                    countback.Dispose();
                    countback = null;
                    savefiledialog = null;
                    countdownisrunning = false;
                    Recordingbox.Text = "Countdown Stopped";
                }
                // The rest runs only during a recording. A second call therefore only clears the
                // flags and the countdown above.
                if (recordingmedia == true)
                {
                    writefile = false;
                    // Puts the record icon back on the start button. The image comes from the
                    // application's packed resources.
                    recordbrush.ImageSource = BitmapFrame.Create(System.Windows.Application.GetResourceStream(new Uri("Images/recbtn.png", UriKind.Relative)).Stream);

                    startrecordingbtn.Fill = recordbrush;

                    // Screen or camera mode closes an AVI. audiovideo decides between mixedavi,
                    // which holds both streams, and aviwriter, which holds video only plus writersound.
                    if (configurationwindow.screencheck.Checked == true || configurationwindow.radioButtoncameraactive.Checked == true)
                    {
                        if (audiovideo == true)
                        {
                            // Stores the current fps in screenframeratenormal and saves the
                            // settings.
                            Lansalin.Properties.Settings.Default.screenframeratenormal = fps;
                            Lansalin.Properties.Settings.Default.Save();
                            lipsync = 9;
                            // recordingmedia is cleared before the devices are stopped. Any buffer
                            // that still arrives during teardown is then dropped by the data
                            // handlers instead of being written to a file that is closing.
                            recordingmedia = false;
                            InPause = false;
                            chronometer.Stop();
                            chronometer.Reset();
                            counter.Stop();
                            counter.Dispose();
                            counter = null;

                            // With system sound, the wasapi capture is stopped. If the microphone
                            // was also captured, its input, waveOut and waveProvider are released
                            // as well. All capture devices are stopped before mixedavi is closed.
                            if (recordingsystem == true)
                            {
                                wasapi.StopRecording();
                                if (audioconfiguration.recordmic == true)
                                {
                                    waveInStream.StopRecording();
                                    waveOut.Stop();
                                    waveProvider = null;
                                    waveOut.Dispose();
                                    waveInStream.Dispose();
                                    waveInStream = null;
                                }
                                wasapi.Dispose();
                                wasapi = null;
                                waveOut = null;
                            }

                            // With microphone-only sound, only the wave input needs stopping.
                            if (recordingsystem == false)
                            {
                                waveInStream.StopRecording();
                                waveInStream.Dispose();
                                waveInStream = null;
                            }

                            // Closing finishes the AVI file. The stream references are nulled so
                            // the null checks in the data handlers skip any late buffer.
                            mixedavi.Close();

                            mixedavi = null;
                            vidstream = null;
                            audstream = null;

                            framebytes = null;
                            if (languageenglish == true)
                            {
                                Recordingbox.Text = "Waiting...";
                            }
                            if (languagespanish == true)
                            {
                                Recordingbox.Text = "Esperando...";
                            }
                        }
                        else
                        {
                            Lansalin.Properties.Settings.Default.screenframeratenormal = fps;
                            Lansalin.Properties.Settings.Default.Save();
                            lipsync = 9;
                            recordingmedia = false;
                            InPause = false;
                            chronometer.Stop();
                            chronometer.Reset();
                            counter.Stop();
                            counter.Dispose();
                            counter = null;

                            // In the video-only AVI mode, the separate sound file is closed before
                            // the capture devices stop. Writes are already blocked because
                            // recordingmedia is false.
                            writersound.Close();
                            writersound.Dispose();

                            if (recordingsystem == true)
                            {
                                wasapi.StopRecording();
                                if (audioconfiguration.recordmic == true)
                                {
                                    waveInStream.StopRecording();
                                    waveOut.Stop();
                                    waveProvider = null;
                                    waveOut.Dispose();
                                    waveInStream.Dispose();
                                    waveInStream = null;
                                }
                                wasapi.Dispose();
                                wasapi = null;
                                waveOut = null;
                            }

                            if (recordingsystem == false)
                            {
                                waveInStream.StopRecording();
                                waveInStream.Dispose();
                                waveInStream = null;
                            }

                            // Closes the video-only AVI after the audio side has been released.
                            aviwriter.Close();

                            aviwriter = null;
                            avivideostream = null;

                            framebytes = null;
                            if (languageenglish == true)
                            {
                                Recordingbox.Text = "Waiting...";
                            }
                            if (languagespanish == true)
                            {
                                Recordingbox.Text = "Esperando...";
                            }
                        }
                    }
                    // In audio-only mode there is no AVI to close. Only the sound writer and the
                    // capture devices are released.
                    if (configurationwindow.radioButtonjustaudio.Checked == true) // Only Audio is recording.
                    {
                        recordingmedia = false;
                        InPause = false;
                        chronometer.Stop();
                        chronometer.Reset();
                        counter.Stop();
                        counter.Dispose();
                        counter = null;

                        writersound.Close();
                        writersound.Dispose();

                        if (recordingsystem == true)
                        {
                            wasapi.StopRecording();
                            if (audioconfiguration.recordmic == true)
                            {
                                waveInStream.StopRecording();
                                waveOut.Stop();
                                waveProvider = null;
                                waveOut.Dispose();
                                waveInStream.Dispose();
                                waveInStream = null;
                            }
                            wasapi.Dispose();
                            wasapi = null;
                            waveOut = null;
                        }

                        if (recordingsystem == false)
                        {
                            waveInStream.StopRecording();
                            waveInStream.Dispose();
                            waveInStream = null;
                        }
                        if (languageenglish == true)
                        {
                            Recordingbox.Text = "Waiting...";
                        }
                        if (languagespanish == true)
                        {
                            Recordingbox.Text = "Esperando...";
                        }
                    }
                }
            }
            catch (Exception g)
            {
                // On failure, the camera or screen preview is restarted if it had stopped, and its
                // buttons are enabled again. The second preview restarts as well when littleview
                // is set.
                try
                {
                    if (videoplayer.IsRunning == false)
                    {
                        videoplayer.Start();
                        startstopbtn.IsEnabled = true;
                        reloadvideobtn.IsEnabled = true;
                        if (littleview == true)
                        {
                            viewplayer.Start();
                            littleviewbtn.IsEnabled = true;
                            reloaddeviceviewbtn.IsEnabled = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Releases whatever is still open: the counter, aviwriter, writersound and the
                // wave input. Each has its own try, so one failing release does not leave the
                // others open.
                if (counter != null)
                {
                    counter.Dispose();
                    counter = null;
                }
                if (aviwriter != null)
                {
                    try
                    {
                        aviwriter.Close();
                        aviwriter = null;
                    }
                    catch
                    {
                        aviwriter = null;
                    }
                }
                if (writersound != null)
                {
                    try
                    {
                        writersound.Close();
                        writersound.Dispose();
                        writersound = null;
                    }
                    catch
                    {
                        writersound.Dispose();
                        writersound = null;
                    }
                }
                if (waveInStream != null)
                {
                    try
                    {
                        waveInStream.StopRecording();
                        waveInStream.Dispose();
                        waveInStream = null;
                    }
                    catch
                    {
                        waveInStream.Dispose();
                        waveInStream = null;
                    }
                }
                // The state flags are reset, so the next start sees no recording in progress, and
                // the full exception text is shown.
                recordingmedia = false;
                InPause = false;
                videopermise = false;
                exception.Text = g.Message;
                exception.label1.Text = (g.InnerException ?? g).ToString() + ". " + g.Data.ToString() + ".";
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// Updates the elapsed-time display on each tick and ends the recording at the time limits.
        /// </summary>
        private void counter_Tick(object sender, EventArgs e)
        {
            #region control de tiempo grabando
            if (recordingmedia == true && InPause == false)
            {
                elapsedtime = chronometer.Elapsed;

                // Each format string picks one argument by its index. textBlockhourrec shows
                // minutes, textBlockminuterec shows seconds and textBlocksecondrec shows
                // hundredths of a second. For example, 2 min 7.450 s shows 02, 07 and 45.
                textBlockhourrec.Text = string.Format("{0:00}", elapsedtime.Minutes, elapsedtime.Seconds, elapsedtime.Milliseconds / 10);

                textBlockminuterec.Text = string.Format("{1:00}", elapsedtime.Minutes, elapsedtime.Seconds, elapsedtime.Milliseconds / 10);

                textBlocksecondrec.Text = string.Format("{2:00}", elapsedtime.Minutes, elapsedtime.Seconds, elapsedtime.Milliseconds / 10);
                if (englishitem.IsChecked == true && languageenglish == true)
                {
                    Recordingbox.Text = "Recording...";
                }
                if (espanolitem.IsChecked == true && languagespanish == true)
                {
                    Recordingbox.Text = "Grabando...";
                }

                // TimeSpan.Minutes is the minutes part of the elapsed time. No recording runs past
                // five minutes, because it stops before an hour could wrap the value.
                if (elapsedtime.Minutes >= 5)
                {
                    StopRecording();
                }

                // Stops when the elapsed hours, minutes and seconds equal the chosen end time. The
                // match holds only during that one second, so a tick must fall inside it.
                // recordingmedia is checked again because the five-minute stop above may already
                // have ended the recording. For that reason, an end time of five minutes or more
                // is never reached here.
                if (usefinalizing == true &&
                    elapsedtime.Hours == hourint &&
                    elapsedtime.Minutes == minuteint &&
                    elapsedtime.Seconds == secondint && recordingmedia == true)
                {
                    StopRecording();
                }
            }
            // While paused, the clock display is left as it is and only the status text changes.
            if (recordingmedia == true && InPause == true)
            {
                if (englishitem.IsChecked == true && languageenglish == true)
                {
                    Recordingbox.Text = "Paused";
                }
                if (espanolitem.IsChecked == true && languagespanish == true)
                {
                    Recordingbox.Text = "En Pausa";
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs as the window closes. It ends any recording, stops the fps timer and the preview
        /// players, clears the device and codec lists, saves the settings, closes the helper
        /// windows and shuts down the application. e.Cancel is never set, so a failure here shows a
        /// message but does not keep the window open.
        /// </summary>
        private void recording_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                StopRecording();
                if (fpscompanion != null)
                {
                    fpscompanion.Stop();
                    fpscompanion.Dispose();
                    fpscompanion = null;
                }
                // readyforaction marks the camera preview, soloscreen the screen preview and
                // littleview the second preview. Only the players that were started are signalled
                // to stop.
                if (readyforaction == true)
                {
                    videoplayer.SignalToStop();
                    videoplayer.VideoSource = null;
                    videoSource.Source = null;
                }
                if (soloscreen == true)
                {
                    videoplayer.SignalToStop();
                    videoplayer.VideoSource = null;
                    stream = null;
                }
                if (littleview == true)
                {
                    viewplayer.SignalToStop();
                    viewplayer.VideoSource = null;
                    viewSource.Source = null;
                }
                // Only non-empty lists are cleared and dropped. An empty list keeps its reference.
                if (videosources != null && videosources.Count > 0)
                {
                    videosources.Clear();
                    videosources = null;
                }
                if (videocodecs != null && videocodecs.Count > 0)
                {
                    videocodecs.Clear();
                    videocodecs = null;
                }
                if (audiocodecs != null && audiocodecs.Count > 0)
                {
                    audiocodecs.Clear();
                    audiocodecs = null;
                }
                if (audiodevices != null && audiodevices.Count > 0)
                {
                    audiodevices.Clear();
                    audiodevices = null;
                }
                #region guarda los datos de los formularios
                // IsChecked is a nullable bool. When it is null, neither branch runs and the saved
                // initiatecamera value stays as it was.
                if (Initiatewhenopening.IsChecked == true)
                {
                    Lansalin.Properties.Settings.Default.initiatecamera = true;
                }
                if (Initiatewhenopening.IsChecked == false)
                {
                    Lansalin.Properties.Settings.Default.initiatecamera = false;
                }
                // The end-time fields are saved from the audio window in audio-only mode and from
                // the configuration window otherwise.
                if (configurationwindow.radioButtonjustaudio.Checked == true)
                {
                    Lansalin.Properties.Settings.Default.combohour = audioconfiguration.comboBoxhour.Text;
                    Lansalin.Properties.Settings.Default.combominute = audioconfiguration.comboBoxminute.Text;
                    Lansalin.Properties.Settings.Default.combosecond = audioconfiguration.comboBoxsecond.Text;
                }
                if (configurationwindow.radioButtonjustaudio.Checked == false)
                {
                    Lansalin.Properties.Settings.Default.combohour = configurationwindow.comboBoxhour.Text;
                    Lansalin.Properties.Settings.Default.combominute = configurationwindow.comboBoxminute.Text;
                    Lansalin.Properties.Settings.Default.combosecond = configurationwindow.comboBoxsecond.Text;
                }
                Lansalin.Properties.Settings.Default.audioformat = audioconfiguration.comboBox1.Text;
                Lansalin.Properties.Settings.Default.viewsixteen = viewsixitem.IsChecked;
                Lansalin.Properties.Settings.Default.viewfive = viewfiveitem.IsChecked;
                Lansalin.Properties.Settings.Default.Quality = configurationwindow.comboBoxquality.Text;
                Lansalin.Properties.Settings.Default.audiokhz = audioconfiguration.comboBoxrate.Text;
                Lansalin.Properties.Settings.Default.bitsperpixel = configurationwindow.comboBoxbitsperpixel.Text;
                // A countdown that is not a whole number keeps the saved value.
                Int32 countvalue;
                Lansalin.Properties.Settings.Default.countdownvalue = Int32.TryParse(configurationwindow.countdown.Text, out countvalue) ? countvalue : Lansalin.Properties.Settings.Default.countdownvalue;
                Lansalin.Properties.Settings.Default.languageenglish = englishitem.IsChecked;
                Lansalin.Properties.Settings.Default.languageespanol = espanolitem.IsChecked;
                Lansalin.Properties.Settings.Default.countdownvalue = Int32.TryParse(configurationwindow.countdown.Text, out countvalue) ? countvalue : Lansalin.Properties.Settings.Default.countdownvalue;
                Lansalin.Properties.Settings.Default.littlebrightness = littleproperties.sliderbrightness.Value;
                Lansalin.Properties.Settings.Default.littlegama = littleproperties.sliderGama.Value;
                Lansalin.Properties.Settings.Default.littlecontrast = littleproperties.slidercontrast.Value;
                Lansalin.Properties.Settings.Default.littlesaturation = littleproperties.slidersaturation.Value;
                Lansalin.Properties.Settings.Default.normalbrightness = configurationwindow.trackBrightness.Value;
                Lansalin.Properties.Settings.Default.normalgama = configurationwindow.trackGama.Value;
                Lansalin.Properties.Settings.Default.normalcontrast = configurationwindow.trackContrast.Value;
                Lansalin.Properties.Settings.Default.normalsaturation = configurationwindow.tracksaturation.Value;
                Lansalin.Properties.Settings.Default.volumemic = audioconfiguration.slidermicvolume.Value;
                Lansalin.Properties.Settings.Default.volumeplay = audioconfiguration.trackBargenevolume.Value;
                Lansalin.Properties.Settings.Default.colorB = componentwindow.trackBarcolorb.Value;
                Lansalin.Properties.Settings.Default.colorG = componentwindow.trackBarcolorg.Value;
                Lansalin.Properties.Settings.Default.colorR = componentwindow.trackBarcolorR.Value;
                Lansalin.Properties.Settings.Default.savedrecordedpathbool=menuitemsetrecordedfilename.IsChecked;
                Lansalin.Properties.Settings.Default.savedsnapshotpathbool = menuitemsetsnapshotfilename.IsChecked;
                Lansalin.Properties.Settings.Default.savedrecrodedpath = custompath;
                Lansalin.Properties.Settings.Default.savedsnapshotpath = snapshotcustompath;
                Lansalin.Properties.Settings.Default.colortransparency = componentwindow.trackBartransparence.Value;
                // Writes all the values assigned above to the user settings in one save.
                Lansalin.Properties.Settings.Default.Save();
                #endregion
                configurationwindow.Close();
                audioconfiguration.Close();
                littleproperties.Close();
                exception.Close();
                componentwindow.Close();
                selectedimages.Close();
                // Ends the application after the owned helper windows are closed.
                System.Windows.Application.Current.Shutdown();
            }
            catch (Exception closing)
            {
                System.Windows.MessageBox.Show(closing.GetBaseException().ToString()+". Forcing Close...", "Closing Exception");
            }
        }

        /// <summary>
        /// Fills the resolution list, with the primary screen's size first followed by fixed sizes,
        /// and selects that first entry. It then builds the capture source over the union of all
        /// screens' bounds. For example, two 1920x1080 screens side by side give a 3840x1080 area.
        /// screenprepare is set only when this succeeds, and recordingthescreen checks it.
        /// </summary>
        public void preparingthescreen()
        {
            try
            {
                screenArea = new System.Drawing.Rectangle();
                screenArea = System.Drawing.Rectangle.Empty;
                // The list is cleared first so that repeated calls do not add duplicate entries.
                if (configurationwindow.resolutionbox.Items.Count > 0)
                {
                    configurationwindow.resolutionbox.Items.Clear();
                }
                configurationwindow.resolutionbox.Items.Add(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString() + "x" + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString());
                configurationwindow.resolutionbox.Items.Add("320x240");
                configurationwindow.resolutionbox.Items.Add("640x480");
                configurationwindow.resolutionbox.Items.Add("800x600");
                configurationwindow.resolutionbox.Items.Add("1280x960");
                configurationwindow.resolutionbox.Items.Add("1280x800");
                configurationwindow.resolutionbox.Items.Add("1280x720");
                configurationwindow.resolutionbox.Items.Add("1280x1024");
                configurationwindow.resolutionbox.Items.Add("1366x768");
                configurationwindow.resolutionbox.Items.Add("1920x1080");
                configurationwindow.resolutionbox.Items.Add("2048x1152");

                configurationwindow.resolutionbox.SelectedIndex = 0;
                foreach (var screen in System.Windows.Forms.Screen.AllScreens)
                {
                    screenArea = System.Drawing.Rectangle.Union(screenArea, screen.Bounds);
                }

                stream = new ScreenCaptureStream(screenArea);

                System.Threading.Thread.Sleep(200);
                screenprepare = true;

                // When the start-on-open option is checked, the screen preview begins at once.
                if (Initiatewhenopening.IsChecked == true)
                {
                    recordingthescreen();
                }
            }
            catch (Exception error)
            {
                // On failure, screenprepare stays false, so recordingthescreen does nothing until
                // this method succeeds.
                screenprepare = false;
                if (languageenglish == true)
                {
                    exception.Text = "Video Conection Exception";
                    exception.label1.Text = "Impossible to Initiate a Screen Lecture. Code:" + (error.InnerException ?? error).ToString();
                }
                if (languagespanish == true)
                {
                    exception.Text = "Excepción de conexión de video";
                    exception.label1.Text = "Imposible iniciar lectura de pantalla. Código:" + (error.InnerException ?? error).ToString();
                }
                exception.Visible = true;
                exception.Focus();
            }
        }

        /// <summary>
        /// Replaces the preview player and shows the screen capture stream in it. It reads the
        /// chosen output size and fills the position lists in three windows. It then starts the
        /// once-a-second fpscompanion timer and the player. Everything depends on
        /// preparingthescreen having set screenprepare and stream.
        /// </summary>
        private void recordingthescreen()
        {
            try
            {
                if (screenprepare == true)
                {
                    cleanPositions();
                    // The old player, with its background image, is disposed and a fresh one
                    // created. The NewFrame handler below is therefore attached once per player
                    // and never twice to the same one.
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
                    // The resolution text has the form width x height. For example, 1280x720 gives
                    // width 1280 and height 720. A text without an x makes the index throw, which
                    // the catch below handles.
                    customnewheight = Convert.ToInt32(configurationwindow.resolutionbox.Text.Split('x')[1]);
                    customnewwidth = Convert.ToInt32(configurationwindow.resolutionbox.Text.Split('x')[0]);
                    windowsFormsHost1.Child = videoplayer;
                    videoplayer.BackgroundImage = System.Drawing.Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Images/lesopstudiopresentation.png"));
                    videoplayer.BackgroundImageLayout = ImageLayout.Stretch;
                    videoplayer.VideoSource = stream;
                    videoplayer.NewFrame += new VideoSourcePlayer.NewFrameHandler(videoplayer_NewFrame);
                    
                    // otherresolution is set when the chosen height differs from the primary
                    // screen's height.
                    if (customnewheight != System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) { otherresolution = true; }
                    if (customnewheight == System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) { otherresolution = false; }
                    #region width workaround
                    // A width of 1366 is replaced by 1360 and 2538 by 2544. Either change sets
                    // otherresolution, even when the height matched.
                    if (customnewwidth == 1366) { customnewwidth = 1360; otherresolution = true; }
                    if (customnewwidth == 2538) { customnewwidth = 2544; otherresolution = true; }
                    #endregion
                    newheight = customnewheight;
                    newwidth = customnewwidth;

                    System.Threading.Thread.Sleep(100);

                    //Cutted Positions
                    int x = Convert.ToInt16(configurationwindow.comboBoxY.Text);
                    // x is read from comboBoxY and y from comboBoxX. x then divides the height and
                    // y the width in the loops below. Text that is not a 16-bit number throws, and
                    // the catch below handles it.
                    int y = Convert.ToInt16(configurationwindow.comboBoxX.Text);
                    #region resets the calculated positions
                    // Each position list is emptied before refilling, so a repeated start does not
                    // append to the old values.
                    if(configurationwindow.textBoxY.Items.Count > 0)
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
                    if(selectedimages.textBoxxposition.Items.Count > 0)
                    {
                        selectedimages.textBoxxposition.Items.Clear();
                    }
                    if (componentwindow.textBoxX.Items.Count > 0)
                    {
                        componentwindow.textBoxX.Items.Clear();
                    }
                   #endregion 
                    // The range runs from newheight/x up to but not including newheight/x*(x-1), so
                    // it skips the outer slice of height at both edges. For example, 1080 with x =
                    // 4 gives 270 to 809. With x at 2 or below the list stays empty, and x must
                    // not be zero.
                    for (int Y = newheight / x; Y < newheight / x * (x - 1); Y++)
                    {
                        configurationwindow.textBoxY.Items.Add(Y.ToString());
                        selectedimages.textBoxyposition.Items.Add(Y.ToString());
                        componentwindow.textBoxY.Items.Add(Y.ToString());
                    }

                    // Same rule as the height range, applied to the width. For example, 1920 with
                    // y = 4 gives 480 to 1439.
                    for (int X = newwidth / y; X < newwidth / y * (y - 1); X++)
                    {
                        configurationwindow.textBoxX.Items.Add(X.ToString());
                        selectedimages.textBoxxposition.Items.Add(X.ToString());
                        componentwindow.textBoxX.Items.Add(X.ToString());
                    }
                    // Index 1 picks the second value of each list, for example 271 for the 1080, x
                    // = 4 case. A list with fewer than two entries makes this throw, and the catch
                    // below handles it.
                    configurationwindow.textBoxX.SelectedIndex = 1;
                    configurationwindow.textBoxY.SelectedIndex = 1;
                    selectedimages.textBoxxposition.SelectedIndex = 1;
                    selectedimages.textBoxyposition.SelectedIndex = 1;
                    componentwindow.textBoxY.SelectedIndex = 1;
                    componentwindow.textBoxX.SelectedIndex = 1;
                    
                    // The chosen positions are copied from each window's list text into that
                    // window's own fields, together with the overlay text.
                    selectedimages.xposition = Convert.ToInt32(selectedimages.textBoxxposition.Text);
                    selectedimages.yposition = Convert.ToInt32(selectedimages.textBoxyposition.Text);
                    configurationwindow.yposition = Convert.ToInt32(configurationwindow.textBoxY.Text);
                    configurationwindow.xposition = Convert.ToInt32(configurationwindow.textBoxX.Text);
                    componentwindow.writtentext = componentwindow.textBoxtoadd.Text;
                    componentwindow.yposition = Convert.ToInt32(componentwindow.textBoxY.Text);
                    componentwindow.xposition = Convert.ToInt32(componentwindow.textBoxX.Text);

                    System.Threading.Thread.Sleep(100);

                    // A System.Timers.Timer with no synchronizing object raises companion_Elapsed
                    // every 1000 ms on a thread-pool thread, not on the window's thread.
                    fpscompanion = new System.Timers.Timer();
                    fpscompanion.Interval = 1000;
                    fpscompanion.Elapsed += new ElapsedEventHandler(companion_Elapsed);
                    fpscompanion.Start();
                    MiscNativeMethods.SetThreadExecutionState((uint)MiscNativeMethods.EXECUTION_STATE.ES_CONTINUOUS);
                    MiscNativeMethods.SetThreadExecutionState((uint)MiscNativeMethods.EXECUTION_STATE.ES_SYSTEM_REQUIRED);
                    // When the screen saver is active, its timeout is set to screensavertimeout
                    // and it is left active.
                    if (ScreenSaver.GetScreenSaverActive() == true)
                    {
                        ScreenSaver.SetScreenSaverTimeout(screensavertimeout);
                        ScreenSaver.SetScreenSaverActive(1);
                    }
                    // Starting the player begins pulling frames from stream. Each frame raises
                    // videoplayer_NewFrame.
                    videoplayer.Start();
                    if (languageenglish == true)
                    {
                        startstopbtn.Content = "Stop";
                        Recordingbox.Text = "Screen is Active";
                        labelresolutiontitle.Content = "Screen Resolution";
                    }
                    if (languagespanish == true)
                    {
                        startstopbtn.Content = "Parar";
                        Recordingbox.Text = "Captura de Pantalla";
                        labelresolutiontitle.Content = "Resolución Pantalla";
                    }
                    // soloscreen marks that the screen preview is running. Window closing uses it
                    // to stop the player.
                    soloscreen = true;
                    labeldevice.Content = stream.Source;
                    textBlockheight.Text = customnewheight.ToString();
                    textBlockwidth.Text = customnewwidth.ToString();
                }
            }
            catch (Exception f)
            {
                // soloscreen is set only at the end of a successful run. The player is stopped
                // here only if an earlier run had started it, and the method waits until it has
                // stopped.
                try
                {
                    if (soloscreen == true)
                    {
                        canrecord = false;
                        videoplayer.SignalToStop();
                        videoplayer.WaitForStop();
                    }
                }
                catch { }
                soloscreen = false;
                // Shows the name of the method that threw as the error text.
                System.Windows.MessageBox.Show(Convert.ToString((f.InnerException ?? f).TargetSite), "Imposible to Conect");
            }
        }
        #endregion
    }
}
