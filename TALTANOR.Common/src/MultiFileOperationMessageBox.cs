/*
 * A modal prompt offering Yes, Yes to All, No and Cancel. ShowMessageDialog fills in the title and
 * label, then blocks in ShowDialog. Each button handler records its choice in the result field and
 * sets DialogResult, which closes the modal form. ShowMessageDialog then returns that recorded
 * choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TALTANOR.Common
{
    public partial class MultiFileOperationMessageBox : Form
    {
        /// <summary>
        /// Starts as Cancel, so a close that runs no button handler returns Cancel.
        /// ShowMessageDialog does not reset it, so a reused instance keeps the earlier choice.
        /// </summary>
        private MessageBoxResult result = MessageBoxResult.Cancel;

        public MultiFileOperationMessageBox()
        {
            InitializeComponent();
        }
        
        public string LabelText
        {
            get { return infolabel.Text; }
            set { infolabel.Text = value; }
        }

        public MessageBoxResult Result
        {
            get { return result; }
            set { result = value; }
        }

        public MessageBoxResult ShowMessageDialog(string label, string title)
        {
            Text = title;
            LabelText = label;

            ShowDialog();

            return result;
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            result = MessageBoxResult.Yes;
            DialogResult = DialogResult.Yes;
        }

        private void buttonYestoAll_Click(object sender, EventArgs e)
        {
            result = MessageBoxResult.YesToAll;
            // WinForms has no DialogResult value for Yes to All, so OK closes the form here.
            // Callers must read the result field to tell Yes to All apart.
            DialogResult = DialogResult.OK;
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            result = MessageBoxResult.No;
            DialogResult = DialogResult.No;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            result = MessageBoxResult.Cancel;
            DialogResult = DialogResult.Cancel;
        }

        private void MessageBoxCustomize_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint and draws a fresh 40x40 question icon at (30,30), to the left
            // of the label at x=79.
            Icon icon = new Icon(SystemIcons.Question, 40, 40);
            Bitmap bitmap = icon.ToBitmap();
            e.Graphics.DrawImage(bitmap, new Point(30, 30));
        }

    }

}
