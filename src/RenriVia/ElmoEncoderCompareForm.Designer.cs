namespace AlraDex.RenriVia
{
    partial class ElmoEncoderCompareForm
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
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericEfaOffsetDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.numericEfaCountsPerRev = new PWLib.UserControls.ucDoubleUpDown();
            this.numericElmoCountsPerRev = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonZeroError = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.buttonNewLine = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.graph = new ZedGraph.ZedGraphControl();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comPortSelectorElmo = new PWLib.UserControls.ucComPortSelector();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonSetElmoEncoder = new System.Windows.Forms.Button();
            this.numericSetElmoEncoderValue = new PWLib.UserControls.ucDoubleUpDown();
            this.checkBoxUpdatePlot = new System.Windows.Forms.CheckBox();
            this.checkBoxWriteToCsv = new System.Windows.Forms.CheckBox();
            this.linkLabelCsvPath = new System.Windows.Forms.LinkLabel();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEfaOffsetDegs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEfaCountsPerRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericElmoCountsPerRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetElmoEncoderValue)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(261, 459);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.Size = new System.Drawing.Size(700, 86);
            this.textBoxLog.TabIndex = 36;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBoxStatus);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(231, 231);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Status";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxStatus.Location = new System.Drawing.Point(3, 3);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(225, 225);
            this.textBoxStatus.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(16, 288);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(239, 257);
            this.tabControl1.TabIndex = 35;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Offset (degs):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "PWBus counts/rev:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Elmo counts/rev:";
            // 
            // numericEfaOffsetDegs
            // 
            this.numericEfaOffsetDegs.DecimalPlaces = 5;
            this.numericEfaOffsetDegs.DoubleValue = 0D;
            this.numericEfaOffsetDegs.IntValue = 0;
            this.numericEfaOffsetDegs.Location = new System.Drawing.Point(146, 137);
            this.numericEfaOffsetDegs.Maximum = new decimal(new int[] {
            1661992960,
            1808227885,
            5,
            0});
            this.numericEfaOffsetDegs.Minimum = new decimal(new int[] {
            1661992960,
            1808227885,
            5,
            -2147483648});
            this.numericEfaOffsetDegs.Name = "numericEfaOffsetDegs";
            this.numericEfaOffsetDegs.Size = new System.Drawing.Size(109, 20);
            this.numericEfaOffsetDegs.TabIndex = 29;
            this.numericEfaOffsetDegs.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // numericEfaCountsPerRev
            // 
            this.numericEfaCountsPerRev.DoubleValue = 3637248D;
            this.numericEfaCountsPerRev.IntValue = 3637248;
            this.numericEfaCountsPerRev.Location = new System.Drawing.Point(146, 111);
            this.numericEfaCountsPerRev.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericEfaCountsPerRev.Name = "numericEfaCountsPerRev";
            this.numericEfaCountsPerRev.Size = new System.Drawing.Size(109, 20);
            this.numericEfaCountsPerRev.TabIndex = 28;
            this.numericEfaCountsPerRev.Value = new decimal(new int[] {
            3637248,
            0,
            0,
            0});
            // 
            // numericElmoCountsPerRev
            // 
            this.numericElmoCountsPerRev.DoubleValue = 32000000D;
            this.numericElmoCountsPerRev.IntValue = 32000000;
            this.numericElmoCountsPerRev.Location = new System.Drawing.Point(146, 85);
            this.numericElmoCountsPerRev.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericElmoCountsPerRev.Name = "numericElmoCountsPerRev";
            this.numericElmoCountsPerRev.Size = new System.Drawing.Size(109, 20);
            this.numericElmoCountsPerRev.TabIndex = 27;
            this.numericElmoCountsPerRev.Value = new decimal(new int[] {
            32000000,
            0,
            0,
            0});
            // 
            // buttonZeroError
            // 
            this.buttonZeroError.Location = new System.Drawing.Point(146, 163);
            this.buttonZeroError.Name = "buttonZeroError";
            this.buttonZeroError.Size = new System.Drawing.Size(109, 23);
            this.buttonZeroError.TabIndex = 24;
            this.buttonZeroError.Text = "Set current offset";
            this.buttonZeroError.UseVisualStyleBackColor = true;
            this.buttonZeroError.Click += new System.EventHandler(this.buttonZeroError_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(261, 9);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(93, 23);
            this.buttonClear.TabIndex = 21;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // buttonNewLine
            // 
            this.buttonNewLine.Location = new System.Drawing.Point(459, 9);
            this.buttonNewLine.Name = "buttonNewLine";
            this.buttonNewLine.Size = new System.Drawing.Size(93, 23);
            this.buttonNewLine.TabIndex = 19;
            this.buttonNewLine.Text = "New line";
            this.buttonNewLine.UseVisualStyleBackColor = true;
            this.buttonNewLine.Click += new System.EventHandler(this.buttonNewLine_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(360, 9);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(93, 23);
            this.buttonExport.TabIndex = 18;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // graph
            // 
            this.graph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graph.Location = new System.Drawing.Point(261, 38);
            this.graph.Name = "graph";
            this.graph.ScrollGrace = 0D;
            this.graph.ScrollMaxX = 0D;
            this.graph.ScrollMaxY = 0D;
            this.graph.ScrollMaxY2 = 0D;
            this.graph.ScrollMinX = 0D;
            this.graph.ScrollMinY = 0D;
            this.graph.ScrollMinY2 = 0D;
            this.graph.Size = new System.Drawing.Size(700, 415);
            this.graph.TabIndex = 16;
            this.graph.UseExtendedPrintDialog = true;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(19, 38);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(93, 23);
            this.buttonConnect.TabIndex = 15;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Elmo Port:";
            // 
            // comPortSelectorElmo
            // 
            this.comPortSelectorElmo.AutoSize = true;
            this.comPortSelectorElmo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.comPortSelectorElmo.BackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorElmo.ButtonBackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorElmo.ButtonFlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comPortSelectorElmo.LeftLabel = "";
            this.comPortSelectorElmo.Location = new System.Drawing.Point(84, 9);
            this.comPortSelectorElmo.Margin = new System.Windows.Forms.Padding(0);
            this.comPortSelectorElmo.Name = "comPortSelectorElmo";
            this.comPortSelectorElmo.SelectedPort = "COM1";
            this.comPortSelectorElmo.Size = new System.Drawing.Size(75, 23);
            this.comPortSelectorElmo.TabIndex = 12;
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(118, 38);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(93, 23);
            this.buttonDisconnect.TabIndex = 15;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonSetElmoEncoder
            // 
            this.buttonSetElmoEncoder.Location = new System.Drawing.Point(16, 204);
            this.buttonSetElmoEncoder.Name = "buttonSetElmoEncoder";
            this.buttonSetElmoEncoder.Size = new System.Drawing.Size(109, 23);
            this.buttonSetElmoEncoder.TabIndex = 24;
            this.buttonSetElmoEncoder.Text = "Set elmo encoder";
            this.buttonSetElmoEncoder.UseVisualStyleBackColor = true;
            this.buttonSetElmoEncoder.Click += new System.EventHandler(this.buttonSetElmoEncoder_Click);
            // 
            // numericSetElmoEncoderValue
            // 
            this.numericSetElmoEncoderValue.DoubleValue = 0D;
            this.numericSetElmoEncoderValue.IntValue = 0;
            this.numericSetElmoEncoderValue.Location = new System.Drawing.Point(131, 207);
            this.numericSetElmoEncoderValue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericSetElmoEncoderValue.Name = "numericSetElmoEncoderValue";
            this.numericSetElmoEncoderValue.Size = new System.Drawing.Size(109, 20);
            this.numericSetElmoEncoderValue.TabIndex = 28;
            this.numericSetElmoEncoderValue.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // checkBoxUpdatePlot
            // 
            this.checkBoxUpdatePlot.AutoSize = true;
            this.checkBoxUpdatePlot.Location = new System.Drawing.Point(558, 13);
            this.checkBoxUpdatePlot.Name = "checkBoxUpdatePlot";
            this.checkBoxUpdatePlot.Size = new System.Drawing.Size(81, 17);
            this.checkBoxUpdatePlot.TabIndex = 37;
            this.checkBoxUpdatePlot.Text = "Update plot";
            this.checkBoxUpdatePlot.UseVisualStyleBackColor = true;
            // 
            // checkBoxWriteToCsv
            // 
            this.checkBoxWriteToCsv.AutoSize = true;
            this.checkBoxWriteToCsv.Location = new System.Drawing.Point(16, 234);
            this.checkBoxWriteToCsv.Name = "checkBoxWriteToCsv";
            this.checkBoxWriteToCsv.Size = new System.Drawing.Size(103, 17);
            this.checkBoxWriteToCsv.TabIndex = 38;
            this.checkBoxWriteToCsv.Text = "Write to CSV file";
            this.checkBoxWriteToCsv.UseVisualStyleBackColor = true;
            // 
            // linkLabelCsvPath
            // 
            this.linkLabelCsvPath.AutoSize = true;
            this.linkLabelCsvPath.Location = new System.Drawing.Point(13, 254);
            this.linkLabelCsvPath.Name = "linkLabelCsvPath";
            this.linkLabelCsvPath.Size = new System.Drawing.Size(86, 13);
            this.linkLabelCsvPath.TabIndex = 39;
            this.linkLabelCsvPath.TabStop = true;
            this.linkLabelCsvPath.Text = "Open CSV folder";
            this.linkLabelCsvPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCsvPath_LinkClicked);
            // 
            // ElmoEncoderCompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 557);
            this.Controls.Add(this.linkLabelCsvPath);
            this.Controls.Add(this.checkBoxWriteToCsv);
            this.Controls.Add(this.checkBoxUpdatePlot);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericEfaOffsetDegs);
            this.Controls.Add(this.numericSetElmoEncoderValue);
            this.Controls.Add(this.numericEfaCountsPerRev);
            this.Controls.Add(this.numericElmoCountsPerRev);
            this.Controls.Add(this.buttonSetElmoEncoder);
            this.Controls.Add(this.buttonZeroError);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonNewLine);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.graph);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comPortSelectorElmo);
            this.Name = "ElmoEncoderCompareForm";
            this.Text = "Compare to Elmo Encoder";
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEfaOffsetDegs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEfaCountsPerRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericElmoCountsPerRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSetElmoEncoderValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private PWLib.UserControls.ucDoubleUpDown numericEfaOffsetDegs;
        private PWLib.UserControls.ucDoubleUpDown numericEfaCountsPerRev;
        private PWLib.UserControls.ucDoubleUpDown numericElmoCountsPerRev;
        private System.Windows.Forms.Button buttonZeroError;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Button buttonNewLine;
        private System.Windows.Forms.Button buttonExport;
        private ZedGraph.ZedGraphControl graph;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Label label2;
        private PWLib.UserControls.ucComPortSelector comPortSelectorElmo;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonSetElmoEncoder;
        private PWLib.UserControls.ucDoubleUpDown numericSetElmoEncoderValue;
        private System.Windows.Forms.CheckBox checkBoxUpdatePlot;
        private System.Windows.Forms.CheckBox checkBoxWriteToCsv;
        private System.Windows.Forms.LinkLabel linkLabelCsvPath;
    }
}
