/*
 * Checks that device settings written as plain XML, zipped by
 * DeviceSettings.EncryptDeviceSettingsFile and then loaded from the archive alone, answer name,
 * type and root queries. The existing archive is saved when the test instance is built and
 * restored, or deleted if there was none, in Dispose, because tests overwrite it.
 */
using System;
using System.IO;
using TALTANOR.Common;
using Xunit;

namespace TALTANOR.Tests
{
    public class DeviceSettingsTests : IDisposable
    {
        private readonly string _plain = DeviceSettings.UnzippedDeviceSettingsFile;
        private readonly string _zip = DeviceSettings.ZippedDeviceSettingsFile;
        private readonly byte[] _saved;

        public DeviceSettingsTests()
        {
            // Holds the archive's bytes, or null when there is no archive, so that Dispose can
            // restore the machine's previous state.
            _saved = File.Exists(_zip) ? File.ReadAllBytes(_zip) : null;
        }

        public void Dispose()
        {
            if (_saved != null)
                File.WriteAllBytes(_zip, _saved);
            else
                File.Delete(_zip);
        }

        // Writes the plain settings, zips them through the code's own path, removes the plain
        // copy, then loads the settings from the archive.
        private bool EncryptAndLoad()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_plain));
            File.WriteAllText(_plain,
                "<DeviceSettings market=\"US\" version=\"1\">" +
                "<DeviceTypes><DeviceType name=\"smx\" root=\"\\\"/><DeviceType name=\"wince\" root=\"\\Storage\"/></DeviceTypes>" +
                "<Devices><Device name=\"Mango\" type=\"smx\" path=\"UserData\" selectedindex=\"3\"/>" +
                "<Device name=\"Kiwi (EU)\" type=\"wince\" path=\"Data\"/></Devices>" +
                "</DeviceSettings>");
            DeviceSettings.EncryptDeviceSettingsFile();
            // The plain copy is removed, so the load can only succeed from the archive.
            File.Delete(_plain);
            return DeviceSettings.Settings.LoadDeviceSettings();
        }

        [Fact]
        public void DeviceSettingsAreLoadedFromTheArchiveAndAnswerQueries()
        {
            Assert.True(EncryptAndLoad());

            Assert.False(File.Exists(_plain));
            Assert.Equal("US", DeviceSettings.Settings.market);
            Assert.Equal(2, DeviceSettings.Settings.Devices.Length);
            // A display name with "(TM)" and a drive suffix still matches the device "Mango".
            Assert.True(DeviceSettings.IsDortaTroDevice("Mango(TM) <E:\\>"));
            // Matching ignores case, and Mango is of type smx.
            Assert.True(DeviceSettings.IsSMXDevice("MANGO"));
            Assert.False(DeviceSettings.IsWinCEDevice("Mango"));
            Assert.False(DeviceSettings.IsDortaTroDevice("Lemon"));
            Assert.Equal(3, DeviceSettings.GetDevice("mango").selectedindex);
            // Looking a type up by device name gives that device's type, wince, and its root.
            Assert.Equal("\\Storage", DeviceSettings.GetDeviceType("Kiwi (EU)").root);
        }

        [Fact]
        public void TrademarkIsCutFromANameThatHoldsAnotherBracket()
        {
            Assert.True(EncryptAndLoad());

            // "(TM)" is removed even though the name already contains "(EU)".
            Assert.True(DeviceSettings.IsDortaTroDevice("Kiwi (EU)(TM)"));
        }
    }
}
