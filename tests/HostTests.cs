/*
 * Tests the host: the module manager that loads modules from the test configuration, the Shell
 * window that shows them, the service broker, and the shop info dialog. The Shell test finds
 * controls by name and gets the TestModule instances back from the Tag of each toolbar button. It
 * then checks which calls each module received, which control fills the content panel, and what
 * the Tools menu holds before and after a button click. The preferences test writes the real
 * shared preferences file, so it keeps that file's bytes and restores them, along with the
 * preferences in memory, whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALTANOR.Common;
using TALTANOR.Host;
using Xunit;

// The tests share files on disk, singletons and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALTANOR.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Controls.Find with true searches all nested children; Single throws unless exactly one
        /// control has the name, so a lookup also fails when a name is used twice.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ModulesComeFromTheConfigInIndexOrderAndAMissingOneIsSkipped()
        {
            ModuleManager manager = new ModuleManager();
            manager.Initialize(new XtServiceBroker());

            // Only the two modules that load are expected, in index order; the missing one leaves
            // no entry.
            Assert.Equal(new[] { "First", "Second" }, manager.Select(m => m.Name).ToArray());
            // The manager holds wrappers, yet Contains is given the inner module and must still
            // find it.
            Assert.True(manager.Contains(manager.First().InnerModule));
        }

        [Fact]
        public void ShellShowsTheFirstModuleWithItsMenuAndSwitchesOnItsButton()
        {
            using (Shell shell = new Shell())
            {
                ToolStrip bar = Find<ToolStrip>(shell, "moduleToolStrip");
                Panel content = Find<Panel>(shell, "contentPanel");
                // Each toolbar button's Tag holds the wrapper of its module, in the same order as
                // the buttons.
                TestModule first = (TestModule)((TALTANORModule)bar.Items[0].Tag).InnerModule;
                TestModule second = (TestModule)((TALTANORModule)bar.Items[1].Tag).InnerModule;
                ToolStripMenuItem tools = (ToolStripMenuItem)shell.MainMenuStrip.Items[0];

                // At start, both modules are initialized but only the first is activated.
                Assert.Equal(new[] { "InitializeModule", "Activate" }, first.Calls);
                Assert.Equal(new[] { "InitializeModule" }, second.Calls);
                // The content panel holds exactly one control, the active module's.
                Assert.Same(first.Control, content.Controls.Cast<Control>().Single());
                // The Tools menu holds the shell's own item first, then the active module's item.
                Assert.Equal(new[] { "Edit Shop Info", "First options" },
                    tools.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                // The module's Tools menu is merged into the shell's Tools menu instead of being
                // added as a second top-level menu.
                Assert.Equal(1, shell.MainMenuStrip.Items.Count);

                // Clicking the second button must deactivate the first module, activate the
                // second, show its control and swap the merged menu item.
                bar.Items[1].PerformClick();

                Assert.Equal("Deactivate", first.Calls.Last());
                Assert.Equal("Activate", second.Calls.Last());
                Assert.Same(second.Control, content.Controls.Cast<Control>().Single());
                Assert.Equal(new[] { "Edit Shop Info", "Second options" },
                    tools.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                // The first module's own strip still holds its Tools menu after its item has left
                // the shell's menu.
                Assert.Single(first.MenuStrip.Items);
            }
        }

        [Fact]
        public void BrokerGivesTheProvidersOfATypeInRegistrationOrderAndDisposesThem()
        {
            // Two providers serve string and one serves int, so the test can check both the
            // filtering and the order.
            TestProvider a = new TestProvider(typeof(string)), b = new TestProvider(typeof(int)), c = new TestProvider(typeof(string));
            XtServiceBroker broker = new XtServiceBroker();
            broker.Register(a);
            broker.Register(b);
            broker.Register(c);

            Assert.Equal(new[] { a, c }, broker.GetProvidersOf(typeof(string)).ToArray());
            Assert.Empty(broker.GetProvidersOf(typeof(double)));
            // Register hands the broker to the provider through its Initialize.
            Assert.Same(broker, b.Broker);

            broker.Dispose();
            // Disposing the broker disposes every provider registered with it.
            Assert.True(a.Disposed && b.Disposed && c.Disposed);
        }

        [Fact]
        public void EditShopInfoSaveWritesThePreferencesAndTheNextOpenShowsThem()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                CommonResources.CommAppDataFolder, CommonResources.CommAppPreferencesFile);
            // The preferences file is shared with the program, so its bytes are kept for the
            // finally block; null means the file did not exist, and it is deleted afterwards.
            byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                using (EditShopInfoDialog dialog = new EditShopInfoDialog())
                {
                    dialog.LoadUserPreferences(ApplicationPreferences.Preferences);
                    // The spaces around the name are expected to be trimmed in the saved file.
                    Find<TextBox>(dialog, "shopname_textbox").Text = " Corner Garage ";
                    Find<TextBox>(dialog, "city_textbox").Text = "Springfield";
                    Find<CheckBox>(dialog, "useshopinfo_checkbox").Checked = true;
                    // SaveUserPreferences is not public, so it is called through reflection; the
                    // bool it returns says whether the save succeeded.
                    bool ok = (bool)typeof(EditShopInfoDialog).GetMethod("SaveUserPreferences", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
                    Assert.True(ok);
                }
                string xml = File.ReadAllText(file);
                Assert.Contains("<ShopName>Corner Garage</ShopName>", xml);
                Assert.Contains("<ShopCity>Springfield</ShopCity>", xml);
                Assert.Contains("<PrintShopHeader>true</PrintShopHeader>", xml);

                // Reloading the shared preferences from the file makes the second dialog show what
                // was written, not values left in memory.
                Assert.True(ApplicationPreferences.Preferences.LoadApplicationPreferences());
                using (EditShopInfoDialog dialog = new EditShopInfoDialog())
                {
                    dialog.LoadUserPreferences(ApplicationPreferences.Preferences);
                    Assert.Equal("Corner Garage", Find<TextBox>(dialog, "shopname_textbox").Text);
                    Assert.True(Find<CheckBox>(dialog, "useshopinfo_checkbox").Checked);
                }
            }
            finally
            {
                if (saved != null)
                    File.WriteAllBytes(file, saved);
                else
                    File.Delete(file);
                // Reloads after restoring, so later tests see the preferences as they were before
                // this one.
                ApplicationPreferences.Preferences.LoadApplicationPreferences();
            }
        }
    }
}
