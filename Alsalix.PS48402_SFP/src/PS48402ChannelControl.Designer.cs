namespace Alsalix.PS48402_SFP
{
    partial class PS48402ChannelControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PS48402ChannelControl));
            this.nUD_SetVoltage = new Alsalix.Controls.AppNumericUpDown();
            this.nUD_SetCurrent = new Alsalix.Controls.AppNumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gB_Current = new System.Windows.Forms.GroupBox();
            this.gB_PostTrig = new System.Windows.Forms.GroupBox();
            this.aNUD_PostTrigVoltage = new Alsalix.Controls.AppNumericUpDown();
            this.aNUD_PostTrigCurrent = new Alsalix.Controls.AppNumericUpDown();
            this.lbl_Power = new System.Windows.Forms.Label();
            this.multiPictureBox1 = new Alsalix.Controls.MultiPictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.aCB_Connection = new Alsalix.Controls.AppComboBox();
            this.lbl_Current = new System.Windows.Forms.Label();
            this.lbl_Voltage = new System.Windows.Forms.Label();
            this.lbl_CurrentClamp = new System.Windows.Forms.Label();
            this.aAM_Current = new Alsalix.Controls.AppAnalogMeter();
            this.aAM_Voltage = new Alsalix.Controls.AppAnalogMeter();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SetVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SetCurrent)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gB_Current.SuspendLayout();
            this.gB_PostTrig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aNUD_PostTrigVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aNUD_PostTrigCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 4;
            label1.Text = "Voltage";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 47);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 13);
            label2.TabIndex = 5;
            label2.Text = "Current";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 180);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(61, 13);
            label3.TabIndex = 11;
            label3.Text = "Connection";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 21);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(43, 13);
            label4.TabIndex = 15;
            label4.Text = "Voltage";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 47);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(41, 13);
            label5.TabIndex = 16;
            label5.Text = "Current";
            // 
            // nUD_SetVoltage
            // 
            this.nUD_SetVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nUD_SetVoltage.DecimalPlaces = 4;
            this.nUD_SetVoltage.Location = new System.Drawing.Point(122, 19);
            this.nUD_SetVoltage.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.nUD_SetVoltage.Name = "nUD_SetVoltage";
            this.nUD_SetVoltage.Size = new System.Drawing.Size(90, 20);
            this.nUD_SetVoltage.TabIndex = 0;
            this.toolTip1.SetToolTip(this.nUD_SetVoltage, "Programmed output voltage.\r\n(updated immediately)");
            this.nUD_SetVoltage.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUD_SetVoltage.ValueChanged += new System.EventHandler(this.nUD_SetVoltage_ValueChanged);
            // 
            // nUD_SetCurrent
            // 
            this.nUD_SetCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nUD_SetCurrent.DecimalPlaces = 5;
            this.nUD_SetCurrent.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.nUD_SetCurrent.Location = new System.Drawing.Point(122, 45);
            this.nUD_SetCurrent.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nUD_SetCurrent.Name = "nUD_SetCurrent";
            this.nUD_SetCurrent.Size = new System.Drawing.Size(90, 20);
            this.nUD_SetCurrent.TabIndex = 1;
            this.toolTip1.SetToolTip(this.nUD_SetCurrent, "Programmed output current.\r\n(updated immediately)");
            this.nUD_SetCurrent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_SetCurrent.ValueChanged += new System.EventHandler(this.nUD_SetCurrent_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gB_Current);
            this.groupBox1.Controls.Add(this.gB_PostTrig);
            this.groupBox1.Controls.Add(this.lbl_Power);
            this.groupBox1.Controls.Add(this.multiPictureBox1);
            this.groupBox1.Controls.Add(label3);
            this.groupBox1.Controls.Add(this.aCB_Connection);
            this.groupBox1.Controls.Add(this.lbl_Current);
            this.groupBox1.Controls.Add(this.lbl_Voltage);
            this.groupBox1.Controls.Add(this.lbl_CurrentClamp);
            this.groupBox1.Controls.Add(this.aAM_Current);
            this.groupBox1.Controls.Add(this.aAM_Voltage);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 450);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel x";
            // 
            // gB_Current
            // 
            this.gB_Current.Controls.Add(this.nUD_SetVoltage);
            this.gB_Current.Controls.Add(this.nUD_SetCurrent);
            this.gB_Current.Controls.Add(label1);
            this.gB_Current.Controls.Add(label2);
            this.gB_Current.Location = new System.Drawing.Point(6, 97);
            this.gB_Current.Name = "gB_Current";
            this.gB_Current.Size = new System.Drawing.Size(218, 72);
            this.gB_Current.TabIndex = 19;
            this.gB_Current.TabStop = false;
            this.gB_Current.Text = "Output values";
            this.toolTip1.SetToolTip(this.gB_Current, "Programmed output values (updated immediately).");
            // 
            // gB_PostTrig
            // 
            this.gB_PostTrig.Controls.Add(label4);
            this.gB_PostTrig.Controls.Add(label5);
            this.gB_PostTrig.Controls.Add(this.aNUD_PostTrigVoltage);
            this.gB_PostTrig.Controls.Add(this.aNUD_PostTrigCurrent);
            this.gB_PostTrig.Location = new System.Drawing.Point(6, 19);
            this.gB_PostTrig.Name = "gB_PostTrig";
            this.gB_PostTrig.Size = new System.Drawing.Size(218, 72);
            this.gB_PostTrig.TabIndex = 18;
            this.gB_PostTrig.TabStop = false;
            this.gB_PostTrig.Text = "Post-Trigger values";
            this.toolTip1.SetToolTip(this.gB_PostTrig, "The values to be programmed after a trigger event.");
            // 
            // aNUD_PostTrigVoltage
            // 
            this.aNUD_PostTrigVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aNUD_PostTrigVoltage.DecimalPlaces = 4;
            this.aNUD_PostTrigVoltage.Location = new System.Drawing.Point(122, 19);
            this.aNUD_PostTrigVoltage.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.aNUD_PostTrigVoltage.Name = "aNUD_PostTrigVoltage";
            this.aNUD_PostTrigVoltage.Size = new System.Drawing.Size(90, 20);
            this.aNUD_PostTrigVoltage.TabIndex = 13;
            this.toolTip1.SetToolTip(this.aNUD_PostTrigVoltage, "Output voltage that will become the programmed value after a triger event.");
            this.aNUD_PostTrigVoltage.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.aNUD_PostTrigVoltage.ValueChanged += new System.EventHandler(this.aNUD_PostTrigVoltage_ValueChanged);
            // 
            // aNUD_PostTrigCurrent
            // 
            this.aNUD_PostTrigCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aNUD_PostTrigCurrent.DecimalPlaces = 5;
            this.aNUD_PostTrigCurrent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.aNUD_PostTrigCurrent.Location = new System.Drawing.Point(122, 45);
            this.aNUD_PostTrigCurrent.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.aNUD_PostTrigCurrent.Name = "aNUD_PostTrigCurrent";
            this.aNUD_PostTrigCurrent.Size = new System.Drawing.Size(90, 20);
            this.aNUD_PostTrigCurrent.TabIndex = 14;
            this.toolTip1.SetToolTip(this.aNUD_PostTrigCurrent, "Output current that will become the programmed value after a triger event.");
            this.aNUD_PostTrigCurrent.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aNUD_PostTrigCurrent.ValueChanged += new System.EventHandler(this.aNUD_PostTrigCurrent_ValueChanged);
            // 
            // lbl_Power
            // 
            this.lbl_Power.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Power.AutoSize = true;
            this.lbl_Power.Location = new System.Drawing.Point(86, 390);
            this.lbl_Power.Name = "lbl_Power";
            this.lbl_Power.Size = new System.Drawing.Size(60, 13);
            this.lbl_Power.TabIndex = 17;
            this.lbl_Power.Text = "80.00 Watt";
            this.lbl_Power.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // multiPictureBox1
            // 
            this.multiPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.multiPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.multiPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("multiPictureBox1.Image")));
            this.multiPictureBox1.ImageCollection = this.imageList1;
            this.multiPictureBox1.Location = new System.Drawing.Point(46, 202);
            this.multiPictureBox1.Name = "multiPictureBox1";
            this.multiPictureBox1.Padding = new System.Windows.Forms.Padding(3);
            this.multiPictureBox1.SelectedIndex = 0;
            this.multiPictureBox1.Size = new System.Drawing.Size(136, 71);
            this.multiPictureBox1.TabIndex = 12;
            this.multiPictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.multiPictureBox1, "Output connection mode.\r\n(Click to cycle through the connection modes)");
            this.multiPictureBox1.Click += new System.EventHandler(this.multiPictureBox1_Click);
            this.multiPictureBox1.MouseEnter += new System.EventHandler(this.multiPictureBox1_MouseEnter);
            this.multiPictureBox1.MouseLeave += new System.EventHandler(this.multiPictureBox1_MouseLeave);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PS48402 connection - Disconnect.png");
            this.imageList1.Images.SetKeyName(1, "PS48402 connection - 2Wire.png");
            this.imageList1.Images.SetKeyName(2, "PS48402 connection - 4Wire.png");
            // 
            // aCB_Connection
            // 
            this.aCB_Connection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aCB_Connection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aCB_Connection.FormattingEnabled = true;
            this.aCB_Connection.Items.AddRange(new object[] {
            "Disconnected",
            "Connected, 2-wire",
            "Connected, 4-wire"});
            this.aCB_Connection.Location = new System.Drawing.Point(94, 177);
            this.aCB_Connection.Name = "aCB_Connection";
            this.aCB_Connection.Size = new System.Drawing.Size(130, 21);
            this.aCB_Connection.TabIndex = 10;
            this.toolTip1.SetToolTip(this.aCB_Connection, "Set output connection mode.");
            this.aCB_Connection.SelectedIndexChanged += new System.EventHandler(this.aCB_Connection_SelectedIndexChanged);
            // 
            // lbl_Current
            // 
            this.lbl_Current.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Current.AutoSize = true;
            this.lbl_Current.Location = new System.Drawing.Point(152, 423);
            this.lbl_Current.Name = "lbl_Current";
            this.lbl_Current.Size = new System.Drawing.Size(70, 13);
            this.lbl_Current.TabIndex = 9;
            this.lbl_Current.Text = "1.00000 Amp";
            // 
            // lbl_Voltage
            // 
            this.lbl_Voltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Voltage.AutoSize = true;
            this.lbl_Voltage.Location = new System.Drawing.Point(6, 423);
            this.lbl_Voltage.Name = "lbl_Voltage";
            this.lbl_Voltage.Size = new System.Drawing.Size(50, 13);
            this.lbl_Voltage.TabIndex = 8;
            this.lbl_Voltage.Text = "20.001 V";
            // 
            // lbl_CurrentClamp
            // 
            this.lbl_CurrentClamp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbl_CurrentClamp.AutoSize = true;
            this.lbl_CurrentClamp.BackColor = System.Drawing.Color.FromArgb(255, 245, 245);
            this.lbl_CurrentClamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CurrentClamp.Location = new System.Drawing.Point(74, 278);
            this.lbl_CurrentClamp.Name = "lbl_CurrentClamp";
            this.lbl_CurrentClamp.Padding = new System.Windows.Forms.Padding(3);
            this.lbl_CurrentClamp.Size = new System.Drawing.Size(81, 21);
            this.lbl_CurrentClamp.TabIndex = 7;
            this.lbl_CurrentClamp.Text = "Current Clamp";
            this.toolTip1.SetToolTip(this.lbl_CurrentClamp, "Current clamp indicator.");
            // 
            // aAM_Current
            // 
            this.aAM_Current.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aAM_Current.AutoCenterMode = Alsalix.Controls.AppAnalogMeter.AutoCenterModes.AutoCenterXY;
            this.aAM_Current.CenterPoint = new System.Drawing.Point(75, 75);
            this.aAM_Current.ForeColor = System.Drawing.Color.Black;
            this.aAM_Current.LabelFormatString = "F1";
            this.aAM_Current.Location = new System.Drawing.Point(136, 275);
            this.aAM_Current.MajorGridColor = System.Drawing.Color.Black;
            this.aAM_Current.MajorGridSpacing = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.aAM_Current.MaxAngle = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.aAM_Current.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.aAM_Current.MinAngle = new decimal(new int[] {
            160,
            0,
            0,
            -2147483648});
            this.aAM_Current.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aAM_Current.MinorGridColor = System.Drawing.Color.Gray;
            this.aAM_Current.MinorGridSpacing = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.aAM_Current.Name = "aAM_Current";
            this.aAM_Current.Size = new System.Drawing.Size(85, 150);
            this.aAM_Current.TabIndex = 6;
            this.toolTip1.SetToolTip(this.aAM_Current, "Readback current indicator.");
            this.aAM_Current.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // aAM_Voltage
            // 
            this.aAM_Voltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.aAM_Voltage.AutoCenterMode = Alsalix.Controls.AppAnalogMeter.AutoCenterModes.AutoCenterXY;
            this.aAM_Voltage.CenterPoint = new System.Drawing.Point(10, 75);
            this.aAM_Voltage.Enabled = false;
            this.aAM_Voltage.ForeColor = System.Drawing.Color.Black;
            this.aAM_Voltage.LabelFormatString = "F1";
            this.aAM_Voltage.Location = new System.Drawing.Point(9, 275);
            this.aAM_Voltage.MajorGridColor = System.Drawing.Color.Black;
            this.aAM_Voltage.MajorGridSpacing = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.aAM_Voltage.MaxAngle = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.aAM_Voltage.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.aAM_Voltage.MinAngle = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.aAM_Voltage.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.aAM_Voltage.MinorGridColor = System.Drawing.Color.Gray;
            this.aAM_Voltage.MinorGridSpacing = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.aAM_Voltage.Name = "aAM_Voltage";
            this.aAM_Voltage.Size = new System.Drawing.Size(85, 150);
            this.aAM_Voltage.TabIndex = 2;
            this.toolTip1.SetToolTip(this.aAM_Voltage, "Readback voltage indicator.");
            this.aAM_Voltage.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // PS48402ChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBox1);
            this.Name = "PS48402ChannelControl";
            this.Size = new System.Drawing.Size(230, 450);
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SetVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SetCurrent)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gB_Current.ResumeLayout(false);
            this.gB_Current.PerformLayout();
            this.gB_PostTrig.ResumeLayout(false);
            this.gB_PostTrig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aNUD_PostTrigVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aNUD_PostTrigCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multiPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Alsalix.Controls.AppNumericUpDown nUD_SetVoltage;
        private Alsalix.Controls.AppNumericUpDown nUD_SetCurrent;
        private Alsalix.Controls.AppAnalogMeter aAM_Voltage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Alsalix.Controls.AppAnalogMeter aAM_Current;
        private System.Windows.Forms.Label lbl_Current;
        private System.Windows.Forms.Label lbl_Voltage;
        private System.Windows.Forms.Label lbl_CurrentClamp;
        private Alsalix.Controls.AppComboBox aCB_Connection;
        private Alsalix.Controls.MultiPictureBox multiPictureBox1;
        private System.Windows.Forms.ImageList imageList1;
        private Alsalix.Controls.AppNumericUpDown aNUD_PostTrigVoltage;
        private Alsalix.Controls.AppNumericUpDown aNUD_PostTrigCurrent;
        private System.Windows.Forms.Label lbl_Power;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gB_PostTrig;
        private System.Windows.Forms.GroupBox gB_Current;
    }
}
