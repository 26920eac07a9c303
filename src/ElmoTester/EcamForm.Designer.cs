namespace AlraDex.ElmoTester
{
    partial class EcamForm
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
            this.labelCount = new System.Windows.Forms.Label();
            this.numericCount = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.dataGrid = new AlraDex.ElmoTester.CustomDataGridView();
            this.columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numericCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(12, 17);
            this.labelCount.Text = "Entries:";
            this.labelCount.Name = "labelCount";
            this.labelCount.TabIndex = 0;
            // 
            // numericCount
            // 
            this.numericCount.DecimalPlaces = 0;
            this.numericCount.Location = new System.Drawing.Point(60, 14);
            this.numericCount.Maximum = new decimal(1024);
            this.numericCount.Minimum = new decimal(1);
            this.numericCount.Size = new System.Drawing.Size(60, 20);
            this.numericCount.Value = new decimal(16);
            this.numericCount.Name = "numericCount";
            this.numericCount.TabIndex = 1;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(130, 12);
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.TabIndex = 2;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(211, 12);
            this.buttonWrite.Size = new System.Drawing.Size(75, 23);
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.TabIndex = 3;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.Location = new System.Drawing.Point(12, 41);
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.Size = new System.Drawing.Size(276, 277);
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIndex,
            this.columnValue});
            this.dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.TabIndex = 4;
            // 
            // columnIndex
            // 
            this.columnIndex.HeaderText = "ET index";
            this.columnIndex.ReadOnly = true;
            this.columnIndex.Name = "columnIndex";
            // 
            // columnValue
            // 
            this.columnValue.HeaderText = "Value";
            this.columnValue.Width = 150;
            this.columnValue.Name = "columnValue";
            // 
            // EcamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 330);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.numericCount);
            this.Controls.Add(this.labelCount);
            this.Name = "EcamForm";
            this.Text = "ECAM table";
            ((System.ComponentModel.ISupportInitialize)(this.numericCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCount;
        private PWLib.UserControls.ucDoubleUpDown numericCount;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private AlraDex.ElmoTester.CustomDataGridView dataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
    }
}
