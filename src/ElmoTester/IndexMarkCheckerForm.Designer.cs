namespace AlraDex.ElmoTester
{
    partial class IndexMarkCheckerForm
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
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonClear = new System.Windows.Forms.Button();
            this.textBoxCaptures = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Text = "Arm the index trigger in the tester; each capture is listed here.";
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.TabIndex = 0;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(373, 7);
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.TabIndex = 1;
            // 
            // textBoxCaptures
            // 
            this.textBoxCaptures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCaptures.Location = new System.Drawing.Point(12, 36);
            this.textBoxCaptures.Multiline = true;
            this.textBoxCaptures.ReadOnly = true;
            this.textBoxCaptures.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCaptures.Size = new System.Drawing.Size(436, 212);
            this.textBoxCaptures.Name = "textBoxCaptures";
            this.textBoxCaptures.TabIndex = 2;
            // 
            // IndexMarkCheckerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 260);
            this.Controls.Add(this.textBoxCaptures);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.labelInfo);
            this.Name = "IndexMarkCheckerForm";
            this.Text = "Index mark monitor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.TextBox textBoxCaptures;
    }
}
