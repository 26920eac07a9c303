namespace AlraDex.ElmoTester
{
    partial class ElmoUnwindEncoderForm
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
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.buttonUnwind = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.buttonGetInitialized = new System.Windows.Forms.Button();
            this.buttonSetIsInitialized = new System.Windows.Forms.Button();
            this.buttonClearIsInitialized = new System.Windows.Forms.Button();
            this.buttonMinus360 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPlus360 = new System.Windows.Forms.Button();
            this.buttonPlusCustom = new System.Windows.Forms.Button();
            this.numericCustomOffsetDegs = new PWLib.UserControls.ucDoubleUpDown();
            this.buttonMinusCustom = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericCustomOffsetDegs)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStatus.Location = new System.Drawing.Point(12, 131);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxStatus.Size = new System.Drawing.Size(398, 256);
            this.textBoxStatus.TabIndex = 0;
            // 
            // buttonUnwind
            // 
            this.buttonUnwind.Location = new System.Drawing.Point(12, 12);
            this.buttonUnwind.Name = "buttonUnwind";
            this.buttonUnwind.Size = new System.Drawing.Size(103, 23);
            this.buttonUnwind.TabIndex = 1;
            this.buttonUnwind.Text = "Unwind";
            this.buttonUnwind.UseVisualStyleBackColor = true;
            this.buttonUnwind.Click += new System.EventHandler(this.buttonUnwind_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 200;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // buttonGetInitialized
            // 
            this.buttonGetInitialized.Location = new System.Drawing.Point(12, 41);
            this.buttonGetInitialized.Name = "buttonGetInitialized";
            this.buttonGetInitialized.Size = new System.Drawing.Size(103, 23);
            this.buttonGetInitialized.TabIndex = 1;
            this.buttonGetInitialized.Text = "Get IsInitialized";
            this.buttonGetInitialized.UseVisualStyleBackColor = true;
            this.buttonGetInitialized.Click += new System.EventHandler(this.buttonGetInitialized_Click);
            // 
            // buttonSetIsInitialized
            // 
            this.buttonSetIsInitialized.Location = new System.Drawing.Point(121, 41);
            this.buttonSetIsInitialized.Name = "buttonSetIsInitialized";
            this.buttonSetIsInitialized.Size = new System.Drawing.Size(103, 23);
            this.buttonSetIsInitialized.TabIndex = 1;
            this.buttonSetIsInitialized.Text = "Set IsInitialized";
            this.buttonSetIsInitialized.UseVisualStyleBackColor = true;
            this.buttonSetIsInitialized.Click += new System.EventHandler(this.buttonSetIsInitialized_Click);
            // 
            // buttonClearIsInitialized
            // 
            this.buttonClearIsInitialized.Location = new System.Drawing.Point(230, 41);
            this.buttonClearIsInitialized.Name = "buttonClearIsInitialized";
            this.buttonClearIsInitialized.Size = new System.Drawing.Size(103, 23);
            this.buttonClearIsInitialized.TabIndex = 1;
            this.buttonClearIsInitialized.Text = "Clear IsInitialized";
            this.buttonClearIsInitialized.UseVisualStyleBackColor = true;
            this.buttonClearIsInitialized.Click += new System.EventHandler(this.buttonClearIsInitialized_Click);
            // 
            // buttonMinus360
            // 
            this.buttonMinus360.Location = new System.Drawing.Point(12, 102);
            this.buttonMinus360.Name = "buttonMinus360";
            this.buttonMinus360.Size = new System.Drawing.Size(80, 23);
            this.buttonMinus360.TabIndex = 2;
            this.buttonMinus360.Text = "-360 degs";
            this.buttonMinus360.UseVisualStyleBackColor = true;
            this.buttonMinus360.Click += new System.EventHandler(this.buttonMinus360_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Offset encoder:";
            // 
            // buttonPlus360
            // 
            this.buttonPlus360.Location = new System.Drawing.Point(98, 102);
            this.buttonPlus360.Name = "buttonPlus360";
            this.buttonPlus360.Size = new System.Drawing.Size(80, 23);
            this.buttonPlus360.TabIndex = 2;
            this.buttonPlus360.Text = "+360 degs";
            this.buttonPlus360.UseVisualStyleBackColor = true;
            this.buttonPlus360.Click += new System.EventHandler(this.buttonPlus360_Click);
            // 
            // buttonPlusCustom
            // 
            this.buttonPlusCustom.Location = new System.Drawing.Point(195, 102);
            this.buttonPlusCustom.Name = "buttonPlusCustom";
            this.buttonPlusCustom.Size = new System.Drawing.Size(63, 23);
            this.buttonPlusCustom.TabIndex = 2;
            this.buttonPlusCustom.Text = "+ Custom";
            this.buttonPlusCustom.UseVisualStyleBackColor = true;
            this.buttonPlusCustom.Click += new System.EventHandler(this.buttonPlusCustom_Click);
            // 
            // numericCustomOffsetDegs
            // 
            this.numericCustomOffsetDegs.DecimalPlaces = 5;
            this.numericCustomOffsetDegs.DoubleValue = 1D;
            this.numericCustomOffsetDegs.IntValue = 1;
            this.numericCustomOffsetDegs.Location = new System.Drawing.Point(264, 105);
            this.numericCustomOffsetDegs.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericCustomOffsetDegs.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.numericCustomOffsetDegs.Name = "numericCustomOffsetDegs";
            this.numericCustomOffsetDegs.Size = new System.Drawing.Size(67, 20);
            this.numericCustomOffsetDegs.TabIndex = 4;
            this.numericCustomOffsetDegs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonMinusCustom
            // 
            this.buttonMinusCustom.Location = new System.Drawing.Point(337, 102);
            this.buttonMinusCustom.Name = "buttonMinusCustom";
            this.buttonMinusCustom.Size = new System.Drawing.Size(63, 23);
            this.buttonMinusCustom.TabIndex = 2;
            this.buttonMinusCustom.Text = "- Custom";
            this.buttonMinusCustom.UseVisualStyleBackColor = true;
            this.buttonMinusCustom.Click += new System.EventHandler(this.buttonMinusCustom_Click);
            // 
            // ElmoUnwindEncoderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 399);
            this.Controls.Add(this.numericCustomOffsetDegs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonMinusCustom);
            this.Controls.Add(this.buttonPlusCustom);
            this.Controls.Add(this.buttonPlus360);
            this.Controls.Add(this.buttonMinus360);
            this.Controls.Add(this.buttonClearIsInitialized);
            this.Controls.Add(this.buttonSetIsInitialized);
            this.Controls.Add(this.buttonGetInitialized);
            this.Controls.Add(this.buttonUnwind);
            this.Controls.Add(this.textBoxStatus);
            this.Name = "ElmoUnwindEncoderForm";
            this.Text = "Unwind encoder";
            ((System.ComponentModel.ISupportInitialize)(this.numericCustomOffsetDegs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Button buttonUnwind;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Button buttonGetInitialized;
        private System.Windows.Forms.Button buttonSetIsInitialized;
        private System.Windows.Forms.Button buttonClearIsInitialized;
        private System.Windows.Forms.Button buttonMinus360;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonPlus360;
        private System.Windows.Forms.Button buttonPlusCustom;
        private PWLib.UserControls.ucDoubleUpDown numericCustomOffsetDegs;
        private System.Windows.Forms.Button buttonMinusCustom;
    }
}
