using System.Configuration;

namespace TALTANOR.Host.Configuration
{
    /// <summary>
    /// One module entry: its name, button title, type name, place in the module bar and button
    /// image (a file beside the module's assembly).
    /// </summary>
    public class XtModuleElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        [ConfigurationProperty("title", DefaultValue = "")]
        public string Title
        {
            get { return (string)this["title"]; }
        }

        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
        }

        [ConfigurationProperty("index", DefaultValue = 0)]
        public int Index
        {
            get { return (int)this["index"]; }
        }

        [ConfigurationProperty("buttonImage", DefaultValue = "")]
        public string ButtonImage
        {
            get { return (string)this["buttonImage"]; }
        }
    }
}
