using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// The readiness monitors whose status is "Tests Complete".
    /// </summary>
    public class ReadinessMonitorsTestsComplete
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string value { get; set; }

        [XmlElement]
        public Item[] Item { get; set; }
    }
}
