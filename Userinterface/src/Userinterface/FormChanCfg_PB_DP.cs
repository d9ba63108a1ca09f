/*
 * Adds Profibus DP settings to the common channel form and keeps them and the channel object
 * consistent in both directions. Initialize copies the channel's timeout, board and bus-startup
 * values into the controls, adds the DP columns to the device grid, then fills one row per device.
 * The Changing handlers check each user edit with the channel's ValidatePropertyValue and cancel
 * it on failure. The PropertyValueChanged overrides copy later model changes back into the
 * controls. All of these share the fillingControls flag, which marks writes made by the code
 * itself so the validation handlers skip them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxroTra;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Userinterface
{
    /// <summary>
    /// Channel settings form for DP channels, adding timeout, board and bus-startup controls plus a
    /// primary-channel column to the device grid of the common form.
    /// </summary>
    public class FormChanCfg_PB_DP : FormChanCfg_Common
	{
		#region Specific Controls of Form
        /// <summary>
        /// Grid key for the primary channel column. It is used when the column is added, when it is
        /// looked up for its group and when its cells are written.
        /// </summary>
        private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";
		private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";
		/// <summary>
		/// A new column object is assigned on each call to AddSpecificColumsToGridView.
		/// </summary>
		private GridViewDecimalColumn gridViewDecimalColumnDev_FMS_PrimCifXChannel;
        private RadLabel radLabel1;
        private RadSpinEditor spinEditorTimeout;
        private RadLabel radLabel3;
        private RadDropDownList dropDownListCifBoard;
        private RadGroupBox groupBoxSpecificSettings;
        private RadCheckBox checkBoxBusStartup;
        #endregion

        #region Construction and Destructuion
        /// <summary>
        /// Builds only the designer controls. The board drop-down stays empty because the
        /// dictionary loop runs only in the other constructor.
        /// </summary>
        public FormChanCfg_PB_DP()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Items are added in the dictionary's enumeration order, and that order is the order the
		/// drop-down shows.
		/// </summary>
		public FormChanCfg_PB_DP(RadFormMain parent, CErrorLogger logger) : base(parent, logger)
		{
			InitializeComponent();

            // Each item shows the board name and keeps the enum value as an int in Tag.
            foreach (KeyValuePair<string, CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t> pair in CHFBChannel_DP_CIFX_CIF50.BoardName2EnumDictionary)
			{
				RadListDataItem ri = new RadListDataItem();
				ri.Text = pair.Key;
				ri.Tag = (int)pair.Value;
				dropDownListCifBoard.Items.Add(ri);
			}
		}
		#endregion

		#region Virtual Members in Base Class
		/// <summary>
		/// Runs the common form's setup first, so channel and the grid are ready before the DP
		/// controls, columns and rows are filled in that order.
		/// </summary>
		public override void Initialize(UInt32 channelID, RadTreeNode objectTreeViewNode)
		{
			try
			{
				base.Initialize(channelID, objectTreeViewNode);
				// While fillingControls is true the Changing handlers return at once, so filling the controls
				// from the channel is not sent back for validation. The finally block clears it
				// even if a step throws.
				fillingControls = true;
				spinEditorTimeout.Value = (channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX;

				string cif50boardName;
                // If the stored board has no name in the dictionary, the drop-down keeps whatever
                // it showed before.
                if (CHFBChannel_DP_CIFX_CIF50.BoardEnum2NameDictionary.TryGetValue((channel as CHFBChannel_DP_CIFX_CIF50).BoardDPCifX, out cif50boardName))
				{
					dropDownListCifBoard.SelectedValue = cif50boardName;
				}
                // Only the value 1 counts as checked; any other value shows unchecked.
                checkBoxBusStartup.CheckState = ((channel as CHFBChannel_DP_CIFX_CIF50).BusStartupDPCifX == 1 ? CheckState.Checked : CheckState.Unchecked);

                // add specific controls of form to form
                AddSpecificColumsToGridView();

	            // init grid list of devices
	            radGridViewDevices.Rows.Clear();
	            foreach (CHFBDevice device in channel.DeviceList)
		        {
			        // The cast throws for any device that is not a DP device. The catch logs it
			        // and aborts filling the rest of the grid.
			        CHFBDevice_DP_CIFX_CIF50 _device = ((CHFBDevice_DP_CIFX_CIF50)device);
			        // Rows are added only after the specific columns exist, so each row also
			        // carries the DP cells.
			        GridViewRowInfo deviceRow = InitializeChildObjectRow(_device);

			        radGridViewDevices.Rows.Add(deviceRow);
			    }
			}
			catch (Exception exc)
			{
				logger.LogException(exc);
			    DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_PB_DP::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
			finally
			{
				fillingControls = false;
			}
		}

		/// <summary>
		/// Writes the device's PrimaryStation into the primary cifX channel cell. A non-DP device
		/// gives null from the as-cast, so the access throws, and the exception is logged and
		/// shown.
		/// </summary>
		protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CHFBDevice device)
		{
		    try
			{
				deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = (device as CHFBDevice_DP_CIFX_CIF50).PrimaryStation;
			}
			catch (Exception exc)
			{
				logger.LogException(exc);
			    DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_PB_DP::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
		}
        #endregion
        #region Specific Member Functions of Form
        /// <summary>
        /// Builds two column groups: the primary group holds the channel column and the primary
        /// timeout columns, and the backup group holds the backup timeout columns. Each group's row
        /// must exist before columns are put into it.
        /// </summary>
        private void AddSpecificColumsToGridView()
		{
			try
			{
                // Indices 1 and 2 below assume the common form has already added exactly one
                // column group, so each new group lands at the index used right after it.
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Profibus DP Primary"));
                columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                gridViewDecimalColumnDev_FMS_PrimCifXChannel = new GridViewDecimalColumn();
                gridViewDecimalColumnDev_FMS_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
				gridViewDecimalColumnDev_FMS_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
				gridViewDecimalColumnDev_FMS_PrimCifXChannel.Width = 50;
				gridViewDecimalColumnDev_FMS_PrimCifXChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				// The column must be in the master template first, because the next step finds it
				// there by name to place it in the group row.
				radGridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { gridViewDecimalColumnDev_FMS_PrimCifXChannel });

                columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(radGridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN]);
                
                // Called only after the group's row exists, so the primary timeout columns sit
                // beside the primary channel column.
                AddTimeoutColumsToGridView(true);

                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Profibus DP Backup"));
                columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());
                // Passing false places the backup set once group 2 has its row, in the same way as
                // the primary call above.
                AddTimeoutColumsToGridView(false);
            }
			catch (Exception exc)
			{
				logger.LogException(exc);
			    DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_PB_DP::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
		}
		#endregion

		#region Events of Form
		/// <summary>
		/// If the common form already handled the change, nothing more is done. Otherwise this
		/// override only mirrors a timeout change into the spin editor and returns true for every
		/// property, so board and bus-startup changes leave their controls as they are.
		/// </summary>
		protected override bool Channel_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
		{
			if (base.Channel_PropertyValueChanged(sender, e))
			{
				return true;
			}

			// push value of fillingControls onto stack
			ourStack.Push(fillingControls);

			// With the flag set, writing the spin editor below makes
			// spinEditorTimeout_ValueChanging return at once instead of validating the value
			// again.
			fillingControls = true;
			if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => (this.channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX))
			{
				spinEditorTimeout.Value = Convert.ToDecimal((channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX);
			}


			// Restores the saved value instead of setting false. A change that arrives while
			// Initialize is filling the controls therefore leaves the flag set until Initialize's
			// finally clears it.
			fillingControls = (bool)ourStack.Pop();

			return true;
		}

		/// <summary>
		/// Updates only the primary channel cell of the row whose Tag is the changed device, and
		/// returns true whenever the common form did not handle the change.
		/// </summary>
		protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
		{
			if (base.Device_PropertyValueChanged(sender, e))
			{
				return true;
			}

			// push value of fillingControls onto stack
			ourStack.Push(fillingControls);

			fillingControls = true;
			// find corresponding row in grid
			CHFBDevice_DP_CIFX_CIF50 device = parent.GetObjectByID(e.ObjectID) as CHFBDevice_DP_CIFX_CIF50;
			GridViewRowInfo gridViewRow = null;
			foreach (GridViewRowInfo r in radGridViewDevices.Rows)
			{
				// Rows are matched by reference to the device object stored in Tag. If no row
				// matches, nothing is updated.
				if (r.Tag == device)
				{
					gridViewRow = r;
					break;
				}
			}
			if (gridViewRow != null)
			{
				if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => (device).PrimaryStation))
				{
					gridViewRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.PrimaryStation;
				}
			}

			fillingControls = (bool)ourStack.Pop();

			return true;
		}

		/// <summary>
		/// Validates a spin editor change made by the user against the channel's timeout property.
		/// Code-driven writes are skipped through fillingControls.
		/// </summary>
		private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
		{
			if (fillingControls)
				return;
			else
			{
				// The spin editor limits the value to 1000–60000 in steps of 500. Cancelling keeps
				// the old value and shows the driver's error for the first failing property.
				if (channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX, Convert.ToInt32(e.NewValue)) == false)
				{
					// Only the first property listed with errors is shown to the user.
					velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
					RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
					e.Cancel = true;
					return;
				}

				e.Cancel = false;
			}
		}

		/// <summary>
		/// Validates the board chosen by the user before the drop-down commits the new position.
		/// </summary>
		private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
		{
			if (fillingControls)
				return;
			else
			{
				// A negative position means no item is selected. It is let through without
				// validation.
				if (e.Position < 0)
				{
					return;     // might appear because of databinding of channel object to dropdownlist
				}

				// This default is overwritten by TryGetValue whether or not the lookup succeeds.
				CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t new_cif50Board = new CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t();
				// An item whose text is not in the dictionary passes without validation or cancel.
				if (CHFBChannel_DP_CIFX_CIF50.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out new_cif50Board))
				{
					if (channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_DP_CIFX_CIF50).BoardDPCifX, new_cif50Board) == false)
					{
						velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
						RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
						e.Cancel = true;
						return;
					}

					e.Cancel = false;
				}
			}
		}

		/// <summary>
		/// Validates a bus-startup toggle made by the user, using the 0/1 form the channel stores.
		/// </summary>
		private void checkBoxBusStartup_ToggleStateChanging(object sender, StateChangingEventArgs args)
		{
			if (fillingControls)
				return;
			else
			{
			    // On maps to 1. Off and any other state, including indeterminate, map to 0. For
			    // example, checking the box while the channel holds 0 gives 1, which differs and
			    // is validated.
			    int new_busStartup_InVELRIRO = (args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On ? 1 : 0);
			    // Toggling to the state the channel already holds needs no validation, so it
			    // returns without touching Cancel.
			    if (new_busStartup_InVELRIRO == (channel as CHFBChannel_DP_CIFX_CIF50).BusStartupDPCifX )
			    {
			        return;
			    }

                if (channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_DP_CIFX_CIF50).BusStartupDPCifX, new_busStartup_InVELRIRO) == false)
                {
                    velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                    RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                    args.Cancel = true;
                    return;
                }

                args.Cancel = false;
			}
		}
		#endregion
		/// <summary>
		/// Collects the form's group boxes into the caller's list: first those of the common form,
		/// then the DP settings box.
		/// </summary>
		public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
		{
			base.GetAllGroupBoxesOfForm(ref groupBoxes);

			if (groupBoxSpecificSettings != null)
			{
				// The specific settings box is appended after the boxes of the common form.
				groupBoxes.Add(groupBoxSpecificSettings);
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer component container only on an explicit dispose, then lets the
			// base form release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
            this.groupBoxSpecificSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.checkBoxBusStartup = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDeviceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).BeginInit();
            this.groupBoxSpecificSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeviceList
            // 
            this.groupBoxDeviceList.Location = new System.Drawing.Point(33, 214);
            this.groupBoxDeviceList.Size = new System.Drawing.Size(889, 51);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Size = new System.Drawing.Size(889, 56);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(944, 799);
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.Location = new System.Drawing.Point(33, 275);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
            this.splitPanel1.Size = new System.Drawing.Size(944, 421);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 421);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Location = new System.Drawing.Point(0, 425);
            this.splitPanel2.Size = new System.Drawing.Size(944, 374);
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 198);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2564103F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -96);
            // 
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(944, 766);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(20, 26);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 17);
            this.radLabel1.TabIndex = 49;
            this.radLabel1.Text = "Timeout:";
            // 
            // spinEditorTimeout
            // 
            this.spinEditorTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorTimeout.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditorTimeout.Location = new System.Drawing.Point(85, 25);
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
            this.spinEditorTimeout.Size = new System.Drawing.Size(80, 19);
            this.spinEditorTimeout.TabIndex = 50;
            this.spinEditorTimeout.TabStop = false;
            this.spinEditorTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorTimeout_ValueChanging);
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel3.Location = new System.Drawing.Point(210, 26);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(116, 17);
            this.radLabel3.TabIndex = 51;
            this.radLabel3.Text = "CIF/cifX or NetHost:";
            // 
            // dropDownListCifBoard
            // 
            this.dropDownListCifBoard.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListCifBoard.Location = new System.Drawing.Point(329, 25);
            this.dropDownListCifBoard.Name = "dropDownListCifBoard";
            this.dropDownListCifBoard.Size = new System.Drawing.Size(99, 19);
            this.dropDownListCifBoard.TabIndex = 52;
            this.dropDownListCifBoard.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListCifBoard_SelectedIndexChanging);
            // 
            // groupBoxSpecificSettings
            // 
            this.groupBoxSpecificSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSpecificSettings.Controls.Add(this.checkBoxBusStartup);
            this.groupBoxSpecificSettings.Controls.Add(this.radLabel3);
            this.groupBoxSpecificSettings.Controls.Add(this.spinEditorTimeout);
            this.groupBoxSpecificSettings.Controls.Add(this.dropDownListCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.radLabel1);
            this.groupBoxSpecificSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSpecificSettings.HeaderText = "Specific Profibus DP Settings";
            this.groupBoxSpecificSettings.Location = new System.Drawing.Point(33, 144);
            this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
            this.groupBoxSpecificSettings.Size = new System.Drawing.Size(804, 60);
            this.groupBoxSpecificSettings.TabIndex = 53;
            this.groupBoxSpecificSettings.Text = "Specific Profibus DP Settings";
            // 
            // checkBoxBusStartup
            // 
            this.checkBoxBusStartup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBusStartup.Location = new System.Drawing.Point(464, 26);
            this.checkBoxBusStartup.Name = "checkBoxBusStartup";
            this.checkBoxBusStartup.Size = new System.Drawing.Size(168, 17);
            this.checkBoxBusStartup.TabIndex = 53;
            this.checkBoxBusStartup.Text = "Driver controls Bus Startup";
            this.checkBoxBusStartup.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.checkBoxBusStartup_ToggleStateChanging);
            // 
            // FormChanCfg_PB_DP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 766);
            this.Name = "FormChanCfg_PB_DP";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormChanCfg_PB_DP";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDeviceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
            this.groupBoxSpecificSettings.ResumeLayout(false);
            this.groupBoxSpecificSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
