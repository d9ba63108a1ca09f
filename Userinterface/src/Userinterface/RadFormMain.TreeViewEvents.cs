/*
 * Drives the object tree of the main form, where level 0 is the root entry, level 1 holds
 * channels, level 2 devices and level 3 data blocks, each node's Tag carrying the numeric ID that
 * GetObjectByID resolves. Selecting a node toggles the ribbon's add buttons, and expanding or
 * editing a channel or device fills its child nodes on demand before the matching config view is
 * shown. Node formatting grays out objects whose EnabledNum is not 1. Dragging a node stores it in
 * treeViewDragNode, drops are limited to its siblings, and after the drop the new sibling order is
 * sent to the owning object as a list of names. The driver config and symbol windows are hosted as
 * borderless forms inside dock documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

using Telerik.WinControls.Data;

using Telerik.WinControls.ChartView;



namespace Userinterface
{
    public partial class RadFormMain : RadForm, IFormUpdate
    {
        /// <summary>
        /// Sets which ribbon actions fit the selected node's depth: each level shows at most one
        /// "add" button, the one for the kind of child that level can hold.
        /// </summary>
        private void treeViewObjects_SelectedNodesChanged(object sender, Telerik.WinControls.UI.RadTreeViewEventArgs e)
        {
            try
            {
                // With no selection, every object action is disabled and all three add buttons are
                // hidden.
                if (treeViewObjects.SelectedNode != null)
                {
                    // The root can only receive channels, so the general object actions stay
                    // disabled and only "add channel" is shown.
                    if (treeViewObjects.SelectedNode.Level == 0)
                    {
                        EnableObjectTreeActions(false);
                        ribbonActionButtonChannelAdd.Visibility = ElementVisibility.Visible;
                        ribbonActionButtonDeviceAdd.Visibility = ElementVisibility.Collapsed;
                        ribbonActionButtonDataBlockAdd.Visibility = ElementVisibility.Collapsed;
                    }
                    else
                    {
                        // A channel node enables the object actions and offers "add device".
                        if (treeViewObjects.SelectedNode.Level == 1)
                        {
                            EnableObjectTreeActions(true);
                            ribbonActionButtonChannelAdd.Visibility = ElementVisibility.Collapsed;
                            ribbonActionButtonDeviceAdd.Visibility = ElementVisibility.Visible;
                            ribbonActionButtonDataBlockAdd.Visibility = ElementVisibility.Collapsed;
                        }
                        else
                        {
                            // A device node enables the object actions and offers "add data
                            // block".
                            if (treeViewObjects.SelectedNode.Level == 2)
                            {
                                EnableObjectTreeActions(true);
                                ribbonActionButtonChannelAdd.Visibility = ElementVisibility.Collapsed;
                                ribbonActionButtonDeviceAdd.Visibility = ElementVisibility.Collapsed;
                                ribbonActionButtonDataBlockAdd.Visibility = ElementVisibility.Visible;
                            }
                            else
                            {
                                // A data block is a leaf, so the actions are enabled but no add
                                // button is shown. A node deeper than level 3 matches none of
                                // these branches and leaves the ribbon as it was.
                                if (treeViewObjects.SelectedNode.Level == 3)
                                {
                                    EnableObjectTreeActions(true);
                                    ribbonActionButtonChannelAdd.Visibility = ElementVisibility.Collapsed;
                                    ribbonActionButtonDeviceAdd.Visibility = ElementVisibility.Collapsed;
                                    ribbonActionButtonDataBlockAdd.Visibility = ElementVisibility.Collapsed;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Same state as for an empty tree: nothing to act on.
                    EnableObjectTreeActions(false);
                    ribbonActionButtonChannelAdd.Visibility = ElementVisibility.Collapsed;
                    ribbonActionButtonDeviceAdd.Visibility = ElementVisibility.Collapsed;
                    ribbonActionButtonDataBlockAdd.Visibility = ElementVisibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Every handler in this file logs the full exception to the error logger and puts
                // only a short pointer into the log viewer, so a failure never leaves the handler.
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in FormMain:treeViewObjects_SelectedNodesChanged!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Opens the editor that matches the object behind a node; preview is passed unchanged to
        /// the channel, device and data block views. Channels, devices and data blocks first need
        /// all "Configuration" property values read successfully; if that read fails, the user gets
        /// a message and nothing is opened.
        /// </summary>
        private void TreeViewNode_EditSelected(Telerik.WinControls.UI.RadTreeNode node, bool preview = false)
        {
            bool retval = true;

            try
            {
                // The node's Tag is converted to a UInt32 ID and looked up; a null result ends in
                // the "not found" message further down.
                IxroTra.CHFBObjectBase obj = GetObjectByID(Convert.ToUInt32(node.Tag));
                if (obj != null)
                {
                    // The driver needs no property read here, since its config dialog is shown
                    // directly.
                    if (obj is IxroTra.CHFBDrv)
                    {
                        ShowDrvConfigDialog(obj as IxroTra.CHFBDrv);
                    }
                    else
                    {
                        if (obj is IxroTra.CHFBChannel)
                        {
                            IxroTra.CHFBChannel ch = obj as IxroTra.CHFBChannel;
                            if(ch != null)
                            {
                                // The channel's children are reloaded and its view is opened only
                                // after its configuration properties were read.
                                if (ch.GetPropertyValues("Configuration"))
                                {
                                    // using a CWaitCursor instance to enable an hour glass cursor that 
                                    // will automatically switch back to what it was when the instance is destroyed
                                    using (new GalvaVan.Utilities.UI.WaitCursor())
                                    {
                                        // BeginUpdate/EndUpdate wrap the child reload so the tree
                                        // is redrawn once after all device nodes are replaced, not
                                        // once per node.
                                        treeViewObjects.BeginUpdate();
                                        retval = TreeView_LoadDeviceList(node, ch);
                                        treeViewObjects.EndUpdate();
                                        // Opened after the reload so that the device grid and the
                                        // tree show the same device list.
                                        ShowChannelConfigPropsAndDeviceGridView(node, ch, preview);
                                    }
                                }
                                else
                                {
                                    // When the failed properties were recorded in
                                    // PropertiesWithErrors, the user gets a Yes/No question;
                                    // otherwise only a plain error message is shown.
                                    if (ch.PropertiesWithErrors.Count > 0)
                                    {
                                        DialogResult res = RadMessageBox.Show(this, String.Format("Failed to read all property values of channel {0}!\nDo you want to see every single error?", ch.Name), "", MessageBoxButtons.YesNo, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                        if (res == DialogResult.Yes)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        RadMessageBox.Show(this, String.Format("Failed to read all property values of channel {0}!", ch.Name), "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Handles devices the same way as channels, with data blocks as the
                            // children that are reloaded.
                            if (obj is IxroTra.CHFBDevice)
                            {
                                IxroTra.CHFBDevice dev = obj as IxroTra.CHFBDevice;
                                if (dev != null)
                                {
                                    // The data block nodes are refreshed only when the device's
                                    // configuration was read.
                                    if (dev.GetPropertyValues("Configuration"))
                                    {
                                        // using a CWaitCursor instance to enable an hour glass cursor that 
                                        // will automatically switch back to what it was when the instance is destroyed
                                        using (new GalvaVan.Utilities.UI.WaitCursor())
                                        {
                                            treeViewObjects.BeginUpdate();
                                            // Same batching as for channels: one repaint after the
                                            // data block nodes are rebuilt.
                                            retval = TreeView_LoadDataBlockList(node, dev);
                                            treeViewObjects.EndUpdate();
                                            ShowDeviceConfigPropsAndDataBlockGridView(node, dev, preview);
                                        }
                                    }
                                    else
                                    {
                                        if (dev.PropertiesWithErrors.Count > 0)
                                        {
                                            DialogResult res = RadMessageBox.Show(this, String.Format("Failed to read all property values of device {0}!\nDo you want to see every single error?", dev.Name), "", MessageBoxButtons.YesNo, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                            if (res == DialogResult.Yes)
                                            {
                                            }
                                        }
                                        else
                                        {
                                            RadMessageBox.Show(this, String.Format("Failed to read all property values of device {0}!", dev.Name), "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Data blocks are leaves, so no child list is loaded and only
                                // their property view is opened.
                                if (obj is IxroTra.CHFBDataBlock)
                                {
                                    IxroTra.CHFBDataBlock db = obj as IxroTra.CHFBDataBlock;
                                    if (db != null)
                                    {
                                        if (db.GetPropertyValues("Configuration"))
                                        {
                                            // using a CWaitCursor instance to enable an hour glass cursor that 
                                            // will automatically switch back to what it was when the instance is destroyed
                                            using (new GalvaVan.Utilities.UI.WaitCursor())
                                            {
                                                // The wait cursor covers just the opening of the
                                                // property view.
                                                ShowDataBlockConfigProps(node, db, preview);
                                            }
                                        }
                                        else
                                        {
                                            if (db.PropertiesWithErrors.Count > 0)
                                            {
                                                DialogResult res = RadMessageBox.Show(this, String.Format("Failed to read all property values of data block {0}!\nDo you want to see every single error?", db.Name), "", MessageBoxButtons.YesNo, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                                if (res == DialogResult.Yes)
                                                {
                                                }
                                            }
                                            else
                                            {
                                                RadMessageBox.Show(this, String.Format("Failed to read all property values of data block {0}!", db.Name), "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // node.Text is used in the message because no object was found for the Tag ID.
                    RadMessageBox.Show(this, String.Format("Driver object {0} not found!", node.Text), "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in FormMain:TreeViewNode_EditSelected!\nSee Log File for detailed information");
            }
        }


        /// <summary>
        /// Fills a channel's or device's children on demand, just before the node's expanded state
        /// changes. If loading reports false, e.Cancel keeps the node in its current state, so an
        /// unloaded list is never shown. Other object types are passed through unchanged.
        /// </summary>
        private void treeViewObjects_NodeExpandedChanging(object sender, Telerik.WinControls.UI.RadTreeViewCancelEventArgs e)
        {
            try
            {
                // The Tag ID is resolved on each call, so the children always come from the object
                // as currently found by GetObjectByID.
                IxroTra.CHFBObjectBase obj = GetObjectByID(Convert.ToUInt32(e.Node.Tag));
                if (obj != null)
                {
                    if (obj is IxroTra.CHFBChannel)
                    {
                        IxroTra.CHFBChannel ch = obj as IxroTra.CHFBChannel;
                        if(ch != null)
                        {
                            treeViewObjects.BeginUpdate();
                            // TreeView_LoadDeviceList returns true on success; its negation
                            // becomes the cancel flag, for example false from the load gives
                            // Cancel = true and the node keeps its state.
                            e.Cancel = !TreeView_LoadDeviceList(e.Node, ch);
                            treeViewObjects.EndUpdate();
                        }
                    }
                    else
                    {
                        if (obj is IxroTra.CHFBDevice)
                        {
                            IxroTra.CHFBDevice dev = obj as IxroTra.CHFBDevice;
                            if(dev != null)
                            {
                                treeViewObjects.BeginUpdate();
                                // Same rule for devices: a failed data block load cancels the
                                // change.
                                e.Cancel = !TreeView_LoadDataBlockList(e.Node, dev);
                                treeViewObjects.EndUpdate();
                            }
                        }
                    }
                }
                else
                {
                    // this branch occures if the user pressed "+" on the topmost node (the driver entry node)
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in FormMain:treeViewObjects_NodeExpandedChanging!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Styles each visible node from the enabled state of its object: EnabledNum == 1 uses the
        /// theme's normal color, any other value uses dark gray. Channels and devices get a 10 pt
        /// font, data blocks 9 pt; the root and unresolved IDs are left unstyled.
        /// </summary>
        private void treeViewObjects_NodeFormatting(object sender, Telerik.WinControls.UI.TreeNodeFormattingEventArgs e)
        {
            bool retval = true;

            try
            {
                // This runs every time a node element is formatted, so each call does a fresh ID
                // lookup.
                IxroTra.CHFBObjectBase obj = GetObjectByID(Convert.ToUInt32(e.Node.Tag));
                if (obj != null)
                {
                    if (obj is IxroTra.CHFBChannel)
                    {
                        IxroTra.CHFBChannel ch = obj  as IxroTra.CHFBChannel;
                        if (ch != null)
                        {
                            // The channel uses the EnabledNum it already holds; unlike devices and
                            // data blocks, no new read is made here.
                            if (ch.EnabledNum == 1)
                            {
                                // Telerik reuses node elements while scrolling, so a gray color
                                // set for a disabled node would carry over to an enabled one;
                                // clearing the local ForeColor value brings back the theme color.
                                e.NodeElement.ContentElement.ResetValue(Telerik.WinControls.UI.TreeNodeElement.ForeColorProperty, ValueResetFlags.Local);
                                Font f = e.NodeElement.ContentElement.Font;
                                e.NodeElement.ContentElement.Font = new Font(f.FontFamily, 10, FontStyle.Regular);
                            }
                            else
                            {
                                // A locally set ForeColor overrides the theme until it is reset in
                                // the enabled branch.
                                e.NodeElement.ContentElement.ForeColor = Color.DarkGray;
                                Font f = e.NodeElement.ContentElement.Font;
                                e.NodeElement.ContentElement.Font = new Font(f.FontFamily, 10, FontStyle.Regular);
                            }
                        }
                    }
                    else
                    {
                        if (obj is IxroTra.CHFBDevice)
                        {
                            IxroTra.CHFBDevice selectedDevice = obj  as IxroTra.CHFBDevice;
                            if (selectedDevice != null)
                            {
                                // The expression names EnabledNum for GetPropertyValue, which
                                // refreshes that one property before the check below; this happens
                                // on every formatting pass of a device node.
                                selectedDevice.GetPropertyValue(() => selectedDevice.EnabledNum);

                                if (selectedDevice.EnabledNum == 1)
                                {
                                    e.NodeElement.ContentElement.ResetValue(Telerik.WinControls.UI.TreeNodeElement.ForeColorProperty, ValueResetFlags.Local);
                                    Font f = e.NodeElement.ContentElement.Font;
                                    e.NodeElement.ContentElement.Font = new Font(f.FontFamily, 10, FontStyle.Regular);
                                }
                                else
                                {
                                    e.NodeElement.ContentElement.ForeColor = Color.DarkGray;
                                    Font f = e.NodeElement.ContentElement.Font;
                                    e.NodeElement.ContentElement.Font = new Font(f.FontFamily, 10, FontStyle.Regular);
                                }
                            }
                        }
                        else
                        {
                            if (obj is IxroTra.CHFBDataBlock)
                            {
                                IxroTra.CHFBDataBlock selectedDataBlock = obj as IxroTra.CHFBDataBlock;
                                if (selectedDataBlock != null)
                                {
                                    // Same single-property refresh for data blocks before their
                                    // EnabledNum is checked.
                                    selectedDataBlock.GetPropertyValue(() => selectedDataBlock.EnabledNum);

                                    if (selectedDataBlock.EnabledNum == 1)
                                    {
                                        e.NodeElement.ContentElement.ResetValue(Telerik.WinControls.UI.TreeNodeElement.ForeColorProperty, ValueResetFlags.Local);
                                        Font f = e.NodeElement.ContentElement.Font;
                                        // Data blocks use 9 pt against 10 pt for channels and
                                        // devices, so leaves look smaller than their parents.
                                        e.NodeElement.ContentElement.Font = new Font(f.FontFamily, 9, FontStyle.Regular);
                                    }
                                    else
                                    {
                                        e.NodeElement.ContentElement.ForeColor = Color.DarkGray;
                                        Font f = e.NodeElement.ContentElement.Font;
                                        e.NodeElement.ContentElement.Font = new Font(f.FontFamily, 9, FontStyle.Regular);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in FormMain:treeViewObjects_NodeFormatting!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Decides during a drag whether the node under the cursor may take the drop: only nodes
        /// that share a parent with the dragged node qualify, so a drag can only reorder siblings.
        /// </summary>
        private void TreeViewDragDropService_PreviewDragOver(object sender, Telerik.WinControls.RadDragOverEventArgs e)
        {
            try
            {
                // Refused by default, so any hit target that is not a tree node, or any exception
                // below, leaves the drop refused.
                e.CanDrop = false;
                Telerik.WinControls.UI.TreeNodeElement nodeElement = e.HitTarget as TreeNodeElement;
                if (nodeElement != null)
                {
                    // A root-level target has no parent and can never take a drop.
                    if (nodeElement.Data.Parent != null)
                    {
                        // only allow drop if the drop target and the ge node share the same parent
                        if (nodeElement.Data.Parent.Nodes.Contains(treeViewDragNode))
                        {
                            e.CanDrop = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in FormMain:TreeViewDragDropService_PreviewDragOver!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Records the node the user starts dragging; PreviewDragOver and DragEnded compare against
        /// it and it stays set until the next drag starts.
        /// </summary>
        void treeViewObjects_ItemDrag(object sender, Telerik.WinControls.UI.RadTreeViewEventArgs e)
        {
            treeViewDragNode = e.Node;
        }

        /// <summary>
        /// After a drop, sends the new order of the dragged node's siblings to the object that owns
        /// them. The tree already shows the new order at this point, so the node texts are read top
        /// to bottom and passed as names. For example, dragging channel C above A in [A, B, C]
        /// sends ["C", "A", "B"].
        /// </summary>
        private void treeViewObjects_DragEnded(object sender, RadTreeViewDragEventArgs e)
        {
            try
            {
                string msg;
                // strategy:
                // check insert target -> may be it is a 
                // - channel: depending on the target level:
                // - device:  depending on the target level:
                // - database item: depending on the target level:

                RadTreeNode targetNode = e.TargetNode;
                // Both nodes at level 1 means channels were reordered; the list goes to
                // velriRo.SortChannels.
                if ((targetNode.Level == 1) && (treeViewDragNode.Level == 1))
                {
                    Write2LogViewer(LOG_ENTRY_TYPES.debug1, "Channel List has to be re-sorted!");
                    // The array holds the whole sibling list, not just the moved node, so the
                    // receiver gets the complete new order.
                    string[] channelNameSet = new string[targetNode.Parent.Nodes.Count];
                    int index = 0;
                    foreach (Telerik.WinControls.UI.RadTreeNode node in targetNode.Parent.Nodes)
                    {
                        channelNameSet[index++] = node.Text;
                    }
                    // A false result means the reorder was refused; the user is told in the log
                    // and in a message box.
                    if (velriRo.SortChannels(channelNameSet) == true)
                    {
                    }
                    else
                    {
                        msg = "Sort request was rejected by Background Server!";
                        Write2LogViewer(LOG_ENTRY_TYPES.error, msg);
                        DialogResult res = RadMessageBox.Show(this, msg, "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Devices at level 2 are sorted by their parent channel, found through the
                    // parent node's Tag.
                    if ((targetNode.Level == 2) && (treeViewDragNode.Level == 2))
                    {
                        // The direct cast needs the parent object to be a channel; a null lookup
                        // result is handled in the else branch below.
                        IxroTra.CHFBChannel ch = (IxroTra.CHFBChannel)(GetObjectByID(Convert.ToUInt32(targetNode.Parent.Tag)));
                        if (ch != null)
                        {
                            Write2LogViewer(LOG_ENTRY_TYPES.debug1, "Device List has to be re-sorted!");
                            string[] deviceNameSet = new string[targetNode.Parent.Nodes.Count];
                            int index = 0;
                            foreach (Telerik.WinControls.UI.RadTreeNode node in targetNode.Parent.Nodes)
                            {
                                deviceNameSet[index++] = node.Text;
                            }
                            // The channel receives every device name in its new order.
                            if (ch.SortDevices(deviceNameSet) == true)
                            {
                            }
                            else
                            {
                                msg = "Sort request was rejected by Background Server!";
                                Write2LogViewer(LOG_ENTRY_TYPES.error, msg);
                                DialogResult res = RadMessageBox.Show(this, msg, "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            msg = "Parent Channel not found!";
                            Write2LogViewer(LOG_ENTRY_TYPES.error, msg);
                            DialogResult res = RadMessageBox.Show(this, msg, "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        // Data blocks at level 3 are sorted by their parent device.
                        if ((targetNode.Level == 3) && (treeViewDragNode.Level == 3))
                        {
                            // Same lookup as for devices, one level down: the parent node's Tag
                            // must resolve to a device.
                            IxroTra.CHFBDevice dev = (IxroTra.CHFBDevice)(GetObjectByID(Convert.ToUInt32(targetNode.Parent.Tag)));
                            if (dev != null)
                            {
                                Write2LogViewer(LOG_ENTRY_TYPES.debug1, "Data Block List has to be re-sorted!");
                                string[] dataBlockNameSet = new string[targetNode.Parent.Nodes.Count];
                                int index = 0;
                                foreach (Telerik.WinControls.UI.RadTreeNode node in targetNode.Parent.Nodes)
                                {
                                    dataBlockNameSet[index++] = node.Text;
                                }
                                // The device receives every data block name in its new order.
                                if (dev.SortDataBlocks(dataBlockNameSet) == true)
                                {
                                }
                                else
                                {
                                    msg = "Sort request was rejected by Background Server!";
                                    Write2LogViewer(LOG_ENTRY_TYPES.error, msg);
                                    DialogResult res = RadMessageBox.Show(this, msg, "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                msg = "Parent Device not found!";
                                Write2LogViewer(LOG_ENTRY_TYPES.error, msg);
                                DialogResult res = RadMessageBox.Show(this, msg, "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            RadMessageBox.Show("Drag/Drop function on this level not yet implemented!", "", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in FormMain:treeViewObjects_DragEnded!\nSee Log File for detailed information");
            }
        }
        #region Doc Windows Methods
        /// <summary>
        /// Creates the NDW dialog as document window
        /// if an ndw window does exist already this dialog is brought to front
        /// </summary>
        /// 
        private void ShowDrvConfigDialog(IxroTra.CHFBDrv drvObject)
        {
            try
            {
                // no document found, so add the form to the document manager
                if (formDrvConfig == null || formDrvConfig.IsDisposed)
                {

                    // The form is created once and reused; a disposed instance, for example after
                    // its window was closed, is replaced by a new one.
                    formDrvConfig = new FormDrvConfig(this, errorLogger);

                    // Remove default form border and make it a non top-level child
                    formDrvConfig.FormBorderStyle = FormBorderStyle.None;
                    formDrvConfig.Dock = DockStyle.Fill;
                    // WinForms refuses to add a top-level form to another control's Controls, so
                    // TopLevel must be false before the Add below.
                    formDrvConfig.TopLevel = false;
                    DockWindowDrvConfig.Controls.Add(formDrvConfig);

                    // The handlers are attached only when the form is created, so reusing the form
                    // never subscribes them twice.
                    formDrvConfig.ObjectNameChanged += Object_NameChanged;
                    formDrvConfig.ObjectEnableStateChanged += Object_EnableStateChanged;
                    formDrvConfig.ChildListOrderChanged += ChildListOrderChanged;
                    formDrvConfig.StatisticPanelDisplayStateChanged += StatisticsPanelDisplayStateChanged;
                    formDrvConfig.ReloadDockWindow += ChannelCfgForm_ReloadDockWindow;

                    // The dock window is registered as a document only once, with the new form.
                    dock.AddDocument(DockWindowDrvConfig);

                    formDrvConfig.Tag = 0;
                    // The form is always given the first root node of the tree together with the
                    // driver object.
                    formDrvConfig.InitializeData(drvObject, treeViewObjects.Nodes[0]);
                    formDrvConfig.Show();
                }
                else
                {
                    // A reused form is filled again with the current driver object, so it never
                    // shows older data.
                    formDrvConfig.InitializeData(drvObject, treeViewObjects.Nodes[0]);
                    formDrvConfig.Show();
                }

                // The tab image and activation run on both the create and reuse paths.
                DockWindowDrvConfig.TabStripItem.Image = imageListTreeView_16_16.Images[0];
                // Show and activate the document
                DockWindowDrvConfig.Show();
                DockWindowDrvConfig.BringToFront();
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in Method ShowDrvConfigDialog!\nSee Log File for detailed information");
            }
        }

        #region SymbolForm internal private methods
        /// <summary>
        /// Creates the NDW dialog as document window
        /// if an ndw window does exist already this dialog is brought to front
        /// </summary>
        /// 
        public void ShowDrvSymbolDialog(string tabName, 
                                        IxroTra.CHFBDrv driver,
                                        IxroTra.CHFBObjectBase driverOrChannelOrDevice,
                                        BindingList<IxroTra.CSymTableEntry> symbolTable)
        {
            // Opens one symbol document per tabName: if no dock window has that name, a new window
            // hosting a FormDrvSymbols is created and filled with driver, driverOrChannelOrDevice
            // and symbolTable. If one exists, it is only shown and brought to front, and the
            // arguments are not passed to it again.
            try
            {
                DocumentWindow dockWindowDrvSymbol = null;
                // This local named dock hides the form's dock field, so the field is written as
                // this.dock inside this method.
                DockWindow dock = null;

                // A window is named after tabName, so an existing one is looked up by that name.
                if ((dock = (from X in this.dock.DockWindows where (X.Name == tabName) select X).FirstOrDefault()) == null)
                {
                    // Reached only when no window named tabName exists yet.
                    dockWindowDrvSymbol = new DocumentWindow();

                    // Kept hidden until it is filled; it is shown at the end of the method.
                    dockWindowDrvSymbol.Hide();
                    dockWindowDrvSymbol.Name = tabName;
                    dockWindowDrvSymbol.Text = tabName;

                    FormDrvSymbols driverSymbols = new FormDrvSymbols(this, errorLogger);

                    // Remove default form border and make it a non top-level child
                    driverSymbols.FormBorderStyle = FormBorderStyle.None;
                    driverSymbols.Dock = DockStyle.Fill;
                    driverSymbols.TopLevel = false;

                    dockWindowDrvSymbol.Controls.Add(driverSymbols);
                    this.dock.AddDocument(dockWindowDrvSymbol);

                    // The window's Tag holds its form so that a later call with the same tabName
                    // can get it back.
                    dockWindowDrvSymbol.Tag = driverSymbols;
                    driverSymbols.Tag = 0;

                    // The symbol data is passed only here, when the window is first created.
                    driverSymbols.InitializeData(driver, driverOrChannelOrDevice, symbolTable);
                    driverSymbols.Show();
                }
                else
                {
                    // The as-cast gives null when the Tag is not a FormDrvSymbols.
                    FormDrvSymbols driverSymbols = dock.Tag as FormDrvSymbols;
                    if (driverSymbols != null)
                    {
                    }
                    // Show and activate the document
                    dock.Show();
                    dock.BringToFront();

                }
                // dockWindowDrvSymbol is non-null only on the create path; the reuse path was
                // already shown above.
                if (dockWindowDrvSymbol != null)
                {
                    dockWindowDrvSymbol.TabStripItem.Image = imageListTreeView_16_16.Images[0];
                    // Show and activate the document
                    dockWindowDrvSymbol.Show();
                    dockWindowDrvSymbol.BringToFront();
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in Method ShowDrvSymbolDialog!\nSee Log File for detailed information");
            }
        }
        #endregion

        #endregion


        /// <summary>
        /// Resets the tree to a single root entry; drvObject is not read, and child nodes come
        /// later through the lazy loading in the expand and edit handlers.
        /// </summary>
        private void TreeView_ClearAndLoadRootEntry(IxroTra.CHFBDrv drvObject)
        {
            try
            {
                // Clearing first drops every loaded channel, device and data block node, so no
                // stale entries remain.
                treeViewObjects.Nodes.Clear();
                treeViewObjects.ItemHeight = TREE_VIEW_ITEM_HEIGHT;
                // Create a node 
                RadTreeNode node = treeViewObjects.Nodes.Add(TREE_VIEW_ROOT_NODE_NAME);
                // The root gets its own context menu, separate from the menus used for the object
                // levels.
                node.ContextMenu = ctMenuRoot;
                // Tag 0 is the root's ID, which GetObjectByID resolves in the handlers above like
                // any other Tag.
                node.Tag = 0;
                node.ImageIndex = 0;
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.error, " Exception in Method TreeView_LoadChannelList!\nSee Log File for detailed information");
            }
        }
    }
}
