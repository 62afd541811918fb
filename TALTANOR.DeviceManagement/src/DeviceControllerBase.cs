/*
 * Keeps the lists of attached drive devices current and leaves to subclasses, through AddDevice
 * and RemoveDevice, how a drive becomes a device. The constructor subscribes to WMI disk-drive
 * instance events and falls back to a polling timer when that is unavailable. Start must then be
 * called to read the drives and fill the _driveList cache, against which every later change is
 * compared. On each change a fresh drive list is diffed with the cache by drive name: new names go
 * to AddDevice, vanished names go to RemoveDevice, and the cache is replaced. That cache is
 * written from the WMI event thread, from timer threads and from Start's caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Threading;

using TALTANOR.Common;
using TALTANOR.DeviceManagement.Interface;

namespace TALTANOR.DeviceManagement
{
    public abstract class DeviceControllerBase : IDisposable, IDeviceConnectionWatcher
    {
        #region Private Memebers

        /// <summary>
        /// Plain disk drives; DiskDevices hands out this same list object, so callers see every
        /// later Add, Remove and Clear.
        /// </summary>
        protected List<IDevice> m_diskDevices = new List<IDevice>();
        /// <summary>
        /// Devices a subclass sorts apart from plain disks; exposed live through DortatroDevices
        /// and emptied together with the disk list by RePopulate.
        /// </summary>
        protected List<IDevice> m_dortatroDevices = new List<IDevice>();
        /// <summary>
        /// Set only when the WMI subscription starts; it stays null on the polling path, which is
        /// why Stop and the finalizer check it.
        /// </summary>
        private ManagementEventWatcher m_deviceEventWatcher;
        // Used instead of the WMI watcher where WMI cannot start (Mono).
        private Timer m_drivePollTimer;

        // cache BE MINDFUL OF THREADING
        private List<DriveInfo> _driveList;

        #endregion
        #region Protected Methods
        /// <summary>
        /// Called for each name that has left the cached list; the DriveInfo passed is the stale
        /// cached entry, so only its Name is dependable.
        /// </summary>
        protected abstract void RemoveDevice(DriveInfo drive);
                
        /// <summary>
        /// Called for each drive found at Start, by a poll or by a WMI creation event. At Start an
        /// exception is logged per drive, but on the poll and WMI paths it ends the rest of that
        /// round.
        /// </summary>
        protected abstract void AddDevice(DriveInfo drive);

        #endregion

        #region Public Methods

        public IList<IDevice> DiskDevices
        {
            get { return this.m_diskDevices; }
        }

        public IList<IDevice> DortatroDevices
        {
            get { return this.m_dortatroDevices; }
        }

        public virtual event EventHandler<DeviceEventArgs> DeviceAdded;

        public virtual event EventHandler<DeviceEventArgs> DeviceRemoved;

        /// <summary>
        /// Raised with a null device by SignalDeviceUpdateComplete and by WMI modification events.
        /// </summary>
        public virtual event EventHandler<DeviceEventArgs> DeviceChanged;

        /// <summary>
        /// Raised by RePopulate after both lists are emptied; no DeviceRemoved is raised for the
        /// devices that were cleared.
        /// </summary>
        public virtual event EventHandler<EventArgs> DeviceListCleaned;

        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Only a NotImplementedException switches to polling, so any other failure during WMI
        /// setup propagates out of the constructor. Poll ticks return early until Start has filled
        /// the cache.
        /// </summary>
        public DeviceControllerBase()
        {
            try
            {
                this.StartDiskConnectionWatcher();
            }
            catch (NotImplementedException)
            {
                // No WMI events here (Mono): the drive list is read every 3 s instead.
                this.m_drivePollTimer = new Timer(PollDrives, null, 3000, 3000);
            }
        }

        /// <summary>
        /// Stops the WMI subscription when Dispose was never called; the polling timer is not
        /// touched here.
        /// </summary>
        ~DeviceControllerBase()
        {
            if (this.m_deviceEventWatcher != null)
            {
                this.m_deviceEventWatcher.Stop();
            }
        }

        #endregion

        private List<DriveInfo> GetDriveList()
        {
            return GetDriveList(false);
        }

        /// <summary>
        /// Drops CD-ROM and network drives and, when readyDrivesOnly is true, drives without media.
        /// Every caller in this class passes false, so the cache and each diff include drives that
        /// are not ready.
        /// </summary>
        private List<DriveInfo> GetDriveList(bool readyDrivesOnly)
        {
            List<DriveInfo> driveList = new List<DriveInfo>();

            foreach (DriveInfo deviceDrive in DriveInfo.GetDrives())
            {
                if ((deviceDrive.DriveType != DriveType.CDRom)
                    && deviceDrive.DriveType != DriveType.Network)
                {
                    if (readyDrivesOnly == false || deviceDrive.IsReady)
                    {
                        driveList.Add(deviceDrive);
                    }
                }
            }

            return driveList;
        }
        #region Public Members

        /// <summary>
        /// Must run before change tracking works, because it fills the cache that PollDrives waits
        /// for and that the WMI handler diffs against.
        /// </summary>
        public void Start()
        {
            FindAttachedDevices();
        }

        /// <summary>
        /// The null checks let this run on either path; the device lists are kept as they are.
        /// </summary>
        public void Stop()
        {
            if (this.m_deviceEventWatcher != null)
            {
                this.m_deviceEventWatcher.Stop();
            }
            if (this.m_drivePollTimer != null)
            {
                this.m_drivePollTimer.Dispose();
            }
        }

        /// <summary>
        /// Drops every device, then rebuilds from a fresh drive read, which also replaces the
        /// cache.
        /// </summary>
        public void RePopulate()
        {
            this.ClearAllAttachedDevices();
            this.FindAttachedDevices();
        }

        /// <summary>
        /// Unlike the other events here, DeviceChanged is raised directly on the caller's thread
        /// rather than through DelegateMarshaller.
        /// </summary>
        public void SignalDeviceUpdateComplete()
        {
            if (DeviceChanged != null)
            {
                DeviceChanged(this, new DeviceEventArgs(null));
            }
        }

        #endregion

        #region Private Methods

        private void ClearAllAttachedDevices()
        {
            m_diskDevices.Clear();
            m_dortatroDevices.Clear();

            DelegateMarshaller.ProcessDelegate(DeviceListCleaned, this, new EventArgs());
        }

        /// <summary>
        /// The two filters never overlap, because IsDiskDrive rejects any drive that
        /// DeviceSettings.IsDortaTroDevice accepts, so each drive is added once and recognised
        /// devices come first. If the drive read throws, the cache keeps its previous value.
        /// </summary>
        private void FindAttachedDevices()
        {
            try
            {
                List<DriveInfo> driveList = GetDriveList(false);
                _driveList = driveList; // BE MINDFUL OF THREADING
                List<DriveInfo> deviceDrives = driveList.FindAll(DeviceSettings.IsDortaTroDevice);
                List<DriveInfo> diskDrives = driveList.FindAll(DriveInfoSearcher.IsDiskDrive);

                foreach (DriveInfo info in deviceDrives)
                {
                    this.TryAddDevice(info);
                }

                foreach (DriveInfo info in diskDrives)
                {
                    this.TryAddDevice(info);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine("DeviceControllerBase.FindAttachedDevices() " + ex.Message);
            }
        }

        /// <summary>
        /// Catches per drive, so one failing AddDevice does not stop the remaining drives; the
        /// logged method name is that of the caller.
        /// </summary>
        private void TryAddDevice(DriveInfo info)
        {
            try
            {
                this.AddDevice(info);
            }
            catch (Exception ex)
            {
                Logger.WriteLine("DeviceControllerBase.FindAttachedDevices() " + info.Name + " " + ex.Message);
            }
        }

        private void StartDiskConnectionWatcher()
        {
            // __InstanceOperationEvent covers creation, deletion and modification, which
            // OnDiskEvent tells apart by class name; the 3-second WITHIN interval sets how often
            // WMI checks for changes.
            WqlEventQuery query = new WqlEventQuery
            {
                EventClassName = "__InstanceOperationEvent",
                WithinInterval = new TimeSpan(0, 0, 3),
                Condition = @"TargetInstance ISA 'Win32_DiskDrive'"
            };

            ManagementScope scope = new ManagementScope(@"root\CIMV2");

            this.m_deviceEventWatcher = new ManagementEventWatcher(scope, query);
            // Removes any time limit on waiting for events.
            this.m_deviceEventWatcher.Options.Timeout = ManagementOptions.InfiniteTimeout;
            // EventArrived fires on a WMI thread, so OnDiskEvent, and the AddDevice and
            // RemoveDevice calls it makes, run off the UI thread.
            this.m_deviceEventWatcher.EventArrived += new EventArrivedEventHandler(OnDiskEvent);
            this.m_deviceEventWatcher.Start();
        }

        /// <summary>
        /// Stands in for the WMI creation and deletion events: drives not in the last list are
        /// added, drives gone from it removed. Skipped until Start has read the drives, and while
        /// an earlier poll is still busy (a device message box may be open).
        /// </summary>
        private void PollDrives(object state)
        {
            // TryEnter on the timer object lets only one tick run at a time. The early return
            // comes before the try, so Exit is reached only after a successful enter.
            if (this._driveList == null || !Monitor.TryEnter(this.m_drivePollTimer))
            {
                return;
            }
            try
            {
                // Example: with cache C:\ and E:\ and a fresh list of C:\ and F:\, F:\ goes to
                // AddDevice, E:\ goes to RemoveDevice, and the cache becomes C:\ and F:\.
                List<DriveInfo> newDriveList = GetDriveList(false);
                foreach (DriveInfo newDrive in newDriveList.FindAll(new DriveInfoSearcher(this._driveList).IsNewDevice))
                {
                    this.AddDevice(newDrive);
                }
                foreach (DriveInfo removedDrive in DriveInfoSearcher.FindRemovedDrives(this._driveList, newDriveList))
                {
                    this.RemoveDevice(removedDrive);
                }
                // Reached only when every add and remove succeeded; otherwise the next tick diffs
                // against the same old cache again.
                this._driveList = newDriveList;   // BE MINDFUL OF THREADING
            }
            catch (Exception ex)
            {
                Logger.WriteLine("DeviceControllerBase.PollDrives() " + ex.Message);
            }
            finally
            {
                Monitor.Exit(this.m_drivePollTimer);
            }
        }

        /// <summary>
        /// Blocks the WMI event thread for 1.5 s per event before reading drives. Creation and
        /// deletion events diff against the cache the way polling does. Modification events only
        /// raise DeviceChanged with a null device.
        /// </summary>
        protected virtual void OnDiskEvent(object sender, EventArrivedEventArgs e)
        {
            ManagementBaseObject eventType = e.NewEvent;
            ManagementBaseObject driveObject = (ManagementBaseObject)eventType["TargetInstance"];

            switch (eventType.ClassPath.ClassName)
            {
                // Device added
                case "__InstanceCreationEvent":
                    Thread.Sleep(1500);
                    try
                    {
                        // Cache the drive list before checking device type and upon return reset the drive list cache
                        List<DriveInfo> newDriveList = GetDriveList(false);
                        // The cache is replaced below whether or not this check passes, so letters
                        // that appeared meanwhile are absorbed into it without reaching AddDevice.
                        if ( /* Note: We are bypassing checking for null referance exception when casting in KnownDriveType(), so only pass when no exception is thrown. */KnownDriveType(driveObject))
                        {                        
                            DriveInfoSearcher searcher = new DriveInfoSearcher(/* Note: Use stale drive list when checking for "isNewDevice" */this._driveList);
                            // Every name missing from the cache is added, not only the drive the
                            // event names, so one event picks up several drives that arrived
                            // together.
                            List<DriveInfo> newDrives = newDriveList.FindAll(searcher.IsNewDevice);
                            foreach (DriveInfo newDrive in newDrives)
                            {
                                this.AddDevice(newDrive);
                            }
                        }
                        this._driveList = newDriveList;   // BE MINDFUL OF THREADING
                    }
                    // If Win32 error code 15 is encountered when invoking GetDriveList(), eat the exception
                    catch (Exception ex)
                    {
                        Logger.WriteLine(@"DeviceControllerBase.OnDiskEvent() Creation " + ex.Message);
                    }
                    break;
                // Device Removed
                case "__InstanceDeletionEvent":
                    Thread.Sleep(1500);
                    try
                    {
                        // Cache the drive list before removing devices and upon return reset the drive list cache
                        List<DriveInfo> newDriveList = GetDriveList(false);
                        if (KnownDriveType(driveObject))
                        {
                            // As in polling, all names that have disappeared since the cache was
                            // taken are removed in one pass.
                            List<DriveInfo> removedDrives = DriveInfoSearcher.FindRemovedDrives(this._driveList, newDriveList);
                            foreach (DriveInfo removedDrive in removedDrives)
                            {
                                this.RemoveDevice(removedDrive);
                            }
                        }
                        this._driveList = newDriveList; // BE MINDFUL OF THREADING
                    }
                    // If Win32 error code 15 is encountered when invoking GetDriveList(), eat the exception
                    catch (Exception ex)
                    {
                        Logger.WriteLine("DeviceControllerBase.OnDiskEvent() Deletion " + ex.Message);
                    }
                    break;
                // Device Changed
                case "__InstanceModificationEvent":
                    Thread.Sleep(1500);
                    try
                    {
                        DelegateMarshaller.ProcessDelegate(DeviceChanged, this, new DeviceEventArgs(null));
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteLine("DeviceControllerBase.OnDiskEvent() Modify " + ex.Message);
                    }
                    break;
            }
        }

        /// <summary>
        /// True only when the target's CreationClassName equals Win32_DiskDrive, ignoring case. A
        /// null class name makes the cast chain throw NullReferenceException, which is logged and
        /// yields false.
        /// </summary>
        private bool KnownDriveType(ManagementBaseObject managementBaseObject)
        {
            try
            {
                String upperClassName = ((string)managementBaseObject.Properties["CreationClassName"].Value).ToUpper();

                if ( upperClassName != null)
                {
                    return (managementBaseObject.Properties["CreationClassName"].Value.ToString().
                        Equals("Win32_DiskDrive", StringComparison.CurrentCultureIgnoreCase));
                }
            }
            catch (NullReferenceException)
            {
                Logger.WriteLine("DeviceControllerBase.KnownDriveType(): Unable to determine drive type!");
            }

            return false;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only stops watching; the device lists and their entries stay in place.
        /// </summary>
        public void Dispose()
        {
            this.Stop();
        }

        #endregion
    }


    /// <summary>
    /// Predicate holder for List.Find over IDevice lists that matches one device by drive name.
    /// </summary>
    public class DeviceListSearcher
    {
        private string _driveName;

        public DeviceListSearcher(string driveName)
        {
            this._driveName = driveName;
        }

        public bool FindDevice(IDevice device)
        {
            // Example: drive name E:\ trims to E:, which matches DriveLetter E: or e:, since the
            // comparison ignores case.
            string findDrive = _driveName.TrimEnd(Path.DirectorySeparatorChar);
            return (string.Compare(device.DriveLetter, findDrive, true) == 0);
        }
    }
}
