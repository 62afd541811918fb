// Stand-in for EditorButton of the DevExpress WinForms controls: a button beside the text of a
// ButtonEdit. The update wizard's buttons are disabled captions ("Last Name:"), so the stand-in
// shows each visible one as a label with its tooltip, on the left or the right; the image options,
// keys and the states other than the first appearance are not used.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        private string m_caption;
        private string m_toolTip;

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip,
            ToolTipAnchor toolTipAnchor)
        {
            m_caption = caption;
            m_toolTip = toolTip;
            Visible = visible;
            IsLeft = isLeft;
            Appearance = appearance;
        }

        public string Caption
        {
            get { return m_caption; }
            set
            {
                m_caption = value;
                OnChanged();
            }
        }

        public string ToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                OnChanged();
            }
        }

        internal bool Visible { get; private set; }

        internal bool IsLeft { get; private set; }

        internal SerializableAppearanceObject Appearance { get; private set; }

        /// <summary>
        /// Raised when the caption or tooltip changes, so the editor shows the new one.
        /// </summary>
        internal event EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
