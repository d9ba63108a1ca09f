// The backstage Options pages (Paths, Advanced, Logging) as RadFormMain opens them:
// values read from the driver, edits validated by it, Save writing them back, the values seen
// again after a restart, and the mistakes the pages check for.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Userinterface;
using Xunit;
using static Tests.ConfigurationPagesTests;

namespace Tests
{
    [Collection("IxroTra driver")]
    public class OptionsPagesTests : IDisposable
    {
        /// <summary>
        /// Names the environment variable that each test points at its own temporary file, so that
        /// what Save writes and what a later MainWindow reads back stay within that test.
        /// </summary>
        const string OptionsVariable = "GALVAVAN_VELRIRO_OPTIONS";
        /// <summary>
        /// The Guid in "N" format gives 32 hex digits. xUnit builds a new instance for each Fact,
        /// so each test gets a file name no other test uses.
        /// </summary>
        readonly string previous, file = Path.Combine(Path.GetTempPath(), "options-pages-" + Guid.NewGuid().ToString("N") + ".txt");

        /// <summary>
        /// Runs before each test. The previous value of the variable is captured only after the
        /// harness call, so Dispose restores whatever the harness had set.
        /// </summary>
        public OptionsPagesTests()
        {
            MainWindow.On(() => 0);   // the harness sets its own options file first
            previous = Environment.GetEnvironmentVariable(OptionsVariable);
            Environment.SetEnvironmentVariable(OptionsVariable, file);
        }

        /// <summary>
        /// Puts the variable back as it was; passing a null previous value removes it from the
        /// process environment. The file is deleted only if a Save actually wrote it.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable(OptionsVariable, previous);
            if (File.Exists(file)) File.Delete(file);
        }

        /// <summary>Clicks the Options page's button and returns the page it puts into the right panel.</summary>
        internal static FormOptionsBase Open(MainWindow window, string button)
        {
            // After the click, the new page is looked up in the right panel. Single fails the test
            // unless exactly one FormOptionsBase is there, so a page left over from an earlier
            // click would also fail it.
            MainWindow.On(() => window.Field<RadButton>(button).PerformClick());
            SplitPanel panel = window.Field<SplitPanel>("splitPanelOptionsRight");
            return MainWindow.On(() => panel.Controls.OfType<FormOptionsBase>().Single());
        }

        /// <summary>Types into a text box and leaves it, which raises its Validating.</summary>
        static void Type(Form page, string box, string text)
        {
            // Setting Text alone does not raise Validating. ValidateChildren forces the page to
            // validate its child controls, so the value reaches the page's validation as if the
            // user had tabbed out.
            MainWindow.On(() => { Get<RadTextBox>(page, box).Text = text; page.ValidateChildren(); });
        }

        static bool SaveEnabled(Form page) { return MainWindow.On(() => Get<RadButton>(page, "btnSave").Enabled); }

        /// <summary>
        /// Checks that the page is dirty before the click and clean after it. A Save that fails
        /// therefore fails the test here unless the test clicks btnSave itself.
        /// </summary>
        static void Save(Form page)
        {
            Assert.True(SaveEnabled(page));
            MainWindow.On(() => Get<RadButton>(page, "btnSave").PerformClick());
            Assert.False(SaveEnabled(page));
        }

