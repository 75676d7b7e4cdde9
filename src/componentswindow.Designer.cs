namespace Lansalin
{
    partial class componentswindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxtext = new System.Windows.Forms.GroupBox();
            this.labeltext = new System.Windows.Forms.Label();
            this.textBoxtoadd = new System.Windows.Forms.TextBox();
            this.labelfont = new System.Windows.Forms.Label();
            this.comboBoxfont = new System.Windows.Forms.ComboBox();
            this.labelsize = new System.Windows.Forms.Label();
            this.comboBoxsize = new System.Windows.Forms.ComboBox();
            this.groupBoxposition = new System.Windows.Forms.GroupBox();
            this.labelx = new System.Windows.Forms.Label();
            this.textBoxX = new System.Windows.Forms.ComboBox();
            this.labely = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.ComboBox();
            this.groupBoxcolour = new System.Windows.Forms.GroupBox();
            this.radioButtonblack = new System.Windows.Forms.RadioButton();
            this.radioButtonwhite = new System.Windows.Forms.RadioButton();
            this.radioButtongray = new System.Windows.Forms.RadioButton();
            this.radioButtonred = new System.Windows.Forms.RadioButton();
            this.radioButtongreen = new System.Windows.Forms.RadioButton();
            this.radioButtonblue = new System.Windows.Forms.RadioButton();
            this.radioButtonyellow = new System.Windows.Forms.RadioButton();
            this.radioButtonPurple = new System.Windows.Forms.RadioButton();
            this.radioButtonpersonalized = new System.Windows.Forms.RadioButton();
            this.labelred = new System.Windows.Forms.Label();
            this.trackBarcolorR = new System.Windows.Forms.TrackBar();
            this.labelgreen = new System.Windows.Forms.Label();
            this.trackBarcolorg = new System.Windows.Forms.TrackBar();
            this.labelblue = new System.Windows.Forms.Label();
            this.trackBarcolorb = new System.Windows.Forms.TrackBar();
            this.labelalpha = new System.Windows.Forms.Label();
            this.trackBartransparence = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarcolorR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarcolorg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarcolorb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBartransparence)).BeginInit();
            this.groupBoxtext.SuspendLayout();
            this.groupBoxposition.SuspendLayout();
            this.groupBoxcolour.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxtext: the words, their font and size (the fonts are listed by lrecording)
            //
            this.groupBoxtext.Controls.Add(this.labeltext);
            this.groupBoxtext.Controls.Add(this.textBoxtoadd);
            this.groupBoxtext.Controls.Add(this.labelfont);
            this.groupBoxtext.Controls.Add(this.comboBoxfont);
            this.groupBoxtext.Controls.Add(this.labelsize);
            this.groupBoxtext.Controls.Add(this.comboBoxsize);
            this.groupBoxtext.Location = new System.Drawing.Point(12, 8);
            this.groupBoxtext.Name = "groupBoxtext";
            this.groupBoxtext.Size = new System.Drawing.Size(376, 108);
            this.groupBoxtext.Text = "Text";
            this.labeltext.Location = new System.Drawing.Point(10, 25);
            this.labeltext.Name = "labeltext";
            this.labeltext.Size = new System.Drawing.Size(70, 18);
            this.labeltext.Text = "Text:";
            this.textBoxtoadd.Location = new System.Drawing.Point(85, 22);
            this.textBoxtoadd.Name = "textBoxtoadd";
            this.textBoxtoadd.Size = new System.Drawing.Size(280, 20);
            this.textBoxtoadd.TextChanged += new System.EventHandler(this.textBoxtoadd_TextChanged);
            this.labelfont.Location = new System.Drawing.Point(10, 53);
            this.labelfont.Name = "labelfont";
            this.labelfont.Size = new System.Drawing.Size(70, 18);
            this.labelfont.Text = "Font:";
            this.comboBoxfont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxfont.Location = new System.Drawing.Point(85, 50);
            this.comboBoxfont.Name = "comboBoxfont";
            this.comboBoxfont.Size = new System.Drawing.Size(200, 21);
            this.comboBoxfont.SelectedIndexChanged += new System.EventHandler(this.comboBoxfont_SelectedIndexChanged);
            this.labelsize.Location = new System.Drawing.Point(10, 81);
            this.labelsize.Name = "labelsize";
            this.labelsize.Size = new System.Drawing.Size(70, 18);
            this.labelsize.Text = "Size:";
            this.comboBoxsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxsize.Items.AddRange(new object[] { "8", "10", "12", "14", "16", "18", "20", "24", "28", "32", "36", "48", "72" });
            this.comboBoxsize.Location = new System.Drawing.Point(85, 78);
            this.comboBoxsize.Name = "comboBoxsize";
            this.comboBoxsize.Size = new System.Drawing.Size(60, 21);
            this.comboBoxsize.SelectedIndexChanged += new System.EventHandler(this.comboBoxsize_SelectedIndexChanged);
            //
            // groupBoxposition: the positions are listed by lrecording from the grid
            //
            this.groupBoxposition.Controls.Add(this.labelx);
            this.groupBoxposition.Controls.Add(this.textBoxX);
            this.groupBoxposition.Controls.Add(this.labely);
            this.groupBoxposition.Controls.Add(this.textBoxY);
            this.groupBoxposition.Location = new System.Drawing.Point(12, 122);
            this.groupBoxposition.Name = "groupBoxposition";
            this.groupBoxposition.Size = new System.Drawing.Size(376, 52);
            this.groupBoxposition.Text = "Position";
            this.labelx.Location = new System.Drawing.Point(10, 23);
            this.labelx.Name = "labelx";
            this.labelx.Size = new System.Drawing.Size(70, 18);
            this.labelx.Text = "X position:";
            this.textBoxX.Location = new System.Drawing.Point(85, 20);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(70, 21);
            this.textBoxX.TextChanged += new System.EventHandler(this.textBoxX_TextChanged);
            this.textBoxX.SelectedIndexChanged += new System.EventHandler(this.textBoxX_TextChanged);
            this.labely.Location = new System.Drawing.Point(190, 23);
            this.labely.Name = "labely";
            this.labely.Size = new System.Drawing.Size(70, 18);
            this.labely.Text = "Y position:";
            this.textBoxY.Location = new System.Drawing.Point(265, 20);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(70, 21);
            this.textBoxY.TextChanged += new System.EventHandler(this.textBoxY_TextChanged);
            this.textBoxY.SelectedIndexChanged += new System.EventHandler(this.textBoxY_TextChanged);
            //
            // groupBoxcolour: one colour; "personalized" takes the four bars
            //
            this.groupBoxcolour.Controls.Add(this.radioButtonblack);
            this.groupBoxcolour.Controls.Add(this.radioButtonwhite);
            this.groupBoxcolour.Controls.Add(this.radioButtongray);
            this.groupBoxcolour.Controls.Add(this.radioButtonred);
            this.groupBoxcolour.Controls.Add(this.radioButtongreen);
            this.groupBoxcolour.Controls.Add(this.radioButtonblue);
            this.groupBoxcolour.Controls.Add(this.radioButtonyellow);
            this.groupBoxcolour.Controls.Add(this.radioButtonPurple);
            this.groupBoxcolour.Controls.Add(this.radioButtonpersonalized);
            this.groupBoxcolour.Controls.Add(this.labelred);
            this.groupBoxcolour.Controls.Add(this.trackBarcolorR);
            this.groupBoxcolour.Controls.Add(this.labelgreen);
            this.groupBoxcolour.Controls.Add(this.trackBarcolorg);
            this.groupBoxcolour.Controls.Add(this.labelblue);
            this.groupBoxcolour.Controls.Add(this.trackBarcolorb);
            this.groupBoxcolour.Controls.Add(this.labelalpha);
            this.groupBoxcolour.Controls.Add(this.trackBartransparence);
            this.groupBoxcolour.Location = new System.Drawing.Point(12, 180);
            this.groupBoxcolour.Name = "groupBoxcolour";
            this.groupBoxcolour.Size = new System.Drawing.Size(376, 282);
            this.groupBoxcolour.Text = "Colour";
            this.radioButtonblack.AutoSize = true;
            this.radioButtonblack.Location = new System.Drawing.Point(12, 20);
            this.radioButtonblack.Name = "radioButtonblack";
            this.radioButtonblack.Text = "Black";
            this.radioButtonwhite.AutoSize = true;
            this.radioButtonwhite.Checked = true;
            this.radioButtonwhite.Location = new System.Drawing.Point(130, 20);
            this.radioButtonwhite.Name = "radioButtonwhite";
            this.radioButtonwhite.TabStop = true;
            this.radioButtonwhite.Text = "White";
            this.radioButtongray.AutoSize = true;
            this.radioButtongray.Location = new System.Drawing.Point(250, 20);
            this.radioButtongray.Name = "radioButtongray";
            this.radioButtongray.Text = "Gray";
            this.radioButtonred.AutoSize = true;
            this.radioButtonred.Location = new System.Drawing.Point(12, 44);
            this.radioButtonred.Name = "radioButtonred";
            this.radioButtonred.Text = "Red";
            this.radioButtongreen.AutoSize = true;
            this.radioButtongreen.Location = new System.Drawing.Point(130, 44);
            this.radioButtongreen.Name = "radioButtongreen";
            this.radioButtongreen.Text = "Green";
            this.radioButtonblue.AutoSize = true;
            this.radioButtonblue.Location = new System.Drawing.Point(250, 44);
            this.radioButtonblue.Name = "radioButtonblue";
            this.radioButtonblue.Text = "Blue";
            this.radioButtonyellow.AutoSize = true;
            this.radioButtonyellow.Location = new System.Drawing.Point(12, 68);
            this.radioButtonyellow.Name = "radioButtonyellow";
            this.radioButtonyellow.Text = "Yellow";
            this.radioButtonPurple.AutoSize = true;
            this.radioButtonPurple.Location = new System.Drawing.Point(130, 68);
            this.radioButtonPurple.Name = "radioButtonPurple";
            this.radioButtonPurple.Text = "Purple";
            this.radioButtonpersonalized.AutoSize = true;
            this.radioButtonpersonalized.Location = new System.Drawing.Point(250, 68);
            this.radioButtonpersonalized.Name = "radioButtonpersonalized";
            this.radioButtonpersonalized.Text = "Custom:";
            this.labelred.Location = new System.Drawing.Point(10, 104);
            this.labelred.Name = "labelred";
            this.labelred.Size = new System.Drawing.Size(75, 18);
            this.labelred.Text = "Red:";
            this.trackBarcolorR.Location = new System.Drawing.Point(85, 96);
            this.trackBarcolorR.Maximum = 255;
            this.trackBarcolorR.Name = "trackBarcolorR";
            this.trackBarcolorR.Size = new System.Drawing.Size(280, 45);
            this.trackBarcolorR.TickFrequency = 15;
            this.trackBarcolorR.Value = 255;
            this.trackBarcolorR.ValueChanged += new System.EventHandler(this.trackBarcolor_ValueChanged);
            this.labelgreen.Location = new System.Drawing.Point(10, 149);
            this.labelgreen.Name = "labelgreen";
            this.labelgreen.Size = new System.Drawing.Size(75, 18);
            this.labelgreen.Text = "Green:";
            this.trackBarcolorg.Location = new System.Drawing.Point(85, 141);
            this.trackBarcolorg.Maximum = 255;
            this.trackBarcolorg.Name = "trackBarcolorg";
            this.trackBarcolorg.Size = new System.Drawing.Size(280, 45);
            this.trackBarcolorg.TickFrequency = 15;
            this.trackBarcolorg.Value = 255;
            this.trackBarcolorg.ValueChanged += new System.EventHandler(this.trackBarcolor_ValueChanged);
            this.labelblue.Location = new System.Drawing.Point(10, 194);
            this.labelblue.Name = "labelblue";
            this.labelblue.Size = new System.Drawing.Size(75, 18);
            this.labelblue.Text = "Blue:";
            this.trackBarcolorb.Location = new System.Drawing.Point(85, 186);
            this.trackBarcolorb.Maximum = 255;
            this.trackBarcolorb.Name = "trackBarcolorb";
            this.trackBarcolorb.Size = new System.Drawing.Size(280, 45);
            this.trackBarcolorb.TickFrequency = 15;
            this.trackBarcolorb.Value = 255;
            this.trackBarcolorb.ValueChanged += new System.EventHandler(this.trackBarcolor_ValueChanged);
            this.labelalpha.Location = new System.Drawing.Point(10, 239);
            this.labelalpha.Name = "labelalpha";
            this.labelalpha.Size = new System.Drawing.Size(75, 18);
            this.labelalpha.Text = "Opacity:";
            this.trackBartransparence.Location = new System.Drawing.Point(85, 231);
            this.trackBartransparence.Maximum = 255;
            this.trackBartransparence.Name = "trackBartransparence";
            this.trackBartransparence.Size = new System.Drawing.Size(280, 45);
            this.trackBartransparence.TickFrequency = 15;
            this.trackBartransparence.Value = 255;
            this.trackBartransparence.ValueChanged += new System.EventHandler(this.trackBarcolor_ValueChanged);
            //
            // componentswindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 472);
            this.Controls.Add(this.groupBoxtext);
            this.Controls.Add(this.groupBoxposition);
            this.Controls.Add(this.groupBoxcolour);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "componentswindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Text over the video";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.componentswindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarcolorR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarcolorg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarcolorb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBartransparence)).EndInit();
            this.groupBoxtext.ResumeLayout(false);
            this.groupBoxtext.PerformLayout();
            this.groupBoxposition.ResumeLayout(false);
            this.groupBoxcolour.ResumeLayout(false);
            this.groupBoxcolour.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxtext;
        private System.Windows.Forms.Label labeltext;
        public System.Windows.Forms.TextBox textBoxtoadd;
        private System.Windows.Forms.Label labelfont;
        public System.Windows.Forms.ComboBox comboBoxfont;
        private System.Windows.Forms.Label labelsize;
        public System.Windows.Forms.ComboBox comboBoxsize;
        private System.Windows.Forms.GroupBox groupBoxposition;
        private System.Windows.Forms.Label labelx;
        public System.Windows.Forms.ComboBox textBoxX;
        private System.Windows.Forms.Label labely;
        public System.Windows.Forms.ComboBox textBoxY;
        private System.Windows.Forms.GroupBox groupBoxcolour;
        public System.Windows.Forms.RadioButton radioButtonblack;
        public System.Windows.Forms.RadioButton radioButtonwhite;
        public System.Windows.Forms.RadioButton radioButtongray;
        public System.Windows.Forms.RadioButton radioButtonred;
        public System.Windows.Forms.RadioButton radioButtongreen;
        public System.Windows.Forms.RadioButton radioButtonblue;
        public System.Windows.Forms.RadioButton radioButtonyellow;
        public System.Windows.Forms.RadioButton radioButtonPurple;
        public System.Windows.Forms.RadioButton radioButtonpersonalized;
        private System.Windows.Forms.Label labelred;
        public System.Windows.Forms.TrackBar trackBarcolorR;
        private System.Windows.Forms.Label labelgreen;
        public System.Windows.Forms.TrackBar trackBarcolorg;
        private System.Windows.Forms.Label labelblue;
        public System.Windows.Forms.TrackBar trackBarcolorb;
        private System.Windows.Forms.Label labelalpha;
        public System.Windows.Forms.TrackBar trackBartransparence;
    }
}
