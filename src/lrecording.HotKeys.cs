/*
 * Turns global hot-key presses into recording actions and keeps the configuration, audio and
 * image-adjustment windows in step with the recording window's state. hook_KeyPressed is the
 * single entry point for key presses: it compares the modifier and key with a fixed table of pairs
 * and then starts, pauses, resumes or stops recording, toggles check boxes, selects radio buttons
 * in selectedimages, or calls the filter methods. holdsharedhotkeys registers or releases the
 * common Control and Shift combinations on the same hook object. The remaining handlers react to
 * focus, closing, activation and slider changes. They either rebuild AForge correction filters
 * held in fields or set which groups and labels of configurationwindow are enabled and visible.
 * All of these handlers read or write shared flags such as recordingmedia, countdownisrunning,
 * InPause, camerasavailable and the two language flags.
 */
using AForge.Controls;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using Lansalin.Properties;
using Microsoft.Win32;
using NAudio.Wave;
using SharpAvi;
using SharpAvi.Output;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Windows.Media.Animation;

namespace Lansalin
{
    /// <summary>
    /// Lógica de interacción para lrecording.xaml
    /// </summary>

    public partial class lrecording : Window
    {
        #region Revisión de filtros de teclado y ajustes de comportamiento en configuración de ventana
        
        //Método que atiende los atajos de teclado de la ventana de grabación; Control+S detiene la grabación.
        void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            // Each shortcut is its own if rather than part of an else-if chain, so every press is
            // tested against the whole table. No two branches use the same modifier and key, so
            // one press runs at most one action. The modifier is compared with ==, so a press
            // whose modifier value combines Control with another modifier matches none of the
            // Control branches.
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.A)
            {
                // When the countdown is running and nothing is being recorded yet, Control+A only
                // flips InPause, because the start branches further down require
                // countdownisrunning to be false. The local control flag lets only one of the two
                // blocks below act. Without it, the first block would set InPause to true and the
                // second would see true and set it straight back to false.
                if (countdownisrunning)
                {
                    bool control = false;
                    if (!InPause)
                    {
                        if (!control)
                        {
                            InPause = true;
                            control = true;
                        }
                    }
                    if (InPause == true)
                    {
                        if (!control)
                        {
                            InPause = false;
                            control = true;
                        }
                    }
                }

                // During recording, Control+A is a pause toggle. Pausing swaps the button image to
                // the pause picture, sets InPause, and stops both counter and chronometer.
                // Resuming puts back the record image, clears InPause and starts both again.
                if (recordingmedia)
                {
                    if (!InPause)
                    {
                        // The image is read from the application's resources by a relative URI,
                        // and a new BitmapFrame is built from that stream on every press rather
                        // than kept from an earlier one.
                        recordbrush.ImageSource = System.Windows.Media.Imaging.BitmapFrame.Create(System.Windows.Application.GetResourceStream(new System.Uri("Images/pauserecbtn.png", System.UriKind.Relative)).Stream);
                        startrecordingbtn.Fill = recordbrush;
                        InPause = true;
                        counter.Stop();
                        chronometer.Stop();
                        // Both language flags are tested on their own, so when neither is set
                        // Recordingbox keeps its current text. The resume branch below does not
                        // write Recordingbox at all.
                        if (languageenglish)
                        { Recordingbox.Text = "Recording Paused..."; }
                        if (languagespanish)
                        { Recordingbox.Text = "Grabación en Pausa..."; }
                    }
                    else
                    {
                        recordbrush.ImageSource = System.Windows.Media.Imaging.BitmapFrame.Create(System.Windows.Application.GetResourceStream(new System.Uri("Images/recbtn.png", System.UriKind.Relative)).Stream);
                        startrecordingbtn.Fill = recordbrush;
                        InPause = false;
                        counter.Start();
                        chronometer.Start();
                    }
                }
                else
                {
                    // With nothing being recorded, Control+A starts a recording in camera or
                    // screen mode, but only when neither a recording nor a countdown is already
                    // running.
                    if (configurationwindow.radioButtoncameraactive.Checked == true || configurationwindow.screencheck.Checked == true)
                    {
                        if (!recordingmedia && !countdownisrunning)
                        {

                            // Starting needs either readyforaction or soloscreen to be true. If
                            // both are false, the next block shows the error form instead.
                            if (readyforaction == true || soloscreen == true)
                            {
                                this.Dispose();
                                initiatecountdown();
                            }
                            if (readyforaction == false && soloscreen == false)
                            {
                                // The error form is a WinForms form held in a field and reused. It
                                // is set back to normal size, given a title and message in the
                                // active language, then shown and focused. Setting Visible shows
                                // it modeless, so this handler returns at once.
                                exception.WindowState = System.Windows.Forms.FormWindowState.Normal;
                                if (languageenglish)
                                {
                                    exception.Text = "Impossible Task";
                                    exception.label1.Text = "No existent video connection in process founded.";
                                }
                                if (languagespanish)
                                {
                                    exception.Text = "Petición Imposible";
                                    exception.label1.Text = "No existe un dispositivo al cual grabar.";
                                }
                                exception.Visible = true;
                                exception.Focus();
                            }
                        }
                    }
                    // Audio-only mode skips the readyforaction and soloscreen checks and starts
                    // the countdown whenever nothing is recorded and no countdown runs. This test
                    // is separate from the camera and screen block above, and it reads
                    // recordingmedia and countdownisrunning again after that block has run.
                    if (configurationwindow.radioButtonjustaudio.Checked == true && recordingmedia == false && countdownisrunning == false)
                    {
                        this.Dispose();
                        initiatecountdown();
                    }
                }
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.S)
            {
                StopRecording();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.L)
            {
                // Control+L does nothing unless canuselittleview is true.
                if (canuselittleview == true)
                {
                    // The else-if tests !IsChecked == true, so it sets the box only when the value
                    // was false. If IsChecked is a nullable bool holding null, neither branch
                    // changes it.
                    if (activatelittleview.IsChecked == true)
                    {
                        activatelittleview.IsChecked = false;
                    }
                    else if (!activatelittleview.IsChecked == true)
                    {
                        activatelittleview.IsChecked = true;
                    }
                }
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.F4)
            {
                // Control+F4 toggles activatetextcomplements with the same two-branch pattern as
                // Control+L, but without any gate.
                if (activatetextcomplements.IsChecked == true)
                {
                    activatetextcomplements.IsChecked = false;
                }
                else if (!activatetextcomplements.IsChecked == true)
                {
                    activatetextcomplements.IsChecked = true;
                }
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.P)
            {
                SaveSnapshot();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.Z)
            {
                // Control with Z, X, C, V, B or M picks one of six radio buttons in
                // selectedimages, in that order from radioButtonimage1 through radioButton1 to
                // radioButton5. Every branch writes all six Checked values, so exactly one of them
                // stays checked even when the buttons do not share a group container.
                selectedimages.radioButtonimage1.Checked = true;
                selectedimages.radioButton1.Checked = false;
                selectedimages.radioButton2.Checked = false;
                selectedimages.radioButton3.Checked = false;
                selectedimages.radioButton4.Checked = false;
                selectedimages.radioButton5.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.X)
            {
                selectedimages.radioButtonimage1.Checked = false;
                selectedimages.radioButton1.Checked = true;
                selectedimages.radioButton2.Checked = false;
                selectedimages.radioButton3.Checked = false;
                selectedimages.radioButton4.Checked = false;
                selectedimages.radioButton5.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.C)
            {
                selectedimages.radioButtonimage1.Checked = false;
                selectedimages.radioButton1.Checked = false;
                selectedimages.radioButton2.Checked = true;
                selectedimages.radioButton3.Checked = false;
                selectedimages.radioButton4.Checked = false;
                selectedimages.radioButton5.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.V)
            {
                selectedimages.radioButtonimage1.Checked = false;
                selectedimages.radioButton1.Checked = false;
                selectedimages.radioButton2.Checked = false;
                selectedimages.radioButton3.Checked = true;
                selectedimages.radioButton4.Checked = false;
                selectedimages.radioButton5.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.B)
            {
                selectedimages.radioButtonimage1.Checked = false;
                selectedimages.radioButton1.Checked = false;
                selectedimages.radioButton2.Checked = false;
                selectedimages.radioButton3.Checked = false;
                selectedimages.radioButton4.Checked = true;
                selectedimages.radioButton5.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.M)
            {
                selectedimages.radioButtonimage1.Checked = false;
                selectedimages.radioButton1.Checked = false;
                selectedimages.radioButton2.Checked = false;
                selectedimages.radioButton3.Checked = false;
                selectedimages.radioButton4.Checked = false;
                selectedimages.radioButton5.Checked = true;
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.Z)
            {
                // Shift with the same six letters does the same for the second set, radioButtonm1
                // to radioButtonm6. Shift+P is not part of this set; it calls SaveSnapshot
                // instead.
                selectedimages.radioButtonm1.Checked = true;
                selectedimages.radioButtonm2.Checked = false;
                selectedimages.radioButtonm3.Checked = false;
                selectedimages.radioButtonm4.Checked = false;
                selectedimages.radioButtonm5.Checked = false;
                selectedimages.radioButtonm6.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.X)
            {
                selectedimages.radioButtonm1.Checked = false;
                selectedimages.radioButtonm2.Checked = true;
                selectedimages.radioButtonm3.Checked = false;
                selectedimages.radioButtonm4.Checked = false;
                selectedimages.radioButtonm5.Checked = false;
                selectedimages.radioButtonm6.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.C)
            {
                selectedimages.radioButtonm1.Checked = false;
                selectedimages.radioButtonm2.Checked = false;
                selectedimages.radioButtonm3.Checked = true;
                selectedimages.radioButtonm4.Checked = false;
                selectedimages.radioButtonm5.Checked = false;
                selectedimages.radioButtonm6.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.V)
            {
                selectedimages.radioButtonm1.Checked = false;
                selectedimages.radioButtonm2.Checked = false;
                selectedimages.radioButtonm3.Checked = false;
                selectedimages.radioButtonm4.Checked = true;
                selectedimages.radioButtonm5.Checked = false;
                selectedimages.radioButtonm6.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.B)
            {
                selectedimages.radioButtonm1.Checked = false;
                selectedimages.radioButtonm2.Checked = false;
                selectedimages.radioButtonm3.Checked = false;
                selectedimages.radioButtonm4.Checked = false;
                selectedimages.radioButtonm5.Checked = true;
                selectedimages.radioButtonm6.Checked = false;
            }
            if (e.Modifier == ModifierKeys.Shift && e.Key == System.Windows.Forms.Keys.M)
            {
                selectedimages.radioButtonm1.Checked = false;
                selectedimages.radioButtonm2.Checked = false;
                selectedimages.radioButtonm3.Checked = false;
                selectedimages.radioButtonm4.Checked = false;
                selectedimages.radioButtonm5.Checked = false;
                selectedimages.radioButtonm6.Checked = true;
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.Q)
            {
                TakeSnapshot();
            }
            // Each numbered filter shortcut runs only while its button is enabled, so a filter the
            // window has disabled cannot be applied from the keyboard either. Control+1 to
            // Control+9 each check their own button, and Control+0 checks invertbtn and calls
            // AddNegativeFilter.
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D1 && sepiabtn.IsEnabled==true)
            {
                AddSepiaFilter();
            }
            if (e.Modifier==ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D2 && erosionbtn.IsEnabled==true)
            {
                AddErosionFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D3 && Gaussianbtn.IsEnabled==true)
            {
                AddGaussianBlurFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D4 && Grayscalebtn.IsEnabled == true)
            {
                AddGrayScaleFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D5 && edgebtn.IsEnabled==true)
            {
                AddConvolutionFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D6 && histogrambtn.IsEnabled==true)
            {
                AddHistogramFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D7 && huemodifierbtn.IsEnabled==true)
            {
                AddHueModifierFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D8 && inverttwobtn.IsEnabled==true)
            {
                AddInvertFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D9 && rotatechannelsbtn.IsEnabled==true)
            {
                AddRotateChannels();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.D0 && invertbtn.IsEnabled == true)
            {
                AddNegativeFilter();
            }
            // Control+N has no IsEnabled gate and calls AddNoneFilter at any time.
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.N)
            {
                AddNoneFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.F8)
            {
                // Control+F8 and Control+F7 toggle activateimageaddon and
                // activatemainimagecomplements with the same pattern as Control+L, again without a
                // gate.
                if (activateimageaddon.IsChecked == true)
                {
                    activateimageaddon.IsChecked = false;
                }
                else if (!activateimageaddon.IsChecked == true)
                {
                    activateimageaddon.IsChecked = true;
                }
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.F7)
            {
                if (activatemainimagecomplements.IsChecked == true)
                {
                    activatemainimagecomplements.IsChecked = false;
                }
                else if (!activatemainimagecomplements.IsChecked == true)
                {
                    activatemainimagecomplements.IsChecked = true;
                }
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.F2)
            {
                openmydocuments();
            }
            // The letter shortcuts U, I, O, P, H, J and K follow the same rule as the digits, each
            // gated on its own button's IsEnabled. Control+J is gated on sobeledgebtn and calls
            // AddMirrorFilter.
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.U && YCbCrLinearbtn.IsEnabled == true)
            {
                AddYcbcrLinearFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.I && YCbCrfilteringtwo.IsEnabled == true)
            {
                Addycbcrfiltertwo();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.O && sharpenbtn.IsEnabled == true)
            {
                AddsharpenFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.P && homogeneitybtn.IsEnabled == true)
            {
                AddhomogeneityFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.H && differencebtn.IsEnabled == true)
            {
                AdddifferenceFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.J && sobeledgebtn.IsEnabled == true)
            {
                AddMirrorFilter();
            }
            if (e.Modifier == ModifierKeys.Control && e.Key == System.Windows.Forms.Keys.K && jitterbtn.IsEnabled == true)
            {
                Addjitterfilter();
            }
        }

        /// <summary>
        /// Takes (hold true) or gives back (hold false) the hot keys that other programs use for
        /// their own work: Control with Z, X, C, V, S or A (undo, cut, copy, paste, save, select
        /// all) and Shift with a letter. They are held only while this window is active.
        /// </summary>
        private void holdsharedhotkeys(bool hold)
        {
            // The Control list has six keys and the Shift list seven, so one call registers or
            // releases thirteen combinations. The same two arrays drive both directions, so a call
            // with hold false releases exactly what a call with hold true registered. Other
            // shortcuts handled in hook_KeyPressed, such as Control+L, Control+Q, the function
            // keys and the digits, are not touched here.
            foreach (System.Windows.Forms.Keys key in new[] { System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.A })
            {
                if (hold) hook.RegisterHotKey(ModifierKeys.Control, key); else hook.UnregisterHotKey(ModifierKeys.Control, key);
            }
            foreach (System.Windows.Forms.Keys key in new[] { System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.B, System.Windows.Forms.Keys.M, System.Windows.Forms.Keys.P })
            {
                if (hold) hook.RegisterHotKey(ModifierKeys.Shift, key); else hook.UnregisterHotKey(ModifierKeys.Shift, key);
            }
        }

        /// <summary>
        /// Evento Closing de presentation window y su condicionamiento de cerrar la aplicación.
        /// </summary>
        private void presentationwindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The whole application shuts down only when no capture mode (audio, camera or screen)
            // is set at the moment the presentation window closes. Application.Current.Shutdown
            // ends the WPF application as a whole, not just this window. With any mode set,
            // closing only refreshes the device list through listdevices.
            if (modoaudio==false && modocamara==false && modopantalla == false)
            {
                System.Windows.Application.Current.Shutdown();
            }
            else
            {
                listdevices();
            }
        }

        /// <summary>
        /// Evento activated de la ventana de configuración y su control de funciones en la misma. 
        /// En este evento se ajustan el valor de los diferentes controles (sliders, llaves, checkbox).
        /// </summary>
        private void configurationwindow_Activated(object sender, EventArgs e)
        {
            // Runs each time the configuration window is activated and recomputes the enabled and
            // visible state of its groups and labels, so the window reflects any change in
            // camerasavailable, the chosen mode or the language since it was last shown. The outer
            // split is on camerasavailable, the next level on the mode radio buttons, and the
            // innermost on the language flags.
            if (camerasavailable == false)
            {
                // Without a camera, the starting state is: group1 on, groups 3 and 4 off, and
                // label25 and labelactua shown, with label25 holding its Spanish text. The mode
                // and language branches below then override parts of this.
                configurationwindow.group1.Enabled = true;
                configurationwindow.group3.Enabled = false;
                configurationwindow.group4.Enabled = false;
                configurationwindow.label25.Visible = true;
                configurationwindow.label25.Text = "No se encontró una cámara para estas propiedades.";
                configurationwindow.labelactua.Visible = true;
                if (languageenglish)
                {
                    // In camera mode with no camera, groups 1 and 2 are also turned off, and
                    // labelactua and label17 explain why.
                    if (configurationwindow.radioButtoncameraactive.Checked)
                    {
                        configurationwindow.group1.Enabled = false;
                        configurationwindow.labelactua.Text = "No devices listed, properties disable.";
                        configurationwindow.label17.Text = "This properties can't be change without Camera Capture mode.";
                        configurationwindow.label17.Visible = true;
                        configurationwindow.group2.Enabled = false;
                        configurationwindow.labelactua.Visible = true;
                    }
                    // Screen mode turns groups 1, 2 and 4 back on even without a camera and hides
                    // label25, label17 and labelactua. This overrides the starting state set
                    // above.
                    if (configurationwindow.screencheck.Checked)
                    {
                        configurationwindow.group1.Enabled = true;
                        configurationwindow.group4.Enabled = true;
                        configurationwindow.label25.Visible = false;
                        configurationwindow.labelactua.Text = "No devices listed, properties disable.";
                        configurationwindow.label17.Text = "This properties can't be change without Camera Capture mode.";
                        configurationwindow.label17.Visible = false;
                        configurationwindow.group2.Enabled = true;
                        configurationwindow.labelactua.Visible = false;
                    }

                    configurationwindow.label16.Text = "Without an possible existent Little View camera, this options are disabled.";
                    configurationwindow.label16.Visible = true;
                    // In English, label25 ends up hidden in screen mode and shown otherwise, now
                    // with English text. The Spanish branch below leaves label25 with the text set
                    // at the top and changes its visibility only in screen mode.
                    configurationwindow.label25.Visible = !configurationwindow.screencheck.Checked;
                    configurationwindow.label25.Text = "No camera existent to change this options.";
                }
                if (languagespanish)
                {
                    if (configurationwindow.radioButtoncameraactive.Checked)
                    {
                        configurationwindow.group1.Enabled = false;
                        configurationwindow.labelactua.Text = "No se encontraron dispositivos, deshabilitado.";
                        configurationwindow.label17.Text = "Estas opciones son de Modo Cámara.";
                        configurationwindow.label17.Visible = true;
                        configurationwindow.group2.Enabled = false;
                        configurationwindow.labelactua.Visible = true;
                    }
                    if (configurationwindow.screencheck.Checked)
                    {
                        configurationwindow.group1.Enabled = true;
                        configurationwindow.group4.Enabled = true;
                        configurationwindow.label25.Visible = false;
                        configurationwindow.labelactua.Text = "No se encontraron dispositivos, deshabilitado.";
                        configurationwindow.label17.Text = "Estas opciones son de Modo Cámara.";
                        configurationwindow.label17.Visible = false;
                        configurationwindow.group2.Enabled = true;
                        configurationwindow.labelactua.Visible = false;
                    }

                    configurationwindow.label16.Text = "Sin un posible dispositivo para LittleView estas propiedades estan deshabilitadas.";
                    configurationwindow.label16.Visible = true;
                }
            }
            // With cameras present, each mode radio button is tested on its own. If none of the
            // three is checked, this handler changes nothing in the window.
            if (camerasavailable == true)
            {
                if (configurationwindow.radioButtoncameraactive.Checked)
                {
                    configurationwindow.group1.Enabled = true;
                    configurationwindow.labelactua.Visible = false;
                    configurationwindow.label17.Visible = false;
                    configurationwindow.label25.Visible = false;
                    configurationwindow.group4.Enabled = true;
                    configurationwindow.group2.Enabled = true;
                    // DecideLittleViewAble is called before canuselittleview and
                    // littleviewavailable are read, so the tests below use whatever values it
                    // leaves in them. In camera mode, group3 is enabled only when both flags are
                    // true. In every other case group3 is disabled and label16 shows the reason.
                    DecideLittleViewAble();
                    if (canuselittleview == true)
                    {
                        if (littleviewavailable == true)
                        {
                                configurationwindow.label16.Visible = false;
                                configurationwindow.group3.Enabled = true;
                        }
                        if (littleviewavailable == false)
                        {
                            if (languageenglish)
                            {
                                configurationwindow.label16.Text = "Without an possible existent LittleView camera, this options are disabled.";
                            }
                            if (languagespanish)
                            {
                                configurationwindow.label16.Text = "Sin la posibilidad de agregar la opción LittleView, esta opción no está disponible.";
                            }
                            configurationwindow.label16.Visible = true;
                            configurationwindow.group3.Enabled = false;
                        }
                    }
                    if (canuselittleview == false)
                    {
                        if (languageenglish)
                        {
                            configurationwindow.label16.Text = "Without an possible existent LittleView camera, this options are disabled.";
                        }
                        if (languagespanish)
                        {
                            configurationwindow.label16.Text = "Sin la posibilidad de agregar la opción LittleView, esta opción no está disponible.";
                        }
                        configurationwindow.label16.Visible = true;
                        configurationwindow.group3.Enabled = false;
                    }
                }
                if (configurationwindow.screencheck.Checked)
                {
                    configurationwindow.group1.Enabled = true;
                    configurationwindow.group2.Enabled = true;
                    configurationwindow.group4.Enabled = true;
                    configurationwindow.labelactua.Visible = false;
                    configurationwindow.label17.Visible = false;
                    configurationwindow.label25.Visible = false;
                    // Screen mode uses the same DecideLittleViewAble step. When canuselittleview
                    // is false, however, it leaves group3 and label16 as they were, whereas camera
                    // mode disables group3. When littleviewavailable is false, group3 and label16
                    // change only if a language flag is set.
                    DecideLittleViewAble();
                    if (canuselittleview == true)
                    {
                        if (littleviewavailable == true)
                        {
                            configurationwindow.label16.Visible = false;
                            configurationwindow.group3.Enabled = true;
                            if (languageenglish)
                            {
                                configurationwindow.label16.Visible = false;
                            }
                            if (languagespanish)
                            {
                                configurationwindow.label16.Visible = false;
                            }
                        }
                        if (littleviewavailable == false)
                        {
                            if (languageenglish)
                            {
                                configurationwindow.label16.Text = "Without an possible existent Little View camera, this options are disabled.";
                                configurationwindow.label16.Visible = true;
                                configurationwindow.group3.Enabled = false;
                            }
                            if (languagespanish)
                            {
                                configurationwindow.group3.Enabled = false;
                                configurationwindow.label16.Text = "Sin un posible dispositivo para LittleView estas propiedades estan deshabilitadas.";
                                configurationwindow.label16.Visible = true;
                            }

                        }
                    }
                }
                if (configurationwindow.radioButtonjustaudio.Checked)
                {
                    // Audio-only mode disables all four groups. labelactua is always shown, while
                    // its text and the other three labels are filled only for the active language.
                    configurationwindow.group1.Enabled = false;
                    configurationwindow.group2.Enabled = false;
                    configurationwindow.group3.Enabled = false;
                    configurationwindow.group4.Enabled = false;
                    configurationwindow.labelactua.Visible = true;
                    if (languageenglish)
                    {
                         configurationwindow.labelactua.Text = "With just sound mode, this options are disabled.";
                         configurationwindow.label17.Text = "This properties can't be change without Camera Capture mode";
                         configurationwindow.label17.Visible = true; 
                        configurationwindow.label16.Text = "Without an possible existent Little View camera, this options are disabled.";
                        configurationwindow.label16.Visible = true;
                        configurationwindow.label25.Visible = true;
                        configurationwindow.label25.Text = "No camera existent to change this options.";
                    }
                    if (languagespanish)
                    {
                        configurationwindow.labelactua.Text = "En sólo audio estos opciones estan deshabilitadas.";
                        configurationwindow.label17.Text = "Estas opciones son de Modo Cámara.";
                        configurationwindow.label17.Visible = true;
                        configurationwindow.label16.Text = "Sin un posible dispositivo para LittleView estas propiedades estan deshabilitadas.";
                        configurationwindow.label16.Visible = true;
                        configurationwindow.label25.Visible = true;
                        configurationwindow.label25.Text = "No se encontró una cámara para estas propiedades.";
                    }
                }
            }
        }

        #endregion

        #region Métodos principales de control de eventos en la ventana de grabación

        /// <summary>
        /// Evento de la barra de volumen de audio.
        /// </summary>
        private void trackBargenevolume_ValueChanged(object sender, EventArgs e)
        {
            // The trackbar value becomes a percentage: it is multiplied by 50, negated, divided by
            // 5000 and subtracted from 100. For example, -2000 gives -100000, then 100000, then
            // 20, so the label shows 80%. A value of 0 shows 100%, -10000 shows 0%, and a positive
            // value goes above 100%, for example 1000 shows 110%. volumein is stored before the
            // label is written, and any exception leaves the label as it was.
            try
            {
                var porcentaje = 0;
                volumein = audioconfiguration.trackBargenevolume.Value;
                var temp = (volumein * 50);
                temp *= -1;
                temp /= 5000;
                porcentaje = (100 - temp);
                audioconfiguration.labelgenvolume.Text = (Convert.ToString(porcentaje)) + "%";
            }
            catch { }
        }

        private void lrecording_ContentRendered(object sender, EventArgs e)
        {
            // ShowDialog does not return until presentationwindow is closed, so this handler stays
            // inside that call for as long as the presentation window is open.
            presentationwindow.ShowDialog();
        }

        private void lrecording_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Preview events tunnel down from the window, so this runs before any child control
            // handles the press. Focus goes first to presentationwindow and then, if the error
            // form is visible, to that form. When both apply, the error form ends up with the
            // focus.
            if (!presentationwindow.IsFocused && presentationwindow != null)
            {
                presentationwindow.Focus();
            }
            if (exception.Visible == true)
            {
                if (!exception.Focused)
                {
                    exception.Focus();
                }
            }

        }
        private void lrecording_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Same focus redirection as the right-button handler, applied to the left button.
            if (!presentationwindow.IsFocused && presentationwindow != null)
            {
                presentationwindow.Focus();
            }
            if (exception.Visible == true)
            {
                if (!exception.Focused)
                {
                    exception.Focus();
                }
            }
        }

        public void waitfortime()
        {
            // Thread.Sleep blocks whichever thread calls this for 1000 ms, so videoready becomes
            // true no earlier than one second after the call. If the call is made on the UI
            // thread, the window does not respond during that second.
            System.Threading.Thread.Sleep(1000);
            videoready = true;
        }
        private void lrecording_GotFocus(object sender, RoutedEventArgs e)
        {
            // Whenever the recording window gets focus, it passes it on to presentationwindow and,
            // when the error form is visible, to that form, in the same order as the mouse
            // handlers.
            if (!presentationwindow.IsFocused && presentationwindow != null)
            {
                presentationwindow.Focus();
            }
            if (exception.Visible == true)
            {
                if (!exception.Focused)
                {
                    exception.Focus();
                }
            }
        }

        public void cameravideoproperties()
        {
            // Rebuilds all four correction filters for the main camera from the configuration
            // window's trackbars in one go and copies each value into its label. The four trackbar
            // handlers further down each rebuild only one of these filters. Each field is replaced
            // with a new filter object rather than having its property changed, so code holding
            // the old reference keeps the old setting.
            if (saturationfilter != null)
            {
                saturationfilter = null;
            }
            saturationnormal = configurationwindow.tracksaturation.Value;
            configurationwindow.labelsaturation.Text = Convert.ToString(configurationwindow.tracksaturation.Value);
            // Float division, so 25 / 100f gives 0.25 rather than 0.
            saturationfilter = new SaturationCorrection(saturationnormal / 100f);

            if (gamafilter != null)
            {
                gamafilter = null;
            }
            // Gamma is the trackbar value divided by 100.0, so 150 gives 1.5 and 100 gives 1.0.
            gamanormal = configurationwindow.trackGama.Value;
            configurationwindow.labelgama.Text = Convert.ToString(configurationwindow.trackGama.Value);
            gamafilter = new AForge.Imaging.Filters.GammaCorrection(gamanormal / 100.0);
            
            if (contrastfilter != null)
            {
                contrastfilter = null;
            }
            
            // Contrast and brightness take the trackbar value unscaled, as the integer that the
            // AForge constructors accept.
            contrastnormal = configurationwindow.trackContrast.Value;
            configurationwindow.labelcontrast.Text = Convert.ToString(configurationwindow.trackContrast.Value);
            contrastfilter = new ContrastCorrection(contrastnormal);
            
            if (brightnessfilter != null)
            {
                brightnessfilter = null;
            }
            
            brightnessnormal = configurationwindow.trackBrightness.Value;
            configurationwindow.labelbrightness.Text = Convert.ToString(configurationwindow.trackBrightness.Value);
            brightnessfilter = new BrightnessCorrection(brightnessnormal);
            
        }

        public void littleviewvideoproperties()
        {
            // Does the same rebuild for the little view's four filters, reading littleproperties'
            // sliders. The saturation value goes into saturationnormal, the same field the main
            // camera's saturation code writes, while gamma, contrast and brightness have their own
            // view fields. Whichever of these methods runs last decides what saturationnormal
            // holds.
            if (saturationviewfilter != null)
            {
                saturationviewfilter = null;
            }
            saturationnormal = littleproperties.slidersaturation.Value;
            littleproperties.labelsaturation.Text = Convert.ToString(littleproperties.slidersaturation.Value);
            saturationviewfilter = new SaturationCorrection(saturationnormal / 100f);

            if (gammaviewfilter != null)
            {
                gammaviewfilter = null;
            }
            gamaview = littleproperties.sliderGama.Value;
            littleproperties.labelgama.Text = Convert.ToString(littleproperties.sliderGama.Value);
            gammaviewfilter = new AForge.Imaging.Filters.GammaCorrection(gamaview / 100.0);

            if (contrastviewfilter != null)
            {
                contrastviewfilter = null;
            }

            contrastview = littleproperties.slidercontrast.Value;
            littleproperties.label3contrast.Text = Convert.ToString(littleproperties.slidercontrast.Value);
            contrastviewfilter = new ContrastCorrection(contrastview);

            if (brightnessviewfilter != null)
            {
                brightnessviewfilter = null;
            }

            brightnessview = littleproperties.sliderbrightness.Value;
            littleproperties.label1brightness.Text = Convert.ToString(littleproperties.sliderbrightness.Value);
            brightnessviewfilter = new BrightnessCorrection(brightnessview);
        }
        #endregion

        #region Ajustes automáticos de la cámara del cuestionador y de la Little View

        //Todos los eventos a continuación se encargan de los sliders para ajustar la imagen, tanto en la cámara del cuestionador como en la Little View.
        private void slidersaturation_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds only the little view's saturation filter, so moving one slider leaves the
            // other three filters untouched. As in littleviewvideoproperties, the value is written
            // into saturationnormal.
            if (saturationviewfilter != null)
            {
                saturationviewfilter = null;
            }
            saturationnormal = littleproperties.slidersaturation.Value;
            littleproperties.labelsaturation.Text = Convert.ToString(littleproperties.slidersaturation.Value);
            saturationviewfilter = new SaturationCorrection(saturationnormal / 100f);
        }
        private void sliderGama_ValueChanged(object sender, EventArgs e)
        {
            // The little view's gamma is the slider value divided by 100.0, so 80 gives 0.8.
            if (gammaviewfilter != null)
            {
                gammaviewfilter = null;
            }
            gamaview = littleproperties.sliderGama.Value;
            littleproperties.labelgama.Text = Convert.ToString(littleproperties.sliderGama.Value);
            gammaviewfilter = new AForge.Imaging.Filters.GammaCorrection(gamaview / 100.0);
        }
        private void slidercontrast_ValueChanged(object sender, EventArgs e)
        {
            // The little view's contrast is passed unscaled, like the main camera's.
            if (contrastviewfilter != null)
            {
                contrastviewfilter = null;
            }
            contrastview = littleproperties.slidercontrast.Value;
            littleproperties.label3contrast.Text = Convert.ToString(littleproperties.slidercontrast.Value);
            contrastviewfilter = new ContrastCorrection(contrastview);
        }
        private void sliderbrightness_ValueChanged(object sender, EventArgs e)
        {
            // The little view's brightness is passed unscaled as well, replacing only
            // brightnessviewfilter.
            if (brightnessviewfilter != null)
            {
                brightnessviewfilter = null;
            }
            brightnessview = littleproperties.sliderbrightness.Value;
            littleproperties.label1brightness.Text = Convert.ToString(littleproperties.sliderbrightness.Value);
            brightnessviewfilter = new BrightnessCorrection(brightnessview);
        }
        private void tracksaturation_ValueChanged(object sender, EventArgs e)
        {
            
            // This is the main-camera counterpart of slidersaturation_ValueChanged. It writes the
            // same saturationnormal field and replaces only saturationfilter.
            if (saturationfilter != null)
            {
                saturationfilter = null;
            }
            saturationnormal = configurationwindow.tracksaturation.Value;
            configurationwindow.labelsaturation.Text = Convert.ToString(configurationwindow.tracksaturation.Value);
            saturationfilter = new SaturationCorrection(saturationnormal / 100f);
        }
        private void trackGama_ValueChanged(object sender, EventArgs e)
        {
            // The main camera's gamma uses the same 100.0 divisor as in cameravideoproperties, so
            // a trackbar value of 250 gives 2.5.
            if (gamafilter != null)
            {
                gamafilter = null;
            }
            gamanormal = configurationwindow.trackGama.Value;
            configurationwindow.labelgama.Text = Convert.ToString(configurationwindow.trackGama.Value);
            gamafilter = new AForge.Imaging.Filters.GammaCorrection(gamanormal / 100.0);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The little-view properties form is held in a field and only made visible here, not
            // created, so it keeps its slider values between openings.
            littleproperties.Visible = true;
            littleproperties.Focus();
        }
        private void trackContrast_ValueChanged(object sender, EventArgs e)
        {
            // The main camera's contrast is replaced on each trackbar move, using the raw value.
            if (contrastfilter != null)
            {
                contrastfilter = null;
            }

            contrastnormal = configurationwindow.trackContrast.Value;
            configurationwindow.labelcontrast.Text = Convert.ToString(configurationwindow.trackContrast.Value);
            contrastfilter = new ContrastCorrection(contrastnormal);
        }
        private void trackBrightness_ValueChanged(object sender, EventArgs e)
        {
            // The main camera's brightness is replaced on each trackbar move, using the raw value.
            if (brightnessfilter != null)
            {
                brightnessfilter = null;
            }

            brightnessnormal = configurationwindow.trackBrightness.Value;
            configurationwindow.labelbrightness.Text = Convert.ToString(configurationwindow.trackBrightness.Value);
            brightnessfilter = new BrightnessCorrection(brightnessnormal);
        }

        #endregion

        #region Setter de el valor del contador regresivo
        /// <summary>
        /// Saves the countdown length when the box loses focus. Text that is not a whole number, or
        /// is too large for an int, is not saved, and the countdown falls back to the saved value.
        /// </summary>
        private void countdown_LostFocus(object sender, EventArgs e)
        {
            // TryParse uses the default integer style, which accepts a leading sign and
            // surrounding spaces. So " 10 " saves 10, "-5" and "0" are saved as they are, and
            // "10s" or "2.5" are skipped. Save persists the settings so the value is read back on
            // later runs.
            Int32 countvalue;
            if (Int32.TryParse(this.configurationwindow.countdown.Text, out countvalue))
            {
                Settings.Default.countdownvalue = countvalue;
                Settings.Default.Save();
            }
        }

        public static void SetOwner(System.Windows.Forms.Form form, Window owner)
        {
            // Writes the WPF window's handle into the form's native window at index -8 through
            // SetWindowLong. HandleRef keeps the form from being collected while the native call
            // runs, and reading form.Handle creates the form's window if it does not exist yet.
            // The WPF window must already have its own window, because WindowInteropHelper.Handle
            // is zero before that. ToInt32 narrows the handle to 32 bits.
            var helper = new WindowInteropHelper(owner);
            SetWindowLong(new System.Runtime.InteropServices.HandleRef(form, form.Handle), -8, helper.Handle.ToInt32());
        }
        #endregion
    }
}
