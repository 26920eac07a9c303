namespace AlraDex.RenriVia
{
    partial class RenriViaForm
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
            this.radioButtonSerial = new System.Windows.Forms.RadioButton();
            this.comPortSelector = new PWLib.UserControls.ucComPortSelector();
            this.radioButtonEthernet = new System.Windows.Forms.RadioButton();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelTcpPort = new System.Windows.Forms.Label();
            this.numericTcpPort = new System.Windows.Forms.NumericUpDown();
            this.labelCountsPerRev = new System.Windows.Forms.Label();
            this.numericCountsPerRev = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonEncoderCompare = new System.Windows.Forms.Button();
            this.textBoxSample = new System.Windows.Forms.TextBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericTcpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCountsPerRev)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonSerial
            // 
            this.radioButtonSerial.AutoSize = true;
            this.radioButtonSerial.Location = new System.Drawing.Point(12, 12);
            this.radioButtonSerial.Text = "Serial";
            this.radioButtonSerial.CheckedChanged += new System.EventHandler(this.settings_Changed);
            this.radioButtonSerial.Name = "radioButtonSerial";
            this.radioButtonSerial.TabIndex = 0;
            // 
            // comPortSelector
            // 
            this.comPortSelector.AutoSize = true;
            this.comPortSelector.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.comPortSelector.LeftLabel = "Port:";
            this.comPortSelector.Location = new System.Drawing.Point(90, 9);
            this.comPortSelector.Size = new System.Drawing.Size(153, 23);
            this.comPortSelector.SelectedPortChanged += new System.EventHandler(this.settings_Changed);
            this.comPortSelector.Name = "comPortSelector";
            this.comPortSelector.TabIndex = 1;
            // 
            // radioButtonEthernet
            // 
            this.radioButtonEthernet.AutoSize = true;
            this.radioButtonEthernet.Location = new System.Drawing.Point(12, 40);
            this.radioButtonEthernet.Text = "Ethernet";
            this.radioButtonEthernet.CheckedChanged += new System.EventHandler(this.settings_Changed);
            this.radioButtonEthernet.Name = "radioButtonEthernet";
            this.radioButtonEthernet.TabIndex = 2;
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoSize = true;
            this.labelIpAddress.Location = new System.Drawing.Point(90, 42);
            this.labelIpAddress.Text = "IP address:";
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.TabIndex = 3;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(160, 39);
            this.textBoxIpAddress.Size = new System.Drawing.Size(110, 20);
            this.textBoxIpAddress.TextChanged += new System.EventHandler(this.settings_Changed);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.TabIndex = 4;
            // 
            // labelTcpPort
            // 
            this.labelTcpPort.AutoSize = true;
            this.labelTcpPort.Location = new System.Drawing.Point(280, 42);
            this.labelTcpPort.Text = "Port:";
            this.labelTcpPort.Name = "labelTcpPort";
            this.labelTcpPort.TabIndex = 5;
            // 
            // numericTcpPort
            // 
            this.numericTcpPort.Location = new System.Drawing.Point(315, 39);
            this.numericTcpPort.Maximum = new decimal(65535);
            this.numericTcpPort.Size = new System.Drawing.Size(70, 20);
            this.numericTcpPort.ValueChanged += new System.EventHandler(this.settings_Changed);
            this.numericTcpPort.Name = "numericTcpPort";
            this.numericTcpPort.TabIndex = 6;
            // 
            // labelCountsPerRev
            // 
            this.labelCountsPerRev.AutoSize = true;
            this.labelCountsPerRev.Location = new System.Drawing.Point(12, 71);
            this.labelCountsPerRev.Text = "Counts per rev:";
            this.labelCountsPerRev.Name = "labelCountsPerRev";
            this.labelCountsPerRev.TabIndex = 7;
            // 
            // numericCountsPerRev
            // 
            this.numericCountsPerRev.Location = new System.Drawing.Point(100, 69);
            this.numericCountsPerRev.Maximum = new decimal(2147483647);
            this.numericCountsPerRev.Minimum = new decimal(1);
            this.numericCountsPerRev.Size = new System.Drawing.Size(100, 20);
            this.numericCountsPerRev.Value = new decimal(3637248);
            this.numericCountsPerRev.Name = "numericCountsPerRev";
            this.numericCountsPerRev.TabIndex = 8;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(12, 98);
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.TabIndex = 9;
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(93, 98);
            this.buttonDisconnect.Size = new System.Drawing.Size(75, 23);
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.TabIndex = 10;
            // 
            // buttonEncoderCompare
            // 
            this.buttonEncoderCompare.Location = new System.Drawing.Point(200, 98);
            this.buttonEncoderCompare.Size = new System.Drawing.Size(160, 23);
            this.buttonEncoderCompare.Text = "Elmo encoder compare...";
            this.buttonEncoderCompare.UseVisualStyleBackColor = true;
            this.buttonEncoderCompare.Click += new System.EventHandler(this.buttonEncoderCompare_Click);
            this.buttonEncoderCompare.Name = "buttonEncoderCompare";
            this.buttonEncoderCompare.TabIndex = 11;
            // 
            // textBoxSample
            // 
            this.textBoxSample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSample.Location = new System.Drawing.Point(12, 128);
            this.textBoxSample.Multiline = true;
            this.textBoxSample.ReadOnly = true;
            this.textBoxSample.Size = new System.Drawing.Size(396, 190);
            this.textBoxSample.Name = "textBoxSample";
            this.textBoxSample.TabIndex = 12;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 100;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // RenriViaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 330);
            this.Controls.Add(this.textBoxSample);
            this.Controls.Add(this.buttonEncoderCompare);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.numericCountsPerRev);
            this.Controls.Add(this.labelCountsPerRev);
            this.Controls.Add(this.numericTcpPort);
            this.Controls.Add(this.labelTcpPort);
            this.Controls.Add(this.textBoxIpAddress);
            this.Controls.Add(this.labelIpAddress);
            this.Controls.Add(this.radioButtonEthernet);
            this.Controls.Add(this.comPortSelector);
            this.Controls.Add(this.radioButtonSerial);
            this.Name = "RenriViaForm";
            this.Text = "RenriVia";
            ((System.ComponentModel.ISupportInitialize)(this.numericTcpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCountsPerRev)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonSerial;
        private PWLib.UserControls.ucComPortSelector comPortSelector;
        private System.Windows.Forms.RadioButton radioButtonEthernet;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.Label labelTcpPort;
        private System.Windows.Forms.NumericUpDown numericTcpPort;
        private System.Windows.Forms.Label labelCountsPerRev;
        private PWLib.UserControls.ucDoubleUpDown numericCountsPerRev;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonEncoderCompare;
        private System.Windows.Forms.TextBox textBoxSample;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
