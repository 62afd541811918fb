// Stand-in for the maker's file viewer plug-ins: the service provider the host registers with its
// broker, serving one PlainFileViewerService as IFileViewerService.
using System;
using System.Collections.ObjectModel;
using DortaTro.XtFramework;
using TALTANOR.Viewer.Interface;

namespace PlainFileViewer
{
    public class PlainFileViewerProvider : IXtServiceProvider
    {
        private readonly PlainFileViewerService _service = new PlainFileViewerService();

        public string Name
        {
            get { return "Plain file viewer"; }
        }

        public ReadOnlyCollection<Type> RequiredServices
        {
            get { return Array.AsReadOnly(new Type[0]); }
        }

        public ReadOnlyCollection<Type> SupportedServices
        {
            get { return Array.AsReadOnly(new[] { typeof(IFileViewerService) }); }
        }

        public void Initialize(IXtServiceBroker broker)
        {
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IFileViewerService) ? _service : null;
        }

        public void Dispose()
        {
        }
    }
}
