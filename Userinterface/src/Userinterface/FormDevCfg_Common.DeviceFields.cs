/*
 * Builds the polling-setup and miscellaneous-settings columns of the data-block grid, copies one
 * data block's values into a grid row, and checks edits made in the device-level controls before
 * the device model accepts them. The grid columns are created, added to the master template in
 * display order, and then collected by name into two column groups, after which the group view
 * becomes the grid's view definition. The control handlers all follow one pattern: they do nothing
 * while fillingControls is true, call GetCurrentObject to refresh the device field, ask
 * device.ValidatePropertyValue whether the new value is acceptable, and on rejection show an error
 * box and cancel the change. For text boxes, the Validating handler only decides. The matching
 * Validated handler then writes the text into the device, using the device field left by the last
 * GetCurrentObject.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.RadDock;

using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Contains members and methods used for the 'Device' model group.
    /// Complete solutions are contained in derived classes.
    /// </summary>
    public partial class FormDevCfg_Common : 
        BaseCfgForm
    {
        /// <summary>
        /// Creates the polling and miscellaneous columns and groups them under the grid's
        /// column-group view. It expects columnGroupsView to hold exactly two groups on entry,
        /// because the two groups added here are then addressed by the fixed indexes 2 and 3. With
        /// fewer groups the indexing throws. With more, the columns would be placed into a group
        /// that already existed.
        /// </summary>
        protected void AddPollingSetupColumsToGridView()
        {
            // Each rate or time value has its own enable check box, added just before it so the
            // pair sits side by side. The row-filling code also initialises the two cells
            // together.
            gridViewCheckBoxColumnPrimaryRateEnabled = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnPrimaryRateEnabled.HeaderText = "Enab.";
            this.gridViewCheckBoxColumnPrimaryRateEnabled.Name = CN_DB_PRIMARY_RATE_ENAB;
            this.gridViewCheckBoxColumnPrimaryRateEnabled.Width = 40;

            gridViewDecimalColumnPrimaryRate = new Telerik.WinControls.UI.GridViewDecimalColumn();

            this.gridViewDecimalColumnPrimaryRate.Name = CN_DB_PRIMARY_RATE;
            this.gridViewDecimalColumnPrimaryRate.HeaderText = HT_DB_PRIMARY_RATE;
            this.gridViewDecimalColumnPrimaryRate.WrapText = true;
            this.gridViewDecimalColumnPrimaryRate.Width = 60;
            gridViewDecimalColumnPrimaryRate.TextAlignment = ContentAlignment.MiddleRight;
            // The primary rate accepts 0 to 3600 with one decimal place. Each spinner step moves
            // by 0.1, for example from 2.5 to 2.6, matching the single decimal digit shown.
            this.gridViewDecimalColumnPrimaryRate.Minimum = 0.0m;
            this.gridViewDecimalColumnPrimaryRate.Maximum = 3600.0m;
            this.gridViewDecimalColumnPrimaryRate.DecimalPlaces = 1;
            this.gridViewDecimalColumnPrimaryRate.Step = 0.1m;

            this.gridViewCheckBoxColumnSecondaryRateEnabled = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnSecondaryRateEnabled.HeaderText = "Enab.";
            this.gridViewCheckBoxColumnSecondaryRateEnabled.Name = CN_DB_SECONDARY_RATE_ENAB;
            this.gridViewCheckBoxColumnSecondaryRateEnabled.Width = 40;

            gridViewDecimalColumnSecondaryRate = new Telerik.WinControls.UI.GridViewDecimalColumn();

            this.gridViewDecimalColumnSecondaryRate.Name = CN_DB_SECONDARY_RATE;
            this.gridViewDecimalColumnSecondaryRate.HeaderText = HT_DB_SECONDARY_RATE;
            this.gridViewDecimalColumnSecondaryRate.WrapText = true;
            this.gridViewDecimalColumnSecondaryRate.Width = 60;
            gridViewDecimalColumnSecondaryRate.TextAlignment = ContentAlignment.MiddleRight;
            // The secondary rate uses the same range and precision as the primary rate, so both
            // columns edit and display alike.
            this.gridViewDecimalColumnSecondaryRate.Minimum = 0.0m;
            this.gridViewDecimalColumnSecondaryRate.Maximum = 3600.0m;
            this.gridViewDecimalColumnSecondaryRate.DecimalPlaces = 1;
            this.gridViewDecimalColumnSecondaryRate.Step = 0.1m;

            this.gridViewCheckBoxColumnAccessTimeEnabled = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnAccessTimeEnabled.HeaderText = "Enab.";
            this.gridViewCheckBoxColumnAccessTimeEnabled.Name = CN_DB_ACCESS_TIME_ENAB;
            this.gridViewCheckBoxColumnAccessTimeEnabled.Width = 40;

            gridViewDecimalColumnAccessTime = new Telerik.WinControls.UI.GridViewDecimalColumn();

            this.gridViewDecimalColumnAccessTime.Name = CN_DB_ACCESS_TIME;
            this.gridViewDecimalColumnAccessTime.HeaderText = HT_DB_ACCESS_TIME;
            this.gridViewDecimalColumnAccessTime.WrapText = true;
            this.gridViewDecimalColumnAccessTime.Width = 60;
            gridViewDecimalColumnAccessTime.TextAlignment = ContentAlignment.MiddleRight;
            this.gridViewDecimalColumnAccessTime.Minimum = 0.0m;
            // 24 × 60 × 60 = 86400, so the access time runs from 0 to 86400.
            this.gridViewDecimalColumnAccessTime.Maximum = 24.0m * 60.0m * 60.0m; // one day in seconds
            // Access time is whole numbers only: no decimal places and a step of 1, unlike the two
            // rate columns.
            this.gridViewDecimalColumnAccessTime.DecimalPlaces = 0;
            this.gridViewDecimalColumnAccessTime.Step = 1.0m;

            // then add what we want to display in columns
            // in the desired arrangement, by just adding them in correct order 
            // to the MasterGridViewTemplate and the Column Group view
            this.radGridViewDataBlocks.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
                    gridViewCheckBoxColumnPrimaryRateEnabled,
                    this.gridViewDecimalColumnPrimaryRate,
                    gridViewCheckBoxColumnSecondaryRateEnabled,
                    this.gridViewDecimalColumnSecondaryRate,
                    this.gridViewCheckBoxColumnAccessTimeEnabled,
                    this.gridViewDecimalColumnAccessTime
            });

            #region Column grouping
            // This group lands at index 2 only if two groups already exist, which is the
            // precondition above.
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Polling Setup"));

            this.columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());
            // Columns are looked up by name in the grid, so this must come after the AddRange
            // above. The name constants used here must also match the Name given to each column,
            // or the lookup finds nothing to place in the group.
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_PRIMARY_RATE_ENAB]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_PRIMARY_RATE]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_SECONDARY_RATE_ENAB]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_SECONDARY_RATE]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_ACCESS_TIME_ENAB]);
            this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_ACCESS_TIME]);
            #endregion

            // The second batch of columns follows the same sequence as the first: create, add in
            // display order, then group by name.
            gridViewDecimalColumnDeadBand = new Telerik.WinControls.UI.GridViewDecimalColumn();

            this.gridViewDecimalColumnDeadBand.Name = CN_DB_DEAD_BAND;
            this.gridViewDecimalColumnDeadBand.HeaderText = HT_DB_DEAD_BAND;
            this.gridViewDecimalColumnDeadBand.WrapText = true;
            this.gridViewDecimalColumnDeadBand.Width = 60;
			gridViewDecimalColumnDeadBand.TextAlignment = ContentAlignment.MiddleRight;
            this.gridViewDecimalColumnDeadBand.Minimum = 0.0m;
            // Dead band accepts 0 to 10,000,000 with two decimal places, stepping by 0.01, for
            // example from 1.25 to 1.26.
            this.gridViewDecimalColumnDeadBand.Maximum = 10000000.0m;
            this.gridViewDecimalColumnDeadBand.DecimalPlaces = 2;
            this.gridViewDecimalColumnDeadBand.Step = 0.01m;

            // No data source is set on this combo column here. Its drop-down editor is set up each
            // time editing starts, in radGridViewDataBlocks_CellEditorInitialized.
            gridViewComboBoxColumnBlockWriteMode = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            this.gridViewComboBoxColumnBlockWriteMode.HeaderText = HT_DB_BW_MODE;
            this.gridViewComboBoxColumnBlockWriteMode.WrapText = true;
            this.gridViewComboBoxColumnBlockWriteMode.Name = CN_DB_BW_MODE;
            this.gridViewComboBoxColumnBlockWriteMode.Width = 60;

            gridViewCheckBoxColumnLatchData = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnLatchData.HeaderText = HT_DB_LATCH_DATA;
            this.gridViewCheckBoxColumnLatchData.WrapText = true;
            this.gridViewCheckBoxColumnLatchData.Name = CN_DB_LATCH_DATA;
            this.gridViewCheckBoxColumnLatchData.Width = 50;

            gridViewCheckBoxColumnDisableOutputs = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnDisableOutputs.HeaderText = HT_DB_DIS_OUTPUT;
            this.gridViewCheckBoxColumnDisableOutputs.WrapText = true;
            this.gridViewCheckBoxColumnDisableOutputs.Name = CN_DB_DIS_OUTPUT;
            this.gridViewCheckBoxColumnDisableOutputs.Width = 50;

            gridViewCheckBoxColumnSuppressCOMMAlarms = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnSuppressCOMMAlarms.HeaderText = HT_SUPP_COMM_ALM;
            this.gridViewCheckBoxColumnSuppressCOMMAlarms.WrapText = true;
            this.gridViewCheckBoxColumnSuppressCOMMAlarms.Name = CN_DB_SUPP_COMM_ALM;
            this.gridViewCheckBoxColumnSuppressCOMMAlarms.Width = 50;

            // then add what we want to display in columns
            // in the desired arrangement, by just adding them in correct order 
            // to the MasterGridViewTemplate and the Column Group view
            this.radGridViewDataBlocks.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
                    this.gridViewDecimalColumnDeadBand,
                    this.gridViewComboBoxColumnBlockWriteMode,
                    this.gridViewCheckBoxColumnLatchData,
                    this.gridViewCheckBoxColumnDisableOutputs,
                    this.gridViewCheckBoxColumnSuppressCOMMAlarms
            });

            #region Column grouping
            // This group becomes index 3, directly after the polling group created above.
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Miscellaneous Settings"));

            this.columnGroupsView.ColumnGroups[3].Rows.Add(new GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_DEAD_BAND]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_BW_MODE]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_LATCH_DATA]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_DIS_OUTPUT]);
            this.columnGroupsView.ColumnGroups[3].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_SUPP_COMM_ALM]);
            #endregion

            // Columns[0] is chosen by position in the grid's column collection, so it is whichever
            // column was added to the grid first, not one created in this method.
            radGridViewDataBlocks.Columns[0].RowSpan = 30;

            // The view definition is assigned last, once all four groups are filled, so the grid
            // takes up the complete grouping.
            this.radGridViewDataBlocks.ViewDefinition = this.columnGroupsView;
        }

        /// <summary>
        /// Set the data block properties into the specified grid view
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dataBlock"></param>
        protected void SetCommonDataBlockProperties(GridViewRowInfo row, CHFBDataBlock dataBlock)
        {
            // Cells are addressed by the same name constants given to the columns, so each value
            // lands in its matching column whatever the display order.
            row.Cells[CN_DB_NAME].Value = dataBlock.Name;
            row.Cells[CN_DB_ID].Value = dataBlock.DrvObjectID;
            row.Cells[CN_DB_DESC].Value = dataBlock.Description;
            // Flag-style settings are written through their numeric properties (EnabledNum and the
            // others below), not as booleans.
            row.Cells[CN_DB_ENABLED].Value = dataBlock.EnabledNum;

            // The enable cell and the value cell of each polling setting are passed together with
            // the block, so one helper fills both cells of the pair.
            this.InitializePrimRateCell(row.Cells[CN_DB_PRIMARY_RATE_ENAB], row.Cells[CN_DB_PRIMARY_RATE], dataBlock);
            this.InitializeSecRateCell(row.Cells[CN_DB_SECONDARY_RATE_ENAB], row.Cells[CN_DB_SECONDARY_RATE], dataBlock);
            this.InitializeAccessTimeCell(row.Cells[CN_DB_ACCESS_TIME_ENAB], row.Cells[CN_DB_ACCESS_TIME], dataBlock);

            row.Cells[CN_DB_DEAD_BAND].Value = dataBlock.DeadBand;
            // Block write mode is the one miscellaneous setting not copied directly. A helper
            // fills the combo cell instead.
            this.InitializeBlockWriteModeCell(row.Cells[CN_DB_BW_MODE], dataBlock);
            row.Cells[CN_DB_LATCH_DATA].Value = dataBlock.LatchDataNum;
            row.Cells[CN_DB_DIS_OUTPUT].Value = dataBlock.OutputDisabledNum;
            row.Cells[CN_DB_SUPP_COMM_ALM].Value = dataBlock.CommAlarmingNum;
        }

        /// <summary>
        /// For use in text controls not inside GridChildView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeviceName_Validating(object sender, CancelEventArgs e)
        {
            // Nothing is validated while fillingControls is true. In that case the handler returns without
            // touching e.Cancel, so the edit is accepted.
            if (fillingControls == false)
            {
                // has the name changed from what the view is showing?
                GetCurrentObject();
                // GetCurrentObject refreshes device first. When it yields null, or when the text
                // equals the current name, e.Cancel is left untouched and the edit stands.
                if (device != null)
                {
                    if (this.txtDeviceName.Text != device.Name)
                    {
                        // After a successful call, the code reads device.Name as the new name and
                        // passes it on as the new key. For this to work, the old name has to be
                        // saved before the call.
                        string originalName = device.Name;
                        // Unlike the other handlers, this one passes false as the first argument.
                        // There is no Validated handler for the name in this class, and the steps
                        // that follow rely on device.Name already holding the new value.
                        if (device.ValidatePropertyValue<string>(false, () => device.Name, this.txtDeviceName.Text) == true)
                        {
                            deviceName = device.Name; // save the known name

                            // The dictionary entry, the tab strip text and both name-change
                            // notifications each receive the old name alongside the new one, so
                            // the old entry can be found and replaced.
                            parent.UpdateDeviceNameInDictionary(originalName, device.Name); // update the dictionary

                            UpdateNameInTabStrip(originalName, device.Name);

                            // signal change to project
                            this.OnObjectPropertyValueChanged<string>(device, () => device.Name);
                            OnObjectNameChanged(originalName, device.Name);
                            device.OnObjectNameChanged(originalName, device.Name);
                            e.Cancel = false;
                        }
                        else
                        {
                            // A rejected name keeps e.Cancel true, so focus stays in the text box
                            // until the user enters a name that passes or restores the original.
                            RadMessageBox.Show(this, "Device name is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For use in text controls not inside GridChildView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeviceDesc_Validating(object sender, CancelEventArgs e)
        {
            // This handler only checks the description. It is stored by txtDeviceDesc_Validated,
            // which WinForms raises only when this handler did not cancel.
            if (fillingControls == false)
            {
                // has the description changed from what the view is showing?
                GetCurrentObject();
                if (device != null)
                {
                    if (this.txtDeviceDesc.Text != device.Description)
                    {
                        if (device.ValidatePropertyValue<string>(true, () => device.Description, this.txtDeviceDesc.Text) == true)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            RadMessageBox.Show(this, "Device description is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This handler does not call GetCurrentObject. It writes to whatever device the preceding
        /// Validating handler left in the field, and does nothing if that is null.
        /// </summary>
        private void txtDeviceDesc_Validated(object sender, EventArgs e)
        {
            if (fillingControls == false && device != null)
            {
                device.Description = this.txtDeviceDesc.Text;
            }
        }

        private void checkBoxEnabled_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    // Only Checked maps to 1. Both Unchecked and Indeterminate map to 0.
                    short newV = args.NewValue == CheckState.Checked ? (short)1 : (short)0;
                    // If the mapped value equals the stored one, nothing is validated and the
                    // check state change goes ahead.
                    if (newV != device.EnabledNum)
                    {
                        if (device.ValidatePropertyValue<short>(true, () => device.EnabledNum, newV) == true)
                        {
                            args.Cancel = false;
                            // Listeners get the device name together with EnabledNum as read from
                            // the device right after validation.
                            OnObjectEnableStateChanged(device.Name, device.EnabledNum); // this will take care of invoking the right delegate
                        }
                        else
                        {
                            RadMessageBox.Show(this, "Device enable state is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                            args.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for CheckStateChanging on the Backup Enable check box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void checkBoxBackupEnabled_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    short newV = args.NewValue == CheckState.Checked ? (short)1 : (short)0;
                    // This handler mirrors the enable handler, but it compares against
                    // BackupEnabledNum and does not notify listeners.
                    if (newV != device.BackupEnabledNum)
                    {
                        if (device.ValidatePropertyValue<short>(true, () => device.BackupEnabledNum, newV) == true)
                        {
                            args.Cancel = false;
                            // Once the new backup state is accepted, the backup controls are
                            // updated to match it.
                            SetBackupPanelEnableState();
                        }
                        else
                        {
                            RadMessageBox.Show(this, "Device backup enable state is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                            args.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for value changing of primary retries spinner
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEditorRetries_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // suppress if synch in process
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    // The spinner's value goes through Convert.ToInt32. A fractional value is
                    // rounded to the nearest integer, with halves going to the even number, so 2.5
                    // gives 2 and 3.5 gives 4. There is no check for an unchanged value here, so
                    // every change is validated.
                    if (device.ValidatePropertyValue<int>(true, () => device.PrimaryRetries, Convert.ToInt32(e.NewValue)) == true)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        RadMessageBox.Show(this, "Primary Retries value is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// All these xO_Validating handlers execute before the Form_Closing handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxDelay_Validating(object sender, CancelEventArgs e)
        {
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    // The delay is validated as raw text from the box. It is stored only in
                    // textBoxDelay_Validated below, after this handler lets the change stand.
                    if (device.ValidatePropertyValue<string>(true, () => device.PrimaryDelay, this.textBoxDelay.Text) == true)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        RadMessageBox.Show(this, "Primary Delay value is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The same text that just passed validation is written to PrimaryDelay. While
        /// fillingControls is true, neither handler touches the model.
        /// </summary>
        private void textBoxDelay_Validated(object sender, EventArgs e)
        {
            if (fillingControls == false && device != null)
            {
                device.PrimaryDelay = this.textBoxDelay.Text;
            }
        }

        /// <summary>
        /// Validating handler for device's model object backup retries numeric editor: performs model validation to 
        /// allow/disallow change of value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Base_spinEditorBackRetries_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // suppress if synch in process
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    // Same as the primary retries handler, except that it validates BackupRetries.
                    // It is protected so derived forms can wire it to their own backup retries
                    // editor.
                    if (device.ValidatePropertyValue<int>(true, () => device.BackupRetries, Convert.ToInt32(e.NewValue)) == true)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        RadMessageBox.Show(this, "Backup Retries value is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Validating handler for device's model object backup delay radTextBox: performs model validation to 
        /// allow/disallow change of value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Base_textBoxBackDelay_Validating(object sender, CancelEventArgs e)
        {
            // suppress if synch in process
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (device != null)
                {
                    // The text comes from the sender itself, not from a named field. Any control
                    // wired to this handler must therefore be a RadTextBox; otherwise the cast
                    // yields null and reading Text throws.
                    if (device.ValidatePropertyValue<string>(true, () => device.BackupDelay, (sender as Telerik.WinControls.UI.RadTextBox).Text) == true)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        RadMessageBox.Show(this, "Backup Delay value is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// This is the counterpart of Base_textBoxBackDelay_Validating, and it is bound by the same
        /// rule: the sender has to be a RadTextBox, whose text is stored as BackupDelay.
        /// </summary>
        protected void Base_textBoxBackDelay_Validated(object sender, EventArgs e)
        {
            if (fillingControls == false && device != null)
            {
                device.BackupDelay = (sender as Telerik.WinControls.UI.RadTextBox).Text;
            }
        }

        /// <summary>
        /// Hooks the selection handler into the block write mode editor; in the filter row the editor's data source is cleared
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void radGridViewDataBlocks_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            // Any exception raised during editor setup is logged and shown in a message box, and
            // is not rethrown to the grid.
            try
            {
                switch (e.Column.Name)
                {
                    // Only the block write mode column needs setup here. Editors for all other
                    // columns pass through unchanged.
                    case CN_DB_BW_MODE:
                        Telerik.WinControls.UI.GridViewComboBoxColumn column = (e.Column as Telerik.WinControls.UI.GridViewComboBoxColumn);
                        Telerik.WinControls.UI.RadDropDownListEditor editor = e.ActiveEditor as Telerik.WinControls.UI.RadDropDownListEditor;
                        // The filter row uses the same editor type, but it gets its data source
                        // cleared and no selection handler attached, so filtering is not affected.
                        if ((e.Row is GridViewFilteringRowInfo)) // don't mess things up by overriding filter row action
                        {
                            ((RadDropDownListEditorElement)editor.EditorElement).DataSource = null; // zero it for filter row, don't know why the parent RadPage makes it a keyworded enum otherwise
                        }
                        else
                        {
                            ((RadDropDownListEditorElement)editor.EditorElement).SelectedIndexChanging -= new Telerik.WinControls.UI.Data.PositionChangingEventHandler(radGridViewDataBlocks_SelectedIndexChanging);
                            ((RadDropDownListEditorElement)editor.EditorElement).SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(radGridViewDataBlocks_SelectedIndexChanging);
                            ((RadDropDownListEditorElement)editor.EditorElement).SelectedValue = null;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged before the message box appears, so the details are
                // recorded whether or not the user reads the box.
                logger.LogException(ex);

                DialogResult dr = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::radGridViewDevices_CellEditorInitialized", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
    }
}
