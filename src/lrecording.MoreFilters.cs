/*
 * Holds the video window's effect selector and its help-text handlers. Seventeen image effects can
 * each be chosen, but only one is active at a time. The eight Add methods here each turn off the
 * other sixteen: they clear the effect's flag, drop any filter object it holds and re-enable its
 * button. Then they mark their own effect active with a flag, and with a new AForge filter object
 * for six of them, and disable their own button. Checkbox handlers copy their checked state into
 * boolean fields, and mouse enter and leave handlers write the text block in English or Spanish.
 */
using System;
using System.IO;

using System.Windows;
using System.Windows.Input;

using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Controls;

using System.Drawing.Imaging;

using System.Media;


using NAudio.Wave;


using AForge.Imaging.Filters;

using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace Lansalin
{
    public partial class lrecording : Window
    {

       /// <summary>
       /// Selects the negative effect, the only one of the eight Add methods that is public, and
       /// clears all sixteen other effects. Unlike most others it creates no filter object:
       /// invertfilter is a plain bool here, and its button is the one it disables.
       /// </summary>
       public void AddNegativeFilter()
        {
            // Each of these blocks is independent and only touches its own effect, so their order
            // does not change the result; any effect that was not active is simply skipped.
            if (ycbcrbooltwo == true)
            {

                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            // Several effects are detected through their bool flag and others, from erosion
            // onward, through their filter field being non-null. The flag and field of each effect
            // must therefore be kept in step, because a set flag with a null field would not be
            // cleared here.
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                // Homogeneity and difference keep only a flag and no filter field, so only the
                // flag and button are reset for them.
                homogeneitybool = false;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            // From here on, an effect counts as active when its filter object exists. Nulling the
            // field and resetting its flag together keeps both views of the state consistent.
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            // The edge effect is held in a field named convolution rather than in an edge-named
            // filter, with edgebool as its flag and edgebtn as its button.
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            // Clearing nonefilterbool records that a concrete effect is now chosen. Every Add
            // method does the same just before it activates its own effect.
            nonefilterbool = false;
            // Setting the flag and disabling the button are done last, after all other effects are
            // cleared. The disabled button then keeps the user from choosing this effect again
            // while it is already active.
            invertfilter = true;
            invertbtn.IsEnabled = false;
        }

        /// <summary>
        /// Activates the YCbCr linear correction. It first clears the sixteen other effects,
        /// including the negative flag, then builds a fresh YCbCrLinear filter.
        /// </summary>
        private void AddYcbcrLinearFilter()
        {
             // The checks run in a different order than in AddNegativeFilter, but each block
             // affects only its own effect, so the outcome is the same.
             if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            // The negative effect has no filter object, so only its bool is cleared and its button
            // re-enabled.
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            if (ycbcrbooltwo == true)
            {

                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            // No check clears ycbcrfilter itself, so calling this again while it is active just
            // replaces the object with a new one; normally the disabled button prevents that.
            nonefilterbool = false;
            // A new filter is built on each activation, so no earlier settings carry over from a
            // previous use.
            ycbcrfilter = new YCbCrLinear();
            // Narrows the input Cb range so it stretches linearly over the output range. With the
            // output Cb at its default of -0.5 to 0.5, an input Cb of 0.15 maps to -0.5 + (0.15 +
            // 0.3) / 0.6 × 1.0 = 0.25. Values beyond ±0.3 reach the output limits.
            ycbcrfilter.InCb = new AForge.Range(-0.3f, 0.3f);
            ycbcrbool = true;
            // The button is disabled only after the filter and flag are set, so a disabled button
            // always matches an active effect.
            YCbCrLinearbtn.IsEnabled = false;

        }

        /// <summary>
        /// Activates YCbCr range filtering after clearing the sixteen other effects, including the
        /// linear YCbCr one. The two YCbCr effects use separate fields, flags and buttons and are
        /// exclusive like all the others.
        /// </summary>
        private void Addycbcrfiltertwo()
        {
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            // Clearing the linear YCbCr effect here is needed because the two YCbCr filters are
            // held in different fields and would otherwise both stay set.
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            nonefilterbool = false;
            // YCbCrFiltering keeps pixels whose Y, Cb and Cr all fall inside the set ranges.
            // Pixels outside are treated by the filter's fill settings, which are left at their
            // defaults here.
            ycbcrfiltertwo = new YCbCrFiltering();
            // Only Cb from -0.2 to 0.0 passes. For example, a pixel with Cb -0.1 passes this test,
            // while one with Cb 0.05 is outside.
            ycbcrfiltertwo.Cb = new AForge.Range(-0.2f, 0.0f);
            // Cr must also lie in 0.26 to 0.5. A pixel with Cb -0.1 and Cr 0.3 is kept, while Cb
            // -0.1 with Cr 0.2 fails this test and is treated as outside.
            ycbcrfiltertwo.Cr = new AForge.Range(0.26f, 0.5f);
            ycbcrbooltwo = true;
            YCbCrfilteringtwo.IsEnabled = false;
        }

        /// <summary>
        /// Activates sharpening after clearing the sixteen other effects, then creates a Sharpen
        /// filter with its default kernel.
        /// </summary>
        private void AddsharpenFilter()
        {
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            if (ycbcrbooltwo == true)
            {

                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            nonefilterbool = false;
            // Sharpen needs no settings here; the object alone represents the active effect
            // together with sharpenbool.
            sharpenfilter = new Sharpen();
            sharpenbool = true;
            sharpenbtn.IsEnabled = false;
        }

        /// <summary>
        /// Activates the homogeneity edge effect. Unlike most effects it creates no filter object
        /// here, so homogeneitybool alone marks it active.
        /// </summary>
        private void AddhomogeneityFilter()
        {
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            if (ycbcrbooltwo == true)
            {

                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            // Only the flag and the button change for this effect. Whatever applies it must work
            // from homogeneitybool, since no homogeneity field is set in this method.
            nonefilterbool = false;
            homogeneitybool = true;
            homogeneitybtn.IsEnabled = false;
        }

        /// <summary>
        /// Activates the difference edge effect. Like homogeneity it sets only a flag and disables
        /// its button after clearing the sixteen other effects.
        /// </summary>
        private void AdddifferenceFilter()
        {
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            // Homogeneity and difference are the two flag-only effects, so each of them must clear
            // the other here explicitly or both flags would stay true.
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (ycbcrbooltwo == true)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            nonefilterbool = false;
            // differencebool is the only record that this effect is active, so resetting it is the
            // only way another Add method turns it off.
            differencebool = true;
            differencebtn.IsEnabled = false;
        }

        /// <summary>
        /// Activates the mirror effect after clearing the sixteen others. Its flag is mirrorbool,
        /// but its button is the control named sobeledgebtn, which every Add method re-enables when
        /// it clears mirrorbool.
        /// </summary>
        private void AddMirrorFilter()
        {
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            if (ycbcrbooltwo == true)
            {

                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (jitterbool == true)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            nonefilterbool = false;
            // AForge's Mirror takes the X and Y mirroring switches in that order, so this instance
            // mirrors on one axis only.
            mirrorfilter = new AForge.Imaging.Filters.Mirror(false, true);
            mirrorbool = true;
            // The mirror effect's button is sobeledgebtn. Its hover text further down describes
            // the mirror filter, which matches this use.
            sobeledgebtn.IsEnabled = false;
        }

        /// <summary>
        /// Activates the jitter effect after clearing the sixteen other effects. It builds a Jitter
        /// filter and marks it active with jitterbool.
        /// </summary>
        private void Addjitterfilter()
        {
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (erosionfilter != null)
            {
                erosionbool = false;
                erosionfilter = null;
                erosionbtn.IsEnabled = true;
            }
            if (sepiafilter != null)
            {
                sepiabool = false;
                sepiafilter = null;
                sepiabtn.IsEnabled = true;
            }
            if (gaussianfilter != null)
            {
                gaussianbool = false;
                gaussianfilter = null;
                Gaussianbtn.IsEnabled = true;
            }
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter == true)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
            }
            if (histogramfilter != null)
            {
                histogrambool = false;
                histogramfilter = null;
                histogrambtn.IsEnabled = true;
            }
            if (huefilter != null)
            {
                huemodifierbool = false;
                huefilter = null;
                huemodifierbtn.IsEnabled = true;
            }
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            if (ycbcrbooltwo == true)
            {

                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool == true)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool == true)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool == true)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool == true)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }
            if (mirrorbool == true)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            nonefilterbool = false;
            // Jitter's constructor argument is the radius in pixels, so pixels are displaced by up
            // to 4 pixels in each direction.
            jitterfilter = new Jitter(4);
            jitterbool = true;
            jitterbtn.IsEnabled = false;
        }

        #region "events"

        /// <summary>
        /// The checked and unchecked handlers below keep textcomplement, mainimagecomplement and
        /// imageaddoncomplement equal to their checkboxes. Each pair must both be wired, or a field
        /// stays stuck after the user unticks the box.
        /// </summary>
        private void activatetextcomplements_Checked(object sender, RoutedEventArgs e)
        {
            textcomplement = true;
        }

        private void activatemainimagecomplements_Checked(object sender, RoutedEventArgs e)
        {
            mainimagecomplement = true;
        }

        /// <summary>
        /// Sets imageaddoncomplement from the checkbox; the matching unchecked handler below sets
        /// it back to false.
        /// </summary>
        private void activateimageaddon_Checked(object sender, RoutedEventArgs e)
        {
            imageaddoncomplement = true;
        }

        private void activateimageaddon_Unchecked(object sender, RoutedEventArgs e)
        {
            imageaddoncomplement = false;
        }

        private void activatemainimagecomplements_Unchecked(object sender, RoutedEventArgs e)
        {
            mainimagecomplement = false;
        }

        private void activatetextcomplements_Unchecked(object sender, RoutedEventArgs e)
        {
            textcomplement = false;
        }

        /// <summary>
        /// selectedimages uses the Windows Forms Visible property rather than WPF Visibility, so it
        /// is a Forms control or form.
        /// </summary>
        private void picturescomplements_Click(object sender, RoutedEventArgs e)
        {
            selectedimages.Visible = true;
            // Focus is called after Visible is set because a Windows Forms control that is not
            // visible cannot take focus.
            selectedimages.Focus();
        }

        #endregion

        #region "Controls Events"

        /// <summary>
        /// Each hover pair sets textBlock1 to a short description on enter and restores the general
        /// hint on leave. The language flags are tested in separate if statements, not if/else, so
        /// if both were true the Spanish text, written last, wins; if neither is true the text is
        /// left unchanged.
        /// </summary>
        private void textboxsnapshot_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "File Name for every snapshot.";
            }
            // Tested separately from the English flag rather than as an else branch, so this text
            // overwrites the English one whenever both flags are set.
            if (languagespanish)
            {
                textBlock1.Text = "Nombre predeterminado para las fotos.";
            }
        }

        /// <summary>
        /// Restores the general hint that every leave handler writes. The same two strings are
        /// repeated in each leave handler, so a wording change must be made in all of them.
        /// </summary>
        private void textboxsnapshot_MouseLeave(object sender, MouseEventArgs e)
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

        private void textboxvideoname_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "File Name for every recording process.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Nombre predeterminado para la grabación.";
            }
        }

        private void textboxvideoname_MouseLeave(object sender, MouseEventArgs e)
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
        /// windowsFormsHost2 hosts the snapshot view according to its hint text; the numbered hosts
        /// are told apart only by the messages given here.
        /// </summary>
        private void windowsFormsHost2_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Shows the current snapshot.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Muestra la foto tomada.";
            }
        }

        private void windowsFormsHost2_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint text for windowsFormsHost1, described as the main video view.
        /// </summary>
        private void windowsFormsHost1_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Shows the Main video View.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Muestra la captura de imagen principal.";
            }
        }

        private void windowsFormsHost1_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint text for windowsFormsHost3, described as the LittleView camera view.
        /// </summary>
        private void windowsFormsHost3_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Shows the LittleView Camera View.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Muestra la captura de LittleView.";
            }
        }

        private void windowsFormsHost3_MouseLeave(object sender, MouseEventArgs e)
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
        /// The English and Spanish messages differ in detail here; each language string stands
        /// alone and is not a translation kept in sync by code.
        /// </summary>
        private void propertiesaudiobtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "It let you establish the audio configuration.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Configuración de Audio.";
            }
        }

        private void propertiesaudiobtn_MouseLeave(object sender, MouseEventArgs e)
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

        private void propertiesvideobtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "It let you stablish the desire video resolution for Main View and Little View.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Configuración de video tanto para LittleView como para la imagen de video principal.";
            }
        }

        private void propertiesvideobtn_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for the LittleView start and stop button. It only changes text and does not touch
        /// addlittleview, which the checkbox handlers below set.
        /// </summary>
        private void littleviewbtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Start/Stop for LittleView mode.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Parar/Iniciar LittleView.";
            }
        }

        private void littleviewbtn_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for the recording status box, restored to the general message by the matching leave
        /// handler.
        /// </summary>
        private void Recordingbox_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "It shows the current status of the recording process.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Muestra el estado de la grabación.";
            }
        }

        private void Recordingbox_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for the pictures button, paired with the leave handler below in the same way as the
        /// other controls.
        /// </summary>
        private void pictures_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Quick Access to the pictures addon properties.";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Acceso a imagenes de adición.";
            }
        }

        private void pictures_MouseLeave(object sender, MouseEventArgs e)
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

        /// <summary>
        /// addlittleview follows the checkbox: true when checked, set back to false by the
        /// unchecked handler.
        /// </summary>
        private void activatelittleview_Checked(object sender, RoutedEventArgs e)
        {
            addlittleview = true;
        }

        private void activatelittleview_Unchecked(object sender, RoutedEventArgs e)
        {
            addlittleview = false;
        }

        /// <summary>
        /// The hotkeys named in these filter hints are plain text; the shown code contains no key
        /// binding, so changing a binding means updating these strings by hand.
        /// </summary>
        private void YCbCrLinearbtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add YCbCr Linear filter (HotKey: Control + U)";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro YCbCr Lineal (Teclas: Control + U)";
            }
        }

        private void YCbCrLinearbtn_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for the button that AddYcbcrFilterTwo disables while the range-filtering effect is
        /// active. A disabled button may not raise mouse events, so the hint may not show while its
        /// effect is active.
        /// </summary>
        private void YCbCrfilteringtwo_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add YCbCr Filtering filter (HotKey: Control + I)";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro YCbCr (Teclas: Control + I)";
            }
        }

        private void YCbCrfilteringtwo_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for sharpenbtn, the button that AddsharpenFilter disables and every other Add
        /// method re-enables.
        /// </summary>
        private void sharpenbtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add Sharpen filter (HotKey: Control + O)";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro de Enfoque (Teclas: Control + O)";
            }
        }

        private void sharpenbtn_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for the homogeneity edge button, one of the two flag-only effects.
        /// </summary>
        private void homogeneitybtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add Homogenity Edge Detector filter (HotKey: Control + P)";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro detector de homogeneidad de bordes (Teclas: Control + P)";
            }
        }

        private void homogeneitybtn_MouseLeave(object sender, MouseEventArgs e)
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
        /// Hint for the difference edge button, the other flag-only effect.
        /// </summary>
        private void differencebtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add Difference Edge Detector filter (HotKey: Control + H)";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro detector de diferencia de bordes (Teclas: Control + H)";
            }
        }

        private void differencebtn_MouseLeave(object sender, MouseEventArgs e)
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
        /// The hint for sobeledgebtn describes the mirror filter, matching AddMirrorFilter, which
        /// uses this button for the mirror effect.
        /// </summary>
        private void sobeledgebtn_MouseEnter(object sender, MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add Mirror filter (HotKey: Control + J)";
            }
            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro Espejo (Teclas: Control + J)";
            }
        }

        /// <summary>
        /// Restores the general hint for the mirror button, the last handler in this part of the
        /// class.
        /// </summary>
        private void sobeledgebtn_MouseLeave(object sender, MouseEventArgs e)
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
    }
}
