namespace AlraDex.ElmoTester
{
    partial class CoggingCompensationForm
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
            this.components = new System.ComponentModel.Container();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonEnable = new System.Windows.Forms.Button();
            this.buttonDisable = new System.Windows.Forms.Button();
            this.buttonReadTable = new System.Windows.Forms.Button();
            this.graphCoggingTable = new ZedGraph.ZedGraphControl();
            this.buttonReadStatus = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(381, 40);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(188, 13);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "Cogging compensation status: {status}";
            // 
            // buttonEnable
            // 
            this.buttonEnable.Location = new System.Drawing.Point(15, 35);
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.Size = new System.Drawing.Size(75, 23);
            this.buttonEnable.TabIndex = 1;
            this.buttonEnable.Text = "Enable";
            this.buttonEnable.UseVisualStyleBackColor = true;
            this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
            // 
            // buttonDisable
            // 
            this.buttonDisable.Location = new System.Drawing.Point(96, 35);
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Size = new System.Drawing.Size(75, 23);
            this.buttonDisable.TabIndex = 1;
            this.buttonDisable.Text = "Disable";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new System.EventHandler(this.buttonDisable_Click);
            // 
            // buttonReadTable
            // 
            this.buttonReadTable.Location = new System.Drawing.Point(177, 35);
            this.buttonReadTable.Name = "buttonReadTable";
            this.buttonReadTable.Size = new System.Drawing.Size(75, 23);
            this.buttonReadTable.TabIndex = 1;
            this.buttonReadTable.Text = "Read table";
            this.buttonReadTable.UseVisualStyleBackColor = true;
            this.buttonReadTable.Click += new System.EventHandler(this.buttonReadTable_Click);
            // 
            // graphCoggingTable
            // 
            this.graphCoggingTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphCoggingTable.Location = new System.Drawing.Point(15, 64);
            this.graphCoggingTable.Name = "graphCoggingTable";
            this.graphCoggingTable.ScrollGrace = 0D;
            this.graphCoggingTable.ScrollMaxX = 0D;
            this.graphCoggingTable.ScrollMaxY = 0D;
            this.graphCoggingTable.ScrollMaxY2 = 0D;
            this.graphCoggingTable.ScrollMinX = 0D;
            this.graphCoggingTable.ScrollMinY = 0D;
            this.graphCoggingTable.ScrollMinY2 = 0D;
            this.graphCoggingTable.Size = new System.Drawing.Size(773, 374);
            this.graphCoggingTable.TabIndex = 8;
            // 
            // buttonReadStatus
            // 
            this.buttonReadStatus.Location = new System.Drawing.Point(283, 35);
            this.buttonReadStatus.Name = "buttonReadStatus";
            this.buttonReadStatus.Size = new System.Drawing.Size(92, 23);
            this.buttonReadStatus.TabIndex = 1;
            this.buttonReadStatus.Text = "Read status";
            this.buttonReadStatus.UseVisualStyleBackColor = true;
            this.buttonReadStatus.Click += new System.EventHandler(this.buttonReadStatus_Click);
            // 
            // CoggingCompensationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.graphCoggingTable);
            this.Controls.Add(this.buttonReadStatus);
            this.Controls.Add(this.buttonReadTable);
            this.Controls.Add(this.buttonDisable);
            this.Controls.Add(this.buttonEnable);
            this.Controls.Add(this.labelStatus);
            this.Name = "CoggingCompensationForm";
            this.Text = "Cogging Compensation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStatus;
        private PWLibForms.LabelTemplate _statusTemplate;
        private System.Windows.Forms.Button buttonEnable;
        private System.Windows.Forms.Button buttonDisable;
        private System.Windows.Forms.Button buttonReadTable;
        private ZedGraph.ZedGraphControl graphCoggingTable;
        private System.Windows.Forms.Button buttonReadStatus;
    }
}
