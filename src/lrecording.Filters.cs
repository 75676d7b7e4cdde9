/*
 * Supplies the filter controls of the lrecording window. Hover handlers write an English or
 * Spanish hint into textBlock1 and put back the default prompt when the pointer leaves. Click
 * handlers pick one image filter, and ChangeImage paints the overlay pictures chosen in
 * selectedimages onto a bitmap. Each Add method follows one pattern: it clears every other
 * filter's flag, drops that filter's object where it has one and re-enables its button, then
 * creates its own AForge filter, sets its flag and disables its own button. The new choice
 * therefore replaces whichever filter of this set was selected before. The flags, filter objects
 * and buttons are shared class state, and these methods keep them in step with each other.
 */
using System;
using System.CodeDom.Compiler;
using System.Media;
using NAudio.Wave;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using AForge.Video;
using System.Drawing;
using AForge.Controls;
using SharpAvi;
using SharpAvi.Output;
using AForge.Imaging.Filters;
using System.Resources;

namespace Lansalin
{
    public partial class lrecording : Window 
    {
        #region Buttons
        /// <summary>
        /// Puts the Convolution filter hint into textBlock1, the status block shared by every hover
        /// handler, while the pointer is over edgebtn.
        /// </summary>
        private void edgebtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The two language checks are separate ifs, not if/else. If both flags are set, the
            // Spanish text, written second, is what stays. If neither is set, textBlock1 keeps
            // whatever it showed before.
            if (languageenglish)
            {
                textBlock1.Text = "Add Convolution filter (HotKey: Control + 5)";
            }

            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro Convolución (Teclas: Control + 5)";
            }
        }

        /// <summary>
        /// Puts the default prompt back when the pointer leaves histogrambtn. The same two strings
        /// appear word for word in the three leave handlers below, so a change to the prompt has to
        /// be made in all four.
        /// </summary>
        private void histogrambtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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
        /// Restores the default prompt after the hue modifier hint.
        /// </summary>
        private void huemodifierbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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
        /// Restores the default prompt after the invert hint.
        /// </summary>
        private void inverttwobtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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
        /// Restores the default prompt after the rotate channels hint.
        /// </summary>
        private void rotatechannelsbtn_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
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
        /// PreviewMouseLeftButtonDown is a tunnelling event, so AddHistogramFilter runs as soon as
        /// the left button goes down, before any bubbling handler or Click. AddHistogramFilter
        /// disables histogrambtn, and a disabled WPF button gets no mouse input, so it cannot be
        /// pressed again while histogram equalisation stays selected.
        /// </summary>
        private void histogrambtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            AddHistogramFilter();
        }

        /// <summary>
        /// Selects the hue modifier. AddHueModifierFilter disables huemodifierbtn until some other
        /// Add method re-enables it.
        /// </summary>
        private void huemodifierbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            AddHueModifierFilter();
        }

        /// <summary>
        /// Calls AddInvertFilter, which sets inverttwofilter and inverttwobool and disables
        /// inverttwobtn. The separate invertfilter flag and invertbtn are only cleared by that
        /// call.
        /// </summary>
        private void inverttwobtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            AddInvertFilter();
        }

        /// <summary>
        /// Selects RotateChannels. rotatechannelsbtn stays disabled until another Add method or
        /// AddNoneFilter runs.
        /// </summary>
        private void rotatechannelsbtn_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            AddRotateChannels();
        }
        #endregion

        #region Buttons effects
        /// <summary>
        /// Histogram hint shown while hovering histogrambtn. histogrambtn_MouseLeave above replaces
        /// it with the default prompt.
        /// </summary>
        private void histogrambtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (languageenglish)
            {
                textBlock1.Text = "Add Histogram filter (HotKey: Control + 6)";
            }

            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro Histograma (Teclas: Control + 6)";
            }
        }

        /// <summary>
        /// Hue modifier hint for huemodifierbtn. huemodifierbtn_MouseLeave undoes it.
        /// </summary>
        private void huemodifierbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (languageenglish)
            {
                textBlock1.Text = "Add Hue Modifier filter (HotKey: Control + 7)";
            }

            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro Modificador de tonalidad (Teclas: Control + 7)";
            }
        }

        /// <summary>
        /// Invert hint for inverttwobtn, the button whose click runs AddInvertFilter.
        /// </summary>
        private void inverttwobtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

            if (languageenglish)
            {
                textBlock1.Text = "Add Invert filter (HotKey: Control + 8)";
            }

            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro Inversión de Colores (Teclas: Control + 9)";
            }
        }

        /// <summary>
        /// Rotate channels hint for rotatechannelsbtn. rotatechannelsbtn_MouseLeave undoes it.
        /// </summary>
        private void rotatechannelsbtn_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (languageenglish)
            {
                textBlock1.Text = "Add Rotate Channels filter (HotKey: Control + 9)";
            }

            if (languagespanish)
            {
                textBlock1.Text = "Agregar Filtro rotación de canales (Teclas: Control + 9)";
            }
        }

        #endregion

        /// <summary>
        /// Paints overlay pictures onto newimage in place and returns nothing. When permise is true
        /// the bitmap is left untouched. Each overlay is stretched into the rectangle 0, 0, width,
        /// height, so width and height should match newimage's size. If they are smaller, the
        /// overlay covers only the top-left part of the frame; if they are larger, the part past
        /// the bitmap's edge is cut off.
        /// </summary>
        public void ChangeImage(Bitmap newimage, Int32 width,Int32 height, Boolean permise)
        {
            //Este método es para abrir las imágenes seleccionadas de utilerías
            if (!permise)
            {
                // Graphics.FromImage draws straight into newimage's pixels. GDI+ throws here when
                // newimage has an indexed pixel format, so callers have to pass a non-indexed
                // bitmap. The using block releases the Graphics object once all slots are drawn.
                using(Graphics graphics = Graphics.FromImage(newimage))
                {
                    // Every checked slot whose image is loaded gets drawn, from slot 1 through
                    // slot 6. Each one covers the whole frame, so where several are checked, a
                    // later slot hides an earlier one unless its picture has transparency. The
                    // guard tests imN, but the picture actually drawn is read again from the fileN
                    // path on each call and released once drawn. Image.FromFile throws if that
                    // file is gone or is not a readable image.
                    if(selectedimages.radioButtonm1.Checked && selectedimages.im1!=null)
                    {
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file1))
                        {
                            // A destination rectangle makes DrawImage scale the picture to fit
                            // without keeping its aspect ratio. For example, a 320 by 240 picture
                            // with width 640 and height 480 is scaled by two on both axes, while a
                            // square picture on that frame comes out stretched wider.
                            graphics.DrawImage(picture, new System.Drawing.Rectangle(0, 0, width, height));
                        }
                    }
                    if (selectedimages.radioButtonm2.Checked && selectedimages.im2 != null)
                    {
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file2))
                        {
                            graphics.DrawImage(picture, new System.Drawing.Rectangle(0, 0, width, height));
                        }
                    }
                    if (selectedimages.radioButtonm3.Checked && selectedimages.im3 != null)
                    {
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file3))
                        {
                            graphics.DrawImage(picture, new System.Drawing.Rectangle(0, 0, width, height));
                        }
                    }
                    if (selectedimages.radioButtonm4.Checked && selectedimages.im4 != null)
                    {
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file4))
                        {
                            graphics.DrawImage(picture, new System.Drawing.Rectangle(0, 0, width, height));
                        }
                    }
                    if (selectedimages.radioButtonm5.Checked && selectedimages.im5 != null)
                    {
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file5))
                        {
                            graphics.DrawImage(picture, new System.Drawing.Rectangle(0, 0, width, height));
                        }
                    }
                    if (selectedimages.radioButtonm6.Checked && selectedimages.im6 != null)
                    {
                        using (System.Drawing.Image picture = System.Drawing.Image.FromFile(selectedimages.file6))
                        {
                            graphics.DrawImage(picture, new System.Drawing.Rectangle(0, 0, width, height));
                        }
                    }
                    graphics.Save();
                }
            }
        }

        #region AddFilters
        /// <summary>
        /// Selects the AForge Sepia filter. The body first undoes every other selection in a fixed
        /// order, then sets up Sepia. The Add methods below repeat the same reset blocks minus
        /// their own, so adding a new filter means adding its reset block to each of them and to
        /// AddNoneFilter.
        /// </summary>
        public void AddSepiaFilter()
        {
            //Este es un método para habilitar y deshabilitar los filtros a personalizar
            if (ycbcrbooltwo)
            {
                // The ycbcr, sharpen, homogeneity, difference, mirror and jitter blocks are
                // guarded by their flag. A filter object left non-null while its flag is false is
                // not dropped by them.
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                // ycbcrbool belongs with YCbCrLinearbtn, and ycbcrbooltwo above with
                // YCbCrfilteringtwo. Each block leaves its object null, so code that applies these
                // filters must check for null.
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            // Homogeneity and difference only have their flag cleared and their button re-enabled
            // here. No filter object is dropped for them.
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                // The mirror selection is tied to sobeledgebtn, not to a button of its own name.
                // Clearing it here makes sobeledgebtn clickable again.
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            // From here on, most guards test the filter object instead of its flag. The flag is
            // cleared only when the object exists, so each flag has to be set and cleared together
            // with its object for these resets to take effect.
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
            // invertfilter is a plain bool paired with invertbtn and has no filter object.
            // inverttwofilter, further down, holds an AForge Invert instance.
            if (invertfilter)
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
            // inverttwofilter is the object created by AddInvertFilter, and inverttwobtn is its
            // button.
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true; ;
            }
            // The convolution object is paired with edgebool and edgebtn, the same names
            // AddConvolutionFilter sets.
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            // Clearing nonefilterbool marks that a real filter is chosen. Only AddNoneFilter sets
            // it back to true.
            nonefilterbool = false;
            // There is no reset block for sepiafilter above because it is overwritten here anyway.
            sepiafilter = new AForge.Imaging.Filters.Sepia();
            // Disabling sepiabtn keeps Sepia from being chosen again while it is active. Only the
            // sepiafilter != null block in another Add method or in AddNoneFilter enables it
            // again.
            sepiabtn.IsEnabled = false;
            sepiabool = true;
        }

        /// <summary>
        /// Same reset-then-set pattern as AddSepiaFilter.
        /// </summary>
        public void AddErosionFilter()
        {

            // Selects AForge Erosion. With the parameterless constructor it uses a 3 by 3
            // structuring element and replaces each pixel with the smallest value in its
            // neighbourhood. As a result, dark areas grow and thin bright lines shrink or vanish.
            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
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
            if (invertfilter)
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
                inverttwobtn.IsEnabled = true; ;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }

            nonefilterbool = false;
            // The erosionfilter reset block is left out above.
            erosionfilter = new AForge.Imaging.Filters.Erosion();
            // A repeated call creates a fresh Erosion object that replaces the previous one, and
            // the button simply stays disabled.
            erosionbtn.IsEnabled = false;
            erosionbool = true;
        }

        /// <summary>
        /// Selects Gaussian blur. Here the rotate block runs last instead of near the top. Each
        /// reset block touches only its own flag, object and button, so their order does not change
        /// the result.
        /// </summary>
        public void AddGaussianBlurFilter()
        {

            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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
            if (grayfilter != null)
            {
                graybool = false;
                grayfilter = null;
                Grayscalebtn.IsEnabled = true;
            }
            if (invertfilter)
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
                inverttwobtn.IsEnabled = true; ;
            }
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

            nonefilterbool = false;
            // GaussianBlur(4, 11) means sigma 4.0 with an 11 by 11 kernel. Each output pixel is a
            // weighted average of the 121 pixels around it, reaching (11 - 1) / 2 = 5 pixels out
            // on each side. A larger sigma or size gives a stronger blur at a higher cost per
            // image.
            gaussianfilter = new AForge.Imaging.Filters.GaussianBlur(4, 11);
            Gaussianbtn.IsEnabled = false;
            gaussianbool = true;
        }

        /// <summary>
        /// Selects grayscale conversion. The reset blocks match AddSepiaFilter, with grayfilter's
        /// own block left out and the rotate block moved to the end.
        /// </summary>
        public void AddGrayScaleFilter()
        {

            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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

            if (invertfilter)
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
                inverttwobtn.IsEnabled = true; ;
            }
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
            nonefilterbool = false;
            // The three coefficients weight red, green and blue and add up to 1.0, so results stay
            // within 0 to 255. For example, red 100, green 200 and blue 50 give 21.25 + 143.08 +
            // 3.605 = 167.935, stored as one byte of about 167. AForge returns this result as an 8
            // bits per pixel image, so code applying it must accept that format.
            grayfilter = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
            Grayscalebtn.IsEnabled = false;
            graybool = true;
        }

        /// <summary>
        /// Clears every selection in this set and re-enables each button whose filter was chosen,
        /// then marks the no-filter state. Unlike the other Add methods, it disables no button and
        /// creates no filter object.
        /// </summary>
        public void AddNoneFilter()
        {

            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
            }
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
            if (invertfilter)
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
                inverttwobtn.IsEnabled = true; ;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }

            // This is the only place shown that sets nonefilterbool to true; every other Add
            // method clears it.
            nonefilterbool = true;

        }

        /// <summary>
        /// Selects edge detection. The filter is stored in the field named convolution and tracked
        /// by edgebool and edgebtn, the button whose hover hint calls it the Convolution filter.
        /// </summary>
        public void AddConvolutionFilter()
        {
            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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
            if (invertfilter)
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
                inverttwobtn.IsEnabled = true; ;
            }
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }

            nonefilterbool = false;
            // AForge Edges is a convolution with a fixed small kernel whose weights cancel out.
            // Areas of sharp change stay bright and flat areas turn dark. It takes no parameters,
            // so its strength cannot be tuned here.
            convolution = new AForge.Imaging.Filters.Edges();
            edgebool = true;
            edgebtn.IsEnabled = false;
        }



        /// <summary>
        /// Selects histogram equalisation. The reset blocks are as in AddSepiaFilter, without
        /// histogramfilter's own.
        /// </summary>
        public void AddHistogramFilter()
        {
            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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
            if (invertfilter)
            {
                invertfilter = false;
                invertbtn.IsEnabled = true;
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
                inverttwobtn.IsEnabled = true; ;
            }
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            nonefilterbool = false;
            // HistogramEqualization remaps intensities so their cumulative histogram becomes close
            // to linear, which stretches contrast. The mapping is worked out from each image it is
            // applied to, so overall brightness can shift from one image to the next.
            histogramfilter = new AForge.Imaging.Filters.HistogramEqualization();
            histogrambool = true;
            histogrambtn.IsEnabled = false;
        }

        /// <summary>
        /// Selects the hue modifier. The reset blocks are as in AddSepiaFilter, without huefilter's
        /// own.
        /// </summary>
        public void AddHueModifierFilter()
        {


            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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
            if (invertfilter)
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
           
            if (inverttwofilter != null)
            {
                inverttwobool = false;
                inverttwofilter = null;
                inverttwobtn.IsEnabled = true; ;
            }
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            nonefilterbool = false;
            // HueModifier(180) sets the hue of every pixel to 180 degrees in HSL, keeping
            // saturation and luminance. A saturated red pixel therefore becomes cyan, while gray
            // pixels, which have zero saturation, look unchanged. AForge accepts hue values from 0
            // to 359.
            huefilter = new AForge.Imaging.Filters.HueModifier(180);
            huemodifierbool = true;
            huemodifierbtn.IsEnabled = false;
        }

        /// <summary>
        /// Selects AForge Invert through inverttwofilter. It also clears the separate invertfilter
        /// flag and re-enables invertbtn, so after this call only the inverttwo selection of the
        /// two is set.
        /// </summary>
        public void AddInvertFilter()
        {
            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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
            // This block clears the bool invertfilter paired with invertbtn, not the
            // inverttwofilter object created at the end of this method.
            if (invertfilter)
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
            
            if (rotatefilter != null)
            {
                rotatefilterbool = false;
                rotatefilter = null;
                rotatechannelsbtn.IsEnabled = true;
            }
            if (convolution != null)
            {
                edgebool = false;
                convolution = null;
                edgebtn.IsEnabled = true;
            }
            nonefilterbool = false;
            // Invert replaces each channel value v with 255 - v, so red 200, green 30, blue 0
            // becomes 55, 225, 255. Applying it twice gives back the original image.
            inverttwofilter = new AForge.Imaging.Filters.Invert();
            inverttwobool = true;
            inverttwobtn.IsEnabled = false;
        }


        /// <summary>
        /// Selects RotateChannels. The reset blocks are as in AddSepiaFilter, without
        /// rotatefilter's own, and here the convolution block comes last.
        /// </summary>
        public void AddRotateChannels()
        {
            if (ycbcrbooltwo)
            {
                YCbCrfilteringtwo.IsEnabled = true;
                ycbcrbooltwo = false;
                ycbcrfiltertwo = null;
            }
            if (ycbcrbool)
            {
                YCbCrLinearbtn.IsEnabled = true;
                ycbcrbool = false;
                ycbcrfilter = null;
            }
            if (sharpenbool)
            {
                sharpenbtn.IsEnabled = true;
                sharpenbool = false;
                sharpenfilter = null;
            }
            if (homogeneitybool)
            {
                homogeneitybtn.IsEnabled = true;
                homogeneitybool = false;
            }
            if (differencebool)
            {
                differencebtn.IsEnabled = true;
                differencebool = false;
            }

            if (mirrorbool)
            {
                sobeledgebtn.IsEnabled = true;
                mirrorbool = false;
                mirrorfilter = null;
            }
            if (jitterbool)
            {
                jitterbtn.IsEnabled = true;
                jitterbool = false;
                jitterfilter = null;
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
            if (invertfilter)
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
            nonefilterbool = false;
            // RotateChannels moves each channel one place: red takes the old green, green the old
            // blue and blue the old red. A pixel of 10, 20, 30 becomes 20, 30, 10, and three
            // passes give the original back.
            rotatefilter = new AForge.Imaging.Filters.RotateChannels();
            rotatefilterbool = true;
            // rotatechannelsbtn stays disabled until the rotatefilter != null block in another Add
            // method or in AddNoneFilter enables it again.
            rotatechannelsbtn.IsEnabled = false;

        }
       #endregion
    }
}
