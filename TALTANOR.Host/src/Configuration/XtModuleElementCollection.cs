using System.Configuration;

namespace TALTANOR.Host.Configuration
{
    /// <summary>
    /// The XtModules list; entries are keyed by name.
    /// </summary>
    public class XtModuleElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new XtModuleElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((XtModuleElement)element).Name;
        }
    }
}
