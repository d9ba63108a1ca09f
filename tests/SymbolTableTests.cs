/*
 * Checks the symbol table embedded in the driver, channel and device pages against the driver's
 * own symbol lists. Each test builds an FDL channel with two devices directly on the driver, then
 * opens a page through the window's own tree handlers passed to Call by name, and edits grid cells
 * through Edit. Rows turns the table into one string per symbol, so a whole table is compared with
 * a single array. Writes to the driver are seen only after focus moves to the tree, which is why
 * tests wait on the SymbolList length. SaveAsAndOpen round-trips through a temporary file to show
 * that the edits survive.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls.UI;
using Userinterface;
using Xunit;
using static Tests.ConfigurationPagesTests;

namespace Tests
{
    /// <summary>The symbol table (UserControlDrvSymbols) as the driver and device pages embed it.</summary>
    [Collection("IxroTra driver")]
    public class SymbolTableTests
    {
        /// <summary>An FDL channel with devices DEVICE1 and DEVICE2, each with a data block of 16 bytes in eByte from 0.</summary>
        static CHFBChannel AddDevicesWithBlocks(CHFBDrv drv)
        {
            // The third argument is 0 in every call here. Last picks the channel just appended,
            // because the position is end.
            Assert.True(drv.AddChannel(CHFBChannel.CommWay_t.eFDL_State, CHFBObjectBase.Add_Positions.end, 0));
            CHFBChannel channel = drv.ChannelList.Last();
            for (int i = 0; i < 2; i++)
            {
                // Runs twice, giving DEVICE1 and DEVICE2 (the names the tests expect) with one
                // data block each.
                Assert.True(channel.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
                CHFBDevice device = channel.DeviceList.Last();
                Assert.True(device.AddDataBlock(CHFBObjectBase.Add_Positions.end, 0));
                CHFBDataBlockPhys b = (CHFBDataBlockPhys)device.DataBlockList.Last();
                // Each property change must be accepted, or the test stops here. With a length of
                // 16 from byte 0, the block covers bytes 0 to 15: 2.0 lies inside, 40.0 outside.
                Assert.True(b.ValidatePropertyValue(false, () => b.MemArea, CHFBDataBlockPhys.MemArea_t.eByte));
                Assert.True(b.ValidatePropertyValue(false, () => b.DataTypeNum, CHFBDataBlockPhys.dataTypeNum_t.DATA_TYPE_BYTE_NUM));
                Assert.True(b.ValidatePropertyValue(false, () => b.Length, 16));
            }
            return channel;
        }

        /// <summary>Opens the driver page as a click on the root node does and returns its symbol control.</summary>
        static UserControlDrvSymbols OpenDriverPage(MainWindow window)
        {
            window.Call("TreeViewNode_EditSelected", window.Tree.Nodes[0], false);
            // The symbol control is taken from the window's formDrvConfig field, the page that
            // TreeViewNode_EditSelected fills for the root node.
            return Get<UserControlDrvSymbols>(window.Field<FormDrvConfig>("formDrvConfig"), "userControlDrvSymbols");
        }

        /// <summary>
        /// Selects one cell and asserts that it can enter edit mode. EndEdit commits the editor's
        /// value, which is what raises the table's own handling of the change.
        /// </summary>
        static void Edit(RadGridView grid, int row, string column, object value)
        {
            grid.CurrentRow = grid.Rows[row];
            grid.CurrentColumn = grid.Columns[column];
            Assert.True(grid.BeginEdit());
            grid.ActiveEditor.Value = value;
            grid.EndEdit();
        }

        static string[] Rows(UserControlDrvSymbols symbols)
        {
            // Each row becomes "name;address;OK" or "name;address;Warning" depending on IsValid.
            // For example, "Level;DEVICE1:eByte,2.0,Byte;OK".
            return symbols.SymbolTable.Select(s => s.SymbolName + ";" + s.PhysAddress + ";" + (s.IsValid ? "OK" : "Warning")).ToArray();
        }

        [Fact]
        public void DriverPage_ListsTheDriversSymbols_AnAddressNoBlockCoversWithTheWarningIcon()
        {
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                MainWindow.On(() =>
                {
                    AddDevicesWithBlocks(drv);
                    Assert.True(drv.ValidatePropertyValue(false, () => drv.SymbolList, new[] { "Level;DEVICE1:eByte,2.0,Byte", "Far;DEVICE1:eByte,40.0,Byte" }));
                    UserControlDrvSymbols symbols = OpenDriverPage(window);
                    // Level at byte 2 lies inside DEVICE1's block of bytes 0 to 15, so it is OK.
                    // Far at byte 40 lies outside it, so it shows the warning.
                    Assert.Equal(new[] { "Level;DEVICE1:eByte,2.0,Byte;OK", "Far;DEVICE1:eByte,40.0,Byte;Warning" }, Rows(symbols));
                    // The uncovered symbol gets an empty DeviceName even though its address text
                    // still names DEVICE1.
                    Assert.Equal(new[] { "DEVICE1", "" }, symbols.SymbolTable.Select(s => s.DeviceName).ToArray());
                });
            }
        }

        [Fact]
        public void DriverPage_ChoosingAnotherDevice_WritesTheAddressBackAsTheDriverFormatsIt()
        {
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                MainWindow.On(() =>
                {
                    AddDevicesWithBlocks(drv);
                    Assert.True(drv.ValidatePropertyValue(false, () => drv.SymbolList, new[] { "Level;DEVICE1:eByte,2.0,Byte" }));
                    UserControlDrvSymbols symbols = OpenDriverPage(window);
                    RadGridView grid = symbols.GridViewSymbols;
                    grid.CurrentRow = grid.Rows[0];
                    grid.CurrentColumn = grid.Columns["DeviceName"];
                    Assert.True(grid.BeginEdit());
                    // The device drop-down lists both devices of the channel, in the order they
                    // were added.
                    Assert.Equal(new[] { "DEVICE1", "DEVICE2" }, ((RadDropDownListEditor)grid.ActiveEditor).EditorElement.Items.Select(i => i.Text).ToArray());
                    grid.ActiveEditor.Value = "DEVICE2";
                    grid.EndEdit();
                    // Only the device part of the address changes; area, index and type are
                    // written back as before.
                    Assert.Equal(new[] { "Level;DEVICE2:eByte,2.0,Byte;OK" }, Rows(symbols));
                });
            }
        }

        [Fact]
        public void DevicePage_DataTypeColumnOffersTheDriversTypes_AnUncoveredAddressIsRefusedWithTheCodesMessage()
        {
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                // The grid is returned out of the lambda, so the edit that raises the message box
                // goes through Answer instead.
                RadGridView grid = MainWindow.On(() =>
                {
                    CHFBChannel channel = AddDevicesWithBlocks(drv);
                    window.Call("TreeView_LoadChannelList", drv);
                    RadTreeNode channelNode = window.Tree.Nodes[0].Nodes[0];
                    window.Call("TreeView_LoadDeviceList", channelNode, channel);
                    window.Call("TreeViewNode_EditSelected", channelNode.Nodes[0], false);
                    UserControlDrvSymbols symbols = Get<UserControlDrvSymbols>(window.Dock.DockWindows["DEVICE1"].Controls[0], "userControlDrvSymbols");
                    RadGridView g = symbols.GridViewSymbols;
                    g.CurrentRow = g.Rows[0];
                    g.CurrentColumn = g.Columns["DataTypeColumn"];
                    Assert.True(g.BeginEdit());
                    // The expected items are the dictionary keys, each formatted with 0, and they
                    // must match the editor's items one for one and in the same order.
                    Assert.Equal(CHFBDrv.SingleDataType_Name2NumDictionary.Select(t => string.Format(t.Key, 0)).ToArray(),
                                 ((RadDropDownListEditor)g.ActiveEditor).EditorElement.Items.Select(i => i.Text).ToArray());
                    return g;
                });
                // The new symbol has no memory area yet, so no data block covers it.
                string text = MainWindow.Answer(() => grid.ActiveEditor.Value = "Word", DialogResult.OK);
                // A new row has byte index 0 and no memory area, so no block covers it whatever
                // type is chosen.
                Assert.Equal("The I/O address with byte index 0 and data type 'Word' is not covered by a data block!", text);
                // After the message is dismissed, the bound entry stays marked invalid.
                MainWindow.On(() => Assert.False(((CSymTableEntry)grid.Rows[0].DataBoundItem).IsValid));
            }
        }

        [Fact]
        public void AddedSymbols_AreSavedWhenFocusLeavesTheTable_AndComeBackAfterSaveAsAndOpen()
        {
            string file = Path.Combine(Path.GetTempPath(), "symbols-" + Guid.NewGuid().ToString("N") + ".SOLNENIA");
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                MainWindow.On(() =>
                {
                    AddDevicesWithBlocks(drv);
                    UserControlDrvSymbols symbols = OpenDriverPage(window);
                    RadGridView grid = symbols.GridViewSymbols;
                    RadContextMenu menu = Get<RadContextMenu>(symbols, "ctMenu");
                    // The symbols panel is expanded and the grid focused before editing, so that
                    // moving focus to the tree later counts as leaving the table.
                    Get<RadCollapsiblePanel>(window.Field<FormDrvConfig>("formDrvConfig"), "collapsiblePanelSymbols").Expand();
                    grid.Focus();
                    Edit(grid, 0, "SymbolName", "Level");
                    Edit(grid, 0, "PhysAddress", "DEVICE1:eByte,2.0,Byte");
                    // "Append Symbol" adds the second row, which is then filled in at index 1.
                    menu.Items.First(i => i.Text == "Append Symbol").PerformClick();
                    Edit(grid, 1, "SymbolName", "Far");
                    Edit(grid, 1, "PhysAddress", "DEVICE2:eByte,40.0,Byte");
                    window.Tree.Focus();
                });
                // The driver's list fills only after focus has left the table, so the test waits
                // for two entries before comparing them exactly.
                MainWindow.WaitFor(() => drv.SymbolList.Length == 2);
                Assert.Equal(new object[] { "Level;DEVICE1:eByte,2.0,Byte", "Far;DEVICE2:eByte,40.0,Byte" }, drv.SymbolList);
                MainWindow.On(() =>
                {
                    drv.SaveConfigurationAsOnline(file);
                    Assert.Equal(0, drv.Last_COM_HResult);
                    drv.NewConfigurationOnline();
                    drv.OpenConfigurationFile(file);
                    window.Call("UpdateFormWithData", drv, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.OpenConfigurationFile, null);
                    // After reopening, Far is still a warning: DEVICE2's block also covers only
                    // bytes 0 to 15, and 40 lies outside it.
                    Assert.Equal(new[] { "Level;DEVICE1:eByte,2.0,Byte;OK", "Far;DEVICE2:eByte,40.0,Byte;Warning" },
                                 Rows(Get<UserControlDrvSymbols>(window.Field<FormDrvConfig>("formDrvConfig"), "userControlDrvSymbols")));
                });
            }
            File.Delete(file);
        }

        /// <summary>Loads the tree below the driver and opens the device page of DEVICE1 as a click on its node does.</summary>
        static UserControlDrvSymbols OpenDevicePage(MainWindow window, CHFBDrv drv)
        {
            window.Call("TreeView_LoadChannelList", drv);
            RadTreeNode channelNode = window.Tree.Nodes[0].Nodes[0];
            window.Call("TreeView_LoadDeviceList", channelNode, drv.ChannelList[0]);
            window.Call("TreeViewNode_EditSelected", channelNode.Nodes[0], false);
            return Get<UserControlDrvSymbols>(window.Dock.DockWindows["DEVICE1"].Controls[0], "userControlDrvSymbols");
        }

        /// <summary>
        /// Saves, requires a zero HResult, starts a new configuration, and opens the saved file, so
        /// the symbols seen afterwards have to come from that file. UpdateFormWithData then
        /// refreshes the window as it does for an OpenConfigurationFile request.
        /// </summary>
        static void SaveAsAndOpen(MainWindow window, CHFBDrv drv, string file)
        {
            drv.SaveConfigurationAsOnline(file);
            Assert.Equal(0, drv.Last_COM_HResult);
            drv.NewConfigurationOnline();
            drv.OpenConfigurationFile(file);
            window.Call("UpdateFormWithData", drv, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.OpenConfigurationFile, null);
        }

        [Fact]
        public void DevicePage_NewSymbolGetsAreaByteAndType_IsSavedToTheDevice_AndComesBackAfterSaveAsAndOpen()
        {
            string file = Path.Combine(Path.GetTempPath(), "symbols-" + Guid.NewGuid().ToString("N") + ".SOLNENIA");
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                MainWindow.On(() =>
                {
                    AddDevicesWithBlocks(drv);
                    UserControlDrvSymbols symbols = OpenDevicePage(window, drv);
                    Get<RadCollapsiblePanel>(window.Dock.DockWindows["DEVICE1"].Controls[0], "collapsiblePanelSymbols").Expand();
                    RadGridView grid = symbols.GridViewSymbols;
                    grid.Focus();
                    Edit(grid, 0, "SymbolName", "Level");
                    Edit(grid, 0, "MemAreaStr", "Byte Object");
                    Edit(grid, 0, "ByteIndex", 2);
                    Edit(grid, 0, "DataTypeColumn", "Byte");
                    Assert.Equal(new[] { "Level;DEVICE1:eByte,2.0,Byte;OK" }, Rows(symbols));
                    window.Tree.Focus();
                });
                // The symbol is stored on the device's own SymbolList, not on the driver's, so the
                // wait is on DeviceList[0].
                MainWindow.WaitFor(() => drv.ChannelList[0].DeviceList[0].SymbolList.Length == 1);
                MainWindow.On(() =>
                {
                    SaveAsAndOpen(window, drv, file);
                    Assert.Equal(new[] { "Level;DEVICE1:eByte,2.0,Byte;OK" }, Rows(OpenDevicePage(window, drv)));
                });
            }
            File.Delete(file);
        }

        [Fact]
        public void DeviceRenamedOnItsPage_RewritesItsOwnSymbolAddressesOnly()
        {
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                UserControlDrvSymbols symbols = MainWindow.On(() =>
                {
                    CHFBChannel channel = AddDevicesWithBlocks(drv);
                    // The devices are renamed to TANK and TANK2, so one name is the start of the
                    // other.
                    CHFBDevice tank = channel.DeviceList[0], tank2 = channel.DeviceList[1];
                    Assert.True(tank.ValidatePropertyValue(false, () => tank.Name, "TANK"));
                    Assert.True(tank2.ValidatePropertyValue(false, () => tank2.Name, "TANK2"));
                    Assert.True(drv.ValidatePropertyValue(false, () => drv.SymbolList, new[] { "Level;TANK:eByte,2.0,Byte" }));
                    UserControlDrvSymbols table = OpenDriverPage(window);
                    Get<RadContextMenu>(table, "ctMenu").Items.First(i => i.Text == "Append Symbol").PerformClick();
                    Edit(table.GridViewSymbols, 1, "SymbolName", "Far");
                    Edit(table.GridViewSymbols, 1, "PhysAddress", "TANK2:eByte,3.0,Byte");
                    return table;
                });
                Form page = MainWindow.On(() =>
                {
                    window.Call("TreeView_LoadChannelList", drv);
                    RadTreeNode channelNode = window.Tree.Nodes[0].Nodes[0];
                    window.Call("TreeView_LoadDeviceList", channelNode, drv.ChannelList[0]);
                    window.Call("TreeViewNode_EditSelected", channelNode.Nodes[0], false);
                    // The device page's dock window is keyed by the device name, here TANK.
                    return (Form)window.Dock.DockWindows["TANK"].Controls[0];
                });
                // The rename is done through the Type helper imported from
                // ConfigurationPagesTests, and it must return an empty result.
                Assert.Empty(Type(window, Get<RadTextBox>(page, "txtDeviceName"), "SILO"));
                // Only the address naming TANK becomes SILO. TANK2, which also begins with "TANK",
                // is left unchanged.
                MainWindow.On(() => Assert.Equal(new[] { "SILO:eByte,2.0,Byte", "TANK2:eByte,3.0,Byte" }, symbols.SymbolTable.Select(s => s.PhysAddress).ToArray()));
            }
        }

        [Fact]
        public void DevicePage_OpenInSeparateTab_WhileTheGlobalTabIsOpen_ShowsTheDevicesTable_AndASecondClickKeepsOneTab()
        {
            using (MainWindow window = new MainWindow())
            {
                MainWindow.On(() =>
                {
                    AddDevicesWithBlocks(window.Driver);
                    OpenDriverPage(window);
                    // Opens the driver-wide symbol tab first, so the device tab has to be opened
                    // while that one is already present.
                    Get<RadButton>(window.Field<FormDrvConfig>("formDrvConfig"), "btnSymbolDocWindow").PerformClick();
                    UserControlDrvSymbols symbols = OpenDevicePage(window, window.Driver);
                    RadButton button = Get<RadButton>(window.Dock.DockWindows["DEVICE1"].Controls[0], "btnSymbolDocWindow");
                    button.PerformClick();
                    // Returning to the device page before the second click checks that the click
                    // does not depend on which window is active.
                    window.Dock.ActivateWindow(window.Dock.DockWindows["DEVICE1"]);
                    button.PerformClick();
                    // Single requires exactly one "DEVICE1 Device Symbols" window, so the second
                    // click must not add another.
                    Telerik.WinControls.UI.Docking.DockWindow tab = window.Dock.DockWindows.Single(w => w.Name == "DEVICE1 Device Symbols");
                    Assert.Same(symbols.SymbolTable, Get<UserControlDrvSymbols>(tab.Controls[0], "userControlDrvSymbols").SymbolTable);
                    Assert.Same(tab, window.Dock.ActiveWindow);
                });
            }
        }

        [Fact]
        public void ChannelPage_SymbolEditedInItsOwnTab_IsTheSameList_AndSavedToTheChannel()
        {
            string file = Path.Combine(Path.GetTempPath(), "symbols-" + Guid.NewGuid().ToString("N") + ".SOLNENIA");
            using (MainWindow window = new MainWindow())
            {
                CHFBDrv drv = window.Driver;
                UserControlDrvSymbols embedded = MainWindow.On(() =>
                {
                    AddDevicesWithBlocks(drv);
                    window.Call("TreeView_LoadChannelList", drv);
                    window.Call("TreeViewNode_EditSelected", window.Tree.Nodes[0].Nodes[0], false);
                    // The channel page is found by the type of its first control, not by its
                    // title.
                    Telerik.WinControls.UI.Docking.DockWindow page = window.Dock.DockWindows.First(w => w.Controls.Count > 0 && w.Controls[0] is FormChanCfg_Common);
                    UserControlDrvSymbols symbols = Get<UserControlDrvSymbols>(page.Controls[0], "userControlDrvSymbols");
                    Get<RadButton>(page.Controls[0], "btnSymbolDocWindow").PerformClick();
                    UserControlDrvSymbols tab = Get<UserControlDrvSymbols>(window.Dock.DockWindows.Single(w => w.Text.EndsWith("Channel Symbols")).Controls[0], "userControlDrvSymbols");
                    RadGridView grid = tab.GridViewSymbols;
                    grid.Focus();
                    Edit(grid, 0, "SymbolName", "Far");
                    Edit(grid, 0, "PhysAddress", "DEVICE1:eByte,3.0,Byte");
                    // The address is first entered with DEVICE1 and then moved to DEVICE2 through
                    // the device column. The saved result must read DEVICE2 at byte 3.
                    Edit(grid, 0, "DeviceName", "DEVICE2");
                    window.Tree.Focus();
                    return symbols;
                });
                MainWindow.WaitFor(() => drv.ChannelList[0].SymbolList.Length == 1);
                MainWindow.On(() =>
                {
                    // The embedded page was never edited, but it shows the tab's edit because both
                    // controls share one list.
                    Assert.Equal(new[] { "Far;DEVICE2:eByte,3.0,Byte;OK" }, Rows(embedded));
                    SaveAsAndOpen(window, drv, file);
                    // After the round trip, the symbol is on the channel's own SymbolList.
                    Assert.Equal(new object[] { "Far;DEVICE2:eByte,3.0,Byte" }, drv.ChannelList[0].SymbolList);
                });
            }
            File.Delete(file);
        }
    }
}
