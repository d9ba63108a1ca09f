/*
 * Edits one FMS CIF 50 channel and its devices: a timeout spin editor and a CIF board drop-down
 * show channel values, and three extra device-grid columns show each device's primary comm
 * reference, FDL flag and backup comm reference. Initialize copies the model into the controls
 * with fillingControls set, and every change handler returns early while that flag is true, so
 * loading is not taken as a user edit. User edits go through the ValueChanging and
 * SelectedIndexChanging handlers, which ask the channel or device to validate the new value and
 * cancel the change with a message box if it fails. Model changes come back through the two
 * PropertyValueChanged overrides, which rewrite the matching control with the flag pushed and set.
 */
using IxroTra;
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Drawing;
using System.Linq.Expressions;

namespace Userinterface
{
    public partial class FormChanCfg_FMS : FormChanCfg_Common
    {
        #region Constants for Gridview

        /// <summary>
        /// CN_ constants are the column Name keys used to look up Columns and Cells; HT_ constants
        /// are only header captions, so both comm ref columns share one caption and are told apart
        /// by their column group.
        /// </summary>
        private const string CN_DEV_PRIM_COMM_REF = "Prim_CommRef";
        private const string HT_DEV_PRIM_COMM_REF = "Comm. Ref";
        private const string CN_DEV_PRIM_FDL = "FDL";
        private const string HT_DEV_PRIM_FDL = "FDL";
        private const string CN_DEV_BACK_COMM_REF = "Back_CommRef";
        private const string HT_DEV_BACK_COMM_REF = "Comm. Ref";
        #endregion

        /*Constructor for Designer*/
        public FormChanCfg_FMS()
        {
            // The designer-only constructor skips the base setup and the board list, so the form
            // it builds has an empty CIF board drop-down.
            InitializeComponent();
        }
        /* Constructor for parent usage */
        public FormChanCfg_FMS(RadFormMain parent, CErrorLogger logger)
                 : base(parent, logger)
        {
            InitializeComponent();
            // Fills the board drop-down from the name-to-enum dictionary, with the name as the
            // item text and the enum's integer value in Tag; the selection handler later maps the
            // text back to the enum through the same dictionary.
            foreach (KeyValuePair<string, CHFBChannel_FMS_CIF_50.BoardFMSCif_t> keyValuePair in CHFBChannel_FMS_CIF_50.BoardName2EnumDictionary)
            {
                RadListDataItem item = new RadListDataItem();
                item.Text = keyValuePair.Key;
                item.Tag = (int)keyValuePair.Value;
                dropDownListCifBoard.Items.Add(item);
            }
        }
        /*                        */
        /* CHILD-VIRTUAL METHODS  */
        /*                   */

        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                // The base call runs first because channel, logger and the shared grid and column
                // groups used below are reached through the base class.
                base.Initialize(channelID, objectTreeViewNode);

                // Setting the flag before writing any control keeps
                // spinEditorTimeout_ValueChanging and dropDownListCifBoard_SelectedIndexChanging
                // from validating values that come from the model.
                fillingControls = true;

                /* ------------Channel------------*/
                /* TimeoutReceiveTelegram */
                spinEditorTimeout.Value = (decimal)((CHFBChannel_FMS_CIF_50)channel).TmoFMSCif;

                /* Boards */
                string boardName;
                // If the channel's board enum has no entry in the enum-to-name dictionary, the
                // drop-down selection is left as it was.
                if (CHFBChannel_FMS_CIF_50.BoardEnum2NameDictionary.TryGetValue(((CHFBChannel_FMS_CIF_50)channel).BoardFMSCif, out boardName))
                {
                    dropDownListCifBoard.SelectedValue = boardName;
                }
                /* Fill gridview with device data */
                /* specific columns - main group */

                AddSpecificColumsToGridView();

