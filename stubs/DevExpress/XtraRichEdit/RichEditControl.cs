// Stand-in for RichEditControl of the DevExpress WinForms controls: a document view, here a Windows
// Forms rich text box that loads the document from an RTF file.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Options = new RichEditControlOptions();
            Views = new RichEditViewRepository();
        }

        public RichEditViewType ActiveViewType { get; set; }

        public RichEditControlOptions Options { get; private set; }

        public RichEditViewRepository Views { get; private set; }

        public void LoadDocument(string fileName, DocumentFormat format)
        {
            LoadFile(fileName, RichTextBoxStreamType.RichText);
        }
    }
}
