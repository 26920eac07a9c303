namespace AlraDex.MaestroTester
{
    partial class CustomBulkGetForm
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
            this.checkedListParameters = new System.Windows.Forms.CheckedListBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // checkedListParameters
            // 
            this.checkedListParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListParameters.CheckOnClick = true;
            this.checkedListParameters.Location = new System.Drawing.Point(12, 41);
            this.checkedListParameters.Size = new System.Drawing.Size(220, 277);
            this.checkedListParameters.Name = "checkedListParameters";
            this.checkedListParameters.TabIndex = 0;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(12, 12);
            this.buttonRead.Size = new System.Drawing.Size(100, 23);
            this.buttonRead.Text = "Read all axes";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.TabIndex = 1;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.Location = new System.Drawing.Point(240, 41);
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.Size = new System.Drawing.Size(368, 277);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.TabIndex = 2;
            // 
            // CustomBulkGetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 330);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.checkedListParameters);
            this.Name = "CustomBulkGetForm";
            this.Text = "Custom bulk get";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListParameters;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.DataGridView dataGrid;
    }
}
