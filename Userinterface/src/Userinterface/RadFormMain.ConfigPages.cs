using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

namespace Userinterface
{
    public partial class RadFormMain : Telerik.WinControls.UI.RadForm, IFormUpdate
    {
#region Listed Treeview Methodes ----------------------------------------------------------------------------------------------------


        /// <summary>
        /// Rebuilds the whole tree from scratch: one root node for the driver, then one node per
        /// channel. Device and data block levels are not read here; they are filled only when a
        /// channel or device node is expanded.
        /// </summary>
        private void TreeView_LoadChannelList(CHFBDrv drvObject)
        {
            try
            {
                // Clearing first means a repeated call replaces the tree rather than adding a
                // second root.
                treeViewObjects.Nodes.Clear();

                //populate treeview with drive root node - 
                RadTreeNode rootNode = treeViewObjects.Nodes.Add("SOLNENIA (Online)");
                rootNode.ContextMenu = ctMenuRoot;
                // Tag 0 marks the driver root. Channel, device and data block nodes carry their
                // DrvObjectID in Tag, and placeholder children carry -1.
                rootNode.Tag = 0; // root-node driver 
                rootNode.ImageIndex = 0;
                // load channel list and add channel to root node's childnodes
                if (drvObject != null)
                {
                    // If the channel list cannot be read, the tree keeps only the root node and no
                    // error is logged.
                    if (drvObject.GetChannelList())
                    {
                        // ...add channels 
                        foreach (CHFBChannel channel in drvObject.ChannelList)
                        {
                            RadTreeNode branch = new RadTreeNode(channel.Name);
                            branch.Tag = channel.DrvObjectID;
                            ((CHFBObjectBase)channel).GetPropertyValue<short>(() => channel.EnabledNum);
                            branch.ImageIndex = 1; // img_channel
                            branch.ContextMenu = ctMenuChannel;
                            // add dummy node in order to get expander display
                            rootNode.Nodes.Add(branch);
                            // A childless node shows no expander, so this empty placeholder (Tag
                            // -1) lets the user expand the channel. TreeView_LoadDeviceList
                            // removes it before adding the real devices.
                            RadTreeNode dummyNode = new RadTreeNode("");
                            dummyNode.Tag = -1;
                            branch.Nodes.Add(dummyNode);
                        }
                        // Each expand raises NodeExpandedChanging, whose handler loads the devices
                        // (and their data blocks) in place of the placeholders.
                        rootNode.ExpandAll();
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in Method TreeView_LoadChannelList!" + "\n" + "See Log File for detailed information");
            }
        }

        /// <summary>
        /// Loads the DeviceList into the CfgTree for the submitted Channel
        /// </summary>
        /// <param name="channelNode">Channel Node of the CfgTree</param>
        /// <param name="channelObject">Channel Object</param>
        /// <returns></returns>
        private bool TreeView_LoadDeviceList(RadTreeNode channelNode, CHFBChannel channelObject)
        {
            bool result = true;
            try
            {
                // This must run before the devices are added. Otherwise the empty placeholder
                // would remain as an extra child.
                channelNode.Nodes.Clear(); // deletes dummy-node                     
                channelObject.GetDeviceList();

                if (channelObject.DeviceList.Count > 0)
                {
                    {
                        // The progress bar counts devices from 1 to Count. For example, with 4
                        // devices, Value1 goes 1, 2, 3, 4 and ends on Maximum.
                        radProgressBar1.Maximum = channelObject.DeviceList.Count;
                        int j = 1;

                        foreach (CHFBDevice device in channelObject.DeviceList)
                        {
                            radProgressBar1.Value1 = j++;
                            // The loop runs on the UI thread, so the bar would not repaint until
                            // the loop ends. Forcing layout and a refresh makes each step visible.
                            this.radProgressBar1.RootElement.UpdateLayout();
                            this.radProgressBar1.Refresh();

                            RadTreeNode branch = new RadTreeNode(device.Name);
                            branch.Tag = device.DrvObjectID;
                            branch.ImageIndex = 2; // img_bus_branch
                            branch.ContextMenu = ctMenuDevice;
                            channelNode.Nodes.Add(branch);
                            // add dummy node in order to get expander display
                            RadTreeNode dummyNode = new RadTreeNode("");
                            dummyNode.Tag = -1;
                            branch.Nodes.Add(dummyNode);
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:TreeView_LoadDeviceList!" + "\n" + "See Log File for detailed information");
            }
            return result;
        }

        /// <summary>
        /// Loads the DataBlockList into the CfgTree for the submitted Device
        /// </summary>
        /// <param name="deviceNode">Device Node of the CfgTree</param>
        /// <param name="deviceObject">Device Object</param>
        /// <returns></returns>
        private bool TreeView_LoadDataBlockList(RadTreeNode deviceNode, CHFBDevice deviceObject)
        {
            bool result = true;
            try
            {
                deviceNode.Nodes.Clear(); // deletes dummy-node                     
                deviceObject.GetDataBlockList();

                if (deviceObject.DataBlockList.Count > 0)
                {
                    {
                        // The bar is reused with a new Maximum, so its range always matches the
                        // list currently being loaded.
                        radProgressBar1.Maximum = deviceObject.DataBlockList.Count;
                        int j = 1;

                        foreach (CHFBDataBlock dataBlock in deviceObject.DataBlockList)
                        {
                            radProgressBar1.Value1 = j++;
                            this.radProgressBar1.RootElement.UpdateLayout();
                            this.radProgressBar1.Refresh();

                            RadTreeNode branch = new RadTreeNode(dataBlock.Name);
                            branch.Tag = dataBlock.DrvObjectID;
                            branch.ImageIndex = 3; // img_bus_branch
                            branch.ContextMenu = ctMenuDataBlock;
                            deviceNode.Nodes.Add(branch);
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:TreeView_LoadDataBlockList!" + "\n" + "See Log File for detailed information");
            }
            return result;
        }
#endregion

        #region DockWindow Methodes ----------------------------------------------------------------------------------------------------

        /// <summary>
        /// Determines the previewed DockWindow
        /// (see Telerik Sample: ... \TelerikUI_2013_Q3_SP1\DockingSample\ to get further informations)
        /// </summary>
        /// <param name="dockWindow"></param>
        /// <param name="preview"></param>
        /// <param name="previewWindow">previewed DockWindow</param>
        private void CheckPreviewedDockWindow(DockWindow dockWindow, bool preview, out DockWindow previewWindow)
        {
            previewWindow = null;

            // get the previewed DockWindow
            DockWindow foundPreviewedDW = dock.DockWindows.FirstOrDefault(X => X.TabStripItem != null && X.TabStripItem.IsPreview);
            if (foundPreviewedDW != null)
            {
                if (preview == true && dockWindow == null)
                {
                    previewWindow = foundPreviewedDW;
                }
                // requested DockWindow already has been previewed before -> don't display it in IsPreview mode anymore
                else if (preview == false && dockWindow != null && dockWindow == foundPreviewedDW)
                {
                    dockWindow.TabStripItem.IsPreview = false;
                }
            }
        }

        /// <summary>
        /// When a preview window is being reused, its form can stay only if it has the same
        /// concrete type as the newly built form. In that case newDockForm is replaced by the
        /// existing form and true is returned. Otherwise the old form is removed from the window so
        /// the new one can be added.
        /// </summary>
        private bool CheckIfPreviewFormCanBeReused(bool preview, DocumentWindow newDocumentWindow, DockWindow previewWindow, ref BaseCfgForm newDockForm, BaseCfgForm previewForm)
        {
            bool reuse = false;

            // check if the found previewed DockWindow can be reused
            if (preview == true && previewWindow != null && previewForm != null)
            {
                // previewed DockWindow is reusable if the displayed Dataset is the same as the requested Dataset
                if ((newDockForm).GetType() == (previewForm).GetType())
                {
                    newDockForm = previewForm;
                    reuse = true;
                }
                else
                {
                    // previewed DockWindow isn't reusable -> delete previewed Control from DockWindow
                    newDocumentWindow.Controls.Remove(previewForm);
                }
            }
            return reuse;
        }


        /// <summary>
        /// Either reuses the preview window or creates and docks a new document window. Either way
        /// the window is named after the object. Later lookups find windows by comparing Name with
        /// the object name, so the name must match the object.
        /// </summary>
        private void BuildNewDockWindow(CHFBObjectBase drvObject, bool preview, DockWindow previewWindow, out DocumentWindow newDocumentWindow, out BaseCfgForm previewForm)
        {
            newDocumentWindow = null;
            previewForm = null;

            if (preview == true && previewWindow != null)
            {
                // existing previewed DockWindow can be re-used
                newDocumentWindow = (DocumentWindow)previewWindow;
                // A reused preview window is expected to hold its configuration form as its first
                // control. If it holds anything else, previewForm stays null and the form will not
                // be reused.
                previewForm = previewWindow.Controls[0] as BaseCfgForm;

                newDocumentWindow.Name = drvObject.Name;
                newDocumentWindow.Text = drvObject.Name;
            }
            else
            {
                // build new, not previewed DockWindow
                newDocumentWindow = new DocumentWindow();

                newDocumentWindow.Name = drvObject.Name;
                newDocumentWindow.Text = drvObject.Name;

                dock.AddDocument(newDocumentWindow);
            }
            newDocumentWindow.TabStripItem.IsPreview = preview;
        }


        /// <summary>
        /// Initialize runs on both new and reused forms so the form shows the requested object. A
        /// reused form is already inside the window, so it is added only when reuse is false.
        /// </summary>
        private void InitializeNewDockWindow(DocumentWindow newDocumentWindow, BaseCfgForm newCfgForm, bool reuse, uint objectId, RadTreeNode node)
        {
            newCfgForm.Initialize(objectId, node);

            // now add to DockWindow if previewed Dockcontrol isn't being reused
            if (!reuse)
            {
                newDocumentWindow.Controls.Add(newCfgForm);
            }
            newCfgForm.Visible = true;

            // subscription to SOLNENIA object name change event
            newCfgForm.ObjectNameChanged += Object_NameChanged;
            // subscription to SOLNENIA object enable state change event
            newCfgForm.ObjectEnableStateChanged += Object_EnableStateChanged;
            // subscription to change order of child objects
            newCfgForm.ChildListOrderChanged += ChildListOrderChanged;
            newCfgForm.ReloadDockWindow += ChannelCfgForm_ReloadDockWindow;
            newCfgForm.StatisticPanelDisplayStateChanged += StatisticsPanelDisplayStateChanged;
            // The window is shown and brought to the front only after the form has been added and
            // wired to these handlers.
            newDocumentWindow.Show();
            newDocumentWindow.BringToFront();
        }


        /// <summary>
        /// Opens the channel's settings page, or focuses it if a window with the channel's name
        /// already exists. With preview set, a single preview tab is reused across selections
        /// instead of opening a tab for every click.
        /// </summary>
        private void ShowChannelConfigPropsAndDeviceGridView(RadTreeNode node, CHFBChannel channel, bool preview)
        {
            try
            {
                // pass node to FormChannelCfg_V1 to be able to sync tree node in object name change events 
                DockWindow foundDW = dock.DockWindows.FirstOrDefault(X => X.Name == channel.Name);
                DockWindow previewWindow = null;
                CheckPreviewedDockWindow(foundDW, preview, out previewWindow);

                // The window build is bracketed by BeginUpdate and EndUpdate so the dock does not
                // redraw at each intermediate step.
                dock.BeginUpdate();

                // build DockWindow only once, otherwise set focus on existing window
                if (foundDW == null)
                {
                    DocumentWindow newDocumentWindow = null;
                    BaseCfgForm previewForm = null;
                    BuildNewDockWindow(channel, preview, previewWindow, out newDocumentWindow, out previewForm);
                    newDocumentWindow.TabStripItem.IsPreview = preview;
                    // Image index 1 is the same channel icon that the tree uses.
                    newDocumentWindow.TabStripItem.Image = imageListTreeView_16_16.Images[1];

                    // build new ChannelForm if communication way has changed
                    BaseCfgForm newChannelCfgForm = null;
                    // The form type depends on the channel's communication way. An unsupported way
                    // yields null and ends in the message below.
                    BuildNewChannelForm(channel.CommWay, out newChannelCfgForm);

                    // check if communication way is supported by SOLNENIA firmware (software must check firmware version before construction of form)
                    if (newChannelCfgForm != null)
                    {
                        bool reuse = CheckIfPreviewFormCanBeReused(preview, newDocumentWindow, previewWindow, ref newChannelCfgForm, previewForm);
                        InitializeNewDockWindow(newDocumentWindow, newChannelCfgForm, reuse, channel.DrvObjectID, node);

                        // write FormChannelCfg_V1 address to be able to notify and refresh/rebuild this form in case of change Communication-Way of the channel
                        channel.Tag = newChannelCfgForm;
                    }
                    else
                    {
                        RadMessageBox.Show(this, String.Format("Communication way of channel {0} is not supported by this SOLNENIA version!", channel.Name),
                                                                 "",
                                                                 MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // An existing window is refreshed through the form stored in channel.Tag. This
                    // works only if that form is a FormChanCfg_Common.
                    var channelForm = channel.Tag as FormChanCfg_Common;
                    if (channelForm != null)
                    {
                        channelForm.Initialize(channel.DrvObjectID, node, null);
                    }

                    foundDW.Select();
                }
                dock.EndUpdate();
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ShowChannelConfigPropsAndDeviceGridView!" + "\n" + "See Log File for detailed information");
            }
        }


        /// <summary>
        /// Object name has been changed -> rename the related treeview node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Object_NameChanged(object sender, ObjectNameChangedEventArgs e)
        {
            // The node is found by its displayed text and the old name, and the first match is
            // renamed. Name is also updated, because other lookups search by Name.
            try
            {
                RadTreeNode objectNode = treeViewObjects.Find(x => x.Text == e.ObjectNameOld);
                if (objectNode != null)
                {
                    objectNode.Text = e.ObjectNameNew;
                    objectNode.Name = e.ObjectNameNew;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:Object_NameChanged!" + "\n" + "See Log File for detailed information");
            }
        }

        /// <summary>
        /// Object enable state has been changed -> reload treeview node image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Object_EnableStateChanged(object sender, ObjectEnableStateChangedEventArgs e)
        {
            try
            {
                // This lookup uses Name, which Object_NameChanged keeps equal to the text. The
                // node's state is refreshed so its image can follow the new enable state.
                RadTreeNode objectNode = treeViewObjects.Find(x => x.Name == e.ObjectName);
                if (objectNode != null)
                {
                    objectNode.TreeViewElement.Update(RadTreeViewElement.UpdateActions.StateChanged);
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:Object_EnableStateChanged!" + "\n" + "See Log File for detailed information");
            }
        }


        /// <summary>
        /// Replaces the form inside an existing channel window with a new one built for the
        /// channel's current communication way. The window itself stays in place.
        /// </summary>
        private void ChannelCfgForm_ReloadDockWindow(object sender, ReloadDockWindowEventArgs e)
        {
            DockWindow foundDW = null;
            FormChanCfg_Common channelForm = null;

            CHFBChannel channel = null;
            RadTreeNode channelNode = null;

            try
            {
                // Any failure while finding the channel, window or form is swallowed here. The
                // null checks below then decide whether the rebuild runs at all.
                try
                {
                    // get channelnode of sender
                    channel = GetObjectByID(e.ObjectID) as CHFBChannel;
                    // find affected DockWindow
                    foreach (DockWindow dw in dock.DockWindows)
                    {
                        if (dw.Name == channel.Name)
                        {
                            foundDW = dw;
                            break;
                        }
                    }
                    // get control of affected DockWindow
                    channelForm = (FormChanCfg_Common)foundDW.Controls[0];

                }
                catch (Exception)
                { }

                if (channel != null && foundDW != null && channelForm != null)
                {
                    // remove and rebuild ChannelForm
                    channelForm.Hide();
                    foundDW.Controls.Remove(channelForm);
                    channelForm.UnsubscribeEvents();
                    // The configuration and device data are re-read first, so the new form
                    // initialises from the current driver state.
                    channel.GetPropertyValues("Configuration");
                    if (channel.GetDeviceList())
                    {
                        // devices grayed out if not connected properly and will be reloaded by update configuration
                        if (channel.GetConfigPropertyValuesOfAllDevices())
                        {
                            // get channel Node from call-referenced artificial SOLNENIA-ObjectId
                            channelNode = treeViewObjects.GetNodeByName(channel.Name);
                            // build new channelForm <FormChanCfg_Common> based on the drivers communication way type
                            // Attention: Checking if drivers version supports selected communication way has to be fulfilled by software previous to this step
                            BaseCfgForm newChannelCfgForm = null;
                            BuildNewChannelForm(channel.CommWay, out newChannelCfgForm);
                            if (newChannelCfgForm != null)
                            {
                                // re-initialize channelForm after form rebuilt
                                channelForm = newChannelCfgForm as FormChanCfg_Common;
                                channelForm.Initialize(channel.DrvObjectID, channelNode);
                                // write ChannelForm address to be able to notify and refresh/rebuild this form in case of change Communication-Way of the channel
                                channel.Tag = channelForm;
                                foundDW.Controls.Add(channelForm);
                                channelForm.Visible = true;

                                // refresh form events
                                // subscription to SOLNENIA object name change event
                                channelForm.ObjectNameChanged += Object_NameChanged;
                                // subscription to SOLNENIA object enable state change event
                                channelForm.ObjectEnableStateChanged += Object_EnableStateChanged;
                                // subscription to change order of child objects
                                channelForm.ChildListOrderChanged += ChildListOrderChanged;
                                // subscription to reload dockwindow
                                channelForm.ReloadDockWindow += ChannelCfgForm_ReloadDockWindow;
                            }
                            else
                            {
                                RadMessageBox.Show(this, String.Format("Communication way of channel {0} is not supported by this SOLNENIA version!", channel.Name), "",
                                                                        MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            RadMessageBox.Show(this, String.Format("Failed to read Device properties of channel {0}!", channel.Name), "",
                                                                         MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        RadMessageBox.Show(this, String.Format("Failed to read Device list of channel {0}!", channel.Name), "",
                                                                 MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ChannelCfgForm_ReloadDockWindow!" + "\n" + "See Log File for detailed information");
            }
        }


        /// <summary>
        /// Reorders a parent node's children to follow e.ChildNames. An empty ParentName means the
        /// driver root node. Children whose names are not in e.ChildNames are not added back, so
        /// they disappear from the tree. Names in the list with no matching child are skipped.
        /// </summary>
        private void ChildListOrderChanged(object sender, ChildListOrderChangedEventArgs e)
        {
            // get ID of parent list that has changed
            string parentName = string.Empty;

            try
            {
                if (e.ParentName != String.Empty)
                {
                    // determine list of changed children (driver, channel, device, daatBlock)
                    parentName = e.ParentName;
                }
                else
                {
                    // pparameterisation for master => objectID is driverId
                    parentName = treeViewObjects.Nodes[0].Name;
                }

                if (parentName != String.Empty)
                {
                    RadTreeNode parentNode = treeViewObjects.GetNodeByName(parentName);
                    if (parentNode != null)
                    {
                        // trigger of event to store the list order for this set of objects
                        treeViewObjects.BeginUpdate();
                        // get copy of child list of parent node
                        List<RadTreeNode> nodesChildSet_A = parentNode.Nodes.ToList();
                        parentNode.Nodes.Clear();
                        // assign children after change of order back to parent node
                        foreach (string childName in e.ChildNames)
                        {
                            RadTreeNode childNode = nodesChildSet_A.Find(x => x.Name == childName);
                            if (childNode != null)
                            {
                                parentNode.Nodes.Add(childNode);
                            }
                        }
                        treeViewObjects.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ChildListOrderChanged!" + "\n" + "See Log File for detailed information");
            }
        }


        /// <summary>
        /// Event handler to adapt the statistics panel reset button to the contents of the displayed form channel configuration.
        /// If a channel configuration form or device configuration form is displayed, the button shall only be enabled,
        /// if the isCollapsed of the related statistics panel is false (expanded).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatisticsPanelDisplayStateChanged(object sender, EventArgs e)
        {
            try
            {
                // only, if a document window is active
                if (dock.DocumentManager.ActiveDocument != null)
                {
                    DockWindow activeDockWindow = dock.DocumentManager.ActiveDocument;
                    if (activeDockWindow.Controls.Count > 0)
                    {
                        // first control in the children collection of a document window is a configuration form, if it is e.g. a channel or device window
                        if ((activeDockWindow.Controls[0] is BaseCfgForm) == true)
                        {
                            var cfgForm = activeDockWindow.Controls[0] as BaseCfgForm;
                            if (cfgForm != null)
                            {
                                ribbonActionButtonCounterReset.Enabled = cfgForm.StatisticsPanelIsExpanded;
                            }
                            else
                            {
                                ribbonActionButtonCounterReset.Enabled = false;
                            }
                        }
                        // first control in the children collection of document window is a symbol window (no statistic panel)
                        else if ((activeDockWindow.Controls[0] is BaseSymForm) == true)
                        {
                            // always disable the reset button, if the active recod window is a symbol window
                            ribbonActionButtonCounterReset.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:StatisticsPanelDisplayStateChanged!" + "\n" + "See Log File for detailed information");
            }
        }

        #endregion

        #region Config Forms Methodes --------------------------------------------------------------------------------------------


        /// <summary>
        /// build channel cfg form using the channel's communication way (can be user defined in case of async communication)
        /// </summary>
        /// <param name="commWay"></param>
        /// <param name="newChannelCfgForm"></param>
        private void BuildNewChannelForm(CHFBChannel.CommWay_t commWay, out BaseCfgForm newChannelCfgForm)
        {
            newChannelCfgForm = null;
            try
            {
                switch (commWay)
                {
                    case CHFBChannel.CommWay_t.eOpenLnx_State:
                        newChannelCfgForm = new FormChanCfg_Common(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.ePB_DP_State:
                        newChannelCfgForm = new FormChanCfg_PB_DP(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.ePN_IO_State:
                        newChannelCfgForm = new FormChanCfg_PN(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eEC_MS_State:
                        newChannelCfgForm = new FormChanCfg_EtherCAT(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eCL_MS_State:
                        newChannelCfgForm = new FormChanCfg_CC(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eDN_MS_State:
                        newChannelCfgForm = new FormChanCfg_DN(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eFMS_State:
                        newChannelCfgForm = new FormChanCfg_FMS(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eFDL_State:
                        newChannelCfgForm = new FormChanCfg_FDL(this, errorLogger);
                        break;
                    default:
                        // no form for failed communication way 
                        break;
                }
                if (newChannelCfgForm != null)
                {
                    newChannelCfgForm.FormBorderStyle = FormBorderStyle.None;
                    newChannelCfgForm.Dock = DockStyle.Fill;
                    // A Form can be placed inside another control only when TopLevel is false. The
                    // missing border and Fill docking make it fill the document window.
                    newChannelCfgForm.TopLevel = false;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:BuildNewChannelForm!" + "\n" + "See Log File for detailed information");
            }
        }


        /// <summary>
        /// build device cfg form using the channel's current communication way 
        /// </summary>
        /// <param name="commWay"></param>
        /// <param name="newDeviceCfgForm"></param>
        private void BuildNewDeviceForm(CHFBChannel.CommWay_t commWay, out BaseCfgForm newDeviceCfgForm)
        {
            newDeviceCfgForm = null;
            try
            {
                switch (commWay)
                {
                    case CHFBChannel.CommWay_t.eFMS_State:
                        newDeviceCfgForm = new FormDevCfg_FMS(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eFDL_State:
                        newDeviceCfgForm = new FormDevCfg_FDL(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.ePB_DP_State:
                        newDeviceCfgForm = new FormDevCfg_PB_DP(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.ePN_IO_State:
                        newDeviceCfgForm = new FormDevCfg_Fieldbus(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eEC_MS_State:
                        newDeviceCfgForm = new FormDevCfg_Fieldbus(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eCL_MS_State:
                        newDeviceCfgForm = new FormDevCfg_Fieldbus(this, errorLogger);
                        break;
                    case CHFBChannel.CommWay_t.eDN_MS_State:
                        newDeviceCfgForm = new FormDevCfg_Fieldbus(this, errorLogger);
                        break;
                    default:
                        // no form for failed communication way 
                        break;
                }
                if (newDeviceCfgForm != null)
                {
                    newDeviceCfgForm.FormBorderStyle = FormBorderStyle.None;
                    newDeviceCfgForm.Dock = DockStyle.Fill;
                    newDeviceCfgForm.TopLevel = false;
                }
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:BuildNewDeviceForm!" + "\n" + "See Log File for detailed information");
            }
        }

        /// <summary>
        /// Same flow as ShowChannelConfigPropsAndDeviceGridView, for a device. The form type is
        /// chosen by the communication way of the device's channel, and windows are matched by the
        /// device name.
        /// </summary>
        private void ShowDeviceConfigPropsAndDataBlockGridView(RadTreeNode node, CHFBDevice device, bool preview)
        {
            try
            {
                DockWindow foundDW = dock.DockWindows.FirstOrDefault(X => X.Name == device.Name);

                // get the previewedDockWindow
                DockWindow previewWindow = null;
                CheckPreviewedDockWindow(foundDW, preview, out previewWindow);

                dock.BeginUpdate();

                // build dockWindow only once, otherwise set focus on existing window
                if (foundDW == null)
                {
                    DocumentWindow newDocumentWindow = null;
                    BaseCfgForm previewForm = null;
                    BuildNewDockWindow(device, preview, previewWindow, out newDocumentWindow, out previewForm);
                    newDocumentWindow.TabStripItem.IsPreview = preview;
                    // Image index 2 is the same device icon that the tree uses.
                    newDocumentWindow.TabStripItem.Image = imageListTreeView_16_16.Images[2];

                    // build new DeviceForm if communication way has changed
                    BaseCfgForm newDeviceCfgForm = null;
                    BuildNewDeviceForm(device.Channel.CommWay, out newDeviceCfgForm);

                    // check if communication way is supported by SOLNENIA firmware (software must check firmware version before construction of form)
                    if (newDeviceCfgForm != null)
                    {
                        bool reuse = CheckIfPreviewFormCanBeReused(preview, newDocumentWindow, previewWindow, ref newDeviceCfgForm, previewForm);
                        InitializeNewDockWindow(newDocumentWindow, newDeviceCfgForm, reuse, device.DrvObjectID, node);

                        // write FormChannelCfg_V1 address to be able to notify and refresh/rebuild this form in case of change Communication-Way of the channel
                        device.Tag = newDeviceCfgForm;
                    }
                    else
                    {
                        RadMessageBox.Show(this, String.Format("Communication way of channel {0} is not supported by this SOLNENIA version!", device.Channel.Name),
                                                                 "",
                                                                 MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // An existing window is refreshed through device.Tag only if that form is a
                    // FormDevCfg_Common.
                    var deviceForm = device.Tag as FormDevCfg_Common;
                    if (deviceForm != null)
                    {
                        deviceForm.Initialize(device.DrvObjectID, node, null);
                    }

                    foundDW.Select();
                }
                dock.EndUpdate();
            }
            catch (Exception ex)
            {
                errorLogger.LogException(ex, string.Empty);
                Write2LogViewer(LOG_ENTRY_TYPES.error, " Exception in FormMain:ShowDeviceConfigPropsAndDataBlockGridView!" + "\n" + "See Log File for detailed information");
            }
        }
        #endregion

    }
}
