namespace AlraDex.ElmoTester
{
    partial class ElmoEthernetConnectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonTcp = new System.Windows.Forms.RadioButton();
            this.radioButtonUdp = new System.Windows.Forms.RadioButton();
            this.buttonConnectCustom = new System.Windows.Forms.Button();
            this.buttonConnectAzimuthUdp = new System.Windows.Forms.Button();
            this.buttonConnectAltitudeUdp = new System.Windows.Forms.Button();
            this.numericPort = new System.Windows.Forms.NumericUpDown();
            this.buttonConnectAzimuthTcp = new System.Windows.Forms.Button();
            this.buttonConnectAltitudeTcp = new System.Windows.Forms.Button();
            this.ucGroupPanel1 = new PWLib.UserControls.ucGroupPanel();
            this.ucGroupPanel2 = new PWLib.UserControls.ucGroupPanel();
            this.ucGroupPanel3 = new PWLib.UserControls.ucGroupPanel();
            this.ucMenuButtonDefaults = new PWLibForms.Controls.ucMenuButton();
            this.contextMenuDefaults = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tCPAxis0LMountFirmware17xxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tCPAxis1LMountFirmware17xxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tCPAxis0LMountFirmware19xxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tCPAxis1LMountFirmware19xxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uDPAxis0BassoonDirectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uDPAxis1BassoonDirectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uDPAxis0MaestroGatewayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uDPAxis1MaestroGatewayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxDisableNaglesAlgorithm = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableDelayedAck = new System.Windows.Forms.CheckBox();
            this.numericNumRequestsToBundle = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.uDPAxis2BassoonDirectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uDPAxis2MaestroGatewayPiggybackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort)).BeginInit();
            this.ucGroupPanel1.SuspendLayout();
            this.ucGroupPanel2.SuspendLayout();
            this.ucGroupPanel3.SuspendLayout();
            this.contextMenuDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumRequestsToBundle)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(70, 27);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxIpAddress.TabIndex = 20;
            this.textBoxIpAddress.Text = "192.168.10.41";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "IP Address:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(176, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Port:";
            // 
            // radioButtonTcp
            // 
            this.radioButtonTcp.AutoSize = true;
            this.radioButtonTcp.Checked = true;
            this.radioButtonTcp.Location = new System.Drawing.Point(10, 59);
            this.radioButtonTcp.Name = "radioButtonTcp";
            this.radioButtonTcp.Size = new System.Drawing.Size(123, 17);
            this.radioButtonTcp.TabIndex = 23;
            this.radioButtonTcp.TabStop = true;
            this.radioButtonTcp.Text = "TCP (L-series mount)";
            this.radioButtonTcp.UseVisualStyleBackColor = true;
            this.radioButtonTcp.CheckedChanged += new System.EventHandler(this.radioButtonTcp_CheckedChanged);
            // 
            // radioButtonUdp
            // 
            this.radioButtonUdp.AutoSize = true;
            this.radioButtonUdp.Location = new System.Drawing.Point(139, 59);
            this.radioButtonUdp.Name = "radioButtonUdp";
            this.radioButtonUdp.Size = new System.Drawing.Size(206, 17);
            this.radioButtonUdp.TabIndex = 23;
            this.radioButtonUdp.Text = "UDP (CDK700 with Maestro/Bassoon)";
            this.radioButtonUdp.UseVisualStyleBackColor = true;
            // 
            // buttonConnectCustom
            // 
            this.buttonConnectCustom.Location = new System.Drawing.Point(6, 150);
            this.buttonConnectCustom.Name = "buttonConnectCustom";
            this.buttonConnectCustom.Size = new System.Drawing.Size(356, 23);
            this.buttonConnectCustom.TabIndex = 24;
            this.buttonConnectCustom.Text = "Connect with custom settings";
            this.buttonConnectCustom.UseVisualStyleBackColor = true;
            this.buttonConnectCustom.Click += new System.EventHandler(this.buttonConnectCustom_Click);
            // 
            // buttonConnectAzimuthUdp
            // 
            this.buttonConnectAzimuthUdp.Location = new System.Drawing.Point(6, 23);
            this.buttonConnectAzimuthUdp.Name = "buttonConnectAzimuthUdp";
            this.buttonConnectAzimuthUdp.Size = new System.Drawing.Size(164, 23);
            this.buttonConnectAzimuthUdp.TabIndex = 24;
            this.buttonConnectAzimuthUdp.Text = "Connect to Azimuth (UDP)";
            this.buttonConnectAzimuthUdp.UseVisualStyleBackColor = true;
            this.buttonConnectAzimuthUdp.Click += new System.EventHandler(this.buttonConnectAzimuthUdp_Click);
            // 
            // buttonConnectAltitudeUdp
            // 
            this.buttonConnectAltitudeUdp.Location = new System.Drawing.Point(6, 52);
            this.buttonConnectAltitudeUdp.Name = "buttonConnectAltitudeUdp";
            this.buttonConnectAltitudeUdp.Size = new System.Drawing.Size(164, 23);
            this.buttonConnectAltitudeUdp.TabIndex = 24;
            this.buttonConnectAltitudeUdp.Text = "Connect to Altitude (UDP)";
            this.buttonConnectAltitudeUdp.UseVisualStyleBackColor = true;
            this.buttonConnectAltitudeUdp.Click += new System.EventHandler(this.buttonConnectAltitudeUdp_Click);
            // 
            // numericPort
            // 
            this.numericPort.Location = new System.Drawing.Point(211, 27);
            this.numericPort.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numericPort.Name = "numericPort";
            this.numericPort.Size = new System.Drawing.Size(56, 20);
            this.numericPort.TabIndex = 25;
            this.numericPort.Value = new decimal(new int[] { 5001, 0, 0, 0 });
            // 
            // buttonConnectAzimuthTcp
            // 
            this.buttonConnectAzimuthTcp.Location = new System.Drawing.Point(6, 23);
            this.buttonConnectAzimuthTcp.Name = "buttonConnectAzimuthTcp";
            this.buttonConnectAzimuthTcp.Size = new System.Drawing.Size(164, 23);
            this.buttonConnectAzimuthTcp.TabIndex = 24;
            this.buttonConnectAzimuthTcp.Text = "Connect to Azimuth (TCP)";
            this.buttonConnectAzimuthTcp.UseVisualStyleBackColor = true;
            this.buttonConnectAzimuthTcp.Click += new System.EventHandler(this.buttonConnectAzimuthTcp_Click);
            // 
            // buttonConnectAltitudeTcp
            // 
            this.buttonConnectAltitudeTcp.Location = new System.Drawing.Point(6, 52);
            this.buttonConnectAltitudeTcp.Name = "buttonConnectAltitudeTcp";
            this.buttonConnectAltitudeTcp.Size = new System.Drawing.Size(164, 23);
            this.buttonConnectAltitudeTcp.TabIndex = 24;
            this.buttonConnectAltitudeTcp.Text = "Connect to Altitude (TCP)";
            this.buttonConnectAltitudeTcp.UseVisualStyleBackColor = true;
            this.buttonConnectAltitudeTcp.Click += new System.EventHandler(this.buttonConnectAltitudeTcp_Click);
            // 
            // ucGroupPanel1
            // 
            this.ucGroupPanel1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGroupPanel1.CaptionText = "CDK700 via Maestro Gateway";
            this.ucGroupPanel1.Controls.Add(this.buttonConnectAzimuthUdp);
            this.ucGroupPanel1.Controls.Add(this.buttonConnectAltitudeUdp);
            this.ucGroupPanel1.Location = new System.Drawing.Point(12, 12);
            this.ucGroupPanel1.Name = "ucGroupPanel1";
            this.ucGroupPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.ucGroupPanel1.Size = new System.Drawing.Size(180, 82);
            this.ucGroupPanel1.TabIndex = 26;
            // 
            // ucGroupPanel2
            // 
            this.ucGroupPanel2.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGroupPanel2.CaptionText = "L Mount firmware 19240+";
            this.ucGroupPanel2.Controls.Add(this.buttonConnectAzimuthTcp);
            this.ucGroupPanel2.Controls.Add(this.buttonConnectAltitudeTcp);
            this.ucGroupPanel2.Location = new System.Drawing.Point(200, 12);
            this.ucGroupPanel2.Name = "ucGroupPanel2";
            this.ucGroupPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.ucGroupPanel2.Size = new System.Drawing.Size(180, 84);
            this.ucGroupPanel2.TabIndex = 27;
            // 
            // ucGroupPanel3
            // 
            this.ucGroupPanel3.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGroupPanel3.CaptionText = "Custom settings";
            this.ucGroupPanel3.Controls.Add(this.ucMenuButtonDefaults);
            this.ucGroupPanel3.Controls.Add(this.checkBoxDisableNaglesAlgorithm);
            this.ucGroupPanel3.Controls.Add(this.checkBoxDisableDelayedAck);
            this.ucGroupPanel3.Controls.Add(this.numericNumRequestsToBundle);
            this.ucGroupPanel3.Controls.Add(this.label3);
            this.ucGroupPanel3.Controls.Add(this.label1);
            this.ucGroupPanel3.Controls.Add(this.textBoxIpAddress);
            this.ucGroupPanel3.Controls.Add(this.label2);
            this.ucGroupPanel3.Controls.Add(this.buttonConnectCustom);
            this.ucGroupPanel3.Controls.Add(this.numericPort);
            this.ucGroupPanel3.Controls.Add(this.radioButtonTcp);
            this.ucGroupPanel3.Controls.Add(this.radioButtonUdp);
            this.ucGroupPanel3.Location = new System.Drawing.Point(12, 102);
            this.ucGroupPanel3.Name = "ucGroupPanel3";
            this.ucGroupPanel3.Padding = new System.Windows.Forms.Padding(3);
            this.ucGroupPanel3.Size = new System.Drawing.Size(368, 184);
            this.ucGroupPanel3.TabIndex = 28;
            // 
            // ucMenuButtonDefaults
            // 
            this.ucMenuButtonDefaults.Location = new System.Drawing.Point(273, 25);
            this.ucMenuButtonDefaults.Menu = this.contextMenuDefaults;
            this.ucMenuButtonDefaults.Name = "ucMenuButtonDefaults";
            this.ucMenuButtonDefaults.Size = new System.Drawing.Size(89, 23);
            this.ucMenuButtonDefaults.TabIndex = 31;
            this.ucMenuButtonDefaults.Text = "Defaults";
            this.ucMenuButtonDefaults.UseVisualStyleBackColor = true;
            // 
            // contextMenuDefaults
            // 
            this.contextMenuDefaults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tCPAxis0LMountFirmware17xxxToolStripMenuItem,
            this.tCPAxis1LMountFirmware17xxxToolStripMenuItem,
            this.tCPAxis0LMountFirmware19xxxToolStripMenuItem,
            this.tCPAxis1LMountFirmware19xxxToolStripMenuItem,
            this.uDPAxis0BassoonDirectToolStripMenuItem,
            this.uDPAxis1BassoonDirectToolStripMenuItem,
            this.uDPAxis2BassoonDirectToolStripMenuItem,
            this.uDPAxis0MaestroGatewayToolStripMenuItem,
            this.uDPAxis1MaestroGatewayToolStripMenuItem,
            this.uDPAxis2MaestroGatewayPiggybackToolStripMenuItem});
            this.contextMenuDefaults.Name = "contextMenuPresets";
            this.contextMenuDefaults.Size = new System.Drawing.Size(296, 246);
            // 
            // tCPAxis0LMountFirmware17xxxToolStripMenuItem
            // 
            this.tCPAxis0LMountFirmware17xxxToolStripMenuItem.Name = "tCPAxis0LMountFirmware17xxxToolStripMenuItem";
            this.tCPAxis0LMountFirmware17xxxToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.tCPAxis0LMountFirmware17xxxToolStripMenuItem.Text = "TCP Axis0 (L Mount firmware 17361)";
            this.tCPAxis0LMountFirmware17xxxToolStripMenuItem.Click += new System.EventHandler(this.tcpAxis0LMountFirmware17xxxToolStripMenuItem_Click);
            // 
            // tCPAxis1LMountFirmware17xxxToolStripMenuItem
            // 
            this.tCPAxis1LMountFirmware17xxxToolStripMenuItem.Name = "tCPAxis1LMountFirmware17xxxToolStripMenuItem";
            this.tCPAxis1LMountFirmware17xxxToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.tCPAxis1LMountFirmware17xxxToolStripMenuItem.Text = "TCP Axis1 (L Mount firmware 17361)";
            this.tCPAxis1LMountFirmware17xxxToolStripMenuItem.Click += new System.EventHandler(this.tcpAxis1LMountFirmware17xxxToolStripMenuItem_Click);
            // 
            // tCPAxis0LMountFirmware19xxxToolStripMenuItem
            // 
            this.tCPAxis0LMountFirmware19xxxToolStripMenuItem.Name = "tCPAxis0LMountFirmware19xxxToolStripMenuItem";
            this.tCPAxis0LMountFirmware19xxxToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.tCPAxis0LMountFirmware19xxxToolStripMenuItem.Text = "TCP Axis0 (L Mount firmware 19240+)";
            this.tCPAxis0LMountFirmware19xxxToolStripMenuItem.Click += new System.EventHandler(this.tcpAxis0LMountFirmware19xxxToolStripMenuItem_Click);
            // 
            // tCPAxis1LMountFirmware19xxxToolStripMenuItem
            // 
            this.tCPAxis1LMountFirmware19xxxToolStripMenuItem.Name = "tCPAxis1LMountFirmware19xxxToolStripMenuItem";
            this.tCPAxis1LMountFirmware19xxxToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.tCPAxis1LMountFirmware19xxxToolStripMenuItem.Text = "TCP Axis1 (L Mount firmware 19240+)";
            this.tCPAxis1LMountFirmware19xxxToolStripMenuItem.Click += new System.EventHandler(this.tcpAxis1LMountFirmware19xxxToolStripMenuItem_Click);
            // 
            // uDPAxis0BassoonDirectToolStripMenuItem
            // 
            this.uDPAxis0BassoonDirectToolStripMenuItem.Name = "uDPAxis0BassoonDirectToolStripMenuItem";
            this.uDPAxis0BassoonDirectToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.uDPAxis0BassoonDirectToolStripMenuItem.Text = "UDP Axis0 (Bassoon direct) - Azimuth";
            this.uDPAxis0BassoonDirectToolStripMenuItem.Click += new System.EventHandler(this.udpAxis0BassoonDirectToolStripMenuItem_Click);
            // 
            // uDPAxis1BassoonDirectToolStripMenuItem
            // 
            this.uDPAxis1BassoonDirectToolStripMenuItem.Name = "uDPAxis1BassoonDirectToolStripMenuItem";
            this.uDPAxis1BassoonDirectToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.uDPAxis1BassoonDirectToolStripMenuItem.Text = "UDP Axis1 (Bassoon direct) - Altitude";
            this.uDPAxis1BassoonDirectToolStripMenuItem.Click += new System.EventHandler(this.udpAxis1BassoonDirectToolStripMenuItem_Click);
            // 
            // uDPAxis0MaestroGatewayToolStripMenuItem
            // 
            this.uDPAxis0MaestroGatewayToolStripMenuItem.Name = "uDPAxis0MaestroGatewayToolStripMenuItem";
            this.uDPAxis0MaestroGatewayToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.uDPAxis0MaestroGatewayToolStripMenuItem.Text = "UDP Axis0 (Maestro gateway) - Azimuth";
            this.uDPAxis0MaestroGatewayToolStripMenuItem.Click += new System.EventHandler(this.udpAxis0MaestroGatewayToolStripMenuItem_Click);
            // 
            // uDPAxis1MaestroGatewayToolStripMenuItem
            // 
            this.uDPAxis1MaestroGatewayToolStripMenuItem.Name = "uDPAxis1MaestroGatewayToolStripMenuItem";
            this.uDPAxis1MaestroGatewayToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.uDPAxis1MaestroGatewayToolStripMenuItem.Text = "UDP Axis1 (Maestro gateway) - Altitude";
            this.uDPAxis1MaestroGatewayToolStripMenuItem.Click += new System.EventHandler(this.udpAxis1MaestroGatewayToolStripMenuItem_Click);
            // 
            // checkBoxDisableNaglesAlgorithm
            // 
            this.checkBoxDisableNaglesAlgorithm.AutoSize = true;
            this.checkBoxDisableNaglesAlgorithm.Location = new System.Drawing.Point(141, 121);
            this.checkBoxDisableNaglesAlgorithm.Name = "checkBoxDisableNaglesAlgorithm";
            this.checkBoxDisableNaglesAlgorithm.Size = new System.Drawing.Size(144, 17);
            this.checkBoxDisableNaglesAlgorithm.TabIndex = 30;
            this.checkBoxDisableNaglesAlgorithm.Text = "Disable Nagle's algorithm";
            this.checkBoxDisableNaglesAlgorithm.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableDelayedAck
            // 
            this.checkBoxDisableDelayedAck.AutoSize = true;
            this.checkBoxDisableDelayedAck.Location = new System.Drawing.Point(10, 121);
            this.checkBoxDisableDelayedAck.Name = "checkBoxDisableDelayedAck";
            this.checkBoxDisableDelayedAck.Size = new System.Drawing.Size(125, 17);
            this.checkBoxDisableDelayedAck.TabIndex = 30;
            this.checkBoxDisableDelayedAck.Text = "Disable delayed ACK";
            this.checkBoxDisableDelayedAck.UseVisualStyleBackColor = true;
            // 
            // numericNumRequestsToBundle
            // 
            this.numericNumRequestsToBundle.Location = new System.Drawing.Point(187, 95);
            this.numericNumRequestsToBundle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericNumRequestsToBundle.Name = "numericNumRequestsToBundle";
            this.numericNumRequestsToBundle.Size = new System.Drawing.Size(61, 20);
            this.numericNumRequestsToBundle.TabIndex = 29;
            this.numericNumRequestsToBundle.Value = new decimal(new int[] { 99, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Num requests to bundle (TCP only):";
            // 
            // uDPAxis2BassoonDirectToolStripMenuItem
            // 
            this.uDPAxis2BassoonDirectToolStripMenuItem.Name = "uDPAxis2BassoonDirectToolStripMenuItem";
            this.uDPAxis2BassoonDirectToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.uDPAxis2BassoonDirectToolStripMenuItem.Text = "UDP Axis2 (Bassoon direct) - Piggyback";
            this.uDPAxis2BassoonDirectToolStripMenuItem.Click += new System.EventHandler(this.udpAxis2BassoonDirectToolStripMenuItem_Click);
            // 
            // uDPAxis2MaestroGatewayPiggybackToolStripMenuItem
            // 
            this.uDPAxis2MaestroGatewayPiggybackToolStripMenuItem.Name = "uDPAxis2MaestroGatewayPiggybackToolStripMenuItem";
            this.uDPAxis2MaestroGatewayPiggybackToolStripMenuItem.Size = new System.Drawing.Size(295, 22);
            this.uDPAxis2MaestroGatewayPiggybackToolStripMenuItem.Text = "UDP Axis2 (Maestro gateway) - Piggyback";
            this.uDPAxis2MaestroGatewayPiggybackToolStripMenuItem.Click += new System.EventHandler(this.udpAxis2MaestroGatewayPiggybackToolStripMenuItem_Click);
            // 
            // ElmoEthernetConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 295);
            this.Controls.Add(this.ucGroupPanel3);
            this.Controls.Add(this.ucGroupPanel2);
            this.Controls.Add(this.ucGroupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElmoEthernetConnectionForm";
            this.Text = "Connect";
            ((System.ComponentModel.ISupportInitialize)(this.numericPort)).EndInit();
            this.ucGroupPanel1.ResumeLayout(false);
            this.ucGroupPanel2.ResumeLayout(false);
            this.ucGroupPanel3.ResumeLayout(false);
            this.ucGroupPanel3.PerformLayout();
            this.contextMenuDefaults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericNumRequestsToBundle)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonTcp;
        private System.Windows.Forms.RadioButton radioButtonUdp;
        private System.Windows.Forms.Button buttonConnectCustom;
        private System.Windows.Forms.Button buttonConnectAzimuthUdp;
        private System.Windows.Forms.Button buttonConnectAltitudeUdp;
        private System.Windows.Forms.NumericUpDown numericPort;
        private System.Windows.Forms.Button buttonConnectAzimuthTcp;
        private System.Windows.Forms.Button buttonConnectAltitudeTcp;
        private PWLib.UserControls.ucGroupPanel ucGroupPanel1;
        private PWLib.UserControls.ucGroupPanel ucGroupPanel2;
        private PWLib.UserControls.ucGroupPanel ucGroupPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericNumRequestsToBundle;
        private System.Windows.Forms.CheckBox checkBoxDisableNaglesAlgorithm;
        private System.Windows.Forms.CheckBox checkBoxDisableDelayedAck;
        private PWLibForms.Controls.ucMenuButton ucMenuButtonDefaults;
        private System.Windows.Forms.ContextMenuStrip contextMenuDefaults;
        private System.Windows.Forms.ToolStripMenuItem tCPAxis0LMountFirmware17xxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPAxis1LMountFirmware17xxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPAxis0LMountFirmware19xxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPAxis1LMountFirmware19xxxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uDPAxis0BassoonDirectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uDPAxis1BassoonDirectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uDPAxis0MaestroGatewayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uDPAxis1MaestroGatewayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uDPAxis2BassoonDirectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uDPAxis2MaestroGatewayPiggybackToolStripMenuItem;
    }
}
