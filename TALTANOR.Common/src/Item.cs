using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// One name and value pair of a codes file.
    /// </summary>
    public class Item
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlAttribute]
        public string value { get; set; }
    }
}
