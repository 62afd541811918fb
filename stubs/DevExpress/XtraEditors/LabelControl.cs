// Stand-in for LabelControl of the DevExpress WinForms controls: a label taking its font and
// wrapping from its Appearance. With AutoSizeMode Vertical it keeps its width and grows its height
// to the wrapped text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }

        public new LabelAutoSizeMode AutoSizeMode { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyAppearance();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ApplyAppearance();
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null && !Appearance.Font.Equals(Font))
            {
                Font = Appearance.Font;
            }
            if (AutoSizeMode == LabelAutoSizeMode.Vertical)
            {
                bool wrap = Appearance.Options.UseTextOptions && Appearance.TextOptions.WordWrap == WordWrap.Wrap;
                Size text = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue),
                    wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
                Height = text.Height + Padding.Vertical;
            }
        }
    }
}
