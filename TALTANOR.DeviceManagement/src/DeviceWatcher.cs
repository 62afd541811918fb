using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DortaTro.XtFramework;

using TALTANOR.DeviceManagement.Interface;


namespace TALTANOR.DeviceManagement
{
    /// <summary>
    /// This class provides basic implementaion for IXtServiceProvider and IDevice management functionalities
    /// </summary>
    public class BasicDeviceWatcherService : IXtServiceProvider
    {
        /// <summary>
        /// The object for IDeviceConnectionWatcher(IXtService implementation)
        /// Private member
        /// </summary>
        private IDeviceConnectionWatcher m_deviceConnectionWatcher;

        private bool m_disposed;

        /// <summary>
        /// Creates the object if not created already and initializes the default implemetation of IDeviceConnectionWatcher
        /// </summary>
        /// <returns></returns>
        private IDeviceConnectionWatcher GetConnectionWatcher()
        {
            if (m_deviceConnectionWatcher == null)
            { 
                m_deviceConnectionWatcher = new BasicDeviceController();
                // Start scans the drives already attached, so the first caller gets a populated
                // device list.
                m_deviceConnectionWatcher.Start();
            }
            return m_deviceConnectionWatcher;
        }

        /// <summary>
        /// BasicDeviceWatcherService constructor
        /// </summary>
        public BasicDeviceWatcherService() { }

        /// <summary>
        /// This method does nothing at Initialization
        /// </summary>
        /// <param name="broker">Interface object</param>
        public virtual void Initialize(IXtServiceBroker broker) { }

        /// <summary>
        /// Name of the class
        /// </summary>
        public virtual string Name { get { return "BasicDeviceWatcherService"; } }

        /// <summary>
        /// Get the list of required services by IXtServiceProvider
        /// </summary>
        public virtual ReadOnlyCollection<Type> RequiredServices
        {
            // No dependencies on other services; a new empty list is returned on each call.
            get { return new List<Type>(0).AsReadOnly(); }
        }

        /// <summary>
        /// Get the list of supported services
        /// </summary>
        public virtual ReadOnlyCollection<Type> SupportedServices
        {
            get
            {
                List<Type> list = new List<Type>()
                {
                    typeof(IDeviceConnectionWatcher)
                };
                return list.AsReadOnly();
            }
        }

        /// <summary>
        /// Returns the supported service
        /// </summary>
        /// <param name="serviceType">IDeviceConnectionWatcher</param>
        public virtual object GetService(Type serviceType)
        {
            // Only IDeviceConnectionWatcher is served; any other type gets null, not an exception.
            if (serviceType == typeof(IDeviceConnectionWatcher))
            {
                return this.GetConnectionWatcher();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Status of the Service
        /// </summary>
        public bool Disposed
        {
            get { return this.m_disposed; }
        }

        /// <summary>
        /// Dispose the services
        /// </summary>
        public virtual void Dispose()
        {
            // Guarded so a second Dispose does not stop the watcher again.
            if (!m_disposed)
            {
                this.m_disposed = true;
                if (m_deviceConnectionWatcher != null)
                    m_deviceConnectionWatcher.Stop();
                GC.SuppressFinalize(this);
            }
        }
    }

    #region DelegateMarshaller
    /// <summary>
    /// Raises events one handler at a time, moving each call onto the UI thread when its target is
    /// a control.
    /// </summary>
    internal class DelegateMarshaller
    {
        public static void ProcessDelegate(Delegate del, object sender, EventArgs e)
        {
            if (del != null)
            {
                Delegate[] delegateInvocationList = del.GetInvocationList();
                // Each subscriber is invoked separately so a window target can be marshalled on
                // its own, independent of the others.
                foreach (Delegate delChild in delegateInvocationList)
                    InvokeDelegate(delChild, sender, e);
            }
        }

        private static void InvokeDelegate(Delegate del, object sender, EventArgs e)
        {
            System.ComponentModel.ISynchronizeInvoke syncInvoke =
              del.Target as System.ComponentModel.ISynchronizeInvoke;

            // Targets that are not ISynchronizeInvoke, or already on their own thread, are called
            // directly; exceptions from them reach the caller.
            if (syncInvoke == null)
            {
                del.DynamicInvoke(sender, e);
                return;
            }
            else if (syncInvoke.InvokeRequired == false)
            {
                del.DynamicInvoke(sender, e);
                return;
            }
            try
            {
                // Invoke blocks until the UI thread has run the handler.
                syncInvoke.Invoke(del, new object[] { sender, e });
            }
            catch (Exception)
            {
                // Ignore, target most likely window disposed
            }
        }
    }//END of class DelegateMarshaller

    #endregion
}
