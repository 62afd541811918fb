// Stand-in for RepositoryItemButtonEdit of the DevExpress WinForms controls: the settings of a
// ButtonEdit (its Properties): the longest text it takes and its buttons.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : ISupportInitialize
    {
        private readonly TextBox m_textBox;

        internal RepositoryItemButtonEdit(TextBox textBox, Action buttonsChanged)
        {
            m_textBox = textBox;
            Buttons = new EditorButtonCollection(buttonsChanged);
        }

        public EditorButtonCollection Buttons { get; private set; }

        public int MaxLength
        {
            get { return m_textBox.MaxLength; }
            set { m_textBox.MaxLength = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
