/*
 * Shows and edits the settings of an EtherCAT cifX channel: a timeout, a board selection and a bus
 * startup flag, plus a device grid with a primary cifX channel column and primary and backup
 * column groups. The constructor fills the board list from the name-to-enum dictionary. Initialize
 * copies the channel's values into the controls while fillingControls is raised, then builds the
 * extra columns and one row per device. The Changing handlers validate each user edit against the
 * channel and cancel it on failure. The property-changed handlers push fillingControls onto
 * ourStack and raise it, copy model changes back into the controls without triggering that
 * validation, and then restore the saved value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Adds EtherCAT-specific controls and grid columns to the common channel form. The shared
    /// state (channel, fillingControls, ourStack, logger) comes from FormChanCfg_Common.
    /// </summary>
    public class FormChanCfg_EtherCAT : FormChanCfg_Common
    {
        #region Channel table field names for grid view

        /// <summary>
        /// Serves both as the column Name and as the key for the Cells and Columns lookups, so all
        /// of these stay in step only through this constant.
        /// </summary>
        private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";

        #endregion Channel table field names for grid view

        #region Channel table headings for grid view

        private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

        #endregion Channel table headings for grid view

        #region Grid view columns
        /// <summary>
        /// A new instance is created on each AddSpecificColumsToGridView call.
        /// </summary>
        GridViewDecimalColumn gridViewDecimalColumnDev_PrimCifXChannel;
        #endregion

        private RadLabel radLabel1;
        private RadSpinEditor spinEditorTimeout;
        private RadLabel radLabel3;
        private RadDropDownList dropDownListCifBoard;
        private RadGroupBox radGroupBox1;
        private RadCheckBox checkBoxBusStartup;


        /// <summary>
        /// Default construcctor required for designer support
        /// </summary>
        public FormChanCfg_EtherCAT()
        {
            // Leaves the board list empty because only the other constructor fills it.
            InitializeComponent();
        }

        /// <summary>
        /// Non-default constructor
        /// </summary>
        /// <param name="parent">The parent window</param>
        /// <param name="logger">An error logger</param>
        public FormChanCfg_EtherCAT(RadFormMain parent, CErrorLogger logger) : base(parent, logger)
        {
            InitializeComponent();

            // Initialize the board name drop down list
            foreach (KeyValuePair<string, CHFBChannel_EtherCAT_CIFX.BoardEtherCATCifX_t> pair in CHFBChannel_EtherCAT_CIFX.BoardName2EnumDictionary)
            {
                RadListDataItem radListDataItem = new RadListDataItem();
                radListDataItem.Text = pair.Key;
                radListDataItem.Tag = (int)pair.Value;
                dropDownListCifBoard.Items.Add(radListDataItem);
            }
        }

        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                // fillingControls is raised only after base.Initialize returns. From then on, the
                // control assignments below skip validation in the Changing handlers.
                base.Initialize(channelID, objectTreeViewNode);
                fillingControls = true;

                spinEditorTimeout.Value = (decimal)((channel as CHFBChannel_EtherCAT_CIFX).TmoECCifX);

                // Initialize the board name drop down list control
                string boardName;
                // If the channel's board enum has no name in the dictionary, the drop-down
                // selection is left unchanged.
                if (CHFBChannel_EtherCAT_CIFX.BoardEnum2NameDictionary.TryGetValue((channel as CHFBChannel_EtherCAT_CIFX).BoardECCifX, out boardName))
                {
                    dropDownListCifBoard.SelectedValue = boardName;
                }

                // Since CheckBox inherits from a ToggleButton is does NOT have the convenient boolean IsChecked property!
                checkBoxBusStartup.CheckState = ((channel as CHFBChannel_EtherCAT_CIFX).BusStartupECCifX == 1 ? CheckState.Checked : CheckState.Unchecked);


                // The specific EtherCAT table columns have to be added before filling the grid view rows (by the InitializeRow function).
                AddSpecificColumsToGridView();

                // The rows are cleared first so that calling Initialize again refills the grid
                // instead of appending duplicates.
                radGridViewDevices.Rows.Clear();
                foreach (CHFBDevice device in channel.DeviceList)
                {
                    // The hard cast throws for any device of another type. The catch below logs
                    // it, and the grid then holds only the rows added before that device.
                    CHFBDevice_EtherCAT_CIFX device1 = (CHFBDevice_EtherCAT_CIFX)device;

                    GridViewRowInfo row = InitializeChildObjectRow(device1);
                    radGridViewDevices.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_EtherCAT::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // This resets the flag to false outright, even after an exception, rather than
                // restoring a saved value as the property handlers do.
                fillingControls = false;
            }
        }

        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CHFBDevice device)
        {
            try
            {
                // If the device is not the EtherCAT type, the as-cast yields null and the
                // resulting exception is logged and shown.
                deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = (device as CHFBDevice_EtherCAT_CIFX).PrimaryStation;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_EtherCAT::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void AddSpecificColumsToGridView()
        {
            try
            {
                // Add a new column group for EtherCAT specific columns
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("EtherCAT Primary"));
                // Index 1 refers to the group just added. This holds only while exactly one group
                // already exists before this call.
                columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                gridViewDecimalColumnDev_PrimCifXChannel = new GridViewDecimalColumn();
                gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
                gridViewDecimalColumnDev_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
                gridViewDecimalColumnDev_PrimCifXChannel.Width = 50;
                gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = ContentAlignment.MiddleCenter;

                radGridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[]
                {
                    gridViewDecimalColumnDev_PrimCifXChannel
                });

                // The column is looked up by name after AddRange so that the grid's registered
                // column is the one placed in the group.
                columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(radGridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN]);

                // Add the parent timeout columns
                AddTimeoutColumsToGridView(primary: true);

                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("PEtherCAT Backup"));
                columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());

                // Add the child timeout columns                
                AddTimeoutColumsToGridView(primary: false);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_EtherCAT::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        #region Object Changed Event Handlers

        /// <summary>
        /// This event handler must be called by derived classes explicitly
        /// </summary>

        protected override bool Channel_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            // When the base class reports the event as handled, nothing here runs and the flag is
            // not touched.
            if (base.Channel_PropertyValueChanged(sender, e))
                return true;

            // The stack restores the outer value, so a change that arrives while fillingControls
            // is already true leaves it true after the pop.
            ourStack.Push(fillingControls);
            fillingControls = true;

            // The property is matched by the name taken from the expression. Only the timeout is
            // mirrored here; board and bus startup changes do not update the controls in this
            // method.
            if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => (channel as CHFBChannel_EtherCAT_CIFX).TmoECCifX))
            {
                spinEditorTimeout.Value = Convert.ToDecimal((channel as CHFBChannel_EtherCAT_CIFX).TmoECCifX);
            }

            fillingControls = (bool)ourStack.Pop();
            return true;
        }

        /// <summary>
        /// This event handler must be called by derived classes explicitly
        /// </summary>

        protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            if (base.Device_PropertyValueChanged(sender, e))
                return true;

            ourStack.Push(fillingControls);
            fillingControls = true;

            // The result is null when the ID does not resolve to an EtherCAT device, and then no
            // row Tag matches below.
            CHFBDevice_EtherCAT_CIFX device = parent.GetObjectByID(e.ObjectID) as CHFBDevice_EtherCAT_CIFX;

            GridViewRowInfo row = null;
            foreach (GridViewRowInfo row1 in radGridViewDevices.Rows)
            {
                // Rows are matched by reference equality between the row Tag and the device
                // object.
                if (row1.Tag == device)
                {
                    row = row1;
                    break;
                }
            }

            // If no row matches, nothing is updated, but the flag is still restored and true is
            // returned.
            if (row != null)
            {
                // Update the grid
                if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => device.PrimaryStation))
                {
                    row.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.PrimaryStation;
                }
            }

            fillingControls = (bool)ourStack.Pop();
            return true;
        }




        #endregion


        #region Control Event Handlers

        private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (!(fillingControls))
            {
                // Convert.ToInt32 rounds the decimal to the nearest integer, with ties going to
                // even; the 500 step keeps values whole. On failure, the error for the first entry
                // in PropertiesWithErrors is shown and the spin editor keeps its previous value.
                if (!channel.ValidatePropertyValue<int>(true, () => (channel as CHFBChannel_EtherCAT_CIFX).TmoECCifX, Convert.ToInt32(e.NewValue)))
                {
                    velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                    DialogResult result = RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void dropDownListCifBoard_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (!fillingControls)
            {
                // Position is negative when the selection is cleared, and that case is let through
                // unchecked.
                if (e.Position >= 0)
                {
                    // Get the associated CifX board enum value
                    CHFBChannel_EtherCAT_CIFX.BoardEtherCATCifX_t boardType;
                    // A name missing from the dictionary skips validation, so the change is
                    // allowed.
                    if (CHFBChannel_EtherCAT_CIFX.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out boardType))
                    {
                        if (!channel.ValidatePropertyValue<CHFBChannel_EtherCAT_CIFX.BoardEtherCATCifX_t>(true, () => (channel as CHFBChannel_EtherCAT_CIFX).BoardECCifX, boardType))
                        {
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                            DialogResult result = RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                            // There is no else branch, so a valid board leaves e.Cancel at its
                            // incoming value.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        #endregion

        private void checkBoxBusStartup_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            if (!(fillingControls))
            {
                // Only On maps to 1, so both Off and Indeterminate map to 0.
                int toggleState = ((args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On) ? 1 : 0);

                // Check if the value really gets changed
                if (toggleState == (channel as CHFBChannel_EtherCAT_CIFX).BusStartupECCifX)
                {
                    return; //No correction needed as it is exactly the same value.
                }
                if (!channel.ValidatePropertyValue<int>(true, () => (channel as CHFBChannel_EtherCAT_CIFX).BusStartupECCifX, toggleState))
                {
                    velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                    DialogResult result = RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                    args.Cancel = true;
                }
                else
                {
                    args.Cancel = false;
                }
            }
        }



        #region EtherCAT specific data

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the layout of the EtherCAT settings group inside splitPanel1 and wires the three
        /// Changing handlers. The spin editor is bounded to 1000–60000 in steps of 500 and starts
        /// at 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeviceList
            // 
            this.groupBoxDeviceList.Location = new System.Drawing.Point(33, 214);
            this.groupBoxDeviceList.Size = new System.Drawing.Size(805, 51);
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
            this.splitPanel1.Controls.Add(this.radGroupBox1);
            this.splitPanel1.Size = new System.Drawing.Size(944, 421);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 421);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.radGroupBox1, 0);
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
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.checkBoxBusStartup);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.spinEditorTimeout);
            this.radGroupBox1.Controls.Add(this.dropDownListCifBoard);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGroupBox1.HeaderText = "Specific EtherCAT Settings";
            this.radGroupBox1.Location = new System.Drawing.Point(33, 144);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(804, 60);
            this.radGroupBox1.TabIndex = 53;
            this.radGroupBox1.Text = "Specific EtherCAT Settings";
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
            // FormChanCfg_EtherCAT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 766);
            this.Name = "FormChanCfg_EtherCAT";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormChanCfg_PN";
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
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion EtherCAT specific data

    }
}
