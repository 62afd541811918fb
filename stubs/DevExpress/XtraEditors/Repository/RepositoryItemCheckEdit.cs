// Stand-in for RepositoryItemCheckEdit of the DevExpress WinForms controls: the settings of a
// CheckEdit (its Properties): the caption beside the box.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        private readonly CheckBox m_checkBox;

        internal RepositoryItemCheckEdit(CheckBox checkBox)
        {
            m_checkBox = checkBox;
        }

        public string Caption
        {
            get { return m_checkBox.Text; }
            set { m_checkBox.Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
