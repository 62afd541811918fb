using System.Collections.Generic;
using System.Windows.Forms;
using DortaTro.XtFramework;

namespace TALTANOR.Tests
{
    /// <summary>
    /// A module for the host tests (named in tests/App.config): it records the host's calls and
    /// offers a Tools menu with one item.
    /// </summary>
    public class TestModule : IXtModule, IXtMenuProvider
    {
        public readonly List<string> Calls = new List<string>();
        private readonly string _title;

        public TestModule(string name, string title)
        {
            _title = title;
            Control = new Panel { Name = name };
            MenuStrip = new MenuStrip();
            ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
            tools.DropDownItems.Add(name + " options");
            MenuStrip.Items.Add(tools);
        }

        public void Activate() { Calls.Add("Activate"); }
        public void Deactivate() { Calls.Add("Deactivate"); }
        public void InitializeModule() { Calls.Add("InitializeModule"); }
        public Control Control { get; private set; }
        public string Title { get { return _title; } }
        public MenuStrip MenuStrip { get; private set; }
    }
}
