using System;
using System.Collections.ObjectModel;
using DortaTro.XtFramework;

namespace TALTANOR.Tests
{
    /// <summary>
    /// A service provider for the broker tests: it serves one type and records its broker and
    /// its disposal.
    /// </summary>
    public class TestProvider : IXtServiceProvider
    {
        private readonly Type _served;

        public TestProvider(Type served) { _served = served; }

        public IXtServiceBroker Broker;
        public bool Disposed;

        public string Name { get { return _served.Name; } }
        public ReadOnlyCollection<Type> RequiredServices { get { return Array.AsReadOnly(new Type[0]); } }
        public ReadOnlyCollection<Type> SupportedServices { get { return Array.AsReadOnly(new[] { _served }); } }
        public void Initialize(IXtServiceBroker broker) { Broker = broker; }
        public object GetService(Type serviceType) { return serviceType == _served ? this : null; }
        public void Dispose() { Disposed = true; }
    }
}
