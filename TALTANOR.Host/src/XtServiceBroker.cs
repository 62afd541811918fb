using System;
using System.Collections.Generic;
using DortaTro.XtFramework;

namespace TALTANOR.Host
{
    /// <summary>
    /// Keeps the host's service providers and hands modules those that support a service type,
    /// in the order they were registered.
    /// </summary>
    internal class XtServiceBroker : IXtServiceBroker, IDisposable
    {
        private readonly List<IXtServiceProvider> m_providers = new List<IXtServiceProvider>();

        /// <summary>
        /// Adds the provider and initializes it with this broker.
        /// </summary>
        internal void Register(IXtServiceProvider provider)
        {
            m_providers.Add(provider);
            provider.Initialize(this);
        }

        public IEnumerable<IXtServiceProvider> GetProvidersOf(Type serviceType)
        {
            return m_providers.FindAll(provider => provider.SupportedServices.Contains(serviceType));
        }

        /// <summary>
        /// Disposes every provider, in the reverse order of registration.
        /// </summary>
        public void Dispose()
        {
            for (int i = m_providers.Count - 1; i >= 0; i--)
            {
                m_providers[i].Dispose();
            }
            m_providers.Clear();
        }
    }
}
