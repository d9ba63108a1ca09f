/*
 * Edits one FDL CIFX channel and its devices: the base form supplies the shared settings and the
 * device grid, and this class adds a board drop-down, a timeout spin editor, primary and backup
 * station and SAP columns, and an FDL statistics panel. Initialize copies the channel's values
 * into the controls and builds one grid row per device. The property-changed overrides later copy
 * model changes into the same controls and cells. User edits go the other way through the
 * ValueChanging and SelectedIndexChanging handlers, which ask the channel or device to validate
 * the value and cancel the edit when it is rejected. The shared initialization flag, saved and
 * restored through ourStack, keeps the two directions apart: while it is true the edit handlers
 * skip validation, so values written by code are not treated as user input.
 */
using IxroTra;
using ICSClassLibrary;
using ICSDrvClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using ICSUserinterface.BaseForms;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalvaDex.Properties;
using JalvaDex.ChannelForms;
using ICSUserinterface.ChannelForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
using ICSUserinterface.Properties;

namespace JalvaDex
{
    /// <summary>
    /// gridViewDevices, columnGroupsView, channel, parent, initialization and ourStack are not
    /// declared here and come from the base class; this class only adds the FDL-specific controls,
    /// columns and handlers on top of them.
    /// </summary>
    public class CHFBFormChanCfg_FDL : CHFBFormChanCfg_Common
    {
        #region Constants

        /// <summary>
        /// Each name is used twice. AddSpecificColumsToGridView names a column with it, and
        /// Initialize, SetSpecificDeviceProperties, Device_PropertyValueChanged and the case labels
        /// in gridViewDevices_ValueChanging look cells up by it. Changing a value here changes all
        /// of these together, which is why they are constants.
        /// </summary>
        private const string CN_DEV_PRIM_STATION = "Prim_Station";
        private const string CN_DEV_PRIM_SRC_SAP = "Prim_LocalSAP";
        private const string CN_DEV_PRIM_DEST_SAP = "Prim_RemoteSAP";
        /// <summary>
        /// Backup column names. Together with "DevBackRetries" and "DevBackDelay", these cells are
        /// made read-only whenever a device's BackupEnabledNum is 0.
        /// </summary>
        private const string CN_DEV_BACK_STATION = "Back_Station";
        private const string CN_DEV_BACK_SRC_SAP = "Back_LocalSAP";
        private const string CN_DEV_BACK_DEST_SAP = "Back_RemoteSAP";

        #endregion

        #region Variables, Properties, Arrays, Const,...

        #region Common Variables

        /// <summary>
        /// Holds the backup column group. The primary group is added straight into columnGroupsView
        /// and is not kept in a field.
        /// </summary>
        private GridViewColumnGroup gridViewBackupGroupCol;
        /// <summary>
        /// The six decimal columns are created anew each time AddSpecificColumsToGridView runs, so
        /// these fields refer to the most recently created instances.
        /// </summary>
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_PrimStation;
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_PrimSrcSAP;
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_PrimDestSAP;
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_BackStation;
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_BackSrcSAP;
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_BackDestSAP;
        /// <summary>
        /// Board selector. The parameterized constructor fills it from BoardName2EnumDictionary,
        /// using each board name as the item text and the enum value, cast to int, as the item tag.
        /// </summary>
        private RadDropDownList dropDownListCifBoard;
        private RadLabel lblCifBoard;
        /// <summary>
        /// Shows and edits TmoFDLCifX. The designer limits it to 1000 through 60000 in steps of
        /// 500, for example 1000, 1500, 2000.
        /// </summary>
        private RadSpinEditor spinEditorTimeout;
        private RadLabel lblTimeout;
        private RadGroupBox groupBoxSpecificSettings;
        /// <summary>
        /// Statistics panel hosted in the base statistics container; ProcessStatisticsObject passes
        /// statistics updates on to it.
        /// </summary>
        private CHFBUserControlChanStat_FDL userControlChanStat_FDL;
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #endregion

        #region Delegates


        #endregion

        #region Events, EventHandler

        #endregion

        // **********************************************************************
        #region Constructor / Destructor

        public CHFBFormChanCfg_FDL()
        {
            // Only builds the controls. Unlike the constructor that takes a parent, it neither
            // fills the board list nor registers help ids.
            InitializeComponent();
        }


