namespace Alsalix.Controls.AppGraph
{
    partial class GraphGridSettingsForm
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
            this.OKButtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.MajorXLineCheckBox = new System.Windows.Forms.CheckBox();
            this.MajorXLinePosUD = new AppNumericUpDown();
            this.XgridSettings = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MinorXGridCntUD = new AppNumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.YgridSettings = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.MinorYGridCntUD = new AppNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.MajorYLineCheckBox = new System.Windows.Forms.CheckBox();
            this.MajorYLinePosUD = new AppNumericUpDown();
            this.ShowGridCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.MajorXLinePosUD)).BeginInit();
            this.XgridSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinorXGridCntUD)).BeginInit();
            this.YgridSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinorYGridCntUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MajorYLinePosUD)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButtn
            // 
            this.OKButtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButtn.Location = new System.Drawing.Point(83, 196);
            this.OKButtn.Name = "OKButtn";
            this.OKButtn.Size = new System.Drawing.Size(75, 23);
            this.OKButtn.TabIndex = 0;
            this.OKButtn.Text = "OK";
            this.OKButtn.UseVisualStyleBackColor = true;
            this.OKButtn.Click += new System.EventHandler(this.OKButtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(164, 196);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // MajorXLineCheckBox
            // 
            this.MajorXLineCheckBox.AutoSize = true;
            this.MajorXLineCheckBox.Location = new System.Drawing.Point(6, 18);
            this.MajorXLineCheckBox.Name = "MajorXLineCheckBox";
            this.MajorXLineCheckBox.Size = new System.Drawing.Size(75, 17);
            this.MajorXLineCheckBox.TabIndex = 2;
            this.MajorXLineCheckBox.Text = "Major Line";
            this.MajorXLineCheckBox.UseVisualStyleBackColor = true;
            this.MajorXLineCheckBox.CheckedChanged += new System.EventHandler(this.MajorXLineCheckBox_CheckedChanged);
            // 
            // MajorXLinePosUD
            // 
            this.MajorXLinePosUD.DecimalPlaces = 3;
            this.MajorXLinePosUD.Enabled = false;
            this.MajorXLinePosUD.Location = new System.Drawing.Point(89, 15);
            this.MajorXLinePosUD.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.MajorXLinePosUD.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.MajorXLinePosUD.Name = "MajorXLinePosUD";
            this.MajorXLinePosUD.Size = new System.Drawing.Size(74, 20);
            this.MajorXLinePosUD.TabIndex = 3;
            this.MajorXLinePosUD.ThousandsSeparator = true;
            // 
            // XgridSettings
            // 
            this.XgridSettings.Controls.Add(this.label6);
            this.XgridSettings.Controls.Add(this.label2);
            this.XgridSettings.Controls.Add(this.MinorXGridCntUD);
            this.XgridSettings.Controls.Add(this.label1);
            this.XgridSettings.Controls.Add(this.MajorXLineCheckBox);
            this.XgridSettings.Controls.Add(this.MajorXLinePosUD);
            this.XgridSettings.Enabled = false;
            this.XgridSettings.Location = new System.Drawing.Point(12, 30);
            this.XgridSettings.Name = "XgridSettings";
            this.XgridSettings.Size = new System.Drawing.Size(227, 77);
            this.XgridSettings.TabIndex = 4;
            this.XgridSettings.TabStop = false;
            this.XgridSettings.Text = "X Grid";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Minor Grid";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Count";
            // 
            // MinorXGridCntUD
            // 
            this.MinorXGridCntUD.Location = new System.Drawing.Point(89, 40);
            this.MinorXGridCntUD.Name = "MinorXGridCntUD";
            this.MinorXGridCntUD.Size = new System.Drawing.Size(74, 20);
            this.MinorXGridCntUD.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(169, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Position";
            // 
            // YgridSettings
            // 
            this.YgridSettings.Controls.Add(this.label5);
            this.YgridSettings.Controls.Add(this.label3);
            this.YgridSettings.Controls.Add(this.MinorYGridCntUD);
            this.YgridSettings.Controls.Add(this.label4);
            this.YgridSettings.Controls.Add(this.MajorYLineCheckBox);
            this.YgridSettings.Controls.Add(this.MajorYLinePosUD);
            this.YgridSettings.Enabled = false;
            this.YgridSettings.Location = new System.Drawing.Point(12, 113);
            this.YgridSettings.Name = "YgridSettings";
            this.YgridSettings.Size = new System.Drawing.Size(227, 77);
            this.YgridSettings.TabIndex = 5;
            this.YgridSettings.TabStop = false;
            this.YgridSettings.Text = "Y Grid";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Minor Grid";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(169, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Count";
            // 
            // MinorYGridCntUD
            // 
            this.MinorYGridCntUD.Location = new System.Drawing.Point(89, 40);
            this.MinorYGridCntUD.Name = "MinorYGridCntUD";
            this.MinorYGridCntUD.Size = new System.Drawing.Size(74, 20);
            this.MinorYGridCntUD.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(169, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Position";
            // 
            // MajorYLineCheckBox
            // 
            this.MajorYLineCheckBox.AutoSize = true;
            this.MajorYLineCheckBox.Location = new System.Drawing.Point(6, 18);
            this.MajorYLineCheckBox.Name = "MajorYLineCheckBox";
            this.MajorYLineCheckBox.Size = new System.Drawing.Size(75, 17);
            this.MajorYLineCheckBox.TabIndex = 2;
            this.MajorYLineCheckBox.Text = "Major Line";
            this.MajorYLineCheckBox.UseVisualStyleBackColor = true;
            this.MajorYLineCheckBox.CheckedChanged += new System.EventHandler(this.MajorYLineCheckBox_CheckedChanged);
            // 
            // MajorYLinePosUD
            // 
            this.MajorYLinePosUD.DecimalPlaces = 3;
            this.MajorYLinePosUD.Enabled = false;
            this.MajorYLinePosUD.Location = new System.Drawing.Point(89, 15);
            this.MajorYLinePosUD.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.MajorYLinePosUD.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.MajorYLinePosUD.Name = "MajorYLinePosUD";
            this.MajorYLinePosUD.Size = new System.Drawing.Size(74, 20);
            this.MajorYLinePosUD.TabIndex = 3;
            this.MajorYLinePosUD.ThousandsSeparator = true;
            // 
            // ShowGridCheckBox
            // 
            this.ShowGridCheckBox.AutoSize = true;
            this.ShowGridCheckBox.Location = new System.Drawing.Point(18, 7);
            this.ShowGridCheckBox.Name = "ShowGridCheckBox";
            this.ShowGridCheckBox.Size = new System.Drawing.Size(75, 17);
            this.ShowGridCheckBox.TabIndex = 6;
            this.ShowGridCheckBox.Text = "Show Grid";
            this.ShowGridCheckBox.UseVisualStyleBackColor = true;
            this.ShowGridCheckBox.CheckedChanged += new System.EventHandler(this.ShowGridCheckBox_CheckedChanged);
            // 
            // GraphGridSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 230);
            this.Controls.Add(this.ShowGridCheckBox);
            this.Controls.Add(this.YgridSettings);
            this.Controls.Add(this.XgridSettings);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKButtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GraphGridSettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Grid settings";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.MajorXLinePosUD)).EndInit();
            this.XgridSettings.ResumeLayout(false);
            this.XgridSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinorXGridCntUD)).EndInit();
            this.YgridSettings.ResumeLayout(false);
            this.YgridSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinorYGridCntUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MajorYLinePosUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button OKButtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.CheckBox MajorXLineCheckBox;
        private AppNumericUpDown MajorXLinePosUD;
        private System.Windows.Forms.GroupBox XgridSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private AppNumericUpDown MinorXGridCntUD;
        private System.Windows.Forms.GroupBox YgridSettings;
        private System.Windows.Forms.Label label3;
        private AppNumericUpDown MinorYGridCntUD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox MajorYLineCheckBox;
        private AppNumericUpDown MajorYLinePosUD;
        private System.Windows.Forms.CheckBox ShowGridCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}