        [Fact]
        public void PathsPage_ShowsTheDriversPaths_SavesTwoEdits_AndShowsThemAfterARestart()
        {
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupPaths");
                // On a fresh page the startup file box holds the driver's DefaultConfigFileName,
                // and Save starts disabled because nothing has been edited yet.
                Assert.Equal(window.Driver.DefaultConfigFileName, MainWindow.On(() => Get<RadTextBox>(page, "txtPandF_StartupConfigFile").Text));
                Assert.False(SaveEnabled(page));
                Type(page, "txtPandF_StartupConfigPath", "/tmp/plant-configs");
                Type(page, "txtPandF_StartupConfigFile", "Plant.cfg");
                Save(page);
            }
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupPaths");
                Assert.Equal("/tmp/plant-configs", MainWindow.On(() => Get<RadTextBox>(page, "txtPandF_StartupConfigPath").Text));
                Assert.Equal("Plant.cfg", MainWindow.On(() => Get<RadTextBox>(page, "txtPandF_StartupConfigFile").Text));
            }
        }

        [Fact]
        public void AdvancedPage_SavesTwoEdits_ShowsThemWhenOpenedAgainAndAfterARestart()
        {
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupAdvanced");
                // The toggle and spin editors are set through Value directly. Only text boxes need
                // Type to raise validation.
                MainWindow.On(() => Get<RadToggleSwitch>(page, "tsbServerAutoStart").Value = true);
                MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorDataBlockGapMax").Value = 32);
                MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorWriteAutoBlockWriteTimeout").Value = 1200);
                Save(page);
                // Opening the same page again in the same window must already show the saved
                // timeout of 1200, before any restart.
                page = Open(window, "BtnOptionsSetupAdvanced");
                Assert.Equal(1200m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorWriteAutoBlockWriteTimeout").Value));
            }
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupAdvanced");
                Assert.True(MainWindow.On(() => Get<RadToggleSwitch>(page, "tsbServerAutoStart").Value));
                Assert.Equal(32m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorDataBlockGapMax").Value));
                Assert.Equal(1200m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorWriteAutoBlockWriteTimeout").Value));
            }
        }

        [Fact]
        public void LoggingPage_SavesItsEdits_AndShowsThemAfterARestart()
        {
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupLogging");
                MainWindow.On(() => Get<RadToggleSwitch>(page, "toggleSwitchLogToFile").Value = true);
                // Only the index is stored and compared; the test does not depend on what entry 1
                // is called.
                MainWindow.On(() => Get<RadDropDownList>(page, "dropDownListLogFilePeriod").SelectedIndex = 1);
                Type(page, "txtLogFilePath", "/tmp/driver-logs");
                MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorLogFileRingBufferSize").Value = 6);
                Save(page);
            }
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupLogging");
                Assert.True(MainWindow.On(() => Get<RadToggleSwitch>(page, "toggleSwitchLogToFile").Value));
                Assert.Equal(1, MainWindow.On(() => Get<RadDropDownList>(page, "dropDownListLogFilePeriod").SelectedIndex));
                Assert.Equal("/tmp/driver-logs", MainWindow.On(() => Get<RadTextBox>(page, "txtLogFilePath").Text));
                Assert.Equal(6m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorLogFileRingBufferSize").Value));
            }
        }

        [Fact]
        public void AValueBeyondASpinEditorsLimit_IsHeldAtTheLimit_AndASaveTheDriverRefuses_IsShownAndLeavesThePageDirty()
        {
            using (MainWindow window = new MainWindow())
            {
                FormOptionsBase page = Open(window, "BtnOptionsSetupLogging");
                MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorLogUserDataLen").Value = 5000);
                Assert.Equal(1024m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorLogUserDataLen").Value));
                Assert.Equal(1024, window.Driver.LogUserDataLen);

                // The driver cannot write its options file (the name is taken by a folder).
                Directory.CreateDirectory(file);
                // File.Exists is false for a directory, so Dispose would not remove this folder.
                // The finally block deletes it even when an assertion fails.
                try
                {
                    // Answer clicks Save and dismisses the resulting dialog with OK; the returned
                    // text must carry the write error. Save stays enabled, so the page still
                    // counts as dirty.
                    string text = MainWindow.Answer(() => Get<RadButton>(page, "btnSave").PerformClick(), DialogResult.OK);
                    Assert.Contains("could not be written", text);
                    Assert.True(SaveEnabled(page));
                }
                finally { Directory.Delete(file); }

                // The auto block write timeout is a 16-bit value in the driver.
                page = Open(window, "BtnOptionsSetupAdvanced");
                MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorWriteAutoBlockWriteTimeout").Value = 40000);
                // 40000 is above short.MaxValue (32767), so the driver keeps 32767 instead of the
                // typed value.
                Assert.Equal(short.MaxValue, window.Driver.AutoBlockWriteTimeout);
            }
        }
    }
}