        // **********************************************************************
        /// <param name="parent">Parent Object</param>
        // **********************************************************************
        public CHFBFormChanCfg_FDL(CICSFormMain parent)
            : base(parent)
        {
            // The controls must exist before the board list is filled and help is registered
            // below, so InitializeComponent runs first.
            InitializeComponent();

            //Fill the Drop Down Lists with the corresponding items
            foreach (KeyValuePair<string, CHFBChannel_FDL_CIFX.BoardFDLCifX_t> obj in CHFBChannel_FDL_CIFX.BoardName2EnumDictionary)
            {
                // Each dictionary entry becomes one list item, in the dictionary's enumeration
                // order.
                RadListDataItem dataItem = new RadListDataItem();
                dataItem.Text = obj.Key;
                dataItem.Tag = (int)obj.Value;
                dropDownListCifBoard.Items.Add(dataItem);
            }

            // Add help events and help ids
            CHelpHandler.AddHelpContainerControl(this.groupBoxSpecificSettings, "Channel_FDL");
            // Each label shares its input control's help id, so both open the same help topic
            // under "Channel_FDL".
            CHelpHandler.AddHelpControls("Channel_FDL", new Dictionary<Control, string>()
            {
                { this.spinEditorTimeout, "TIMEOUT" },
                { this.lblTimeout, "TIMEOUT" },
                { this.dropDownListCifBoard, "CIFX_OR_NETHOST" },
                { this.lblCifBoard, "CIFX_OR_NETHOST" }
            });
        }

        #endregion

        // **********************************************************************
        #region Methods & Functions

        // **********************************************************************
        /// <param name="icsDrvObject"></param>
        /// <param name="requestType"></param>
        // **********************************************************************
        public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, COnlineRequest.EOnlineRequestType requestType)
        {
            // Depending on the raised Event call the userControlChanStat_FDL function
            switch (requestType)
            {
                // Only STATISTICS_CHANGED reaches the statistics panel. Any other request type
                // matches no case and is ignored here.
                case COnlineRequest.EOnlineRequestType.STATISTICS_CHANGED:
                    {
                        userControlChanStat_FDL.ProcessStatisticsObject(icsDrvObject, requestType);
                        break;
                    }
            }
        }

