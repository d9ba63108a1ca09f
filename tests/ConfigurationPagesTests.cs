/*
 * Drives the configuration pages from the outside, as a user would: each test builds a
 * configuration in the window's driver, reloads the tree, opens a page by double-clicking tree
 * nodes, edits its controls, then reads the driver back and often reopens the page. Run is the
 * shared engine: it queues an action on the form and answers each message box it raises, so every
 * helper and test can check for an empty list (no complaint) or the exact error texts. Get reaches
 * the pages' non-public controls by reflection. Type and EditCell replay the validation and
 * grid-editor sequences that leaving a box or committing a cell would cause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Userinterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The driver, channel, device and data block pages, opened from the tree as the program
    /// builds them, show the driver's values and write the user's edits to the driver.
    /// </summary>
    [Collection("IxroTra driver")]
    public class ConfigurationPagesTests
    {
        /// <summary>
        /// Non-public members are included because the page controls and the Control and grid hooks
        /// invoked below are not public.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A new configuration with one channel of the communication way, one device and the given number of data blocks.</summary>
        static MainWindow Start(CHFBChannel.CommWay_t commWay, int dataBlocks = 0)
        {
            // The window is created here, but the driver and tree are touched only through
            // MainWindow.On and Call.
            MainWindow window = new MainWindow();
            MainWindow.On(() =>
            {
                CHFBDrv drv = window.Driver;
                // Each test starts from a fresh online configuration, so channel and device names
                // begin at CHANNEL1 and DEVICE1, as the tests assume.
                drv.NewConfigurationOnline();
                Assert.True(drv.AddChannel(commWay, CHFBObjectBase.Add_Positions.end, 0));
                CHFBChannel channel = drv.ChannelList.Last();
                Assert.True(channel.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
                for (int i = 0; i < dataBlocks; i++) Assert.True(channel.DeviceList.Last().AddDataBlock(CHFBObjectBase.Add_Positions.end, 0));
            });
            // The tree is loaded only after the driver holds its objects; tests that add channels
            // later must call this again to see them.
            window.Call("TreeView_LoadChannelList", window.Driver);
            return window;
        }

        /// <summary>Runs the action on the UI thread, answers each message box it shows with OK, returns their texts.</summary>
        internal static List<string> Run(MainWindow window, Action action)
        {
            List<string> texts = new List<string>();
            bool done = false;
            // BeginInvoke only queues the action, so this thread is free to poll for message boxes
            // while it runs; done is set in finally so an exception still ends the wait.
            window.Form.BeginInvoke(new Action(() => { try { action(); } finally { done = true; } }));
            // A hard limit of 30 seconds keeps a hung dialog from blocking the test run;
            // Assert.True(done) below then fails the test.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done && DateTime.Now < end)
            {
                // Each 20 ms poll looks for one visible message box and reads its text; setting
                // DialogResult on a modal WinForms form closes it, which lets the action go on.
                string text = MainWindow.On(() =>
                {
                    // Only visible boxes count, so a box that has been closed but not yet disposed
                    // is not answered twice.
                    RadMessageBoxForm box = Application.OpenForms.OfType<RadMessageBoxForm>().FirstOrDefault(f => f.Visible);
                    if (box == null) return null;
                    box.DialogResult = DialogResult.OK;
                    return box.MessageText;
                });
                if (text != null) texts.Add(text);
                Thread.Sleep(20);
            }
            // An action that did not finish within the limit, or threw, fails here.
            Assert.True(done);
            return texts;
        }

        /// <summary>Opens the object's page by a double click on its node (its parents' first), returns the page of its tab.</summary>
        static Form Open(MainWindow window, params string[] path)
        {
            // Each level is searched by node text among the children of the node clicked before,
            // starting from the tree's top-level nodes.
            RadTreeNodeCollection nodes = MainWindow.On(() => window.Tree.Nodes);
            // The driver's root node is always clicked first; for example Open(window, "CHANNEL1",
            // "DEVICE1") clicks three nodes and returns the page of tab "DEVICE1".
            path = new[] { "SOLNENIA (Online)" }.Concat(path).ToArray();
            foreach (string name in path)
            {
                RadTreeNode node = MainWindow.On(() => nodes.First(n => n.Text == name));
                // The double click is replayed through the window's own handler, and opening a
                // page must raise no message box.
                Assert.Empty(Run(window, () => window.Call("treeViewObjects_NodeMouseDoubleClick", window.Tree, new RadTreeViewEventArgs(node))));
                nodes = MainWindow.On(() => node.Nodes);
            }
            // With no path the driver's own page is wanted, whose tab has a fixed title rather
            // than the node's name.
            string tab = path.Length == 1 ? "Driver Configuration" : path.Last();
            // The page is the first control of its dock window; the cast fails if that tab holds
            // something else.
            return MainWindow.On(() => (Form)window.Dock.DockWindows[tab].Controls[0]);
        }

        /// <summary>
        /// Closing the tab must remove it from DockWindows, so a later Open builds a fresh page
        /// that loads its values from the driver.
        /// </summary>
        static void CloseTab(MainWindow window, string name)
        {
            MainWindow.On(() => window.Dock.DockWindows[name].Close());
            Assert.Null(MainWindow.On(() => window.Dock.DockWindows[name]));
        }

        internal static T Get<T>(object page, string field)
        {
            // The type chain is walked one class at a time because GetField on a derived type does
            // not return private fields declared in its base classes.
            for (Type t = page.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Members | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(page);
            }
            // The exception names the page's runtime type, not the class where the search ended.
            throw new MissingFieldException(page.GetType().Name, field);
        }

        /// <summary>Types the text into the box and leaves it: Validating, then Validated unless cancelled.</summary>
        internal static List<string> Type(MainWindow window, Control box, string text)
        {
            // OnValidating and OnValidated are protected on Control, so they are fetched once by
            // reflection and invoked on the given box.
            MethodInfo validating = typeof(Control).GetMethod("OnValidating", Members), validated = typeof(Control).GetMethod("OnValidated", Members);
            return Run(window, () =>
            {
                box.Text = text;
                CancelEventArgs e = new CancelEventArgs();
                validating.Invoke(box, new object[] { e });
                // Validated is skipped when a handler cancelled, as WinForms does when focus
                // leaves a box with a rejected value.
                if (!e.Cancel) validated.Invoke(box, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>Edits a grid cell through its editor, as the user does.</summary>
        internal static List<string> EditCell(MainWindow window, RadGridView grid, int row, string column, object value)
        {
            return Run(window, () =>
            {
                // The target cell is made current before BeginEdit, which must return true or the
                // edit cannot go through the editor.
                grid.CurrentRow = grid.Rows[row];
                grid.CurrentColumn = grid.Columns[column];
                Assert.True(grid.BeginEdit());
                grid.ActiveEditor.Value = value;
                // EndEdit commits the editor's value, so any validation message box appears inside
                // Run and is answered there.
                grid.EndEdit();
            });
        }

        /// <summary>
        /// Reads a cell's stored value, which after a refused edit is the value the grid kept.
        /// </summary>
        static object Cell(RadGridView grid, int row, string column)
        {
            return MainWindow.On(() => grid.Rows[row].Cells[column].Value);
        }

        [Fact]
        public void DriverConfiguration_ChannelGridEditsReachTheDriverAndShowAgain_DuplicateNameRefused()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State))
            {
                // A second channel is added straight in the driver, and the tree is reloaded so
                // the driver page lists both.
                MainWindow.On(() => Assert.True(window.Driver.AddChannel(CHFBChannel.CommWay_t.eFDL_State, CHFBObjectBase.Add_Positions.end, 0)));
                window.Call("TreeView_LoadChannelList", window.Driver);
                Form page = Open(window);
                RadGridView grid = Get<RadGridView>(page, "radGridViewChannels");
                Assert.Equal(new object[] { "CHANNEL1", "CHANNEL2" }, MainWindow.On(() => grid.Rows.Select(r => r.Cells["ChanName"].Value).ToArray()));

                Assert.Empty(EditCell(window, grid, 0, "ChanName", "LINE_A"));
                Assert.Empty(EditCell(window, grid, 0, "ChanDesc", "Press hall"));
                CHFBChannel channel = window.Driver.ChannelList[0];
                // The name is read back from the driver; the result is null if GetPropertyValue
                // reports failure, so a failed read cannot pass.
                Assert.Equal("LINE_A", MainWindow.On(() => channel.GetPropertyValue<string>(() => channel.Name) ? channel.Name : null));
                Assert.Equal("Press hall", MainWindow.On(() => channel.GetPropertyValue<string>(() => channel.Description) ? channel.Description : null));
                // Renaming in the grid must also rename the channel's node under the driver's
                // root.
                Assert.Equal("LINE_A", MainWindow.On(() => window.Tree.Nodes[0].Nodes[0].Text));

                // Giving the second channel the first one's new name raises exactly this one box,
                // and its cell keeps CHANNEL2.
                Assert.Equal(new[] { "Channel name is invalid!" }, EditCell(window, grid, 1, "ChanName", "LINE_A"));
                Assert.Equal("CHANNEL2", Cell(grid, 1, "ChanName"));

                // Opening again shows the driver page once more, and its grid must hold the
                // committed values.
                page = Open(window);
                grid = Get<RadGridView>(page, "radGridViewChannels");
                Assert.Equal("LINE_A", Cell(grid, 0, "ChanName"));
                Assert.Equal("Press hall", Cell(grid, 0, "ChanDesc"));
                Assert.Equal("CHANNEL2", Cell(grid, 1, "ChanName"));
            }
        }

        [Fact]
        public void DriverConfiguration_SortingTheChannelGrid_ReordersTheGridTheDriverAndTheTree()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State))
            {
                // Three channels in all, with names CHANNEL1 to CHANNEL3, so ascending and
                // descending orders differ visibly.
                MainWindow.On(() => Assert.True(window.Driver.AddChannel(CHFBChannel.CommWay_t.eFDL_State, CHFBObjectBase.Add_Positions.end, 0)
                                                && window.Driver.AddChannel(CHFBChannel.CommWay_t.eFDL_State, CHFBObjectBase.Add_Positions.end, 0)));
                window.Call("TreeView_LoadChannelList", window.Driver);
                RadGridView grid = Get<RadGridView>(Open(window), "radGridViewChannels");
                // Two clicks on the name column's header: ascending, then descending.
                MethodInfo headerClick = typeof(RadGridView).GetMethod("SortByHeader", Members);
                // Both header clicks run inside one Run so no message box may appear between them.
                Assert.Empty(Run(window, () => { headerClick.Invoke(grid, new object[] { grid.Columns["ChanName"] }); headerClick.Invoke(grid, new object[] { grid.Columns["ChanName"] }); }));

                string[] descending = { "CHANNEL3", "CHANNEL2", "CHANNEL1" };
                // ChildRows is checked because it holds the rows in displayed (sorted) order.
                Assert.Equal(descending, MainWindow.On(() => grid.ChildRows.Select(r => (string)r.Cells["ChanName"].Value).ToArray()));
                Assert.Equal(descending, MainWindow.On(() => window.Tree.Nodes[0].Nodes.Select(n => n.Text).ToArray()));
                // GetChannelList refreshes the driver's list before its order is compared with the
                // grid and the tree.
                MainWindow.On(() => Assert.True(window.Driver.GetChannelList()));
                Assert.Equal(descending, window.Driver.ChannelList.Select(c => c.Name).ToArray());
            }
        }

        [Fact]
        public void ChannelPage_DescriptionAndTimeoutReachTheDriverAndShowAgain_NameOverItsLengthRefused()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State))
            {
                // An eFDL_State channel must open as the FDL channel page.
                Form page = Open(window, "CHANNEL1");
                Assert.IsType<FormChanCfg_FDL>(page);
                Assert.Empty(Type(window, Get<Control>(page, "txtChannelDesc"), "Line 2"));
                // The spin editor writes on its value change; no leave or validation step is
                // needed.
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorTimeout").Value = 2500));
                CHFBChannel_FDL_CIFX channel = (CHFBChannel_FDL_CIFX)window.Driver.ChannelList[0];
                // GetPropertyValues("Configuration") reloads the channel's properties so the
                // assertions see what the driver stored.
                MainWindow.On(() => Assert.True(channel.GetPropertyValues("Configuration")));
                Assert.Equal("Line 2", channel.Description);
                Assert.Equal(2500, channel.TmoFDLCifX);

                // A name over the allowed length raises one box whose text includes the rejected
                // name, and the driver keeps CHANNEL1.
                List<string> boxes = Type(window, Get<Control>(page, "txtChannelName"), "CHANNEL_NAME_TOO_LONG");
                Assert.Single(boxes);
                Assert.Contains("CHANNEL_NAME_TOO_LONG", boxes[0]);
                MainWindow.On(() => Assert.True(channel.GetPropertyValues("Configuration")));
                Assert.Equal("CHANNEL1", channel.Name);
                // Retyping the old name puts the box back into an accepted state before the tab is
                // closed.
                Assert.Empty(Type(window, Get<Control>(page, "txtChannelName"), "CHANNEL1"));

                CloseTab(window, "CHANNEL1");
                page = Open(window, "CHANNEL1");
                Assert.Equal("Line 2", MainWindow.On(() => Get<Control>(page, "txtChannelDesc").Text));
                // RadSpinEditor.Value is a decimal, hence the 2500m in the comparison.
                Assert.Equal(2500m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorTimeout").Value));
                Assert.Equal("CHANNEL1", MainWindow.On(() => Get<Control>(page, "txtChannelName").Text));
            }
        }

        [Fact]
        public void ChannelPages_EachPagesOwnFieldReachesTheDriver()
        {
            // Each communication way's channel page, one of its own fields and the channel property it writes.
            Check<FormChanCfg_PB_DP>(CHFBChannel.CommWay_t.ePB_DP_State, SelectBoard("NetHost"), c => ((CHFBChannel_DP_CIFX_CIF50)c).BoardDPCifX, CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t.NetHost);
            Check<FormChanCfg_PN>(CHFBChannel.CommWay_t.ePN_IO_State, SetTimeout(2500), c => ((CHFBChannel_PROFINET_CIFX)c).TmoPNCifX, 2500);
            Check<FormChanCfg_EtherCAT>(CHFBChannel.CommWay_t.eEC_MS_State, SelectBoard("cifX 2"), c => ((CHFBChannel_EtherCAT_CIFX)c).BoardECCifX, CHFBChannel_EtherCAT_CIFX.BoardEtherCATCifX_t.CIFX2);
            Check<FormChanCfg_CC>(CHFBChannel.CommWay_t.eCL_MS_State, SetTimeout(3000), c => ((CHFBChannel_CCLINK_CIFX)c).TmoCCCifX, 3000);
            Check<FormChanCfg_DN>(CHFBChannel.CommWay_t.eDN_MS_State, SelectBoard("NetHost"), c => ((CHFBChannel_DEVICENET_CIFX)c).BoardDNCifX, CHFBChannel_DEVICENET_CIFX.BoardDEVICENETCifX_t.NetHost);
            Check<FormChanCfg_FMS>(CHFBChannel.CommWay_t.eFMS_State, SetTimeout(4500), c => ((CHFBChannel_FMS_CIF_50)c).TmoFMSCif, 4500);

            // Picks the board whose display text matches; First throws if that text is missing
            // from the list.
            Action<Form> SelectBoard(string name) => page =>
            {
                RadDropDownList boards = Get<RadDropDownList>(page, "dropDownListCifBoard");
                boards.SelectedIndex = boards.Items.IndexOf(boards.Items.First(i => i.Text == name));
            };
            Action<Form> SetTimeout(int milliseconds) => page => Get<RadSpinEditor>(page, "spinEditorTimeout").Value = milliseconds;

            // Local helper: opens CHANNEL1, checks the page's type, applies the edit with no
            // message box allowed, reloads the channel and compares one property.
            void Check<TPage>(CHFBChannel.CommWay_t commWay, Action<Form> edit, Func<CHFBChannel, object> read, object expected)
            {
                using (MainWindow window = Start(commWay))
                {
                    Form page = Open(window, "CHANNEL1");
                    Assert.IsType<TPage>(page);
                    Assert.Empty(Run(window, () => edit(page)));
                    CHFBChannel channel = window.Driver.ChannelList[0];
                    MainWindow.On(() => Assert.True(channel.GetPropertyValues("Configuration")));
                    Assert.Equal(expected, read(channel));
                }
            }
        }

        [Fact]
        public void DevicePage_DescriptionAndStationReachTheDriverAndShowAgain()
        {
            // One data block is created so the device page's block grid has a row to check.
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State, 1))
            {
                Form page = Open(window, "CHANNEL1", "DEVICE1");
                Assert.IsType<FormDevCfg_FDL>(page);
                Assert.Equal("DATABLOCK1", Cell(Get<RadGridView>(page, "radGridViewDataBlocks"), 0, "BlockName"));
                Assert.Empty(Type(window, Get<Control>(page, "txtDeviceDesc"), "Valve island"));
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorPrimStation").Value = 17));
                CHFBDevice_FDL_CIFX device = (CHFBDevice_FDL_CIFX)window.Driver.ChannelList[0].DeviceList[0];
                MainWindow.On(() => Assert.True(device.GetPropertyValues("Configuration")));
                Assert.Equal("Valve island", device.Description);
                // The primary station is stored by the driver as a string, so 17 on the spin
                // editor reads back as "17".
                Assert.Equal("17", device.PrimaryStation);

                CloseTab(window, "DEVICE1");
                page = Open(window, "CHANNEL1", "DEVICE1");
                Assert.Equal("Valve island", MainWindow.On(() => Get<Control>(page, "txtDeviceDesc").Text));
                Assert.Equal(17m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorPrimStation").Value));
            }
        }

        [Fact]
        public void DataBlockPage_AddressAndLengthReachTheDriverAndShowAgain_OverlappingAddressRefused()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State, 2))
            {
                // Opening the block also opens its channel and device pages, since each parent
                // node is double-clicked first.
                Form page = Open(window, "CHANNEL1", "DEVICE1", "DATABLOCK1");
                Assert.IsType<FormDataBlockCfg_Phys>(page);
                RadDropDownList area = Get<RadDropDownList>(page, "dropDownListMemoryArea");
                // The area is chosen by its item text; the index is looked up because
                // SelectedIndex is what the page reacts to.
                Assert.Empty(Run(window, () => area.SelectedIndex = area.Items.IndexOf(area.Items.First(i => i.Text == "Byte Object"))));
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorLen").Value = 10));
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorDBorOB").Value = 5));
                CHFBDataBlockPhys block = (CHFBDataBlockPhys)window.Driver.ChannelList[0].DeviceList[0].DataBlockList[0];
                MainWindow.On(() => Assert.True(block.GetPropertyValues("Configuration")));
                // With area Byte Object, start 5 and length 10, the driver stores the start
                // address as "5.0".
                Assert.Equal("5.0", block.StartAddress);
                Assert.Equal(10, block.Length);

                CloseTab(window, "DATABLOCK1");
                page = Open(window, "CHANNEL1", "DEVICE1", "DATABLOCK1");
                Assert.Equal("Byte Object", MainWindow.On(() => Get<RadDropDownList>(page, "dropDownListMemoryArea").Text));
                Assert.Equal(5m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorDBorOB").Value));
                Assert.Equal(10m, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorLen").Value));

                // The second block, in the same area, cannot take an address inside the first one.
                page = Open(window, "CHANNEL1", "DEVICE1", "DATABLOCK2");
                area = Get<RadDropDownList>(page, "dropDownListMemoryArea");
                Assert.Empty(Run(window, () => area.SelectedIndex = area.Items.IndexOf(area.Items.First(i => i.Text == "Byte Object"))));
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorLen").Value = 4));
                decimal before = MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorDBorOB").Value);
                // The refusal raises exactly one box, and the spin editor returns to its earlier
                // value.
                Assert.Equal(new[] { "Address overlap error!" }, Run(window, () => Get<RadSpinEditor>(page, "spinEditorDBorOB").Value = 5));
                Assert.Equal(before, MainWindow.On(() => Get<RadSpinEditor>(page, "spinEditorDBorOB").Value));
                CHFBDataBlock second = window.Driver.ChannelList[0].DeviceList[0].DataBlockList[1];
                // The refused write leaves this HResult as the second block's last COM result.
                Assert.Equal(unchecked((int)0xC103030E), second.Last_COM_HResult);
            }
        }

        [Fact]
        public void DevicePage_DataBlockGridMemoryAreaAndDeadBandReachTheDriver()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State, 1))
            {
                Form page = Open(window, "CHANNEL1", "DEVICE1");
                // The memory area cell takes the item's display text, and the dead band cell takes
                // a decimal as its editor's value.
                Assert.Empty(EditCell(window, Get<RadGridView>(page, "radGridViewDataBlocks"), 0, "BlockMemArea", "Byte Object"));
                Assert.Empty(EditCell(window, Get<RadGridView>(page, "radGridViewDataBlocks"), 0, "DeadBand", 5m));
                CHFBDataBlockPhys block = (CHFBDataBlockPhys)window.Driver.ChannelList[0].DeviceList[0].DataBlockList[0];
                MainWindow.On(() => Assert.True(block.GetPropertyValues("Configuration")));
                Assert.Equal(CHFBDataBlockPhys.MemArea_t.eByte, block.MemArea);
                // The driver keeps the dead band as a float, so 5m in the grid reads back as 5f.
                Assert.Equal(5f, block.DeadBand);
            }
        }

        [Fact]
        public void DataBlockPage_StartOfADbBlockChanged_KeepsItsNumber()
        {
            // A PB_DP channel is used, whose data block takes a DB-style start address.
            using (MainWindow window = Start(CHFBChannel.CommWay_t.ePB_DP_State, 1))
            {
                CHFBDataBlockPhys block = (CHFBDataBlockPhys)window.Driver.ChannelList[0].DeviceList[0].DataBlockList[0];
                // Setting "6.0" straight in the driver switches the block's area to DB before its
                // page is opened.
                MainWindow.On(() => Assert.True(block.ValidatePropertyValue(true, () => block.StartAddress, "6.0")));
                Assert.Equal(CHFBDataBlockPhys.MemArea_t.DB, block.MemArea);
                Form page = Open(window, "CHANNEL1", "DEVICE1", "DATABLOCK1");
                // Changing only the start index to 14 keeps DB number 6, so the address becomes
                // "6.14".
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorStartIdx").Value = 14));
                MainWindow.On(() => Assert.True(block.GetPropertyValues("Configuration")));
                Assert.Equal("6.14", block.StartAddress);
                // The end index box is recomputed from the new start and shows the driver's
                // EndIndex.
                Assert.Equal(block.EndIndex.ToString(), MainWindow.On(() => Get<Control>(page, "textBoxEndIdx").Text));
            }
        }

        [Fact]
        public void DataBlockPage_RateSwitchedOn_ShowsInTheOpenDevicePagesGrid()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.eFDL_State, 1))
            {
                Form page = Open(window, "CHANNEL1", "DEVICE1", "DATABLOCK1");
                // The device page is already open, because Open clicked DEVICE1 on the way to the
                // block.
                RadGridView grid = Get<RadGridView>(MainWindow.On(() => window.Dock.DockWindows["DEVICE1"].Controls[0]), "radGridViewDataBlocks");
                Assert.Equal(false, Cell(grid, 0, "PrimRateEnab"));
                // Checking the box on the block page must reach the device page's grid without
                // reopening that page.
                Assert.Empty(Run(window, () => Get<RadCheckBox>(page, "checkBoxPrimRateEnabled").CheckState = CheckState.Checked));
                Assert.Equal(true, Cell(grid, 0, "PrimRateEnab"));
                // Switching the rate on also shows a rate of 1.0 in the grid's PrimRate column.
                Assert.Equal(1.0, Convert.ToDouble(Cell(grid, 0, "PrimRate")));
            }
        }

        [Fact]
        public void ProfibusDpDevicePage_BackupRetriesAndDelayReachTheDriver()
        {
            using (MainWindow window = Start(CHFBChannel.CommWay_t.ePB_DP_State))
            {
                Form page = Open(window, "CHANNEL1", "DEVICE1");
                Assert.IsType<FormDevCfg_PB_DP>(page);
                Assert.Empty(Run(window, () => Get<RadSpinEditor>(page, "spinEditorBackRetries").Value = 4));
                // The backup delay is a text box, so it is written through the validation sequence
                // and stored as the string "250".
                Assert.Empty(Type(window, Get<Control>(page, "textBoxBackDelay"), "250"));
                CHFBDevice device = window.Driver.ChannelList[0].DeviceList[0];
                MainWindow.On(() => Assert.True(device.GetPropertyValues("Configuration")));
                Assert.Equal(4, device.BackupRetries);
                Assert.Equal("250", device.BackupDelay);
            }
        }
    }
}
