namespace Lansalin
{
    partial class AudioConfiguration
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
            this.groupBoxinput = new System.Windows.Forms.GroupBox();
            this.radioButtonselecteddevice = new System.Windows.Forms.RadioButton();
            this.audiodeviceBox = new System.Windows.Forms.ComboBox();
            this.radioButtonsystemsound = new System.Windows.Forms.RadioButton();
            this.checkBoxrecordmic = new System.Windows.Forms.CheckBox();
            this.groupBoxlevel = new System.Windows.Forms.GroupBox();
            this.radioButtondevicevolume = new System.Windows.Forms.RadioButton();
            this.radioButtonleavelevel = new System.Windows.Forms.RadioButton();
            this.slidermicvolume = new System.Windows.Forms.TrackBar();
            this.labelmicvolume = new System.Windows.Forms.Label();
            this.groupBoxplayer = new System.Windows.Forms.GroupBox();
            this.trackBargenevolume = new System.Windows.Forms.TrackBar();
            this.labelgenvolume = new System.Windows.Forms.Label();
            this.groupBoxformat = new System.Windows.Forms.GroupBox();
            this.labelformat = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelrate = new System.Windows.Forms.Label();
            this.comboBoxrate = new System.Windows.Forms.ComboBox();
            this.groupBoxstop = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBoxhour = new System.Windows.Forms.ComboBox();
            this.comboBoxminute = new System.Windows.Forms.ComboBox();
            this.comboBoxsecond = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.slidermicvolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBargenevolume)).BeginInit();
            this.groupBoxinput.SuspendLayout();
            this.groupBoxlevel.SuspendLayout();
            this.groupBoxplayer.SuspendLayout();
            this.groupBoxformat.SuspendLayout();
            this.groupBoxstop.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxinput: the chosen device, or else the system's sound
            //
            this.groupBoxinput.Controls.Add(this.radioButtonselecteddevice);
            this.groupBoxinput.Controls.Add(this.audiodeviceBox);
            this.groupBoxinput.Controls.Add(this.radioButtonsystemsound);
            this.groupBoxinput.Controls.Add(this.checkBoxrecordmic);
            this.groupBoxinput.Location = new System.Drawing.Point(12, 8);
            this.groupBoxinput.Name = "groupBoxinput";
            this.groupBoxinput.Size = new System.Drawing.Size(356, 122);
            this.groupBoxinput.Text = "Sound source";
            this.radioButtonselecteddevice.AutoSize = true;
            this.radioButtonselecteddevice.Checked = true;
            this.radioButtonselecteddevice.Location = new System.Drawing.Point(12, 20);
            this.radioButtonselecteddevice.Name = "radioButtonselecteddevice";
            this.radioButtonselecteddevice.TabStop = true;
            this.radioButtonselecteddevice.Text = "Recording device:";
            this.audiodeviceBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.audiodeviceBox.Location = new System.Drawing.Point(30, 44);
            this.audiodeviceBox.Name = "audiodeviceBox";
            this.audiodeviceBox.Size = new System.Drawing.Size(314, 21);
            this.radioButtonsystemsound.AutoSize = true;
            this.radioButtonsystemsound.Location = new System.Drawing.Point(12, 72);
            this.radioButtonsystemsound.Name = "radioButtonsystemsound";
            this.radioButtonsystemsound.Text = "The system's sound (what the computer plays)";
            this.checkBoxrecordmic.AutoSize = true;
            this.checkBoxrecordmic.Location = new System.Drawing.Point(30, 95);
            this.checkBoxrecordmic.Name = "checkBoxrecordmic";
            this.checkBoxrecordmic.Text = "Also record the microphone";
            this.checkBoxrecordmic.CheckedChanged += new System.EventHandler(this.checkBoxrecordmic_CheckedChanged);
            //
            // groupBoxlevel: set the device's own level from slidermicvolume, or leave it
            //
            this.groupBoxlevel.Controls.Add(this.radioButtondevicevolume);
            this.groupBoxlevel.Controls.Add(this.radioButtonleavelevel);
            this.groupBoxlevel.Controls.Add(this.slidermicvolume);
            this.groupBoxlevel.Controls.Add(this.labelmicvolume);
            this.groupBoxlevel.Location = new System.Drawing.Point(12, 136);
            this.groupBoxlevel.Name = "groupBoxlevel";
            this.groupBoxlevel.Size = new System.Drawing.Size(356, 116);
            this.groupBoxlevel.Text = "Microphone level";
            this.radioButtondevicevolume.AutoSize = true;
            this.radioButtondevicevolume.Location = new System.Drawing.Point(12, 20);
            this.radioButtondevicevolume.Name = "radioButtondevicevolume";
            this.radioButtondevicevolume.Text = "Set the device's level with this slider";
            this.radioButtonleavelevel.AutoSize = true;
            this.radioButtonleavelevel.Checked = true;
            this.radioButtonleavelevel.Location = new System.Drawing.Point(12, 42);
            this.radioButtonleavelevel.Name = "radioButtonleavelevel";
            this.radioButtonleavelevel.TabStop = true;
            this.radioButtonleavelevel.Text = "Leave the device's level as it is";
            this.slidermicvolume.Location = new System.Drawing.Point(12, 64);
            this.slidermicvolume.Maximum = 100;
            this.slidermicvolume.Name = "slidermicvolume";
            this.slidermicvolume.Size = new System.Drawing.Size(280, 45);
            this.slidermicvolume.TickFrequency = 10;
            this.slidermicvolume.Value = 100;
            this.labelmicvolume.Location = new System.Drawing.Point(298, 72);
            this.labelmicvolume.Name = "labelmicvolume";
            this.labelmicvolume.Size = new System.Drawing.Size(50, 18);
            this.labelmicvolume.Text = "100%";
            //
            // groupBoxplayer: volume of the player, -10000 (silent) to 0 (full)
            //
            this.groupBoxplayer.Controls.Add(this.trackBargenevolume);
            this.groupBoxplayer.Controls.Add(this.labelgenvolume);
            this.groupBoxplayer.Location = new System.Drawing.Point(12, 258);
            this.groupBoxplayer.Name = "groupBoxplayer";
            this.groupBoxplayer.Size = new System.Drawing.Size(356, 70);
            this.groupBoxplayer.Text = "Player volume";
            this.trackBargenevolume.LargeChange = 1000;
            this.trackBargenevolume.Location = new System.Drawing.Point(12, 18);
            this.trackBargenevolume.Maximum = 0;
            this.trackBargenevolume.Minimum = -10000;
            this.trackBargenevolume.Name = "trackBargenevolume";
            this.trackBargenevolume.Size = new System.Drawing.Size(280, 45);
            this.trackBargenevolume.SmallChange = 100;
            this.trackBargenevolume.TickFrequency = 1000;
            this.labelgenvolume.Location = new System.Drawing.Point(298, 26);
            this.labelgenvolume.Name = "labelgenvolume";
            this.labelgenvolume.Size = new System.Drawing.Size(50, 18);
            this.labelgenvolume.Text = "100%";
            //
            // groupBoxformat
            //
            this.groupBoxformat.Controls.Add(this.labelformat);
            this.groupBoxformat.Controls.Add(this.comboBox1);
            this.groupBoxformat.Controls.Add(this.labelrate);
            this.groupBoxformat.Controls.Add(this.comboBoxrate);
            this.groupBoxformat.Location = new System.Drawing.Point(12, 334);
            this.groupBoxformat.Name = "groupBoxformat";
            this.groupBoxformat.Size = new System.Drawing.Size(356, 80);
            this.groupBoxformat.Text = "Sound format";
            this.labelformat.Location = new System.Drawing.Point(10, 25);
            this.labelformat.Name = "labelformat";
            this.labelformat.Size = new System.Drawing.Size(165, 18);
            this.labelformat.Text = "Format:";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "PCM", "IEEEFLOAT", "ALAW", "MULAW" });
            this.comboBox1.Location = new System.Drawing.Point(180, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 21);
            this.labelrate.Location = new System.Drawing.Point(10, 53);
            this.labelrate.Name = "labelrate";
            this.labelrate.Size = new System.Drawing.Size(165, 18);
            this.labelrate.Text = "Sample rate (Hz):";
            this.comboBoxrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxrate.Items.AddRange(new object[] { "8000", "11025", "16000", "22050", "32000", "44100", "48000" });
            this.comboBoxrate.Location = new System.Drawing.Point(180, 50);
            this.comboBoxrate.Name = "comboBoxrate";
            this.comboBoxrate.Size = new System.Drawing.Size(100, 21);
            //
            // groupBoxstop: stop a sound-only recording at a time of day
            //
            this.groupBoxstop.Controls.Add(this.checkBox1);
            this.groupBoxstop.Controls.Add(this.comboBoxhour);
            this.groupBoxstop.Controls.Add(this.comboBoxminute);
            this.groupBoxstop.Controls.Add(this.comboBoxsecond);
            this.groupBoxstop.Location = new System.Drawing.Point(12, 420);
            this.groupBoxstop.Name = "groupBoxstop";
            this.groupBoxstop.Size = new System.Drawing.Size(356, 52);
            this.groupBoxstop.Text = "Timed stop";
            this.checkBox1.Location = new System.Drawing.Point(12, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(175, 22);
            this.checkBox1.Text = "Stop recording at:";
            this.comboBoxhour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxhour.Location = new System.Drawing.Point(190, 20);
            this.comboBoxhour.Name = "comboBoxhour";
            this.comboBoxhour.Size = new System.Drawing.Size(45, 21);
            this.comboBoxminute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxminute.Location = new System.Drawing.Point(240, 20);
            this.comboBoxminute.Name = "comboBoxminute";
            this.comboBoxminute.Size = new System.Drawing.Size(45, 21);
            this.comboBoxsecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxsecond.Location = new System.Drawing.Point(290, 20);
            this.comboBoxsecond.Name = "comboBoxsecond";
            this.comboBoxsecond.Size = new System.Drawing.Size(45, 21);
            for (int i = 0; i < 60; i++)
            {
                if (i < 24)
                {
                    this.comboBoxhour.Items.Add(i.ToString("00"));
                }
                this.comboBoxminute.Items.Add(i.ToString("00"));
                this.comboBoxsecond.Items.Add(i.ToString("00"));
            }
            //
            // AudioConfiguration
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 482);
            this.Controls.Add(this.groupBoxinput);
            this.Controls.Add(this.groupBoxlevel);
            this.Controls.Add(this.groupBoxplayer);
            this.Controls.Add(this.groupBoxformat);
            this.Controls.Add(this.groupBoxstop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AudioConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sound configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AudioConfiguration_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.slidermicvolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBargenevolume)).EndInit();
            this.groupBoxinput.ResumeLayout(false);
            this.groupBoxinput.PerformLayout();
            this.groupBoxlevel.ResumeLayout(false);
            this.groupBoxlevel.PerformLayout();
            this.groupBoxplayer.ResumeLayout(false);
            this.groupBoxplayer.PerformLayout();
            this.groupBoxformat.ResumeLayout(false);
            this.groupBoxstop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxinput;
        public System.Windows.Forms.RadioButton radioButtonselecteddevice;
        public System.Windows.Forms.ComboBox audiodeviceBox;
        private System.Windows.Forms.RadioButton radioButtonsystemsound;
        private System.Windows.Forms.CheckBox checkBoxrecordmic;
        private System.Windows.Forms.GroupBox groupBoxlevel;
        public System.Windows.Forms.RadioButton radioButtondevicevolume;
        private System.Windows.Forms.RadioButton radioButtonleavelevel;
        public System.Windows.Forms.TrackBar slidermicvolume;
        public System.Windows.Forms.Label labelmicvolume;
        private System.Windows.Forms.GroupBox groupBoxplayer;
        public System.Windows.Forms.TrackBar trackBargenevolume;
        public System.Windows.Forms.Label labelgenvolume;
        private System.Windows.Forms.GroupBox groupBoxformat;
        private System.Windows.Forms.Label labelformat;
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label labelrate;
        public System.Windows.Forms.ComboBox comboBoxrate;
        private System.Windows.Forms.GroupBox groupBoxstop;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.ComboBox comboBoxhour;
        public System.Windows.Forms.ComboBox comboBoxminute;
        public System.Windows.Forms.ComboBox comboBoxsecond;
    }
}
