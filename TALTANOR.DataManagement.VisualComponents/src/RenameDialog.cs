using System;
using System.Windows.Forms;
using TALTANOR.Common;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// Asks for a file's new name; the extension is not part of it. Ok closes with OK, Cancel and
    /// the title bar's close button with Cancel.
    /// </summary>
    public partial class RenameDialog : Form
    {
        public RenameDialog()
        {
            InitializeComponent();
            UpdateUIText();
        }

        private void UpdateUIText()
        {
            Text = Properties.Resources.Text_NewFileName_Title;
            m_promptLabel.Text = Properties.Resources.Text_NewFileName_prompt;
            m_addInfoLabel.Text = Properties.Resources.Text_NewFileName_addInfo;
            m_okButton.Text = CommonStrings.Text_Ok;
            m_cancelButton.Text = CommonStrings.Text_Cancel;
        }

        protected override void OnShown(EventArgs e)
        {
            m_NewFileName.Focus();
            m_NewFileName.SelectAll();
            base.OnShown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
