namespace TALTANOR.DataManagement.VisualComponents
{
    public partial class DataManagerMain
    {
        /// <summary>
        /// What a paste does with the files on the clipboard. Cut is the paste code's name for
        /// CutNPaste; both mean one thing.
        /// </summary>
        public enum FileEditOperationType
        {
            CopyNPaste,
            CutNPaste,
            Cut = CutNPaste
        }
    }
}
