/*
 * Supplies a device connection watcher to a service broker. GetService returns a
 * DortatroDeviceController for IDeviceConnectionWatcher and null for any other type. The
 * controller is created and started on the first request, then reused. Dispose stops it at most
 * once, guarded by a disposed flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DortaTro.XtFramework;
using TALTANOR.DeviceManagement.Interface;

namespace TALTANOR.DeviceManagement
{
	/// <summary>	A dortatro device watcher service. </summary>
	public class DortatroDeviceWatcherService : IXtServiceProvider, IDisposable
	{
		/// <summary>
		/// Stays null until the first request for the watcher type, so a service that is never
		/// asked for it never starts a controller.
		/// </summary>
		private IDeviceConnectionWatcher m_deviceConnectionWatcher = null;
		private bool m_disposed = false;

		/// <summary>	Default constructor. </summary>
		public DortatroDeviceWatcherService()
		{
		}

		#region IServiceProviderProperties Members

		public virtual void Initialize(IXtServiceBroker broker)
		{
		}
		public virtual string Name
		{
			get
			{
				return "DortatroDeviceWatcherService";
			}
		}
		public virtual ReadOnlyCollection<Type> RequiredServices
		{
			get
			{
				return new List<Type>(0).AsReadOnly();
			}
		}
		public virtual ReadOnlyCollection<Type> SupportedServices
		{
			get
			{
				return new ReadOnlyCollection<Type>(new List<Type>(new Type[] {
               typeof(IDeviceConnectionWatcher)
            }));
			}
		}
		public virtual object GetService(Type serviceType)
		{
			if (serviceType == typeof(IDeviceConnectionWatcher))
			{
				return GetConnectionWatcher();
			}

			return null;
		}

		#endregion
		#region IDisposable Members

		private IDeviceConnectionWatcher GetConnectionWatcher()
		{
			if (m_deviceConnectionWatcher == null)
			{
				m_deviceConnectionWatcher = new DortatroDeviceController();
				m_deviceConnectionWatcher.Start();
			}

			return m_deviceConnectionWatcher;
		}
		public bool Disposed
		{
			get
			{
				return m_disposed;
			}
		}
		public virtual void Dispose()
		{
			if (!m_disposed)
			{
				// Set before stopping, so a repeated Dispose call does nothing; the field is not
				// cleared, so a later GetService returns the stopped instance.
				m_disposed = true;
				if (m_deviceConnectionWatcher != null)
				{
					m_deviceConnectionWatcher.Stop();
				}
			}
		}

		#endregion
	}
}
