/*
 * Scope header data that can be turned into an XML fragment and read back. Serialize builds a
 * Vehicle element with year, make and model attributes and a Description child. DeSerialize wraps
 * the fragment in a header element again and reads the same positions. Reading only overwrites a
 * field when its value parses or is non-empty, so earlier values survive blanks.
 */
using System.Xml;

namespace TALTANOR.Common
{
    /// <summary>
    /// Contains a Scope file's data
    /// </summary>
    public struct ScopeHeaderInfo : IHeaderInfo
    {
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Description { get; set; }
        internal string Serialize()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement root = xmlDocument.CreateElement("header");
            XmlElement vehicle = xmlDocument.CreateElement("Vehicle");
            XmlAttribute vehicleYear = xmlDocument.CreateAttribute("year");
            XmlAttribute vehicleMake = xmlDocument.CreateAttribute("make");
            XmlAttribute vehicleModel = xmlDocument.CreateAttribute("model");
            XmlElement description = xmlDocument.CreateElement("Description");

            vehicleYear.Value = Year.ToString();
            vehicleMake.Value = Make;
            vehicleModel.Value = Model;
            vehicle.Attributes.Append(vehicleYear);
            vehicle.Attributes.Append(vehicleMake);
            vehicle.Attributes.Append(vehicleModel);
            description.InnerText = Description;
            vehicle.AppendChild(description);
            root.AppendChild(vehicle);
            // Returns the inner XML of the unattached header element, so the header wrapper itself
            // is left out. For example: <Vehicle year="2005" make="Ford"
            // model="Focus"><Description>idle</Description></Vehicle>.
            return root.InnerXml;
        }

        internal void DeSerialize(string headerXml)
        {
            var xmlDocument = new XmlDocument();

            var root = xmlDocument.CreateElement("header");
            // Parsing into a header element mirrors Serialize. The Vehicle element must be the
            // first node and Description its first child.
            root.InnerXml = headerXml;

            var vehicle = root.FirstChild;
            var description = vehicle.FirstChild;

            int year;
            // Each of the year, make and model attributes must be present, because a missing
            // attribute yields null before .Value is read. A year such as "abc" leaves Year as it
            // was.
            if (int.TryParse(vehicle.Attributes["year"].Value, out year))
            {
                Year = year;
            }
            var make = vehicle.Attributes["make"].Value;
            if (!string.IsNullOrEmpty(make))
            {
                Make = make;
            }
            var model = vehicle.Attributes["model"].Value;
            if (!string.IsNullOrEmpty(model))
            {
                Model = model;
            }
            var descr = description.InnerText;
            if (!string.IsNullOrEmpty(descr))
            {
                Description = descr;
            }
        }

        /// <summary>
        /// Scope headers carry no sensor or condition data, so these properties always read as
        /// empty and ignore any value set.
        /// </summary>
        public string TestSensor { get => string.Empty; set { } }
        public string TestConditionResult { get => string.Empty; set { } }
    }

    /*==========================================================================*/
    /* RECORD:																	*/
    /*==========================================================================*/
    public class ScopeFileInfo
    {
        public const string HEADER_SEPERATOR = "@@";
    }
}
