/*
 * Shows a standard MessageBox owned by a 1x1 helper form that is made topmost, so the box appears
 * above other windows even when the application is not in front. The helper form is disposed once
 * the user answers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALTANOR.Common
{
    public static class TopMostMessageBox
    {
        /// <summary>
        /// These overloads default to an OK button, no icon, and an empty title.
        /// </summary>
        public static DialogResult Show(string message)
        {
            return Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string message, string title)
        {
            return Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icons)
        {
            Form form = new Form();
            form.Size = new Size(1,1);
            form.StartPosition = FormStartPosition.Manual;
            Rectangle rect = SystemInformation.VirtualScreen;
            form.Location = new Point(rect.Bottom + 10, rect.Right + 10);
            form.Show();
            form.Focus();
            form.BringToFront();
            form.TopMost = true;
            // Passing the topmost helper form as owner keeps the box above other windows and makes
            // it modal to that form.
            DialogResult result = MessageBox.Show(form, message, title, buttons, icons);
            form.Dispose();

            return result;
        }
    }
}