        // **********************************************************************
        /// <param name="channelID">Channel ID to be initialized.</param>
        /// <param name="objectTreeViewNode">TreeviewNode connected to this channel.</param>
        // **********************************************************************
        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            // Any exception is logged, not rethrown, so the form stays open showing whatever was
            // filled before the failure.
            try
            {
                // The base runs first so that channel is set; the casts below read it as
                // CHFBChannel_FDL_CIFX.
                base.Initialize(channelID, objectTreeViewNode);

                // Saves the current flag and sets it to true, so the writes below to the spin
                // editor, drop-down and grid do not run validation in the edit handlers. The
                // finally block restores the saved value even when an exception is caught. Using a
                // stack lets a nested handler that also pushes restore the outer caller's state
                // rather than forcing the flag to false.
                ourStack.Push(initialization);
                initialization = true;

                // Copies the stored timeout into the editor; for example, a TmoFDLCifX of 2000
                // shows as 2000.
                spinEditorTimeout.Value = (channel as CHFBChannel_FDL_CIFX).TmoFDLCifX;
                String currCifName;
                // Maps the stored board enum back to its display name. If the enum has no entry in
                // the dictionary, the previous selection is left unchanged.
                if (CHFBChannel_FDL_CIFX.BoardEnum2NameDictionary.TryGetValue((channel as CHFBChannel_FDL_CIFX).BoardFDLCifX, out currCifName) == true)
                {
                    dropDownListCifBoard.SelectedValue = currCifName;
                }
                
                
                // fill gridViewDevices
                gridViewDevices.BeginUpdate();
                // Adds the FDL columns before any rows are built, so every new row has cells with
                // the FDL column names that the read-only settings below index into.
                this.AddSpecificColumsToGridView();

                // Clears the rows so that running Initialize again lists each device once, not
                // once per call.
                gridViewDevices.Rows.Clear();

                // The typed foreach casts each DeviceList entry to CHFBDevice_FDL_CIFX. An entry
                // of another type throws InvalidCastException, which the catch below logs, and the
                // loop stops at that entry.
                foreach (CHFBDevice_FDL_CIFX device in this.channel.DeviceList)
                {
                    // Temporary row.
                    GridViewRowInfo deviceRow = this.InitializeChildObjectRow(device);

                    // Disable Backup setting if Backup Enabled is switched off..
                    if ((device as CHFBDevice_FDL_CIFX).BackupEnabledNum == 0)
                    {
                        // A BackupEnabledNum of 0 locks the three FDL backup cells and the base
                        // retry and delay cells. Any other value, for example 1, unlocks all five.
                        deviceRow.Cells[CN_DEV_BACK_STATION].ReadOnly = true;
                        deviceRow.Cells[CN_DEV_BACK_SRC_SAP].ReadOnly = true;
                        deviceRow.Cells[CN_DEV_BACK_DEST_SAP].ReadOnly = true;
                        deviceRow.Cells["DevBackRetries"].ReadOnly = true;
                        deviceRow.Cells["DevBackDelay"].ReadOnly = true;
                    }
                    else
                    {
                        deviceRow.Cells[CN_DEV_BACK_STATION].ReadOnly = false;
                        deviceRow.Cells[CN_DEV_BACK_SRC_SAP].ReadOnly = false;
                        deviceRow.Cells[CN_DEV_BACK_DEST_SAP].ReadOnly = false;
                        deviceRow.Cells["DevBackRetries"].ReadOnly = false;
                        deviceRow.Cells["DevBackDelay"].ReadOnly = false;
                    }

                    // Add row to grid
                    gridViewDevices.Rows.Add(deviceRow);
                }
                // Ends the batch update only after all rows are added, so the grid lays out and
                // redraws once instead of once per row.
                gridViewDevices.EndUpdate();                
            }
            catch (Exception ex)
            {
                // Logs the generic error text together with the exception; the error is not passed
                // on to the caller.
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
            }
            finally
            {
                // Restores the flag saved at the start, whether the method succeeded or failed.
                initialization = ourStack.Pop();
            }
        }

        // *********************************************************************
        /// <param name="deviceRow"></param>
        /// <param name="device"></param>
        // *********************************************************************
        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CICSDrvDevice device)
        {
            // If device is not a CHFBDevice_FDL_CIFX, the as-cast gives null and the first
            // property read throws NullReferenceException. The catch logs it and leaves the row's
            // FDL cells partly filled or empty.
            try
            {
                // Primary station and both primary SAPs are copied into their cells unchanged.
                deviceRow.Cells[CN_DEV_PRIM_STATION].Value = (device as CHFBDevice_FDL_CIFX).PrimaryStation;
                deviceRow.Cells[CN_DEV_PRIM_SRC_SAP].Value = (device as CHFBDevice_FDL_CIFX).PrimarySrcSAP;
                deviceRow.Cells[CN_DEV_PRIM_DEST_SAP].Value = (device as CHFBDevice_FDL_CIFX).PrimaryDestSAP;

                // A BackupStation of "None" or "-1" is shown as 0 in the decimal column. Any other
                // text is copied as is; for example, "5" stays "5".
                if ((device as CHFBDevice_FDL_CIFX).BackupStation == "None" || (device as CHFBDevice_FDL_CIFX).BackupStation == "-1")
                {
                    deviceRow.Cells[CN_DEV_BACK_STATION].Value = 0;
                }
                else
                {
                    deviceRow.Cells[CN_DEV_BACK_STATION].Value = (device as CHFBDevice_FDL_CIFX).BackupStation;
                }

                // Backup SAPs are copied unchanged, whether or not backup is enabled.
                deviceRow.Cells[CN_DEV_BACK_SRC_SAP].Value = (device as CHFBDevice_FDL_CIFX).BackupSrcSAP;
                deviceRow.Cells[CN_DEV_BACK_DEST_SAP].Value = (device as CHFBDevice_FDL_CIFX).BackupDestSAP;
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
            }
        }        

        // *********************************************************************
        /// <summary>
        /// Adds device specific columns to device grid
        /// </summary>
        // *********************************************************************
        private void AddSpecificColumsToGridView()
        {
            try
            {                
                // Appends the primary group after the groups the base has already added. The index
                // 1 used below refers to this new group only if the base left exactly one group in
                // place.
                this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("FDL CIFX " + ICSUserinterface.Properties.Strings.Primary));
                // One header row holds all three primary columns.
                this.columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                // Add FDL column [DeviceStationAddress]
                this.gridViewDecimalColumnDev_FDL_PrimStation = new GridViewDecimalColumn();
                // Each FDL column is 80 pixels wide, centered, and has no decimal places, so
                // station and SAP numbers display as whole numbers.
                this.gridViewDecimalColumnDev_FDL_PrimStation.HeaderText = Properties.Strings.Station_HeaderText;
                this.gridViewDecimalColumnDev_FDL_PrimStation.Name = CHFBFormChanCfg_FDL.CN_DEV_PRIM_STATION;
                this.gridViewDecimalColumnDev_FDL_PrimStation.Width = 80;
                this.gridViewDecimalColumnDev_FDL_PrimStation.WrapText = true;
                this.gridViewDecimalColumnDev_FDL_PrimStation.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FDL_PrimStation.DecimalPlaces = 0;

                
                // Add FDL column [Source SAP]
                this.gridViewDecimalColumnDev_FDL_PrimSrcSAP = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_PrimSrcSAP.HeaderText = Properties.Strings.SrcSAP_HeaderText;
                gridViewDecimalColumnDev_FDL_PrimSrcSAP.Name = CHFBFormChanCfg_FDL.CN_DEV_PRIM_SRC_SAP;
                this.gridViewDecimalColumnDev_FDL_PrimSrcSAP.Width = 80;
                this.gridViewDecimalColumnDev_FDL_PrimSrcSAP.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FDL_PrimSrcSAP.DecimalPlaces = 0;

                
                // Add FDL column [Destination SAP]
                this.gridViewDecimalColumnDev_FDL_PrimDestSAP = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_PrimDestSAP.HeaderText = Properties.Strings.DestSAP_HeaderText;
                gridViewDecimalColumnDev_FDL_PrimDestSAP.Name = CHFBFormChanCfg_FDL.CN_DEV_PRIM_DEST_SAP;
                this.gridViewDecimalColumnDev_FDL_PrimDestSAP.Width = 80;
                this.gridViewDecimalColumnDev_FDL_PrimDestSAP.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FDL_PrimDestSAP.DecimalPlaces = 0;
               
                // The columns must be in the template before their names are added to the group
                // row below, because the lookup by name reads them from gridViewDevices.Columns.
                this.gridViewDevices.MasterTemplate.Columns.AddRange(this.gridViewDecimalColumnDev_FDL_PrimStation,
                                                                 this.gridViewDecimalColumnDev_FDL_PrimSrcSAP,
                                                                 this.gridViewDecimalColumnDev_FDL_PrimDestSAP);

                // The names are added in grid order (station, source SAP, destination SAP), and
                // that order sets the order of the columns under the group header.
                this.columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CHFBFormChanCfg_FDL.CN_DEV_PRIM_STATION].Name);

                this.columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CHFBFormChanCfg_FDL.CN_DEV_PRIM_SRC_SAP].Name);

                this.columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CHFBFormChanCfg_FDL.CN_DEV_PRIM_DEST_SAP].Name);

                // The base adds its timeout columns here with true, between the primary and backup
                // groups, and again with false after the backup columns.
                base.AddTimeoutColumsToGridView(true);

                // Backup        
                this.gridViewBackupGroupCol = new GridViewColumnGroup("FDL CIFX " + ICSUserinterface.Properties.Strings.Backup);
                this.columnGroupsView.ColumnGroups.Add(this.gridViewBackupGroupCol);
                // Index 2 is the backup group only if AddTimeoutColumsToGridView(true) added no
                // group of its own. The expected layout is 0 for the base group, 1 for primary and
                // 2 for backup.
                this.columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());

                // Add FDL column [Device Station]
                this.gridViewDecimalColumnDev_FDL_BackStation = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_BackStation.HeaderText = Properties.Strings.Station_HeaderText;
                this.gridViewDecimalColumnDev_FDL_BackStation.Name = CHFBFormChanCfg_FDL.CN_DEV_BACK_STATION;
                this.gridViewDecimalColumnDev_FDL_BackStation.Width = 80;
                this.gridViewDecimalColumnDev_FDL_BackStation.WrapText = true;
                this.gridViewDecimalColumnDev_FDL_BackStation.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FDL_BackStation.DecimalPlaces = 0;

                
                // Add FDL column [Source SAP]
                this.gridViewDecimalColumnDev_FDL_BackSrcSAP = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_BackSrcSAP.HeaderText = Properties.Strings.SrcSAP_HeaderText;
                gridViewDecimalColumnDev_FDL_BackSrcSAP.Name = CHFBFormChanCfg_FDL.CN_DEV_BACK_SRC_SAP;
                this.gridViewDecimalColumnDev_FDL_BackSrcSAP.Width = 80;
                this.gridViewDecimalColumnDev_FDL_BackSrcSAP.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FDL_BackSrcSAP.DecimalPlaces = 0;

                
                // Add FDL column [Destination SAP]
                this.gridViewDecimalColumnDev_FDL_BackDestSAP = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_BackDestSAP.HeaderText = Properties.Strings.DestSAP_HeaderText;
                gridViewDecimalColumnDev_FDL_BackDestSAP.Name = CHFBFormChanCfg_FDL.CN_DEV_BACK_DEST_SAP;
                this.gridViewDecimalColumnDev_FDL_BackDestSAP.Width = 80;
                this.gridViewDecimalColumnDev_FDL_BackDestSAP.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FDL_BackDestSAP.DecimalPlaces = 0;                
                
                // The backup columns follow the same rule as the primary ones: they are added to
                // the template first and then named in their group row.
                this.gridViewDevices.MasterTemplate.Columns.AddRange(this.gridViewDecimalColumnDev_FDL_BackStation,
                                                                 this.gridViewDecimalColumnDev_FDL_BackSrcSAP,
                                                                 this.gridViewDecimalColumnDev_FDL_BackDestSAP);

                this.columnGroupsView.ColumnGroups[2].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CHFBFormChanCfg_FDL.CN_DEV_BACK_STATION].Name);

                this.columnGroupsView.ColumnGroups[2].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CHFBFormChanCfg_FDL.CN_DEV_BACK_SRC_SAP].Name);

                this.columnGroupsView.ColumnGroups[2].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CHFBFormChanCfg_FDL.CN_DEV_BACK_DEST_SAP].Name);

                // Lets the base place its second set of timeout columns after the backup columns.
                base.AddTimeoutColumsToGridView(false);

            }
            catch (Exception ex)
            {
                // Any failure is logged only, so the grid can be left with some of the FDL columns
                // or groups missing.
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
            }
        }

        #endregion

        // *********************************************************************
        #region Event-Handler

        // *********************************************************************
        /// <summary>
        /// General Method to handle channel property value changed events occuring in the channel object.
        /// Override the corresponding methods to handle certain targeted properties in the derived classes.
        /// </summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">Property value changed event argument.</param>
        /// <returns>True if the event was handled.</returns>
        // ********************************************************************
        protected override bool Channel_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // The base handles the shared properties first. When it reports true this override
            // stops, so a property is not handled twice.
            if (base.Channel_PropertyValueChanged(sender, e) == true)
            {
                return true;
            }

            // Raises the flag so that setting the spin editor below does not run validation in
            // spinEditorTimeout_ValueChanging.
            ourStack.Push(initialization);
            initialization = true;

            // Compares property names taken from a lambda, so the string follows the TmoFDLCifX
            // property if it is renamed. No other channel property is mirrored into the controls
            // here.
            if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (this.channel as CHFBChannel_FDL_CIFX).TmoFDLCifX))
            {
                spinEditorTimeout.Value = Convert.ToDecimal(((CHFBChannel_FDL_CIFX)channel).TmoFDLCifX);
            }
            // Restores the saved flag. The method then returns true even when no property matched,
            // so any event that reaches this point counts as handled.
            initialization = ourStack.Pop();

            // Marks handling of event.
            return true;
        }

        // *********************************************************************
        /// <summary>
        /// General Method to handle device property value changed events occuring in the device object.
        /// Override the corresponding methods to handle certain targeted properties in the derived classes.
        /// </summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">Property value changed event argument.</param>
        /// <returns>True if the event was handled.</returns>
        // ********************************************************************
        protected override bool Device_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // The base handles the shared device properties first; when it reports true this
            // override does nothing further.
            if (base.Device_PropertyValueChanged(sender, e) == true)
            {
                return true;
            }

            ourStack.Push(initialization);
            initialization = true;

            // Resolves the changed object through parent. If that object is not a
            // CHFBDevice_FDL_CIFX, device is null.
            CHFBDevice_FDL_CIFX device = parent.GetObjectByID(e.ObjectID) as CHFBDevice_FDL_CIFX;
            GridViewRowInfo rowToUpdate = null;

            // Looks for the row whose Tag is this device object, compared by reference. The search
            // is linear and stops at the first match.
            foreach (GridViewRowInfo deviceRow in this.gridViewDevices.Rows)
            {
                if (deviceRow.Tag == device)
                {
                    rowToUpdate = deviceRow;
                    break;
                }
            }

            // If no row shows this device, no cell is changed, but the method still returns true.
            if (rowToUpdate != null)
            {
                //================================================================================================================================
                //  Primary Properties
                if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.PrimaryStation))
                {
                    rowToUpdate.Cells[CN_DEV_PRIM_STATION].Value = device.PrimaryStation;
                }
                //--------------------------------------------------------------------------------------------------------------------------------
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.PrimarySrcSAP))
                {
                    rowToUpdate.Cells[CN_DEV_PRIM_SRC_SAP].Value = device.PrimarySrcSAP;
                }
                //--------------------------------------------------------------------------------------------------------------------------------
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.PrimaryDestSAP))
                {
                    rowToUpdate.Cells[CN_DEV_PRIM_DEST_SAP].Value = device.PrimaryDestSAP;
                }

                // =================================================================================================================
                // Backup
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.BackupEnabledNum))
                {
                    // Writes the numeric BackupEnabledNum into the base "Back_Enabled" cell, then
                    // applies the same lock rule as Initialize: 0 locks the five backup cells and
                    // any other value unlocks them.
                    rowToUpdate.Cells["Back_Enabled"].Value = device.BackupEnabledNum;

                    if (device.BackupEnabledNum == 0)
                    {
                        rowToUpdate.Cells[CN_DEV_BACK_STATION].ReadOnly = true;
                        rowToUpdate.Cells[CN_DEV_BACK_SRC_SAP].ReadOnly = true;
                        rowToUpdate.Cells[CN_DEV_BACK_DEST_SAP].ReadOnly = true;
                        rowToUpdate.Cells["DevBackRetries"].ReadOnly = true;
                        rowToUpdate.Cells["DevBackDelay"].ReadOnly = true;
                    }
                    else
                    {
                        rowToUpdate.Cells[CN_DEV_BACK_STATION].ReadOnly = false;
                        rowToUpdate.Cells[CN_DEV_BACK_SRC_SAP].ReadOnly = false;
                        rowToUpdate.Cells[CN_DEV_BACK_DEST_SAP].ReadOnly = false;
                        rowToUpdate.Cells["DevBackRetries"].ReadOnly = false;
                        rowToUpdate.Cells["DevBackDelay"].ReadOnly = false;
                    }

                    // Refreshes the template so the changed read-only state is redrawn at once.
                    this.gridViewDevices.MasterTemplate.Refresh();
                }
                
                //--------------------------------------------------------------------------------------------------------------------------------
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.BackupStation))
                {
                    rowToUpdate.Cells[CN_DEV_BACK_STATION].Value = device.BackupStation;
                }
                //--------------------------------------------------------------------------------------------------------------------------------
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.BackupSrcSAP))
                {
                    rowToUpdate.Cells[CN_DEV_BACK_SRC_SAP].Value = device.BackupSrcSAP;
                }
                //--------------------------------------------------------------------------------------------------------------------------------
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.BackupDestSAP))
                {
                    rowToUpdate.Cells[CN_DEV_BACK_DEST_SAP].Value = device.BackupDestSAP;
                }
            }

            // Restores the flag saved above before reporting the event as handled.
            initialization = ourStack.Pop();

            // Marks handling of event.
            return true;
        }
        //------------------------------------------------------------------------------------------------------------------------------------
        protected override void BackupEnabledNum_PropertyValueChanged(CICSDrvDevice device, GridViewRowInfo deviceRow)
        {
            // Locks or unlocks only the three FDL backup cells using the same 0 rule, then hands
            // the device and row on to the base implementation.
            if (device.BackupEnabledNum == 0)
            {
                deviceRow.Cells[CN_DEV_BACK_STATION].ReadOnly = true;
                deviceRow.Cells[CN_DEV_BACK_SRC_SAP].ReadOnly = true;
                deviceRow.Cells[CN_DEV_BACK_DEST_SAP].ReadOnly = true;
            }
            else
            {
                deviceRow.Cells[CN_DEV_BACK_STATION].ReadOnly = false;
                deviceRow.Cells[CN_DEV_BACK_SRC_SAP].ReadOnly = false;
                deviceRow.Cells[CN_DEV_BACK_DEST_SAP].ReadOnly = false;
            }

            // Forward to Base Class
            base.BackupEnabledNum_PropertyValueChanged(device, deviceRow);            
        }

        /// <summary>
        /// Runs before the spin editor accepts a new value. It is skipped while initialization is
        /// true, so values set by code are not validated here.
        /// </summary>
        private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                // The proposed decimal is converted to int (for example, 1500 becomes 1500) and
                // checked against TmoFDLCifX. On failure the parent lists the channel's properties
                // with errors and e.Cancel keeps the old value.
                if (this.channel.ValidatePropertyValue(true, () => (this.channel as CHFBChannel_FDL_CIFX).TmoFDLCifX, Convert.ToInt32(e.NewValue)) == false)
                {
                    parent.ShowPropertyErrorMessage(this.channel.PropertiesWithErrors);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }
     
        /// <summary>
        /// Runs before the selection moves, so cancelling it keeps the previously selected board.
        /// </summary>
        private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if(initialization == false)
            {
                // A position below 0 means no item is being selected; it is accepted without
                // validation.
                if(e.Position >= 0)
                {
                    CHFBChannel_FDL_CIFX.BoardFDLCifX_t newCifBoardEnum;
                    // The item text is the dictionary key. A text with no matching entry is
                    // accepted without validation.
                    if(CHFBChannel_FDL_CIFX.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text , out newCifBoardEnum))
                    {
                        // The selection is cancelled only when validation fails; otherwise
                        // e.Cancel is left as it was.
                        if (this.channel.ValidatePropertyValue(true, () => (this.channel as CHFBChannel_FDL_CIFX).BoardFDLCifX, newCifBoardEnum) == false)
                        {
                            parent.ShowPropertyErrorMessage(this.channel.PropertiesWithErrors);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        //=================================================================================================================================

        // *********************************************************************
        /// <summary>
        /// Handles editor initialized event with permission to edit specific objects.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        // ******************************************************************************
        protected override void gridViewDevices_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // Overridden with an empty body and no call to the base, so the base handler's editor
            // setup does not run for this form.
            try
            {
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
            }
        }

        // *********************************************************************
        /// <summary>
        /// Handles cell end edit events.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        // ******************************************************************************
        protected override void gridViewDevices_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // End-of-edit handling is left to the base. Anything it throws is logged here
                // instead of reaching the grid.
                base.gridViewDevices_CellEndEdit(sender, e);

                String currentColumnName = e.Column.Name;
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
            }
        }
        //-------------------------------------------------------------------------------------------------------------------------------- 
        protected override void gridViewDevices_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                // Skipped while initialization is true, so values written into cells by code are
                // not validated.
                if (initialization == false)
                {
                    // Forward first to base Class
                    base.gridViewDevices_ValueChanging(sender, e);

                    // The column name comes from the active editor through CGuiUtils. A null name
                    // means no FDL validation runs.
                    String currentColumnName = CGuiUtils.GetGridViewColumnName(sender);
                    // Reads the device from the current row's Tag. If CurrentRow is null, this
                    // line throws NullReferenceException, which the general catch logs without
                    // cancelling the edit.
                    CHFBDevice_FDL_CIFX device = gridViewDevices.CurrentRow.Tag as CHFBDevice_FDL_CIFX;
                    if (currentColumnName != null)
                    {
                        if (device != null)
                        {
                            // Only the six FDL columns have cases here. Any other column name
                            // matches no case, and its value is checked only by the base call
                            // above.
                            switch (currentColumnName)
                            {
                                case CN_DEV_PRIM_STATION:
                                {
                                    // The station is validated as a string; for example, a cell
                                    // value of 5 is passed as "5".
                                    if (device.ValidatePropertyValue(true, () => device.PrimaryStation, Convert.ToString(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                                }
                                //-------------------------------------------------------------------------------------------------------------------------------- 
                                case CN_DEV_PRIM_SRC_SAP:
                                {
                                    // SAP values are validated as bytes. Convert.ToByte rounds a
                                    // decimal to the nearest whole number, and it throws
                                    // OverflowException for values outside 0 to 255 (for example
                                    // 256). That exception goes to the catch below, which logs
                                    // it and cancels the edit.
                                    if (device.ValidatePropertyValue(true, () => device.PrimarySrcSAP, Convert.ToByte(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                                }
                                //-------------------------------------------------------------------------------------------------------------------------------- 
                                case CN_DEV_PRIM_DEST_SAP:
                                {
                                    if (device.ValidatePropertyValue(true, () => device.PrimaryDestSAP, Convert.ToByte(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                                }

                                //========================================================================================
                                // Backup
                                case CN_DEV_BACK_STATION:
                                {
                                    // The backup station is validated as a string, like the
                                    // primary one.
                                    if (device.ValidatePropertyValue(true, () => device.BackupStation, Convert.ToString(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                                }
                                //-------------------------------------------------------------------------------------------------------------------------------- 
                                case CN_DEV_BACK_SRC_SAP:
                                {
                                    // Backup SAPs go through the same byte conversion as the
                                    // primary SAPs, so an overflow here also lands in the
                                    // OverflowException catch.
                                    if (device.ValidatePropertyValue(true, () => device.BackupSrcSAP, Convert.ToByte(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                                }
                                //-------------------------------------------------------------------------------------------------------------------------------- 
                                case CN_DEV_BACK_DEST_SAP:
                                {
                                    if (device.ValidatePropertyValue(true, () => device.BackupDestSAP, Convert.ToByte(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    break;
                                }

                            }

                            
                        }
                        else
                        {
                            // Message
                            String message = CErrorLogger.GetGenericError(true);
                            // When the current row holds no FDL device, the generic error is
                            // logged and shown in a message box, but the edit is not cancelled.
                            CErrorLogger.LogError(message);
                            DialogResult result = RadMessageBox.Show(this, message, "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        }
                    }
                }
            }
            catch (OverflowException ex)
            {
                // Cancels the edit after an OverflowException, so a value that does not fit in a
                // byte never reaches the cell.
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Any other exception is logged only. e.Cancel is not set here, so the edit is not
                // cancelled by this catch.
                CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERROR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex, false);
            }

        }

        // *********************************************************************
        /// <summary>
        /// Handles sort changed events of device grid view.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        // ******************************************************************************
        protected override void gridViewDevices_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // Only forwards to the base sort handling.
            base.gridViewDevices_SortChanged(sender, e);
        }


        // *********************************************************************
        /// <summary>
        /// Handles context menu opening events of device grid view.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        // ******************************************************************************
        protected override void gridViewDevices_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Routes the event to ChildObjectGridView_ContextMenuOpening rather than to the base
            // gridViewDevices_ContextMenuOpening.
            this.ChildObjectGridView_ContextMenuOpening(sender, e);
        }
        #endregion

        // **********************************************************************
        #region IHelp-Members

        // **********************************************************************
        /// <summary>
        /// get all group boxes of the form for help highlighting
        /// </summary>
        /// <returns>list of group boxes of the form</returns>
        // **********************************************************************
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            // The base group boxes are collected first. The FDL settings box is then appended, but
            // only when the control exists.
            base.GetAllGroupBoxesOfForm(ref groupBoxes);
            if (this.groupBoxSpecificSettings != null)
            {
                groupBoxes.Add(this.groupBoxSpecificSettings);
            }
        }
        #endregion

        // **********************************************************************
        #region Dispose, Clean-Up

        // **********************************************************************
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        // **********************************************************************
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when called with disposing set to true;
            // base.Dispose runs in both cases and is called last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposes its own controls and resources after this class has released its
            // container.
            base.Dispose(disposing);
        }

        #endregion

        // **********************************************************************
        #region Component Designer generated code

        // **********************************************************************
        /// <summary>
        /// Required method for designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        // **********************************************************************
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormChanCfg_FDL));
            this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
            this.lblCifBoard = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblTimeout = new Telerik.WinControls.UI.RadLabel();
            this.groupBoxSpecificSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.userControlChanStat_FDL = new JalvaDex.ChannelForms.CHFBUserControlChanStat_FDL();
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).BeginInit();
            this.gbSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDeviceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCommonSettings)).BeginInit();
            this.gbCommonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCifBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).BeginInit();
            this.groupBoxSpecificSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSymbols
            // 
            resources.ApplyResources(this.gbSymbols, "gbSymbols");
            // 
            // collapsiblePanelSymbols.PanelContainer
            // 
            resources.ApplyResources(this.collapsiblePanelSymbols.PanelContainer, "collapsiblePanelSymbols.PanelContainer");
            // 
            // gbDeviceList
            // 
            resources.ApplyResources(this.gbDeviceList, "gbDeviceList");
            // 
            // gbStatistics
            // 
            resources.ApplyResources(this.gbStatistics, "gbStatistics");
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlChanStat_FDL);
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 379);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 139);
            this.splitPanel1.Controls.SetChildIndex(this.gbCommonSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 30);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1015119F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -139);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // dropDownListCifBoard
            // 
            resources.ApplyResources(this.dropDownListCifBoard, "dropDownListCifBoard");
            this.dropDownListCifBoard.Name = "dropDownListCifBoard";
            this.dropDownListCifBoard.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListCifBoard_SelectedIndexChanging);
            //
            // lblCifBoard
            // 
            resources.ApplyResources(this.lblCifBoard, "lblCifBoard");
            this.lblCifBoard.Name = "lblCifBoard";
            // 
            // spinEditorTimeout
            // 
            resources.ApplyResources(this.spinEditorTimeout, "spinEditorTimeout");
            this.spinEditorTimeout.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditorTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.spinEditorTimeout.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.Name = "spinEditorTimeout";
            this.spinEditorTimeout.NullableValue = new decimal?(new decimal(new int[] {
            1000,
            0,
            0,
            0}));
            this.spinEditorTimeout.TabStop = false;
            this.spinEditorTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorTimeout_ValueChanging);
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.Name = "lblTimeout";
            // 
            // groupBoxSpecificSettings
            // 
            this.groupBoxSpecificSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSpecificSettings.Controls.Add(this.lblCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.lblTimeout);
            this.groupBoxSpecificSettings.Controls.Add(this.dropDownListCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.spinEditorTimeout);
            resources.ApplyResources(this.groupBoxSpecificSettings, "groupBoxSpecificSettings");
            this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
            // 
            // userControlChanStat_FDL
            // 
            resources.ApplyResources(this.userControlChanStat_FDL, "userControlChanStat_FDL");
            this.userControlChanStat_FDL.Name = "userControlChanStat_FDL";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CHFBFormChanCfg_FDL";
            this.RootElement.ApplyShapeToControl = true;
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).EndInit();
            this.gbSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDeviceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCommonSettings)).EndInit();
            this.gbCommonSettings.ResumeLayout(false);
            this.gbCommonSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCifBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
            this.groupBoxSpecificSettings.ResumeLayout(false);
            this.groupBoxSpecificSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
