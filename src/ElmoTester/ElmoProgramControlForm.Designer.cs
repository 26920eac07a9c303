namespace AlraDex.ElmoTester
{
    partial class ElmoProgramControlForm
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
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonKill = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelChecksum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(12, 12);
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.TabIndex = 0;
            // 
            // buttonKill
            // 
            this.buttonKill.Location = new System.Drawing.Point(93, 12);
            this.buttonKill.Size = new System.Drawing.Size(75, 23);
            this.buttonKill.Text = "Kill";
            this.buttonKill.UseVisualStyleBackColor = true;
            this.buttonKill.Click += new System.EventHandler(this.buttonKill_Click);
            this.buttonKill.Name = "buttonKill";
            this.buttonKill.TabIndex = 1;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(174, 12);
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 50);
            this.labelStatus.Text = "Program running: ?";
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 3;
            // 
            // labelChecksum
            // 
            this.labelChecksum.AutoSize = true;
            this.labelChecksum.Location = new System.Drawing.Point(12, 75);
            this.labelChecksum.Text = "Checksum (CC): ?";
            this.labelChecksum.Name = "labelChecksum";
            this.labelChecksum.TabIndex = 4;
            // 
            // ElmoProgramControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 110);
            this.Controls.Add(this.labelChecksum);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonKill);
            this.Controls.Add(this.buttonRun);
            this.Name = "ElmoProgramControlForm";
            this.Text = "User program control";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Button buttonKill;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelChecksum;
    }
}
