namespace AlraDex.ElmoTester
{
    partial class ElmoHomingForm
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
            this.checkBoxPositiveDirection = new System.Windows.Forms.CheckBox();
            this.labelOffset = new System.Windows.Forms.Label();
            this.numericHomeOffsetDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonFindHome = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.timerHoming = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHomeOffsetDegs)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(12, 14);
            this.labelSpeed.Text = "Homing speed (degs/s):";
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.TabIndex = 0;
            // 
            // numericSpeedDegsPerSec
            // 
            this.numericSpeedDegsPerSec.DecimalPlaces = 3;
            this.numericSpeedDegsPerSec.Location = new System.Drawing.Point(160, 12);
            this.numericSpeedDegsPerSec.Maximum = new decimal(1000);
            this.numericSpeedDegsPerSec.Minimum = new decimal(0);
            this.numericSpeedDegsPerSec.Size = new System.Drawing.Size(100, 20);
            this.numericSpeedDegsPerSec.Value = new decimal(5);
            this.numericSpeedDegsPerSec.Name = "numericSpeedDegsPerSec";
            this.numericSpeedDegsPerSec.TabIndex = 1;
            // 
            // checkBoxPositiveDirection
            // 
            this.checkBoxPositiveDirection.AutoSize = true;
            this.checkBoxPositiveDirection.Checked = true;
            this.checkBoxPositiveDirection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPositiveDirection.Location = new System.Drawing.Point(12, 40);
            this.checkBoxPositiveDirection.Text = "Search in the positive direction";
            this.checkBoxPositiveDirection.Name = "checkBoxPositiveDirection";
            this.checkBoxPositiveDirection.TabIndex = 2;
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(12, 68);
            this.labelOffset.Text = "Home offset (degs):";
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.TabIndex = 3;
            // 
            // numericHomeOffsetDegs
            // 
            this.numericHomeOffsetDegs.DecimalPlaces = 4;
            this.numericHomeOffsetDegs.Location = new System.Drawing.Point(160, 66);
            this.numericHomeOffsetDegs.Maximum = new decimal(360);
            this.numericHomeOffsetDegs.Minimum = new decimal(-360);
            this.numericHomeOffsetDegs.Size = new System.Drawing.Size(100, 20);
            this.numericHomeOffsetDegs.Value = new decimal(0);
            this.numericHomeOffsetDegs.Name = "numericHomeOffsetDegs";
            this.numericHomeOffsetDegs.TabIndex = 4;
            // 
            // buttonFindHome
            // 
            this.buttonFindHome.Location = new System.Drawing.Point(12, 96);
            this.buttonFindHome.Size = new System.Drawing.Size(75, 23);
            this.buttonFindHome.Text = "Find home";
            this.buttonFindHome.UseVisualStyleBackColor = true;
            this.buttonFindHome.Click += new System.EventHandler(this.buttonFindHome_Click);
            this.buttonFindHome.Name = "buttonFindHome";
            this.buttonFindHome.TabIndex = 5;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(93, 96);
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.TabIndex = 6;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStatus.Location = new System.Drawing.Point(12, 126);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxStatus.Size = new System.Drawing.Size(306, 62);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.TabIndex = 7;
            // 
            // timerHoming
            // 
            this.timerHoming.Enabled = false;
            this.timerHoming.Interval = 50;
            this.timerHoming.Tick += new System.EventHandler(this.timerHoming_Tick);
            // 
            // ElmoHomingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 200);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonFindHome);
            this.Controls.Add(this.numericHomeOffsetDegs);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.checkBoxPositiveDirection);
            this.Controls.Add(this.numericSpeedDegsPerSec);
            this.Controls.Add(this.labelSpeed);
            this.Name = "ElmoHomingForm";
            this.Text = "Homing";
            ((System.ComponentModel.ISupportInitialize)(this.numericSpeedDegsPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHomeOffsetDegs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSpeed;
        private PWLib.UserControls.ucDoubleUpDown numericSpeedDegsPerSec;
        private System.Windows.Forms.CheckBox checkBoxPositiveDirection;
        private System.Windows.Forms.Label labelOffset;
        private PWLib.UserControls.ucDoubleUpDown numericHomeOffsetDegs;
        private System.Windows.Forms.Button buttonFindHome;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Timer timerHoming;
    }
}
