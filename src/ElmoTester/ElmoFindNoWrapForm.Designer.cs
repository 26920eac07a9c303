namespace AlraDex.ElmoTester
{
    partial class ElmoFindNoWrapForm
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
            this.labelSpeed = new System.Windows.Forms.Label();
            this.numericSpeedDegsPerSec = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelSensors = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(12, 14);
            this.labelSpeed.Text = "Speed (degs/s, signed):";
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.TabIndex = 0;
            // 
            // numericSpeedDegsPerSec
            // 
            this.numericSpeedDegsPerSec.DecimalPlaces = 3;
            this.numericSpeedDegsPerSec.Location = new System.Drawing.Point(150, 12);
            this.numericSpeedDegsPerSec.Maximum = new decimal(100);
            this.numericSpeedDegsPerSec.Minimum = new decimal(-100);
            this.numericSpeedDegsPerSec.Size = new System.Drawing.Size(100, 20);
            this.numericSpeedDegsPerSec.Value = new decimal(1);
            this.numericSpeedDegsPerSec.Name = "numericSpeedDegsPerSec";
            this.numericSpeedDegsPerSec.TabIndex = 1;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 40);
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.TabIndex = 2;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(93, 40);
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TabIndex = 3;
            // 
            // labelSensors
            // 
            this.labelSensors.AutoSize = true;
            this.labelSensors.Location = new System.Drawing.Point(180, 45);
            this.labelSensors.Text = "CW: ?  CCW: ?";
            this.labelSensors.Name = "labelSensors";
            this.labelSensors.TabIndex = 4;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 70);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(336, 178);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.TabIndex = 5;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 100;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // ElmoFindNoWrapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.labelSensors);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.numericSpeedDegsPerSec);
            this.Controls.Add(this.labelSpeed);
            this.Name = "ElmoFindNoWrapForm";
            this.Text = "Find NoWrap";
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSpeed;
        private PWLib.UserControls.ucDoubleUpDown numericSpeedDegsPerSec;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelSensors;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
