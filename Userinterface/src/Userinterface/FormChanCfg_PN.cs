/*
 * Shows and edits one PROFINET channel's own settings on top of the common channel page, and adds
 * a cifX-channel column plus primary and backup column groups to the device grid. Initialize loads
 * the channel's values into the controls and rebuilds the device rows while fillingControls is
 * set, so the Changing handlers skip validation during loading. When the user edits a control, its
 * Changing handler asks the channel to validate the new value and cancels the edit with an error
 * box if validation fails. The PropertyValueChanged overrides act only when the base version
 * returns false, and they copy changed model values back into the controls. While doing so they
 * save fillingControls on ourStack and restore it afterwards, so a nested update keeps the outer
 * state.
 */
using IxroTra;
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Userinterface
{
    /// <summary>
    /// Settings page for one PROFINET channel: timeout, interface board and bus-startup flag, plus
    /// a primary-station column in the device grid.
    /// </summary>
    public class FormChanCfg_PN : FormChanCfg_Common
    {
        #region Fields

        /// <summary>
        /// Used as the column name when the column is created and as the cell key in
        /// SetSpecificDeviceProperties and Device_PropertyValueChanged, so all three must use this
        /// same constant.
        /// </summary>
        private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";

        private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

        /// <summary>
        /// Created anew each time AddSpecificColumsToGridView runs.
        /// </summary>
        private GridViewDecimalColumn gridViewDecimalColumnDev_PrimCifXChannel;

        private RadLabel radLabel1;

        private RadSpinEditor spinEditorTimeout;

        private RadLabel radLabel3;

        private RadDropDownList dropDownListCifBoard;

        private RadGroupBox groupBoxSpecificSettings;

        private RadCheckBox checkBoxBusStartup;

        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only builds the controls; the board list stays empty because no boards are added here.
        /// </summary>
        public FormChanCfg_PN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the board drop-down from the name-to-enum dictionary, and each item keeps the enum
        /// value as an Int32 in its Tag.
        /// </summary>
        public FormChanCfg_PN(RadFormMain parent, CErrorLogger logger)
			: base(parent, logger)
        {
			InitializeComponent();

			// Item text is the key that the board handler looks up again, so the names in the list
			// must stay the same as the dictionary keys.
			foreach (var eItem in CHFBChannel_PROFINET_CIFX.BoardName2EnumDictionary)
			{
				RadListDataItem lDataItem = new RadListDataItem();

				lDataItem.Text = eItem.Key;
				lDataItem.Tag = (Int32)eItem.Value;
				dropDownListCifBoard.Items.Add(lDataItem);
			}
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Runs the base setup first, then reads channel-specific values from channel with
        /// fillingControls set, and finally rebuilds one grid row per device.
        /// </summary>
        public override void Initialize( UInt32 channelID, RadTreeNode objectTreeViewNode )
		{
			try
			{
				base.Initialize( channelID, objectTreeViewNode );

				// The change handlers only validate while fillingControls is false, so values loaded from the
				// channel here are not sent back for validation.
				this.fillingControls = true;

				// The as-cast yields null if the channel is of another type, and the resulting
				// NullReferenceException is caught and logged below.
				this.spinEditorTimeout.Value = (channel as CHFBChannel_PROFINET_CIFX).TmoPNCifX;

				String lBoardName;
				// If the board value has no name in the dictionary, the drop-down keeps its
				// previous selection.
				if ( CHFBChannel_PROFINET_CIFX.BoardEnum2NameDictionary.TryGetValue( (channel as CHFBChannel_PROFINET_CIFX).BoardPNCifX, out lBoardName ) )
				{
					this.dropDownListCifBoard.SelectedValue = lBoardName;
				}

				// Only 1 counts as checked; any other stored value shows as unchecked.
				this.checkBoxBusStartup.CheckState = ( (channel as CHFBChannel_PROFINET_CIFX).BusStartupPNCifX == 1 ? CheckState.Checked : CheckState.Unchecked );

				// The columns are added before any rows, so each new row has a CIFX_Chan cell.
				AddSpecificColumsToGridView();

				// Old rows are removed so the grid lists only this channel's devices.
				radGridViewDevices.Rows.Clear();

				foreach (CHFBDevice device in channel.DeviceList)
				{
					// A device of another type makes this cast throw; the catch logs it, and the
					// rows added before it stay in the grid.
					CHFBDevice_PROFINET_CIFX lDevice = (CHFBDevice_PROFINET_CIFX)device;

					GridViewRowInfo deviceRow = InitializeChildObjectRow( lDevice );

					radGridViewDevices.Rows.Add( deviceRow );
				}
			}
			catch ( Exception e )
			{
				this.logger.LogException( e );
				DialogResult result = RadMessageBox.Show( this, "Runtime error in FormChanCfg_PN::Initialize", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1 );
			}
			finally
			{
				// Reset even when loading throws, so later user edits are validated again.
				this.fillingControls = false;
			}
        }

		/// <summary>
		/// Copies the device's PrimaryStation into the CIFX_Chan cell. A device of another type
		/// makes the as-cast null, and the exception is logged and shown in a message box.
		/// </summary>
		protected  override void SetSpecificDeviceProperties( GridViewRowInfo deviceRow, CHFBDevice device)
        {
			try
			{
				deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = ( device as CHFBDevice_PROFINET_CIFX ).PrimaryStation;
			}
			catch ( Exception e )
			{
				this.logger.LogException( e );
				DialogResult result = RadMessageBox.Show( this, "Runtime error in FormChanCfg_PN::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1 );
			}
		}

        /// <summary>
        /// Appends a "PROFINET Primary" group holding the cifX-channel column, then a "PROFINET
        /// Backup" group, calling AddTimeoutColumsToGridView once before and once after the second
        /// group exists.
        /// </summary>
        private void AddSpecificColumsToGridView()
        {
			try
			{
				#region "gui_rule" : Developer defined contents

				/**
				 * BEGIN: AREA EXCLUDED FROM GUI BUILDER RE-GENERATE
				 */
				this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("PROFINET Primary"));
				// Index 1 is the group just added only while exactly one group exists before it.
				// The same applies to index 2 below.
				this.columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

				this.gridViewDecimalColumnDev_PrimCifXChannel = new GridViewDecimalColumn();

				this.gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
				this.gridViewDecimalColumnDev_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
				this.gridViewDecimalColumnDev_PrimCifXChannel.Width = 50;
				this.gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

				this.radGridViewDevices.MasterTemplate.Columns.AddRange( new Telerik.WinControls.UI.GridViewDataColumn[] {
				this.gridViewDecimalColumnDev_PrimCifXChannel });

				// The column is fetched back from the grid by name, so it must already be in
				// MasterTemplate.Columns.
				this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add( this.radGridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN] );

				// Runs while only the Primary group exists; the call with false follows the
				// creation of the Backup group.
				this.AddTimeoutColumsToGridView(true);
				this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("PROFINET Backup"));
				this.columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());

				this.AddTimeoutColumsToGridView(false);
				/**
				 * END: AREA EXCLUDED FROM GUI BUILDER RE-GENERATE
				 */
				#endregion "gui_rule" : Developer defined contents
			}
			catch ( Exception e )
			{
				this.logger.LogException( e );
				DialogResult result = RadMessageBox.Show( this, "Runtime error in FormChanCfg_PN::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1 );
			}
		}

		/// <summary>
		/// Only TmoPNCifX is mirrored into its control here. Board and bus-startup changes on the
		/// channel are not written back to the drop-down or check box by this method.
		/// </summary>
		protected override Boolean Channel_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			if ( base.Channel_PropertyValueChanged( sender, e ) )
				return true;

			// ok, this event is addressed to us
			this.ourStack.Push( this.fillingControls );
			// Pushing the old flag and popping it later restores whatever state an outer fill,
			// such as Initialize, had set.
			this.fillingControls = true;

			if ( e.Property.Name == CHFBObjectBase.GetPropertyName<Int32>( () => ( this.channel as CHFBChannel_PROFINET_CIFX ).TmoPNCifX ) )
			{
				// Setting the editor here raises ValueChanging, but fillingControls is true, so
				// the value is not validated a second time.
				this.spinEditorTimeout.Value = Convert.ToDecimal( (this.channel as CHFBChannel_PROFINET_CIFX).TmoPNCifX );
			}
			this.fillingControls = (Boolean)this.ourStack.Pop();
			return true;

		}

		/// <summary>
		/// Finds the device through the parent by e.ObjectID and looks for its row in the grid. If
		/// no row holds it, nothing changes, and the method still returns true.
		/// </summary>
		protected override Boolean Device_PropertyValueChanged( object sender, PropertyValueChangedEventArgs e )
		{
			if ( base.Device_PropertyValueChanged( sender, e ) )
				return true;

			// ok, this event is addressed to us
			this.ourStack.Push( this.fillingControls );
			this.fillingControls = true;

			CHFBDevice_PROFINET_CIFX lDevice = this.parent.GetObjectByID( e.ObjectID ) as CHFBDevice_PROFINET_CIFX;
			GridViewRowInfo lDeviceRow = null;
			foreach ( GridViewRowInfo row in this.radGridViewDevices.Rows )
			{
				// Rows are matched by reference to the device object in the row's Tag.
				if ( row.Tag == lDevice )
				{
					lDeviceRow = row;
					break;
				}
			}

			if ( lDeviceRow != null )
			{
				if ( e.Property.Name == CHFBObjectBase.GetPropertyName<String>( () => lDevice.PrimaryStation ) )
				{
					lDeviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = lDevice.PrimaryStation;
				}
			}

			// Restores the flag saved before the update.
			this.fillingControls = (Boolean)this.ourStack.Pop();
			return true;
		}

		/// <summary>
		/// Runs before the editor accepts a new value. For example, stepping from 1000 to 1500
		/// validates 1500, and a rejection cancels the change so the editor stays at 1000.
		/// </summary>
		private void spinEditorTimeout_ValueChanging( object sender, ValueChangingEventArgs e )
        {
			if ( fillingControls == false)
			{
				// The designer limits the editor to 1000–60000 in steps of 500, so the decimal
				// always fits in an Int32.
				if ( this.channel.ValidatePropertyValue( true, () => ( (CHFBChannel_PROFINET_CIFX)this.channel ).TmoPNCifX, (Int32)Convert.ToInt32( e.NewValue ) ) )
				{
					e.Cancel = false;
				}
				else
				{
					// Only the first reported property error is shown.
					this.velriroErrorMsg = parent.GetVelriRoErrorMessage( this.channel.PropertiesWithErrors[0] );
					RadMessageBox.Show( this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1 );
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Turns the chosen item's text back into its enum value and validates it before the
		/// selection moves. A rejected board cancels the change, so the previous board stays
		/// selected.
		/// </summary>
		private void dropDownListCifBoard_SelectedIndexChanging( object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e )
		{
			if ( fillingControls == false )
			{
				CHFBChannel_PROFINET_CIFX.BoardPNCifX_t lBoardEnum;
				// A negative position means the selection is being cleared. That case, and a name
				// missing from the dictionary, pass without validation.
				if ( e.Position >= 0)
				{
					if ( CHFBChannel_PROFINET_CIFX.BoardName2EnumDictionary.TryGetValue( dropDownListCifBoard.Items[e.Position].Text, out lBoardEnum ) )
					{
						if ( !this.channel.ValidatePropertyValue( true, () => ( (CHFBChannel_PROFINET_CIFX)this.channel ).BoardPNCifX, lBoardEnum ) )
						{
							this.velriroErrorMsg = parent.GetVelriRoErrorMessage( this.channel.PropertiesWithErrors[0] );
							RadMessageBox.Show( this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1 );
							e.Cancel = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Example: checking the box while BusStartupPNCifX is 0 gives 1, which differs from the
		/// stored value and is validated. Unchecking it while the value is already 0 passes without
		/// validation.
		/// </summary>
		private void checkBoxBusStartup_ToggleStateChanging( object sender, StateChangingEventArgs args )
		{
			if ( fillingControls == false )
			{
				// Any state other than On, including indeterminate, maps to 0.
				Int32 lBusStartup = (args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On ? 1 : 0);
				// Toggling back to the stored value needs no validation.
				if ( lBusStartup != (this.channel as CHFBChannel_PROFINET_CIFX).BusStartupPNCifX )
				{
					if ( this.channel.ValidatePropertyValue( true, () => ( (CHFBChannel_PROFINET_CIFX)this.channel ).BusStartupPNCifX, lBusStartup ) )
					{
						args.Cancel = false;
					}
					else
					{
						this.velriroErrorMsg = parent.GetVelriRoErrorMessage( this.channel.PropertiesWithErrors[0] );

						RadMessageBox.Show( this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error, MessageBoxDefaultButton.Button1 );

						args.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// The base boxes are gathered first, then this page's settings box is added to the same
		/// list.
		/// </summary>
		public override void GetAllGroupBoxesOfForm( ref List<RadGroupBox> groupBoxes )
		{
			base.GetAllGroupBoxesOfForm( ref groupBoxes );

			if ( groupBoxSpecificSettings != null )
			{
				groupBoxes.Add( groupBoxSpecificSettings );
			}
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always lets the base
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer layout. It places the specific-settings box in splitPanel1 above the
        /// device-list and symbols boxes, limits the timeout editor to 1000–60000 in steps of 500
        /// with a start of 1000, and wires the three Changing handlers. Layout is suspended at the
        /// start and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
			radLabel1 = new RadLabel();
			spinEditorTimeout = new RadSpinEditor();
			radLabel3 = new RadLabel();
			dropDownListCifBoard = new RadDropDownList();
			groupBoxSpecificSettings = new RadGroupBox();
			checkBoxBusStartup = new RadCheckBox();
			this.groupBoxDeviceList.BeginInit();
			this.groupBoxStatistics.BeginInit();
			this.radSplitContainer1.BeginInit();
			this.radSplitContainer1.SuspendLayout();
			this.groupBoxSymbols.BeginInit();
			this.splitPanel1.BeginInit();
			this.splitPanel1.SuspendLayout();
			this.splitPanel2.BeginInit();
			this.splitPanel2.SuspendLayout();
			this.BasePanel.BeginInit();
			this.BasePanel.SuspendLayout();
			this.radLabel1.BeginInit();
			this.spinEditorTimeout.BeginInit();
			this.radLabel3.BeginInit();
			this.dropDownListCifBoard.BeginInit();
			this.groupBoxSpecificSettings.BeginInit();
			this.groupBoxSpecificSettings.SuspendLayout();
			this.checkBoxBusStartup.BeginInit();
			this.BeginInit();
			this.SuspendLayout();
			this.groupBoxDeviceList.Location = new System.Drawing.Point( 33, 214 );
			this.groupBoxDeviceList.Size = new System.Drawing.Size( 805, 51 );
			this.radSplitContainer1.Size = new System.Drawing.Size( 944, 799 );
			this.groupBoxSymbols.Location = new System.Drawing.Point( 33, 275 );
			this.splitPanel1.Controls.Add( this.groupBoxSpecificSettings );
			this.splitPanel1.Size = new System.Drawing.Size( 944, 421 );
			this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size( 200, 421 );
			this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
			this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size( 0, 96 );
			this.splitPanel1.Controls.SetChildIndex( this.groupBoxSymbols, 0 );
			this.splitPanel1.Controls.SetChildIndex( this.groupBoxDeviceList, 0 );
			this.splitPanel1.Controls.SetChildIndex( this.groupBoxSpecificSettings, 0 );
			this.splitPanel2.Location = new System.Drawing.Point( 0, 425 );
			this.splitPanel2.Size = new System.Drawing.Size( 944, 374 );
			this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size( 200, 198 );
			this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF( 0F, -0.2564103F );
			this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size( 0, -96 );
			this.BasePanel.Size = new System.Drawing.Size( 944, 766 );
			this.radLabel1.Font = new System.Drawing.Font( "Arial", 9F );
			this.radLabel1.Location = new System.Drawing.Point( 20, 26 );
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size( 55, 17 );
			this.radLabel1.TabIndex = 49;
			this.radLabel1.Text = "Timeout:";
			this.spinEditorTimeout.Font = new System.Drawing.Font( "Arial", 9F );
			this.spinEditorTimeout.Increment = new decimal( new int[] {
            500,
            0,
            0,
            0} );
			this.spinEditorTimeout.Location = new System.Drawing.Point( 85, 25 );
			this.spinEditorTimeout.Maximum = new decimal( new int[] {
            60000,
            0,
            0,
            0} );
			this.spinEditorTimeout.Minimum = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
			this.spinEditorTimeout.Name = "spinEditorTimeout";
			this.spinEditorTimeout.NullableValue = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
			this.spinEditorTimeout.Size = new System.Drawing.Size( 80, 19 );
			this.spinEditorTimeout.TabIndex = 50;
			this.spinEditorTimeout.TabStop = false;
			this.spinEditorTimeout.Value = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
			this.spinEditorTimeout.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler( this.spinEditorTimeout_ValueChanging );
			this.radLabel3.Font = new System.Drawing.Font( "Arial", 9F );
			this.radLabel3.Location = new System.Drawing.Point( 210, 26 );
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size( 116, 17 );
			this.radLabel3.TabIndex = 51;
			this.radLabel3.Text = "CIF/cifX or NetHost:";
			this.dropDownListCifBoard.Font = new System.Drawing.Font( "Arial", 9F );
			this.dropDownListCifBoard.Location = new System.Drawing.Point( 329, 25 );
			this.dropDownListCifBoard.Name = "dropDownListCifBoard";
			this.dropDownListCifBoard.Size = new System.Drawing.Size( 99, 19 );
			this.dropDownListCifBoard.TabIndex = 52;
			this.dropDownListCifBoard.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler( this.dropDownListCifBoard_SelectedIndexChanging );
			this.groupBoxSpecificSettings.AccessibleRole = AccessibleRole.Grouping;
			this.groupBoxSpecificSettings.Controls.Add( this.checkBoxBusStartup );
			this.groupBoxSpecificSettings.Controls.Add( this.radLabel3 );
			this.groupBoxSpecificSettings.Controls.Add( this.spinEditorTimeout );
			this.groupBoxSpecificSettings.Controls.Add( this.dropDownListCifBoard );
			this.groupBoxSpecificSettings.Controls.Add( this.radLabel1 );
			this.groupBoxSpecificSettings.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
			this.groupBoxSpecificSettings.HeaderText = "Specific PROFINET Settings";
			this.groupBoxSpecificSettings.Location = new System.Drawing.Point( 33, 144 );
			this.groupBoxSpecificSettings.Name = "radGroupBox1";
			this.groupBoxSpecificSettings.Size = new System.Drawing.Size( 804, 60 );
			this.groupBoxSpecificSettings.TabIndex = 53;
			this.groupBoxSpecificSettings.Text = "Specific PROFINET Settings";
			this.checkBoxBusStartup.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
			this.checkBoxBusStartup.Location = new System.Drawing.Point( 464, 26 );
			this.checkBoxBusStartup.Name = "checkBoxBusStartup";
			this.checkBoxBusStartup.Size = new System.Drawing.Size( 168, 17 );
			this.checkBoxBusStartup.TabIndex = 53;
			this.checkBoxBusStartup.Text = "Driver controls Bus Startup";
			this.checkBoxBusStartup.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler( this.checkBoxBusStartup_ToggleStateChanging );
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 944, 766 );
			this.Name = "FormChanCfg_PN";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "FormChanCfg_PN";
			this.groupBoxDeviceList.EndInit();
			this.groupBoxStatistics.EndInit();
			this.radSplitContainer1.EndInit();
			this.radSplitContainer1.ResumeLayout( false );
			this.groupBoxSymbols.EndInit();
			this.splitPanel1.EndInit();
			this.splitPanel1.ResumeLayout( false );
			this.splitPanel1.PerformLayout();
			this.splitPanel2.EndInit();
			this.splitPanel2.ResumeLayout( false );
			this.BasePanel.EndInit();
			this.BasePanel.ResumeLayout( false );
			this.radLabel1.EndInit();
			this.spinEditorTimeout.EndInit();
			this.radLabel3.EndInit();
			this.dropDownListCifBoard.EndInit();
			this.groupBoxSpecificSettings.EndInit();
			this.groupBoxSpecificSettings.ResumeLayout( false );
			this.groupBoxSpecificSettings.PerformLayout();
			this.checkBoxBusStartup.EndInit();
			this.EndInit();
			this.ResumeLayout( false );
        }

        #endregion Methods
    }
}
