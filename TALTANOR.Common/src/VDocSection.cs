using System.Xml.Serialization;

namespace TALTANOR.Common
{
    /// <summary>
    /// Root type for one report section; the Name attribute and the DataItems elements together
    /// make up its XML form.
    /// </summary>
    public class VDocSection
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the data items.
        /// </summary>
        /// <value>
        /// The data items.
        /// </value>
        [XmlElement]
        public DataItems[] DataItems { get; set; }
    }

    /// <summary>
    /// The XmlElement on each array writes its entries as repeated sibling elements with no
    /// wrapping element, so an empty or null array writes nothing.
    /// </summary>
    public class DataItems
    {
        /// <summary>
        /// Gets or sets the component name.
        /// </summary>
        /// <value>
        /// The component name.
        /// </value>
        [XmlAttribute]
        public string componentName { get; set; }
        /// <summary>
        /// Gets or sets the attribute name.
        /// </summary>
        /// <value>
        /// The attribute name.
        /// </value>
        [XmlAttribute]
        public string attributeName { get; set; }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [XmlElement]
        public Item[] Item { get; set; }
        /// <summary>
        /// The code scan and readiness members are single optional elements; one left null is not
        /// written, and one absent from the XML stays null on read.
        /// </summary>
        [XmlElement]
        public CodeScanType CodeScanType { get; set; }

        [XmlElement]
        public CodeScanSystems CodeScanSystems { get; set; }

        [XmlElement]
        public ReadinessMonitors ReadinessMonitors { get; set; }

        [XmlElement]
        public ReadinessMonitorsTestsComplete ReadinessMonitorsTestsComplete { get; set; }

        [XmlElement]
        public ReadinessMonitorsNotComplete ReadinessMonitorsNotComplete { get; set; }
    }

    /// <summary>
    /// Shares the Item element form with DataItems, with its name attribute in lower case.
    /// </summary>
    public class ReadinessMonitors
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute]
        public string name { get; set; }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>
        /// The items.
        /// </value>
        [XmlElement]
        public Item[] Item { get; set; }
    }

}
