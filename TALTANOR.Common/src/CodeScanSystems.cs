using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// The systems a code scan looked at; value holds how many were analyzed.
    /// </summary>
    public class CodeScanSystems
    {
        [XmlAttribute]
        public string value { get; set; }

        [XmlElement("System")]
        public CodeScanSystem[] System { get; set; }
    }
}
