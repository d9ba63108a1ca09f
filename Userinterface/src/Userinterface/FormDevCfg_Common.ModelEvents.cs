/*
 * Keeps the device configuration form in step with the device model. Event handlers receive
 * property or name changes for the device, its channel and its data blocks, and copy the new
 * values into text boxes, check boxes and rows of the data block grid. Each handler saves the
 * fillingControls flag on ourStack, holds it true while writing the controls and pops it back
 * before returning, so pushes and pops must stay paired on every path. The device handler reloads
 * the device through GetCurrentObject before reading it. A helper also builds the general columns
 * of the data block grid and groups them under one header.
 */
using IxroTra;
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Userinterface
{
	public partial class FormDevCfg_Common : BaseCfgForm
	{
		/// <summary>
		/// Does nothing when backupPanel is null. Only a BackupEnabledNum of exactly 1 enables the
		/// panel; any other value, such as 0, disables it and also collapses it.
		/// </summary>
		protected void SetBackupPanelEnableState()
		{
			if(null!=backupPanel)
			{
				if(1 == device.BackupEnabledNum)
				{
					backupPanel.Enabled = true;
				}
				else
				{
					backupPanel.Enabled = false;
					backupPanel.Collapse();
				}
			}
		}

		/// <summary>
		/// Refreshes the cached device from the parent by ID; with deviceID zero or negative the
		/// lookup is skipped and device keeps its previous value.
		/// </summary>
		protected void GetCurrentObject()
		{
			if (deviceID > 0)
			{
				// The cast is direct, so a non-null object of another type throws
				// InvalidCastException rather than yielding null.
				this.device = (CHFBDevice)parent.GetObjectByID(deviceID);
				if (null == this.device)
				{
					// When no object has this ID, device stays null after the message, so callers
					// reading device members afterwards must cope with that.
					Telerik.WinControls.RadMessageBox.Show(this, String.Format(
						"Device wh ID {0} not found!\nPlease capture a screen shot and report this error to galvavan!",
						deviceID), "", MessageBoxButtons.OK, RadMessageIcon.Error);
				}
			}
		}
		/// <summary>
		/// Replaces the cached channel with the one the parent returns for the event's object name;
		/// no control is written and matched is never set, so the result is always false.
		/// </summary>
		private bool Channel_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			bool matched = false;

            // The current value of fillingControls is pushed and restored after the work, so a handler that
            // runs inside another one hands back the outer value instead of leaving fillingControls set to
            // true.
            ourStack.Push(fillingControls);
            fillingControls = true;

			this.channel = parent.GetChannel(e.ObjectName);

            fillingControls = (bool)ourStack.Pop();
            
			return matched;
		}
		/// <summary>
		/// Returns true only when the changed property is one of the seven device properties
		/// handled below; any other property leaves the controls untouched and returns false.
		/// </summary>
		protected virtual bool Device_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			bool matched = false;

            ourStack.Push(fillingControls);
            fillingControls = true;

			// Name and device are refreshed first so every branch below reads current model values
			// rather than what was cached before the event.
			this.deviceName = e.ObjectName;
			GetCurrentObject();
			// Property names are compared as strings obtained from lambda expressions, so renaming
			// a model property keeps this comparison in step.
			if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => this.device.Name))
			{
				// The old text box value is kept so the tab strip is updated only on a real
				// rename, e.g. "Pump1" to "Pump2"; setting the same name again skips
				// UpdateNameInTabStrip.
				var temp = this.txtDeviceName.Text;
				this.txtDeviceName.Text = this.device.Name;
				if (temp != this.device.Name)
				{
					this.UpdateNameInTabStrip(temp, this.device.Name);
				}
				matched = true;

			}
			else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => this.device.Description))
			{
				this.txtDeviceDesc.Text = this.device.Description;
				matched = true;
			}
			else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int16>(() => this.device.EnabledNum))
			{
				// Only 1 maps to Checked; 0 or any other value shows Unchecked.
				this.checkBoxEnabled.CheckState = ((1 == this.device.EnabledNum) ?
					CheckState.Checked : CheckState.Unchecked);
				matched = true;
			}
            else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int16>(() => this.device.BackupEnabledNum))
            {
                this.checkBoxBackupEnabled.CheckState = ((1 == this.device.BackupEnabledNum) ?
                    CheckState.Checked : CheckState.Unchecked);
                matched = true;
            }
			else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => this.device.PrimaryReplyTimeout))
			{
				this.textBoxTimeout.Text = this.device.PrimaryReplyTimeout;
				matched = true;
			}
			else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int32>(() => this.device.PrimaryRetries))
			{
				this.spinEditorRetries.Value = device.PrimaryRetries;
				matched = true;
			}
			else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => this.device.PrimaryDelay))
			{
				this.textBoxDelay.Text = this.device.PrimaryDelay;
				matched = true;
			}

            fillingControls = (bool)ourStack.Pop();
            
			return matched;
		}
		/// <summary>
		/// Finds the first row of ChildObjectListGridView whose name cell text equals the old name,
		/// writes the new name into it and stops; later rows with the same old name are left as
		/// they are. Always returns true, even when no row matches.
		/// </summary>
		protected bool DataBlock_NameChanged(object sender, ObjectsNameChangedEventArgs e)
		{
            ourStack.Push(fillingControls);
            fillingControls = true;

            GridViewRowInfo row = null;
            foreach (GridViewRowInfo r in this.ChildObjectListGridView.Rows)
			{
                if (r.Cells[CN_DB_NAME].Value.ToString() == e.ObjectNameOld)
                {
                    r.Cells[CN_DB_NAME].Value = e.ObjectNameNew;
					break;
				}
			}

            fillingControls = (bool)ourStack.Pop();

			return true;
		}
		/// <summary>
		/// Unlike the device handler, matched starts true and is cleared only when a row is found
		/// but the property is not recognised, so an event for a block with no row in the grid also
		/// returns true.
		/// </summary>
		protected bool DataBlock_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			bool matched = true;
            
            ourStack.Push(fillingControls);
            fillingControls = true;

			CHFBDataBlock dataBlock = parent.GetObjectByID(e.ObjectID) as CHFBDataBlock;

            GridViewRowInfo row = null;
			// Rows are matched by their Tag holding the data block object itself; with Tag typed
			// as object this is a reference comparison, so a different instance with equal values
			// finds no row.
			foreach (GridViewRowInfo r in this.radGridViewDataBlocks.Rows)
			{
				if (r.Tag == dataBlock)
				{
					row = r;
					break;
				}
			}

			if (row != null)
			{
				if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => dataBlock.Name))
				{
					row.Cells[CN_DB_NAME].Value = dataBlock.Name;
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => dataBlock.Description))
				{
					row.Cells[CN_DB_DESC].Value = dataBlock.Description;
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int16>(() => dataBlock.EnabledNum))
				{
					row.Cells[CN_DB_ENABLED].Value = dataBlock.EnabledNum;
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => dataBlock.PrimaryPollTimeAsMilliseconds))
				{
					// Poll and access times go through the Initialize helpers, which receive both
					// the enable cell and the value cell of the pair, since one property feeds two
					// cells.
					InitializePrimRateCell(row.Cells[CN_DB_PRIMARY_RATE_ENAB], row.Cells[CN_DB_PRIMARY_RATE], dataBlock);
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => dataBlock.SecondaryPollTimeAsMilliseconds))
				{
					InitializeSecRateCell(row.Cells[CN_DB_SECONDARY_RATE_ENAB], row.Cells[CN_DB_SECONDARY_RATE], dataBlock);
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<String>(() => dataBlock.AccessTimeAsMilliseconds))
				{
					InitializeAccessTimeCell(row.Cells[CN_DB_ACCESS_TIME_ENAB], row.Cells[CN_DB_ACCESS_TIME], dataBlock);
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Single>(() => dataBlock.DeadBand))
				{
					row.Cells[CN_DB_DEAD_BAND].Value = dataBlock.DeadBand;
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<CHFBDataBlock.BlockWriteModeNum_t>(() => dataBlock.BlockWriteModeNum))
				{
					InitializeBlockWriteModeCell(row.Cells[CN_DB_BW_MODE], dataBlock);
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int16>(() => dataBlock.LatchDataNum))
				{
					// These flags are stored in their cells as booleans, true only for 1, while
					// EnabledNum above is stored as its raw Int16 value.
					row.Cells[CN_DB_LATCH_DATA].Value = (1 == dataBlock.LatchDataNum);
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int16>(() => dataBlock.OutputDisabledNum))
				{
					row.Cells[CN_DB_DIS_OUTPUT].Value = (1 == dataBlock.OutputDisabledNum);
				}
				else if (e.Property.Name == CHFBObjectBase.GetPropertyName<Int16>(() => dataBlock.CommAlarmingNum))
				{
					row.Cells[CN_DB_SUPP_COMM_ALM].Value = (1 == dataBlock.CommAlarmingNum);
				}
				else
				{
					matched = false;
				}
			}

            fillingControls = (bool)ourStack.Pop();
            return matched;
		}

        /// <summary>
        /// Creates the six general columns of the data block grid, appends them in the order
        /// number, ID, handle, name, description, enabled, and builds a column group view holding
        /// them under one "General" header.
        /// </summary>
        protected void AddGeneralColumsToGridView()
        {
            this.gridViewTextBoxColumnBlockNumber = new GridViewTextBoxColumn();
            gridViewTextBoxColumnBlockNumber.HeaderText = "#";
            gridViewTextBoxColumnBlockNumber.Name = CN_DB_NUMBER;
            gridViewTextBoxColumnBlockNumber.Width = 40;
            gridViewTextBoxColumnBlockNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumnBlockNumber.ReadOnly = true;
            gridViewTextBoxColumnBlockNumber.DataType = typeof(int);
            this.gridViewTextBoxColumnBlockID = new GridViewTextBoxColumn();
            // Only a name is set for the ID column, so it keeps the grid's defaults for header,
            // width and type.
            this.gridViewTextBoxColumnBlockID.Name = CN_DB_ID;

            this.gridViewTextBoxColumnBlockHandle = new GridViewTextBoxColumn();
            this.gridViewTextBoxColumnBlockHandle.HeaderText = "Handle";
            this.gridViewTextBoxColumnBlockHandle.Name = "Handle";
            this.gridViewTextBoxColumnBlockHandle.Width = 40;
            this.gridViewTextBoxColumnBlockHandle.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.gridViewTextBoxColumnBlockHandle.ReadOnly = true;
            this.gridViewTextBoxColumnBlockHandle.DataType = typeof(int);
            // The handle column is added to the grid and to the group but stays hidden.
            this.gridViewTextBoxColumnBlockHandle.IsVisible = false;

            this.gridViewTextBoxColumnBlockName = new GridViewTextBoxColumn();
            this.gridViewTextBoxColumnBlockName.HeaderText = HT_DB_NAME;
            this.gridViewTextBoxColumnBlockName.Name = CN_DB_NAME;
            this.gridViewTextBoxColumnBlockName.Width = 80;
            // Name and description cells are limited to the driver's maximum name and description
            // lengths.
            this.gridViewTextBoxColumnBlockName.MaxLength = (int)CHFBDrv.CONST_MAX_NAME_LEN_DATABLOCK;

            this.gridViewTextBoxColumnBlockDescription = new GridViewTextBoxColumn();
            this.gridViewTextBoxColumnBlockDescription.HeaderText = HT_DB_DESC;
            this.gridViewTextBoxColumnBlockDescription.Name = CN_DB_DESC;
            this.gridViewTextBoxColumnBlockDescription.Width = 180;
            this.gridViewTextBoxColumnBlockDescription.MaxLength = (int)CHFBDrv.CONST_MAX_OBJECT_TEXT_LEN_DESC;

            this.gridViewCheckBoxColumnEnabled = new GridViewCheckBoxColumn();
            this.gridViewCheckBoxColumnEnabled.HeaderText = "Enab.";
            this.gridViewCheckBoxColumnEnabled.Name = CN_DB_ENABLED;
            this.gridViewCheckBoxColumnEnabled.Width = 40;

            this.radGridViewDataBlocks.MasterTemplate.Columns.AddRange(
                this.gridViewTextBoxColumnBlockNumber,
                this.gridViewTextBoxColumnBlockID,
                this.gridViewTextBoxColumnBlockHandle,
                this.gridViewTextBoxColumnBlockName,
                this.gridViewTextBoxColumnBlockDescription,
                this.gridViewCheckBoxColumnEnabled);

            // The group row looks columns up by name after they were added, so each key here must
            // equal the Name given above; the handle column is found by the literal "Handle" used
            // for its Name.
            this.columnGroupsView = new ColumnGroupsViewDefinition();
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("General"));
            this.columnGroupsView.ColumnGroups[0].Rows.Add(new GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_NUMBER]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_ID]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns["Handle"]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_NAME]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_DESC]);
            this.columnGroupsView.ColumnGroups[0].Rows[0].Columns.Add(this.radGridViewDataBlocks.Columns[CN_DB_ENABLED]);
        }
	}
}
