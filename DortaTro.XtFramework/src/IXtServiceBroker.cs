using System;
using System.Collections.Generic;

namespace DortaTro.XtFramework
{
    /// <summary>
    /// Hands modules the providers registered for a service type.
    /// </summary>
    public interface IXtServiceBroker
    {
        IEnumerable<IXtServiceProvider> GetProvidersOf(Type serviceType);
    }
}
