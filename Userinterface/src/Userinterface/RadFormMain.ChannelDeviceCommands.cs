/*
 * Keeps the channel and device objects of the velriRo model in step with the object tree view and
 * the docked document windows. The add, insert, duplicate and delete methods look up the target by
 * ID with GetObjectByID and ask the model to make the change. Only when the model accepts it do
 * they touch the UI: they close windows, remove dictionary entries and drop tree nodes, or they
 * walk the model list and create nodes for names the tree does not yet hold. Object names are the
 * shared key for document windows, tree nodes and ObjectNameDictionary. Each method returns true
 * unless a check fails, the model refuses or an exception is caught and logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using IxroTra;
using System.Linq.Expressions;

namespace Userinterface
{
    public partial class RadFormMain : Telerik.WinControls.UI.RadForm, IFormUpdate
    {
        /// <summary>
        /// Removes a channel and everything under it. The model removal runs first, and the devices
        /// and data blocks are then unwound from the bottom up: windows are closed and dictionary
        /// entries dropped for each data block, then each device, then the channel. If the ID
        /// belongs to an object that is not a channel, the direct cast throws, the catch logs it
        /// and false is returned.
        /// </summary>
        public bool DeleteChannel(uint channelID)
        {
            // Called from Menu StripFileObjectsDeleteChannel_Click

            Telerik.WinControls.UI.Docking.DockWindow win = null;
            // Starts true and is cleared on each failure path, so true comes back only when the
            // removal went through.
            bool fileChanged = true;

            try
            {
                IxroTra.CHFBChannel channelObject = (IxroTra.CHFBChannel)GetObjectByID(channelID);

                if (channelObject != null)
                {
                    // The model is asked first. If it refuses, the tree, the windows and both
                    // dictionaries are left exactly as they were.
                    if (this.velriRo.RemoveChannel(channelObject))
                    {
                        // Channel entfernen
                        // Close all opened windows from Datablocks and Devices
                        foreach (IxroTra.CHFBDevice deviceObject in channelObject.DeviceList)
                        {
                            foreach (IxroTra.CHFBDataBlock dataBlockObject in deviceObject.DataBlockList)
                            {
                                // Document windows are matched by name, so a window found here is
                                // the editor for this data block. FirstOrDefault closes only the
                                // first match.
                                win = dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == dataBlockObject.Name);

                                if (win != null)
                                {
                                    win.Close();
                                }
                                // The data block is removed from both lookups, by name and by ID
                                // with its object type, so later GetObjectByID or name lookups no
                                // longer return the deleted object.
                                this.velriRo.ObjectNameDictionary.Remove(dataBlockObject.Name);
                                this.velriRo.RemoveObjectFromIdDictionary(dataBlockObject.DrvObjectID, CHFBDrv.ObjectTypes_t.datablock);
                            }
                            // The list is cleared after its foreach has finished. Clearing it
                            // inside the loop would change the collection being enumerated and
                            // throw.
                            deviceObject.DataBlockList.Clear();

                            // Close opened window from Device
                            win = dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == deviceObject.Name);
                            if (win != null)
                            {
                                win.Close();
                            }

                            this.velriRo.ObjectNameDictionary.Remove(deviceObject.Name);
                            this.velriRo.RemoveObjectFromIdDictionary(deviceObject.DrvObjectID, CHFBDrv.ObjectTypes_t.device);


                        }

                        // Cleared only after the outer loop, for the same reason as the data block
                        // lists.
                        channelObject.DeviceList.Clear();

                        // Raises the list-changed notification with the Remove action and this
                        // channel's ID. The two trailing arguments are zero.
                        channelObject.OnObjectListChanged(IxroTra.ObjectListChangedEventArgs.Action.Remove, channelObject.DrvObjectID, 0, 0);

                        // Channel nodes live directly under the first root node, the same
                        // collection AddChannel uses. If the tree has no root node, the indexer
                        // throws and the catch returns false.
                        Telerik.WinControls.UI.RadTreeNode node = this.treeViewObjects.Nodes[0];
                        if (node != null)
                        {
                            // Removes the child node whose key matches the channel name. Its
                            // device and dummy child nodes go with it.
                            node.Nodes.Remove(channelObject.Name);
                        }

                        // Close opened window from Channel
                        win = dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == channelObject.Name);
                        if (win != null)
                        {
                            win.Close();
                        }

                        // The channel's own dictionary entries are dropped only after all of its
                        // children have been handled.
                        this.velriRo.ObjectNameDictionary.Remove(channelObject.Name);
                        this.velriRo.RemoveObjectFromIdDictionary(channelObject.DrvObjectID, CHFBDrv.ObjectTypes_t.channel);

                        // Dropping the channel from ChannelList is the last step, so the loops
                        // above still reach its devices through the object itself.
                        this.velriRo.ChannelList.Remove(channelObject);
                    }
                    else
                    {
                        // The model's last COM result is turned into readable text, then written
                        // to the log viewer and shown to the user.
                        String str = GetVelriRoErrorMessage(this.velriRo.Last_COM_HResult);
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteChannel: Could not delete Channel -> " + str);
                        RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);

                        fileChanged = false;
                    }
                }
                else
                {
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteChannel: Channel Object is invalid");
                    fileChanged = false;
                }



            }
            catch (Exception ex)
            {
                // The full exception goes to the error log file, and only a short pointer to it
                // appears in the log viewer.
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DeleteChannel!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Appends a new channel at the end of the model's ChannelList. If the selected object is a
        /// channel, the new one copies its CommWay. If the selection is anything else or is not
        /// found, CommWay none is used.
        /// </summary>
        public bool AddChannel(uint channelID)
        {
            //  Called from FormMain.cs:Menuitem StripFileAddChannel_Click
            //  and from FormMain.cs:InsertChannelToolStripMenuItem_Click
            //  channelID = ID of the selected object

            bool fileChanged = true;

            // Holds the model's answer. The tree is updated only when it is true.
            bool retVal = false;

            // Index in the tree collection of the last channel already shown, tracked while
            // ChannelList is walked in model order. Example: tree A,B and list A,B,C; after A the
            // index is 0, after B it is 1, so C is inserted at 2. While it stays -1, new nodes are
            // appended instead.
            int addAfterIndex = -1;

            // Chosen from the selected node's level below. A selection at level 2 or deeper leaves
            // it null, and the loop then adds no nodes.
            Telerik.WinControls.UI.RadTreeNodeCollection treeViewNodes = null;

            try
            {
                IxroTra.CHFBObjectBase selected_object = this.GetObjectByID(channelID);
                if (selected_object != null)
                {
                    if (selected_object is CHFBChannel)
                    {
                        // First way
                        retVal = this.velriRo.AddChannel(((CHFBChannel)selected_object).CommWay, IxroTra.CHFBObjectBase.Add_Positions.end, 0);
                    }
                    else
                    {
                        // Other way
                        retVal = this.velriRo.AddChannel(CHFBChannel.CommWay_t.none, IxroTra.CHFBObjectBase.Add_Positions.end, 0);
                    }
                }
                else
                {
                    // First way
                    retVal = this.velriRo.AddChannel(CHFBChannel.CommWay_t.none, IxroTra.CHFBObjectBase.Add_Positions.end, 0);
                }

                // Has it been successfull?
                if (retVal)
                {
                    // Find channels node
                    if (this.treeViewObjects.SelectedNode == null)
                    {
                        // Neues Item unter Channels anhängen
                        treeViewNodes = this.treeViewObjects.Nodes[0].Nodes;
                    }
                    else if (this.treeViewObjects.SelectedNode.Level == 0)
                    {
                        // The root is selected, so the new channel goes into the channel
                        // collection under it.
                        treeViewNodes = this.treeViewObjects.Nodes[0].Nodes;
                    }
                    else if (this.treeViewObjects.SelectedNode.Level == 1)
                    {
                        // A channel is selected, so its siblings are the channel collection.
                        treeViewNodes = this.treeViewObjects.SelectedNode.Parent.Nodes;
                    }

                    // Add Objects to tree view
                    foreach (CHFBChannel channel in this.velriRo.ChannelList)
                    {
                        // Channel not in channel list
                        if (treeViewNodes != null)
                        {
                            // Node keys are channel names. A channel whose name is already in the
                            // collection counts as shown, and only its position is recorded.
                            if (!(treeViewNodes.Contains(channel.Name)))
                            {
                                Telerik.WinControls.UI.RadTreeNode treeNode = new Telerik.WinControls.UI.RadTreeNode(channel.Name);
                                // The tag holds the driver object ID. Tree lookups by tag, such as
                                // GetTreeNodeByTag, use it to map a node back to its object.
                                treeNode.Tag = channel.DrvObjectID;
                                channel.GetPropertyValue<short>(() => channel.EnabledNum);
                                // Image index 1 is used for channel nodes; devices use 2.
                                treeNode.ImageIndex = 1;
                                // The channel context menu is attached here, as it is in
                                // InsertChannel and DuplicateChannel.
                                treeNode.ContextMenu = this.ctMenuChannel;

                                if (addAfterIndex == -1)
                                {
                                    treeViewNodes.Add(treeNode);
                                }
                                else
                                {
                                    // Add theChannel with same parents after selected channel
                                    treeViewNodes.Insert(addAfterIndex + 1, treeNode);
                                }

                                // The newly added node becomes the selection and is opened through
                                // TreeViewNode_EditSelected with the flag false.
                                this.treeViewObjects.SelectedNode = treeNode;
                                TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);

                                // Add dummy leaf
                                Telerik.WinControls.UI.RadTreeNode treeNode2 = new Telerik.WinControls.UI.RadTreeNode("");
                                // An empty child node gives the new channel an entry beneath it.
                                // Tag -1 tells it apart from real nodes, whose tags hold driver
                                // object IDs.
                                treeNode2.Tag = -1;
                                treeNode.Nodes.Add(treeNode2);
                            }
                            else
                            {
                                // Records where this existing channel sits, so the next new
                                // channel in model order is inserted right after it.
                                addAfterIndex = treeViewNodes.IndexOf(channel.Name);
                            }
                        }
                    }
                }
                else
                {
                    // The model refused the add. Its last COM result is reported in the log and in
                    // a message box, and false is returned.
                    String str = GetVelriRoErrorMessage(this.velriRo.Last_COM_HResult);
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Could not add Channel -> " + str);
                    RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                    fileChanged = false;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:AddChannel!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Adds a channel at insertPos relative to an existing channel, passing that channel's
        /// Handle to the model. The new node goes into the tree collection that holds the reference
        /// channel's node. Unlike AddChannel, no empty child node is added.
        /// </summary>
        public bool InsertChannel(CHFBObjectBase.Add_Positions insertPos, uint insertPosChannelID)
        {
            bool fileChanged = true;
            // Same role as in AddChannel, except that a new channel found while it is still -1 is
            // inserted at index 0, not appended. Example: tree A,B and list X,A,B, so X goes to
            // index 0.
            int addAfterIndex = -1;

            try
            {
                IxroTra.CHFBObjectBase insertPosChannel = this.GetObjectByID(insertPosChannelID);
                // Both the model and the reference object must exist. Otherwise nothing changes
                // and false is returned.
                if ((this.velriRo != null) && (insertPosChannel != null))
                {
                    if (this.velriRo.AddChannel(CHFBChannel.CommWay_t.none, insertPos, insertPosChannel.Handle))
                    {
                        // The reference channel's node is found by its driver object ID, and its
                        // parent's children are the sibling collection the new node joins.
                        Telerik.WinControls.UI.RadTreeNodeCollection treeViewNodes = this.GetTreeNodeByTag(this.treeViewObjects.Nodes, insertPosChannel.DrvObjectID).Parent.Nodes;

                        // Add Objects to tree view
                        foreach (CHFBChannel channel in this.velriRo.ChannelList)
                        {
                            // Channel not in channel list
                            if (!(treeViewNodes.Contains(channel.Name)))
                            {
                                Telerik.WinControls.UI.RadTreeNode treeNode = new Telerik.WinControls.UI.RadTreeNode(channel.Name);
                                treeNode.Tag = channel.DrvObjectID;
                                channel.GetPropertyValue<short>(() => channel.EnabledNum);
                                treeNode.ImageIndex = 1;
                                treeNode.ContextMenu = this.ctMenuChannel;
                                // Always inserts at addAfterIndex + 1. Example: tree A,B and list
                                // A,X,B; after A the index is 0, so X lands at 1, between A and B.
                                treeViewNodes.Insert(addAfterIndex + 1, treeNode);

                                this.treeViewObjects.SelectedNode = treeNode;
                                TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                            }
                            else
                            {
                                addAfterIndex = treeViewNodes.IndexOf(channel.Name);
                            }
                        }
                    }
                    else
                    {
                        // The insert was refused. The model's last COM result is reported in the
                        // log and shown to the user.
                        String str = GetVelriRoErrorMessage(this.velriRo.Last_COM_HResult);
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:InsertChannel: Could not insert Channel -> " + str);
                        RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        fileChanged = false;
                    }

                }
                else
                {
                    // Reached when velriRo is null or the reference ID resolves to nothing.
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:InsertChannel: Drv Object and/or Channel Object is invalid");
                    fileChanged = false;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:InsertChannel!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Asks the model to copy a channel, with its devices and data blocks when withChilds is
        /// true. Each channel name missing from the sibling collection of the source's node then
        /// gets a node. A non-channel ID makes the cast throw, which the catch turns into false.
        /// </summary>
        public bool DuplicateChannel(uint channelID, bool withChilds)
        {
            //  Called from FormMain.cs:Menuitem StripFileObjectsDuplicateChannel_Click
            //  channelID = ID of the channel to duplicate
            //  withChilds = Duplicate Channel with its Devices and Datablocks
            int addAfterIndex = -1;
            // Cleared on every failure path. True means the model made the copy.
            bool fileChanged = true;

            try
            {
                IxroTra.CHFBChannel channelObject = (IxroTra.CHFBChannel)GetObjectByID(channelID);
                if (channelObject != null)
                {
                    if (this.velriRo.DuplicateChannel(channelObject, withChilds))
                    {
                        // The new node joins the same sibling collection as the source channel's
                        // node, found by its driver object ID.
                        Telerik.WinControls.UI.RadTreeNodeCollection treeViewNodes = this.GetTreeNodeByTag(this.treeViewObjects.Nodes, channelObject.DrvObjectID).Parent.Nodes;

                        // Add Objects to tree view
                        foreach (CHFBChannel channel in this.velriRo.ChannelList)
                        {
                            // Channel not in Treenode channel list
                            if (!(treeViewNodes.Contains(channel.Name)))
                            {
                                Telerik.WinControls.UI.RadTreeNode treeNode = new Telerik.WinControls.UI.RadTreeNode(channel.Name);
                                treeNode.Tag = channel.DrvObjectID;
                                channel.GetPropertyValue<short>(() => channel.EnabledNum);
                                treeNode.ImageIndex = 1;
                                treeNode.ContextMenu = this.ctMenuChannel;
                                // A new channel found before any existing one is appended.
                                // Otherwise it goes right after the last existing channel passed
                                // in model order.
                                if (addAfterIndex == -1)
                                {
                                    treeViewNodes.Add(treeNode);
                                }
                                else
                                {
                                    treeViewNodes.Insert(addAfterIndex + 1, treeNode);
                                }

                                // The empty child node is added only when children were copied and
                                // the new channel really has devices. A bare copy gets a childless
                                // node.
                                if ((withChilds == true) && (channel.DeviceCount > 0))
                                {
                                    // Add dummy leaf
                                    Telerik.WinControls.UI.RadTreeNode treeNode2 = new Telerik.WinControls.UI.RadTreeNode("");
                                    treeNode2.Tag = -1;
                                    treeNode.Nodes.Add(treeNode2);
                                }

                                this.treeViewObjects.SelectedNode = treeNode;
                                TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                            }
                            else
                            {
                                // Tracks the position of channels already shown, so the copy is
                                // placed right after its predecessor in ChannelList.
                                addAfterIndex = treeViewNodes.IndexOf(channel.Name);
                            }
                        }
                    }
                    else
                    {
                        // The duplicate was refused. The velriRo COM result is logged and shown,
                        // and false is returned.
                        String str = GetVelriRoErrorMessage(this.velriRo.Last_COM_HResult);
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DuplicateChannel: Could not duplicate Channel -> " + str);
                        RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        fileChanged = false;
                    }
                }
                else
                {
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DuplicateChannel: Channel and/or Channel Object is invalid");
                    fileChanged = false;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DuplicateChannel!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Selects the tree node whose name matches the object's name and opens it through
        /// TreeViewNode_EditSelected. Any object type with a name works. An unknown ID or a name
        /// with no node does nothing and still returns true; only an exception gives false.
        /// </summary>
        public bool EditDevice(uint objectID)
        {
            bool fileChanged = true;

            try
            {
                IxroTra.CHFBObjectBase objectObject = this.GetObjectByID(objectID);
                if (objectObject != null)
                {
                    Telerik.WinControls.UI.RadTreeNode node = this.treeViewObjects.Find(objectObject.Name);
                    if (node != null)
                    {
                        this.treeViewObjects.SelectedNode = node;
                        TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                    }
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:EditDevice!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Removes one device from its channel. The device's channel is looked up again by its
        /// driver object ID, and that channel's RemoveDevice must succeed before any UI cleanup.
        /// Data block windows and dictionary entries go first, then the device's window, tree node,
        /// notification, dictionary entries and list entry.
        /// </summary>
        public bool DeleteDevice(uint deviceID)
        {
            //      deviceObject = SOLNENIADevice object
            //      channelObject = SOLNENIAChannel Object
            //      dataBlockObject = SOLNENIADataBlock object

            Telerik.WinControls.UI.Docking.DockWindow win = null;
            bool fileChanged = true;

            try
            {
                // A non-device ID makes this cast throw. The catch logs it and false is returned.
                IxroTra.CHFBDevice deviceObject = (IxroTra.CHFBDevice)GetObjectByID(deviceID);

                if ((deviceObject != null) && (deviceObject.Channel != null) && (deviceObject.Channel != null))
                {
                    // The channel is re-resolved by ID, so the dictionary copy is the one that
                    // gets modified. A channel missing from the dictionary ends in the branch
                    // below with false.
                    IxroTra.CHFBChannel channelObject = (IxroTra.CHFBChannel)GetObjectByID(deviceObject.Channel.DrvObjectID);
                    if (channelObject != null)
                    {

                        // Removal in the model comes first. If the channel refuses, no window,
                        // node or dictionary entry is touched.
                        if (channelObject.RemoveDevice(deviceObject))
                        {
                            // Close alle zum device gehörende Fenster
                            // Close all opened windows form Datablocks      

                            foreach (IxroTra.CHFBDataBlock dataBlockObject in deviceObject.DataBlockList)
                            {
                                // Each data block's editor window is found by name and closed
                                // before the block's dictionary entries are dropped.
                                win = dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == dataBlockObject.Name);

                                if (win != null)
                                {
                                    win.Close();
                                }

                                this.velriRo.ObjectNameDictionary.Remove(dataBlockObject.Name);
                                this.velriRo.RemoveObjectFromIdDictionary(dataBlockObject.DrvObjectID, CHFBDrv.ObjectTypes_t.datablock);
                            }

                            // Cleared after the loop, because clearing it inside the foreach would
                            // change the list being enumerated.
                            deviceObject.DataBlockList.Clear();

                            // Close all opened windows from Device
                            win = dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == deviceObject.Name);
                            if (win != null)
                            {
                                win.Close();
                            }

                            // The channel node is found by name, and the device node is removed
                            // from its children, also by name.
                            Telerik.WinControls.UI.RadTreeNode node = this.treeViewObjects.Find(channelObject.Name);
                            if (node != null)
                            {
                                node.Nodes.Remove(deviceObject.Name);
                            }

                            // The list-changed notification is raised on the channel, not the
                            // model, and carries the device's ID.
                            channelObject.OnObjectListChanged(IxroTra.ObjectListChangedEventArgs.Action.Remove, deviceObject.DrvObjectID, 0, 0);

                            this.velriRo.ObjectNameDictionary.Remove(deviceObject.Name);
                            this.velriRo.RemoveObjectFromIdDictionary(deviceObject.DrvObjectID, CHFBDrv.ObjectTypes_t.device);

                            // The device leaves the channel's DeviceList last, after its lookups
                            // and UI have been cleaned up.
                            channelObject.DeviceList.Remove(deviceObject);
                        }
                        else
                        {
                            // On refusal the error text comes from the channel's COM result, not
                            // from velriRo.
                            String str = GetVelriRoErrorMessage(channelObject.Last_COM_HResult);
                            this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteDevice: Could not delete Devices -> " + str);
                            RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                            fileChanged = false;
                        }

                    }
                    else
                    {
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteDevice: Channel Object is invalid");
                        fileChanged = false;
                    }
                }
                else
                {
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteDevice: Device and/or Channel Object is invalid");
                    fileChanged = false;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DeleteDevice!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Appends a device to the end of the channel's DeviceList, then walks that list and adds a
        /// node for each device name the target collection lacks. Device nodes use image index 2
        /// and the device context menu and get no empty child node.
        /// </summary>
        public bool AddDevice(uint channelID)
        {
            // Called from Menu StripFileObjectsAddDevice_Click
            // channelObject = SOLNENIAChannel Object
            bool fileChanged = true;
            // Index of the last device already in the tree, used to place a new device right after
            // its predecessor. While it is -1, new nodes are appended.
            int addAfterIndex = -1;

            // Picked by selection level below. A selection at level 0, or deeper than 2, leaves it
            // null, and no node is added even though the model changed.
            Telerik.WinControls.UI.RadTreeNodeCollection treeViewNodes = null;

            try
            {
                IxroTra.CHFBChannel channelObject = (IxroTra.CHFBChannel)GetObjectByID(channelID);
                if (channelObject != null)
                {
                    if (channelObject.AddDevice(IxroTra.CHFBObjectBase.Add_Positions.end, 0))
                    {
                        // Find channels node
                        if (this.treeViewObjects.SelectedNode == null)
                        {
                            // Neuen Device unter Channel anhängen
                            treeViewNodes = this.treeViewObjects.Find(channelObject.Name).Nodes;
                        }
                        else if (this.treeViewObjects.SelectedNode.Level == 1)
                        {
                            // A channel is selected, so its children are the device collection.
                            treeViewNodes = this.treeViewObjects.SelectedNode.Nodes;
                        }
                        else if (this.treeViewObjects.SelectedNode.Level == 2)
                        {
                            // A device is selected, so its parent's children are the device
                            // collection.
                            treeViewNodes = this.treeViewObjects.SelectedNode.Parent.Nodes;
                        }

                        // Add Objects to tree view
                        foreach (CHFBDevice device in channelObject.DeviceList)
                        {
                            // Device not in device list
                            if (treeViewNodes != null)
                            {
                                if (!(treeViewNodes.Contains(device.Name)))
                                {
                                    Telerik.WinControls.UI.RadTreeNode treeNode2 = new Telerik.WinControls.UI.RadTreeNode(device.Name);
                                    treeNode2.Tag = device.DrvObjectID;
                                    device.GetPropertyValue<short>(() => device.EnabledNum);
                                    treeNode2.ImageIndex = 2;
                                    treeNode2.ContextMenu = this.ctMenuDevice;

                                    if (addAfterIndex == -1)
                                    {
                                        treeViewNodes.Add(treeNode2);
                                    }
                                    else
                                    {
                                        // Add the Device with same parents after selected device
                                        treeViewNodes.Insert(addAfterIndex + 1, treeNode2);
                                    }

                                    this.treeViewObjects.SelectedNode = treeNode2;
                                    TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                                }
                                else
                                {
                                    // The device is already shown, so its position is recorded for
                                    // placing the next new device.
                                    addAfterIndex = treeViewNodes.IndexOf(device.Name);
                                }
                            }
                        }

                    }
                    else
                    {
                        // The add was refused. Only a message box is shown here, with the text
                        // from the channel's COM result.
                        String str = GetVelriRoErrorMessage(channelObject.Last_COM_HResult);
                        RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        fileChanged = false;

                    }
                }
                else
                {
                    // Reached when channelID resolves to nothing.
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:AddDevice: Channel Object is invalid");
                    fileChanged = false;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in Method AddDevice!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }

        /// <summary>
        /// Adds a device at insertPos relative to an existing device, passing that device's Handle
        /// to the channel's AddDevice. The new node joins the reference device's sibling
        /// collection. Invalid IDs or a non-channel object return false without a log entry.
        /// </summary>
        public bool InsertDevice(CHFBObjectBase.Add_Positions insertPos, uint channelID, uint insertPosDeviceID)
        {
            bool fileChanged = true;
            // Starts at -1, so a new device that comes first in DeviceList is inserted at index 0.
            // Later ones go right after the last existing device passed.
            int addAfterIndex = -1;

            try
            {
                IxroTra.CHFBObjectBase channelObject = this.GetObjectByID(channelID);
                IxroTra.CHFBObjectBase insertPosDevice = this.GetObjectByID(insertPosDeviceID);

                if ((channelObject != null) && (insertPosDevice != null))
                {
                    // A type test is used instead of a cast, so a non-channel ID returns false
                    // rather than throwing.
                    if (channelObject is CHFBChannel)
                    {
                        if ((channelObject as CHFBChannel).AddDevice(insertPos, insertPosDevice.Handle))
                        {
                            // The reference device's node is found by its driver object ID. Its
                            // parent's children are where the new device node is inserted.
                            Telerik.WinControls.UI.RadTreeNodeCollection treeViewNodes = this.GetTreeNodeByTag(this.treeViewObjects.Nodes, insertPosDevice.DrvObjectID).Parent.Nodes;

                            // Add Objects to tree view
                            foreach (CHFBDevice device in (channelObject as CHFBChannel).DeviceList)
                            {
                                // Device not in device list
                                if (!(treeViewNodes.Contains(device.Name)))
                                {
                                    Telerik.WinControls.UI.RadTreeNode treeNode = new Telerik.WinControls.UI.RadTreeNode(device.Name);
                                    treeNode.Tag = device.DrvObjectID;
                                    device.GetPropertyValue<short>(() => device.EnabledNum);
                                    treeNode.ImageIndex = 2;
                                    treeNode.ContextMenu = this.ctMenuDevice;
                                    // Example: tree D1,D2 and list D1,N,D2; after D1 the index is
                                    // 0, so N is inserted at 1.
                                    treeViewNodes.Insert(addAfterIndex + 1, treeNode);

                                    this.treeViewObjects.SelectedNode = treeNode;
                                    TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                                }
                                else
                                {
                                    addAfterIndex = treeViewNodes.IndexOf(device.Name);
                                }
                            }
                        }
                        else
                        {
                            // The insert was refused. The channel's COM result is shown to the
                            // user and false is returned.
                            String str = GetVelriRoErrorMessage(channelObject.Last_COM_HResult);
                            RadMessageBox.Show(this, str, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                            fileChanged = false;
                        }
                    }
                    else
                    {
                        // The channelID does not refer to a channel, so the method returns false
                        // without touching the model.
                        fileChanged = false;
                    }
                }
                else
                {
                    // One or both IDs resolve to nothing, and false is returned with no further
                    // action.
                    fileChanged = false;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:InsertDevice!\nSee Log File for detailed information");
                fileChanged = false;
            }

            return (fileChanged);
        }
    }  
}
