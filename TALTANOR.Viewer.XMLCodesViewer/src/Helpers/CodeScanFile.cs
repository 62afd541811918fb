/*
 * Defines the shared shape of objects that turn codes data into a FlowDocument. Subclasses
 * implement CreateFlowDocument and fill the protected-set properties. The base class can write
 * VDoc data back to the CodesFile path.
 */
using System.Windows.Documents;
using TALTANOR.Common;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    public abstract class CodeScanFile
    {
        #region Properties

        public string CodesFile { get; protected set; }
        public ShopInfo ShopInfo { get; protected set; }
        public VDoc VDocData { get; set; }
        public string DateCreated { get; protected set; }
        public string TitlebarTitle { get; protected set; }

        public FlowDocument FlowDocument { get; protected set; }

        #endregion

        #region Public Methods

        public abstract void CreateFlowDocument(bool isForPrinter);

        #endregion

        #region Helper Methods

        protected void WriteCodesFile(VDoc vdocData)
        {
            // A null VDoc skips the serializer call, so nothing is written to CodesFile.
            if (vdocData != null)
            {
                DortatroCodesFile.SerializeCodesFile(this.CodesFile, vdocData);
            }
        } // WriteCodesFile        

        #endregion

    }
}
