namespace Lansalin
{
    partial class MainImageSourceList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonimage1 = new System.Windows.Forms.Button();
            this.buttonimage2 = new System.Windows.Forms.Button();
            this.buttonimage3 = new System.Windows.Forms.Button();
            this.buttonimage4 = new System.Windows.Forms.Button();
            this.buttonimage5 = new System.Windows.Forms.Button();
            this.buttonimage6 = new System.Windows.Forms.Button();
            this.imageone = new System.Windows.Forms.PictureBox();
            this.imagetwo = new System.Windows.Forms.PictureBox();
            this.imagethree = new System.Windows.Forms.PictureBox();
            this.imagefour = new System.Windows.Forms.PictureBox();
            this.imagefive = new System.Windows.Forms.PictureBox();
            this.imagesix = new System.Windows.Forms.PictureBox();
            this.radioButtonimage1 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButtonm1 = new System.Windows.Forms.RadioButton();
            this.radioButtonm2 = new System.Windows.Forms.RadioButton();
            this.radioButtonm3 = new System.Windows.Forms.RadioButton();
            this.radioButtonm4 = new System.Windows.Forms.RadioButton();
            this.radioButtonm5 = new System.Windows.Forms.RadioButton();
            this.radioButtonm6 = new System.Windows.Forms.RadioButton();
            this.groupBoximage = new System.Windows.Forms.GroupBox();
            this.groupBoxmain = new System.Windows.Forms.GroupBox();
            this.labelxposition = new System.Windows.Forms.Label();
            this.textBoxxposition = new System.Windows.Forms.ComboBox();
            this.labelyposition = new System.Windows.Forms.Label();
            this.textBoxyposition = new System.Windows.Forms.ComboBox();
            this.labelwidthreference = new System.Windows.Forms.Label();
            this.comboBoxwidthreference = new System.Windows.Forms.ComboBox();
            this.labelheightreference = new System.Windows.Forms.Label();
            this.comboBoxheightreference = new System.Windows.Forms.ComboBox();
            this.groupBoximage.SuspendLayout();
            this.groupBoxmain.SuspendLayout();
            this.SuspendLayout();
            //
            // buttonimage1
            //
            this.buttonimage1.Location = new System.Drawing.Point(12, 12);
            this.buttonimage1.Size = new System.Drawing.Size(110, 25);
            this.buttonimage1.TabIndex = 0;
            this.buttonimage1.Text = "Image 1...";
            this.buttonimage1.UseVisualStyleBackColor = true;
            this.buttonimage1.Click += new System.EventHandler(this.buttonimage_Click);
            //
            // imageone
            //
            this.imageone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageone.Location = new System.Drawing.Point(12, 43);
            this.imageone.Size = new System.Drawing.Size(110, 82);
            this.imageone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageone.TabStop = false;
            //
            // buttonimage2
            //
            this.buttonimage2.Location = new System.Drawing.Point(130, 12);
            this.buttonimage2.Size = new System.Drawing.Size(110, 25);
            this.buttonimage2.TabIndex = 1;
            this.buttonimage2.Text = "Image 2...";
            this.buttonimage2.UseVisualStyleBackColor = true;
            this.buttonimage2.Click += new System.EventHandler(this.buttonimage_Click);
            //
            // imagetwo
            //
            this.imagetwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagetwo.Location = new System.Drawing.Point(130, 43);
            this.imagetwo.Size = new System.Drawing.Size(110, 82);
            this.imagetwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imagetwo.TabStop = false;
            //
            // buttonimage3
            //
            this.buttonimage3.Location = new System.Drawing.Point(248, 12);
            this.buttonimage3.Size = new System.Drawing.Size(110, 25);
            this.buttonimage3.TabIndex = 2;
            this.buttonimage3.Text = "Image 3...";
            this.buttonimage3.UseVisualStyleBackColor = true;
            this.buttonimage3.Click += new System.EventHandler(this.buttonimage_Click);
            //
            // imagethree
            //
            this.imagethree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagethree.Location = new System.Drawing.Point(248, 43);
            this.imagethree.Size = new System.Drawing.Size(110, 82);
            this.imagethree.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imagethree.TabStop = false;
            //
            // buttonimage4
            //
            this.buttonimage4.Location = new System.Drawing.Point(366, 12);
            this.buttonimage4.Size = new System.Drawing.Size(110, 25);
            this.buttonimage4.TabIndex = 3;
            this.buttonimage4.Text = "Image 4...";
            this.buttonimage4.UseVisualStyleBackColor = true;
            this.buttonimage4.Click += new System.EventHandler(this.buttonimage_Click);
            //
            // imagefour
            //
            this.imagefour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagefour.Location = new System.Drawing.Point(366, 43);
            this.imagefour.Size = new System.Drawing.Size(110, 82);
            this.imagefour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imagefour.TabStop = false;
            //
            // buttonimage5
            //
            this.buttonimage5.Location = new System.Drawing.Point(484, 12);
            this.buttonimage5.Size = new System.Drawing.Size(110, 25);
            this.buttonimage5.TabIndex = 4;
            this.buttonimage5.Text = "Image 5...";
            this.buttonimage5.UseVisualStyleBackColor = true;
            this.buttonimage5.Click += new System.EventHandler(this.buttonimage_Click);
            //
            // imagefive
            //
            this.imagefive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagefive.Location = new System.Drawing.Point(484, 43);
            this.imagefive.Size = new System.Drawing.Size(110, 82);
            this.imagefive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imagefive.TabStop = false;
            //
            // buttonimage6
            //
            this.buttonimage6.Location = new System.Drawing.Point(602, 12);
            this.buttonimage6.Size = new System.Drawing.Size(110, 25);
            this.buttonimage6.TabIndex = 5;
            this.buttonimage6.Text = "Image 6...";
            this.buttonimage6.UseVisualStyleBackColor = true;
            this.buttonimage6.Click += new System.EventHandler(this.buttonimage_Click);
            //
            // imagesix
            //
            this.imagesix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imagesix.Location = new System.Drawing.Point(602, 43);
            this.imagesix.Size = new System.Drawing.Size(110, 82);
            this.imagesix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imagesix.TabStop = false;
            //
            // radioButtonimage1
            //
            this.radioButtonimage1.AutoSize = true;
            this.radioButtonimage1.Checked = true;
            this.radioButtonimage1.Location = new System.Drawing.Point(10, 20);
            this.radioButtonimage1.Text = "1";
            this.radioButtonimage1.UseVisualStyleBackColor = true;
            //
            // radioButton1
            //
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(128, 20);
            this.radioButton1.Text = "2";
            this.radioButton1.UseVisualStyleBackColor = true;
            //
            // radioButton2
            //
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(246, 20);
            this.radioButton2.Text = "3";
            this.radioButton2.UseVisualStyleBackColor = true;
            //
            // radioButton3
            //
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(364, 20);
            this.radioButton3.Text = "4";
            this.radioButton3.UseVisualStyleBackColor = true;
            //
            // radioButton4
            //
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(482, 20);
            this.radioButton4.Text = "5";
            this.radioButton4.UseVisualStyleBackColor = true;
            //
            // radioButton5
            //
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(600, 20);
            this.radioButton5.Text = "6";
            this.radioButton5.UseVisualStyleBackColor = true;
            //
            // radioButtonm1
            //
            this.radioButtonm1.AutoSize = true;
            this.radioButtonm1.Checked = true;
            this.radioButtonm1.Location = new System.Drawing.Point(10, 20);
            this.radioButtonm1.Text = "1";
            this.radioButtonm1.UseVisualStyleBackColor = true;
            //
            // radioButtonm2
            //
            this.radioButtonm2.AutoSize = true;
            this.radioButtonm2.Location = new System.Drawing.Point(128, 20);
            this.radioButtonm2.Text = "2";
            this.radioButtonm2.UseVisualStyleBackColor = true;
            //
            // radioButtonm3
            //
            this.radioButtonm3.AutoSize = true;
            this.radioButtonm3.Location = new System.Drawing.Point(246, 20);
            this.radioButtonm3.Text = "3";
            this.radioButtonm3.UseVisualStyleBackColor = true;
            //
            // radioButtonm4
            //
            this.radioButtonm4.AutoSize = true;
            this.radioButtonm4.Location = new System.Drawing.Point(364, 20);
            this.radioButtonm4.Text = "4";
            this.radioButtonm4.UseVisualStyleBackColor = true;
            //
            // radioButtonm5
            //
            this.radioButtonm5.AutoSize = true;
            this.radioButtonm5.Location = new System.Drawing.Point(482, 20);
            this.radioButtonm5.Text = "5";
            this.radioButtonm5.UseVisualStyleBackColor = true;
            //
            // radioButtonm6
            //
            this.radioButtonm6.AutoSize = true;
            this.radioButtonm6.Location = new System.Drawing.Point(600, 20);
            this.radioButtonm6.Text = "6";
            this.radioButtonm6.UseVisualStyleBackColor = true;

