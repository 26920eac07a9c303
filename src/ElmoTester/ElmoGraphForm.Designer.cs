namespace AlraDex.ElmoTester
{
    partial class ElmoGraphForm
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
            this.labelX = new System.Windows.Forms.Label();
            this.comboBoxX = new System.Windows.Forms.ComboBox();
            this.labelY1 = new System.Windows.Forms.Label();
            this.comboBoxY1 = new System.Windows.Forms.ComboBox();
            this.labelY2 = new System.Windows.Forms.Label();
            this.comboBoxY2 = new System.Windows.Forms.ComboBox();
            this.labelY3 = new System.Windows.Forms.Label();
            this.comboBoxY3 = new System.Windows.Forms.ComboBox();
            this.checkBoxLast10Sec = new System.Windows.Forms.CheckBox();
            this.checkBoxShowY1Rms = new System.Windows.Forms.CheckBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.labelRms = new System.Windows.Forms.Label();
            this.graph = new ZedGraph.ZedGraphControl();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(12, 15);
            this.labelX.Text = "X:";
            this.labelX.Name = "labelX";
            this.labelX.TabIndex = 0;
            // 
            // comboBoxX
            // 
            this.comboBoxX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxX.Location = new System.Drawing.Point(30, 12);
            this.comboBoxX.Size = new System.Drawing.Size(130, 21);
            this.comboBoxX.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBoxX.Name = "comboBoxX";
            this.comboBoxX.TabIndex = 1;
            // 
            // labelY1
            // 
            this.labelY1.AutoSize = true;
            this.labelY1.Location = new System.Drawing.Point(166, 15);
            this.labelY1.Text = "Y1:";
            this.labelY1.Name = "labelY1";
            this.labelY1.TabIndex = 2;
            // 
            // comboBoxY1
            // 
            this.comboBoxY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY1.Location = new System.Drawing.Point(190, 12);
            this.comboBoxY1.Size = new System.Drawing.Size(130, 21);
            this.comboBoxY1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBoxY1.Name = "comboBoxY1";
            this.comboBoxY1.TabIndex = 3;
            // 
            // labelY2
            // 
            this.labelY2.AutoSize = true;
            this.labelY2.Location = new System.Drawing.Point(326, 15);
            this.labelY2.Text = "Y2:";
            this.labelY2.Name = "labelY2";
            this.labelY2.TabIndex = 4;
            // 
            // comboBoxY2
            // 
            this.comboBoxY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY2.Location = new System.Drawing.Point(350, 12);
            this.comboBoxY2.Size = new System.Drawing.Size(130, 21);
            this.comboBoxY2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBoxY2.Name = "comboBoxY2";
            this.comboBoxY2.TabIndex = 5;
            // 
            // labelY3
            // 
            this.labelY3.AutoSize = true;
            this.labelY3.Location = new System.Drawing.Point(486, 15);
            this.labelY3.Text = "Y3:";
            this.labelY3.Name = "labelY3";
            this.labelY3.TabIndex = 6;
            // 
            // comboBoxY3
            // 
            this.comboBoxY3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxY3.Location = new System.Drawing.Point(510, 12);
            this.comboBoxY3.Size = new System.Drawing.Size(118, 21);
            this.comboBoxY3.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBoxY3.Name = "comboBoxY3";
            this.comboBoxY3.TabIndex = 7;
            // 
            // checkBoxLast10Sec
            // 
            this.checkBoxLast10Sec.AutoSize = true;
            this.checkBoxLast10Sec.Location = new System.Drawing.Point(12, 42);
            this.checkBoxLast10Sec.Text = "Last 10 s only";
            this.checkBoxLast10Sec.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            this.checkBoxLast10Sec.Name = "checkBoxLast10Sec";
            this.checkBoxLast10Sec.TabIndex = 8;
            // 
            // checkBoxShowY1Rms
            // 
            this.checkBoxShowY1Rms.AutoSize = true;
            this.checkBoxShowY1Rms.Location = new System.Drawing.Point(120, 42);
            this.checkBoxShowY1Rms.Text = "Show Y1 RMS";
            this.checkBoxShowY1Rms.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            this.checkBoxShowY1Rms.Name = "checkBoxShowY1Rms";
            this.checkBoxShowY1Rms.TabIndex = 9;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(230, 38);
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.TabIndex = 10;
            // 
            // labelRms
            // 
            this.labelRms.AutoSize = true;
            this.labelRms.Location = new System.Drawing.Point(320, 43);
            this.labelRms.Text = "";
            this.labelRms.Name = "labelRms";
            this.labelRms.TabIndex = 11;
            // 
            // graph
            // 
            this.graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.graph.Location = new System.Drawing.Point(12, 66);
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(616, 402);
            this.graph.Name = "graph";
            this.graph.TabIndex = 12;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 100;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // ElmoGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.labelRms);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.checkBoxShowY1Rms);
            this.Controls.Add(this.checkBoxLast10Sec);
            this.Controls.Add(this.comboBoxY3);
            this.Controls.Add(this.labelY3);
            this.Controls.Add(this.comboBoxY2);
            this.Controls.Add(this.labelY2);
            this.Controls.Add(this.comboBoxY1);
            this.Controls.Add(this.labelY1);
            this.Controls.Add(this.comboBoxX);
            this.Controls.Add(this.labelX);
            this.Name = "ElmoGraphForm";
            this.Text = "Graph";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.ComboBox comboBoxX;
        private System.Windows.Forms.Label labelY1;
        private System.Windows.Forms.ComboBox comboBoxY1;
        private System.Windows.Forms.Label labelY2;
        private System.Windows.Forms.ComboBox comboBoxY2;
        private System.Windows.Forms.Label labelY3;
        private System.Windows.Forms.ComboBox comboBoxY3;
        private System.Windows.Forms.CheckBox checkBoxLast10Sec;
        private System.Windows.Forms.CheckBox checkBoxShowY1Rms;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label labelRms;
        private ZedGraph.ZedGraphControl graph;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
