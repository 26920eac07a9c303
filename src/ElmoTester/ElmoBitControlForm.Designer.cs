namespace AlraDex.ElmoTester
{
    partial class ElmoBitControlForm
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
            this.labelOutput1 = new System.Windows.Forms.Label();
            this.buttonOutput1High = new System.Windows.Forms.Button();
            this.buttonOutput1Low = new System.Windows.Forms.Button();
            this.labelOutput2 = new System.Windows.Forms.Label();
            this.buttonOutput2High = new System.Windows.Forms.Button();
            this.buttonOutput2Low = new System.Windows.Forms.Button();
            this.labelOutput3 = new System.Windows.Forms.Label();
            this.buttonOutput3High = new System.Windows.Forms.Button();
            this.buttonOutput3Low = new System.Windows.Forms.Button();
            this.labelOutput4 = new System.Windows.Forms.Label();
            this.buttonOutput4High = new System.Windows.Forms.Button();
            this.buttonOutput4Low = new System.Windows.Forms.Button();
            this.labelOutputs = new System.Windows.Forms.Label();
            this.labelInputs = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelOutput1
            // 
            this.labelOutput1.AutoSize = true;
            this.labelOutput1.Location = new System.Drawing.Point(12, 17);
            this.labelOutput1.Text = "OB[1]";
            this.labelOutput1.Name = "labelOutput1";
            this.labelOutput1.TabIndex = 0;
            // 
            // buttonOutput1High
            // 
            this.buttonOutput1High.Location = new System.Drawing.Point(60, 12);
            this.buttonOutput1High.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput1High.Text = "High";
            this.buttonOutput1High.UseVisualStyleBackColor = true;
            this.buttonOutput1High.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput1High.Name = "buttonOutput1High";
            this.buttonOutput1High.TabIndex = 1;
            // 
            // buttonOutput1Low
            // 
            this.buttonOutput1Low.Location = new System.Drawing.Point(141, 12);
            this.buttonOutput1Low.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput1Low.Text = "Low";
            this.buttonOutput1Low.UseVisualStyleBackColor = true;
            this.buttonOutput1Low.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput1Low.Name = "buttonOutput1Low";
            this.buttonOutput1Low.TabIndex = 2;
            // 
            // labelOutput2
            // 
            this.labelOutput2.AutoSize = true;
            this.labelOutput2.Location = new System.Drawing.Point(12, 46);
            this.labelOutput2.Text = "OB[2]";
            this.labelOutput2.Name = "labelOutput2";
            this.labelOutput2.TabIndex = 3;
            // 
            // buttonOutput2High
            // 
            this.buttonOutput2High.Location = new System.Drawing.Point(60, 41);
            this.buttonOutput2High.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput2High.Text = "High";
            this.buttonOutput2High.UseVisualStyleBackColor = true;
            this.buttonOutput2High.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput2High.Name = "buttonOutput2High";
            this.buttonOutput2High.TabIndex = 4;
            // 
            // buttonOutput2Low
            // 
            this.buttonOutput2Low.Location = new System.Drawing.Point(141, 41);
            this.buttonOutput2Low.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput2Low.Text = "Low";
            this.buttonOutput2Low.UseVisualStyleBackColor = true;
            this.buttonOutput2Low.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput2Low.Name = "buttonOutput2Low";
            this.buttonOutput2Low.TabIndex = 5;
            // 
            // labelOutput3
            // 
            this.labelOutput3.AutoSize = true;
            this.labelOutput3.Location = new System.Drawing.Point(12, 75);
            this.labelOutput3.Text = "OB[3]";
            this.labelOutput3.Name = "labelOutput3";
            this.labelOutput3.TabIndex = 6;
            // 
            // buttonOutput3High
            // 
            this.buttonOutput3High.Location = new System.Drawing.Point(60, 70);
            this.buttonOutput3High.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput3High.Text = "High";
            this.buttonOutput3High.UseVisualStyleBackColor = true;
            this.buttonOutput3High.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput3High.Name = "buttonOutput3High";
            this.buttonOutput3High.TabIndex = 7;
            // 
            // buttonOutput3Low
            // 
            this.buttonOutput3Low.Location = new System.Drawing.Point(141, 70);
            this.buttonOutput3Low.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput3Low.Text = "Low";
            this.buttonOutput3Low.UseVisualStyleBackColor = true;
            this.buttonOutput3Low.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput3Low.Name = "buttonOutput3Low";
            this.buttonOutput3Low.TabIndex = 8;
            // 
            // labelOutput4
            // 
            this.labelOutput4.AutoSize = true;
            this.labelOutput4.Location = new System.Drawing.Point(12, 104);
            this.labelOutput4.Text = "OB[4]";
            this.labelOutput4.Name = "labelOutput4";
            this.labelOutput4.TabIndex = 9;
            // 
            // buttonOutput4High
            // 
            this.buttonOutput4High.Location = new System.Drawing.Point(60, 99);
            this.buttonOutput4High.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput4High.Text = "High";
            this.buttonOutput4High.UseVisualStyleBackColor = true;
            this.buttonOutput4High.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput4High.Name = "buttonOutput4High";
            this.buttonOutput4High.TabIndex = 10;
            // 
            // buttonOutput4Low
            // 
            this.buttonOutput4Low.Location = new System.Drawing.Point(141, 99);
            this.buttonOutput4Low.Size = new System.Drawing.Size(75, 23);
            this.buttonOutput4Low.Text = "Low";
            this.buttonOutput4Low.UseVisualStyleBackColor = true;
            this.buttonOutput4Low.Click += new System.EventHandler(this.buttonOutput_Click);
            this.buttonOutput4Low.Name = "buttonOutput4Low";
            this.buttonOutput4Low.TabIndex = 11;
            // 
            // labelOutputs
            // 
            this.labelOutputs.AutoSize = true;
            this.labelOutputs.Location = new System.Drawing.Point(12, 132);
            this.labelOutputs.Text = "Outputs: ?";
            this.labelOutputs.Name = "labelOutputs";
            this.labelOutputs.TabIndex = 12;
            // 
            // labelInputs
            // 
            this.labelInputs.AutoSize = true;
            this.labelInputs.Location = new System.Drawing.Point(12, 155);
            this.labelInputs.Text = "Inputs: ?";
            this.labelInputs.Name = "labelInputs";
            this.labelInputs.TabIndex = 13;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 250;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // ElmoBitControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.Controls.Add(this.labelInputs);
            this.Controls.Add(this.labelOutputs);
            this.Controls.Add(this.buttonOutput4Low);
            this.Controls.Add(this.buttonOutput4High);
            this.Controls.Add(this.labelOutput4);
            this.Controls.Add(this.buttonOutput3Low);
            this.Controls.Add(this.buttonOutput3High);
            this.Controls.Add(this.labelOutput3);
            this.Controls.Add(this.buttonOutput2Low);
            this.Controls.Add(this.buttonOutput2High);
            this.Controls.Add(this.labelOutput2);
            this.Controls.Add(this.buttonOutput1Low);
            this.Controls.Add(this.buttonOutput1High);
            this.Controls.Add(this.labelOutput1);
            this.Name = "ElmoBitControlForm";
            this.Text = "I/O control";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelOutput1;
        private System.Windows.Forms.Button buttonOutput1High;
        private System.Windows.Forms.Button buttonOutput1Low;
        private System.Windows.Forms.Label labelOutput2;
        private System.Windows.Forms.Button buttonOutput2High;
        private System.Windows.Forms.Button buttonOutput2Low;
        private System.Windows.Forms.Label labelOutput3;
        private System.Windows.Forms.Button buttonOutput3High;
        private System.Windows.Forms.Button buttonOutput3Low;
        private System.Windows.Forms.Label labelOutput4;
        private System.Windows.Forms.Button buttonOutput4High;
        private System.Windows.Forms.Button buttonOutput4Low;
        private System.Windows.Forms.Label labelOutputs;
        private System.Windows.Forms.Label labelInputs;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
