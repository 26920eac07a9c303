namespace AlraDex.MaestroTester
{
    partial class ModbusForm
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
            this.labelStart = new System.Windows.Forms.Label();
            this.numericStart = new System.Windows.Forms.NumericUpDown();
            this.labelCount = new System.Windows.Forms.Label();
            this.numericCount = new System.Windows.Forms.NumericUpDown();
            this.buttonRead = new System.Windows.Forms.Button();
            this.labelValues = new System.Windows.Forms.Label();
            this.textBoxValues = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(12, 15);
            this.labelStart.Text = "First register:";
            this.labelStart.Name = "labelStart";
            this.labelStart.TabIndex = 0;
            // 
            // numericStart
            // 
            this.numericStart.Location = new System.Drawing.Point(95, 12);
            this.numericStart.Maximum = new decimal(999);
            this.numericStart.Size = new System.Drawing.Size(60, 20);
            this.numericStart.Name = "numericStart";
            this.numericStart.TabIndex = 1;
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(165, 15);
            this.labelCount.Text = "Count:";
            this.labelCount.Name = "labelCount";
            this.labelCount.TabIndex = 2;
            // 
            // numericCount
            // 
            this.numericCount.Location = new System.Drawing.Point(210, 12);
            this.numericCount.Maximum = new decimal(100);
            this.numericCount.Minimum = new decimal(1);
            this.numericCount.Size = new System.Drawing.Size(50, 20);
            this.numericCount.Value = new decimal(10);
            this.numericCount.Name = "numericCount";
            this.numericCount.TabIndex = 3;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(270, 10);
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.TabIndex = 4;
            // 
            // labelValues
            // 
            this.labelValues.AutoSize = true;
            this.labelValues.Location = new System.Drawing.Point(12, 45);
            this.labelValues.Text = "Values to write from the first register:";
            this.labelValues.Name = "labelValues";
            this.labelValues.TabIndex = 5;
            // 
            // textBoxValues
            // 
            this.textBoxValues.Location = new System.Drawing.Point(12, 62);
            this.textBoxValues.Size = new System.Drawing.Size(336, 20);
            this.textBoxValues.Name = "textBoxValues";
            this.textBoxValues.TabIndex = 6;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(356, 60);
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.TabIndex = 7;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 90);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(436, 198);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.TabIndex = 8;
            // 
            // ModbusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.textBoxValues);
            this.Controls.Add(this.labelValues);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.numericCount);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.numericStart);
            this.Controls.Add(this.labelStart);
            this.Name = "ModbusForm";
            this.Text = "Modbus registers";
            ((System.ComponentModel.ISupportInitialize)(this.numericStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.NumericUpDown numericStart;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.NumericUpDown numericCount;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Label labelValues;
        private System.Windows.Forms.TextBox textBoxValues;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.TextBox textBoxLog;
    }
}
