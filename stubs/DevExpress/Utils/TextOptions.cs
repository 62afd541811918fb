// Stand-in for TextOptions of the DevExpress WinForms controls: alignment and wrapping of a text.
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public WordWrap WordWrap { get; set; }
    }
}
