/*
 * Starts one MainWindow and checks that it comes up connected: a single root node marked online,
 * no COM error, a Driver Configuration dock tab, and log lines appearing.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    [Collection("IxroTra driver")]
    public class StartTests
    {
        [Fact]
        public void MainWindowConnectsToTheDriverAndShowsTheRootNodeAndTheDriverConfigurationTab()
        {
            using (MainWindow window = new MainWindow())
            {
                Assert.Equal(new[] { "SOLNENIA (Online)" }, MainWindow.On(() => window.Tree.Nodes.Select(n => n.Text).ToArray()));
                // Zero means the driver's most recent COM call reported success.
                Assert.Equal(0, window.Driver.Last_COM_HResult);
                Assert.Contains("Driver Configuration", MainWindow.On(() => window.Dock.DockWindows.Select(w => w.Text).ToArray()));
                // Waits until the log shows more than one entry, because log lines can arrive
                // after the window is built.
                MainWindow.WaitFor(() => window.LogTexts().Length > 1);
            }
        }
    }
}
