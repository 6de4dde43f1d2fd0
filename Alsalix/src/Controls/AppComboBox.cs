/*
 * A ComboBox that treats the Return key as a request to leave the box: it swallows the key press
 * and moves focus to the parent control.
 */
using System.Windows.Forms;

namespace Alsalix.Controls
{
    public class ValueFormattingEventArgs : System.EventArgs
    {
        public string FormattedValue;
        public decimal Value;
    }

    public class AppComboBox : ComboBox
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.Parent.Focus();
                return;
            }

            base.OnKeyDown(e);
        }
    }
}
