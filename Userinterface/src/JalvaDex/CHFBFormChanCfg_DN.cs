/*
 * Runs the configuration form for a DeviceNet cifX channel. It extends the common fieldbus channel
 * form with a timeout spin editor, a board drop-down, a bus-startup check box and a read-only cifX
 * channel column in the device grid. Initialize copies channel values into these controls and
 * rebuilds the grid rows while the initialization flag is set, so the controls' changing handlers
 * skip validation. Edits made by the user are checked with channel.ValidatePropertyValue and
 * cancelled when they fail. Property-change callbacks from the channel and its devices write new
 * values back into the controls, saving and restoring the flag through ourStack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxroTra;
using JalvaDex.ChannelForms;
using ICSDrvClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;

namespace JalvaDex
{
    public class CHFBFormChanCfg_DN : CHFBFormChanCfg_Common
    {
        /// <summary>
        /// Column key used for the cell lookups in SetSpecificDeviceProperties and
        /// Device_PropertyValueChanged; it must match the Name given to the column in
        /// AddSpecificColumsToGridView.
        /// </summary>
        private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";
        private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

        private GridViewDecimalColumn gridViewDecimalColumnDev_PrimCifXChannel;
        private RadLabel lblTimeout;
        private RadSpinEditor spinEditorTimeout;
        private RadLabel lblCifBoard;
        private RadDropDownList dropDownListCifBoard;
        private RadGroupBox groupBoxSpecificSettings;
        private RadCheckBox checkBoxBusStartup;
        private CHFBUserControlChanStat_Fieldbus userControlChanStat_DN;
        private IContainer components = null;

        public CHFBFormChanCfg_DN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the board drop-down from BoardName2EnumDictionary, with the board name as item
        /// text and the enum value as an int in Tag, then registers help topics for the specific
        /// controls.
        /// </summary>
        public CHFBFormChanCfg_DN(CICSFormMain parent) : base(parent)
        {
            InitializeComponent();

            foreach (KeyValuePair<string, CHFBChannel_DEVICENET_CIFX.BoardDEVICENETCifX_t> board in CHFBChannel_DEVICENET_CIFX.BoardName2EnumDictionary)
            {
                RadListDataItem item = new RadListDataItem();
                item.Text = board.Key;
                item.Tag = (int)board.Value;
                dropDownListCifBoard.Items.Add(item);
            }

            CHelpHandler.AddHelpContainerControl(groupBoxSpecificSettings, "Channel_Fieldbus");
            CHelpHandler.AddHelpControls("Channel_Fieldbus", new Dictionary<Control, string>()
            {
                { spinEditorTimeout, "TIMEOUT" },
                { lblTimeout, "TIMEOUT" },
                { dropDownListCifBoard, "CIF_CIFX_OR_NETHOST" },
                { lblCifBoard, "CIF_CIFX_OR_NETHOST" },
                { checkBoxBusStartup, "DRIVER_CONTROLS_BUS_STARTUP" }
            });
        }

        /// <summary>
        /// Loads the channel's DeviceNet settings into the controls and rebuilds the device grid
        /// from channel.DeviceList.
        /// </summary>
        public override void Initialize(uint channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                try
                {
                    base.Initialize(channelID, objectTreeViewNode);
                    // The previous flag value is pushed so the finally block can restore it; while
                    // the flag is true, the timeout, board and bus-startup handlers return without
                    // validating the values set below.
                    ourStack.Push(initialization);
                    initialization = true;

                    CHFBChannel_DEVICENET_CIFX dnChannel = channel as CHFBChannel_DEVICENET_CIFX;
                    spinEditorTimeout.Value = (decimal)dnChannel.TmoDNCifX;

                    string boardName;
                    // The selection changes only when the board enum has a name in the dictionary;
                    // otherwise the drop-down keeps its previous selection.
                    if (CHFBChannel_DEVICENET_CIFX.BoardEnum2NameDictionary.TryGetValue(dnChannel.BoardDNCifX, out boardName))
                    {
                        dropDownListCifBoard.SelectedValue = boardName;
                    }

                    // A stored value of 1 shows as checked; any other value shows as unchecked.
                    checkBoxBusStartup.CheckState = dnChannel.BusStartupDNCifX == 1 ? CheckState.Checked : CheckState.Unchecked;

                    // BeginUpdate and EndUpdate batch the column and row changes into one grid
                    // refresh.
                    gridViewDevices.BeginUpdate();
                    AddSpecificColumsToGridView();
                    gridViewDevices.Rows.Clear();
                    foreach (CICSDrvDevice drvDevice in channel.DeviceList)
                    {
                        CHFBDeviceFieldBus device = (CHFBDeviceFieldBus)drvDevice;
                        GridViewRowInfo row = this.InitializeChildObjectRow(device);
                        gridViewDevices.Rows.Add(row);
                    }
                    gridViewDevices.EndUpdate();
                }
                catch (Exception ex)
                {
                    // Errors are logged, not rethrown; the finally block still restores the flag.
                    CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
                }
            }
            finally
            {
                initialization = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// Writes the device's CifxChannel into its grid row; a failure is logged and leaves the
        /// cell unchanged.
        /// </summary>
        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CICSDrvDevice device)
        {
            try
            {
                deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = (device as CHFBDeviceFieldBus).CifxChannel;
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
        }

        /// <summary>
        /// Adds a "DEVICENET Primary" column group holding the read-only cifX channel column, then
        /// asks the base form to add its timeout columns.
        /// </summary>
        private void AddSpecificColumsToGridView()
        {
            try
            {
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("DEVICENET " + ICSUserinterface.Properties.Strings.Primary));
                // Index 1 assumes exactly one group existed before, so the group added above is
                // the second one.
                columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                gridViewDecimalColumnDev_PrimCifXChannel = new GridViewDecimalColumn();
                gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
                gridViewDecimalColumnDev_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
                gridViewDecimalColumnDev_PrimCifXChannel.Width = 80;
                gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = ContentAlignment.MiddleCenter;
                gridViewDecimalColumnDev_PrimCifXChannel.ReadOnly = true;

                gridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { gridViewDecimalColumnDev_PrimCifXChannel });
                // Placing the column name in the group's first row makes the column show under the
                // group header.
                columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN].Name);

                base.AddTimeoutColumsToGridView(true);
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
        }

        /// <summary>
        /// Lets the base form handle the change first; otherwise it refreshes only the timeout
        /// editor and reports the change as handled in every case.
        /// </summary>
        protected override bool Channel_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            if (base.Channel_PropertyValueChanged(sender, e))
            {
                return true;
            }

            ourStack.Push(initialization);
            initialization = true;

            // The property name is taken from a lambda, so the comparison follows the TmoDNCifX
            // property's real name.
            if (e.Property.Name == CICSDrvObjectBase.GetPropertyName<int>(() => (channel as CHFBChannel_DEVICENET_CIFX).TmoDNCifX))
            {
                spinEditorTimeout.Value = Convert.ToDecimal((channel as CHFBChannel_DEVICENET_CIFX).TmoDNCifX);
            }

            initialization = (bool)ourStack.Pop();
            return true;
        }

        /// <summary>
        /// Finds the grid row whose Tag is the changed device by a linear scan; if no row matches,
        /// nothing is updated. Only a CifxChannel change is written to the grid.
        /// </summary>
        protected override bool Device_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            if (base.Device_PropertyValueChanged(sender, e))
            {
                return true;
            }

            ourStack.Push(initialization);
            initialization = true;

            CHFBDeviceFieldBus device = parent.GetObjectByID(e.ObjectID) as CHFBDeviceFieldBus;
            GridViewRowInfo deviceRow = null;
            foreach (GridViewRowInfo row in gridViewDevices.Rows)
            {
                if (row.Tag == device)
                {
                    deviceRow = row;
                    break;
                }
            }

            if (deviceRow != null)
            {
                if (e.Property.Name == CICSDrvObjectBase.GetPropertyName<string>(() => device.CifxChannel))
                {
                    deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.CifxChannel;
                }
            }

            initialization = (bool)ourStack.Pop();
            return true;
        }

        /// <summary>
        /// Validates a user change of the timeout. Minimum, Maximum and Increment keep values
        /// between 1000 and 60000 in steps of 500, so a step up from 1000 asks the channel to
        /// accept 1500. On failure the error list is shown and the old value is kept.
        /// </summary>
        private void spinEditorTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization)
            {
                return;
            }

            if (!channel.ValidatePropertyValue<int>(true, () => (channel as CHFBChannel_DEVICENET_CIFX).TmoDNCifX, Convert.ToInt32(e.NewValue)))
            {
                parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// A negative position means the selection is being cleared, and that is not validated. The
        /// board is looked up by the item's text. If the text has no enum entry, the change goes
        /// through without validation.
        /// </summary>
        private void dropDownListCifBoard_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (initialization || e.Position < 0)
            {
                return;
            }

            CHFBChannel_DEVICENET_CIFX.BoardDEVICENETCifX_t board;
            if (CHFBChannel_DEVICENET_CIFX.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out board))
            {
                if (!channel.ValidatePropertyValue<CHFBChannel_DEVICENET_CIFX.BoardDEVICENETCifX_t>(true, () => (channel as CHFBChannel_DEVICENET_CIFX).BoardDNCifX, board))
                {
                    parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Maps On to 1 and any other state to 0. It returns without validating when this equals
        /// the stored value; for example, turning the box On while BusStartupDNCifX is already 1.
        /// </summary>
        private void checkBoxBusStartup_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            if (initialization)
            {
                return;
            }

            int busStartup = args.NewValue == ToggleState.On ? 1 : 0;
            if (busStartup == (channel as CHFBChannel_DEVICENET_CIFX).BusStartupDNCifX)
            {
                return;
            }

            if (!channel.ValidatePropertyValue<int>(true, () => (channel as CHFBChannel_DEVICENET_CIFX).BusStartupDNCifX, busStartup))
            {
                parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                args.Cancel = true;
            }
            else
            {
                args.Cancel = false;
            }
        }

        /// <summary>
        /// Adds the DeviceNet-specific group box after the base form's group boxes.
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
        /// Only statistics requests are passed to the statistics control; other request types are
        /// ignored.
        /// </summary>
        public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            if (requestType == CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.Statistics)
            {
                userControlChanStat_DN.ProcessStatisticsObject(icsDrvObject, requestType);
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the specific controls and sets the timeout range and default. It wires the three
        /// changing handlers and places the specific group box in splitPanel1 and the statistics
        /// control in the statistics panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CHFBFormChanCfg_DN));
            this.lblTimeout = new RadLabel();
            this.spinEditorTimeout = new RadSpinEditor();
            this.lblCifBoard = new RadLabel();
            this.dropDownListCifBoard = new RadDropDownList();
            this.groupBoxSpecificSettings = new RadGroupBox();
            this.checkBoxBusStartup = new RadCheckBox();
            this.userControlChanStat_DN = new CHFBUserControlChanStat_Fieldbus();
            ((ISupportInitialize)(this.gbSymbols)).BeginInit();
            this.gbSymbols.SuspendLayout();
            ((ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            ((ISupportInitialize)(this.gbDeviceList)).BeginInit();
            ((ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((ISupportInitialize)(this.gbCommonSettings)).BeginInit();
            this.gbCommonSettings.SuspendLayout();
            ((ISupportInitialize)(this.dropDownListCommWay)).BeginInit();
            ((ISupportInitialize)(this.lblCommWay)).BeginInit();
            ((ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((ISupportInitialize)(this.lblTimeout)).BeginInit();
            ((ISupportInitialize)(this.spinEditorTimeout)).BeginInit();
            ((ISupportInitialize)(this.lblCifBoard)).BeginInit();
            ((ISupportInitialize)(this.dropDownListCifBoard)).BeginInit();
            ((ISupportInitialize)(this.groupBoxSpecificSettings)).BeginInit();
            this.groupBoxSpecificSettings.SuspendLayout();
            ((ISupportInitialize)(this.checkBoxBusStartup)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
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
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlChanStat_DN);
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new Size(200, 421);
            this.splitPanel1.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new Size(0, 96);
            this.splitPanel1.Controls.SetChildIndex(this.gbCommonSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.gbDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AbsoluteSize = new Size(200, 198);
            this.splitPanel2.SizeInfo.AutoSizeScale = new SizeF(0F, -0.2564103F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new Size(0, -96);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.Name = "lblTimeout";
            // 
            // spinEditorTimeout
            // 
            resources.ApplyResources(this.spinEditorTimeout, "spinEditorTimeout");
            this.spinEditorTimeout.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.spinEditorTimeout.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.spinEditorTimeout.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEditorTimeout.Name = "spinEditorTimeout";
            this.spinEditorTimeout.NullableValue = new decimal?(new decimal(new int[] { 1000, 0, 0, 0 }));
            this.spinEditorTimeout.TabStop = false;
            this.spinEditorTimeout.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEditorTimeout.ValueChanging += new ValueChangingEventHandler(this.spinEditorTimeout_ValueChanging);
            // 
            // lblCifBoard
            // 
            resources.ApplyResources(this.lblCifBoard, "lblCifBoard");
            this.lblCifBoard.Name = "lblCifBoard";
            // 
            // dropDownListCifBoard
            // 
            resources.ApplyResources(this.dropDownListCifBoard, "dropDownListCifBoard");
            this.dropDownListCifBoard.Name = "dropDownListCifBoard";
            this.dropDownListCifBoard.SelectedIndexChanging += new PositionChangingEventHandler(this.dropDownListCifBoard_SelectedIndexChanging);
            // 
            // groupBoxSpecificSettings
            // 
            this.groupBoxSpecificSettings.AccessibleRole = AccessibleRole.Grouping;
            this.groupBoxSpecificSettings.Controls.Add(this.checkBoxBusStartup);
            this.groupBoxSpecificSettings.Controls.Add(this.lblCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.spinEditorTimeout);
            this.groupBoxSpecificSettings.Controls.Add(this.dropDownListCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.lblTimeout);
            resources.ApplyResources(this.groupBoxSpecificSettings, "groupBoxSpecificSettings");
            this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
            // 
            // checkBoxBusStartup
            // 
            resources.ApplyResources(this.checkBoxBusStartup, "checkBoxBusStartup");
            this.checkBoxBusStartup.Name = "checkBoxBusStartup";
            this.checkBoxBusStartup.ToggleStateChanging += new StateChangingEventHandler(this.checkBoxBusStartup_ToggleStateChanging);
            // 
            // userControlChanStat_DN
            // 
            resources.ApplyResources(this.userControlChanStat_DN, "userControlChanStat_DN");
            this.userControlChanStat_DN.Name = "userControlChanStat_DN";
            // 
            // CHFBFormChanCfg_DN
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CHFBFormChanCfg_DN";
            this.RootElement.ApplyShapeToControl = true;
            ((ISupportInitialize)(this.gbSymbols)).EndInit();
            this.gbSymbols.ResumeLayout(false);
            ((ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            ((ISupportInitialize)(this.gbDeviceList)).EndInit();
            ((ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((ISupportInitialize)(this.gbCommonSettings)).EndInit();
            this.gbCommonSettings.ResumeLayout(false);
            this.gbCommonSettings.PerformLayout();
            ((ISupportInitialize)(this.dropDownListCommWay)).EndInit();
            ((ISupportInitialize)(this.lblCommWay)).EndInit();
            ((ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((ISupportInitialize)(this.lblTimeout)).EndInit();
            ((ISupportInitialize)(this.spinEditorTimeout)).EndInit();
            ((ISupportInitialize)(this.lblCifBoard)).EndInit();
            ((ISupportInitialize)(this.dropDownListCifBoard)).EndInit();
            ((ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
            this.groupBoxSpecificSettings.ResumeLayout(false);
            this.groupBoxSpecificSettings.PerformLayout();
            ((ISupportInitialize)(this.checkBoxBusStartup)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