                // Rows are cleared and rebuilt from channel.DeviceList; each entry is cast to
                // CHFBDevice_FMS_CIF50, so a device of another type throws and lands in the catch
                // below, leaving the grid only partly filled.
                radGridViewDevices.Rows.Clear();
                foreach (CHFBDevice device in channel.DeviceList)
                {
                    CHFBDevice_FMS_CIF50 dev = (CHFBDevice_FMS_CIF50)device;
                    GridViewRowInfo newrow = InitializeChildObjectRow(dev);
                    radGridViewDevices.Rows.Add(newrow);
                } //foreach ... channel.DeviceList

            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown, so Initialize returns normally
                // even when loading failed.
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FMS::Initialize", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Reset in finally so a failed load does not leave every change handler switched
                // off.
                fillingControls = false;
            }
        }

        /// <summary>
        /// Writes the three FMS-specific cells of one device row; the column names must match those
        /// created in AddSpecificColumsToGridView, or the Cells lookup throws and the catch reports
        /// it.
        /// </summary>
        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CHFBDevice device)
        {
            try
            {
			    // PrimaryStation and BackupStation are strings shown in decimal columns, while
			    // ProfibusFDL is a short shown in a check-box column.
			    deviceRow.Cells[CN_DEV_PRIM_COMM_REF].Value = ((CHFBDevice_FMS_CIF50)device).PrimaryStation;
                deviceRow.Cells[CN_DEV_PRIM_FDL].Value = ((CHFBDevice_FMS_CIF50)device).ProfibusFDL;
                deviceRow.Cells[CN_DEV_BACK_COMM_REF].Value = ((CHFBDevice_FMS_CIF50)device).BackupStation;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_PG_PC::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Adds two column groups after the ones already in columnGroupsView: a primary group with
        /// comm ref and FDL, followed by the timeout columns that AddTimeoutColumsToGridView(true)
        /// adds, and a backup group with its comm ref, followed by
        /// AddTimeoutColumsToGridView(false).
        /// </summary>
        private void AddSpecificColumsToGridView()
        {
            try
            {
                /* FMS Group Primary */
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("FMS CIF50-PB Primary"));
                // Index 1 addresses the group added on the previous line only when exactly one
                // group exists before it; likewise index 2 for the backup group further down.
                columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());
                /* Column Comm Ref */
                this.gridViewDecimalColumnDev_FMS_PrimCommRef = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FMS_PrimCommRef.HeaderText = HT_DEV_PRIM_COMM_REF;
                this.gridViewDecimalColumnDev_FMS_PrimCommRef.Name = CN_DEV_PRIM_COMM_REF;
                this.gridViewDecimalColumnDev_FMS_PrimCommRef.TextAlignment = ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FMS_PrimCommRef.Width = 50;
                /* Column fdl */
                this.gridViewCheckBoxColumnDev_FMS_PrimFDL = new GridViewCheckBoxColumn();
                this.gridViewCheckBoxColumnDev_FMS_PrimFDL.HeaderText = HT_DEV_PRIM_FDL;
                this.gridViewCheckBoxColumnDev_FMS_PrimFDL.Name = CN_DEV_PRIM_FDL;
                this.gridViewCheckBoxColumnDev_FMS_PrimFDL.WrapText = true;
                this.gridViewCheckBoxColumnDev_FMS_PrimFDL.Width = 50;
                // Columns are added to the grid template before being placed in a group, because
                // the group rows are filled by looking them up by name in
                // radGridViewDevices.Columns.
                this.radGridViewDevices.MasterTemplate.Columns.AddRange(this.gridViewDecimalColumnDev_FMS_PrimCommRef, this.gridViewCheckBoxColumnDev_FMS_PrimFDL);

                /* Add every column to ColumnGroup */
                (this.columnGroupsView.ColumnGroups[1].Rows[0].Columns).Add(this.radGridViewDevices.Columns[CN_DEV_PRIM_COMM_REF]);
                (this.columnGroupsView.ColumnGroups[1].Rows[0].Columns).Add(this.radGridViewDevices.Columns[CN_DEV_PRIM_FDL]);
                // Called after the primary columns are in the group, so the timeout columns it
                // adds follow comm ref and FDL.
                AddTimeoutColumsToGridView(true);


                /* FMS Group Backup */
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("FMS CIF50-PB Backup"));
                columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());
                /* Column Comm Ref */
                this.gridViewDecimalColumnDev_FMS_BackCommRef = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FMS_BackCommRef.HeaderText = HT_DEV_BACK_COMM_REF;
                this.gridViewDecimalColumnDev_FMS_BackCommRef.Name = CN_DEV_BACK_COMM_REF;
                this.gridViewDecimalColumnDev_FMS_BackCommRef.TextAlignment = ContentAlignment.MiddleCenter;
                this.gridViewDecimalColumnDev_FMS_BackCommRef.Width = 50;

                this.radGridViewDevices.MasterTemplate.Columns.AddRange(this.gridViewDecimalColumnDev_FMS_BackCommRef);

                /* Add every column to ColumnGroup */
                (this.columnGroupsView.ColumnGroups[2].Rows[0].Columns).Add(this.radGridViewDevices.Columns[CN_DEV_BACK_COMM_REF]);
                // Same step for the backup group, passing false instead of true.
                AddTimeoutColumsToGridView(false);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FMS::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Gives the base the first chance to handle the change; if it does not, the only channel
        /// property this form shows here is TmoFMSCif, and any other name is ignored, so the method
        /// returns true in both branches.
        /// </summary>
        protected override bool Channel_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            bool retVal = false;

            if (base.Channel_PropertyValueChanged(sender, e))
            {
                retVal = true;
            }
            else
            {
                // The previous flag is pushed and popped rather than cleared, so an update
                // arriving while Initialize or another update is still filling controls leaves the
                // flag set for that outer caller.
                ourStack.Push(fillingControls);
                fillingControls = true;
                // GetPropertyName<int> turns the lambda into a property name, so the comparison
                // follows a rename of TmoFMSCif instead of a hard-coded string.
                if (e.Property.Name == CHFBObjectBase.GetPropertyName<int>(() => ((CHFBChannel_FMS_CIF_50)channel).TmoFMSCif))
                {
                    // Written with the flag set, so spinEditorTimeout_ValueChanging does not
                    // validate a value that came from the model.
                    spinEditorTimeout.Value = Convert.ToDecimal(((CHFBChannel_FMS_CIF_50)channel).TmoFMSCif);
                }
                fillingControls = (bool)ourStack.Pop();
                retVal = true;
            }
            return (retVal);
        }

        /// <summary>
        /// Same pattern as Channel_PropertyValueChanged, but for device properties: the base
        /// handles its own properties, and anything left over updates one FMS cell of the row
        /// belonging to the changed device.
        /// </summary>
        protected override bool Device_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            bool bHandled;

            if (base.Device_PropertyValueChanged(sender, e))
            {
                bHandled = true;
            }
            else
            {
                ourStack.Push(fillingControls);
                fillingControls = true;

                // The device is looked up by the ID carried in the event; the as-cast gives null
                // for a device of another type.
                CHFBDevice_FMS_CIF50 device = parent.GetObjectByID(e.ObjectID) as CHFBDevice_FMS_CIF50;
                GridViewRowInfo curRow = null;
                /* ------------------Device GridView------------------- */
                /* Loop through devices and find out corresponding gridDevice */
                foreach (GridViewRowInfo gridDevice in radGridViewDevices.Rows)
                {
                    // Rows are matched by reference, since each row's Tag holds the device object
                    // it was built from.
                    if (gridDevice.Tag == device)
                    {
                        curRow = gridDevice;
                        break;
                    }
                }
                // A change for a device with no row in this grid only restores the flag.
                if (null != curRow)
                {
                    /***************************************/
                    /*  Primary */
                    if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => device.PrimaryStation))
                    {
                        curRow.Cells[CN_DEV_PRIM_COMM_REF].Value = device.PrimaryStation;
                    }
                    else if (e.Property.Name == CHFBObjectBase.GetPropertyName<short>(() => device.ProfibusFDL))
                    {
                        curRow.Cells[CN_DEV_PRIM_FDL].Value = device.ProfibusFDL;
                    }
                    /***************************************/
                    /*  Backup */
                    if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => device.BackupStation))
                    {
                        // Checked with a separate if, so it is tested even when one of the primary
                        // branches above has already matched.
                        curRow.Cells[CN_DEV_BACK_COMM_REF].Value = device.BackupStation;
                    }
                }

                fillingControls = (bool)ourStack.Pop();
                bHandled = true;
            } //if...own properties

            return (bHandled);
        }

        /// <summary>
        /// Runs before the spin editor accepts a value (range 1000 to 60000 in steps of 500 per the
        /// designer); setting e.Cancel keeps the old value.
        /// </summary>
        private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (!fillingControls)
            {
                // The new value is passed to the channel for validation as an int; e.Cancel is set
                // false when it passes.
                if (channel.ValidatePropertyValue(true, () => ((CHFBChannel_FMS_CIF_50)channel).TmoFMSCif, (int)(Convert.ToInt32(e.NewValue)))) e.Cancel = false;
                else
                {
                    // The message is built from the first entry in PropertiesWithErrors, which the
                    // failed validation is expected to have filled.
                    velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                    RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs before the board selection moves; the chosen item's text is mapped back to the
        /// board enum and validated on the channel.
        /// </summary>
        private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (!fillingControls)
            {
                // A position of -1 means the selection is being cleared; that and a text missing
                // from the dictionary are both let through without validation.
                if (e.Position > -1)
                {
                    CHFBChannel_FMS_CIF_50.BoardFMSCif_t newBoardFMSCif_t;
                    if (CHFBChannel_FMS_CIF_50.BoardName2EnumDictionary.
                            TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out newBoardFMSCif_t))
                    {
                        if (!(channel.ValidatePropertyValue(true, () => ((CHFBChannel_FMS_CIF_50)channel).BoardFMSCif, newBoardFMSCif_t)))
                        {
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overrides the base handler with an empty body, so the base cell-editor setup is not run
        /// for this grid.
        /// </summary>
        protected override void radGridViewDevices_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FMS::radGridViewDevices_CellEditorInitialized", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// For the FDL column, stores the device's ProfibusFDL value in orgValue after the base
        /// handler has run, so the value from before editing is kept.
        /// </summary>
        protected override void radGridViewDevices_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                base.radGridViewDevices_CellBeginEdit(sender, e);
                switch (e.Column.Name)
                {
                    case (CN_DEV_PRIM_FDL):
                        if (radGridViewDevices.CurrentRow.Tag is CHFBDevice_FMS_CIF50)
                        {
                            orgValue = (radGridViewDevices.CurrentRow.Tag as CHFBDevice_FMS_CIF50).ProfibusFDL;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FMS::radGridViewDevices_CellBeginEdit!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only the base handling runs; columnName is read but not used.
        /// </summary>
        protected override void radGridViewDevices_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            try
            {
                base.radGridViewDevices_CellEndEdit(sender, e);
                string columnName = e.Column.Name;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FMS::radGridViewDevices_CellEndEdit!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Validates a grid edit before it is committed; nothing is checked while the grid is being
        /// filled.
        /// </summary>
        protected override void radGridViewDevices_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                if (!fillingControls)
                {
                    base.radGridViewDevices_ValueChanging(sender, e);
                    string columnName = string.Empty;
                    RadCheckBoxEditor editor = null;
                    // The column being edited is found from the editor type that raised the event;
                    // for any other sender columnName stays empty and the switch below matches no
                    // case.
                    if (sender is RadTextBoxEditor)
                    {
                        RadTextBoxEditor rtb = sender as RadTextBoxEditor;
                        GridDataCellElement gdce = rtb.OwnerElement as GridDataCellElement;
                        columnName = gdce.ColumnInfo.Name;
                    }
                    if (sender is GridViewCellInfo)
                    {
                        GridViewCellInfo gvc = sender as GridViewCellInfo;
                        columnName = gvc.ColumnInfo.Name;
                    }
                    if (sender is RadCheckBoxEditor)
                    {
                        editor = sender as RadCheckBoxEditor;
                        GridCheckBoxCellElement gcce = editor.OwnerElement as GridCheckBoxCellElement;
                        columnName = gcce.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {
                        RadDropDownListEditor rdd = sender as RadDropDownListEditor;
                        GridComboBoxCellElement gce = rdd.OwnerElement as GridComboBoxCellElement;
                        columnName = gce.ColumnInfo.Name;
                    }
                    else if (sender is GridSpinEditor)
                    {
                        GridSpinEditor gse = sender as GridSpinEditor;
                        GridDataCellElement gdce = gse.OwnerElement as GridDataCellElement;
                        columnName = gdce.ColumnInfo.Name;
                    }
                    // The current row's Tag must be an FMS device; otherwise an error is logged
                    // and shown but e.Cancel is left unset.
                    if (radGridViewDevices.CurrentRow.Tag is CHFBDevice_FMS_CIF50)
                    {
                        CHFBDevice_FMS_CIF50 device = radGridViewDevices.CurrentRow.Tag as CHFBDevice_FMS_CIF50;
                        switch (columnName)
                        {
                            /*Prim_CommRef*/
                            case (CN_DEV_PRIM_COMM_REF):
                                if (!device.ValidatePropertyValue(true, () => device.PrimaryStation, Convert.ToString(e.NewValue)))
                                {
                                    velriroErrorMsg = parent.GetVelriRoErrorMessage(device.PropertiesWithErrors[0]);
                                    RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                    e.Cancel = true;
                                };
                                break;
                            case (CN_DEV_PRIM_FDL):
                                // The check box's boolean is turned into the short that
                                // ProfibusFDL holds: true becomes 1, false becomes 0.
                                if (!device.ValidatePropertyValue(true, () => device.ProfibusFDL, Convert.ToBoolean(e.NewValue) ? (short)1 : (short)0))
                                {
                                    velriroErrorMsg = parent.GetVelriRoErrorMessage(device.PropertiesWithErrors[0]);
                                    RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                    e.Cancel = true;
                                };
                                break;
                            /*Back_CommRef*/
                            case (CN_DEV_BACK_COMM_REF):
                                if (!device.ValidatePropertyValue(true, () => device.BackupStation, Convert.ToString(e.NewValue)))
                                {
                                    velriroErrorMsg = parent.GetVelriRoErrorMessage(device.PropertiesWithErrors[0]);
                                    RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                                    e.Cancel = true;
                                };
                                break;
                        }
                    }
                    else
                    {
                        string errStr = "Runtime error in FormChanCfg_FMS::radGridViewDevices_ValueChanging! Device object is null!";
                        logger.LogError(errStr);
                        DialogResult dlgResult = RadMessageBox.Show(this, errStr, "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgResult = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FMS::radGridViewDevices_ValueChanging!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only forwards to the base handler.
        /// </summary>
        protected override void radGridViewDevices_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            base.radGridViewDevices_SortChanged(sender, e);
        }

        /// <summary>
        /// Uses the shared ChildObjectGridView_ContextMenuOpening handler instead of the base
        /// override.
        /// </summary>
        protected override void radGridViewDevices_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e)
        {
            ChildObjectGridView_ContextMenuOpening(sender, e);
        }

        /// <summary>
        /// Adds the FMS settings group box after those gathered by the base, when it exists.
        /// </summary>
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
        	base.GetAllGroupBoxesOfForm(ref groupBoxes);
        	if (groupBoxSpecificSettings != null)
        	{
        		groupBoxes.Add(groupBoxSpecificSettings);
        	}
        }

        /// <summary>
        /// Only ReadStatistics requests are handled; other request types return without calling the
        /// base.
        /// </summary>
        public override void ProcessStatisticsObject(CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType)
        {
            if (requestType == OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics)
            {
                base.ProcessStatisticsObject(solneniaObject, requestType);
                // After the base has filled the common statistics, the indication count from the
                // FMS channel object is shown as text.
                txtStatIndications.Text = (solneniaObject as CHFBChannel_FMS_CIF_50).MsgIndicationCount.ToString();
            }
        }
    }
}
