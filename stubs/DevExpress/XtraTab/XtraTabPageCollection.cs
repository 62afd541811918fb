// Stand-in for XtraTabPageCollection of the DevExpress WinForms controls: the pages of an
// XtraTabControl. An added page fills the control and is shown only while it is the selected one.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl m_owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            m_owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, XtraTabPage page)
        {
            base.InsertItem(index, page);
            page.Dock = DockStyle.Fill;
            page.Visible = page == m_owner.SelectedTabPage;
            m_owner.Controls.Add(page);
        }
    }
}
