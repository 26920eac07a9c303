namespace AlraDex.ElmoTester
{
    partial class ElmoWaveGeneratorForm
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
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.numericAmplitudeDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.numericFrequencyHz = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericAmplitudeDegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFrequencyHz)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(12, 14);
            this.labelAmplitude.Text = "Amplitude (degs):";
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.TabIndex = 0;
            // 
            // numericAmplitudeDegs
            // 
            this.numericAmplitudeDegs.DecimalPlaces = 4;
            this.numericAmplitudeDegs.Location = new System.Drawing.Point(140, 12);
            this.numericAmplitudeDegs.Maximum = new decimal(90);
            this.numericAmplitudeDegs.Minimum = new decimal(0);
            this.numericAmplitudeDegs.Size = new System.Drawing.Size(100, 20);
            this.numericAmplitudeDegs.Value = new decimal(0.1);
            this.numericAmplitudeDegs.Name = "numericAmplitudeDegs";
            this.numericAmplitudeDegs.TabIndex = 1;
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(12, 40);
            this.labelFrequency.Text = "Frequency (Hz):";
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.TabIndex = 2;
            // 
            // numericFrequencyHz
            // 
            this.numericFrequencyHz.DecimalPlaces = 2;
            this.numericFrequencyHz.Location = new System.Drawing.Point(140, 38);
            this.numericFrequencyHz.Maximum = new decimal(1000);
            this.numericFrequencyHz.Minimum = new decimal(0);
            this.numericFrequencyHz.Size = new System.Drawing.Size(100, 20);
            this.numericFrequencyHz.Value = new decimal(1);
            this.numericFrequencyHz.Name = "numericFrequencyHz";
            this.numericFrequencyHz.TabIndex = 3;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 66);
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.TabIndex = 4;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(93, 66);
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TabIndex = 5;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(180, 71);
            this.labelStatus.Text = "";
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 6;
            // 
            // ElmoWaveGeneratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.numericFrequencyHz);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.numericAmplitudeDegs);
            this.Controls.Add(this.labelAmplitude);
            this.Name = "ElmoWaveGeneratorForm";
            this.Text = "Signal generator";
            ((System.ComponentModel.ISupportInitialize)(this.numericAmplitudeDegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFrequencyHz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAmplitude;
        private PWLib.UserControls.ucDoubleUpDown numericAmplitudeDegs;
        private System.Windows.Forms.Label labelFrequency;
        private PWLib.UserControls.ucDoubleUpDown numericFrequencyHz;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelStatus;
    }
}
