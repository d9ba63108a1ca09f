/*
 * Provides the configuration form for an FDL device, built on the physical device form it
 * inherits. Initialize copies the primary and backup station, SAP and timing values from the
 * device into spin editors and text boxes. The ValueChanging handlers check each user edit with
 * the device's ValidatePropertyValue and cancel edits it rejects. Device_PropertyValueChanged
 * writes device-side changes back into the controls. The form also adds a DB number column to the
 * data block grid. That column is editable only for the DB and extended DB memory areas, and the
 * DB number and start index are validated together as a start address "DB.index". The shared
 * initialization flag is saved and restored through ourStack around every programmatic control
 * update, so those updates skip validation, and a nested update restores the outer caller's state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using IxroTra;
using JalvaDex.DeviceForms;

using ICSDrvClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using static ICSDrvClassLibrary.CICSDrvDataBlock;

namespace JalvaDex
{
    /// <summary>
    /// Adds the FDL-specific primary and backup station, SAP and reserve controls to the base form,
    /// together with the DB number grid column and the FDL statistics control.
    /// </summary>
    public class CHFBFormDevCfg_FDL : CHFBFormDevCfg_Phys
    {
        #region Constants
        /// <summary>
        /// Serves both as the DB column's Name and as the key used to look up the DB cell in each
        /// data block row.
        /// </summary>
        private const string CN_DB_DB_NUMBER        = "DB"                  ;                       // the column name  of the data block 'DB' numnber   column inside the data block grid view.
        /// <summary>
        /// Text shown in the DB column header. It is only applied once the column is built in
        /// AddSpecificColumnsToGridView.
        /// </summary>
        private const string HT_DB_DB_NUMBER        = "DB"                  ;                       // the header text  of the data block 'DB' numnber   column inside the data block grid view.
        #endregion



        #region Constructors
        /// <summary>
        /// Constructor. Initializing the device configuration form
        /// </summary>
        public CHFBFormDevCfg_FDL()
           : base()
        {
            // This overload builds the controls but registers no help topics.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor. Initializing the device configuration form for FDL devices and registering the help controls
        /// </summary>
        /// <param name="parent">The mainform of the user interface</param>
        public CHFBFormDevCfg_FDL(CICSFormMain parent)
            :base(parent)
        {
            // Must run before the help registration below, because that registration passes in the
            // controls this call creates.
            InitializeComponent();
            // Registers the primary settings group under the "Device_FDL" help context. Each spin
            // editor or text box and its label share one key, so either control opens the same
            // topic.
            CHelpHandler.AddHelpContainerControl(gbPrimDevSettings, "Device_FDL");
            CHelpHandler.AddHelpControls
            (
               "Device_FDL"
             , new Dictionary<Control, string>() 
                { 
                  {spinEditorPrimStation        , "PRIM_REMOTE_STATION_ADDRESS"}
                , {lblPrimCommRef               , "PRIM_REMOTE_STATION_ADDRESS"}
                , {spinEditorPrimSrcSAP         , "PRIM_LOCAL_SAP"}
                , {lblPrimSrcSAP                , "PRIM_LOCAL_SAP"}
                , {spinEditorPrimDestSAP        , "PRIM_REMOTE_SAP"}
                , {lblPrimDestSAP               , "PRIM_REMOTE_SAP"}
                , {txtPrimTimeout               , "PRIM_TIMEOUT"}
                , {lblPrimTimeout               , "PRIM_TIMEOUT"}
                , {spinEditorPrimRetries        , "PRIM_RETRIES"}
                , {lblPrimRetries               , "PRIM_RETRIES"}
                , {txtPrimDelay                 , "PRIM_DELAY"}
                , {lblPrimDelay                 , "PRIM_DELAY"}
                }
            );
            // The backup group is registered the same way as the primary group. The backup-enabled
            // checkbox is the one entry here with no label paired to it.
            CHelpHandler.AddHelpContainerControl(gbBackDevSettings , "Device_FDL");
            CHelpHandler.AddHelpControls
            (
               "Device_FDL"
             , new Dictionary<Control, string>() 
                { 
                  {cbBackupEnabled              , "BACK_DEVICE_ENABLED"}
                , {spinEditorBackStation        , "BACK_REMOTE_STATION_ADDRESS"}
                , {lblBackCommRef               , "BACK_REMOTE_STATION_ADDRESS"}
                , {spinEditorBackSrcSAP         , "BACK_LOCAL_SAP"}
                , {lblBackSrcSAP                , "BACK_LOCAL_SAP"}
                , {spinEditorBackDestSAP        , "BACK_REMOTE_SAP"}
                , {lblBackDestSAP               , "BACK_REMOTE_SAP"}
                , {txtBackTimeout               , "BACK_TIMEOUT"}
                , {lblBackTimeout               , "BACK_TIMEOUT"}
                , {spinEditorBackRetries        , "BACK_RETRIES"}
                , {lblBackRetries               , "BACK_RETRIES"}
                , {txtBackDelay                 , "BACK_DELAY"}
                , {lblBackDelay                 , "BACK_DELAY"}
                }
            );
       }
        #endregion

        #region Form Events

        /// <summary>
        /// This method will be executed when load this form
        /// </summary>
        /// <param name="sender">the object instance that is the sender of this event</param>
        /// <param name="e">the event arguments</param>
        private void FormDevCfg_FDL_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Initiate the device configurations form for the specific FDL device.
        /// Parameters for the specific FDL device will be collected from the device object.
        /// </summary>
        /// <param name="deviceID">ID of the device</param>
        /// <param name="objectTreeViewNode">Main Tree View node corespondinfg to the device</param>
        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode)
        {
            // Any exception is logged to the log viewer and not rethrown. The finally block
            // restores the flag whether or not all fields were filled.
            try
            {
                // Runs before the flag is pushed, so the base class sees the caller's
                // initialization state. It is also given the backup panel this form owns.
                base.Initialize(deviceID, objectTreeViewNode, collapsiblePanelBackupDevice);
                // Saves the caller's flag and sets it, so the ValueChanging handlers below return
                // at once while controls are filled from the device.
                ourStack.Push(initialization);
                initialization = true;

                // Backup delay, retries and timeout are read through the base device type and need
                // no FDL cast.
                txtBackDelay.Text           = device.BackupDelay;
                spinEditorBackRetries.Value = device.BackupRetries;
                txtBackTimeout.Text         = device.BackupReplyTimeout;

                // If the device is not a CHFBDevice_FDL_CIFX, the cast gives null and the access
                // throws. The catch then logs it, and the controls from here on keep their
                // previous values.
                spinEditorPrimStation.Value = Convert.ToDecimal ((device as CHFBDevice_FDL_CIFX).PrimaryStation);
                spinEditorPrimSrcSAP.Value  = Convert.ToDecimal ((device as CHFBDevice_FDL_CIFX).PrimarySrcSAP);
                spinEditorPrimDestSAP.Value = Convert.ToDecimal ((device as CHFBDevice_FDL_CIFX).PrimaryDestSAP);
                // Maps BoolReserve onto the two states of the checkbox.
                checkBoxReserve.CheckState  = (  (device as CHFBDevice_FDL_CIFX).BoolReserve ) ?  CheckState.Checked : CheckState.Unchecked;

                // When a channel exists but is not an FDL channel, it is replaced by an FDL
                // channel built from the same driver object and handle. A null channel stays null.
                if( device.Channel != null && ( ( device.Channel as CHFBChannel_FDL_CIFX) == null ) )
                {
                    device.Channel = new CHFBChannel_FDL_CIFX ( device.Channel.DrvObject as CHFBDrv , device.Channel.Handle );
                }

                // Both "None" and "-1" mean no backup station is configured. In that case all
                // three backup editors show 0 and the backup SAP properties are not read.
                if((device as CHFBDevice_FDL_CIFX).BackupStation == "None" || (device as CHFBDevice_FDL_CIFX).BackupStation == "-1" )
                {
                    spinEditorBackStation.Value = 0;
                    spinEditorBackSrcSAP.Value  = 0; 
                    spinEditorBackDestSAP.Value = 0;
                }
                else
                {
                    // Used only for a real backup station, for example "3". The value is converted
                    // to decimal for the spin editors.
                    spinEditorBackStation.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).BackupStation);
                    spinEditorBackSrcSAP.Value  = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).BackupSrcSAP);
                    spinEditorBackDestSAP.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).BackupDestSAP);
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
            finally
            {
                // Restores the flag saved above, so a caller that was already initializing stays
                // in that state.
                initialization = (bool)ourStack.Pop();
            }
        }
        /// <summary>
        /// This methode forwards the statistic data object to the device statistics form
        /// </summary>
        /// <param name="solneniaDevObject">the device statistics object from type CICSDrvObjectBase</param>
        /// <param name="requestType">defines the type of the request</param>
        public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDevObject, CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            // Forwards the request unchanged. The embedded FDL statistics control does all the
            // processing.
            userControlDevStat_FDL.ProcessStatisticsObject(solneniaDevObject, requestType);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// add device specific datablock columns to the grid view
        /// </summary>
        protected override void AddSpecificColumnsToGridView()
        {
            // Base columns are added first, so the fixed insertion index below is counted against
            // them.
            base.AddSpecificColumnsToGridView();
            // A new column object is built on every call, replacing any earlier one held in the
            // field.
            gridViewDecimalColumnDB_Number = new GridViewDecimalColumn();
            // 
            //  DB
            // 
            gridViewDecimalColumnDB_Number.IsVisible = false;
            gridViewDecimalColumnDB_Number.Name = CN_DB_DB_NUMBER;
            gridViewDecimalColumnDB_Number.Width = 60;
            gridViewDecimalColumnDB_Number.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // Restricts grid edits to whole DB numbers from 1 to 65535, because DecimalPlaces is
            // 0.
            gridViewDecimalColumnDB_Number.Minimum = 1;
            gridViewDecimalColumnDB_Number.Maximum = 65535;
            gridViewDecimalColumnDB_Number.DecimalPlaces = 0;
            gridViewDecimalColumnDB_Number.HeaderText = HT_DB_DB_NUMBER;
            // The column stays hidden while it is being configured and is shown only after all of
            // its settings are applied.
            gridViewDecimalColumnDB_Number.IsVisible = true;
            // 
            // data type column
            // 
            gridViewComboBoxColumnDataType.ReadOnly = true;
            // add new column
            gridViewDataBlocks.MasterTemplate.Columns.Insert(1, gridViewDecimalColumnDB_Number);
            // extend the group view of the datablock columns with the DB column
            ColumnNameCollection col = columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames;
            // Inserts the DB column name at position 1 of the first row of column group 1. The DB
            // column therefore appears second inside that group, matching its grid index of 1.
            col.Insert(1, gridViewDataBlocks.Columns[CN_DB_DB_NUMBER].Name);
            // adjust the wrap state of the db column
            gridViewDataBlocks.Columns[CN_DB_DB_NUMBER].WrapText = true;
        }

        /// <summary>
        /// Eventhandler for the device object PropertyValueChanged event. It reflects device property changes and changes the property color.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event details</param>
        /// <returns>true if the property has been handled successfully otherwise false</returns>
        protected override bool Device_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // The base class gets the first chance to handle the event. If it handles the
            // property, none of the FDL branches below run.
            if (base.Device_PropertyValueChanged(sender, e))
            {
                return true;
            }
            // Saves and sets the flag, so writing to the spin editors does not trigger their
            // validation handlers and does not write back to the device.
            ourStack.Push(initialization);
            initialization = true;
            // Reflect property value changes in the UI, independently who the owner of the handler is
            //------ FDL_CIFX properties -----------
            if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).PrimaryStation))
            {
                spinEditorPrimStation.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).PrimaryStation);
            }

            else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).PrimarySrcSAP))
            {
                spinEditorPrimSrcSAP.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).PrimarySrcSAP);
            }
            else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).PrimaryDestSAP))
            {
                spinEditorPrimDestSAP.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).PrimaryDestSAP);
            }
            else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).BoolReserve))
            {
                checkBoxReserve.CheckState  = (  (device as CHFBDevice_FDL_CIFX).BoolReserve ) ?  CheckState.Checked : CheckState.Unchecked;
            }
            else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).BackupStation))
            {
                // Uses the same "None"/"-1" rule as Initialize, but only the station editor is
                // reset to 0. The backup SAP editors are updated only through their own branches.
                if ((device as CHFBDevice_FDL_CIFX).BackupStation == "None" || (device as CHFBDevice_FDL_CIFX).BackupStation == "-1")
                {
                    spinEditorBackStation.Value = 0;
                }
                else
                {
                    spinEditorBackStation.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).BackupStation);
                }
            }
            else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).BackupSrcSAP))
            {
                spinEditorBackSrcSAP.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).BackupSrcSAP);
            }
            else if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDevice_FDL_CIFX).BackupDestSAP))
            {
                spinEditorBackDestSAP.Value = Convert.ToDecimal((device as CHFBDevice_FDL_CIFX).BackupDestSAP);
            }
            // Restores the flag saved above. There is no try/finally here, so an exception in a
            // conversion would leave the flag set.
            initialization = (bool)ourStack.Pop();
            // Returns true whether or not one of the FDL property names matched.
            return true;
        }


        /// <summary>
        /// Exposes this form's backup panel to the base class, the same panel passed to
        /// base.Initialize.
        /// </summary>
        public override RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            get
            {
                return collapsiblePanelBackupDevice;
            } 
        }

        #region Spin Editors - Eventhandler

        /// <summary>
        /// Validation runs only for user edits, because programmatic updates set initialization
        /// first.
        /// </summary>
        private void spinEditorPrimStation_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                // Refreshes the device reference before validating, so the check runs against the
                // currently selected object.
                GetCurrentObject();
                if (device != null)
                {
                    //tbPrimStationNumber
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).PrimaryStation, (e.NewValue).ToString()))
                    {
                        // On rejection, the errors collected in PropertiesWithErrors are shown and
                        // the change is cancelled, so the spin editor keeps its old value. The
                        // station is passed as a string, for example 5 becomes "5".
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }

        }

        /// <summary>
        /// Applies the same validate-or-cancel pattern to the reserve checkbox.
        /// </summary>
        private void checkBoxReserve_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (initialization == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    // Only Checked maps to true. Unchecked and any other state map to false.
                    bool b = (args.NewValue == CheckState.Checked) ? true : false;
                    //checkBoxReserve
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).BoolReserve, b))
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        args.Cancel = true;
                    }
                    else
                    {
                        args.Cancel = false;
                    }
                }
            }
        }

        /// <summary>
        /// The source SAP is validated as a byte. The spin editor's maximum of 62, set in
        /// InitializeComponent, keeps Convert.ToByte within range.
        /// </summary>
        private void spinEditorPrimSrcSAP_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).PrimarySrcSAP, Convert.ToByte(e.NewValue)))
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }

        }

        /// <summary>
        /// Same as the source SAP handler, but for the primary destination SAP.
        /// </summary>
        private void spinEditorPrimDestSAP_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).PrimaryDestSAP, Convert.ToByte(e.NewValue)))
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }

        }


        /// <summary>
        /// The backup station is validated as a string, like the primary station, so 0 is passed as
        /// "0" rather than as "None" or "-1".
        /// </summary>
        private void spinEditorBackStation_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).BackupStation, e.NewValue.ToString()))
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }

        }

        /// <summary>
        /// Validates the backup source SAP as a byte and cancels the change on rejection.
        /// </summary>
        private void spinEditorBackupSrcSAP_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).BackupSrcSAP, Convert.ToByte(e.NewValue)))
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }

        }

        /// <summary>
        /// Validates the backup destination SAP as a byte and cancels the change on rejection.
        /// </summary>
        private void spinEditorBackupDestSAP_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    if (!device.ValidatePropertyValue(true, () => (device as CHFBDevice_FDL_CIFX).BackupDestSAP, Convert.ToByte(e.NewValue)))
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }

        }
        #endregion

        #region Data Block - Eventhandler


        /// <summary>
        /// Adjust the specific cells of a data block (device type specific) 
        /// </summary>
        /// <param name="dataBlockRow">Tha data block row</param>
        /// <param name="dataBlock">Tha data block instance</param>
        protected override void SetSpecificDataBlockProperties(GridViewRowInfo dataBlockRow, CICSDrvObjectBase dataBlock)
        {
            // Exceptions are logged and the flag is restored in finally, so a failed row setup
            // does not leave validation switched off.
            try
            {
                // The base class fills the common cells before the FDL DB cell is set.
                base.SetSpecificDataBlockProperties(dataBlockRow, dataBlock);
                ourStack.Push(initialization);
                initialization = true;
                // Data blocks of any other type leave the DB cell as the base class left it.
                if (dataBlock is CHFBDataBlock_FDL_CIFX)
                {
                    InitializeDB_Cell(dataBlockRow.Cells[CN_DB_DB_NUMBER], dataBlock as CHFBDataBlock_FDL_CIFX);
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
            finally
            {
                initialization = (bool)ourStack.Pop();
            }
        }
        /// <summary>
        /// Eventhandler for the device data block object PropertyValueChanged event. It reflects device data block property changes and changes the property color.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event details</param>
        /// <returns>true if the property has been handled successfully otherwise false</returns>
        protected override bool DataBlock_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // Stays true when no grid row matches, so an event for a block that is not shown
            // counts as handled.
            bool ret = true;

            ourStack.Push(initialization);
            initialization = true;
            // Looks the object up by ID and keeps it only if it is an FDL data block. Rows are
            // then matched by reference against their Tag.
            CHFBDataBlock_FDL_CIFX dataBlock = parent.GetObjectByID(e.ObjectID) as CHFBDataBlock_FDL_CIFX;
            GridViewRowInfo gridViewRow = null;
            foreach (GridViewRowInfo row in gridViewDataBlocks.Rows)
            {
                if (row.Tag == dataBlock)
                {
                    gridViewRow = row;
                    break;
                }
            }
            if(gridViewRow != null)
            {
                // The base class is called only when a row was found. Only properties the base
                // leaves unhandled reach the DB number check.
                if (!base.DataBlock_PropertyValueChanged(sender, e))
                {
                    //----- FDL_CIFX
                    if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => dataBlock.DB_or_OB_Number))
                    {
                        InitializeDB_Cell(gridViewRow.Cells[CN_DB_DB_NUMBER] , dataBlock);
                    }
                    else
                    {
                        // Tells the caller that neither the base class nor the DB number branch
                        // handled this property.
                        ret = false;
                    }
                }
                // A memory area change always refreshes the DB cell, whatever the base returned,
                // because the area decides whether the cell shows a number or is locked.
                if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => dataBlock.MemArea))
                {
                    InitializeDB_Cell(gridViewRow.Cells[CN_DB_DB_NUMBER], dataBlock);
                }
            }
            // Restores the flag saved at entry. There is no try/finally in this method.
            initialization = (bool)ourStack.Pop();
            return (ret);
        }

        /// <summary>
        /// Validates changes of the DB number and start index cells of a data block
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event details</param>
        protected override void gridViewDataBlocks_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Exceptions are logged and the edit is not cancelled by the catch.
            try
            {
                // The base validation runs first and can set e.Cancel before the FDL checks.
                base.gridViewDataBlocks_ValueChanging(sender, e);
                if (initialization == false)
                {
                    string ColumnName = CGuiUtils.GetGridViewColumnName(sender);
                    // The data block is taken from the Tag of the grid's current row, so the edit
                    // is assumed to belong to that row.
                    CHFBDataBlock_FDL_CIFX dataBlock = gridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock_FDL_CIFX;
                    if (dataBlock != null)
                    {
                        string value;
                        switch (ColumnName)
                        {
                            case CN_DB_DB_NUMBER:
                                // DB numbers matter only for the DB and extended DB areas. For
                                // other areas, an edit of this column is neither validated nor
                                // cancelled here.
                                if ((dataBlock.MemArea == EMemArea_t.MEM_AREA_DB) || (dataBlock.MemArea == EMemArea_t.MEM_AREA_EXT_DB))
                                {
                                    // Combines the new DB number with the current start index. For
                                    // example, DB 12 with start index 4 gives "12.4", which is
                                    // validated as StartAddress.
                                    value = string.Format("{0}.{1}", Convert.ToInt32(e.NewValue), dataBlock.StartIndex);
                                    // update start address
                                    if (!dataBlock.ValidatePropertyValue(true, () => dataBlock.StartAddress, value))
                                    {
                                        parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        // After successful validation, writes DB_or_OB_Number
                                        // through SetPropertyValue, using the value the data block
                                        // holds at that moment.
                                        dataBlock.SetPropertyValue(() => dataBlock.DB_or_OB_Number, dataBlock.DB_or_OB_Number);
                                    }
                                }
                                break;
                            case CN_DB_START_INDEX:
                                if((dataBlock.MemArea == EMemArea_t.MEM_AREA_DB) || (dataBlock.MemArea == EMemArea_t.MEM_AREA_EXT_DB))
                                {
                                    // Combines the current DB number with the new start index. For
                                    // example, DB 12 and index 8 give "12.8".
                                    value = string.Format("{0}.{1}", dataBlock.DB_or_OB_Number, Convert.ToInt32(e.NewValue));
                                    // update start address
                                    if (!dataBlock.ValidatePropertyValue(true, () => dataBlock.StartAddress, value))
                                    {
                                        parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        // After validation, re-sets StartIndex, reads EndAddress,
                                        // and copies the block's EndIndex into the end index cell
                                        // and back through SetPropertyValue.
                                        dataBlock.SetPropertyValue(() => dataBlock.StartIndex, dataBlock.StartIndex);
                                        dataBlock.GetPropertyValue(() => dataBlock.EndAddress );
                                        gridViewDataBlocks.CurrentRow.Cells[CN_DB_END_INDEX].Value = dataBlock.EndIndex;
                                        dataBlock.SetPropertyValue(()=> dataBlock.EndIndex, dataBlock.EndIndex);
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // A current row whose Tag is not an FDL data block is logged as a generic
                        // error. The edit itself is left uncancelled.
                        string ErrorMessage = CErrorLogger.GetGenericError(true);
                        CErrorLogger.LogError(ErrorMessage);
                        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, ErrorMessage, null, false, false);
                    }
                }
            }

            catch (Exception ex)
            {
                 CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
            
        }
        /// <summary>
        /// Validates a new memory area selection of a data block and adjusts the DB cell
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event details</param>
        protected override void gridViewDataBlocks_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            try
            {
                // The base handler runs first. The rest only applies when the drop-down has a
                // selected item.
                base.gridViewDataBlocks_SelectedIndexChanging(sender, e);
                if ((sender as RadDropDownListEditorElement).SelectedItem != null)
                {
                    CHFBDataBlock_FDL_CIFX dataBlock = gridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock_FDL_CIFX;
                    if (dataBlock != null)
                    {
                        // A negative position means no target item, so nothing is validated.
                        if (e.Position >= 0)
                        {
                            switch (gridViewDataBlocks.CurrentCell.ColumnInfo.Name)
                            {
                                // Only the memory area column is handled. Selection changes in
                                // other drop-down columns pass through untouched.
                                case CN_DB_MEM_AREA:
                                    EMemArea_t areaValue;
                                    // Maps the item's display text to its enum value. Text not
                                    // found in the dictionary is ignored.
                                    if (MemArea_Name2EnumDictionary.TryGetValue((sender as RadDropDownListEditorElement).Items[e.Position].Text, out areaValue))
                                    {
                                        if (dataBlock.ValidatePropertyValue(true, () => dataBlock.MemArea, areaValue))
                                        {
                                            // After the new area validates, the DB cell is
                                            // unlocked or cleared to match it, and the row is
                                            // invalidated so it repaints.
                                            InitializeDB_Cell(gridViewDataBlocks.CurrentRow.Cells[CN_DB_DB_NUMBER], dataBlock);
                                            gridViewDataBlocks.CurrentRow.InvalidateRow();
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        string ErrorMessage = CErrorLogger.GetGenericError(true);
                        CErrorLogger.LogError(ErrorMessage);
                        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, ErrorMessage, null, false, false);
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception, the pending grid edit is cancelled before the error is logged,
                // so no half-applied selection remains.
                gridViewDataBlocks.CancelEdit();
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
        }
        /// <summary>
        /// Initialize the DB number cell
        /// </summary>
        /// <param name="cell">The cell</param>
        /// <param name="dataBlock">The data block instance</param>
        private void InitializeDB_Cell(GridViewCellInfo cell, CHFBDataBlock_FDL_CIFX dataBlock)
        {
            try
            {
                // Sets the flag, so writing cell.Value here does not reach
                // gridViewDataBlocks_ValueChanging's validation.
                ourStack.Push(initialization);
                initialization = true;
                // Only MEM_AREA_DB and MEM_AREA_EXT_DB show the DB number and leave the cell
                // editable. Every other area clears the value and locks the cell.
                if ((dataBlock.MemArea == EMemArea_t.MEM_AREA_DB) || (dataBlock.MemArea == EMemArea_t.MEM_AREA_EXT_DB))
                {
                    cell.ReadOnly = false;
                    // Shows the block's DB_or_OB_Number in the now-editable cell.
                    cell.Value = dataBlock.DB_or_OB_Number;
                }
                else
                {
                    cell.Value = null;
                    cell.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LOG_ENTRY_ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
            finally
            {
                // Restores the previous flag even when updating the cell throws.
                initialization = (bool)ourStack.Pop();
            }
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, and only if it was
            // created. base.Dispose then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the form
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1507:UseNameofInPlaceOfString", Justification = "<Ausstehend>")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDevCfg_FDL));
            this.radSeparator3 = new Telerik.WinControls.UI.RadSeparator();
            this.spinEditorPrimStation = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblPrimCommRef = new Telerik.WinControls.UI.RadLabel();
            this.checkBoxReserve = new Telerik.WinControls.UI.RadCheckBox();
            this.spinEditorPrimSrcSAP = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblPrimSrcSAP = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorPrimDestSAP = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblPrimDestSAP = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorBackDestSAP = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblBackDestSAP = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorBackSrcSAP = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblBackSrcSAP = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorBackStation = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblBackCommRef = new Telerik.WinControls.UI.RadLabel();
            this.userControlDevStat_FDL = new JalvaDex.DeviceForms.CHFBUserControlDevStat_FDL();
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).BeginInit();
            this.gbSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPrimDevSettings)).BeginInit();
            this.gbPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackDevSettings)).BeginInit();
            this.gbBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataBlockList)).BeginInit();
            this.gbDataBlockList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBackupDevice)).BeginInit();
            this.collapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxReserve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimSrcSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimSrcSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimDestSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDestSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackDestSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDestSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackSrcSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackSrcSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // collapsiblePanelSymbols.PanelContainer
            //
            resources.ApplyResources(this.collapsiblePanelSymbols.PanelContainer, "collapsiblePanelSymbols.PanelContainer");
            // 
            // gbPrimDevSettings
            // 
            this.gbPrimDevSettings.Controls.Add(this.spinEditorPrimDestSAP);
            this.gbPrimDevSettings.Controls.Add(this.lblPrimDestSAP);
            this.gbPrimDevSettings.Controls.Add(this.spinEditorPrimSrcSAP);
            this.gbPrimDevSettings.Controls.Add(this.lblPrimSrcSAP);
            this.gbPrimDevSettings.Controls.Add(this.checkBoxReserve);
            this.gbPrimDevSettings.Controls.Add(this.spinEditorPrimStation);
            this.gbPrimDevSettings.Controls.Add(this.lblPrimCommRef);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimRetries, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimDelay, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.txtPrimDelay, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.txtPrimTimeout, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimTimeout, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimRetries, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimCommRef, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimStation, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.checkBoxReserve, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimSrcSAP, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimSrcSAP, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimDestSAP, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimDestSAP, 0);
            // 
            // gbStatistics
            // 
            resources.ApplyResources(this.gbStatistics, "gbStatistics");
            // 
            // collapsiblePanelDataBlocks.PanelContainer
            // 
            resources.ApplyResources(this.collapsiblePanelDataBlocks.PanelContainer, "collapsiblePanelDataBlocks.PanelContainer");
            // 
            // collapsiblePanelStatistics
            //
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 792, 306);
            // 
            // collapsiblePanelStatistics.PanelContainer
            //
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlDevStat_FDL);
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            resources.ApplyResources(this.collapsiblePanelStatistics, "collapsiblePanelStatistics");
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            // 
            // collapsiblePanelBackupDevice
            //
            this.collapsiblePanelBackupDevice.OwnerBoundsCache = new System.Drawing.Rectangle(13, 19, 768, 135);
            // 
            // collapsiblePanelBackupDevice.PanelContainer
            //
            this.collapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackDestSAP);
            this.collapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackDestSAP);
            this.collapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackSrcSAP);
            this.collapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackSrcSAP);
            this.collapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackStation);
            this.collapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackCommRef);
            resources.ApplyResources(this.collapsiblePanelBackupDevice.PanelContainer, "collapsiblePanelBackupDevice.PanelContainer");
            // 
            // splitPanel1
            // 
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 408);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -179);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 366);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.09330144F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 179);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // radSeparator3
            // 
            resources.ApplyResources(this.radSeparator3, "radSeparator3");
            this.radSeparator3.Name = "radSeparator3";
            this.radSeparator3.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // spinEditorPrimStation
            // 
            resources.ApplyResources(this.spinEditorPrimStation, "spinEditorPrimStation");
            this.spinEditorPrimStation.Maximum = new decimal(new int[] {
            126,
            0,
            0,
            0});
            this.spinEditorPrimStation.Name = "spinEditorPrimStation";
            this.spinEditorPrimStation.TabStop = false;
            this.spinEditorPrimStation.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimStation_ValueChanging);
            // 
            // lblPrimCommRef
            // 
            resources.ApplyResources(this.lblPrimCommRef, "lblPrimCommRef");
            this.lblPrimCommRef.Name = "lblPrimCommRef";
            // 
            // checkBoxReserve
            // 
            this.checkBoxReserve.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(this.checkBoxReserve, "checkBoxReserve");
            this.checkBoxReserve.Name = "checkBoxReserve";
            this.checkBoxReserve.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxReserve_CheckStateChanging);
            // 
            // spinEditorPrimSrcSAP
            // 
            resources.ApplyResources(this.spinEditorPrimSrcSAP, "spinEditorPrimSrcSAP");
            this.spinEditorPrimSrcSAP.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditorPrimSrcSAP.Name = "spinEditorPrimSrcSAP";
            this.spinEditorPrimSrcSAP.TabStop = false;
            this.spinEditorPrimSrcSAP.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimSrcSAP_ValueChanging);
            // 
            // lblPrimSrcSAP
            // 
            resources.ApplyResources(this.lblPrimSrcSAP, "lblPrimSrcSAP");
            this.lblPrimSrcSAP.Name = "lblPrimSrcSAP";
            // 
            // spinEditorPrimDestSAP
            // 
            resources.ApplyResources(this.spinEditorPrimDestSAP, "spinEditorPrimDestSAP");
            this.spinEditorPrimDestSAP.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditorPrimDestSAP.Name = "spinEditorPrimDestSAP";
            this.spinEditorPrimDestSAP.TabStop = false;
            this.spinEditorPrimDestSAP.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimDestSAP_ValueChanging);
            // 
            // lblPrimDestSAP
            // 
            resources.ApplyResources(this.lblPrimDestSAP, "lblPrimDestSAP");
            this.lblPrimDestSAP.Name = "lblPrimDestSAP";
            // 
            // spinEditorBackDestSAP
            // 
            resources.ApplyResources(this.spinEditorBackDestSAP, "spinEditorBackDestSAP");
            this.spinEditorBackDestSAP.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditorBackDestSAP.Name = "spinEditorBackDestSAP";
            this.spinEditorBackDestSAP.TabStop = false;
            this.spinEditorBackDestSAP.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorBackupDestSAP_ValueChanging);
            // 
            // lblBackDestSAP
            // 
            resources.ApplyResources(this.lblBackDestSAP, "lblBackDestSAP");
            this.lblBackDestSAP.Name = "lblBackDestSAP";
            // 
            // spinEditorBackSrcSAP
            // 
            resources.ApplyResources(this.spinEditorBackSrcSAP, "spinEditorBackSrcSAP");
            this.spinEditorBackSrcSAP.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditorBackSrcSAP.Name = "spinEditorBackSrcSAP";
            this.spinEditorBackSrcSAP.TabStop = false;
            this.spinEditorBackSrcSAP.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorBackupSrcSAP_ValueChanging);
            // 
            // lblBackSrcSAP
            // 
            resources.ApplyResources(this.lblBackSrcSAP, "lblBackSrcSAP");
            this.lblBackSrcSAP.Name = "lblBackSrcSAP";
            // 
            // spinEditorBackStation
            // 
            resources.ApplyResources(this.spinEditorBackStation, "spinEditorBackStation");
            this.spinEditorBackStation.Maximum = new decimal(new int[] {
            126,
            0,
            0,
            0});
            this.spinEditorBackStation.Name = "spinEditorBackStation";
            this.spinEditorBackStation.TabStop = false;
            this.spinEditorBackStation.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorBackStation_ValueChanging);
            // 
            // lblBackCommRef
            // 
            resources.ApplyResources(this.lblBackCommRef, "lblBackCommRef");
            this.lblBackCommRef.Name = "lblBackCommRef";
            // 
            // userControlDevStat_FDL
            // 
            resources.ApplyResources(this.userControlDevStat_FDL, "userControlDevStat_FDL");
            this.userControlDevStat_FDL.Name = "userControlDevStat_FDL";
            // 
            // CHFBFormDevCfg_FDL
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CHFBFormDevCfg_FDL";
            this.RootElement.ApplyShapeToControl = true;
            this.Load += new System.EventHandler(this.FormDevCfg_FDL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).EndInit();
            this.gbSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPrimDevSettings)).EndInit();
            this.gbPrimDevSettings.ResumeLayout(false);
            this.gbPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackDevSettings)).EndInit();
            this.gbBackDevSettings.ResumeLayout(false);
            this.gbBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataBlockList)).EndInit();
            this.gbDataBlockList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbBackupEnabled)).EndInit();
            this.collapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelBackupDevice.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBackupDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxReserve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimSrcSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimSrcSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimDestSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDestSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackDestSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDestSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackSrcSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackSrcSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Class Members
        private RadSeparator            radSeparator3                ;
        /// <summary>
        /// Primary station editor, limited to a maximum of 126 in InitializeComponent. Its changes
        /// are checked by spinEditorPrimStation_ValueChanging.
        /// </summary>
        private RadSpinEditor           spinEditorPrimStation        ;
        private RadLabel                lblPrimCommRef               ;
        /// <summary>
        /// Reserve checkbox bound to BoolReserve in Initialize and in Device_PropertyValueChanged.
        /// </summary>
        private RadCheckBox             checkBoxReserve              ;
        /// <summary>
        /// The primary and backup SAP editors are each limited to a maximum of 62 in
        /// InitializeComponent.
        /// </summary>
        private RadSpinEditor           spinEditorPrimDestSAP        ;
        private RadLabel                lblPrimDestSAP               ;
        private RadSpinEditor           spinEditorPrimSrcSAP         ;
        private RadLabel                lblPrimSrcSAP                ;
        private RadSpinEditor           spinEditorBackDestSAP        ;
        private RadLabel                lblBackDestSAP               ;
        private RadSpinEditor           spinEditorBackSrcSAP         ;
        private RadLabel                lblBackSrcSAP                ;
        /// <summary>
        /// Backup station editor. It shows 0 when the device reports "None" or "-1".
        /// </summary>
        private RadSpinEditor           spinEditorBackStation        ;
        private RadLabel                lblBackCommRef               ;
        /// <summary>
        /// Statistics control placed in the statistics panel. ProcessStatisticsObject forwards to
        /// it.
        /// </summary>
        private CHFBUserControlDevStat_FDL userControlDevStat_FDL    ;
        /// <summary>
        /// Created in AddSpecificColumnsToGridView rather than in InitializeComponent, and inserted
        /// as column 1 of the data block grid.
        /// </summary>
        private GridViewDecimalColumn   gridViewDecimalColumnDB_Number;
        /// <summary>
        /// Container released by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
