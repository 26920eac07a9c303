namespace AlraDex.ElmoTester
{
    partial class Dv3ErrorTestForm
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
            this.labelDv3 = new System.Windows.Forms.Label();
            this.labelPx = new System.Windows.Forms.Label();
            this.labelDifference = new System.Windows.Forms.Label();
            this.labelLargest = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelDv3
            // 
            this.labelDv3.AutoSize = true;
            this.labelDv3.Location = new System.Drawing.Point(12, 12);
            this.labelDv3.Text = "DV[3]: ?";
            this.labelDv3.Name = "labelDv3";
            this.labelDv3.TabIndex = 0;
            // 
            // labelPx
            // 
            this.labelPx.AutoSize = true;
            this.labelPx.Location = new System.Drawing.Point(12, 35);
            this.labelPx.Text = "PX: ?";
            this.labelPx.Name = "labelPx";
            this.labelPx.TabIndex = 1;
            // 
            // labelDifference
            // 
            this.labelDifference.AutoSize = true;
            this.labelDifference.Location = new System.Drawing.Point(12, 58);
            this.labelDifference.Text = "Difference: ?";
            this.labelDifference.Name = "labelDifference";
            this.labelDifference.TabIndex = 2;
            // 
            // labelLargest
            // 
            this.labelLargest.AutoSize = true;
            this.labelLargest.Location = new System.Drawing.Point(12, 81);
            this.labelLargest.Text = "Largest difference: ?";
            this.labelLargest.Name = "labelLargest";
            this.labelLargest.TabIndex = 3;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(240, 76);
            this.buttonReset.Size = new System.Drawing.Size(75, 23);
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.TabIndex = 4;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 100;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // Dv3ErrorTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.labelLargest);
            this.Controls.Add(this.labelDifference);
            this.Controls.Add(this.labelPx);
            this.Controls.Add(this.labelDv3);
            this.Name = "Dv3ErrorTestForm";
            this.Text = "DV[3] error check";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDv3;
        private System.Windows.Forms.Label labelPx;
        private System.Windows.Forms.Label labelDifference;
        private System.Windows.Forms.Label labelLargest;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
