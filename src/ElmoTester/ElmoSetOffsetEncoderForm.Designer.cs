namespace AlraDex.ElmoTester
{
    partial class ElmoSetOffsetEncoderForm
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
            this.labelPosition = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.numericOffsetDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonOffset = new System.Windows.Forms.Button();
            this.numericSetCounts = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericOffsetDegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetCounts)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(12, 12);
            this.labelPosition.Text = "PX: ?";
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.TabIndex = 0;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(270, 8);
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.TabIndex = 1;
            // 
            // numericOffsetDegs
            // 
            this.numericOffsetDegs.DecimalPlaces = 5;
            this.numericOffsetDegs.Location = new System.Drawing.Point(12, 40);
            this.numericOffsetDegs.Maximum = new decimal(3600);
            this.numericOffsetDegs.Minimum = new decimal(-3600);
            this.numericOffsetDegs.Size = new System.Drawing.Size(120, 20);
            this.numericOffsetDegs.Value = new decimal(0);
            this.numericOffsetDegs.Name = "numericOffsetDegs";
            this.numericOffsetDegs.TabIndex = 2;
            // 
            // buttonOffset
            // 
            this.buttonOffset.Location = new System.Drawing.Point(140, 38);
            this.buttonOffset.Size = new System.Drawing.Size(150, 23);
            this.buttonOffset.Text = "Offset encoder (degs)";
            this.buttonOffset.UseVisualStyleBackColor = true;
            this.buttonOffset.Click += new System.EventHandler(this.buttonOffset_Click);
            this.buttonOffset.Name = "buttonOffset";
            this.buttonOffset.TabIndex = 3;
            // 
            // numericSetCounts
            // 
            this.numericSetCounts.DecimalPlaces = 0;
            this.numericSetCounts.Location = new System.Drawing.Point(12, 72);
            this.numericSetCounts.Maximum = new decimal(2147483647);
            this.numericSetCounts.Minimum = new decimal(-2147483648);
            this.numericSetCounts.Size = new System.Drawing.Size(120, 20);
            this.numericSetCounts.Value = new decimal(0);
            this.numericSetCounts.Name = "numericSetCounts";
            this.numericSetCounts.TabIndex = 4;
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(140, 70);
            this.buttonSet.Size = new System.Drawing.Size(150, 23);
            this.buttonSet.Text = "Set encoder (counts)";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.TabIndex = 5;
            // 
            // ElmoSetOffsetEncoderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 110);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.numericSetCounts);
            this.Controls.Add(this.buttonOffset);
            this.Controls.Add(this.numericOffsetDegs);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.labelPosition);
            this.Name = "ElmoSetOffsetEncoderForm";
            this.Text = "Offset or set encoder";
            ((System.ComponentModel.ISupportInitialize)(this.numericOffsetDegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetCounts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPosition;
        private System.Windows.Forms.Button buttonRefresh;
        private PWLib.UserControls.ucDoubleUpDown numericOffsetDegs;
        private System.Windows.Forms.Button buttonOffset;
        private PWLib.UserControls.ucDoubleUpDown numericSetCounts;
        private System.Windows.Forms.Button buttonSet;
    }
}
