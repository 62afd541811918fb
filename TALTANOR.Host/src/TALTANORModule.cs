/*
 * Wraps an IXtModule for the host, adding a name, a sort index and a toolbar button that shows
 * whether the module is active. The menu strip and toolbar are read once at construction when the
 * module provides them, and stay null otherwise. Activate and Deactivate recolor the button and
 * then forward to the wrapped module. CompareTo orders wrappers by index.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using DortaTro.XtFramework;


namespace TALTANOR.Host
{
    public class TALTANORModule : IXtModule, IComparable<TALTANORModule>
    {
        /// <summary>
        /// Defaults the index to -1, which sorts ahead of any non-negative configured index.
        /// </summary>
        public TALTANORModule(string name, string title, IXtModule xtModule)
            : this(name, title, xtModule, -1)
        {
        }

        public TALTANORModule(string name, string title, IXtModule xtModule, int index)
            : this(name, title, xtModule, index, null)
        {
        }

        public TALTANORModule(string name, string title, IXtModule xtModule, int index, Image buttonImage)
        {
            m_name = name;
            m_index = index;
            m_xtModule = xtModule;
            // Read only here, so the MenuStrip property returns this captured value rather than
            // asking the module again; the toolbar below is handled the same way.
            IXtMenuProvider provider = xtModule as IXtMenuProvider;
            if (provider != null)
            {
                m_menuStrip = provider.MenuStrip;
            }
            IXtToolbarProvider provider2 = xtModule as IXtToolbarProvider;
            if (provider2 != null)
            {
                m_toolStrip = provider2.ToolStrip;
            }
            if (buttonImage != null)
            {
                // The button text comes from the title argument, while the Title property reads
                // the wrapped module's own title, so the two can differ.
                m_toolStripButton = new ToolStripButton(title, buttonImage);
            }
            else
            {
                m_toolStripButton = new ToolStripButton(title);
            }
            // The Tag lets a button click handler get back to this wrapper.
            m_toolStripButton.Tag = this;
            m_toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            m_toolStripButton.TextAlign = ContentAlignment.BottomCenter;
            m_toolStripButton.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            m_toolStripButton.BackColor = SystemColors.Control;
        }

        internal IXtModule InnerModule
        {
            get
            {
                return m_xtModule;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public int Index
        {
            get
            {
                return m_index;
            }
        }
        #region IXtModule Members

        public void Activate()
        {
            // Highlight marks the active module's button, and Deactivate restores the Control
            // color.
            m_toolStripButton.BackColor = SystemColors.Highlight;
            m_xtModule.Activate();
        }

        public Control Control
        {
            get { return m_xtModule.Control; }
        }

        public void Deactivate()
        {
            m_toolStripButton.BackColor = SystemColors.Control;
            m_xtModule.Deactivate();
        }

        public void InitializeModule()
        {
            m_xtModule.InitializeModule();
        }

        public string Title
        {
            get { return m_xtModule.Title; }
        }

        public MenuStrip MenuStrip
        {
            get { return m_menuStrip; }
        }

        public ToolStrip ToolStrip
        {
            get { return m_toolStrip; }
        }

        public ToolStripButton ToolStripButton
        {
            get { return m_toolStripButton; }
        }
        #endregion

        #region IComparable<TALTANORModule> Members

        public int CompareTo(TALTANORModule other)
        {
            // Orders ascending by index. Equal indexes compare as 0, so List.Sort leaves their
            // relative order unspecified.
            return m_index.CompareTo(other.Index);
        }

        #endregion

        private string m_name;
        private int m_index;
        private IXtModule m_xtModule;
        private MenuStrip m_menuStrip;
        private ToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButton;
    }
}
