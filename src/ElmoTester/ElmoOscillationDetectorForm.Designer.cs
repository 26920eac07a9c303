namespace AlraDex.ElmoTester
{
    partial class ElmoOscillationDetectorForm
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
            this.labelWindow = new System.Windows.Forms.Label();
            this.numericWindowSeconds = new PWLib.UserControls.ucDoubleUpDown();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.numericThresholdArcsec = new PWLib.UserControls.ucDoubleUpDown();
            this.labelPeak = new System.Windows.Forms.Label();
            this.labelVerdict = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericWindowSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericThresholdArcsec)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWindow
            // 
            this.labelWindow.AutoSize = true;
            this.labelWindow.Location = new System.Drawing.Point(12, 14);
            this.labelWindow.Text = "Window (s):";
            this.labelWindow.Name = "labelWindow";
            this.labelWindow.TabIndex = 0;
            // 
            // numericWindowSeconds
            // 
            this.numericWindowSeconds.DecimalPlaces = 1;
            this.numericWindowSeconds.Location = new System.Drawing.Point(150, 12);
            this.numericWindowSeconds.Maximum = new decimal(60);
            this.numericWindowSeconds.Minimum = new decimal(1);
            this.numericWindowSeconds.Size = new System.Drawing.Size(100, 20);
            this.numericWindowSeconds.Value = new decimal(3);
            this.numericWindowSeconds.Name = "numericWindowSeconds";
            this.numericWindowSeconds.TabIndex = 1;
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(12, 40);
            this.labelThreshold.Text = "Threshold (arcsec):";
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.TabIndex = 2;
            // 
            // numericThresholdArcsec
            // 
            this.numericThresholdArcsec.DecimalPlaces = 2;
            this.numericThresholdArcsec.Location = new System.Drawing.Point(150, 38);
            this.numericThresholdArcsec.Maximum = new decimal(100000);
            this.numericThresholdArcsec.Minimum = new decimal(0);
            this.numericThresholdArcsec.Size = new System.Drawing.Size(100, 20);
            this.numericThresholdArcsec.Value = new decimal(5);
            this.numericThresholdArcsec.Name = "numericThresholdArcsec";
            this.numericThresholdArcsec.TabIndex = 3;
            // 
            // labelPeak
            // 
            this.labelPeak.AutoSize = true;
            this.labelPeak.Location = new System.Drawing.Point(12, 70);
            this.labelPeak.Text = "Peak: ?";
            this.labelPeak.Name = "labelPeak";
            this.labelPeak.TabIndex = 4;
            // 
            // labelVerdict
            // 
            this.labelVerdict.AutoSize = true;
            this.labelVerdict.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelVerdict.Location = new System.Drawing.Point(12, 95);
            this.labelVerdict.Text = "Not enough data";
            this.labelVerdict.Name = "labelVerdict";
            this.labelVerdict.TabIndex = 5;
            // 
            // ElmoOscillationDetectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.Controls.Add(this.labelVerdict);
            this.Controls.Add(this.labelPeak);
            this.Controls.Add(this.numericThresholdArcsec);
            this.Controls.Add(this.labelThreshold);
            this.Controls.Add(this.numericWindowSeconds);
            this.Controls.Add(this.labelWindow);
            this.Name = "ElmoOscillationDetectorForm";
            this.Text = "Oscillation detector";
            ((System.ComponentModel.ISupportInitialize)(this.numericWindowSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericThresholdArcsec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelWindow;
        private PWLib.UserControls.ucDoubleUpDown numericWindowSeconds;
        private System.Windows.Forms.Label labelThreshold;
        private PWLib.UserControls.ucDoubleUpDown numericThresholdArcsec;
        private System.Windows.Forms.Label labelPeak;
        private System.Windows.Forms.Label labelVerdict;
    }
}
