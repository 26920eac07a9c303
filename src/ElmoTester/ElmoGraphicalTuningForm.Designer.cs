namespace AlraDex.ElmoTester
{
    partial class ElmoGraphicalTuningForm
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
            this.labelKp2 = new System.Windows.Forms.Label();
            this.numericKp2 = new PWLib.UserControls.ucDoubleUpDown();
            this.labelKi2 = new System.Windows.Forms.Label();
            this.numericKi2 = new PWLib.UserControls.ucDoubleUpDown();
            this.labelKp3 = new System.Windows.Forms.Label();
            this.numericKp3 = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonAutoTune = new System.Windows.Forms.Button();
            this.checkBoxLowPass = new System.Windows.Forms.CheckBox();
            this.numericLowPassHz = new PWLib.UserControls.ucDoubleUpDown();
            this.labelMargins = new System.Windows.Forms.Label();
            this.graph = new ZedGraph.ZedGraphControl();
            ((System.ComponentModel.ISupportInitialize)(this.numericKp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKi2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLowPassHz)).BeginInit();
            this.SuspendLayout();
            // 
            // labelKp2
            // 
            this.labelKp2.AutoSize = true;
            this.labelKp2.Location = new System.Drawing.Point(12, 14);
            this.labelKp2.Text = "KP[2]:";
            this.labelKp2.Name = "labelKp2";
            this.labelKp2.TabIndex = 0;
            // 
            // numericKp2
            // 
            this.numericKp2.DecimalPlaces = 5;
            this.numericKp2.Location = new System.Drawing.Point(60, 12);
            this.numericKp2.Maximum = new decimal(100000);
            this.numericKp2.Minimum = new decimal(0);
            this.numericKp2.Size = new System.Drawing.Size(90, 20);
            this.numericKp2.Value = new decimal(0);
            this.numericKp2.ValueChanged += new System.EventHandler(this.gains_ValueChanged);
            this.numericKp2.Name = "numericKp2";
            this.numericKp2.TabIndex = 1;
            // 
            // labelKi2
            // 
            this.labelKi2.AutoSize = true;
            this.labelKi2.Location = new System.Drawing.Point(160, 14);
            this.labelKi2.Text = "KI[2]:";
            this.labelKi2.Name = "labelKi2";
            this.labelKi2.TabIndex = 2;
            // 
            // numericKi2
            // 
            this.numericKi2.DecimalPlaces = 3;
            this.numericKi2.Location = new System.Drawing.Point(205, 12);
            this.numericKi2.Maximum = new decimal(100000);
            this.numericKi2.Minimum = new decimal(0);
            this.numericKi2.Size = new System.Drawing.Size(90, 20);
            this.numericKi2.Value = new decimal(0);
            this.numericKi2.ValueChanged += new System.EventHandler(this.gains_ValueChanged);
            this.numericKi2.Name = "numericKi2";
            this.numericKi2.TabIndex = 3;
            // 
            // labelKp3
            // 
            this.labelKp3.AutoSize = true;
            this.labelKp3.Location = new System.Drawing.Point(305, 14);
            this.labelKp3.Text = "KP[3]:";
            this.labelKp3.Name = "labelKp3";
            this.labelKp3.TabIndex = 4;
            // 
            // numericKp3
            // 
            this.numericKp3.DecimalPlaces = 3;
            this.numericKp3.Location = new System.Drawing.Point(350, 12);
            this.numericKp3.Maximum = new decimal(100000);
            this.numericKp3.Minimum = new decimal(0);
            this.numericKp3.Size = new System.Drawing.Size(90, 20);
            this.numericKp3.Value = new decimal(0);
            this.numericKp3.ValueChanged += new System.EventHandler(this.gains_ValueChanged);
            this.numericKp3.Name = "numericKp3";
            this.numericKp3.TabIndex = 5;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(450, 10);
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.Text = "Read gains";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.TabIndex = 6;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(531, 10);
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.Text = "Write gains";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.TabIndex = 7;
            // 
            // buttonAutoTune
            // 
            this.buttonAutoTune.Location = new System.Drawing.Point(612, 10);
            this.buttonAutoTune.Size = new System.Drawing.Size(90, 23);
            this.buttonAutoTune.Text = "Auto-tune...";
            this.buttonAutoTune.UseVisualStyleBackColor = true;
            this.buttonAutoTune.Click += new System.EventHandler(this.buttonAutoTune_Click);
            this.buttonAutoTune.Name = "buttonAutoTune";
            this.buttonAutoTune.TabIndex = 8;
            // 
            // checkBoxLowPass
            // 
            this.checkBoxLowPass.AutoSize = true;
            this.checkBoxLowPass.Location = new System.Drawing.Point(12, 42);
            this.checkBoxLowPass.Text = "Low-pass filter at (Hz):";
            this.checkBoxLowPass.CheckedChanged += new System.EventHandler(this.gains_ValueChanged);
            this.checkBoxLowPass.Name = "checkBoxLowPass";
            this.checkBoxLowPass.TabIndex = 9;
            // 
            // numericLowPassHz
            // 
            this.numericLowPassHz.DecimalPlaces = 1;
            this.numericLowPassHz.Location = new System.Drawing.Point(160, 40);
            this.numericLowPassHz.Maximum = new decimal(10000);
            this.numericLowPassHz.Minimum = new decimal(1);
            this.numericLowPassHz.Size = new System.Drawing.Size(90, 20);
            this.numericLowPassHz.Value = new decimal(200);
            this.numericLowPassHz.ValueChanged += new System.EventHandler(this.gains_ValueChanged);
            this.numericLowPassHz.Name = "numericLowPassHz";
            this.numericLowPassHz.TabIndex = 10;
            // 
            // labelMargins
            // 
            this.labelMargins.AutoSize = true;
            this.labelMargins.Location = new System.Drawing.Point(270, 44);
            this.labelMargins.Text = "No measured response yet: run a frequency sweep.";
            this.labelMargins.Name = "labelMargins";
            this.labelMargins.TabIndex = 11;
            // 
            // graph
            // 
            this.graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.graph.Location = new System.Drawing.Point(12, 68);
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(736, 440);
            this.graph.Name = "graph";
            this.graph.TabIndex = 12;
            // 
            // ElmoGraphicalTuningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.labelMargins);
            this.Controls.Add(this.numericLowPassHz);
            this.Controls.Add(this.checkBoxLowPass);
            this.Controls.Add(this.buttonAutoTune);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.numericKp3);
            this.Controls.Add(this.labelKp3);
            this.Controls.Add(this.numericKi2);
            this.Controls.Add(this.labelKi2);
            this.Controls.Add(this.numericKp2);
            this.Controls.Add(this.labelKp2);
            this.Name = "ElmoGraphicalTuningForm";
            this.Text = "Graphical tuning";
            ((System.ComponentModel.ISupportInitialize)(this.numericKp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKi2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLowPassHz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelKp2;
        private PWLib.UserControls.ucDoubleUpDown numericKp2;
        private System.Windows.Forms.Label labelKi2;
        private PWLib.UserControls.ucDoubleUpDown numericKi2;
        private System.Windows.Forms.Label labelKp3;
        private PWLib.UserControls.ucDoubleUpDown numericKp3;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonAutoTune;
        private System.Windows.Forms.CheckBox checkBoxLowPass;
        private PWLib.UserControls.ucDoubleUpDown numericLowPassHz;
        private System.Windows.Forms.Label labelMargins;
        private ZedGraph.ZedGraphControl graph;
    }
}
