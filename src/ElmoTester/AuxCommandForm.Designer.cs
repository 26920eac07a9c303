namespace AlraDex.ElmoTester
{
    partial class AuxCommandForm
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
            components = new System.ComponentModel.Container();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.comPortSelectorAxis0 = new PWLib.UserControls.ucComPortSelector();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonExitAux = new System.Windows.Forms.Button();
            this.buttonEnterAux = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.checkBoxAutoDetectPort = new System.Windows.Forms.CheckBox();
            this.buttonDetectAuxMode = new System.Windows.Forms.Button();
            this.ucPWBusBaseControllerInterface = new PWLibForms.Controls.ucPWBusBaseControllerInterface();
            this.SuspendLayout();
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(168, 33);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 3;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
            // 
            // comPortSelectorAxis0
            // 
            this.comPortSelectorAxis0.AutoSize = true;
            this.comPortSelectorAxis0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.comPortSelectorAxis0.BackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorAxis0.ButtonBackColor = System.Drawing.Color.Transparent;
            this.comPortSelectorAxis0.ButtonFlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comPortSelectorAxis0.LeftLabel = "Azimuth port:";
            this.comPortSelectorAxis0.Location = new System.Drawing.Point(9, 33);
            this.comPortSelectorAxis0.Margin = new System.Windows.Forms.Padding(0);
            this.comPortSelectorAxis0.Name = "comPortSelectorAxis0";
            this.comPortSelectorAxis0.SelectedPort = "COM1";
            this.comPortSelectorAxis0.Size = new System.Drawing.Size(153, 23);
            this.comPortSelectorAxis0.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(377, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "NOTE: Main Elmo Tester form MUST be disconnected before connecting here";
            // 
            // buttonExitAux
            // 
            this.buttonExitAux.Location = new System.Drawing.Point(249, 62);
            this.buttonExitAux.Name = "buttonExitAux";
            this.buttonExitAux.Size = new System.Drawing.Size(75, 23);
            this.buttonExitAux.TabIndex = 5;
            this.buttonExitAux.Text = "Exit AUX";
            this.buttonExitAux.UseVisualStyleBackColor = true;
            this.buttonExitAux.Click += new System.EventHandler(this.ButtonExitAux_Click);
            // 
            // buttonEnterAux
            // 
            this.buttonEnterAux.Location = new System.Drawing.Point(168, 62);
            this.buttonEnterAux.Name = "buttonEnterAux";
            this.buttonEnterAux.Size = new System.Drawing.Size(75, 23);
            this.buttonEnterAux.TabIndex = 5;
            this.buttonEnterAux.Text = "Enter AUX";
            this.buttonEnterAux.UseVisualStyleBackColor = true;
            this.buttonEnterAux.Click += new System.EventHandler(this.ButtonEnterAux_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Location = new System.Drawing.Point(249, 33);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(75, 23);
            this.buttonDisconnect.TabIndex = 3;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.ButtonDisconnect_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Tick += new System.EventHandler(this.TimerRefresh_Tick);
            // 
            // checkBoxAutoDetectPort
            // 
            this.checkBoxAutoDetectPort.AutoSize = true;
            this.checkBoxAutoDetectPort.Checked = true;
            this.checkBoxAutoDetectPort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoDetectPort.Location = new System.Drawing.Point(15, 59);
            this.checkBoxAutoDetectPort.Name = "checkBoxAutoDetectPort";
            this.checkBoxAutoDetectPort.Size = new System.Drawing.Size(102, 17);
            this.checkBoxAutoDetectPort.TabIndex = 10;
            this.checkBoxAutoDetectPort.Text = "Auto-detect port";
            this.checkBoxAutoDetectPort.UseVisualStyleBackColor = true;
            // 
            // buttonDetectAuxMode
            // 
            this.buttonDetectAuxMode.Location = new System.Drawing.Point(330, 62);
            this.buttonDetectAuxMode.Name = "buttonDetectAuxMode";
            this.buttonDetectAuxMode.Size = new System.Drawing.Size(75, 23);
            this.buttonDetectAuxMode.TabIndex = 5;
            this.buttonDetectAuxMode.Text = "Detect";
            this.buttonDetectAuxMode.UseVisualStyleBackColor = true;
            this.buttonDetectAuxMode.Click += new System.EventHandler(this.ButtonDetectAuxMode_Click);
            // 
            // ucPWBusBaseControllerInterface
            // 
            this.ucPWBusBaseControllerInterface.Location = new System.Drawing.Point(15, 91);
            this.ucPWBusBaseControllerInterface.Name = "ucPWBusBaseControllerInterface";
            this.ucPWBusBaseControllerInterface.Size = new System.Drawing.Size(421, 379);
            this.ucPWBusBaseControllerInterface.TabIndex = 11;
            // 
            // AuxCommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 478);
            this.Controls.Add(this.ucPWBusBaseControllerInterface);
            this.Controls.Add(this.checkBoxAutoDetectPort);
            this.Controls.Add(this.buttonEnterAux);
            this.Controls.Add(this.buttonDetectAuxMode);
            this.Controls.Add(this.buttonExitAux);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.comPortSelectorAxis0);
            this.Name = "AuxCommandForm";
            this.Text = "Aux commands";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonConnect;
        private PWLib.UserControls.ucComPortSelector comPortSelectorAxis0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonExitAux;
        private System.Windows.Forms.Button buttonEnterAux;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.CheckBox checkBoxAutoDetectPort;
        private System.Windows.Forms.Button buttonDetectAuxMode;
        private PWLibForms.Controls.ucPWBusBaseControllerInterface ucPWBusBaseControllerInterface;
    }
}
