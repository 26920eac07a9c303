namespace AlraDex.ElmoTester
{
    partial class ElmoMotorFaultForm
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
            this.buttonRead = new System.Windows.Forms.Button();
            this.labelFault = new System.Windows.Forms.Label();
            this.textBoxFaults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(12, 12);
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.Text = "Read MF";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.TabIndex = 0;
            // 
            // labelFault
            // 
            this.labelFault.AutoSize = true;
            this.labelFault.Location = new System.Drawing.Point(100, 17);
            this.labelFault.Text = "MF = ?";
            this.labelFault.Name = "labelFault";
            this.labelFault.TabIndex = 1;
            // 
            // textBoxFaults
            // 
            this.textBoxFaults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFaults.Location = new System.Drawing.Point(12, 42);
            this.textBoxFaults.Multiline = true;
            this.textBoxFaults.ReadOnly = true;
            this.textBoxFaults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxFaults.Size = new System.Drawing.Size(376, 166);
            this.textBoxFaults.Name = "textBoxFaults";
            this.textBoxFaults.TabIndex = 2;
            // 
            // ElmoMotorFaultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 220);
            this.Controls.Add(this.textBoxFaults);
            this.Controls.Add(this.labelFault);
            this.Controls.Add(this.buttonRead);
            this.Name = "ElmoMotorFaultForm";
            this.Text = "Motor fault";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Label labelFault;
        private System.Windows.Forms.TextBox textBoxFaults;
    }
}
