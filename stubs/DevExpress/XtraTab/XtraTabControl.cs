// Stand-in for XtraTabControl of the DevExpress WinForms controls: shows one of its pages at a
// time, filling the control. It draws no tab header: the update wizard hides the header when it
// loads and changes pages only in code.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control, ISupportInitialize
    {
        private XtraTabPage m_selectedTabPage;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public BorderStyles BorderStyle { get; set; }

        public BorderStyles BorderStylePage { get; set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        public DefaultBoolean ShowTabHeader { get; set; }

        public XtraTabPageCollection TabPages { get; private set; }

        /// <summary>
        /// The page shown; the others are hidden. A page may be chosen before it is added.
        /// </summary>
        public XtraTabPage SelectedTabPage
        {
            get { return m_selectedTabPage; }
            set
            {
                m_selectedTabPage = value;
                if (value != null && TabPages.Contains(value))
                {
                    value.Visible = true;
                }
                foreach (XtraTabPage page in TabPages)
                {
                    if (page != value)
                    {
                        page.Visible = false;
                    }
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
