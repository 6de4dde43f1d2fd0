using System.Windows.Forms;

namespace Alsalix.Controls
{
    /// <summary>
    /// A simple extention to the NumericUpDown class provided in .Net framework.
    /// </summary>
    public class AppNumericUpDown : NumericUpDown
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="AppNumericUpDown"/> class.
        /// </summary>
        public AppNumericUpDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves the focus to the parent if the Enter Key is
        /// pressed
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter is consumed here and never reaches the base handler; every other key keeps the
            // standard behaviour. SuppressKeyPress also stops the key from reaching the edit box,
            // which silences the beep. Focus then moves to Parent, which must be set.
            if (e.KeyCode == Keys.Enter)
            {
                // prevent beep sound   
                e.SuppressKeyPress = true;

                // focus
                this.Parent.Focus();
            }
            else
            {
                base.OnKeyDown(e);
            }
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // AppNumericUpDown
            // 

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion///////////////////////////////////////////////////////////////////////

    }
}
