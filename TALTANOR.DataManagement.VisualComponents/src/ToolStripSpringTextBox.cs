using System.Drawing;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// A tool strip text box that stretches over the width its strip leaves free.
    /// </summary>
    public class ToolStripSpringTextBox : ToolStripTextBox
    {
        public override Size GetPreferredSize(Size constrainingSize)
        {
            // Outside a horizontal strip, or on the overflow menu, the default size is used.
            if (IsOnOverflow || Owner == null || Owner.Orientation == Orientation.Vertical)
            {
                return DefaultSize;
            }

            // The width left over once the strip's other visible items have their room.
            int width = Owner.DisplayRectangle.Width;
            if (Owner.OverflowButton.Visible)
            {
                width = width - Owner.OverflowButton.Width - Owner.OverflowButton.Margin.Horizontal;
            }
            foreach (ToolStripItem item in Owner.Items)
            {
                if (item == this || item.IsOnOverflow || !item.Available)
                {
                    continue;
                }
                width = width - item.Width - item.Margin.Horizontal;
            }
            width = width - Margin.Horizontal;
            if (width < DefaultSize.Width)
            {
                width = DefaultSize.Width;
            }

            Size size = base.GetPreferredSize(constrainingSize);
            size.Width = width;
            return size;
        }

        protected override void OnBoundsChanged()
        {
            // The text box itself takes the item's width; Mono would otherwise keep it at its
            // own width, centred in the item.
            if (Control != null && !IsOnOverflow)
            {
                Control.Width = Width;
            }
            base.OnBoundsChanged();
        }
    }
}
