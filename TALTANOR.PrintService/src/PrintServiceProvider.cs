using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DortaTro.XtFramework;
using TALTANOR.PrintService.Interface;

namespace TALTANOR.PrintService
{
    /// <summary>
    /// Hands the print service to the Xt framework; only one PrintService instance is created per
    /// provider.
    /// </summary>
    public class PrintServiceProvider : IXtServiceProvider
    {
        private string m_serviceProviderName = "PrintServiceProvider";
        private List<Type> m_requiredServices;
        private List<Type> m_supportedServices;

        private IPrintService m_printService;

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintServiceProvider()
        {

            m_requiredServices = new List<Type>();
            m_supportedServices = new List<Type>();
            // IPrintService is the only supported service, and no other services are required.
            m_supportedServices.Add(typeof(IPrintService));
        }
        
        /// <summary>
        /// Name of the service
        /// </summary>
        public string Name
        {
            get { return m_serviceProviderName; }
        }

        /// <summary>
        /// This method implements the DortaTro.XtFramework.IXTServiceProvider interface.  The RequiredServices interface will
        /// return the services that the application will require to execute properly
        /// </summary>
        public ReadOnlyCollection<Type> RequiredServices
        {
            get { return m_requiredServices.AsReadOnly(); }
        }

        /// <summary>
        /// This method implements the DortaTro.XtFramework.IXTServiceProvider interface.  The SupportedServices interface will
        /// return the services that the application supports.
        /// </summary>
        public ReadOnlyCollection<Type> SupportedServices
        {
            get { return m_supportedServices.AsReadOnly(); }
        }

        /// <summary>
        /// This method implements the DortaTro.XtFramework.IXTServiceProvider interface.  The Initialize interface
        /// requires no initialization for the print service.
        /// </summary>
        public void Initialize(IXtServiceBroker broker)
        {
        }

        /// <summary>
        /// This method implements the DortaTro.XtFramework.IXTServiceProvider interface.  The GetService interface that allows
        /// the Xt framework to retrive an service object to access the supported service interface
        /// </summary>
        /// <returns>Service Object</returns>
        public object GetService(Type serviceType)
        {
            //  Generic Print Services - TALTANOR.PrintService

            object service = null;

            // A request for this provider type or any type it implements returns the provider
            // itself, and this check runs before the IPrintService check.
            if (serviceType.IsAssignableFrom(this.GetType()))
            {
                service = this;
            }
            else if (serviceType == typeof(TALTANOR.PrintService.Interface.IPrintService))
            {
                // Created on first request and shared afterwards, so every caller gets the same
                // instance and its per-job state.
                if (m_printService == null)
                {
                    m_printService = new PrintService();
                }

                service = m_printService;
            }

            // Null for any other service type.
            return service;
        }

        public void Dispose()
        {
            // Nothing is released here; the created print service and its font are left as they
            // are.
            GC.SuppressFinalize(this);
        }
    }

    
    

}
