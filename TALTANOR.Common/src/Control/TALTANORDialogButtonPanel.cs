using System.ComponentModel;
using System.Windows.Forms;

namespace TALTANOR.Common.Control
{
    /// <summary>
    /// The panel that holds a dialog's buttons.
    /// </summary>
    public class TALTANORDialogButtonPanel : Panel
    {
        public TALTANORDialogButtonPanel(IContainer container)
        {
            container.Add(this);
        }
    }
}
