using TALTANOR.Common;
using TALTANOR.Update.Interface;
using TALTANOR.Update.Properties;
using System.Collections.Generic;

namespace TALTANOR.Update
{
    /// <summary>
    /// class to possibly change the walues of the webservice reference for various implementations
    /// </summary>
    internal class WebServiceRedirect
    {
        /// <summary>
        /// Each mode maps to a proxy URL, read from the settings, and to the configuration file that
        /// selects it. Production has no file and is the fallback.
        /// </summary>
        private static Dictionary<UpdateMechanismTypes, string> _subProxy;
        private static Dictionary<UpdateMechanismTypes, string> _triggers;
        private static UpdateMechanismTypes _buildMode;

        #region Static Singleton Ctor

        /// <summary>
        /// static constructor, initializing all the values for the object.
        /// </summary>
        static WebServiceRedirect()
        {
            _subProxy = new Dictionary<UpdateMechanismTypes, string>();
            _triggers = new Dictionary<UpdateMechanismTypes, string>();
            _subProxy.Add(UpdateMechanismTypes.Production, Settings.Default.ProxyWebServiceUrl_Production);
            _subProxy.Add(UpdateMechanismTypes.Staging, Settings.Default.ProxyWebServiceUrl_Staging);
            _subProxy.Add(UpdateMechanismTypes.Sandbox, Settings.Default.ProxyWebServiceUrl_Sandbox);
            _subProxy.Add(UpdateMechanismTypes.Development, Settings.Default.ProxyWebServiceUrl_Development);
            _triggers.Add(UpdateMechanismTypes.Production, string.Empty);
            _triggers.Add(UpdateMechanismTypes.Staging, CommonResources.StagingConfigFileLocation);
            _triggers.Add(UpdateMechanismTypes.Sandbox, CommonResources.SandboxConfigFileLocation);
            _triggers.Add(UpdateMechanismTypes.Development, CommonResources.RDConfigurationFileLocation);
            // The mode is fixed once per AppDomain, so a configuration change takes effect only
            // after a restart.
            _buildMode = CfgedMode;
        }

        /// <summary>
        /// Function to determine the configuration file in place since this engine will not use "Release", "Debug"
        /// </summary>
        private static UpdateMechanismTypes CfgedMode
        {
            get
            {
                // The configured file location is compared to each known one in turn; anything
                // unmatched, including an empty value, selects Production.
                if (CommonResources.Application_Configuration == CommonResources.StagingConfigFileLocation)
                {
                    return UpdateMechanismTypes.Staging;
                }
                else if (CommonResources.Application_Configuration == CommonResources.SandboxConfigFileLocation)
                {
                    return UpdateMechanismTypes.Sandbox;
                }
                else if (CommonResources.Application_Configuration == CommonResources.RDConfigurationFileLocation)
                {
                    return UpdateMechanismTypes.Development;
                }
                else
                {
                    return UpdateMechanismTypes.Production;
                }
            }
        }
        #endregion

        public static string TALTANORSubscriptionUrl => _subProxy[_buildMode];
    }
}
