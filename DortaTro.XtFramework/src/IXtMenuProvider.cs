using System.Windows.Forms;

namespace DortaTro.XtFramework
{
    /// <summary>
    /// A module that has a menu for the host to merge into its own.
    /// </summary>
    public interface IXtMenuProvider
    {
        MenuStrip MenuStrip { get; }
    }
}
