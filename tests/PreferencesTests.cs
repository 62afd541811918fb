/*
 * Round-trips the application preferences through their shared file in the common application data
 * folder. The constructor keeps a copy of the file's bytes, and Dispose writes them back and
 * reloads them, or deletes the file if there was none. This leaves the machine's preferences as
 * they were. Both tests work on the one shared ApplicationPreferences.Preferences object, so
 * Dispose also clears its shop name.
 */
using System;
using System.IO;
using TALTANOR.Common;
using Xunit;

namespace TALTANOR.Tests
{
    public class PreferencesTests : IDisposable
    {
        private readonly string _file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            CommonResources.CommAppDataFolder, CommonResources.CommAppPreferencesFile);
        private readonly byte[] _saved;

        public PreferencesTests()
        {
            // A null here means no file existed, and Dispose then deletes the file instead of
            // restoring it.
            _saved = File.Exists(_file) ? File.ReadAllBytes(_file) : null;
        }

        public void Dispose()
        {
            ApplicationPreferences.Preferences.ShopName = string.Empty;
            if (_saved != null)
            {
                File.WriteAllBytes(_file, _saved);
                // Reloading after the restore makes the shared in-memory preferences match the
                // file again for the next test.
                ApplicationPreferences.Preferences.LoadApplicationPreferences();
            }
            else
                File.Delete(_file);
        }

        [Fact]
        public void PreferencesAreSavedToTheirFileAndLoadedBack()
        {
            ApplicationPreferences.Preferences.ShopName = "Bay 3 Motors";
            Assert.True(ApplicationPreferences.Preferences.SaveApplicationPreferences());
            Assert.Contains("<ShopName>Bay 3 Motors</ShopName>", File.ReadAllText(_file));

            // The unsaved value lets the final assertion prove that the name came back from the
            // file and not from memory.
            ApplicationPreferences.Preferences.ShopName = "unsaved";
            Assert.True(ApplicationPreferences.Preferences.LoadApplicationPreferences());

            Assert.Equal("Bay 3 Motors", ApplicationPreferences.Preferences.ShopName);
        }

        [Fact]
        public void MissingPreferencesFileIsCreatedWithTheCurrentValues()
        {
            if (File.Exists(_file))
                File.Delete(_file);

            // With the file deleted, loading must still succeed and must write a new file, in
            // which AutoStart is expected as true.
            Assert.True(ApplicationPreferences.Preferences.LoadApplicationPreferences());

            Assert.Contains("<AutoStart>true</AutoStart>", File.ReadAllText(_file));
        }
    }
}
