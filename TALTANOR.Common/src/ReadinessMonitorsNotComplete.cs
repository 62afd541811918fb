using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// The readiness monitors whose status is "Not Complete".
    /// </summary>
    public class ReadinessMonitorsNotComplete
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string value { get; set; }

        [XmlElement]
        public Item[] Item { get; set; }
    }
}
