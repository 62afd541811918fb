/*
 * WPF helpers that turn a number into a grid length and an icon into an image source.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    public static class CommonUtilities
    {
        /// <summary>
        /// Goes through the string form, so 150 becomes "150" and then a pixel GridLength of 150.
        /// </summary>
        public static GridLength ColumnWidthConverter(double width)
        {
            GridLengthConverter gridLengthConverter = new GridLengthConverter();
            return (GridLength)gridLengthConverter.ConvertFromString(width.ToString());
        }

        /// <summary>
        /// Extension method; Int32Rect.Empty takes the whole icon rather than a cropped area.
        /// </summary>
        public static ImageSource IconToImageSource(this Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
