namespace AlraDex.ElmoTester
{
    partial class ElmoGotoForm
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
            this.labelTarget = new System.Windows.Forms.Label();
            this.numericTargetDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.numericSpeedDegsPerSec = new PWLib.UserControls.ucDoubleUpDown();
            this.labelAccel = new System.Windows.Forms.Label();
            this.numericAccelDegsPerSecSqr = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelPosition = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetDegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAccelDegsPerSecSqr)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new System.Drawing.Point(12, 14);
            this.labelTarget.Text = "Target (degs):";
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.TabIndex = 0;
            // 
            // numericTargetDegs
            // 
            this.numericTargetDegs.DecimalPlaces = 4;
            this.numericTargetDegs.Location = new System.Drawing.Point(140, 12);
            this.numericTargetDegs.Maximum = new decimal(100000);
            this.numericTargetDegs.Minimum = new decimal(-100000);
            this.numericTargetDegs.Size = new System.Drawing.Size(100, 20);
            this.numericTargetDegs.Value = new decimal(0);
            this.numericTargetDegs.Name = "numericTargetDegs";
            this.numericTargetDegs.TabIndex = 1;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(12, 40);
            this.labelSpeed.Text = "Speed (degs/s):";
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.TabIndex = 2;
            // 
            // numericSpeedDegsPerSec
            // 
            this.numericSpeedDegsPerSec.DecimalPlaces = 3;
            this.numericSpeedDegsPerSec.Location = new System.Drawing.Point(140, 38);
            this.numericSpeedDegsPerSec.Maximum = new decimal(10000);
            this.numericSpeedDegsPerSec.Minimum = new decimal(0);
            this.numericSpeedDegsPerSec.Size = new System.Drawing.Size(100, 20);
            this.numericSpeedDegsPerSec.Value = new decimal(10);
            this.numericSpeedDegsPerSec.Name = "numericSpeedDegsPerSec";
            this.numericSpeedDegsPerSec.TabIndex = 3;
            // 
            // labelAccel
            // 
            this.labelAccel.AutoSize = true;
            this.labelAccel.Location = new System.Drawing.Point(12, 66);
            this.labelAccel.Text = "Acceleration (degs/s²):";
            this.labelAccel.Name = "labelAccel";
            this.labelAccel.TabIndex = 4;
            // 
            // numericAccelDegsPerSecSqr
            // 
            this.numericAccelDegsPerSecSqr.DecimalPlaces = 3;
            this.numericAccelDegsPerSecSqr.Location = new System.Drawing.Point(140, 64);
            this.numericAccelDegsPerSecSqr.Maximum = new decimal(100000);
            this.numericAccelDegsPerSecSqr.Minimum = new decimal(0);
            this.numericAccelDegsPerSecSqr.Size = new System.Drawing.Size(100, 20);
            this.numericAccelDegsPerSecSqr.Value = new decimal(20);
            this.numericAccelDegsPerSecSqr.Name = "numericAccelDegsPerSecSqr";
            this.numericAccelDegsPerSecSqr.TabIndex = 5;
            // 
            // buttonGoto
            // 
            this.buttonGoto.Location = new System.Drawing.Point(12, 92);
            this.buttonGoto.Size = new System.Drawing.Size(75, 23);
            this.buttonGoto.Text = "Goto";
            this.buttonGoto.UseVisualStyleBackColor = true;
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.TabIndex = 6;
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
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(12, 124);
            this.labelPosition.Text = "Position: ?";
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.TabIndex = 8;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 200;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // ElmoGotoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonGoto);
            this.Controls.Add(this.numericAccelDegsPerSecSqr);
            this.Controls.Add(this.labelAccel);
            this.Controls.Add(this.numericSpeedDegsPerSec);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.numericTargetDegs);
            this.Controls.Add(this.labelTarget);
            this.Name = "ElmoGotoForm";
            this.Text = "Movement control";
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetDegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAccelDegsPerSecSqr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTarget;
        private PWLib.UserControls.ucDoubleUpDown numericTargetDegs;
        private System.Windows.Forms.Label labelSpeed;
        private PWLib.UserControls.ucDoubleUpDown numericSpeedDegsPerSec;
        private System.Windows.Forms.Label labelAccel;
        private PWLib.UserControls.ucDoubleUpDown numericAccelDegsPerSecSqr;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label labelPosition;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
