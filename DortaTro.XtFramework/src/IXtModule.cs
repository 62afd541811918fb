using System.Windows.Forms;

namespace DortaTro.XtFramework
{
    /// <summary>
    /// A module the host shows in its main window: its control, its title, and the calls the host
    /// makes when it starts, shows or hides the module.
    /// </summary>
    public interface IXtModule
    {
        void Activate();
        void Deactivate();
        void InitializeModule();
        Control Control { get; }
        string Title { get; }
    }
}
