namespace Userinterface
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Windows.Forms;
    using IxroTra;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Docking;

    public partial class RadFormMain : RadForm, IFormUpdate
    {
        #region methods belonging to DeviceCfgForm
        /// <summary>
        /// Handler to close the device form for changed communication way and rebuild this form using the new communication way setting.
        /// Called from FormDevCfg_Eth_TCP_ISO_on_TCP, FormDevCfg_Eth_TCP_ISO_on_TCP, FormDevCfg_S7_PROFINET, or FormDevCfg_Bco_Host_Server
        /// </summary>
        private void DeviceCfgForm_ReloadDockWindow(object sender, ReloadDockWindowEventArgs e)
        {
            DockWindow dw = null;
            FormDevCfg_Common devCfgForm = null;
            CHFBDevice device = null;
            RadTreeNode node = null;

            try
            {
                try
                {
                    // Get Device
                    device = GetObjectByID(e.ObjectID) as CHFBDevice;

                    // Get Dock window
                    dw = this.dock.DockWindows[device.Name];

                    // Get Dev. config. form
                    devCfgForm = e.Form as FormDevCfg_Common;
                }
                catch (Exception)
                {
                    /* Do nothing:
                       Either (TCP active)
                            device is null or dw is null,
                       or   (TCP_ISO on TCP active) 
                            dw is null.
                    */
                }

                // The dock window is looked up by the device name. If the name has no dock window,
                // or any lookup fails, the reload is silently skipped.
                if ((device != null) &&
                    (dw != null) && 
                    (devCfgForm != null)) 
                {
                    // Close Driver com. config. form.
                    devCfgForm.Close();

                    // Remove Driver com. config. form from dock window.
                    dw.Controls.Remove(devCfgForm);

                    // Get Tree view node.
                    node = this.treeViewObjects.GetNodeByName(device.Name);

                    // Get communication way.
                    CHFBChannel.CommWay_t commWay = device.Channel.CommWay;

                    // Create new driver com. config. form for the communication way.
                    BaseCfgForm baseForm = null;
                    // If the communication way is unsupported, baseForm comes back null. The
                    // Initialize call below then throws and is logged by the outer catch.
                    BuildNewDeviceForm(commWay, out baseForm);

                    // Get current Dev. config. form.
                    devCfgForm = baseForm as FormDevCfg_Common;

                    // Initialize current Dev. config. form.
                    devCfgForm.Initialize(device.DrvObjectID, node, null);

                    // Save the current dev. config. form object.
                    device.Tag = devCfgForm;

                    // Add current Dev. config. form to dock window.
                    dw.Controls.Add(devCfgForm);

                    // Show current Dev. config. form.
                    devCfgForm.Visible = true;

                    // Add event handler for the name change.
                    devCfgForm.ObjectNameChanged += Object_NameChanged;

                    // Add event handler for the device required reload.
                    devCfgForm.ReloadDockWindow += DeviceCfgForm_ReloadDockWindow;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error,
                                     " Exception in FormMain:DeviceCfgForm_ReloadDockWindow!\nSee Log File for detailed information");
            }
        }
        #endregion

        #region methods belonging to DataBlockCfgForm
        /// <summary>
        /// Builds new data block form, depending on communication way of the device.
        /// </summary>
        /// <param name="commWay">Communication way.</param>
        /// <param name="newDataBlockCfgForm">Newly created communication-way specific data block form.</param>
        private void BuildNewDataBlockForm(CHFBChannel.CommWay_t commWay,
                                           out BaseCfgForm newDataBlockCfgForm)
        {
            newDataBlockCfgForm = null;

            try
            {
                switch (commWay)
                {
                    // Ethernet TCP using System.Net.Sockets.TCPClient.
                    case CHFBChannel.CommWay_t.ETH_TCP:
                    // Ethernet UDP using System.Net.Sockets.UDPClient.
                    case CHFBChannel.CommWay_t.ETH_UDP:
                    // Ethernet/TCP/ISO
                    case CHFBChannel.CommWay_t.ETH_TCP_ISO_on_TCP:
                    // Profinet
                    case CHFBChannel.CommWay_t.S7_PROFINET:
                    // Bco (Host to Server)
                    case CHFBChannel.CommWay_t.BCO_HOST_SERVER:
                    // No communcation (Test only)
                    case CHFBChannel.CommWay_t.NO_COMM:
                    // Store and forward
                    case CHFBChannel.CommWay_t.STFW:
                    // The communication ways of this program's channels (BuildNewDeviceForm).
                    case CHFBChannel.CommWay_t.eFMS_State:
                    case CHFBChannel.CommWay_t.eFDL_State:
                    case CHFBChannel.CommWay_t.ePB_DP_State:
                    case CHFBChannel.CommWay_t.ePN_IO_State:
                    case CHFBChannel.CommWay_t.eEC_MS_State:
                    case CHFBChannel.CommWay_t.eCL_MS_State:
                    case CHFBChannel.CommWay_t.eDN_MS_State:
                        {
                            newDataBlockCfgForm = new FormDataBlockCfg_Phys(this, this.errorLogger);
                            break;
                        }

                    // Unkown communication way.
                    default:
                        {
                            break;
                        }
                }
                
                // With an unknown communication way the form is still null here, so this line
                // throws. The exception is logged and the caller receives null.
                newDataBlockCfgForm.FormBorderStyle = FormBorderStyle.None;
                newDataBlockCfgForm.Dock = DockStyle.Fill;
                // TopLevel must be false for the form to be hosted as a child control inside a
                // dock window.
                newDataBlockCfgForm.TopLevel = false;
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error,
                                     " Exception in FormMain:BuildNewDataBlockForm!\nSee Log File for detailed information");
            }
        }

        /// <summary>
        /// Displays the data block config. form into the dock window for the selected data block.
        /// </summary>
        /// <param name="node">Selected data block node of the TreeView.</param>
        /// <param name="dataBlock">Selected data block.</param>
        /// <param name="preview">Preview mode or not.</param>
        private void ShowDataBlockConfigProps(RadTreeNode node,
                                              CHFBDataBlock dataBlock,
                                              bool preview)
        {
            try
            {
                // get the corresponding Dockwindow.
                DockWindow releasedDockWindow = this.dock.DockWindows.FirstOrDefault(X => X.Name == dataBlock.Name);
                DockWindow reuseDockWindow = null;

                // Decides whether an existing preview window can be reused when no window exists
                // for this data block. The result feeds BuildNewDockWindow.
                CheckPreviewedDockWindow(releasedDockWindow, preview, out reuseDockWindow);

                // If no DockWindow available:
                // ==> Create new DockWindow
                // ==> Initialize Driver Data block config form and add it to the dock window.
                if (releasedDockWindow == null)
                {
                    DocumentWindow dw = null;
                    BaseCfgForm old = null;

                    BuildNewDockWindow(dataBlock,
                                       preview,
                                       reuseDockWindow, 
                                       out dw,
                                       out old);

                    // Set TabStripItem preview depending on mode.
                    ((RadPageViewItem)((TabPanel)dw).TabStripItem).IsPreview = preview;
                    
                    // Set TabStripItem image.
                    ((TabPanel)dw).TabStripItem.Image = this.imageListTreeView_16_16.Images[3]; // Driver data block icon

                    // Create new driver com. config. form for the communication way.
                    BaseCfgForm baseNew = null;

                    BuildNewDataBlockForm(dataBlock.Device.Channel.CommWay, out baseNew);

                    // Check Driver data block config form.
                    if (baseNew != null)
                    {
                        // Returns true when the form has already been placed into a reused preview
                        // window. In that case it must not be added a second time.
                        bool newFormAdded = CheckIfPreviewFormCanBeReused(preview, 
                                                                          dw, 
                                                                          reuseDockWindow,
                                                                          ref baseNew,
                                                                          old);

                        // Not existing in document
                        if (!newFormAdded)
                        {
                            dw.Controls.Add(baseNew);
                        }

                        // Initialize Driver data block config form.
                        baseNew.Initialize(dataBlock.DrvObjectID, 
                                           node);

                        // Save the Driver data block config form object.
                        dataBlock.Tag = baseNew;

                        // Add event handler for the name change.
                        baseNew.ObjectNameChanged += Object_NameChanged;
                        baseNew.ObjectEnableStateChanged += Object_EnableStateChanged;
                        baseNew.StatisticPanelDisplayStateChanged += this.StatisticsPanelDisplayStateChanged;

                        // Handlers are attached before Show, so events raised while the form is
                        // showing are not missed.
                        baseNew.Show();
                        
                        ((Control)dw).BringToFront();
                    }
                    else
                    {
                        // Inform the user that communication way is not supported
                        RadMessageBox.Show(this, string.Format("Communication way of channel {0} is not supported by this SOLNENIA version!", dataBlock.Device.Channel.Name),
                                           string.Empty, MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Get Driver data block config form already displayed
                    FormDataBlockCfg_Common baseTag = dataBlock.Tag as FormDataBlockCfg_Common;

                    // Check Driver data block config form.
                    if (baseTag != null)
                    {
                        // Initialize Driver data block config form.
                        baseTag.Initialize(dataBlock.DrvObjectID, 
                                           node);
                    }

                    // The window already exists, so it is only re-initialized and brought to the
                    // front; no new form is built.
                    releasedDockWindow.Select();
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error,
                                     " Exception in FormMain:ShowDataBlockConfigProps!\nSee Log File for detailed information");
            }
        }
        #endregion

        #region Methods call from child dialogs
        //---------------------------------------------------------------------------
        // Called from child dialog
        public CHFBObjectBase GetObjectByName_obsolete(string name)
        {
            CHFBDrv.ObjectNameEntry objectEntry;
            CHFBObjectBase obj = null;
            CHFBDataBlock dataBlock;
            CHFBChannel channel;
            CHFBDevice device;

            try
            {
                // Check if already a object with same name is exist.
                if (this.velriRo.ObjectNameDictionary.TryGetValue(name, out objectEntry))
                {
                    if (objectEntry != null)
                    {
                        // Object type pre-defined, we know where in the sub-tree the object will find.
                        switch (objectEntry.ownType)
                        {
                            // Channel.
                            case CHFBDrv.ObjectTypes_t.channel:
                                {
                                    // The name dictionary only holds the type; the object itself
                                    // is looked up by name in the owning list.
                                    channel = this.velriRo.ChannelList.Find(x => x.Name == name);
                                    if (channel != null)
                                    {
                                        obj = channel;
                                    }

                                    break;
                                }

                            // Device.
                            case CHFBDrv.ObjectTypes_t.device:
                                {
                                    // parentName of a device entry is its channel's name.
                                    channel = this.velriRo.ChannelList.Find(x => x.Name == objectEntry.parentName);
                                    if (channel != null)
                                    {
                                        device = channel.DeviceList.Find(x => x.Name == name);
                                        if (device != null)
                                        {
                                            obj = device;
                                        }
                                    }

                                    break;
                                }

                            // Data block.
                            case CHFBDrv.ObjectTypes_t.datablock:
                                {
                                    // Get channel & device to improve performance.
                                    // Get device object name entry according to parent name from device object.
                                    CHFBDrv.ObjectNameEntry deviceObjectEntry = null;
                                    // A data block's entry only names its device. The device's own
                                    // entry supplies the channel name, so two dictionary lookups
                                    // are needed to walk down from the channel.
                                    this.velriRo.ObjectNameDictionary.TryGetValue(objectEntry.parentName, out deviceObjectEntry);

                                    if (deviceObjectEntry != null)
                                    {
                                        // Get channel.
                                        channel = this.velriRo.ChannelList.Find(x => x.Name == deviceObjectEntry.parentName);

                                        if (channel != null)
                                        {
                                            // Get device.
                                            device = channel.DeviceList.Find(x => x.Name == objectEntry.parentName);

                                            if (device != null)
                                            {
                                                dataBlock = device.DataBlockList.Find(x => x.Name == name);
                                                if (dataBlock != null)
                                                {
                                                    obj = dataBlock;
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                }

                // An empty name stands for the driver itself. This check runs after the dictionary
                // lookup, so it overrides whatever that lookup returned.
                if (name == String.Empty)
                {
                    obj = this.velriRo;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error,
                                    " Exception in FormMain:GetObjectByName!\nSee Log File for detailed information");
            }

            return obj;
        }

        //---------------------------------------------------------------------------
        // Called from child dialog
        public CHFBObjectBase GetObjectByID(uint objectId)
        {
            uint channelID;
            uint deviceID;
            CHFBObjectBase obj = null;
            CHFBDrv.ObjectIdEntry objectEntry;
            CHFBDataBlock dataBlock;
            CHFBChannel channel;
            CHFBDevice device;

            try
            {
                // Check if already a object with same id is exist.
                if (this.velriRo.ObjectIdDictionary.TryGetValue(objectId, out objectEntry))
                {
                    if (objectEntry != null)
                    {
                        // Object type pre-defined, we know where in the sub-tree the object will find.
                        switch (objectEntry.ownType)
                        {
                            // Channel.
                            case CHFBDrv.ObjectTypes_t.channel:
                                {
                                    channel = this.velriRo.ChannelList.Find(x => x.DrvObjectID == objectId);
                                    if (channel != null)
                                    {
                                        obj = channel;
                                    }

                                    break;
                                }
                                
                            // Device.
                            case CHFBDrv.ObjectTypes_t.device:
                                {
                                    // Channel IDs are whole multiples of 1,000,000, so truncating
                                    // the device ID to that step yields its channel's ID. Example:
                                    // 3020000 / 1000000 * 1000000 = 3000000.
                                    channelID = objectId / (uint)1000000 * (uint)1000000;
                                    channel = this.velriRo.ChannelList.Find(x => x.DrvObjectID == channelID);
                                    if (channel != null)
                                    {
                                        device = channel.DeviceList.Find(x => x.DrvObjectID == objectId);
                                        if (device != null)
                                        {
                                            obj = device;
                                        }
                                    }
                                    
                                    break;
                                }
                                
                            // Data block.
                            case CHFBDrv.ObjectTypes_t.datablock:
                                {
                                    // Data block IDs carry both parents in their digits. Example:
                                    // 3020005 gives channel 3000000 and, truncated to a 10,000
                                    // step, device 3020000. The integer division has to happen
                                    // before the multiplication, or the low digits survive.
                                    channelID = objectId / (uint)1000000 * (uint)1000000;
                                    deviceID = objectId / (uint)10000 * (uint)10000;

                                    channel = this.velriRo.ChannelList.Find(x => x.DrvObjectID == channelID);
                                    
                                    if (channel != null)
                                    {
                                        device = channel.DeviceList.Find(x => x.DrvObjectID == deviceID);
                                        
                                        if (device != null)
                                        {
                                            dataBlock = device.DataBlockList.Find(x => x.DrvObjectID == objectId);
                                            if (dataBlock != null)
                                            {
                                                obj = dataBlock;
                                            }
                                        }
                                    }
                                    
                                    break;
                                }
                        }
                    }
                }

                // ID 0 stands for the driver itself. This check runs after the dictionary lookup,
                // so it takes precedence over anything the lookup found.
                if (objectId == 0)
                {
                    obj = this.velriRo;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error,
                                    " Exception in FormMain:GetObjectByID!\nSee Log File for detailed information");
            }

            return obj;
        }
        #endregion

        #region Methods call from child dialog, Object = Channel
        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Channel
        public void ReloadChannelList()
        {
            try
            {
                // Get channel list.
                this.velriRo.GetChannelList();
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:ReloadChannelList!\nSee Log File for detailed information");
            }
        }

        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Channel
        public CHFBChannel GetChannel(string name)
        {
            CHFBChannel channel = null;

            try
            {
                //Find the channel via the name.
                channel = this.velriRo.ChannelList.Find(x => x.Name == name);
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:GetChannel!\nSee Log File for detailed information");
            }

            return channel;
        }

        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Channel
        public void UpdateChannelNameInDictionary(string nameOld, string nameNew)
        {
            this.velriRo.UpdateObjectNameInDictionary(CHFBDrv.ObjectTypes_t.channel, nameOld, nameNew);
        }
        #endregion

        #region Methods call from child dialog, Object = Device
        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Device
        public void ReloadDeviceList(uint channelID)
        {
            CHFBChannel channel = null;

            try
            {
                // Get channel.
                channel = GetObjectByID(channelID) as CHFBChannel;

                // Get list.
                if (channel != null)
                {
                    channel.GetDeviceList();
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:ReloadDeviceList!\nSee Log File for detailed information");
            }
        }

        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Device
        public CHFBDevice GetDevice(string channelName, string deviceName)
        {
            CHFBDevice device = null;
            CHFBChannel channel;

            try
            {
                // Find the channel via the name.
                channel = this.velriRo.ChannelList.Find(x => x.Name == channelName);

                // Find the device via the name.
                if (channel != null)
                {
                    device = channel.DeviceList.Find(x => x.Name == deviceName);
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:GetDevice!\nSee Log File for detailed information");
            }

            return device;
        }

        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Device
        public CHFBDevice GetDevice(string deviceName)
        {
            CHFBDevice device = null;

            try
            {
                // Find the channel via the name.
                foreach (CHFBChannel chn in this.velriRo.ChannelList)
                {
                    // Find the device via the name.
                    device = chn.DeviceList.Find(x => x.Name == deviceName);

                    if (device != null)
                    {
                        // The first device with this name, in channel order, is returned. If no
                        // channel contains it, the result is null.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:GetDevice!\nSee Log File for detailed information");
            }

            return device;
        }

        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Device
        public void UpdateDeviceNameInDictionary(string nameOld, string nameNew)
        {
            this.velriRo.UpdateObjectNameInDictionary(CHFBDrv.ObjectTypes_t.device, nameOld, nameNew);
        }
        #endregion

        #region Methods call from child dialog, Object = Data Block
        //---------------------------------------------------------------------------
        // Called from child dialog, Object = Data Block
        public CHFBDataBlock GetDataBlock(string channelName, string deviceName, string dataBlockName)
        {
            CHFBDevice device = null;
            CHFBDataBlock dataBlock = null;
            CHFBChannel channel;

            try
            {
                // Find the channel via the name.
                channel = this.velriRo.ChannelList.Find(x => x.Name == channelName);

                if (channel != null)
                {
                    // Find the device via the name.
                    device = channel.DeviceList.Find(x => x.Name == deviceName);

                    if (device != null)
                    {
                        // Find the Driver data block via the name.
                        dataBlock = device.DataBlockList.Find(x => x.Name == dataBlockName);
                    }
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:GetDataBlock!\nSee Log File for detailed information");
            }

            return dataBlock;
        }

        //---------------------------------------------------------------------------
        // Called from child dialog
        public void UpdateDataBlockNameInDictionary(string nameOld, string nameNew)
        {
            this.velriRo.UpdateObjectNameInDictionary(CHFBDrv.ObjectTypes_t.datablock, nameOld, nameNew);
        }

        //---------------------------------------------------------------------------
        // Called from child dialog
        public int SymbolInformationFromTIAProject(int channelHandle, int operation)
        {
            int COM_HResult = 0;

            // Build symbol information, call function from VelriRo.cs.
            if (this.velriRo.SymbolInformationFromTIAProject(channelHandle, operation) != 0)
            {
                // Use Last_COM_HResult to give the result back for retry.
                COM_HResult = this.velriRo.Last_COM_HResult;
            }

            return COM_HResult;
        }
        #endregion

        #region method handlers

        private void dock_DockWindowAdded(object sender, DockWindowEventArgs e)
        {
            // Set TabStripItem preview.
            ((RadPageViewItem)((TabPanel)e.DockWindow).TabStripItem).IsPreview = false;
        }

        private void dock_DockWindowClosing(object sender, DockWindowCancelEventArgs e)
        {
            try
            {
                /* DockWindow titled 'Driver Configuration' is not closable !!! */
                if (e.NewWindow != null &&
                    e.NewWindow.Name != DOCK_NAME_DRV_CONFIG)
                {
                    // Additional step - find out openend driver dev. config. form
                    if (e.NewWindow.Controls.Count > 0)
                    {
                        Control c = e.NewWindow.Controls[0];

                        if (c != null)
                        {
                            // In autovalidation is enabled, the program will crash with stackoverflow after the CRC occurs
                            if (c is RadForm)
                            {
                                // Validation is switched off while the embedded form closes and is
                                // then restored from the stack. As the comment above says, leaving
                                // it on crashes with a stack overflow. If Close throws, the pushed
                                // value is never popped and AutoValidate stays disabled.
                                this.ourStack.Push(this.AutoValidate);
                                this.AutoValidate = AutoValidate.Disable;
                                (c as RadForm).Close();
                                this.AutoValidate = (AutoValidate)this.ourStack.Pop();
                            }

                            // The form is taken out of the dock window so the closing window no
                            // longer holds it. Only the first control is handled.
                            e.NewWindow.Controls.Remove(c);
                        }
                    }
                }
                else
                {
                    // The driver configuration window, or a missing target window, must never
                    // close, so the close is cancelled.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                this.Write2LogViewer(LOG_ENTRY_TYPES.error,
                                     " Exception in FormMain:radDock1_DockWindowClosing!\nSee Log File for detailed information");
            }
        }
        
        /// <summary>
        /// Handles the most common action to select a tree node after selecting a tab strip item.
        /// </summary>
        private void dock_ActiveWindowChanged(object sender, DockWindowEventArgs e)
        {
            // The tab text is used as the tree node key. This relies on tab text always matching
            // the object name, which UpdateDockWindowNameAndTabStrip keeps in step.
            string tabStripName = e.DockWindow.TabStripItem.Text;

            // Driver Data block or Driver Device config. dock window was closed
            if (tabStripName == DOCK_NAME_DRV_CONFIG)
            {
                // The driver configuration tab corresponds to the tree's root node.
                tabStripName = TREE_VIEW_ROOT_NODE_NAME;
            }

            // Find object node by dock key.
            RadTreeNode n = this.treeViewObjects.Find(tabStripName);

            if (n != null)
            {
                // Deselect current node
                if (this.treeViewObjects.SelectedNode != null)
                {
                    // The old node is deselected explicitly, so only one node stays marked as
                    // selected.
                    this.treeViewObjects.SelectedNode.Selected = false;
                }

                // Select object node in treeview.
                this.treeViewObjects.SelectedNode = n;
            }
            
            // To show open or close statistic panel button.
            StatisticsPanelDisplayStateChanged(sender, new EventArgs());
        }

        /// <summary>
        /// Show tab strip context menu after TabStrip item has been selected with the right mouse button to a different driver.
        /// </summary>
        /// <param name="sender">not used,</param>
        /// <param name="e">Event args for TelerikDock to build systemspecific dock context menu.</param>
        private void dock_ContectMenuService_ContextMenuDisplaying(object sender, ContextMenuDisplayingEventArgs e)
        {
            // Only existing driver com. config. form is closable
            if (e.MenuType == ContextMenuType.DockWindow &&
                e.DockWindow.DockTabStrip is DocumentTabStrip)
            {
                if (e.DockWindow.Name == DOCK_NAME_DRV_CONFIG)
                {
                    for (int i = 0; i < e.MenuItems.Count; i++)
                    {
                        RadMenuItemBase menuItem = e.MenuItems[i];

                        // Matching is done on the visible menu text, so this only works while the
                        // menu text is exactly "Close" or "Close All".
                        if (menuItem.Text == "Close")
                        {
                            menuItem.Enabled = false;
                        }

                        if (menuItem.Text == "Close All")
                        {
                            menuItem.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the OnDockMultiTabConfigWindowRequired event: 
        /// renames the dock window.
        /// The message is sent from an edit dialog child window, after a new object name has been confirmed by the user.
        /// </summary>
        /// <param name="nameOld">Old object name.</param>
        /// <param name="nameNew">New object name.</param>
        public void UpdateDockWindowNameAndTabStrip(string nameOld, string nameNew)
        {
            // Only document windows are searched. If no window has the old name, nothing happens.
            DockWindow dw = this.dock.DockWindows.DocumentWindows.FirstOrDefault(X => X.Name == nameOld);
            if (dw != null)
            {
                dw.Name = nameNew;
                dw.Text = nameNew;
            }
        }
        #endregion

        #region methods

        /// <summary>
        ///  Close all the dock windows.
        /// </summary>
        private void CloseAllDockWindows()
        {
            // The list is copied first, because closing a window changes the collection during
            // iteration.
            DockWindow[] dockWindows = this.dock.DockWindows.DocumentWindows.ToArray();

            foreach (DockWindow dw in dockWindows)
            {
                // Only existing driver com. config. form is closable
                if (dw.Name == DOCK_NAME_DRV_CONFIG)
                {
                    // The driver configuration window is skipped, matching the close-cancel rule
                    // in dock_DockWindowClosing.
                    continue;
                }

                // Close is set rather than hide, so the window is disposed and not just hidden.
                dw.CloseAction = DockWindowCloseAction.Close;
                this.dock.CloseWindow(dw);
            }
        }

        /// <summary>
        /// Enables or disable buttons in panel 'SOLNENIA System Editor' ribbon tab strip item 'Action',
        /// according to selected element in tree view.
        /// </summary>
        /// <param name="enable">True = enable</param>
        private void EnableObjectTreeActions(bool enable)
        {
            this.ribbonActionButtonAppend.Enabled = enable;
            this.ribbonActionButtonEdit.Enabled = enable;
            this.ribbonActionButtonDuplicate.Enabled = enable;
            this.ribbonActionButtonInsertAbove.Enabled = enable;
            this.ribbonActionButtonInsertBelow.Enabled = enable;
            this.ribbonActionButtonDelete.Enabled = enable;

            // This follows the form's own Enabled state and not the enable argument.
            this.ribbonActionButtonDeviceAdd.Enabled = this.Enabled;
            
            // Switch off object add-action buttons, only when disable
            if (!enable)
            {
                // If disable, then switch off add-action buttons forever, only in case:
                // SOLNENIA driver project ist rescaned due to reload the change addresses
                // But do not do this, in case of changing non-address parameters of devices without opening this descision tree.
                this.ribbonActionButtonChannelAdd.Visibility = ElementVisibility.Collapsed;
                // Collapsing the button also makes the Enabled value set above irrelevant. Nothing
                // in this method ever makes these buttons visible again.
                this.ribbonActionButtonDeviceAdd.Visibility = ElementVisibility.Collapsed;
                this.ribbonActionButtonDataBlockAdd.Visibility = ElementVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Returns the element of the radtreenode collection as radtreenode if the tag of the node equals the given tag.
        /// </summary>
        /// <param name="treenodecollection">RadTreeview node collection</param>
        /// <param name="tag">Type object e.g. string</param>
        /// <returns>The node or null if not found.</returns>
        private RadTreeNode GetTreeNodeByTag(RadTreeNodeCollection treenodecollection, object tag)
        {
            // Look at all the nodes of the collection
            foreach (RadTreeNode treenode in treenodecollection)
            {
                // If Nodes equals tag return node
                if (treenode.Tag.ToString() == tag.ToString())
                {
                    // Tags are compared by their string form. The first match in depth-first,
                    // pre-order traversal wins. A node with a null Tag throws here.
                    return treenode;
                }

                // Look into childnodes
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    // Children are searched before the next sibling.
                    RadTreeNode resultNode = GetTreeNodeByTag(treenode.Nodes, tag);

                    if (resultNode != null)
                    {
                        return resultNode;
                    }
                }
            }

            return null;
        }
        
        /// <summary>
        /// Called from IPC server. Open edit dialog for the device.
        /// </summary>
        /// <param name="objectID">Device object id.</param>
        /// <returns>true = success, false = error</returns>
        public bool EditChannel(uint objectID)
        {
            bool success = true;

            try
            {
                // The name says channel, but the object is looked up by ID and can be any type.
                // The node is found through the object's name.
                CHFBObjectBase device = GetObjectByID(objectID);

                if (device != null)
                {
                    // Find uses the object name as the node key, the same key that
                    // dock_ActiveWindowChanged uses.
                    RadTreeNode devNode = treeViewObjects.Find(device.Name);

                    if (devNode != null)
                    {
                        treeViewObjects.SelectedNode = devNode;

                        TreeViewNode_EditSelected(treeViewObjects.SelectedNode, 
                                                  false);
                    }
                }
            }
            catch (Exception ex)
            {
                this.errorLogger.LogException(ex, String.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error,
                                " Exception in FormMain:EditChannel!\nSee Log File for detailed information");

                // Exceptions from selection and editing are reported as false. A missing object or
                // node still returns true.
                success = false;
            }

            return success;
        }
        #endregion 
    }
}
