using System;
using System.Collections.ObjectModel;

namespace DortaTro.XtFramework
{
    /// <summary>
    /// Provides services to modules through the broker. The host initializes each provider once
    /// and disposes it at exit.
    /// </summary>
    public interface IXtServiceProvider : IDisposable
    {
        string Name { get; }
        ReadOnlyCollection<Type> RequiredServices { get; }
        ReadOnlyCollection<Type> SupportedServices { get; }
        void Initialize(IXtServiceBroker broker);
        object GetService(Type serviceType);
    }
}
