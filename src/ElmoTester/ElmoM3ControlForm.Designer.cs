namespace AlraDex.ElmoTester
{
    partial class ElmoM3ControlForm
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
            this.labelProgram = new System.Windows.Forms.Label();
            this.buttonPort1 = new System.Windows.Forms.Button();
            this.numericPort1Degs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelPort1Unit = new System.Windows.Forms.Label();
            this.buttonPort2 = new System.Windows.Forms.Button();
            this.numericPort2Degs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelPort2Unit = new System.Windows.Forms.Label();
            this.buttonPort3 = new System.Windows.Forms.Button();
            this.numericPort3Degs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelPort3Unit = new System.Windows.Forms.Label();
            this.buttonPort4 = new System.Windows.Forms.Button();
            this.numericPort4Degs = new PWLib.UserControls.ucDoubleUpDown();
            this.labelPort4Unit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort1Degs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort2Degs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort3Degs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort4Degs)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProgram
            // 
            this.labelProgram.AutoSize = true;
            this.labelProgram.Location = new System.Drawing.Point(12, 12);
            this.labelProgram.Text = "User program running: ?";
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.TabIndex = 0;
            // 
            // buttonPort1
            // 
            this.buttonPort1.Location = new System.Drawing.Point(12, 36);
            this.buttonPort1.Size = new System.Drawing.Size(75, 23);
            this.buttonPort1.Text = "Port 1";
            this.buttonPort1.UseVisualStyleBackColor = true;
            this.buttonPort1.Click += new System.EventHandler(this.buttonPort_Click);
            this.buttonPort1.Name = "buttonPort1";
            this.buttonPort1.TabIndex = 1;
            // 
            // numericPort1Degs
            // 
            this.numericPort1Degs.DecimalPlaces = 3;
            this.numericPort1Degs.Location = new System.Drawing.Point(93, 38);
            this.numericPort1Degs.Maximum = new decimal(720);
            this.numericPort1Degs.Minimum = new decimal(-720);
            this.numericPort1Degs.Size = new System.Drawing.Size(100, 20);
            this.numericPort1Degs.Value = new decimal(0);
            this.numericPort1Degs.Name = "numericPort1Degs";
            this.numericPort1Degs.TabIndex = 2;
            // 
            // labelPort1Unit
            // 
            this.labelPort1Unit.AutoSize = true;
            this.labelPort1Unit.Location = new System.Drawing.Point(199, 41);
            this.labelPort1Unit.Text = "degs";
            this.labelPort1Unit.Name = "labelPort1Unit";
            this.labelPort1Unit.TabIndex = 3;
            // 
            // buttonPort2
            // 
            this.buttonPort2.Location = new System.Drawing.Point(12, 65);
            this.buttonPort2.Size = new System.Drawing.Size(75, 23);
            this.buttonPort2.Text = "Port 2";
            this.buttonPort2.UseVisualStyleBackColor = true;
            this.buttonPort2.Click += new System.EventHandler(this.buttonPort_Click);
            this.buttonPort2.Name = "buttonPort2";
            this.buttonPort2.TabIndex = 4;
            // 
            // numericPort2Degs
            // 
            this.numericPort2Degs.DecimalPlaces = 3;
            this.numericPort2Degs.Location = new System.Drawing.Point(93, 67);
            this.numericPort2Degs.Maximum = new decimal(720);
            this.numericPort2Degs.Minimum = new decimal(-720);
            this.numericPort2Degs.Size = new System.Drawing.Size(100, 20);
            this.numericPort2Degs.Value = new decimal(90);
            this.numericPort2Degs.Name = "numericPort2Degs";
            this.numericPort2Degs.TabIndex = 5;
            // 
            // labelPort2Unit
            // 
            this.labelPort2Unit.AutoSize = true;
            this.labelPort2Unit.Location = new System.Drawing.Point(199, 70);
            this.labelPort2Unit.Text = "degs";
            this.labelPort2Unit.Name = "labelPort2Unit";
            this.labelPort2Unit.TabIndex = 6;
            // 
            // buttonPort3
            // 
            this.buttonPort3.Location = new System.Drawing.Point(12, 94);
            this.buttonPort3.Size = new System.Drawing.Size(75, 23);
            this.buttonPort3.Text = "Port 3";
            this.buttonPort3.UseVisualStyleBackColor = true;
            this.buttonPort3.Click += new System.EventHandler(this.buttonPort_Click);
            this.buttonPort3.Name = "buttonPort3";
            this.buttonPort3.TabIndex = 7;
            // 
            // numericPort3Degs
            // 
            this.numericPort3Degs.DecimalPlaces = 3;
            this.numericPort3Degs.Location = new System.Drawing.Point(93, 96);
            this.numericPort3Degs.Maximum = new decimal(720);
            this.numericPort3Degs.Minimum = new decimal(-720);
            this.numericPort3Degs.Size = new System.Drawing.Size(100, 20);
            this.numericPort3Degs.Value = new decimal(180);
            this.numericPort3Degs.Name = "numericPort3Degs";
            this.numericPort3Degs.TabIndex = 8;
            // 
            // labelPort3Unit
            // 
            this.labelPort3Unit.AutoSize = true;
            this.labelPort3Unit.Location = new System.Drawing.Point(199, 99);
            this.labelPort3Unit.Text = "degs";
            this.labelPort3Unit.Name = "labelPort3Unit";
            this.labelPort3Unit.TabIndex = 9;
            // 
            // buttonPort4
            // 
            this.buttonPort4.Location = new System.Drawing.Point(12, 123);
            this.buttonPort4.Size = new System.Drawing.Size(75, 23);
            this.buttonPort4.Text = "Port 4";
            this.buttonPort4.UseVisualStyleBackColor = true;
            this.buttonPort4.Click += new System.EventHandler(this.buttonPort_Click);
            this.buttonPort4.Name = "buttonPort4";
            this.buttonPort4.TabIndex = 10;
            // 
            // numericPort4Degs
            // 
            this.numericPort4Degs.DecimalPlaces = 3;
            this.numericPort4Degs.Location = new System.Drawing.Point(93, 125);
            this.numericPort4Degs.Maximum = new decimal(720);
            this.numericPort4Degs.Minimum = new decimal(-720);
            this.numericPort4Degs.Size = new System.Drawing.Size(100, 20);
            this.numericPort4Degs.Value = new decimal(270);
            this.numericPort4Degs.Name = "numericPort4Degs";
            this.numericPort4Degs.TabIndex = 11;
            // 
            // labelPort4Unit
            // 
            this.labelPort4Unit.AutoSize = true;
            this.labelPort4Unit.Location = new System.Drawing.Point(199, 128);
            this.labelPort4Unit.Text = "degs";
            this.labelPort4Unit.Name = "labelPort4Unit";
            this.labelPort4Unit.TabIndex = 12;
            // 
            // ElmoM3ControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 160);
            this.Controls.Add(this.labelPort4Unit);
            this.Controls.Add(this.numericPort4Degs);
            this.Controls.Add(this.buttonPort4);
            this.Controls.Add(this.labelPort3Unit);
            this.Controls.Add(this.numericPort3Degs);
            this.Controls.Add(this.buttonPort3);
            this.Controls.Add(this.labelPort2Unit);
            this.Controls.Add(this.numericPort2Degs);
            this.Controls.Add(this.buttonPort2);
            this.Controls.Add(this.labelPort1Unit);
            this.Controls.Add(this.numericPort1Degs);
            this.Controls.Add(this.buttonPort1);
            this.Controls.Add(this.labelProgram);
            this.Name = "ElmoM3ControlForm";
            this.Text = "M3 control";
            ((System.ComponentModel.ISupportInitialize)(this.numericPort1Degs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort2Degs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort3Degs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort4Degs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.Button buttonPort1;
        private PWLib.UserControls.ucDoubleUpDown numericPort1Degs;
        private System.Windows.Forms.Label labelPort1Unit;
        private System.Windows.Forms.Button buttonPort2;
        private PWLib.UserControls.ucDoubleUpDown numericPort2Degs;
        private System.Windows.Forms.Label labelPort2Unit;
        private System.Windows.Forms.Button buttonPort3;
        private PWLib.UserControls.ucDoubleUpDown numericPort3Degs;
        private System.Windows.Forms.Label labelPort3Unit;
        private System.Windows.Forms.Button buttonPort4;
        private PWLib.UserControls.ucDoubleUpDown numericPort4Degs;
        private System.Windows.Forms.Label labelPort4Unit;
    }
}
