/*
 * Carries out structural edits on the object tree: duplicating devices, adding, inserting,
 * duplicating and deleting data blocks, and routing tree context menu and ribbon commands to them.
 * Each public method resolves driver objects by ID through GetObjectByID and asks the parent
 * driver object (channel or device) to make the change. It then walks that parent's list in order
 * and creates tree nodes only for names not yet in the tree, placing each after the last sibling
 * that already existed. Tree level picks the object kind (1 channel, 2 device, 3 data block) and
 * each node's Tag holds the object's DrvObjectID. Driver failures show a message box built from
 * the last COM HRESULT, other failures are logged, and the methods return false instead of
 * throwing.
 */
using IxroTra;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/* Namespace ------------------------------------------------------------------*/
namespace Userinterface
{
    public partial class RadFormMain : RadForm, IFormUpdate
    {
        /* callback functions (delegates) initiated from controls outside this forms parent class ------------*/
        #region callback handler for events originated in sub forms ===========
        /// <summary>
        /// Duplicate device 
        /// </summary>
        /// <param name="deviceID">device instance ID</param>
        /// <param name="withChilds">TRUE to duplicate a device including all underlying objects</param>
        /// <returns>TRUE on success, FALSE otherwise</returns>
        public Boolean DuplicateDevice(UInt32 deviceID, Boolean withChilds)
        {
            DockWindow dockWin = null;
            // Position, within the channel's child nodes, of the last device in DeviceList order
            // that already had a node; -1 while none has been seen, which makes new nodes go to
            // the end. Example: nodes [A, B, C] and DeviceList [A, B, Bcopy, C]. A sets 0, B sets
            // 1, Bcopy is inserted at 2, and C then sets 3.
            Int32 deviceIndex = -1;
            // Starts as success; each failure branch and the catch block set it to false, so the
            // single return at the end reports the outcome.
            Boolean retVal = true;

            // Any exception is turned into a false return, including an InvalidCastException from
            // the hard casts when an ID resolves to an object of another type.
            try
            {
                // get device 
                CHFBDevice device = (CHFBDevice)GetObjectByID(deviceID);
                // Both the device and its channel reference must be present. The channel is then
                // resolved again through GetObjectByID from its DrvObjectID instead of being used
                // through device.Channel directly.
                if ((device != null) && (device.Channel != null) && (device.Channel != null))
                {
                    // get channel
                    CHFBChannel channel = (CHFBChannel)GetObjectByID(device.Channel.DrvObjectID);
                    if (channel != null)
                    {
                        // add device
                        if (channel.DuplicateDevice(device, withChilds))
                        {
                            // get treenode collection of underlying device (i. e. channel) node for later insert of new device
                            RadTreeNodeCollection channelChildNodes = this.GetTreeNodeByTag(this.treeViewObjects.Nodes, device.DrvObjectID).Parent.Nodes;

                            // check all devices
                            foreach (CHFBDevice c1 in channel.DeviceList)
                            {
                                // check if device already exists in device tree view
                                if (!channelChildNodes.Contains(c1.Name))
                                {
                                    // create new device tree node
                                    RadTreeNode deviceNode = new RadTreeNode(c1.Name);
                                    // The Tag carries the driver object ID; the menu handlers read
                                    // it back with Convert.ToUInt32 to address the object.
                                    deviceNode.Tag = c1.DrvObjectID;

                                    // get image index
                                    c1.GetPropertyValue(() => c1.EnabledNum);

                                    // Device nodes get image index 2 in this file, data block
                                    // nodes get 3.
                                    deviceNode.ImageIndex = 2;
                                    // The device context menu makes the new node offer the same
                                    // level-2 commands as the other device nodes.
                                    deviceNode.ContextMenu = ctMenuDevice;

                                    // insert at proper position
                                    if (deviceIndex == -1)
                                    {
                                        // No device of this channel was found in the tree before
                                        // this one, so the node is appended after all existing
                                        // children.
                                        channelChildNodes.Add(deviceNode);
                                    }
                                    else
                                    {
                                        // Placing the node directly after the last device that
                                        // already existed keeps the tree order the same as the
                                        // channel's DeviceList order.
                                        channelChildNodes.Insert(deviceIndex + 1, deviceNode);
                                    }

                                    // A placeholder is added only when the copy was made with its
                                    // children and actually owns data blocks.
                                    if ((withChilds) && (c1.DataBlockCount > 0))
                                    {
                                        // show underlying data blocks ...
                                        RadTreeNode dummyNode = new RadTreeNode("");
                                        // This empty child tagged -1 only gives the device node a
                                        // child, so it shows as expandable. No data block nodes
                                        // are created in this method.
                                        dummyNode.Tag = (int)-1;
                                        deviceNode.Nodes.Add(dummyNode);
                                    }

                                    // jump to new node
                                    this.treeViewObjects.SelectedNode = deviceNode;

                                    // Opens the new node through TreeViewNode_EditSelected, the
                                    // same path the Edit context menu command uses. The selection
                                    // moves to each created node in turn, so the last one stays
                                    // selected.
                                    this.TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                                }
                                else
                                {
                                    // The lookup is by node text, so the tree and DeviceList are
                                    // matched by name only. Two devices with the same name under
                                    // one channel would count as one node.
                                    deviceIndex = channelChildNodes.IndexOf(c1.Name);
                                }
                            }
                        }
                        else
                        {
                            // error ...
                            String errMsg = GetVelriRoErrorMessage(channel.Last_COM_HResult);
                            // The text comes from the channel's Last_COM_HResult after its
                            // DuplicateDevice call reported failure. The box is modal and owned by
                            // this form.
                            RadMessageBox.Show(this, errMsg, "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            retVal = false;
                        }
                    }
                    else
                    {
                        // An unresolvable channel is only written to the log viewer; the user gets
                        // no message box for it.
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DuplicateDevice: Channel Object is invalid");
                        retVal = false;
                    }
                }
                else
                {
                    // Covers a missing device as well as a device without a channel reference.
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DuplicateDevice: Device and/or Channel Object is invalid");
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                // The full exception goes to errorLogger, and only a short pointer to it is shown
                // in the log viewer.
                errorLogger.LogException(e, string.Empty);

                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DuplicateDevice!\nSee Log File for detailed information");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Edit Data Block 
        /// </summary>
        /// <param name="objectID">DrvObjectID in data block tag</param>
        /// <returns>TRUE on success, FALSE otherwise</returns>
        public Boolean EditDataBlock(UInt32 objectID)
        {
            Boolean retVal = true;

            try
            {
                // The object is resolved only to learn its Name, which is then used to find the
                // tree node.
                CHFBObjectBase currentObject = GetObjectByID(objectID);

                // If the ID is unknown, or no node carries that name, nothing is opened and the
                // method still returns true.
                if (currentObject != null)
                {
                    // The node is found by the object's name, not by its Tag, so this depends on
                    // the node text matching the object name.
                    RadTreeNode treeNode = this.treeViewObjects.Find(currentObject.Name);
                    if (treeNode != null)
                    {
                        this.treeViewObjects.SelectedNode = treeNode;
                        // Selecting the node first keeps the tree selection in step with the
                        // editor that TreeViewNode_EditSelected opens for it.
                        this.TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                    }
                }
            }
            catch (Exception e)
            {
                errorLogger.LogException(e, string.Empty);

                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:EditDataBlock!\nSee Log File for detailed information");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Delete Data Block 
        /// </summary>
        /// <param name="dataBlockID">data block instance ID</param>
        /// <returns>TRUE on success, FALSE otherwise</returns>
        public Boolean DeleteDataBlock(UInt32 dataBlockID)
        {
            DockWindow dockWin = null;
            // Starts as success; only the failure branches and the catch block set it to false.
            Boolean retVal = true;

            // Any exception, including a failed cast when the ID is not a data block, ends in a
            // false return.
            try
            {
                // get data block
                CHFBDataBlock dataBlockObject = (CHFBDataBlock)GetObjectByID(dataBlockID);
                // The data block must exist and have a device reference, because removal is asked
                // of the owning device.
                if ((dataBlockObject != null) && (dataBlockObject.Device != null) && (dataBlockObject.Device != null))
                {
                    // get device
                    CHFBDevice device = (CHFBDevice)GetObjectByID(dataBlockObject.Device.DrvObjectID);
                    // The owning device is resolved again by its DrvObjectID through
                    // GetObjectByID.
                    if (device != null)
                    {
                        // remove data block
                        if (device.RemoveDataBlock(dataBlockObject))
                        {
                            // remove data block tree node
                            RadTreeNode deviceTreeNode = this.treeViewObjects.Find(device.Name);
                            // The device node is located by name. If it is not found, the driver
                            // removal has already happened and only the tree stays unchanged.
                            if (deviceTreeNode != null)
                            {
                                // Removes the data block's child node by name from the device
                                // node.
                                deviceTreeNode.Nodes.Remove(dataBlockObject.Name);
                            }

                            // close all open data block windows
                            dockWin = this.dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == dataBlockObject.Name);
                            // FirstOrDefault closes at most one document window: the first whose
                            // Name equals the data block's name. This happens before the block is
                            // taken out of device.DataBlockList in the following step.
                            if (dockWin != null)
                            {
                                dockWin.Close();
                            }

                            // delete data block
                            device.DataBlockList.Remove(dataBlockObject);
                        }
                        else
                        {
                            // error ...
                            String errMsg = GetVelriRoErrorMessage(device.Last_COM_HResult);
                            // The error text comes from the device's Last_COM_HResult after
                            // RemoveDataBlock returned false. The tree and windows are left
                            // untouched in that case.
                            RadMessageBox.Show(this, errMsg, "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            retVal = false;
                        }
                    }
                    else
                    {
                        // Reached when the device ID stored in the data block cannot be resolved.
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteDataBlock: Device Object is invalid");
                        retVal = false;
                    }
                }
                else
                {
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DeleteDataBlock: Data Block and/or Device Object is invalid");
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                errorLogger.LogException(e, string.Empty);
                // Same pattern as the other handlers: the full detail goes to the log file, and a
                // short note goes to the viewer.
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DeleteDataBlock!\nSee Log File for detailed information");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Duplicate data block 
        /// </summary>
        /// <param name="dataBlockID">data block instance ID</param>
        /// <returns>TRUE on success, FALSE otherwise</returns>
        public Boolean DuplicateDataBlock(UInt32 dataBlockID)
        {
            // Index of the last data block, in DataBlockList order, that already had a node under
            // the device. -1 means no such block has been seen and new nodes are appended.
            // Example: nodes [D1, D2] and list [D1, D1copy, D2]. D1 sets 0, D1copy is inserted at
            // 1, and D2 sets 2.
            Int32 dataBlockIndex = -1;
            Boolean retVal = true;

            try
            {
                // get data block
                CHFBDataBlock dataBlockObject = (CHFBDataBlock)GetObjectByID(dataBlockID);
                // The source data block and its device reference must both be present before the
                // device is asked to copy it.
                if ((dataBlockObject != null) && (dataBlockObject.Device != null) && (dataBlockObject.Device != null))
                {
                    // get device
                    CHFBDevice device = (CHFBDevice)GetObjectByID(dataBlockObject.Device.DrvObjectID);
                    // The owning device is resolved by ID so its DuplicateDataBlock and
                    // DataBlockList can be used.
                    if (device != null)
                    {
                        // duplicate data block
                        if (device.DuplicateDataBlock(dataBlockObject))
                        {
                            // get treenode collection of underlying device for later insert of new data block
                            RadTreeNodeCollection deviceChildNodes = this.GetTreeNodeByTag(this.treeViewObjects.Nodes, dataBlockObject.DrvObjectID).Parent.Nodes;

                            // check all data block
                            foreach (CHFBDataBlock dataBlock in device.DataBlockList)
                            {
                                // check if data block already exists in data block tree view
                                if (!deviceChildNodes.Contains(dataBlock.Name))
                                {
                                    // create new data block tree node
                                    RadTreeNode dataBlockNode = new RadTreeNode(dataBlock.Name);
                                    // Storing the driver ID in the Tag lets later menu commands on
                                    // this node address the copy.
                                    dataBlockNode.Tag = dataBlock.DrvObjectID;

                                    // get image index
                                    dataBlock.GetPropertyValue(() => dataBlock.EnabledNum);

                                    // Image index 3 is the one used for data block nodes
                                    // throughout this file.
                                    dataBlockNode.ImageIndex = 3;
                                    // The data block context menu gives the new node the level-3
                                    // commands.
                                    dataBlockNode.ContextMenu = ctMenuDataBlock;

                                    // insert at proper position
                                    if (dataBlockIndex == -1)
                                    {
                                        // No block of this device was in the tree before this one,
                                        // so the node goes to the end of the device's children.
                                        deviceChildNodes.Add(dataBlockNode);
                                    }
                                    else
                                    {
                                        // Putting the copy right after the last existing block
                                        // keeps the tree order the same as DataBlockList.
                                        deviceChildNodes.Insert(dataBlockIndex + 1, dataBlockNode);
                                    }

                                    // jump to new node
                                    this.treeViewObjects.SelectedNode = dataBlockNode;
                                    
                                    // Every newly created block is selected and opened in turn, so
                                    // the last one stays selected in the tree.
                                    this.TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                                }
                                else
                                {
                                    // Matching is by node text, so data block names are expected
                                    // to be unique under one device.
                                    dataBlockIndex = deviceChildNodes.IndexOf(dataBlock.Name);
                                }
                            }
                        }
                        else
                        {
                            // error ...
                            String errMsg = GetVelriRoErrorMessage(device.Last_COM_HResult);
                            // After a failed DuplicateDataBlock the device's Last_COM_HResult is
                            // turned into text for the user, and the tree is not changed.
                            RadMessageBox.Show(this, errMsg, "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            retVal = false;
                        }
                    }
                    else
                    {
                        // Reached when the device ID held by the data block does not resolve to an
                        // object.
                        this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DuplicateDataBlock: Device Object is invalid");
                        retVal = false;
                    }
                }
                else
                {
                    this.Write2LogViewer(LOG_ENTRY_TYPES.error, " FormMain:DuplicateDataBlock: Data Block and/or Device Object is invalid");
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                // Logs the exception in detail and sets the false return, so the menu handler does
                // not see the exception.
                errorLogger.LogException(e, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:DuplicateDataBlock!\nSee Log File for detailed information");
                retVal = false;
            }

            return retVal;
        }
     
        /// <summary>
        /// Add a new data block to an existing device
        /// </summary>
        /// <returns>TRUE on success, FALSE otherwise</returns>
        public Boolean AddDataBlock(UInt32 deviceID)
        {
            Boolean retVal = true;
            // Same insertion rule as in the duplicate methods. Because the new block is appended
            // at the end by the driver, all older blocks are usually found first. Example: nodes
            // [D1, D2] and list [D1, D2, D3]. The index ends at 1, and D3 is inserted at 2.
            Int32 insertDataBlockIndex = -1;
            // Stays null when the current selection is neither a device nor a data block node, and
            // then no tree node is created.
            RadTreeNodeCollection deviceChildNodes = null;

            try
            {
                // Kept as the base type and checked with 'is' below, so an ID of another kind
                // gives false without an exception.
                CHFBObjectBase device = GetObjectByID(deviceID);
                if (device != null)
                {
                    if (device is CHFBDevice)
                    {
                        // The driver always appends the new block at the end of the device. The
                        // position argument 0 does not matter for end.
                        if ((device as CHFBDevice).AddDataBlock(CHFBObjectBase.Add_Positions.end, 0))
                        {
                            // get new data block node collection
                            if (this.treeViewObjects.SelectedNode == null)
                            {
                                // With no selection, the device node is found by name. If Find
                                // returns null, reading Nodes throws and the catch block turns it
                                // into false.
                                deviceChildNodes = this.treeViewObjects.Find(device.Name).Nodes;
                            }
                            else
                            {
                                // where was device added ?
                                if (this.treeViewObjects.SelectedNode.Level == 2)
                                {
                                    // at selected device
                                    deviceChildNodes = this.treeViewObjects.SelectedNode.Nodes;
                                }
                                else if (this.treeViewObjects.SelectedNode.Level == 3)
                                {
                                    // at any device
                                    deviceChildNodes = this.treeViewObjects.SelectedNode.Parent.Nodes;
                                }
                            }

                            // recreate all data blocks
                            foreach (CHFBDataBlock dataBlock in (device as CHFBDevice).DataBlockList)
                            {
                                // The target collection is chosen from the selection, not from
                                // deviceID. Callers pass the selected node's Tag at level 2 or its
                                // parent's Tag at level 3, so both point to the same device. At
                                // any other level no node is created, although the driver already
                                // added the block and the method returns true.
                                if (deviceChildNodes != null)
                                {
                                    // Only blocks whose name has no node yet are created, so
                                    // existing nodes are never duplicated.
                                    if (!deviceChildNodes.Contains(dataBlock.Name))
                                    {
                                        // create new data block tree node
                                        RadTreeNode dataBlockNode = new RadTreeNode(dataBlock.Name);
                                        // Sets the Tag to the driver ID that menu handlers later
                                        // convert back with Convert.ToUInt32.
                                        dataBlockNode.Tag = dataBlock.DrvObjectID;

                                        // get image index
                                        dataBlock.GetPropertyValue(() => dataBlock.EnabledNum);

                                        // Same image index and menu as the other data block nodes.
                                        dataBlockNode.ImageIndex = 3;
                                        dataBlockNode.ContextMenu = ctMenuDataBlock;

                                        // insert at proper position
                                        if (insertDataBlockIndex == -1)
                                        {
                                            // Appends at the end while no existing sibling has
                                            // been seen in list order.
                                            deviceChildNodes.Add(dataBlockNode);
                                        }
                                        else
                                        {
                                            // Inserts right after the last existing sibling,
                                            // following the driver's list order.
                                            deviceChildNodes.Insert(insertDataBlockIndex + 1, dataBlockNode);
                                        }

                                        // jump to new node
                                        this.treeViewObjects.SelectedNode = dataBlockNode;

                                        // Selecting and then opening the node leaves the new block
                                        // ready for editing.
                                        this.TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                                    }
                                    else
                                    {
                                        // Name-based position of an existing block, used as the
                                        // anchor for the next new one.
                                        insertDataBlockIndex = deviceChildNodes.IndexOf(dataBlock.Name);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // error ...
                            String errMsg = GetVelriRoErrorMessage(device.Last_COM_HResult);
                            // The device's Last_COM_HResult after the failed AddDataBlock provides
                            // the message text.
                            RadMessageBox.Show(this, errMsg, "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            retVal = false;
                        }
                    }
                    else
                    {
                        // A non-device ID gives false without any log entry or message.
                        retVal = false;
                    }
                }
                else
                {
                    // An unknown ID also gives false silently.
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                errorLogger.LogException(e, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:AddDataBlock!\nSee Log File for detailed information");
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Insert a new data block to an existing device
        /// </summary>
        /// <param name="insertPos">insert data block above or below the data block referenced by tag</param>
        /// <param name="deviceID">ID of belonging device</param>
        /// <param name="insertPosDataBlockID">insert data block at this reference position</param>
        /// <returns>TRUE on success, FALSE otherwise</returns>
        public Boolean InsertDataBlock(IxroTra.CHFBObjectBase.Add_Positions insertPos, UInt32 deviceID, UInt32 insertPosDataBlockID)
        {
            Boolean retVal = true;
            // Starts at -1, so a new block that comes before every existing block in the list is
            // inserted at index 0.
            Int32 dataBlockIndex = -1;

            try
            {
                // get device and reference data block
                CHFBObjectBase device = GetObjectByID(deviceID);
                // The reference block is needed for its Handle, which tells the driver where to
                // place the new block, and for its tree node, which gives the target collection.
                CHFBObjectBase dataBlock = GetObjectByID(insertPosDataBlockID);

                // Both the device and the reference block must resolve, otherwise the method
                // returns false without a message.
                if ((device != null) && (dataBlock != null))
                {
                    if (device is CHFBDevice)
                    {
                        // The driver places the new block above or below the reference block
                        // according to insertPos, using the reference block's Handle.
                        if ((device as CHFBDevice).AddDataBlock(insertPos, dataBlock.Handle))
                        {
                            // get invalidated data block collection for later insert of new data block
                            RadTreeNodeCollection dataBlockChildNodes = this.GetTreeNodeByTag(this.treeViewObjects.Nodes, dataBlock.DrvObjectID).Parent.Nodes;

                            // re-create data blocks
                            foreach (CHFBDataBlock c1 in (device as CHFBDevice).DataBlockList)
                            {
                                // check if data block already exists in data block tree view
                                if (!dataBlockChildNodes.Contains(c1.Name))
                                {
                                    // create new data block tree node
                                    RadTreeNode dataBlockNode = new RadTreeNode(c1.Name);
                                    // The Tag holds the driver ID, as for every object node.
                                    dataBlockNode.Tag = c1.DrvObjectID;

                                    // get image index
                                    c1.GetPropertyValue(() => c1.EnabledNum);

                                    // Data block image index and context menu, as elsewhere in
                                    // this file.
                                    dataBlockNode.ImageIndex = 3;
                                    dataBlockNode.ContextMenu = ctMenuDataBlock;

                                    // There is no append branch here. Insertion is always at
                                    // dataBlockIndex + 1. Example: nodes [B1, B2, B3], insert
                                    // above B2, list [B1, N, B2, B3]. B1 sets 0, N is inserted at
                                    // 1, and B2 and B3 then update the index.
                                    dataBlockChildNodes.Insert(dataBlockIndex + 1, dataBlockNode);

                                    // jump to new node
                                    this.treeViewObjects.SelectedNode = dataBlockNode;

                                    // Opens the new block at once, so inserting leads straight
                                    // into editing.
                                    this.TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
                                }
                                else
                                {
                                    // Tracks the latest existing sibling by name as the anchor for
                                    // the next new node.
                                    dataBlockIndex = dataBlockChildNodes.IndexOf(c1.Name);
                                }
                            }
                        }
                        else
                        {
                            // error ...
                            String errMsg = GetVelriRoErrorMessage(device.Last_COM_HResult);
                            // The failed AddDataBlock result is reported through the device's last
                            // COM HRESULT.
                            RadMessageBox.Show(this, errMsg, "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            retVal = false;
                        }
                    }
                    else
                    {
                        // A non-device ID returns false with no message.
                        retVal = false;
                    }
                }
                else
                {
                    // Reached when the device ID or the reference block ID does not resolve.
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                errorLogger.LogException(e, string.Empty);

                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:AddDataBlock!\nSee Log File for detailed information");
                retVal = false;
            }

            return retVal;
        }
        #endregion callback handler for events originated in sub forms ========

        /* event-callback functions -------------------------------------------------*/
        #region event handling for context menu tree view =====================
        private void radContextMenuTreeView_ObjectEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The currently selected node is passed to TreeViewNode_EditSelected as it is,
                // even when it is null.
                this.TreeViewNode_EditSelected(this.treeViewObjects.SelectedNode, false);
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectEdit_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_ObjectDuplicate_Click(object sender, EventArgs e)
        {
            RadTreeNode treeNode = null;

            try
            {
                if (this.treeViewObjects.SelectedNode != null)
                {
                    // The node level decides what is copied: 1 a channel, 2 a device, 3 a data
                    // block.
                    switch (this.treeViewObjects.SelectedNode.Level)
                    {
                        case 1:
                            // Yes copies with children and No copies without them. Cancel matches
                            // neither case, so nothing happens.
                            switch (RadMessageBox.Show(this, "Do you want to duplicate the device AND the underlying device and data blocks?\n(When selecting NO only the channel will be duplicated)", "", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button1))
                            {
                                case DialogResult.Yes:
                                    this.DuplicateChannel(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag), true);
                                    break;

                                case DialogResult.No:
                                    this.DuplicateChannel(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag), false);
                                    break;
                            }
                            break;

                        // A device copy goes through DuplicateDevice above, which rebuilds the
                        // missing device nodes under the channel.
                        case 2:
                            switch (RadMessageBox.Show(this, "Do you want to duplicate the device AND the underlying data blocks?\n(When selecting NO only the device will be duplicated)", "", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button1))
                            {
                                case DialogResult.Yes:
                                    this.DuplicateDevice(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag), true);
                                    break;

                                case DialogResult.No:
                                    this.DuplicateDevice(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag), false);
                                    break;
                            }
                            break;

                        // Data blocks are copied without a prompt because they have no children in
                        // the tree.
                        case 3:
                            this.DuplicateDataBlock(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectRemove_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_ObjectDelete_Click(object sender, EventArgs e)
        {
            RadTreeNode treeNode = null;

            try
            {
                Boolean retVal = false;

                if (this.treeViewObjects.SelectedNode != null)
                {
                    // Repainting is suspended while nodes are removed and the selection is moved,
                    // and resumed by EndUpdate below.
                    this.treeViewObjects.BeginUpdate();

                    // keep selection
                    // check next node first
                    if (this.treeViewObjects.SelectedNode.NextNode != null)
                    {
                        // The neighbour is chosen before the delete because the selected node
                        // itself disappears. The next sibling is preferred over the previous one.
                        treeNode = this.treeViewObjects.SelectedNode.NextNode;
                    }
                    else if (this.treeViewObjects.SelectedNode.PrevNode != null)
                    {
                        // If the node has no siblings at all, treeNode stays null and the
                        // selection is cleared afterwards.
                        treeNode = this.treeViewObjects.SelectedNode.PrevNode;
                    }

                    // make the delete
                    switch (this.treeViewObjects.SelectedNode.Level)
                    {
                        // The level of the selected node picks which delete method runs, and its
                        // Tag is the ID passed to it.
                        case 1:
                            // channel object
                            retVal = this.DeleteChannel(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 2:
                            // device object
                            retVal = this.DeleteDevice(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 3:
                            // data block object
                            retVal = this.DeleteDataBlock(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;
                    }

                    // The selection moves to the chosen neighbour whether or not the delete
                    // succeeded.
                    this.treeViewObjects.SelectedNode = treeNode;
                    this.treeViewObjects.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectRemove_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_ObjectAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeViewObjects.SelectedNode != null)
                {
                    // Add creates a child of the selected node: level 0 adds a channel, level 1 a
                    // device in that channel, and level 2 a data block in that device.
                    switch (this.treeViewObjects.SelectedNode.Level)
                    {
                        // communication objects
                        case 0:
                            // add a channel below
                            this.AddChannel(0);
                            break;

                        case 1:
                            // add device below
                            this.AddDevice(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 2:
                            // add data block below
                            this.AddDataBlock(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        // Data blocks are the deepest level, so nothing can be added below them.
                        case 3:
                            // end level
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectAppend_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_ObjectAppend_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeViewObjects.SelectedNode != null)
                {
                    // Append creates a sibling of the selected node, so levels 2 and 3 pass the
                    // parent's Tag as the container ID.
                    switch (this.treeViewObjects.SelectedNode.Level)
                    {
                        // communication objects
                        case 0:
                            // can not append channel at root
                            break;

                        // A channel has no parent object, so appending at level 1 adds a channel
                        // the same way the root-level Add does.
                        case 1:
                            // add a channel below
                            this.AddChannel(0);
                            break;

                        case 2:
                            // add device to channel
                            this.AddDevice(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Parent.Tag));
                            break;

                        case 3:
                            // add data block to device
                            this.AddDataBlock(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Parent.Tag));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectAppend_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_ObjectInsertAbove_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeViewObjects.SelectedNode != null)
                {
                    // Insert Above passes the container ID from the parent node and the selected
                    // node's own Tag as the reference position.
                    switch (this.treeViewObjects.SelectedNode.Level)
                    {
                        // communication objects
                        case 0:
                            // not implemented yet ...
                            RadMessageBox.Show("Function not yet implemented!");
                            break;

                        // Channels are placed relative to the selected channel node, which is
                        // their only reference.
                        case 1:
                            // insert a channel above
                            this.InsertChannel(CHFBObjectBase.Add_Positions.above, Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 2:
                            // add device to channel
                            this.InsertDevice(CHFBObjectBase.Add_Positions.above, Convert.ToUInt32(this.treeViewObjects.SelectedNode.Parent.Tag), Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 3:
                            // add data block to device
                            this.InsertDataBlock(CHFBObjectBase.Add_Positions.above, Convert.ToUInt32(this.treeViewObjects.SelectedNode.Parent.Tag), Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectInsertAbove_Click!\nSee Log File for detailed information");
            }
        }

        private void radContextMenuTreeView_ObjectInsertBelow_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.treeViewObjects.SelectedNode != null)
                {
                    // Same dispatch as Insert Above, but with the below position.
                    switch (this.treeViewObjects.SelectedNode.Level)
                    {
                        // communication objects
                        case 0:
                            // not implemented yet ...
                            RadMessageBox.Show("Function not yet implemented!");
                            break;

                        case 1:
                            // add a channel below
                            this.InsertChannel(CHFBObjectBase.Add_Positions.below, Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 2:
                            // add device to channel
                            this.InsertDevice(CHFBObjectBase.Add_Positions.below, Convert.ToUInt32(this.treeViewObjects.SelectedNode.Parent.Tag), Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;

                        case 3:
                            // add data block to device
                            this.InsertDataBlock(CHFBObjectBase.Add_Positions.below, Convert.ToUInt32(this.treeViewObjects.SelectedNode.Parent.Tag), Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:radContextMenuTreeView_ObjectInsertBelow_Click!\nSee Log File for detailed information");
            }
        }
        #endregion == event handling for context menu tree view ===============
        
        #region event handling for ribbon/toolbar and context menu strips ======
        private void ribbonActionButtonEdit_Click(object sender, EventArgs e)
        {
            // Ribbon action buttons forward to the handler stored in ActiveRibbonContext. The ?.
            // call does nothing when that handler is unset, but ActiveRibbonContext itself must
            // not be null because there is no try block here.
            this.ActiveRibbonContext.RibbonActionButtonEdit_Click?.Invoke(sender, e);
        }

        private void ribbonActionButtonAppend_Click(object sender, EventArgs e)
        {
            this.ActiveRibbonContext.RibbonActionButtonAppend_Click?.Invoke(sender, e);
        }

        private void ribbonActionButtonInsertAbove_Click(object sender, EventArgs e)
        {
            this.ActiveRibbonContext.RibbonActionButtonInsertAbove_Click?.Invoke(sender, e);
        }

        private void ribbonActionButtonInsertBelow_Click(object sender, EventArgs e)
        {
            this.ActiveRibbonContext.RibbonActionButtonInsertBelow_Click?.Invoke(sender, e);
        }

        private void ribbonActionButtonDuplicate_Click(object sender, EventArgs e)
        {
            this.ActiveRibbonContext.RibbonActionButtonDuplicate_Click?.Invoke(sender, e);
        }

        private void ribbonActionButtonDelete_Click(object sender, EventArgs e)
        {
            this.ActiveRibbonContext.RibbonActionButtonDelete_Click?.Invoke(sender, e);
        }

        private void ribbonActionButtonChannelAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the root node is selected. A null selection throws here and is
                // logged by the catch block.
                if (this.treeViewObjects.SelectedNode.Level == 0)
                {
                    // Unlike the context menu Add, this passes the root node's Tag to AddChannel
                    // instead of 0.
                    this.AddChannel(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonChannelAdd_Click!\nSee Log File for detailed information");
            }
        }

        private void ribbonActionButtonDeviceAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The device button works only with a channel node selected, whose Tag is the
                // channel ID.
                if (this.treeViewObjects.SelectedNode.Level == 1)
                {
                    this.AddDevice(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonDeviceAdd_Click!\nSee Log File for detailed information");
            }
        }

        private void ribbonActionButtonDataBlockAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The data block button works only with a device node selected. AddDataBlock then
                // places the node under that same selected device.
                if (this.treeViewObjects.SelectedNode.Level == 2)
                {
                    this.AddDataBlock(Convert.ToUInt32(this.treeViewObjects.SelectedNode.Tag));
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonDataBlockAdd_Click!\nSee Log File for detailed information");
            }
        }

        private void ribbonActionButtonCounterReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Without an active document window there is nothing to reset, and the click is
                // ignored.
                if (this.dock.DocumentManager.ActiveDocument != null)
                {
                    DockWindow dw = this.dock.DocumentManager.ActiveDocument;
                    // The first control of the document window is expected to be a BaseCfgForm.
                    // Any other type makes the cast throw, and the catch block logs it.
                    BaseCfgForm baseForm = (BaseCfgForm)dw.Controls[0];

                    if (baseForm != null)
                    {
                        // get corresponding data block object
                        CHFBObjectBase dataBlock = GetObjectByID(baseForm.GetObjectID());

                        // add statistics reset request
                        // will be executed in background
                        OnlineThreadRequestQueue.OnlineRequest request =
                            new OnlineThreadRequestQueue.OnlineRequest(OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ResetStatistics,
                                                                        dataBlock,
                                                                        baseForm,
                                                                        OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.None,
                                                                        null);

                        // The reset is only queued on StatisticsRequestQueue together with the
                        // form that asked for it; this click handler does not wait for it to
                        // finish.
                        this.StatisticsRequestQueue.Add(request);
                    }
                }
            }
            catch (Exception ex1)
            {
                errorLogger.LogException(ex1, string.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ribbonActionButtonCounterReset_Click!\nSee Log File for detailed information");
            }
        }
        #endregion == event handling for ribbon/toolbar and context menu strips ====
    }
}
