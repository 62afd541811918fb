using System.Configuration;

namespace TALTANOR.Host.Configuration
{
    /// <summary>
    /// The XtFramework section of the host's .config: the modules to load.
    /// </summary>
    public class XtFrameworkSection : ConfigurationSection
    {
        [ConfigurationProperty("XtModules")]
        public XtModuleElementCollection XtModules
        {
            get { return (XtModuleElementCollection)this["XtModules"]; }
        }
    }
}
