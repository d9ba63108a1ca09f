/*
 * Handles editing, formatting, sorting and context-menu events of the data-block grid on the
 * device configuration form. Each grid row keeps a data-block object in its Tag, and the edit
 * handlers use that object's DrvObjectID to get the object from parent, then validate or apply new
 * cell values through it, cancelling or reverting the cell when validation fails. ValueChanging
 * does most of the work: it finds the edited column from the editor that raised the event, then
 * checks rates, times, flags and dead band, and for each enable checkbox switches the matching
 * value cell between a default number and null. The formatting handlers show row numbers, handles
 * and "Disabled" for null time cells, and SortChanged sends the new row order to the device and
 * then moves the underlying rows to match. Exceptions in the edit and formatting handlers are
 * logged and shown in a message box rather than passed on to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IxroTra;

namespace Userinterface
{
    public partial class FormDevCfg_Common : BaseCfgForm
    {
        #region Event handlers

        /// <summary>
        /// Fills the block-write-mode dropdown each time editing starts, so its choices and current
        /// selection come from the data block as it is now, not from an earlier edit.
        /// </summary>
        protected virtual void radGridViewDataBlocks_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                // Only dropdown editors need their list filled; text, spin and checkbox editors
                // pass through untouched.
                if (radGridViewDataBlocks.ActiveEditor is RadDropDownListEditor)
                {
                    CHFBDataBlock dataBlock = radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock;
                    // The row Tag is used only for its DrvObjectID, and the object returned by
                    // parent is the one read here. If the Tag is not a CHFBDataBlock, reading
                    // DrvObjectID throws and the catch block below reports it.
                    dataBlock = parent.GetObjectByID(dataBlock.DrvObjectID) as CHFBDataBlock;
                    if (dataBlock != null)
                    {
                        RadDropDownListEditor editor = radGridViewDataBlocks.ActiveEditor as RadDropDownListEditor;
                        RadDropDownListEditorElement editorElement = editor.EditorElement as RadDropDownListEditorElement;

                        RadListDataItem item;

                        switch (e.Column.Name)
                        {
                            case CN_DB_BW_MODE:
                                string selectedItem = string.Empty;
                                // The list is cleared first so that opening the editor again does
                                // not add a second copy of every entry.
                                editorElement.Items.Clear();
                                // With no device or no channel the list stays empty and the
                                // selection below is set to the empty string.
                                if (dataBlock.Device != null && dataBlock.Device.Channel != null)
                                {/* update list based on device type */
                                    foreach (var kv in CHFBDataBlock.BlockWriteMode_Name2FlagDictionary)
                                    {
                                        item = new RadListDataItem();
                                        item.Text = kv.Key;
                                        // The write-mode flag is kept in Tag as an int, so a
                                        // chosen item can be mapped back to its flag; the visible
                                        // text is the dictionary key.
                                        item.Tag = (int)kv.Value;
                                        editorElement.Items.Add(item);
                                        
                                        // The selection is the key whose flag equals the block's
                                        // current flag; if several keys share that flag, the last
                                        // one in the dictionary order wins because selectedItem is
                                        // overwritten.
                                        if(dataBlock.BlockWriteModeFlag == kv.Value)
                                        {
                                            selectedItem = kv.Key;
                                        }
                                    }
                                }

                                // The selection is matched by key text; it stays empty when no
                                // flag matched or the list was not filled.
                                editorElement.SelectedValue = selectedItem;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and shown here, so it never reaches the grid and the
                // editor stays open.
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::radGridViewDevices_CellBeginEdit!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Commits name and description edits once the editor closes; a null e.Value, as from a
        /// cleared cell, skips all handling.
        /// </summary>
        protected virtual void radGridViewDataBlocks_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            try
            {
                if (e.Value != null)
                {
                    // Same Tag-to-live-object lookup as in CellBeginEdit: the Tag supplies only
                    // the DrvObjectID.
                    CHFBDataBlock dataBlock = radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock;
                    dataBlock = parent.GetObjectByID(dataBlock.DrvObjectID) as CHFBDataBlock;

                    if (dataBlock != null)
                    {
                        // The old name is saved before validation, because after a successful call
                        // the block's Name is read as the new name, and the old one is still
                        // needed for the dictionary rename and the change notice.
                        string oldName = dataBlock.Name;
                        switch (e.Column.Name)
                        {
                            case CN_DB_NAME:
                                // This is the only call in this part that passes false as the
                                // first argument. Name is not assigned here; the cell is then
                                // rewritten from dataBlock.Name, so it shows whatever name the
                                // block holds after the call.
                                if (dataBlock.ValidatePropertyValue(false, () => dataBlock.Name, e.Value))
                                {/* ok */
                                    radGridViewDataBlocks.CurrentCell.Value = dataBlock.Name;
                                    // The dictionary key is moved from the old name to the new one
                                    // before the two notices below are raised.
                                    parent.UpdateDataBlockNameInDictionary(oldName, dataBlock.Name);
                                    /* notify the UI */
                                    OnObjectPropertyValueChanged(dataBlock, () => dataBlock.Name);
                                    /* notify the driver if needed */
                                    OnObjectNameChanged(oldName, dataBlock.Name);
                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Data block name is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    // On a rejected name the cell is set back to the name the
                                    // block still holds, so grid and block agree.
                                    radGridViewDataBlocks.CurrentCell.Value = dataBlock.Name;
                                }
                                break;
                            case CN_DB_DESC:
                                // Unlike the name branch, the description is assigned to the block
                                // explicitly once validation passes.
                                if (dataBlock.ValidatePropertyValue(true, () => dataBlock.Description, e.Value))
                                {
                                    dataBlock.Description = e.Value.ToString();
                                }
                                else
                                {
                                    RadMessageBox.Show(this, "Data block descripton is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    // A rejected description is replaced in the cell with the
                                    // block's stored description.
                                    radGridViewDataBlocks.CurrentCell.Value = dataBlock.Description;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Reached when parent returns no data block for the row's ID; the edit is
                        // left in the cell and only reported.
                        string message = "Runtime error in FormDevCfg_Common::radGridViewDataBlocks_CellEndEdit! Device object is null!";
                        logger.LogError(message);
                        DialogResult result = RadMessageBox.Show(this, message, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::radGridViewDataBlocks_CellEndEdit", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Fills in display-only text: the number column shows the 1-based visual row index, so the
        /// row at index 0 reads "1". The "Handle" column, matched by a literal name, shows the
        /// Handle of the row's Tag, but only on data rows whose Tag is a CHFBObjectBase, so header
        /// and filter rows keep their own text.
        /// </summary>
        private void radGridViewDataBlocks_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Column.Name == CN_DB_NUMBER)
            {
                e.CellElement.Text = (e.CellElement.RowIndex + 1).ToString();
            }
            if (e.Column.Name == "Handle" && e.CellElement.RowElement is GridDataRowElement && e.CellElement.RowElement.RowInfo.Tag is CHFBObjectBase)
            {
                e.CellElement.Text = (e.CellElement.RowElement.RowInfo.Tag as CHFBObjectBase).Handle.ToString();
            }
        }

        /// <summary>
        /// The grid reuses cell elements while scrolling, so each branch either sets or resets the
        /// local BackColor, NumberOfColors and DrawFill values; otherwise a reused element could
        /// keep the grey shading of another row.
        /// </summary>
        protected virtual void radGridViewDataBlocks_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            try
            {
                GridViewDataColumn col = e.CellElement.ColumnInfo as GridViewDataColumn;

                // Rows that are not current get custom shading; the current row takes the else
                // branch, which clears all local styling so the theme's selection look shows.
                if (!e.CellElement.RowElement.IsCurrent)
                {/* not selected */
                    // Read-only columns get a solid WhiteSmoke fill: NumberOfColors of 1 with
                    // DrawFill set makes BackColor paint as one flat color instead of a gradient.
                    if (col.ReadOnly == true)
                    {/*  read-only */
                        Color color = Color.WhiteSmoke;

                        e.CellElement.BackColor = color;
                        e.CellElement.NumberOfColors = 1;
                        e.CellElement.DrawFill = true;
                    }
                    else
                    {
                        switch (col.Name)
                        {
                            case CN_DB_PRIMARY_RATE:
                                // A null value means this time is switched off (ValueChanging
                                // writes null when the enable box is cleared), so the cell reads
                                // "Disabled" and is greyed like a read-only cell.
                                if (e.CellElement.RowInfo.Cells[CN_DB_PRIMARY_RATE].Value == null)
                                {
                                    e.CellElement.Text = "Disabled";
                                    Color color = Color.WhiteSmoke;
                                    e.CellElement.BackColor = color;
                                    e.CellElement.NumberOfColors = 1;
                                    e.CellElement.DrawFill = true;
                                }
                                else
                                {
                                    // Resetting with the Local flag removes only the values set in
                                    // this handler and returns the cell to the theme's look.
                                    e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                                    e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
                                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                                }
                                break;
                            case CN_DB_SECONDARY_RATE:
                                // Same null check and shading as the primary rate, for the
                                // secondary rate column.
                                if (e.CellElement.RowInfo.Cells[CN_DB_SECONDARY_RATE].Value == null)
                                {
                                    e.CellElement.Text = "Disabled";
                                    Color color = Color.WhiteSmoke;
                                    e.CellElement.BackColor = color;
                                    e.CellElement.NumberOfColors = 1;
                                    e.CellElement.DrawFill = true;
                                }
                                else
                                {
                                    e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                                    e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
                                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                                }
                                break;
                            case CN_DB_ACCESS_TIME:
                                // Same null check and shading for the access-time column.
                                if (e.CellElement.RowInfo.Cells[CN_DB_ACCESS_TIME].Value == null)
                                {
                                    e.CellElement.Text = "Disabled";
                                    Color color = Color.WhiteSmoke;
                                    e.CellElement.BackColor = color;
                                    e.CellElement.NumberOfColors = 1;
                                    e.CellElement.DrawFill = true;
                                }
                                else
                                {
                                    e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                                    e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
                                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {/* selected */
                    // The current row drops any grey fill it got while it was not current.
                    e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                // Painting errors are logged and shown; since this runs for every painted cell, a
                // repeating error can show the box many times.
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Comon::radGridViewDataBlocks_CellFormatting!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Checks each cell edit with the driver before the grid accepts it. Setting e.Cancel keeps
        /// the old cell value whenever the driver rejects the new one. While fillingControls is set,
        /// nothing is checked, so filling the grid does not send changes to the driver.
        /// </summary>
        protected virtual void radGridViewDataBlocks_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                // columnName stays empty if the sender is none of the checked editor types, and
                // the switch below then takes its default branch and does nothing.
                string columnName = string.Empty;

                /* determine which element triggered the event */
                RadCheckBoxEditor checkEditor = null;
                GridSpinEditor spinEditor = null;


                // Skipped during filling so that loading values into the grid is not checked or
                // passed to the data block.
                if (!this.fillingControls)
                {
                    // Each editor type keeps its column on a different owner element, so the
                    // column name is read from whichever sender type matches.
                    if (sender is RadTextBoxEditor)
                    {
                        RadTextBoxEditor editor = sender as RadTextBoxEditor;
                        GridDataCellElement ownerElement = editor.OwnerElement as GridDataCellElement;
                        columnName = ownerElement.ColumnInfo.Name;
                    }
                    if (sender is GridViewCellInfo)
                    {
                        GridViewCellInfo cellInfo = sender as GridViewCellInfo;
                        columnName = cellInfo.ColumnInfo.Name;
                    }
                    if (sender is RadCheckBoxEditor)
                    {
                        checkEditor = sender as RadCheckBoxEditor;
                        GridCheckBoxCellElement ownerElement = checkEditor.OwnerElement as GridCheckBoxCellElement;
                        columnName = ownerElement.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = sender as RadDropDownListEditor;
                        GridComboBoxCellElement ownerElement = editor.OwnerElement as GridComboBoxCellElement;
                        columnName = ownerElement.ColumnInfo.Name;
                    }
                    else if (sender is GridSpinEditor)
                    { /* Spin editors are used for TextBoxes on the Grid */
                        spinEditor = sender as GridSpinEditor;
                        GridDataCellElement ownerElement = spinEditor.OwnerElement as GridDataCellElement;
                        columnName = ownerElement.ColumnInfo.Name;
                    }

                    // With no current row there is no data block to check the value against, and
                    // the change goes through unchecked.
                    if (radGridViewDataBlocks.CurrentRow != null)
                    {
                        CHFBDataBlock dataBlock = radGridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock;
                        // The live object is fetched by DrvObjectID; as elsewhere, a Tag that is
                        // not a CHFBDataBlock throws here and is handled by the catch below.
                        dataBlock = parent.GetObjectByID(dataBlock.DrvObjectID) as CHFBDataBlock;

                        if (dataBlock != null)
                        {
                            switch (columnName)
                            {
                                case CN_DB_ENABLED:
                                    // The checkbox's boolean is turned into the short EnabledNum
                                    // form: true gives 1, false gives 0.
                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.EnabledNum, Convert.ToBoolean(e.NewValue) ? (short)1 : (short)0))
                                    {/* ok */
                                        OnObjectEnableStateChanged(dataBlock.Name, dataBlock.EnabledNum);
                                    }
                                    else
                                    {
                                        // When exactly one property failed, parent supplies a
                                        // message for that property; with none or several failed
                                        // properties a generic message is shown.
                                        if (dataBlock.PropertiesWithErrors.Count == 1) {
                                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(dataBlock.PropertiesWithErrors[0]);
                                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        } else {
                                            RadMessageBox.Show(this, "Failed to set Data Block's enable state!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        }
                                        // Cancelling keeps the checkbox at its old state.
                                        e.Cancel = true;
                                    }
                                    break;
                                case CN_DB_PRIMARY_RATE:
                                    string newRate = string.Empty;
                                    // A null value, meaning the rate is switched off, is checked
                                    // as the text "DISABLED"; any other value as its string, so
                                    // 250 is checked as "250".
                                    newRate = e.NewValue == null ? "DISABLED" : e.NewValue.ToString();

                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.PrimaryPollTime, newRate))
                                    {/* OK */
                                    }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Primary Rate is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true; /* invalid value was set */
                                        // Leaving the case here skips the SetPropertyValue call
                                        // below, so a rejected rate sets nothing more.
                                        break;
                                    }

                                    // Sets the milliseconds property to its own current value once
                                    // the new rate text has been accepted; any effect of this
                                    // rests on SetPropertyValue.
                                    dataBlock.SetPropertyValue(() => dataBlock.PrimaryPollTimeAsMilliseconds, dataBlock.PrimaryPollTimeAsMilliseconds);
                                    break;
                                case CN_DB_PRIMARY_RATE_ENAB:
                                    // Ticking the enable box puts 1 into the rate cell and makes
                                    // it editable; clearing it puts null in the cell and locks it,
                                    // which CellFormatting then shows as "Disabled".
                                    if (Convert.ToBoolean(e.NewValue))
                                    {
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_PRIMARY_RATE].Value = (int)1;
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_PRIMARY_RATE].ReadOnly = false;
                                        // The row is redrawn so that CellFormatting runs again and
                                        // picks up the new value and read-only state.
                                        radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                    }
                                    else
                                    {
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_PRIMARY_RATE].Value = null;
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_PRIMARY_RATE].ReadOnly = true;
                                        radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                    }
                                    // Runs whether the box was ticked or cleared, after the rate
                                    // cell has been changed above.
                                    dataBlock.SetPropertyValue(() => dataBlock.PrimaryPollTimeAsMilliseconds, dataBlock.PrimaryPollTimeAsMilliseconds);
                                    break;
                                case CN_DB_SECONDARY_RATE:
                                    string newSecondaryRate = string.Empty;
                                    // Same null-to-"DISABLED" rule as the primary rate, applied to
                                    // the secondary rate.
                                    newSecondaryRate = e.NewValue == null ? "DISABLED" : e.NewValue.ToString();

                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.SecondaryPollTime, newSecondaryRate))
                                    {/* OK */ }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Secondary Rate is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true; /* invalid value was set */
                                        break;
                                    }

                                    // Applied only when the secondary rate text was accepted; a
                                    // rejection leaves the case above.
                                    dataBlock.SetPropertyValue(() => dataBlock.SecondaryPollTimeAsMilliseconds, dataBlock.SecondaryPollTimeAsMilliseconds);

                                    break;
                                case CN_DB_SECONDARY_RATE_ENAB:
                                    if (Convert.ToBoolean(e.NewValue))
                                    {
                                        // Switching the secondary rate on starts it at 10, unlike
                                        // the primary rate's 1.
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_SECONDARY_RATE].Value = 10;
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_SECONDARY_RATE].ReadOnly = false;
                                        radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                    }
                                    else
                                    {
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_SECONDARY_RATE].Value = null;
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_SECONDARY_RATE].ReadOnly = true;
                                        radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                    }
                                    dataBlock.SetPropertyValue(() => dataBlock.SecondaryPollTimeAsMilliseconds, dataBlock.SecondaryPollTimeAsMilliseconds);
                                    break;
                                case CN_DB_ACCESS_TIME:
                                    string newAccessTime = string.Empty;
                                    newAccessTime = e.NewValue == null ? "DISABLED" : e.NewValue.ToString();

                                    // Same text rule as the rates: null is checked as "DISABLED",
                                    // otherwise the value's string.
                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.AccessTime, newAccessTime))
                                    {/* OK */ }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Access Time is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true; /* invalid value was set */
                                        break;
                                    }

                                    dataBlock.SetPropertyValue(() => dataBlock.AccessTimeAsMilliseconds, dataBlock.AccessTimeAsMilliseconds);

                                    break;
                                case CN_DB_ACCESS_TIME_ENAB:
                                    if (Convert.ToBoolean(e.NewValue))
                                    {
                                        // Switching the access time on starts it at 300.
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_ACCESS_TIME].Value = (int)300;
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_ACCESS_TIME].ReadOnly = false;
                                        radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                    }
                                    else
                                    {
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_ACCESS_TIME].Value = null;
                                        radGridViewDataBlocks.CurrentRow.Cells[CN_DB_ACCESS_TIME].ReadOnly = true;
                                        radGridViewDataBlocks.CurrentRow.InvalidateRow();
                                    }
                                    dataBlock.SetPropertyValue(() => dataBlock.AccessTimeAsMilliseconds, dataBlock.AccessTimeAsMilliseconds);
                                    break;

                                case CN_DB_LATCH_DATA:
                                    // The checkbox value is converted to a short, true to 1 and
                                    // false to 0, before checking; a rejection cancels the change
                                    // so the box keeps its old state.
                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.LatchDataNum, Convert.ToInt16(e.NewValue)))
                                    { }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Latch Data flag cannot be set!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true;
                                    }
                                    break;

                                case CN_DB_DIS_OUTPUT:
                                    // Same short conversion and cancel-on-rejection as the latch
                                    // flag.
                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.OutputDisabledNum, Convert.ToInt16(e.NewValue)))
                                    { }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Disable Outputs flag cannot be set!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true;
                                    }
                                    break;

                                case CN_DB_SUPP_COMM_ALM:
                                    // Same short conversion and cancel-on-rejection as the other
                                    // flags.
                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.CommAlarmingNum, Convert.ToInt16(e.NewValue)))
                                    { }
                                    else
                                    {
                                        RadMessageBox.Show(this, "Disable COMM Alarms flag cannot be set!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true;
                                    }
                                    break;

                                case CN_DB_DEAD_BAND:
                                    // The new value is converted to float before checking; text
                                    // that is not a number throws, the catch below reports it, and
                                    // e.Cancel is not set.
                                    if (!dataBlock.ValidatePropertyValue(true, () => dataBlock.DeadBand, Convert.ToSingle(e.NewValue)))
                                    {
                                        RadMessageBox.Show(this, "Dead Band is invalid!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
                                        e.Cancel = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Reached when parent returns no data block for the row's ID; the
                            // change is reported but not cancelled.
                            string message = "Runtime error in FormDevCfg_Common::radGridViewDataBlocks_ValueChanging! Data Block object is null!";
                            logger.LogError(message);
                            DialogResult result = RadMessageBox.Show(this, message, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Common::radGridViewDataBlocks_ValueChanging!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Turns a sort in the grid into a real change of order: the sorted names are sent to the
        /// device, and if it accepts them, other views are told and the grid's underlying rows are
        /// moved into the same order.
        /// </summary>
        protected virtual void radGridViewDataBlocks_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            GridViewTemplate template = e.GridViewTemplate;

            if (template != null)
            {
                // Logged before the device is asked, so the entry appears even if the request is
                // refused below.
                parent.Write2LogViewer(RadFormMain.LOG_ENTRY_TYPES.information, "Data Block List has been re-sorted!");
                // Sized from all rows; the filter check below makes sure every slot is filled from
                // the visible rows.
                string[] order = new string[template.Rows.Count];
                int i = 0;

                // When a filter hides rows, ChildRows is shorter than Rows and the name list would
                // leave out blocks, so no request is sent.
                if (template.Rows.Count == template.ChildRows.Count)
                {/* No filtering is in effect */
                    foreach (GridViewRowInfo row in template.ChildRows)
                    {
                        // ChildRows is in the sorted order shown on screen, so the names follow
                        // that order.
                        order[i++] = (row.Tag as CHFBObjectBase).Name;
                    }

                    if (device.SortDataBlocks(order))
                    {/* driver accepted sort - now sync both views */
                        // A fresh list is passed, so later changes to the array do not reach
                        // listeners.
                        OnChildListOrderChanged(device.Name, new List<string>(order));

                        // For each position ii, finds where the row shown at ii now sits in Rows
                        // and moves it to ii. Example: Rows A,B,C sorted as C,A,B: ii 0 finds C at
                        // 2 and moves it to 0, giving C,A,B, and ii 1 and 2 then find A and B
                        // already in place.
                        for (int ii = 0; ii < template.ChildRows.Count; ii++)
                        {
                            GridViewRowInfo row = template.ChildRows[ii];
                            int start = -1;
                            for (int iii = 0; iii < template.Rows.Count; iii++)
                            {
                                if (template.Rows[iii] == template.ChildRows[ii])
                                {
                                    start = iii;
                                    break;
                                }
                            }
                            template.Rows.Move(start, ii);
                        }
                    }
                    else
                    {
                        // The device's last result code is shown as eight hex digits, so 255 is
                        // shown as 0x000000FF.
                        DialogResult result = RadMessageBox.Show(this, string.Format("Failed send sort request to VELRIRO! Error code from VELRIRO is 0x{0:X8}"
                                                                 , device.Last_COM_HResult), "", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else
                {
                    DialogResult result = RadMessageBox.Show(this, "Unable to send sort request to VELRIRO! Please clear all filters an try again!"
                                                            , "", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// The data-block grid uses the same context menu logic as the form's other child-object
        /// grids.
        /// </summary>
        protected virtual void radGridViewDataBlocks_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            ChildObjectGridView_ContextMenuOpening(sender, e);
        }

        #endregion
    }
}
