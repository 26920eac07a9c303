namespace AlraDex.ElmoTester
{
    partial class ElmoWarningsForm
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
            this.textBoxWarnings = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxWarnings
            // 
            this.textBoxWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWarnings.Location = new System.Drawing.Point(12, 12);
            this.textBoxWarnings.Multiline = true;
            this.textBoxWarnings.ReadOnly = true;
            this.textBoxWarnings.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxWarnings.Size = new System.Drawing.Size(536, 236);
            this.textBoxWarnings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBoxWarnings.Name = "textBoxWarnings";
            this.textBoxWarnings.TabIndex = 0;
            // 
            // ElmoWarningsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 260);
            this.Controls.Add(this.textBoxWarnings);
            this.Name = "ElmoWarningsForm";
            this.Text = "Drive warnings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxWarnings;
    }
}
