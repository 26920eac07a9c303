namespace AlraDex.MaestroTester
{
    partial class PvtForm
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
            this.checkBoxRecord = new System.Windows.Forms.CheckBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.labelRows = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxRows = new System.Windows.Forms.TextBox();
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
            // checkBoxRecord
            // 
            this.checkBoxRecord.AutoSize = true;
            this.checkBoxRecord.Location = new System.Drawing.Point(130, 14);
            this.checkBoxRecord.Text = "Record";
            this.checkBoxRecord.Name = "checkBoxRecord";
            this.checkBoxRecord.TabIndex = 2;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(200, 10);
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.TabIndex = 3;
            // 
            // labelRows
            // 
            this.labelRows.AutoSize = true;
            this.labelRows.Location = new System.Drawing.Point(290, 15);
            this.labelRows.Text = "0 rows";
            this.labelRows.Name = "labelRows";
            this.labelRows.TabIndex = 4;
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(12, 40);
            this.textBoxFile.Size = new System.Drawing.Size(340, 20);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.TabIndex = 5;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(360, 38);
            this.buttonSave.Size = new System.Drawing.Size(88, 23);
            this.buttonSave.Text = "Save CSV";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.TabIndex = 6;
            // 
            // textBoxRows
            // 
            this.textBoxRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRows.Location = new System.Drawing.Point(12, 66);
            this.textBoxRows.Multiline = true;
            this.textBoxRows.ReadOnly = true;
            this.textBoxRows.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxRows.Size = new System.Drawing.Size(436, 282);
            this.textBoxRows.Name = "textBoxRows";
            this.textBoxRows.TabIndex = 7;
            // 
            // PvtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.textBoxRows);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.labelRows);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.checkBoxRecord);
            this.Controls.Add(this.comboBoxAxis);
            this.Controls.Add(this.labelAxis);
            this.Name = "PvtForm";
            this.Text = "PVT table";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAxis;
        private System.Windows.Forms.ComboBox comboBoxAxis;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label labelRows;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxRows;
    }
}