            //
            // groupBoximage
            //
            this.groupBoximage.Controls.Add(this.radioButtonimage1);
            this.groupBoximage.Controls.Add(this.radioButton1);
            this.groupBoximage.Controls.Add(this.radioButton2);
            this.groupBoximage.Controls.Add(this.radioButton3);
            this.groupBoximage.Controls.Add(this.radioButton4);
            this.groupBoximage.Controls.Add(this.radioButton5);
            this.groupBoximage.Location = new System.Drawing.Point(12, 133);
            this.groupBoximage.Size = new System.Drawing.Size(700, 48);
            this.groupBoximage.TabIndex = 6;
            this.groupBoximage.TabStop = false;
            this.groupBoximage.Text = "Overlay image (drawn on one grid cell)";
            //
            // groupBoxmain
            //
            this.groupBoxmain.Controls.Add(this.radioButtonm1);
            this.groupBoxmain.Controls.Add(this.radioButtonm2);
            this.groupBoxmain.Controls.Add(this.radioButtonm3);
            this.groupBoxmain.Controls.Add(this.radioButtonm4);
            this.groupBoxmain.Controls.Add(this.radioButtonm5);
            this.groupBoxmain.Controls.Add(this.radioButtonm6);
            this.groupBoxmain.Location = new System.Drawing.Point(12, 187);
            this.groupBoxmain.Size = new System.Drawing.Size(700, 48);
            this.groupBoxmain.TabIndex = 7;
            this.groupBoxmain.TabStop = false;
            this.groupBoxmain.Text = "Main image (covers the whole frame)";
            //
            // labelxposition
            //
            this.labelxposition.AutoSize = true;
            this.labelxposition.Location = new System.Drawing.Point(12, 250);
            this.labelxposition.Text = "X position:";
            //
            // textBoxxposition
            //
            this.textBoxxposition.Location = new System.Drawing.Point(92, 247);
            this.textBoxxposition.Size = new System.Drawing.Size(70, 21);
            this.textBoxxposition.TabIndex = 8;
            this.textBoxxposition.TextChanged += new System.EventHandler(this.textBoxxposition_TextChanged);
            this.textBoxxposition.SelectedIndexChanged += new System.EventHandler(this.textBoxxposition_TextChanged);
            //
            // labelyposition
            //
            this.labelyposition.AutoSize = true;
            this.labelyposition.Location = new System.Drawing.Point(180, 250);
            this.labelyposition.Text = "Y position:";
            //
            // textBoxyposition
            //
            this.textBoxyposition.Location = new System.Drawing.Point(260, 247);
            this.textBoxyposition.Size = new System.Drawing.Size(70, 21);
            this.textBoxyposition.TabIndex = 9;
            this.textBoxyposition.TextChanged += new System.EventHandler(this.textBoxyposition_TextChanged);
            this.textBoxyposition.SelectedIndexChanged += new System.EventHandler(this.textBoxyposition_TextChanged);
            //
            // labelwidthreference
            //
            this.labelwidthreference.AutoSize = true;
            this.labelwidthreference.Location = new System.Drawing.Point(360, 250);
            this.labelwidthreference.Text = "Grid columns:";
            //
            // comboBoxwidthreference
            //
            this.comboBoxwidthreference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxwidthreference.Items.AddRange(new object[] { "2", "3", "4", "5", "6" });
            this.comboBoxwidthreference.Location = new System.Drawing.Point(450, 247);
            this.comboBoxwidthreference.Size = new System.Drawing.Size(50, 21);
            this.comboBoxwidthreference.TabIndex = 10;
            this.comboBoxwidthreference.SelectedIndexChanged += new System.EventHandler(this.comboBoxwidthreference_SelectedIndexChanged);
            //
            // labelheightreference
            //
            this.labelheightreference.AutoSize = true;
            this.labelheightreference.Location = new System.Drawing.Point(530, 250);
            this.labelheightreference.Text = "Grid rows:";
            //
            // comboBoxheightreference
            //
            this.comboBoxheightreference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxheightreference.Items.AddRange(new object[] { "2", "3", "4", "5", "6" });
            this.comboBoxheightreference.Location = new System.Drawing.Point(620, 247);
            this.comboBoxheightreference.Size = new System.Drawing.Size(50, 21);
            this.comboBoxheightreference.TabIndex = 11;
            this.comboBoxheightreference.SelectedIndexChanged += new System.EventHandler(this.comboBoxheightreference_SelectedIndexChanged);
            //
            // MainImageSourceList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 282);
            this.Controls.Add(this.buttonimage1);
            this.Controls.Add(this.buttonimage2);
            this.Controls.Add(this.buttonimage3);
            this.Controls.Add(this.buttonimage4);
            this.Controls.Add(this.buttonimage5);
            this.Controls.Add(this.buttonimage6);
            this.Controls.Add(this.imageone);
            this.Controls.Add(this.imagetwo);
            this.Controls.Add(this.imagethree);
            this.Controls.Add(this.imagefour);
            this.Controls.Add(this.imagefive);
            this.Controls.Add(this.imagesix);
            this.Controls.Add(this.groupBoximage);
            this.Controls.Add(this.groupBoxmain);
            this.Controls.Add(this.labelxposition);
            this.Controls.Add(this.textBoxxposition);
            this.Controls.Add(this.labelyposition);
            this.Controls.Add(this.textBoxyposition);
            this.Controls.Add(this.labelwidthreference);
            this.Controls.Add(this.comboBoxwidthreference);
            this.Controls.Add(this.labelheightreference);
            this.Controls.Add(this.comboBoxheightreference);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Images";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainImageSourceList_FormClosing);
            this.groupBoximage.ResumeLayout(false);
            this.groupBoximage.PerformLayout();
            this.groupBoxmain.ResumeLayout(false);
            this.groupBoxmain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Button buttonimage1;
        public System.Windows.Forms.Button buttonimage2;
        public System.Windows.Forms.Button buttonimage3;
        public System.Windows.Forms.Button buttonimage4;
        public System.Windows.Forms.Button buttonimage5;
        public System.Windows.Forms.Button buttonimage6;
        public System.Windows.Forms.PictureBox imageone;
        public System.Windows.Forms.PictureBox imagetwo;
        public System.Windows.Forms.PictureBox imagethree;
        public System.Windows.Forms.PictureBox imagefour;
        public System.Windows.Forms.PictureBox imagefive;
        public System.Windows.Forms.PictureBox imagesix;
        public System.Windows.Forms.RadioButton radioButtonimage1;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.RadioButton radioButtonm1;
        public System.Windows.Forms.RadioButton radioButtonm2;
        public System.Windows.Forms.RadioButton radioButtonm3;
        public System.Windows.Forms.RadioButton radioButtonm4;
        public System.Windows.Forms.RadioButton radioButtonm5;
        public System.Windows.Forms.RadioButton radioButtonm6;
        public System.Windows.Forms.GroupBox groupBoximage;
        public System.Windows.Forms.GroupBox groupBoxmain;
        public System.Windows.Forms.Label labelxposition;
        public System.Windows.Forms.ComboBox textBoxxposition;
        public System.Windows.Forms.Label labelyposition;
        public System.Windows.Forms.ComboBox textBoxyposition;
        public System.Windows.Forms.Label labelwidthreference;
        public System.Windows.Forms.ComboBox comboBoxwidthreference;
        public System.Windows.Forms.Label labelheightreference;
        public System.Windows.Forms.ComboBox comboBoxheightreference;
    }
}
