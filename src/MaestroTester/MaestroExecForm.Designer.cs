namespace AlraDex.MaestroTester
{
    partial class MaestroExecForm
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
            this.labelAxis = new System.Windows.Forms.Label();
            this.comboBoxAxis = new System.Windows.Forms.ComboBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.textBoxCommands = new System.Windows.Forms.TextBox();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelAxis
            // 
            this.labelAxis.AutoSize = true;
            this.labelAxis.Location = new System.Drawing.Point(12, 15);
            this.labelAxis.Text = "Axis:";
            this.labelAxis.Name = "labelAxis";
            this.labelAxis.TabIndex = 0;
            // 
            // comboBoxAxis
            // 
            this.comboBoxAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAxis.Location = new System.Drawing.Point(50, 12);
            this.comboBoxAxis.Size = new System.Drawing.Size(70, 21);
            this.comboBoxAxis.Name = "comboBoxAxis";
            this.comboBoxAxis.TabIndex = 1;
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(130, 10);
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.TabIndex = 2;
            // 
            // textBoxCommands
            // 
            this.textBoxCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCommands.Location = new System.Drawing.Point(12, 40);
            this.textBoxCommands.Multiline = true;
            this.textBoxCommands.ReadOnly = false;
            this.textBoxCommands.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCommands.Size = new System.Drawing.Size(436, 140);
            this.textBoxCommands.Name = "textBoxCommands";
            this.textBoxCommands.TabIndex = 3;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 188);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(436, 180);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.TabIndex = 4;
            // 
            // MaestroExecForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.textBoxCommands);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.comboBoxAxis);
            this.Controls.Add(this.labelAxis);
            this.Name = "MaestroExecForm";
            this.Text = "Run drive commands";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAxis;
        private System.Windows.Forms.ComboBox comboBoxAxis;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.TextBox textBoxCommands;
        private System.Windows.Forms.TextBox textBoxLog;
    }
}
