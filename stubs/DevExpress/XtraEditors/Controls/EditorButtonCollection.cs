// Stand-in for EditorButtonCollection of the DevExpress WinForms controls: the buttons of a
// ButtonEdit, which shows them anew whenever the list or a button's caption changes.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : Collection<EditorButton>
    {
        private readonly Action m_changed;

        internal EditorButtonCollection(Action changed)
        {
            m_changed = changed;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton button)
        {
            base.InsertItem(index, button);
            button.Changed += Button_Changed;
            m_changed();
        }

        private void Button_Changed(object sender, EventArgs e)
        {
            m_changed();
        }
    }
}
