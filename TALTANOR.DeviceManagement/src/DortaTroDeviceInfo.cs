using System;
using System.IO;
using TALTANOR.DeviceManagement.Interface;
using TALTANOR.Common.Commands.Device;
using TALTANOR.DeviceManagement.Properties;

namespace TALTANOR.DeviceManagement
{

	/// <summary> Base class holding the common information of a connected device drive. </summary>
	public abstract class DortaTroDeviceInfo
	{
		protected string m_driveLetter = "";
		protected string m_volumeName = "";
		protected string m_bundleName = "";

		protected Version m_versionNumber = new Version();
		protected string m_serialNumberDisplay = "";
		/// <summary>
		/// Stays UNKNOWN until a derived class sets a real country code.
		/// </summary>
		protected string m_countryCode = DeviceEnums.SupportedCountryCodes.UNKNOWN.ToString();
		protected string m_subscriptionstatus = DevMgmt_Resources.Text_DeviceInitialSubscriptionStatus;
		protected DriveInfo m_DriveInfo = null;
		protected string m_DID = "";

		// Set defaults
		protected int m_unselectedImageIndex = 0;
		protected int m_selectedImageIndex = 1;

		protected string m_logicalRoot = @"\UserData";

		#region Publics
		public string CountryCode
		{
			get
			{
				return m_countryCode;
			}
		}
		#endregion
		#region Functions
		/// <summary>	Reads a directory. </summary>
		///
		/// <param name="path">	Full pathname of the relative file. </param>
		///
		/// <returns>	DirectoryInfo. </returns> 
		public DirectoryInfo ReadDirectoryOnDisk(string path)
		{
			// Prefixes the drive letter only when the path does not already start with it, so
			// callers may pass drive-relative or full paths.
			path = path.StartsWith(m_driveLetter) ? path : path.Insert(0, m_driveLetter);

			// A missing directory yields null rather than an exception, so callers must check for
			// null.
			if (!Directory.Exists(path))
				return null;

			path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);

			return new DirectoryInfo(path);
		}


		#endregion
	}
}
