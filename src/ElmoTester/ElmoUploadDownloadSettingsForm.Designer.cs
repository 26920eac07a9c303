namespace AlraDex.ElmoTester
{
    partial class ElmoUploadDownloadSettingsForm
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
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.checkBoxSaveToFlash = new System.Windows.Forms.CheckBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(12, 15);
            this.labelFile.Text = "File:";
            this.labelFile.Name = "labelFile";
            this.labelFile.TabIndex = 0;
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(48, 12);
            this.textBoxFile.Size = new System.Drawing.Size(330, 20);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(384, 10);
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.TabIndex = 2;
            // 
            // buttonUpload
            // 
            this.buttonUpload.Location = new System.Drawing.Point(12, 38);
            this.buttonUpload.Size = new System.Drawing.Size(170, 23);
            this.buttonUpload.Text = "Upload from drive to file";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.TabIndex = 3;
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(188, 38);
            this.buttonDownload.Size = new System.Drawing.Size(170, 23);
            this.buttonDownload.Text = "Download from file to drive";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.TabIndex = 4;
            // 
            // checkBoxSaveToFlash
            // 
            this.checkBoxSaveToFlash.AutoSize = true;
            this.checkBoxSaveToFlash.Location = new System.Drawing.Point(364, 42);
            this.checkBoxSaveToFlash.Text = "Save to flash";
            this.checkBoxSaveToFlash.Name = "checkBoxSaveToFlash";
            this.checkBoxSaveToFlash.TabIndex = 5;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 68);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(446, 220);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.TabIndex = 6;
            // 
            // ElmoUploadDownloadSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 300);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.checkBoxSaveToFlash);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.labelFile);
            this.Name = "ElmoUploadDownloadSettingsForm";
            this.Text = "Upload/download drive settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.CheckBox checkBoxSaveToFlash;
        private System.Windows.Forms.TextBox textBoxLog;
    }
}
