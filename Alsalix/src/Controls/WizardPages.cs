using System.Windows.Forms;

namespace Alsalix.Controls
{
    /// <summary>
    /// The pages of a wizard; the form moves between them with its own buttons.
    /// </summary>
    public class WizardPages : TabControl
    {
    }
}
