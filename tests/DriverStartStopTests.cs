// Driver start and stop, counter reset, the status timer and the background threads,
// through RadFormMain's own handlers and timers on the driver stand-in.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static Tests.ConfigurationPagesTests;

namespace Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, so these tests never touch
    /// the shared driver objects at the same time as the other classes in "IxroTra driver".
    /// </summary>
    [Collection("IxroTra driver")]
    public class DriverStartStopTests
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Adds an enabled channel with an enabled device and data block, and shows them in the tree.</summary>
        static void AddEnabledChannel(MainWindow window)
        {
            // The driver is read once here, so the lambda and the tree reload below both work on
            // the same driver object.
            CHFBDrv drv = window.Driver;
            MainWindow.On(() =>
            {
                Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.DP_CIFX_CIF50, CHFBObjectBase.Add_Positions.end, 0));
                CHFBChannel ch = drv.ChannelList.Last();
                Assert.True(ch.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
                CHFBDevice dev = ch.DeviceList.Last();
                Assert.True(dev.AddDataBlock(CHFBObjectBase.Add_Positions.end, 0));
                CHFBDataBlock block = dev.DataBlockList.Last();
                // Each level is switched on with EnabledNum set to 1, and the assert requires
                // ValidatePropertyValue to accept it, so a rejected value fails the test here and
                // not later in a wait.
                Assert.True(ch.ValidatePropertyValue(true, () => ch.EnabledNum, (short)1));
                Assert.True(dev.ValidatePropertyValue(true, () => dev.EnabledNum, (short)1));
                Assert.True(block.ValidatePropertyValue(true, () => block.EnabledNum, (short)1));
            });
            // The tree is reloaded by name only after the objects exist, so the new channel,
            // device and block appear in it.
            window.Call("TreeView_LoadChannelList", drv);
        }

        /// <summary>
        /// Returns the toggle state of the ribbon toggle stored in the named field.
        /// </summary>
        static ToggleState State(MainWindow window, string toggle)
        {
            return MainWindow.On(() => window.Field<RadToggleButtonElement>(toggle).ToggleState);
        }

        /// <summary>
        /// Looks up a control by field name on the formDrvConfig page, using Get from
        /// ConfigurationPagesTests, and returns its text.
        /// </summary>
        static string PageText(MainWindow window, string field)
        {
            return MainWindow.On(() => Get<Control>(window.Field<object>("formDrvConfig"), field).Text);
        }

        [Fact]
        public void StartDriverWarnsOncePerChannelWithoutLicenceAndTheStatusTimerShowsItRunning()
        {
            using (MainWindow window = new MainWindow())
            {
                AddEnabledChannel(window);
                AddEnabledChannel(window);
                // Answer performs the click, confirms the first message box with OK and returns
                // its text; the second call does nothing and picks up the next box, so two
                // channels must give two warnings, CHANNEL1 first.
                string first = MainWindow.Answer(() => window.Click("ribbonActionToggleButtonDriverStart"), DialogResult.OK);
                string second = MainWindow.Answer(() => { }, DialogResult.OK);
                Assert.Contains("CHANNEL1:</span> No appropriate license extension found", first);
                Assert.Contains("CHANNEL2:</span> No appropriate license extension found", second);

                // IsStarted can be checked at once, but the toggles and page texts only change
                // once the status timer runs, hence the wait.
                Assert.True(window.Driver.IsStarted);
                MainWindow.WaitFor(() => State(window, "ribbonActionToggleButtonDriverStart") == ToggleState.On
                                         && State(window, "ribbonActionToggleButtonDriverStop") == ToggleState.Off
                                         && PageText(window, "txtRuntimeInfo") == "Running without licence"
                                         && PageText(window, "txtLicenseInfo") == "No licence");
            }
        }

        [Fact]
        public void StopDriverStopsTheDriverAndTheStatusTimerTurnsTheToggles()
        {
            using (MainWindow window = new MainWindow())
            {
                // The start goes straight to the driver, so only the stop path passes through the
                // button handler.
                MainWindow.On(() => window.Driver.StartDriver());
                // Waiting for the On state first keeps the later Off check from passing before the
                // start was ever shown.
                MainWindow.WaitFor(() => State(window, "ribbonActionToggleButtonDriverStart") == ToggleState.On);

                window.Click("ribbonActionToggleButtonDriverStop");

                // IsStarted is already false when the click returns, while the toggles are only
                // checked after a wait.
                Assert.False(window.Driver.IsStarted);
                MainWindow.WaitFor(() => State(window, "ribbonActionToggleButtonDriverStart") == ToggleState.Off
                                         && State(window, "ribbonActionToggleButtonDriverStop") == ToggleState.On
                                         && PageText(window, "txtRuntimeInfo") == "Stopped");
            }
        }

        [Fact]
        public void ResetCountersZeroesTheDriverStatisticsThatThePageReadsThroughTheBackgroundThread()
        {
            using (MainWindow window = new MainWindow())
            {
                AddEnabledChannel(window);
                // The statistics panel is expanded before the driver starts; the wait below
                // expects its error count to fill in while the driver runs.
                MainWindow.On(() => Get<RadCollapsiblePanel>(window.Field<object>("formDrvConfig"), "collapsiblePanelStatistics").Expand());
                MainWindow.On(() => window.Driver.StartDriver());
                // Requires a count that is neither empty nor "0", so the reset below has something
                // to zero and the later "0" check cannot pass on the initial value.
                MainWindow.WaitFor(() => PageText(window, "txtStatErrors") != "0" && PageText(window, "txtStatErrors") != "");
                MainWindow.On(() => window.Driver.StopDriver());
                // The reset button must be enabled after the driver has stopped.
                Assert.True(MainWindow.On(() => window.Field<RadItem>("ribbonActionButtonCounterReset").Enabled));

                window.Click("ribbonActionButtonCounterReset");

                MainWindow.WaitFor(() => PageText(window, "txtStatErrors") == "0");
                // The block count stays at 1, the single data block added above, so the reset
                // zeroes the error counter but not this figure.
                Assert.Equal("1", PageText(window, "txtStatNoOfBlocks"));
            }
        }

        [Fact]
        public void StatusTimerReadsTheOnlineStateOfTheVisibleObjectsAndSetsTheirTreeIcons()
        {
            using (MainWindow window = new MainWindow())
            {
                AddEnabledChannel(window);
                // Nodes[0] is the root node, and its first child is the channel just added.
                RadTreeNode channel = MainWindow.On(() => window.Tree.Nodes[0].Nodes[0]);
                // Collapsing and expanding loads the devices, expanding a device its data blocks.
                MainWindow.On(() => { channel.Collapse(); channel.Expand(); channel.Nodes[0].Collapse(); channel.Nodes[0].Expand(); });
                RadTreeNode device = MainWindow.On(() => channel.Nodes[0]);
                RadTreeNode block = MainWindow.On(() => device.Nodes[0]);

                MainWindow.On(() => window.Driver.StartDriver());
                // Running without licence: channel with device alarm, device with block alarm, block with comm failure.
                MainWindow.WaitFor(() => channel.ImageIndex == 9 && device.ImageIndex == 7 && block.ImageIndex == 5);

                MainWindow.On(() => window.Driver.StopDriver());
                // After the stop, each of the three nodes has to change to a different icon index.
                MainWindow.WaitFor(() => channel.ImageIndex == 1 && device.ImageIndex == 2 && block.ImageIndex == 6);
            }
        }

        [Fact]
        public void WhenTheDriverProcessIsGoneTheStatusTimerOffersToReconnectAndYesConnectsAgain()
        {
            using (MainWindow window = new MainWindow())
            {
                AddEnabledChannel(window);
                CHFBDrv lost = window.Driver;
                // The wrapper sits in a static field of CHFBObjectBase, and its theSOLNENIAObject
                // is the process object the test can mark as gone.
                object wrapper = typeof(CHFBObjectBase).GetField("solneniaOLEWrapper", Members).GetValue(null);
                GalvaVan.VelriRo driverProcess = Get<GalvaVan.VelriRo>(wrapper, "theSOLNENIAObject");

                // The status timer notices ProcessGone and asks its question, which is answered
                // with Yes to request the reconnection.
                string question = MainWindow.Answer(() => driverProcess.ProcessGone = true, DialogResult.Yes);

                Assert.Contains("has lost the connection to the SOLNENIA Driver background process", question);
                // The wait passes only once a new Driver object replaces the old one and the log
                // shows two "Log viewer connected" lines, one for the first connection and one for
                // the reconnection.
                MainWindow.WaitFor(() => window.Driver != null && window.Driver != lost && window.LogTexts().Count(t => t == "Log viewer connected") == 2);
                Assert.Equal(0, window.Driver.Last_COM_HResult);
                // Reconnecting puts a new process object into the wrapper, not the one marked
                // gone.
                Assert.NotSame(driverProcess, Get<object>(wrapper, "theSOLNENIAObject"));
                // After reconnecting, the tree has a single top-level node with the online root
                // text.
                Assert.Equal(new[] { "SOLNENIA (Online)" }, MainWindow.On(() => window.Tree.Nodes.Select(n => n.Text).ToArray()));
                // The reconnected driver is not started, so the Stop toggle ends up On.
                MainWindow.WaitFor(() => State(window, "ribbonActionToggleButtonDriverStop") == ToggleState.On);
            }
        }
    }
}
