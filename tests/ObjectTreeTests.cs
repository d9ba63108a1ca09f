// The object tree jobs (add, insert, duplicate, delete, reorder, select, open, expand,
// view drop-down, tab-tree sync, grey nodes) through RadFormMain's own menus, ribbon and tree.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each fact opens a new main window through MainWindow and builds objects in the driver. It
    /// then works through the form's menus, ribbon buttons and tree handlers, and compares the tree
    /// with the lists that the driver's OLE wrapper reports. Membership in the driver collection
    /// keeps these tests from running alongside the other driver tests.
    /// </summary>
    [Collection("IxroTra driver")]
    public class ObjectTreeTests
    {
        /// <summary>The names the driver stand-in holds under the object with the handle (0: the channels).</summary>
        static string[] DriverNames(int parentHandle, int level)
        {
            // The wrapper comes from a private static field of CHFBObjectBase, read by reflection.
            // The comparison therefore rests on the wrapper's own lists and not on the object
            // lists that the form and CHFBDrv keep.
            HFBOLEWrapper w = (HFBOLEWrapper)typeof(CHFBObjectBase).GetField("solneniaOLEWrapper", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            object[] handles = null, names = null; object count = null;
            // The level picks the call. Level 0 lists the channels and does not use the handle,
            // level 1 lists a channel's devices, and any higher level lists a device's data
            // blocks.
            if (level == 0) w.GetChannels(ref handles, ref names, ref count);
            else if (level == 1) w.GetDevices(parentHandle, ref handles, ref names, ref count);
            else w.GetDatablocks(parentHandle, ref handles, ref names, ref count);
            // names is filled through ref as an object array, and each element is turned into a
            // string.
            return names.Select(n => n.ToString()).ToArray();
        }

        /// <summary>
        /// The nodes are read inside an Invoke because the tree's controls belong to the shared UI
        /// thread.
        /// </summary>
        static string[] Texts(RadTreeNode node) { return MainWindow.On(() => node.Nodes.Select(n => n.Text).ToArray()); }

        static void MenuClick(RadContextMenu menu, string text)
        {
            // Single throws when no item or several items carry exactly this text. A menu text
            // that does not match therefore fails the test at this point.
            MainWindow.On(() => menu.Items.OfType<RadMenuItem>().Single(i => i.Text == text).PerformClick());
        }

        static void Select(MainWindow w, RadTreeNode node)
        {
            MainWindow.On(() => { w.Tree.Focus(); w.Tree.SelectedNode = node; });
        }

        /// <summary>Runs the action on the UI thread; answers every message box it shows with the button; returns their texts.</summary>
        static string[] Run(MainWindow w, Action action, DialogResult button = DialogResult.OK)
        {
            bool done = false;
            System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
            // The action is queued with BeginInvoke because Invoke would block until a modal box
            // shown by the action closes. done is set in finally, so an action that throws still
            // ends the loop.
            MainWindow.On(() => w.Form.BeginInvoke(new Action(() => { try { action(); } finally { done = true; } })));
            while (true)
            {
                Telerik.WinControls.RadMessageBoxForm box = null;
                // Each round waits until the action has finished or a visible message box appears.
                // box stays null only when done became true with no box open.
                MainWindow.WaitFor(() => done || (box = Application.OpenForms.OfType<Telerik.WinControls.RadMessageBoxForm>().FirstOrDefault(f => f.Visible)) != null);
                if (box == null) return texts.ToArray();
                // The text is read before DialogResult is set, because setting DialogResult closes
                // a modal form.
                texts.Add(MainWindow.On(() => { string t = box.MessageText; box.DialogResult = button; return t; }));
                // Waiting for the box to hide keeps the next round from picking up the same box
                // and recording its text twice.
                MainWindow.WaitFor(() => !box.Visible);
            }
        }

        /// <summary>
        /// The row elements sit under the first child of TreeViewElement, and the row whose Data is
        /// the node is returned. First throws if no row shows the node, for example when its parent
        /// is collapsed.
        /// </summary>
        static TreeNodeElement ElementOf(RadTreeView t, RadTreeNode n) { return t.TreeViewElement.Children[0].Children.OfType<TreeNodeElement>().First(e => e.Data == n); }

        /// <summary>
        /// Node texts are unique in these tests, so finding by text reaches the intended node.
        /// </summary>
        static RadTreeNode Node(MainWindow w, string text) { return MainWindow.On(() => w.Tree.Find(text)); }

        /// <summary>A channel of the communication way with devices and data blocks, made in the driver; the tree is loaded again as at start.</summary>
        static void Channel(MainWindow w, CHFBChannel.CommWay_t commWay, int devices = 0, int blocks = 0)
        {
            MainWindow.On(() =>
            {
                Assert.True(w.Driver.AddChannel(commWay, CHFBObjectBase.Add_Positions.end, 0));
                CHFBChannel ch = w.Driver.ChannelList.Last();
                for (int d = 0; d < devices; d++)
                {
                    Assert.True(ch.AddDevice(CHFBObjectBase.Add_Positions.end, 0));
                    // Blocks are added to the device just created. With devices 2 and blocks 2,
                    // DEVICE1 and DEVICE2 each get two data blocks.
                    for (int b = 0; b < blocks; b++) Assert.True(ch.DeviceList.Last().AddDataBlock(CHFBObjectBase.Add_Positions.end, 0));
                }
                // The private loader is reached through MainWindow.Call, which picks the method by
                // name and by argument count.
                w.Call("TreeView_LoadChannelList", w.Driver);
            });
        }

        /// <summary>Each loaded level of the tree as it stands (placeholders aside) holds the driver stand-in's children in its order.</summary>
        static void AssertTreeIsDriverTree(MainWindow w, RadTreeNode node = null)
        {
            // Without an argument the walk starts at the root node, which stands for the driver at
            // level 0.
            node = node ?? MainWindow.On(() => w.Tree.Nodes[0]);
            // Level 3 nodes are data blocks and have no children to compare.
            if (node.Level == 3) return;
            RadTreeNode[] children = MainWindow.On(() => node.Nodes.Where(n => !Equals(n.Tag, -1)).ToArray());
            // A level counts as loaded if it has real children or no nodes at all. A node that
            // holds only Tag -1 entries was never expanded and is skipped.
            bool loaded = children.Length > 0 || MainWindow.On(() => node.Nodes.Count == 0);
            if (!loaded) return;
            // The root maps to handle 0. Other nodes keep their object ID in Tag, and
            // GetObjectByID turns it into the object whose Handle the wrapper lookup takes.
            int handle = node.Level == 0 ? 0 : ((CHFBObjectBase)w.Call("GetObjectByID", Convert.ToUInt32(node.Tag))).Handle;
            // The names are compared in order, so a tree with the same names in a different order
            // fails.
            Assert.Equal(DriverNames(handle, node.Level), children.Select(n => n.Text).ToArray());
            foreach (RadTreeNode child in children) AssertTreeIsDriverTree(w, child);
        }

        /// <summary>
        /// For each level from root to data block, the Object Tree Actions context must show and
        /// Edit is enabled everywhere except at the root. Only the Add button for the level below
        /// is visible: channel add at the root, device add at a channel, data-block add at a
        /// device, and none at a data block.
        /// </summary>
        [Fact]
        public void SelectingANodeFitsTheRibbonActionsToItsLevel()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 1, 1);
                string[] add = { "ribbonActionButtonChannelAdd", "ribbonActionButtonDeviceAdd", "ribbonActionButtonDataBlockAdd" };
                string[] levels = { "SOLNENIA (Online)", "CHANNEL1", "DEVICE1", "DATABLOCK1" };
                // DEVICE1 is expanded first so that DATABLOCK1 is in the tree for Find.
                MainWindow.On(() => { Node(w, "DEVICE1").Expanded = true; });
                for (int level = 0; level < 4; level++)
                {
                    Select(w, Node(w, levels[level]));
                    Assert.Equal("Object Tree Actions", MainWindow.On(() => w.Form.ActiveRibbonContext.RibbonBarName));
                    Assert.Equal(level > 0, MainWindow.On(() => w.Field<RadButtonElement>("ribbonActionButtonEdit").Enabled));
                    Assert.Equal(add.Select((b, i) => i == level), add.Select(b => MainWindow.On(() => w.Field<RadButtonElement>(b).Visibility == Telerik.WinControls.ElementVisibility.Visible)));
                }
            }
        }

        [Fact]
        public void AddChannelFromTheRootMenuAndTheRibbon()
        {
            using (MainWindow w = new MainWindow())
            {
                RadTreeNode root = Node(w, "SOLNENIA (Online)");
                Select(w, root);
                // A new channel has no communication way yet: the code opens its tab and says so.
                Assert.Equal(new[] { "Communication way of channel CHANNEL1 is not supported by this SOLNENIA version!" },
                             Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuRoot"), "Add Channel")));
                Select(w, root);
                // The ribbon path adds a second channel. Run answers any box it shows with OK.
                Run(w, () => w.Click("ribbonActionButtonChannelAdd"));
                // The second channel comes last, becomes the selected node and gets its own tab.
                Assert.Equal(new[] { "CHANNEL1", "CHANNEL2" }, Texts(root));
                Assert.Equal("CHANNEL2", MainWindow.On(() => w.Tree.SelectedNode.Text));
                Assert.NotNull(MainWindow.On(() => w.Dock.DockWindows["CHANNEL2"]));
                AssertTreeIsDriverTree(w);
            }
        }

        [Fact]
        public void AddDeviceAndDataBlockFromTheMenusAndTheRibbon()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50);
                Select(w, Node(w, "CHANNEL1"));
                // An empty result from Run means the add showed no message box.
                Assert.Empty(Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuChannel"), "Add Device")));
                Select(w, Node(w, "CHANNEL1"));
                Assert.Empty(Run(w, () => w.Click("ribbonActionButtonDeviceAdd")));
                Select(w, Node(w, "DEVICE1"));
                Assert.Empty(Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuDevice"), "Add Data Block")));
                Select(w, Node(w, "DEVICE1"));
                Assert.Empty(Run(w, () => w.Click("ribbonActionButtonDataBlockAdd")));
                // After the second data-block add, the new block is selected and opened in a tab.
                Assert.Equal("DATABLOCK2", MainWindow.On(() => w.Tree.SelectedNode.Text));
                Assert.NotNull(MainWindow.On(() => w.Dock.DockWindows["DATABLOCK2"]));
                AssertTreeIsDriverTree(w);
                Assert.Equal(new[] { "DATABLOCK1", "DATABLOCK2" }, Texts(Node(w, "DEVICE1")));
            }
        }

        [Fact]
        public void InsertAboveAndBelowChannelDeviceAndDataBlock()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 1, 1);
                MainWindow.On(() => Node(w, "DEVICE1").Expanded = true);
                Select(w, Node(w, "DATABLOCK1"));
                // The item text is matched character for character, including its two spaces.
                Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuDataBlock"), "Insert  Data Block above"));
                Select(w, Node(w, "DEVICE1"));
                // Insert Below on DEVICE1 places the new DEVICE2 after it.
                Run(w, () => w.Click("ribbonActionButtonInsertBelow"));
                Select(w, Node(w, "CHANNEL1"));
                Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuChannel"), "Insert Channel above"));
                // New objects take the next free number, not their position. The channel inserted
                // above CHANNEL1 is named CHANNEL2 yet comes first, and the same holds for
                // DATABLOCK2.
                Assert.Equal(new[] { "CHANNEL2", "CHANNEL1" }, Texts(Node(w, "SOLNENIA (Online)")));
                Assert.Equal(new[] { "DEVICE1", "DEVICE2" }, Texts(Node(w, "CHANNEL1")));
                Assert.Equal(new[] { "DATABLOCK2", "DATABLOCK1" }, Texts(Node(w, "DEVICE1")));
                AssertTreeIsDriverTree(w);
            }
        }

        [Fact]
        public void InsertAboveOnTheRootIsNotYetImplemented()
        {
            using (MainWindow w = new MainWindow())
            {
                // The root is selected directly, and the tree is then focused.
                MainWindow.On(() => { w.Tree.SelectedNode = w.Tree.Nodes[0]; w.Tree.Focus(); });
                // Insert Above on the root only shows its message, and the driver must still hold
                // no channels afterwards.
                Assert.Equal(new[] { "Function not yet implemented!" }, Run(w, () => w.Click("ribbonActionButtonInsertAbove")));
                Assert.Equal(new string[0], DriverNames(0, 0));
            }
        }

        [Fact]
        public void DuplicateAsksAboutTheChildrenOfChannelsAndDevices()
        {
            using (MainWindow w = new MainWindow())
            {
                // The start is CHANNEL1 with DEVICE1, which holds DATABLOCK1.
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 1, 1);
                MainWindow.On(() => Node(w, "DEVICE1").Expanded = true);
                Select(w, Node(w, "DATABLOCK1"));
                // Duplicating a data block asks nothing and adds DATABLOCK2 under DEVICE1.
                Assert.Empty(Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuDataBlock"), "Duplicate  Data Block")));
                Select(w, Node(w, "DEVICE1"));
                // Answered Yes, the device copy DEVICE2 also receives copies of both blocks, named
                // DATABLOCK3 and DATABLOCK4.
                Assert.Equal(new[] { "Do you want to duplicate the device AND the underlying data blocks?\n(When selecting NO only the device will be duplicated)" },
                             Run(w, () => w.Click("ribbonActionButtonDuplicate"), DialogResult.Yes));
                Select(w, Node(w, "CHANNEL1"));
                // Answered No, the channel copy CHANNEL2 gets no devices.
                Assert.Equal(new[] { "Do you want to duplicate the device AND the underlying device and data blocks?\n(When selecting NO only the channel will be duplicated)" },
                             Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuChannel"), "Duplicate Channel"), DialogResult.No));
                Assert.Equal(new[] { "CHANNEL1", "CHANNEL2" }, Texts(Node(w, "SOLNENIA (Online)")));
                Assert.Equal(new[] { "DEVICE1", "DEVICE2" }, Texts(Node(w, "CHANNEL1")));
                AssertTreeIsDriverTree(w);
                Assert.Equal(new[] { "DATABLOCK3", "DATABLOCK4" }, Texts(Node(w, "DEVICE2")));
                Assert.Empty(Texts(Node(w, "CHANNEL2")));
            }
        }

        [Fact]
        public void DeleteDataBlockDeviceAndChannelClosesTheirTabs()
        {
            using (MainWindow w = new MainWindow())
            {
                // The first call gives CHANNEL1 with DEVICE1 (DATABLOCK1, DATABLOCK2) and DEVICE2
                // (DATABLOCK3, DATABLOCK4). The second call gives CHANNEL2 with no devices.
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 2, 2);
                Channel(w, CHFBChannel.CommWay_t.PROFINET_CIFX);
                MainWindow.On(() => Node(w, "DEVICE1").Expanded = true);
                Select(w, Node(w, "DATABLOCK2"));
                // Edit is clicked outside Run because it is expected to show no box. The tab has
                // to exist before the delete.
                MenuClick(w.Field<RadContextMenu>("ctMenuDataBlock"), "Edit Data Block");
                Assert.NotNull(MainWindow.On(() => w.Dock.DockWindows["DATABLOCK2"]));
                Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuDataBlock"), "Delete Data Block"));
                Assert.Null(MainWindow.On(() => w.Dock.DockWindows["DATABLOCK2"]));
                // After the delete, the selection moves to DATABLOCK1, the block before the
                // deleted one.
                Assert.Equal("DATABLOCK1", MainWindow.On(() => w.Tree.SelectedNode.Text));
                // a device's and a channel's open page closes without validating its fields
                Select(w, Node(w, "DEVICE2"));
                MenuClick(w.Field<RadContextMenu>("ctMenuDevice"), "Edit Device");
                Assert.Empty(Run(w, () => w.Click("ribbonActionButtonDelete")));
                Select(w, Node(w, "CHANNEL2"));
                MenuClick(w.Field<RadContextMenu>("ctMenuChannel"), "Edit Channel");
                Assert.Empty(Run(w, () => MenuClick(w.Field<RadContextMenu>("ctMenuChannel"), "Delete Channel")));
                // The ?? operator makes the assertion fail if either tab is still open.
                Assert.Null(MainWindow.On(() => w.Dock.DockWindows["DEVICE2"] ?? w.Dock.DockWindows["CHANNEL2"]));
                Assert.Equal(new[] { "CHANNEL1" }, Texts(Node(w, "SOLNENIA (Online)")));
                AssertTreeIsDriverTree(w);
                Assert.Equal(new[] { "DATABLOCK1" }, Texts(Node(w, "DEVICE1")));
            }
        }

        /// <summary>Drags the node onto the upper half of the target's row, as the tree's drag-drop service does it for the mouse.</summary>
        static void Drag(MainWindow w, string node, string target)
        {
            RadTreeNode n = Node(w, node), t = Node(w, target);
            MainWindow.On(() =>
            {
                // Start and Drop run in one UI-thread call, so no mouse or other input messages
                // are handled between them.
                Telerik.WinControls.RadDragDropService service = w.Tree.TreeViewElement.DragDropService;
                service.Start(ElementOf(w.Tree, n));
                service.Drop(ElementOf(w.Tree, t), new System.Drawing.Point(5, 2));
            });
        }

        [Fact]
        public void DragAndDropReordersChannelsDevicesAndDataBlocks()
        {
            using (MainWindow w = new MainWindow())
            {
                // Both DP devices have two blocks each. DEVICE1's blocks are what the data-block
                // drags below act on.
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 2, 2);
                Channel(w, CHFBChannel.CommWay_t.PROFINET_CIFX);
                MainWindow.On(() => { Node(w, "CHANNEL1").Expanded = true; Node(w, "DEVICE1").Expanded = true; });
                // Each drag of a node onto its previous sibling swaps the two.
                Drag(w, "CHANNEL2", "CHANNEL1");
                Drag(w, "DEVICE2", "DEVICE1");
                Drag(w, "DATABLOCK2", "DATABLOCK1");
                Drag(w, "DATABLOCK1", "DEVICE1");   // not a sibling: refused
                // Channel order is read from the driver itself and the lower levels from the tree.
                // AssertTreeIsDriverTree then checks that both agree.
                Assert.Equal(new[] { "CHANNEL2", "CHANNEL1" }, DriverNames(0, 0));
                Assert.Equal(new[] { "DEVICE2", "DEVICE1" }, Texts(Node(w, "CHANNEL1")));
                Assert.Equal(new[] { "DATABLOCK2", "DATABLOCK1" }, Texts(Node(w, "DEVICE1")));
                AssertTreeIsDriverTree(w);
            }
        }

        [Fact]
        public void ADropTheDriverRefusesForANameItDoesNotHoldIsReported()
        {
            using (MainWindow w = new MainWindow())
            {
                // The two channels are CHANNEL1 (DP) and CHANNEL2 (PROFINET).
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50);
                Channel(w, CHFBChannel.CommWay_t.PROFINET_CIFX);
                // Renamed in the driver behind the tree's back: the tree still shows CHANNEL2.
                MainWindow.On(() => { CHFBChannel c = w.Driver.ChannelList[1]; Assert.True(c.ValidatePropertyValue(true, () => c.Name, "OTHER")); });
                // The sort request carries the name the tree shows, which the driver no longer
                // holds, so the driver refuses the drop.
                Assert.Equal(new[] { "Sort request was rejected by Background Server!" }, Run(w, () => Drag(w, "CHANNEL2", "CHANNEL1")));
                // The tree still shows the dragged order, while the driver keeps CHANNEL1, OTHER.
                // Only the message box and the log report the refusal.
                Assert.Equal(new[] { "CHANNEL2", "CHANNEL1" }, Texts(Node(w, "SOLNENIA (Online)")));
                Assert.Equal(new[] { "CHANNEL1", "OTHER" }, DriverNames(0, 0));
                Assert.Contains("Sort request was rejected by Background Server!", w.LogTexts());
            }
        }

        [Fact]
        public void ClickOpensThePreviewTabDoubleClickThePermanentTab()
        {
            using (MainWindow w = new MainWindow())
            {
                // One channel with two devices and no blocks.
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 2);
                MainWindow.On(() => Node(w, "CHANNEL1").Expanded = true);
                foreach (string device in new[] { "DEVICE1", "DEVICE2" })
                {
                    Select(w, Node(w, device));
                    // The click handler is called directly by reflection, with event args built
                    // for the node.
                    w.Call("treeViewObjects_NodeMouseClick", w.Tree, new RadTreeViewEventArgs(Node(w, device)));
                    // WaitFor polls until the clicked device's tab is listed.
                    MainWindow.WaitFor(() => w.Dock.DockWindows[device] != null);
                }
                // one preview tab, reused
                Assert.Null(MainWindow.On(() => w.Dock.DockWindows["DEVICE1"]));
                // Clicking DEVICE2 after DEVICE1 reuses the single preview tab, so DEVICE1's
                // window is gone and DEVICE2's is marked as preview.
                Assert.True(MainWindow.On(() => w.Dock.DockWindows["DEVICE2"].TabStripItem.IsPreview));
                // A double-click on DEVICE1 opens it in a permanent tab that is not a preview.
                w.Call("treeViewObjects_NodeMouseDoubleClick", w.Tree, new RadTreeViewEventArgs(Node(w, "DEVICE1")));
                Assert.False(MainWindow.On(() => w.Dock.DockWindows["DEVICE1"].TabStripItem.IsPreview));
            }
        }

        [Fact]
        public void ExpandingLoadsTheChildrenAndAnEmptyListStaysCollapsed()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50);
                RadTreeNode ch = Node(w, "CHANNEL1");
                Assert.False(MainWindow.On(() => ch.Expanded));
                // A channel loaded with no devices has no child node at all, so there is nothing
                // to expand.
                Assert.Empty(Texts(ch));
                MainWindow.On(() =>
                {
                    CHFBChannel c = w.Driver.ChannelList[0];
                    // The devices and blocks are added in the driver only, without reloading the
                    // tree, so expanding the channel must fetch them. The block names count across
                    // the configuration, so DEVICE2's block is DATABLOCK2.
                    for (int d = 0; d < 2; d++) { c.AddDevice(CHFBObjectBase.Add_Positions.end, 0); c.DeviceList.Last().AddDataBlock(CHFBObjectBase.Add_Positions.end, 0); }
                    ch.Expanded = true;
                });
                Assert.Equal(new[] { "DEVICE1", "DEVICE2" }, Texts(ch));
                // An unexpanded device that has blocks holds one child with empty text until it is
                // expanded.
                Assert.Equal(new[] { "" }, Texts(Node(w, "DEVICE2")));
                MainWindow.On(() => Node(w, "DEVICE2").Expanded = true);
                // Expanding DEVICE2 replaces that child with the real block.
                Assert.Equal(new[] { "DATABLOCK2" }, Texts(Node(w, "DEVICE2")));
            }
        }

        [Fact]
        public void ViewDropDownCollapsesAllAndExpandsTheChannels()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50, 1, 1);
                Channel(w, CHFBChannel.CommWay_t.PROFINET_CIFX, 1);
                CommandBarDropDownList view = w.Field<CommandBarDropDownList>("treeViewCommandBarDropDownListView");
                // Entry 0 collapses every node, including nodes the test expanded just before.
                MainWindow.On(() => { Node(w, "CHANNEL1").Expanded = true; Node(w, "DEVICE1").Expanded = true; view.SelectedIndex = 0; });
                Assert.False(MainWindow.On(() => Node(w, "CHANNEL1").Expanded || Node(w, "DEVICE1").Expanded));
                // Entry 1 expands each channel and loads its devices but leaves the devices
                // collapsed.
                MainWindow.On(() => view.SelectedIndex = 1);
                Assert.True(MainWindow.On(() => Node(w, "CHANNEL1").Expanded && Node(w, "CHANNEL2").Expanded && !Node(w, "DEVICE1").Expanded));
                Assert.Equal(new[] { "DEVICE2" }, Texts(Node(w, "CHANNEL2")));
                // After acting, the drop-down is expected to show no selection, index -1.
                Assert.Equal(-1, MainWindow.On(() => view.SelectedIndex));
            }
        }

        [Fact]
        public void TabsAndTreeStayInStep()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50);
                Select(w, Node(w, "CHANNEL1"));
                MenuClick(w.Field<RadContextMenu>("ctMenuChannel"), "Edit Channel");
                Select(w, Node(w, "SOLNENIA (Online)"));
                // Activating a tab selects the node of its object in the tree, and the Driver
                // Configuration tab selects the root.
                MainWindow.On(() => w.Dock.ActivateWindow(w.Dock.DockWindows["CHANNEL1"]));
                Assert.Equal("CHANNEL1", MainWindow.On(() => w.Tree.SelectedNode.Text));
                MainWindow.On(() => w.Dock.ActivateWindow(w.Dock.DockWindows["Driver Configuration"]));
                Assert.Equal("SOLNENIA (Online)", MainWindow.On(() => w.Tree.SelectedNode.Text));
                // Both tabs are asked to close, but only CHANNEL1 goes away. Driver Configuration
                // is expected to stay open.
                MainWindow.On(() => { w.Dock.CloseWindow(w.Dock.DockWindows["Driver Configuration"]); w.Dock.CloseWindow(w.Dock.DockWindows["CHANNEL1"]); });
                Assert.NotNull(MainWindow.On(() => w.Dock.DockWindows["Driver Configuration"]));
                Assert.Null(MainWindow.On(() => w.Dock.DockWindows["CHANNEL1"]));
            }
        }

        [Fact]
        public void DisabledUnlicensedChannelsAreGreyWithTheLicenceToolTip()
        {
            using (MainWindow w = new MainWindow())
            {
                Channel(w, CHFBChannel.CommWay_t.DP_CIFX_CIF50);
                TreeNodeElement element = MainWindow.On(() => ElementOf(w.Tree, Node(w, "CHANNEL1")));
                // The DP channel's node is drawn in DarkGray.
                Assert.Equal(System.Drawing.Color.DarkGray, MainWindow.On(() => element.ContentElement.ForeColor));
                Telerik.WinControls.ToolTipTextNeededEventArgs args = new Telerik.WinControls.ToolTipTextNeededEventArgs("");
                // The tooltip handler is called with the node's row element as sender and writes
                // the licence message into the args.
                w.Call("treeViewObjects_ToolTipTextNeeded", element, args);
                Assert.Equal("No appropriate license extension found for channel's communication way!", args.ToolTipText);
            }
        }
    }
}
