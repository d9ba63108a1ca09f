/*
 * Drives the main window's file commands and checks the driver, the tree, the ribbon caption and
 * the files on disk after each one. Every test opens a MainWindow, often builds a configuration
 * with AddTwoChannelsWithADeviceAndADataBlock, then clicks buttons looked up by field name. When a
 * command opens a modal file dialog, the click is posted with BeginInvoke and Accept fills in and
 * confirms the dialog. Message boxes are answered through MainWindow.Answer. Each test instance
 * creates its own temporary folder, and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// File jobs: New, Open, Save, Save As, Close and Exit from the backstage view and the
    /// quick access buttons, on the driver stand-in. The file dialogs are Mono's own: a test types
    /// the file name into the dialog and presses its Open/Save button, as the user does.
    /// </summary>
    [Collection("IxroTra driver")]
    public class FileJobsTests : IDisposable
    {
        /// <summary>
        /// NonPublic and Static let reflection read the private static wrapper and the private
        /// thread fields.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, made unique
        /// with a hyphen-free Guid.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "file-jobs-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// The recursive delete also removes any files a test wrote into the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(folder, true); }

        /// <summary>
        /// Walks the control tree depth first, returning each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls) { yield return c; foreach (Control d in All(c)) yield return d; }
        }

        /// <summary>Waits for the file dialog with the title, types the file name and presses its Open/Save button.</summary>
        static void Accept(string title, string fileName, string button)
        {
            Form dialog = null;
            // The assignment inside the predicate keeps the form that matched, which has to be
            // visible and carry exactly this title.
            MainWindow.WaitFor(() => (dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Text == title)) != null);
            MainWindow.On(() =>
            {
                // The file name box is the combo box still showing the "*.SOLNENIA" filter text;
                // Single throws if there is no such box or more than one.
                All(dialog).OfType<ComboBox>().Single(c => c.Text == "*.SOLNENIA").Text = fileName;
                All(dialog).OfType<Button>().Single(b => b.Text == button).PerformClick();
            });
        }

        static void AddTwoChannelsWithADeviceAndADataBlock(CHFBDrv drv)
        {
            MainWindow.On(() =>
            {
                // Two rounds give two channels, each with one device and one data block, using
                // names the driver picks.
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.FDL_CIFX, CHFBObjectBase.Add_Positions.end, 0));
                    CHFBChannel channel = drv.ChannelList.Last();
                    Assert.True(channel.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
                    Assert.True(channel.DeviceList.Last().AddDataBlock(CHFBObjectBase.Add_Positions.end, 0));
                }
            });
        }

        static string[] TreeTexts(MainWindow window)
        {
            // Flattens the tree as channel, then its devices, then each device's blocks, and drops
            // empty texts, which gives the same order as the names list in SaveAs.
            return MainWindow.On(() => window.Tree.Nodes[0].Nodes.SelectMany(c => new[] { c.Text }
                .Concat(c.Nodes.SelectMany(d => new[] { d.Text }.Concat(d.Nodes.Select(b => b.Text))))).Where(t => t != "").ToArray());
        }

        /// <summary>
        /// The ribbon bar text is the caption, and the tests expect it to hold the full path of the
        /// current file or "" when there is none.
        /// </summary>
        static string Caption(MainWindow window) { return MainWindow.On(() => window.Field<RadRibbonBar>("radRibbonBar1").Text); }

        [Fact]
        public void New_AsksToSaveAnUnsavedConfiguration_CancelKeepsIt_NoShowsAnEmptyDriver()
        {
            using (MainWindow window = new MainWindow())
            {
                AddTwoChannelsWithADeviceAndADataBlock(window.Driver);
                // With Cancel the New command leaves the configuration alone, so both channels are
                // still there.
                Assert.Contains("modified but not saved", MainWindow.Answer(() => window.Click("quickAccessToolbarButtonNew"), DialogResult.Cancel));
                Assert.Equal(2, MainWindow.On(() => window.Driver.ChannelList.Count));
                Assert.Contains("modified but not saved", MainWindow.Answer(() => window.Click("quickAccessToolbarButtonNew"), DialogResult.No));
                // With No the changes are thrown away, and a fresh driver counts as saved with an
                // empty tree.
                MainWindow.WaitFor(() => window.Driver.FileSaved == true && window.Tree.Nodes[0].Nodes.Count == 0);
                Assert.Empty(window.Driver.ChannelList);
            }
        }

        [Fact]
        public void SaveAs_WritesANewFileThatOpenReadsBackWithTheSameTree()
        {
            string file = Path.Combine(folder, "two.SOLNENIA");
            using (MainWindow window = new MainWindow())
            {
                AddTwoChannelsWithADeviceAndADataBlock(window.Driver);
                // The names are collected in the same depth-first order as TreeTexts, so the two
                // arrays can be compared directly after the reload.
                string[] names = MainWindow.On(() => window.Driver.ChannelList.SelectMany(c => new[] { c.Name }
                    .Concat(c.DeviceList.SelectMany(d => new[] { d.Name }.Concat(d.DataBlockList.Select(b => b.Name))))).ToArray());

                // The click is posted rather than called, so the modal Save dialog opens later on
                // the form's queue while Accept, on this thread, waits for it and fills it in.
                window.Form.BeginInvoke(new Action(() => window.Click("backstageButtonItemSaveAsOnline")));
                Accept("Save SOLNENIA configuration file", file, "Save");
                MainWindow.WaitFor(() => File.Exists(file));
                Assert.Equal(file, Caption(window));

                window.Click("backstageButtonItemNewOnline");
                MainWindow.WaitFor(() => window.Tree.Nodes[0].Nodes.Count == 0);
                Assert.Equal("", Caption(window));

                window.Form.BeginInvoke(new Action(() => window.Click("quickAccessToolbarButtonOpen")));
                Accept("Open SOLNENIA configuration file", file, "Open");
                // Waits for at least two nodes to appear, then ExpandAll loads the devices and
                // blocks so TreeTexts sees every level.
                MainWindow.WaitFor(() => TreeTexts(window).Length >= 2);
                MainWindow.On(() => window.Tree.Nodes[0].ExpandAll());
                Assert.Equal(names, TreeTexts(window));
                Assert.Equal(file, Caption(window));
            }
        }

        [Fact]
        public void Save_WritesTheChangesToTheCurrentFile()
        {
            string file = Path.Combine(folder, "saved.SOLNENIA");
            using (MainWindow window = new MainWindow())
            {
                // Saving through the driver makes this the current file without a dialog; the
                // changes after it make FileSaved false.
                MainWindow.On(() => window.Driver.SaveConfigurationAsOnline(file));
                AddTwoChannelsWithADeviceAndADataBlock(window.Driver);
                Assert.False(window.Driver.FileSaved);

                // Because a current file exists, Save writes without a dialog, and FileSaved is
                // already true when the click returns.
                window.Click("quickAccessToolbarButtonSave");
                Assert.True(window.Driver.FileSaved);
                string text = File.ReadAllText(file);
                // Only the channel names are searched for in the written text.
                Assert.All(window.Driver.ChannelList, c => Assert.Contains(c.Name, text));
            }
        }

        [Fact]
        public void Open_AFileThatNoLongerExistsShowsTheErrorBox()
        {
            string file = Path.Combine(folder, "gone.SOLNENIA");
            // An empty file is created so that it exists when the dialog checks for it.
            File.WriteAllText(file, "");
            using (MainWindow window = new MainWindow())
            {
                // The dialog has checked that the file exists; it is gone before the driver opens it.
                MainWindow.On(() => window.Field<OpenFileDialog>("openFileDialog1").FileOk += (s, e) => File.Delete(file));
                window.Form.BeginInvoke(new Action(() => window.Click("backstageButtonItemOpenOnline")));
                Accept("Open SOLNENIA configuration file", file, "Open");
                // The error box names the full path and is confirmed with OK.
                Assert.Equal("VELRIRO is unable to open the configuration " + file, MainWindow.Answer(() => { }, DialogResult.OK));
                // A failed open leaves a nonzero COM HRESULT on the driver.
                Assert.NotEqual(0, window.Driver.Last_COM_HResult);
            }
        }

        [Fact]
        public void Close_DropsTheDriverAndTheWrappersDriverObject()
        {
            using (MainWindow window = new MainWindow())
            {
                object wrapper = typeof(CHFBObjectBase).GetField("solneniaOLEWrapper", Members).GetValue(null);
                FieldInfo driverObject = wrapper.GetType().GetField("theSOLNENIAObject", Members);
                // Before Close, the wrapper holds a driver object.
                Assert.NotNull(driverObject.GetValue(wrapper));

                window.Click("backstageButtonItemCloseOnline");
                Assert.Null(window.Driver);
                Assert.Null(driverObject.GetValue(wrapper));
            }
        }

        [Fact]
        public void Exit_StopsTheThreadsDisconnectsAndClosesTheMainWindow()
        {
            using (MainWindow window = new MainWindow())
            {
                object threads = window.Field<object>("BackgroundThreads");
                // Both worker threads are read through reflection from the window's
                // BackgroundThreads object.
                Thread[] workers = new[] { "onlineThread", "oleServerMessageThread" }.Select(n => (Thread)threads.GetType().GetField(n, Members).GetValue(threads)).ToArray();
                Assert.All(workers, t => Assert.True(t.IsAlive));

                window.Click("backstageButtonItemExit");
                MainWindow.WaitFor(() => window.Form.IsDisposed);
                // Join waits up to ten seconds for each thread and returns true only if it has
                // ended.
                Assert.All(workers, t => Assert.True(t.Join(10000)));
                Assert.Null(window.Driver);
            }
        }
    }
}
