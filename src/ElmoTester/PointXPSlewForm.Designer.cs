namespace AlraDex.ElmoTester
{
    partial class PointXPSlewForm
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
            this.labelTargetA = new System.Windows.Forms.Label();
            this.numericTargetADegs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelTargetB = new System.Windows.Forms.Label();
            this.numericTargetBDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.numericSpeedDegsPerSec = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelSlews = new System.Windows.Forms.Label();
            this.labelPosition = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetADegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetBDegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTargetA
            // 
            this.labelTargetA.AutoSize = true;
            this.labelTargetA.Location = new System.Drawing.Point(12, 14);
            this.labelTargetA.Text = "Target A (degs):";
            this.labelTargetA.Name = "labelTargetA";
            this.labelTargetA.TabIndex = 0;
            // 
            // numericTargetADegs
            // 
            this.numericTargetADegs.DecimalPlaces = 3;
            this.numericTargetADegs.Location = new System.Drawing.Point(150, 12);
            this.numericTargetADegs.Maximum = new decimal(720);
            this.numericTargetADegs.Minimum = new decimal(-720);
            this.numericTargetADegs.Size = new System.Drawing.Size(100, 20);
            this.numericTargetADegs.Value = new decimal(0);
            this.numericTargetADegs.Name = "numericTargetADegs";
            this.numericTargetADegs.TabIndex = 1;
            // 
            // labelTargetB
            // 
            this.labelTargetB.AutoSize = true;
            this.labelTargetB.Location = new System.Drawing.Point(12, 40);
            this.labelTargetB.Text = "Target B (degs):";
            this.labelTargetB.Name = "labelTargetB";
            this.labelTargetB.TabIndex = 2;
            // 
            // numericTargetBDegs
            // 
            this.numericTargetBDegs.DecimalPlaces = 3;
            this.numericTargetBDegs.Location = new System.Drawing.Point(150, 38);
            this.numericTargetBDegs.Maximum = new decimal(720);
            this.numericTargetBDegs.Minimum = new decimal(-720);
            this.numericTargetBDegs.Size = new System.Drawing.Size(100, 20);
            this.numericTargetBDegs.Value = new decimal(180);
            this.numericTargetBDegs.Name = "numericTargetBDegs";
            this.numericTargetBDegs.TabIndex = 3;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(12, 66);
            this.labelSpeed.Text = "Speed (degs/s):";
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.TabIndex = 4;
            // 
            // numericSpeedDegsPerSec
            // 
            this.numericSpeedDegsPerSec.DecimalPlaces = 3;
            this.numericSpeedDegsPerSec.Location = new System.Drawing.Point(150, 64);
            this.numericSpeedDegsPerSec.Maximum = new decimal(1000);
            this.numericSpeedDegsPerSec.Minimum = new decimal(0);
            this.numericSpeedDegsPerSec.Size = new System.Drawing.Size(100, 20);
            this.numericSpeedDegsPerSec.Value = new decimal(10);
            this.numericSpeedDegsPerSec.Name = "numericSpeedDegsPerSec";
            this.numericSpeedDegsPerSec.TabIndex = 5;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 92);
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.TabIndex = 6;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(93, 92);
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TabIndex = 7;
            // 
            // labelSlews
            // 
            this.labelSlews.AutoSize = true;
            this.labelSlews.Location = new System.Drawing.Point(12, 124);
            this.labelSlews.Text = "Slews: 0";
            this.labelSlews.Name = "labelSlews";
            this.labelSlews.TabIndex = 8;
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(12, 146);
            this.labelPosition.Text = "Position: ?";
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.TabIndex = 9;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 100;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // PointXPSlewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 170);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.labelSlews);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.numericSpeedDegsPerSec);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.numericTargetBDegs);
            this.Controls.Add(this.labelTargetB);
            this.Controls.Add(this.numericTargetADegs);
            this.Controls.Add(this.labelTargetA);
            this.Name = "PointXPSlewForm";
            this.Text = "Point XP slewing";
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetADegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetBDegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTargetA;
        private PWLib.UserControls.ucDoubleUpDown numericTargetADegs;
        private System.Windows.Forms.Label labelTargetB;
        private PWLib.UserControls.ucDoubleUpDown numericTargetBDegs;
        private System.Windows.Forms.Label labelSpeed;
        private PWLib.UserControls.ucDoubleUpDown numericSpeedDegsPerSec;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelSlews;
        private System.Windows.Forms.Label labelPosition;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
