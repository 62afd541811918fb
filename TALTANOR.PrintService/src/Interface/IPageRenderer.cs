using System.Drawing;

namespace TALTANOR.PrintService.Interface
{
    /// <summary>
    /// Draws one printed page into the bounds it is given.
    /// </summary>
    public interface IPageRenderer
    {
        void Draw(Graphics g, Rectangle bounds);
    }
}
