/*
 * A group box whose caption is a check box: the Text and Checked properties pass through to that
 * check box, and while it is unchecked every other child control is disabled. The enable state is
 * reapplied when the check changes and on every layout pass, so children added after construction
 * pick it up. CheckedChanged is re-raised with the group box as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alsalix.Controls
{
    public class CheckGroupBox : GroupBox
    {
        private System.Windows.Forms.CheckBox checkBox1;
        int CheckboxXOffset = 8;
        public override string Text
        {
            get
            {
                return checkBox1.Text;
            }
            set
            {
                checkBox1.Text = value;
                Invalidate(true);
            }
        }

        #region CheckBox properties

        public bool Checked
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        #endregion


        public event EventHandler CheckedChanged;

        public CheckGroupBox()
        {
            InitializeComponent();
            // Copies the group box's fore colour, replacing the MediumBlue set in
            // InitializeComponent.
            checkBox1.ForeColor = this.ForeColor;

            this.Controls.Add(checkBox1);
            checkBox1.Location = new Point(this.ClientRectangle.X + CheckboxXOffset, this.ClientRectangle.Y);
            // Applies the initial state during construction: the check box starts unchecked, so
            // any children are disabled. No subscriber can exist yet, so no event is raised.
            checkBox1_CheckedChanged(this, null);
        }

        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.ForeColor = System.Drawing.Color.MediumBlue;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CheckGroupBox_Layout);
            this.ResumeLayout(false);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            checkBox1.Enabled = this.Enabled;
        }

        void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            SetControlsEnableState();
            if (CheckedChanged != null)
                CheckedChanged(this, new EventArgs());
        }

        void SetControlsEnableState() 
        {
            for(int i=0 ; i<this.Controls.Count; i++)
            {
                if (!object.Equals(checkBox1, this.Controls[i]))
                    this.Controls[i].Enabled = checkBox1.Checked;
            }
        }

        void CheckGroupBox_Layout(object sender, LayoutEventArgs e)
        {
            SetControlsEnableState();
        }

    }
}
