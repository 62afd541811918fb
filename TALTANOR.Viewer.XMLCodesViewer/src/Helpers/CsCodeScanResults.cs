/*
 * Plain data holders for scan results: a list of systems, each with a header, a name, and its
 * codes with descriptions.
 */
using System.Collections.Generic;

namespace TALTANOR.Viewer.XMLCodesViewer.Helpers
{
    public class CodeScanResults
    {
        public List<SystemAnalysis> SystemAnalyses { get; set; }
    }

    public class SystemAnalysis
    {
        public string SystemHeader { get; set; }
        public string SystemName { get; set; }
        public List<CodeScan> CodeScans { get; set; }
    }

    public class CodeScan
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
