// Stand-in for RichEditControlOptions of the DevExpress WinForms controls: the options of a
// RichEditControl; only its behaviour options are used.
namespace DevExpress.XtraRichEdit
{
    public class RichEditControlOptions
    {
        public RichEditControlOptions()
        {
            Behavior = new RichEditBehaviorOptions();
        }

        public RichEditBehaviorOptions Behavior { get; private set; }
    }
}
