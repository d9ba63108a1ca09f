/*
 * Provides the configuration page for one channel of the CHFBChannel_FMS_CIF_50 type. It edits the
 * channel's timeout and CIF board selection, and lists the channel's devices in a grid with
 * primary and backup comm-ref columns. The constructor fills the board drop-down and registers
 * help topics. Initialize then loads the channel values and builds one row per device while the
 * shared initialization flag is set. User edits pass through the changing handlers, which validate
 * the new value against the channel or device and cancel it on failure. Change notifications from
 * the model write values back into the controls, again with initialization set, so that no
 * validation or error message is triggered.
 */
using IxroTra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ICSDrvClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using ICSUserinterface.BaseForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;

namespace JalvaDex
{
    public class CHFBFormChanCfg_FMS : CHFBFormChanCfg_Common
    {
        /// <summary>
        /// Name of the primary comm-ref column. AddSpecificColumsToGridView gives the column this
        /// name, and it is the key for cell lookups in Initialize, SetSpecificDeviceProperties,
        /// Device_PropertyValueChanged and the switch in gridViewDevices_ValueChanging, so all of
        /// these must use the same string.
        /// </summary>
        private const string CN_DEV_PRIM_COMM_REF = "Prim_CommRef";
        /// <summary>
        /// Name of the backup comm-ref column, used in the same places as the primary name.
        /// Initialize and BackupEnabledNum_PropertyValueChanged also toggle its cells between
        /// read-only and editable.
        /// </summary>
        private const string CN_DEV_BACK_COMM_REF = "Back_CommRef";

        #region Constructors

        /// <summary>
        /// Builds the controls only. No board items are added and no help is registered, so the
        /// drop-down stays empty when this constructor is used.
        /// </summary>
        public CHFBFormChanCfg_FMS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the main form to the base, then builds the controls. Board items and help
        /// registration come after InitializeComponent because the controls they refer to must
        /// exist first.
        /// </summary>
        public CHFBFormChanCfg_FMS(CICSFormMain parent) : base(parent)
        {
            InitializeComponent();

            // Each board name becomes one item whose Text is the name and whose Tag is the enum's
            // integer value. The selection handler later maps back by Text through
            // BoardName2EnumDictionary, not by Tag.
            foreach (KeyValuePair<string, CHFBChannel_FMS_CIF_50.BoardFMSCif_t> entry in
                CHFBChannel_FMS_CIF_50.BoardName2EnumDictionary)
            {
                RadListDataItem dataItem = new RadListDataItem();
                dataItem.Text = entry.Key;
                dataItem.Tag = (int) entry.Value;
                dropDownListCifBoard.Items.Add(dataItem);
            }

            // Ties the specific-settings group box to the "Channel_FMS" help context. Each editor
            // and its label map to the same topic, so help is the same whichever of the two has
            // focus.
            CHelpHandler.AddHelpContainerControl(groupBoxSpecificSettings, "Channel_FMS");
            CHelpHandler.AddHelpControls("Channel_FMS",
                new Dictionary<Control, string>
                {
                    { spinEditorTimeout,      "TIMEOUT" },
                    { lblTimeout,             "TIMEOUT" },
                    { dropDownListCifBoard,   "CIF_BOARD" },
                    { lblCifBoard,            "CIF_BOARD" }
                });
            // Registers the "Channel_Statistics" context with an empty control map, so no control
            // on this form is bound to a topic there.
            CHelpHandler.AddHelpControls("Channel_Statistics",
                new Dictionary<Control, string>());

        } // CHFBFormChanCfg_FMS

        #endregion


        #region Public functions

