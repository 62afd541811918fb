using System.ComponentModel;
using System.Windows.Forms;

namespace TALTANOR.Common.Control
{
    /// <summary>
    /// A dialog's button, marked with its role.
    /// </summary>
    public class TALTANORDialogButton : Button
    {
        public TALTANORDialogButton(IContainer container)
        {
            container.Add(this);
        }

        public ButtonType ButtonType { get; set; }
    }
}
