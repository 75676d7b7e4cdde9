namespace Lansalin
{
    partial class littleviewproperties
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
            this.labelbrightness = new System.Windows.Forms.Label();
            this.sliderbrightness = new System.Windows.Forms.TrackBar();
            this.label1brightness = new System.Windows.Forms.Label();
            this.labelcontrast = new System.Windows.Forms.Label();
            this.slidercontrast = new System.Windows.Forms.TrackBar();
            this.label3contrast = new System.Windows.Forms.Label();
            this.labelgamacaption = new System.Windows.Forms.Label();
            this.sliderGama = new System.Windows.Forms.TrackBar();
            this.labelgama = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.slidersaturation = new System.Windows.Forms.TrackBar();
            this.labelsaturation = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBaropacity = new System.Windows.Forms.TrackBar();
            this.labelopacity = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sliderbrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slidercontrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderGama)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slidersaturation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBaropacity)).BeginInit();
            this.SuspendLayout();
            //
            // labelbrightness
            //
            this.labelbrightness.AutoSize = true;
            this.labelbrightness.Location = new System.Drawing.Point(12, 20);
            this.labelbrightness.Text = "Brightness:";
            //
            // sliderbrightness
            //
            this.sliderbrightness.Location = new System.Drawing.Point(90, 12);
            this.sliderbrightness.Size = new System.Drawing.Size(260, 45);
            this.sliderbrightness.TabIndex = 0;
            this.sliderbrightness.Minimum = -255;
            this.sliderbrightness.Maximum = 255;
            this.sliderbrightness.TickFrequency = 51;
            this.sliderbrightness.LargeChange = 51;
            this.sliderbrightness.Value = 0;
            //
            // label1brightness
            //
            this.label1brightness.Location = new System.Drawing.Point(356, 20);
            this.label1brightness.Size = new System.Drawing.Size(40, 13);
            //
            // labelcontrast
            //
            this.labelcontrast.AutoSize = true;
            this.labelcontrast.Location = new System.Drawing.Point(12, 70);
            this.labelcontrast.Text = "Contrast:";
            //
            // slidercontrast
            //
            this.slidercontrast.Location = new System.Drawing.Point(90, 62);
            this.slidercontrast.Size = new System.Drawing.Size(260, 45);
            this.slidercontrast.TabIndex = 1;
            this.slidercontrast.Minimum = -127;
            this.slidercontrast.Maximum = 127;
            this.slidercontrast.TickFrequency = 25;
            this.slidercontrast.LargeChange = 25;
            this.slidercontrast.Value = 0;
            //
            // label3contrast
            //
            this.label3contrast.Location = new System.Drawing.Point(356, 70);
            this.label3contrast.Size = new System.Drawing.Size(40, 13);
            //
            // labelgamacaption
            //
            this.labelgamacaption.AutoSize = true;
            this.labelgamacaption.Location = new System.Drawing.Point(12, 120);
            this.labelgamacaption.Text = "Gamma:";
            //
            // sliderGama
            //
            this.sliderGama.Location = new System.Drawing.Point(90, 112);
            this.sliderGama.Size = new System.Drawing.Size(260, 45);
            this.sliderGama.TabIndex = 2;
            this.sliderGama.Minimum = 10;
            this.sliderGama.Maximum = 500;
            this.sliderGama.TickFrequency = 49;
            this.sliderGama.LargeChange = 49;
            this.sliderGama.Value = 100;
            //
            // labelgama
            //
            this.labelgama.Location = new System.Drawing.Point(356, 120);
            this.labelgama.Size = new System.Drawing.Size(40, 13);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 170);
            this.label23.Text = "Saturation:";
            //
            // slidersaturation
            //
            this.slidersaturation.Location = new System.Drawing.Point(90, 162);
            this.slidersaturation.Size = new System.Drawing.Size(260, 45);
            this.slidersaturation.TabIndex = 3;
            this.slidersaturation.Minimum = -100;
            this.slidersaturation.Maximum = 100;
            this.slidersaturation.TickFrequency = 20;
            this.slidersaturation.LargeChange = 20;
            this.slidersaturation.Value = 0;
            //
            // labelsaturation
            //
            this.labelsaturation.Location = new System.Drawing.Point(356, 170);
            this.labelsaturation.Size = new System.Drawing.Size(40, 13);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 220);
            this.label2.Text = "Opacity:";
            //
            // trackBaropacity
            //
            this.trackBaropacity.Location = new System.Drawing.Point(90, 212);
            this.trackBaropacity.Size = new System.Drawing.Size(260, 45);
            this.trackBaropacity.TabIndex = 4;
            this.trackBaropacity.Minimum = 0;
            this.trackBaropacity.Maximum = 100;
            this.trackBaropacity.TickFrequency = 10;
            this.trackBaropacity.LargeChange = 10;
            this.trackBaropacity.Value = 100;
            //
            // labelopacity
            //
            this.labelopacity.Location = new System.Drawing.Point(356, 220);
            this.labelopacity.Size = new System.Drawing.Size(40, 13);
            //
            // littleviewproperties
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 262);
            this.Controls.Add(this.labelbrightness);
            this.Controls.Add(this.sliderbrightness);
            this.Controls.Add(this.label1brightness);
            this.Controls.Add(this.labelcontrast);
            this.Controls.Add(this.slidercontrast);
            this.Controls.Add(this.label3contrast);
            this.Controls.Add(this.labelgamacaption);
            this.Controls.Add(this.sliderGama);
            this.Controls.Add(this.labelgama);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.slidersaturation);
            this.Controls.Add(this.labelsaturation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBaropacity);
            this.Controls.Add(this.labelopacity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Little View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.littleviewproperties_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.sliderbrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slidercontrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderGama)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slidersaturation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBaropacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label labelbrightness;
        public System.Windows.Forms.TrackBar sliderbrightness;
        public System.Windows.Forms.Label label1brightness;
        public System.Windows.Forms.Label labelcontrast;
        public System.Windows.Forms.TrackBar slidercontrast;
        public System.Windows.Forms.Label label3contrast;
        public System.Windows.Forms.Label labelgamacaption;
        public System.Windows.Forms.TrackBar sliderGama;
        public System.Windows.Forms.Label labelgama;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.TrackBar slidersaturation;
        public System.Windows.Forms.Label labelsaturation;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TrackBar trackBaropacity;
        public System.Windows.Forms.Label labelopacity;
    }
}
