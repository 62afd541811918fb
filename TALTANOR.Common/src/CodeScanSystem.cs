using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// One scanned system (a System element) and the codes found in it.
    /// </summary>
    public class CodeScanSystem
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string type { get; set; }

        [XmlAttribute]
        public string value { get; set; }

        [XmlElement]
        public Item[] Item { get; set; }
    }
}