        /*********************************************************************************************/
        /// <summary>
        ///   Initializes the form.
        /// </summary>
        /// 
        /// <param name="channelID">
        ///   Id of the channel, that the configuration form is to be initialized for.
        /// </param>
        /// 
        /// <param name="objectTreeViewNode">
        ///   Reference to the tree view node for the channel settings.
        /// </param>
        /*********************************************************************************************/
        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            // Any exception in the loading steps is caught and written to the log viewer, and the
            // finally block still restores the initialization flag. A failure partway through
            // leaves the controls only partly filled.
            try
            {
                base.Initialize(channelID, objectTreeViewNode);
                // The previous flag value is saved on ourStack before the flag is set. A caller
                // that was already initializing therefore gets its state back unchanged. Note that
                // base.Initialize runs before this push, with the flag as it was. While the flag
                // is true, the timeout, board and grid changing handlers skip validation for
                // values set in code.
                ourStack.Push(initialization);
                initialization = true;

                // Init the common properties.
                spinEditorTimeout.Value = (channel as CHFBChannel_FMS_CIF_50).TmoFMSCif;
                String str;
                // Reverse lookup from the stored board enum to its display name. If the enum value
                // has no entry, the drop-down selection is left as it is.
                if (CHFBChannel_FMS_CIF_50.BoardEnum2NameDictionary.
                    TryGetValue((channel as CHFBChannel_FMS_CIF_50).BoardFMSCif, out str))
                {
                    dropDownListCifBoard.SelectedValue = str;
                }

                // Init the device list.
                gridViewDevices.BeginUpdate();
                // The FMS-specific column groups and columns must be added before any row is
                // built, because the row code indexes cells by the CN_DEV_* names and by
                // "DevBackRetries" and "DevBackDelay".
                AddSpecificColumsToGridView();
                // Clearing first means the grid shows only the devices currently in
                // channel.DeviceList.
                gridViewDevices.Rows.Clear();

                // The explicit element type in foreach inserts a cast. A device of any other type
                // throws InvalidCastException, which the catch below logs.
                foreach (CHFBDevice_FMS_CIF50 deviceFmsCif50 in channel.DeviceList)
                {
                    // Init the row.
                    GridViewRowInfo infoDevice =
                        InitializeChildObjectRow(deviceFmsCif50);

                    // Enable/disable the specific backup cells.
                    if (deviceFmsCif50.BackupEnabledNum == 0)
                    {
                        infoDevice.Cells[CN_DEV_BACK_COMM_REF].ReadOnly = true;
                        infoDevice.Cells["DevBackRetries"].ReadOnly = true;
                        infoDevice.Cells["DevBackDelay"].ReadOnly = true;
                    }
                    else
                    {
                        infoDevice.Cells[CN_DEV_BACK_COMM_REF].ReadOnly = false;
                        infoDevice.Cells["DevBackRetries"].ReadOnly = false;
                        infoDevice.Cells["DevBackDelay"].ReadOnly = false;
                    }

                    //Add the channel to the grid.
                    gridViewDevices.Rows.Add(infoDevice);
                }

                // Pairs with the BeginUpdate above, so the grid redraws once after all rows are
                // added.
                gridViewDevices.EndUpdate();
            }
            catch (Exception ec)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ec);
            }
            finally
            {
                // Restores the flag value pushed before loading, on success and on failure alike.
                initialization = (bool)ourStack.Pop();
            }

        } // Initialize












        /*********************************************************************************************/
        /// <summary>
        ///   Sets the specific part of the values for a device row of the grid view.
        /// </summary>
        ///  
        /// <param name="deviceRow">
        ///   Reference to the device row of the grid view.
        /// </param>
        ///  
        /// <param name="device">
        ///   Reference to the device.
        /// </param>
        /*********************************************************************************************/
        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CICSDrvDevice device)
        {
            // Fills the comm-ref cells of one device row. A failed cast to CHFBDevice_FMS_CIF50
            // throws on the first access, and the catch logs it, so the row keeps whatever values
            // the cells had.
            try
            {
                // The primary reference is copied unchanged.
                deviceRow.Cells[CN_DEV_PRIM_COMM_REF].Value =
                    (device as CHFBDevice_FMS_CIF50).PrimaryCommRef;

                // Both "None" and "-1" are shown as 0 in the decimal backup column. For example,
                // BackupCommRef "-1" shows 0, while "5" is stored as "5".
                if ((device as CHFBDevice_FMS_CIF50).BackupCommRef == "None" ||
                    (device as CHFBDevice_FMS_CIF50).BackupCommRef == "-1")
                {
                    deviceRow.Cells[CN_DEV_BACK_COMM_REF].Value = 0;
                }
                else
                {
                    deviceRow.Cells[CN_DEV_BACK_COMM_REF].Value =
                    (device as CHFBDevice_FMS_CIF50).BackupCommRef;
                }
            }
            catch (Exception ec)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ec);
            }
        } // SetSpecificDeviceProperties












        /*********************************************************************************************/
        /// <summary>
        ///   Adds the specific columns to the grid view.
        /// </summary>
        /*********************************************************************************************/
        private void AddSpecificColumsToGridView()
        {
            // Adds two column groups at fixed indexes 1 and 2 of columnGroupsView. This assumes
            // exactly one group already exists at index 0 when the method runs, since each new
            // group is reached by index right after it is added.
            try
            {
                // Primary column group.
                columnGroupsView.ColumnGroups.Add(
                    new GridViewColumnGroup($"FMS CIF50-PB {ICSUserinterface.Properties.Strings.Primary}"));
                // A group needs at least one row before column names can be listed in it. Rows[0]
                // below relies on this row being there.
                columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                // Comm ref column.
                gridViewDecimalColumnDev_FMS_PrimCommRef = new GridViewDecimalColumn();
                // Shows the comm reference as a centered integer column 80 wide. Zero decimal
                // places means a value such as 3 is shown as "3".
                gridViewDecimalColumnDev_FMS_PrimCommRef.HeaderText =
                    Properties.Strings.CommRef_HeaderText;
                gridViewDecimalColumnDev_FMS_PrimCommRef.Name = CN_DEV_PRIM_COMM_REF;
                gridViewDecimalColumnDev_FMS_PrimCommRef.Width = 80;
                gridViewDecimalColumnDev_FMS_PrimCommRef.TextAlignment =
                    System.Drawing.ContentAlignment.MiddleCenter;
                gridViewDecimalColumnDev_FMS_PrimCommRef.DecimalPlaces = 0;
                
                // The column must be in the template before the next line runs, because
                // gridViewDevices.Columns[CN_DEV_PRIM_COMM_REF] looks it up by name.
                gridViewDevices.MasterTemplate.Columns.AddRange(
                    gridViewDecimalColumnDev_FMS_PrimCommRef);
                columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(
                    gridViewDevices.Columns[CN_DEV_PRIM_COMM_REF].Name);

                // Timeout/retries/delay columns.
                AddTimeoutColumsToGridView(true);

                // Backup column group.
                columnGroupsView.ColumnGroups.Add(
                    new GridViewColumnGroup($"FMS CIF50-PB {ICSUserinterface.Properties.Strings.Backup}"));
                // The second added group lands at index 2, and it gets its own row for the backup
                // comm-ref column.
                columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());

                // Comm ref column.
                gridViewDecimalColumnDev_FMS_BackCommRef =
                    new GridViewDecimalColumn();
                // Configured the same way as the primary comm-ref column: decimal, width 80,
                // centered, no decimal places.
                gridViewDecimalColumnDev_FMS_BackCommRef.HeaderText =
                    Properties.Strings.CommRef_HeaderText;
                gridViewDecimalColumnDev_FMS_BackCommRef.Name = CN_DEV_BACK_COMM_REF;
                gridViewDecimalColumnDev_FMS_BackCommRef.Width = 80;
                gridViewDecimalColumnDev_FMS_BackCommRef.TextAlignment =
                    System.Drawing.ContentAlignment.MiddleCenter;
                gridViewDecimalColumnDev_FMS_BackCommRef.DecimalPlaces = 0;
                
                // Same ordering rule as for the primary column: the column is added first so the
                // name lookup on the next line finds it.
                gridViewDevices.MasterTemplate.Columns.AddRange(
                   gridViewDecimalColumnDev_FMS_BackCommRef);
                columnGroupsView.ColumnGroups[2].Rows[0].ColumnNames.Add(
                    gridViewDevices.Columns[CN_DEV_BACK_COMM_REF].Name);

                // Timeout/retries/delay columns.
                AddTimeoutColumsToGridView(false);
            }
            catch (Exception ec)
            {
                // Exceptions are logged and not rethrown, so a failure can leave only some of the
                // groups and columns in place.
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ec);
            }
        }
        
        #endregion


        #region Event handler

        /*********************************************************************************************/
        /// <summary>
        /// Occurs, when a watched property of the channel changes.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the device that changed its property.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to a structure with event args.
        /// </param>
        /// 
        /// <returns> 
        ///   boolean value, that defines, if the event was processed successfully
        /// </returns>
        /*********************************************************************************************/
        protected override bool Channel_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // When the base class already handled the property, this override does nothing more
            // and returns true.
            if (base.Channel_PropertyValueChanged(sender, e))
            {
                return true;
            }

            // The flag is set so that updating the spin editor does not make
            // spinEditorTimeout_ValueChanging validate a value that came from the channel itself.
            ourStack.Push(initialization);
            initialization = true;

            // Compares by property name, taken from the lambda. Only TmoFMSCif is mirrored into a
            // control here; all other channel properties are ignored, yet the method still reports
            // true.
            if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() =>
                    (channel as CHFBChannel_FMS_CIF_50).TmoFMSCif))
            {
                // Convert.ToDecimal turns the channel's timeout into the decimal type that the
                // spin editor's Value expects.
                spinEditorTimeout.Value =
                    Convert.ToDecimal((channel as CHFBChannel_FMS_CIF_50).TmoFMSCif);
            }

            // Restores the flag value saved before the update.
            initialization = (bool)ourStack.Pop();

            return true;
        } // Channel_PropertyValueChanged












        /*********************************************************************************************/
        /// <summary>
        /// Occurs, when a watched property of the device changes.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the device that changed its property.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to a structure with event args.
        /// </param>
        /// 
        /// <returns> 
        ///   boolean value, that defines, if the event was processed successfully
        /// </returns>
        /*********************************************************************************************/
        protected override bool Device_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // Base-handled properties return at once. Otherwise the method finds the device's row
            // and mirrors only the two comm-ref properties into it.
            if (base.Device_PropertyValueChanged(sender, e))
            {
                return true;
            }

            // Saves the current flag and sets it, so writing cells below does not run the
            // validation in gridViewDevices_ValueChanging.
            ourStack.Push(initialization);
            initialization = true;

            // Resolves the device by its object ID through the main form. A result that is not a
            // CHFBDevice_FMS_CIF50 becomes null.
            CHFBDevice_FMS_CIF50 device =
                parent.GetObjectByID(e.ObjectID) as CHFBDevice_FMS_CIF50;

            // Find the row for the device.
            GridViewRowInfo deviceRow = null;
            // Linear search for the row whose Tag is the very same object reference as the device.
            // When no row matches, no cell changes and the method still returns true.
            foreach (GridViewRowInfo row in gridViewDevices.Rows)
            {
                if (row.Tag == (object) device)
                {
                    deviceRow = row;
                    break;
                }
            }

            // Cells are written only when a matching row was found.
            if (deviceRow != null)
            {
                // See, if we can find out, which property of the device changed ...
                if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.PrimaryCommRef))
                {
                    deviceRow.Cells[CN_DEV_PRIM_COMM_REF].Value = device.PrimaryCommRef;
                }
                else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.BackupCommRef))
                {
                    deviceRow.Cells[CN_DEV_BACK_COMM_REF].Value = device.BackupCommRef;
                }
            }

            // Restores the flag value pushed at the start of the method.
            initialization = (bool)ourStack.Pop();

            return true;
        } // Device_PropertyValueChanged












        /*********************************************************************************************/
        /// <summary>
        /// Enable the specific backup cells, based on the TCCState.
        /// </summary>
        /// 
        /// <param name="device">The device to update.</param>
        /// <param name="deviceRow">The devices grid row.</param>
        /*********************************************************************************************/
        protected override void BackupEnabledNum_PropertyValueChanged(CICSDrvDevice device, GridViewRowInfo deviceRow)
        {
            // A value of 0 locks the backup comm-ref cell, and any nonzero value unlocks it. This
            // override toggles only that one cell before delegating to the base.
            if (device.BackupEnabledNum == 0)
            {
                deviceRow.Cells[CN_DEV_BACK_COMM_REF].ReadOnly = true;
            }
            else
            {
                deviceRow.Cells[CN_DEV_BACK_COMM_REF].ReadOnly = false;
            }

            base.BackupEnabledNum_PropertyValueChanged(device, deviceRow);

        } // BackupEnabledNum_PropertyValueChanged












        /******************************************************************************************/
        /// <summary>
        ///   Occurs when the value of an spin editor is getting changed.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the control that raised this event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to a structure with the event args.
        /// </param>
        /******************************************************************************************/
        private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Only user edits are validated; while initialization is set, every change passes
            // unchecked. For example, 1500 entered becomes Int32 1500 and is checked as TmoFMSCif.
            // A rejected value shows the channel's error list and cancels the change, so the
            // editor keeps its old value.
            if (initialization == false)
            {
                if (channel.ValidatePropertyValue(
                    true,
                    () => (channel as CHFBChannel_FMS_CIF_50).TmoFMSCif,
                    Convert.ToInt32(e.NewValue)) == false)
                {
                    parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                    e.Cancel = true;
                }
                else
                {
                    // Setting Cancel to false explicitly lets an accepted value go through.
                    e.Cancel = false;
                }
            }
        } // spinEditorTimeout_ValueChanging












        /******************************************************************************************/
        /// <summary>
        ///   Occurs when the selected index is getting changed.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the control that raised this event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to a structure with the event args.
        /// </param>
        /******************************************************************************************/
        private void dropDownListCifBoard_SelectedIndexChanging(
            object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            // A negative position means no item is selected, so nothing is checked. The new item's
            // Text is mapped to the board enum. A name missing from the dictionary skips
            // validation, so the change is allowed. A failed validation shows the errors and
            // cancels the change. Unlike the timeout handler, Cancel is never set to false here.
            if (initialization == false)
            {
                if (e.Position >= 0)
                {
                    if (CHFBChannel_FMS_CIF_50.BoardName2EnumDictionary.
                        TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out var eNum))
                    {
                        if (channel.ValidatePropertyValue(
                            true,
                            () => (channel as CHFBChannel_FMS_CIF_50).BoardFMSCif,
                            eNum) == false)
                        {
                            parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                            e.Cancel = true;
                        }
                    }
                }
            }
        } // dropDownListCifBoard_SelectedIndexChanging












        /*********************************************************************************************/
        /// <summary>
        /// Occurs in Grid, when an cell-editor is created.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the grid, that raised the event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to the event parameters.
        /// </param>
        /*********************************************************************************************/
        protected override void gridViewDevices_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // The try block is empty and the base method is not called. Any editor setup the base
            // class does on this event therefore does not run for this form.
            try
            {
            }
            catch (Exception ec)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ec);
            }
        } // gridViewDevices_CellEditorInitialized











        /*********************************************************************************************/
        /// <summary>
        /// Occurs, when the value of an cell of the table changes the value.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the grid, that raised the event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to the event parameters.
        /// </param>
        /*********************************************************************************************/
        protected override void gridViewDevices_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            // Delegates to the base and logs any exception instead of letting it reach the grid.
            try
            {
                base.gridViewDevices_CellEndEdit(sender, e);
            }
            catch (Exception ec)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ec);
            }
        } // gridViewDevices_CellEndEdit











        /*********************************************************************************************/
        /// <summary>
        /// Occur, when the value of an cell of the table is getting changed.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the grid, that raised the event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to the event parameters.
        /// </param>
        /*********************************************************************************************/
        protected override void gridViewDevices_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Runs only for user edits. The base checks come first, then the two FMS comm-ref
            // columns are validated on the device in the current row. Other column names pass
            // through the switch untouched here. A null column name skips all FMS checks.
            try
            {
                if (initialization == false)
                {
                    // The base may already set e.Cancel. The code below only ever sets it to true,
                    // so a rejection by the base is never undone.
                    base.gridViewDevices_ValueChanging(sender, e);

                    string sColumnName = CGuiUtils.GetGridViewColumnName(sender);

                    // The device comes from the current row's Tag. If there is no current row, the
                    // access throws and the outer catch logs it.
                    CHFBDevice_FMS_CIF50 device = gridViewDevices.CurrentRow.Tag as CHFBDevice_FMS_CIF50;
                    if (sColumnName != null)
                    {
                        if (device != null)
                        {
                            switch (sColumnName)
                            {
                                case CN_DEV_PRIM_COMM_REF:
                                {
                                    // Both comm-ref columns are validated as strings. For example,
                                    // a decimal 7 entered in the grid is checked as "7". A failure
                                    // shows the device's error list and cancels the edit.
                                    if (device.ValidatePropertyValue(
                                        true,
                                        () => device.PrimaryCommRef,
                                        Convert.ToString(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                }
                                    break;
                                    
                                case CN_DEV_BACK_COMM_REF:
                                {
                                    if (device.ValidatePropertyValue(
                                        true,
                                        () => device.BackupCommRef,
                                        Convert.ToString(e.NewValue)) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                }
                                    break;
                            }
                        }
                        else
                        {
                            // When the row's Tag is not a CHFBDevice_FMS_CIF50, a generic error is
                            // written both to the error log and to the log viewer, and the edit is
                            // not cancelled.
                            String sErrMsg = CErrorLogger.GetGenericError(true);
                            CErrorLogger.LogError(sErrMsg);
                            CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, sErrMsg, null);
                        }
                    }
                }                
            }
            catch (Exception ec)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ec);
            }
        } // gridViewDevices_ValueChanging












        /*********************************************************************************************/
        /// <summary>
        /// Occur, when the sort order is changed in the grid view.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the object that raised the event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to the event data.
        /// </param>
        /*********************************************************************************************/
        protected override void gridViewDevices_SortChanged(object sender,
            GridViewCollectionChangedEventArgs e)
        {
            // Passes straight through to the base handler.
            base.gridViewDevices_SortChanged(sender, e);
        } // gridViewDevices_SortChanged












        /*********************************************************************************************/
        /// <summary>
        /// Occurs, when the context menu is about to be opened.
        /// </summary>
        /// 
        /// <param name="sender">
        ///   Reference to the grid, that raised the event.
        /// </param>
        /// 
        /// <param name="e">
        ///   Reference to the event parameters.
        /// </param>
        /*********************************************************************************************/
        protected override void gridViewDevices_ContextMenuOpening(object sender,
            ContextMenuOpeningEventArgs e)
        {
            // Forwards to the shared child-object grid handler rather than to the base method of
            // the same name.
            base.ChildObjectGridView_ContextMenuOpening(sender, e);
        } // gridViewDevices_ContextMenuOpening

        #endregion


        #region IICSForm implementation

        /******************************************************************************/
        /// <summary>
        /// This function gets all group boxes of the form.
        /// </summary>
        /// 
        /// <param name="groupBoxes">
        /// The list for the group boxes.
        /// </param>
        /******************************************************************************/
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            // The base collects its own group boxes first, then the FMS-specific box is appended
            // when it exists.
            base.GetAllGroupBoxesOfForm(ref groupBoxes);

            if (groupBoxSpecificSettings != null)
            {
                groupBoxes.Add(groupBoxSpecificSettings);
            }

        } // GetAllGroupBoxesOfForm
        
        #endregion

        #region Overrides

        /*********************************************************************************************/
        /// <summary>
        ///   Processes the data to refresh the control.
        /// </summary>
        /// 
        /// <param name="icsDrvObject">
        ///   The object, that should be refreshed.
        /// </param>
        /// 
        /// <param name="requestType">
        ///   Constant of the type of request, that is wanted.
        /// </param>
        /*********************************************************************************************/
        public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject,
            COnlineRequest.EOnlineRequestType requestType)
        {
            // Only channel-statistics refresh requests are forwarded to the statistics control.
            // Other request types are ignored, and the base is not called.
            if (requestType == COnlineRequest.EOnlineRequestType.REFRESH_CHANNEL_STATISTICS)
            {
                userControlChanStat_FMS.ProcessStatisticsObject(icsDrvObject, requestType);
            }
        } // ProcessStatisticsObject

        /*********************************************************************************************/
        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// 
        /// <param name="disposing">
        ///   True if managed resources should be disposed; otherwise, false.
        /// </param>
        /*********************************************************************************************/
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, and the base is disposed
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private functions

        /*********************************************************************************************/
        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        /*********************************************************************************************/
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormChanCfg_FMS));
            this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
            this.lblCifBoard = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblTimeout = new Telerik.WinControls.UI.RadLabel();
            this.groupBoxSpecificSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.userControlChanStat_FMS = new JalvaDex.ChannelForms.CHFBUserControlChanStat_FMS();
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
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlChanStat_FMS);
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 421);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
            this.splitPanel1.Controls.SetChildIndex(this.gbCommonSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 198);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2564103F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -96);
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
            this.spinEditorTimeout.NullableValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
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
            // userControlChanStat_FMS
            // 
            resources.ApplyResources(this.userControlChanStat_FMS, "userControlChanStat_FMS");
            this.userControlChanStat_FMS.Name = "userControlChanStat_FMS";
            // 
            // CHFBFormChanCfg_FMS
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CHFBFormChanCfg_FMS";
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

        /// <summary>
        /// Created anew on every AddSpecificColumsToGridView call and named CN_DEV_PRIM_COMM_REF.
        /// </summary>
        private GridViewDecimalColumn gridViewDecimalColumnDev_FMS_PrimCommRef;
        /// <summary>
        /// Created in the same way as the primary column, and named CN_DEV_BACK_COMM_REF.
        /// </summary>
        private GridViewDecimalColumn gridViewDecimalColumnDev_FMS_BackCommRef;
        /// <summary>
        /// Items are added by the parent-taking constructor, each with the board name as Text and
        /// the enum integer as Tag.
        /// </summary>
        private RadDropDownList dropDownListCifBoard;
        private RadLabel lblCifBoard;
        /// <summary>
        /// The designer limits this editor to the range 1000 to 60000 in steps of 500, with 1000 as
        /// the initial value.
        /// </summary>
        private RadSpinEditor spinEditorTimeout;
        private RadLabel lblTimeout;
        /// <summary>
        /// Registered as the "Channel_FMS" help container and returned by GetAllGroupBoxesOfForm.
        /// </summary>
        private RadGroupBox groupBoxSpecificSettings;
        /// <summary>
        /// Receives the channel-statistics refreshes forwarded by ProcessStatisticsObject.
        /// </summary>
        private ChannelForms.CHFBUserControlChanStat_FMS userControlChanStat_FMS;

        #region Private members

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    } // CHFBFormChanCfg_FMS
}
