using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lansalin
{
    /// <summary>
    /// The six picture slots. A slot checked in groupBoximage is drawn as an overlay of one grid
    /// cell (widthreference by heightreference) at xposition, yposition; a slot checked in
    /// groupBoxmain covers the whole frame. lrecording fills the two position lists.
    /// </summary>
    public partial class MainImageSourceList : System.Windows.Forms.Form
    {
        public string file1, file2, file3, file4, file5, file6;
        public Image im1, im2, im3, im4, im5, im6;
        /// <summary>
        /// Grid divisions: the overlay is width / widthreference by height / heightreference.
        /// Never 0.
        /// </summary>
        public int widthreference = 3;
        public int heightreference = 3;
        public int xposition;
        public int yposition;
        public bool languageenglish;
        public bool languageespanol;

        public MainImageSourceList()
        {
            InitializeComponent();
            comboBoxwidthreference.SelectedIndex = 1;
            comboBoxheightreference.SelectedIndex = 1;
        }

        public void LoadLanguage()
        {
            if (languageespanol)
            {
                this.Text = "Imágenes";
                this.buttonimage1.Text = "Imagen 1...";
                this.buttonimage2.Text = "Imagen 2...";
                this.buttonimage3.Text = "Imagen 3...";
                this.buttonimage4.Text = "Imagen 4...";
                this.buttonimage5.Text = "Imagen 5...";
                this.buttonimage6.Text = "Imagen 6...";
                this.groupBoximage.Text = "Imagen superpuesta (ocupa una celda de la cuadrícula)";
                this.groupBoxmain.Text = "Imagen principal (cubre todo el cuadro)";
                this.labelxposition.Text = "Posición X:";
                this.labelyposition.Text = "Posición Y:";
                this.labelwidthreference.Text = "Columnas:";
                this.labelheightreference.Text = "Filas:";
            }
        }

        /// <summary>
        /// Picks an image file for the slot of the pressed button into fileN and imN and shows it.
        /// </summary>
        private void buttonimage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = (languageespanol ? "Imágenes" : "Images") + "|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string file = dialog.FileName;
                Image picture = Image.FromFile(file);
                if (sender == buttonimage1) { file1 = file; im1 = picture; imageone.Image = picture; }
                if (sender == buttonimage2) { file2 = file; im2 = picture; imagetwo.Image = picture; }
                if (sender == buttonimage3) { file3 = file; im3 = picture; imagethree.Image = picture; }
                if (sender == buttonimage4) { file4 = file; im4 = picture; imagefour.Image = picture; }
                if (sender == buttonimage5) { file5 = file; im5 = picture; imagefive.Image = picture; }
                if (sender == buttonimage6) { file6 = file; im6 = picture; imagesix.Image = picture; }
            }
        }

        private void textBoxxposition_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (int.TryParse(textBoxxposition.Text, out value))
            {
                xposition = value;
            }
        }

        private void textBoxyposition_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (int.TryParse(textBoxyposition.Text, out value))
            {
                yposition = value;
            }
        }

        private void comboBoxwidthreference_SelectedIndexChanged(object sender, EventArgs e)
        {
            widthreference = Convert.ToInt32(comboBoxwidthreference.SelectedItem);
        }

        private void comboBoxheightreference_SelectedIndexChanged(object sender, EventArgs e)
        {
            heightreference = Convert.ToInt32(comboBoxheightreference.SelectedItem);
        }

        /// <summary>
        /// The close box only hides the form, so lrecording can show it again.
        /// </summary>
        private void MainImageSourceList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
