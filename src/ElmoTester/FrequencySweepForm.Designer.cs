namespace AlraDex.ElmoTester
{
    partial class FrequencySweepForm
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
            this.components = new System.ComponentModel.Container();
            this.labelStart = new System.Windows.Forms.Label();
            this.numericStartHz = new PWLib.UserControls.ucDoubleUpDown();
            this.labelStop = new System.Windows.Forms.Label();
            this.numericStopHz = new PWLib.UserControls.ucDoubleUpDown();
            this.labelPoints = new System.Windows.Forms.Label();
            this.numericPoints = new PWLib.UserControls.ucDoubleUpDown();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.numericAmplitudeDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelProgress = new System.Windows.Forms.Label();
            this.graph = new ZedGraph.ZedGraphControl();
            this.timerSweep = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericStartHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStopHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAmplitudeDegs)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(12, 14);
            this.labelStart.Text = "Start (Hz):";
            this.labelStart.Name = "labelStart";
            this.labelStart.TabIndex = 0;
            // 
            // numericStartHz
            // 
            this.numericStartHz.DecimalPlaces = 2;
            this.numericStartHz.Location = new System.Drawing.Point(80, 12);
            this.numericStartHz.Maximum = new decimal(2000);
            this.numericStartHz.Minimum = new decimal(0);
            this.numericStartHz.Size = new System.Drawing.Size(70, 20);
            this.numericStartHz.Value = new decimal(2);
            this.numericStartHz.Name = "numericStartHz";
            this.numericStartHz.TabIndex = 1;
            // 
            // labelStop
            // 
            this.labelStop.AutoSize = true;
            this.labelStop.Location = new System.Drawing.Point(160, 14);
            this.labelStop.Text = "Stop (Hz):";
            this.labelStop.Name = "labelStop";
            this.labelStop.TabIndex = 2;
            // 
            // numericStopHz
            // 
            this.numericStopHz.DecimalPlaces = 2;
            this.numericStopHz.Location = new System.Drawing.Point(225, 12);
            this.numericStopHz.Maximum = new decimal(2000);
            this.numericStopHz.Minimum = new decimal(0);
            this.numericStopHz.Size = new System.Drawing.Size(70, 20);
            this.numericStopHz.Value = new decimal(100);
            this.numericStopHz.Name = "numericStopHz";
            this.numericStopHz.TabIndex = 3;
            // 
            // labelPoints
            // 
            this.labelPoints.AutoSize = true;
            this.labelPoints.Location = new System.Drawing.Point(305, 14);
            this.labelPoints.Text = "Points:";
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.TabIndex = 4;
            // 
            // numericPoints
            // 
            this.numericPoints.DecimalPlaces = 0;
            this.numericPoints.Location = new System.Drawing.Point(350, 12);
            this.numericPoints.Maximum = new decimal(200);
            this.numericPoints.Minimum = new decimal(2);
            this.numericPoints.Size = new System.Drawing.Size(50, 20);
            this.numericPoints.Value = new decimal(10);
            this.numericPoints.Name = "numericPoints";
            this.numericPoints.TabIndex = 5;
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(410, 14);
            this.labelAmplitude.Text = "Amplitude (degs):";
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.TabIndex = 6;
            // 
            // numericAmplitudeDegs
            // 
            this.numericAmplitudeDegs.DecimalPlaces = 4;
            this.numericAmplitudeDegs.Location = new System.Drawing.Point(510, 12);
            this.numericAmplitudeDegs.Maximum = new decimal(45);
            this.numericAmplitudeDegs.Minimum = new decimal(0);
            this.numericAmplitudeDegs.Size = new System.Drawing.Size(70, 20);
            this.numericAmplitudeDegs.Value = new decimal(0.05);
            this.numericAmplitudeDegs.Name = "numericAmplitudeDegs";
            this.numericAmplitudeDegs.TabIndex = 7;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 40);
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.TabIndex = 8;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(93, 40);
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TabIndex = 9;
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(180, 45);
            this.labelProgress.Text = "Stopped";
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.TabIndex = 10;
            // 
            // graph
            // 
            this.graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.graph.Location = new System.Drawing.Point(12, 70);
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(676, 398);
            this.graph.Name = "graph";
            this.graph.TabIndex = 11;
            // 
            // timerSweep
            // 
            this.timerSweep.Enabled = false;
            this.timerSweep.Interval = 50;
            this.timerSweep.Tick += new System.EventHandler(this.timerSweep_Tick);
            // 
            // FrequencySweepForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 480);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.numericAmplitudeDegs);
            this.Controls.Add(this.labelAmplitude);
            this.Controls.Add(this.numericPoints);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.numericStopHz);
            this.Controls.Add(this.labelStop);
            this.Controls.Add(this.numericStartHz);
            this.Controls.Add(this.labelStart);
            this.Name = "FrequencySweepForm";
            this.Text = "Frequency sweep";
            ((System.ComponentModel.ISupportInitialize)(this.numericStartHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStopHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAmplitudeDegs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStart;
        private PWLib.UserControls.ucDoubleUpDown numericStartHz;
        private System.Windows.Forms.Label labelStop;
        private PWLib.UserControls.ucDoubleUpDown numericStopHz;
        private System.Windows.Forms.Label labelPoints;
        private PWLib.UserControls.ucDoubleUpDown numericPoints;
        private System.Windows.Forms.Label labelAmplitude;
        private PWLib.UserControls.ucDoubleUpDown numericAmplitudeDegs;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelProgress;
        private ZedGraph.ZedGraphControl graph;
        private System.Windows.Forms.Timer timerSweep;
    }
}
