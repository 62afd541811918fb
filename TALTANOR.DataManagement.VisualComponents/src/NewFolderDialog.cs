/*
 * Asks for a new folder name in a public text box that the caller reads after the form closes. OK
 * keeps the typed text; Cancel empties it first, so empty text signals cancellation. Captions come
 * from localized resources, and the prompt label stays bold in the form's current font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALTANOR.Common;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// Dialog asking the user for the name of a new folder.
    /// </summary>
    public partial class NewFolderDialog : Form
    {
        public NewFolderDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            UpdateUIText();
            // Focus has no effect until the form is visible, so OnShown repeats it.
            m_newFolderName.Focus();
        }

        private void UpdateUIText()
        {
            Text = Properties.Resources.Text_NewFolder_Title;
            label1.Text = Properties.Resources.Text_NewFolder_prompt;
            button1.Text = CommonStrings.Text_Ok;
            button2.Text = CommonStrings.Text_Cancel;
        }

        private void NewFolderDialog_Load(object sender, EventArgs e)
        {
        }

        protected override void OnShown(EventArgs e)
        {
            m_newFolderName.Focus();
            base.OnShown(e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            m_newFolderName.Text = string.Empty;
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Building the bold font from the form's font keeps the label in step with any font
            // set before loading.
            label1.Font = new Font(Font, FontStyle.Bold);
            base.OnLoad(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            label1.Font = new Font(Font, FontStyle.Bold);
            base.OnFontChanged(e);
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
