using System.Windows.Forms;

namespace DortaTro.XtFramework
{
    /// <summary>
    /// A module that has a tool bar for the host to show.
    /// </summary>
    public interface IXtToolbarProvider
    {
        ToolStrip ToolStrip { get; }
    }
}
