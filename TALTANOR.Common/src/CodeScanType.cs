using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// Whether a code scan was taken before or after the repair.
    /// </summary>
    public class CodeScanType
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string value { get; set; }
    }
}
