// Stand-in for ButtonEdit of the DevExpress WinForms controls: a text box with buttons beside it.
// The update wizard's buttons are captions naming the field, so each visible button is shown as a
// label (with its tooltip) on its side of the text box. EditValueChanged is raised as the text
// changes.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : Control
    {
        private readonly TextBox m_textBox = new TextBox();
        private readonly ToolTip m_toolTip = new ToolTip();

        public ButtonEdit()
        {
            m_textBox.Dock = DockStyle.Fill;
            m_textBox.TextChanged += TextBox_TextChanged;
            Controls.Add(m_textBox);
            Properties = new RepositoryItemButtonEdit(m_textBox, ShowButtons);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemButtonEdit Properties { get; private set; }

        public override string Text
        {
            get { return m_textBox.Text; }
            set { m_textBox.Text = value; }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }

        /// <summary>
        /// Replaces the caption labels with one for each visible button, in the buttons' order.
        /// </summary>
        private void ShowButtons()
        {
            SuspendLayout();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] != m_textBox)
                {
                    Control caption = Controls[i];
                    Controls.RemoveAt(i);
                    caption.Dispose();
                }
            }
            m_toolTip.RemoveAll();
            foreach (EditorButton button in Properties.Buttons)
            {
                if (!button.Visible)
                {
                    continue;
                }
                Label caption = new Label();
                caption.AutoSize = true;
                caption.Dock = button.IsLeft ? DockStyle.Left : DockStyle.Right;
                caption.Text = button.Caption;
                AppearanceObject appearance = button.Appearance;
                caption.TextAlign = appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment == HorzAlignment.Center
                    ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                if (appearance.Options.UseForeColor)
                {
                    caption.ForeColor = appearance.ForeColor;
                }
                m_toolTip.SetToolTip(caption, button.ToolTip);
                Controls.Add(caption);
            }
            // The text box fills what the captions leave, so it is laid out last.
            m_textBox.BringToFront();
            ResumeLayout();
        }
    }
}
