using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Userinterface
{
    /// <summary>
    /// Channel configuration form for CC-Link on a cifX board. It adds the timeout, board and bus
    /// startup settings, and a cifX channel column in the device grid.
    /// </summary>
    public class FormChanCfg_CC : FormChanCfg_Common
    {
        public FormChanCfg_CC()
        {
            InitializeComponent();
        }

        /// <param name="parent">The mainform of the SOLNENIA.</param>
        /// <param name="logger">The errorlogger that a modal user control has to use (other than the global one).</param>
        public FormChanCfg_CC(RadFormMain parent, CErrorLogger logger) :
            base(parent, logger)
        {
            InitializeComponent();

            // Initialize dropDownListCifBoard.
            foreach (KeyValuePair<string, IxroTra.CHFBChannel_CCLINK_CIFX.BoardCCLINKCifX_t> pair in IxroTra.CHFBChannel_CCLINK_CIFX.BoardName2EnumDictionary)
            {
                RadListDataItem item = new RadListDataItem();
                item.Text = pair.Key;
                // The tag holds the board enum as an int. The selection is matched by its text
                // through BoardName2EnumDictionary.
                item.Tag = (int)pair.Value;

                dropDownListCifBoard.Items.Add(item);
            }
        }

        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(channelID, objectTreeViewNode);

                // We do this in particular to prevent being triggered by events that were initiated by Initialize(), which are not user-initiated.
                fillingControls = true;

                spinEditorTimeout.Value = ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX;

                string text;
                // A board with no entry in BoardEnum2NameDictionary leaves the current selection
                // unchanged.
                if (IxroTra.CHFBChannel_CCLINK_CIFX.BoardEnum2NameDictionary.TryGetValue(((IxroTra.CHFBChannel_CCLINK_CIFX)channel).BoardCCCifX, out text) == true)
                {
                    dropDownListCifBoard.SelectedValue = text;
                }

                // Only the stored value 1 shows as checked; any other value shows as unchecked.
                checkBoxBusStartup.CheckState = ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).BusStartupCCCifX == 1 ? CheckState.Checked : CheckState.Unchecked;

                AddSpecificColumsToGridView();

                // Rows are cleared first so that repeated calls to Initialize do not list a device
                // twice.
                radGridViewDevices.Rows.Clear();

                // Add all devices.
                foreach (IxroTra.CHFBDevice device in channel.DeviceList)
                {
                    // Every device in the list must be a CHFBDevice_CCLINK_CIFX. Any other type
                    // throws here, which ends the loop and shows the runtime error box.
                    IxroTra.CHFBDevice_CCLINK_CIFX deviceCCLINK = (IxroTra.CHFBDevice_CCLINK_CIFX)device;
                    GridViewRowInfo row = InitializeChildObjectRow(deviceCCLINK);
                    radGridViewDevices.Rows.Add(row);
                }
            }
            catch (Exception E)
            {
                logger.LogException(E);
                DialogResult res = RadMessageBox.Show(this, "Runtime error in FormChanCfg_CCLINK::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // The flag is reset to false here rather than restored from ourStack. Callers
                // therefore see it cleared after Initialize.
                fillingControls = false;
            }
        }

        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, IxroTra.CHFBDevice device)
        {
            try
            {
                // CN_DEV_PRIM_CIFX_CHAN must already exist in the grid, which
                // AddSpecificColumsToGridView ensures.
                deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = ((IxroTra.CHFBDevice_CCLINK_CIFX)device).PrimaryStation;
            }
            catch (Exception E)
            {
                logger.LogException(E);
                DialogResult res = RadMessageBox.Show(this, "Runtime error in FormChanCfg_CCLINK::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void AddSpecificColumsToGridView()
        {
            try
            {
                // The hard-coded indexes 1 and 2 below assume that exactly one column group exists
                // before this call. The new groups must land at those positions.
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("CCLINK Primary"));
                columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                this.gridViewDecimalColumnDev_PrimCifXChannel = new Telerik.WinControls.UI.GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
                this.gridViewDecimalColumnDev_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
                this.gridViewDecimalColumnDev_PrimCifXChannel.Width = 50;
                gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = ContentAlignment.MiddleCenter;

                this.radGridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            this.gridViewDecimalColumnDev_PrimCifXChannel});

                // The new column goes into the first row of the "CCLINK Primary" group and is
                // found by its column name.
                columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(radGridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN]);

                // Order matters: the call with true runs while "CCLINK Primary" is the newest
                // group. The call with false runs only after "CCLINK Backup" has been added.
                AddTimeoutColumsToGridView(true);

                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("CCLINK Backup"));
                columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());

                AddTimeoutColumsToGridView(false);
            }
            catch (Exception E)
            {
                logger.LogException(E);
                DialogResult res = RadMessageBox.Show(this, "Runtime error in FormChanCfg_CCLINK::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }


        protected override bool Channel_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            if (base.Channel_PropertyValueChanged(sender, e) == true)
            {
                // We're done in base.
                return true;
            }


            ourStack.Push(fillingControls); fillingControls = true;

            // Only a timeout change updates a control here. Other properties that the base did not
            // handle are ignored but still return true.
            if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName(() => ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX))
            {
                spinEditorTimeout.Value = Convert.ToDecimal(((IxroTra.CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX);
            }

            fillingControls = (bool)ourStack.Pop();

            return true;
        }

        protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            if (base.Device_PropertyValueChanged(sender, e) == true)
            {
                // We're done in base.
                return true;
            }


            ourStack.Push(fillingControls); fillingControls = true;

            // Find the RAD row.
            IxroTra.CHFBDevice_CCLINK_CIFX device = parent.GetObjectByID(e.ObjectID) as IxroTra.CHFBDevice_CCLINK_CIFX;
            GridViewRowInfo deviceRow = null;
            foreach (GridViewRowInfo row in radGridViewDevices.Rows)
            {
                if (row.Tag == device)
                {
                    deviceRow = row as GridViewRowInfo;
                    break;
                }
            }

            // If the device has no row in the grid, the change is dropped without updating
            // anything.
            if (deviceRow != null)
            {
                if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName(() => device.PrimaryStation))
                {
                    deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.PrimaryStation;
                }
            }

            fillingControls = (bool)ourStack.Pop();

            return true;
        }


        private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Values written by Initialize or by the PropertyValueChanged handlers are not
            // validated again.
            if (fillingControls == true)
            {
                // This event is fired while we load the data of a channel.
                return;
            }


            // The editor gives a decimal value, but the timeout is validated as an int.
            bool ok = channel.ValidatePropertyValue(true, () => ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX, Convert.ToInt32(e.NewValue));
            if (ok == true)
            {
                e.Cancel = false;
                return;
            }

            // Show an error message box.
            velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);

            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

            e.Cancel = true;
        }

        private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (fillingControls == true)
            {
                // This event is fired while we load the data of a channel.
                return;
            }


            // A negative position means nothing is being selected. It is let through without
            // validation.
            if (e.Position < 0)
            {
                return;
            }


            IxroTra.CHFBChannel_CCLINK_CIFX.BoardCCLINKCifX_t newBoardCCLINKCifX;
            // A board name with no matching enum entry is let through without validation.
            if (IxroTra.CHFBChannel_CCLINK_CIFX.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out newBoardCCLINKCifX) == false)
            {
                return;
            }


            // On success the selection change goes ahead; this handler only validates and does not
            // store the board.
            if (channel.ValidatePropertyValue(true, () => ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).BoardCCCifX, newBoardCCLINKCifX) == true)
            {
                return;
            }

            // Show an error message box.
            velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);

            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

            e.Cancel = true;
        }

        private void checkBoxBusStartup_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
        {
            if (fillingControls == true)
            {
                // This event is fired while we load the data of a channel.
                return;
            }


            // The toggle maps On to 1 and every other state to 0, matching the check in
            // Initialize.
            int newState = args.NewValue == ToggleState.On ? 1 : 0;
            // Toggling to the value already stored needs no validation.
            if (newState == ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).BusStartupCCCifX)
            {
                return;
            }


            bool ok = channel.ValidatePropertyValue(true, () => ((IxroTra.CHFBChannel_CCLINK_CIFX)channel).BusStartupCCCifX, newState);
            if (ok == true)
            {
                args.Cancel = false;
                return;
            }

            // Show an error message box.
            velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);

            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

            args.Cancel = true;
        }


        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            base.GetAllGroupBoxesOfForm(ref groupBoxes);

            if (groupBoxSpecificSettings != null)
            {
                groupBoxes.Add(groupBoxSpecificSettings);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.groupBoxSpecificSettings.HeaderText = "Specific CC-Link Settings";
            this.groupBoxSpecificSettings.Location = new System.Drawing.Point(33, 144);
            this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
            this.groupBoxSpecificSettings.Size = new System.Drawing.Size(804, 60);
            this.groupBoxSpecificSettings.TabIndex = 53;
            this.groupBoxSpecificSettings.Text = "Specific CC-Link Settings";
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
            // FormChanCfg_CC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 766);
            this.Name = "FormChanCfg_CC";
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
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
            this.groupBoxSpecificSettings.ResumeLayout(false);
            this.groupBoxSpecificSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Private fields

        /// <summary>
        /// CN_DEV_PRIM_CIFX_CHAN is the column name and the lookup key for Cells and Columns.
        /// HT_DEV_PRIM_CIFX_CHAN is the header text the user sees.
        /// </summary>
        private const String CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";
        private const String HT_DEV_PRIM_CIFX_CHAN = @"cifX Channel";
        private GridViewDecimalColumn gridViewDecimalColumnDev_PrimCifXChannel;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadSpinEditor spinEditorTimeout;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadDropDownList dropDownListCifBoard;
        private Telerik.WinControls.UI.RadGroupBox groupBoxSpecificSettings;
        private Telerik.WinControls.UI.RadCheckBox checkBoxBusStartup;

        private System.ComponentModel.IContainer components = null;
        #endregion

    }
}
