/*
 * Provides the configuration form for a DeviceNet cifX channel: a timeout spin editor, a board
 * drop-down, a bus-startup check box, and extra primary and backup column groups in the inherited
 * device grid. Initialize copies the channel's values into the controls while fillingControls is
 * set, so the "changing" handlers skip validation during loading. When the user edits a control,
 * its handler passes the proposed value to channel.ValidatePropertyValue, and on rejection shows
 * the error text for the first property with errors and cancels the edit. The model's
 * property-changed callbacks write values back to the controls, saving and restoring
 * fillingControls on ourStack around each update.
 */
namespace Userinterface
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Telerik.WinControls;
    using IxroTra;

    public class FormChanCfg_DN : FormChanCfg_Common
    {
        /// <summary>
        /// Name of the per-device grid column; SetSpecificDeviceProperties and
        /// Device_PropertyValueChanged use it as the cell key, so it must match the Name given to
        /// the column.
        /// </summary>
        private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";
        private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

        /// <summary>
        /// Created anew in every AddSpecificColumsToGridView call, so it always refers to the
        /// column from the latest Initialize.
        /// </summary>
        private GridViewDecimalColumn gridViewDecimalColumnDev_PrimCifXChannel;

        private RadLabel radLabel1;
        private RadSpinEditor spinEditorTimeout;
        private RadLabel radLabel3;
        private RadDropDownList dropDownListCifBoard;
        private RadGroupBox groupBoxSpecificSettings;
        private RadCheckBox checkBoxBusStartup;

        /// <summary>
        /// Builds only the controls; unlike the other constructor it passes no parent or logger to
        /// the base and fills no board list.
        /// </summary>
        public FormChanCfg_DN()
        {
            InitializeComponent();
        }

        public FormChanCfg_DN(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            InitializeComponent();

            // Fills the drop-down with one item per board name. The item text is the dictionary
            // key and the Tag is the enum value as an int;
            // dropDownListCifBoard_SelectedIndexChanging later looks the enum up again by this
            // text.
            foreach (var temp in CHFBChannel_DEVICENET_CIFX.BoardName2EnumDictionary)
            {
                var radList = new Telerik.WinControls.UI.RadListDataItem();
                radList.Text = temp.Key;
                radList.Tag = (int)temp.Value;
                this.dropDownListCifBoard.Items.Add(radList);
            }
        }

        public override void Initialize(UInt32 channelID, Telerik.WinControls.UI.RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(channelID, objectTreeViewNode);

                // Set after base.Initialize and before any control is written, so the
                // ValueChanging, SelectedIndexChanging and ToggleStateChanging handlers return
                // without validating the loaded values.
                fillingControls = true;

                this.spinEditorTimeout.Value = (decimal)((CHFBChannel_DEVICENET_CIFX)this.channel).TmoDNCifX;


                string name;
                // If the channel's board enum has no name in the dictionary, the drop-down keeps
                // whatever selection it already had.
                if (CHFBChannel_DEVICENET_CIFX.BoardEnum2NameDictionary.TryGetValue(((CHFBChannel_DEVICENET_CIFX)this.channel).BoardDNCifX, out name))
                {
                    this.dropDownListCifBoard.SelectedValue = name;
                }

                // Only the value 1 counts as checked; 0 or any other stored value shows unchecked.
                this.checkBoxBusStartup.CheckState = ((CHFBChannel_DEVICENET_CIFX)this.channel).BusStartupDNCifX == 1 ? CheckState.Checked : CheckState.Unchecked;


                // Adds the DeviceNet column groups on each call, after base.Initialize has set up
                // the grid.
                this.AddSpecificColumsToGridView();

                // Rebuilds the rows from the channel's device list. Every device is cast to the
                // DeviceNet type, and a device of another type throws into the catch below, which
                // ends the loading at that device.
                this.radGridViewDevices.Rows.Clear();
                foreach (var curDev in this.channel.DeviceList)
                {
                    var deviceNetDevice = (CHFBDevice_DEVICENET_CIFX)curDev;

                    Telerik.WinControls.UI.GridViewRowInfo deviceRow = this.InitializeChildObjectRow(deviceNetDevice);
                    this.radGridViewDevices.Rows.Add(deviceRow);
                }
            }
            catch (Exception ex)
            {
                this.logger.LogException(ex);
                DialogResult result;
                result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_DEVICENET::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // Runs on success and on error, so the handlers never stay muted after a failed
                // load.
                fillingControls = false;
            }
        }

        /// <summary>
        /// Writes the device's PrimaryStation into the cifX channel cell. If the device is not a
        /// CHFBDevice_DEVICENET_CIFX, the "as" cast yields null, and the resulting exception is
        /// logged and shown instead of propagating.
        /// </summary>
        protected override void SetSpecificDeviceProperties(Telerik.WinControls.UI.GridViewRowInfo deviceRow, CHFBDevice device)
        {
            try
            {
                deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = (device as CHFBDevice_DEVICENET_CIFX).PrimaryStation;
            }
            catch (Exception ex)
            {
                this.logger.LogException(ex);
                DialogResult result;
                result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_DEVICENET::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Adds a "DEVICENET Primary" group and then a "DEVICENET Backup" group, each with one row.
        /// The hard-coded indices 1 and 2 assume exactly one column group already exists when this
        /// runs.
        /// </summary>
        private void AddSpecificColumsToGridView()
        {
            try
            {
                {
                    // -- Eigenschaften für unsere Columgruppe setzen.
                    columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("DEVICENET Primary"));
                    // The new row must exist before Rows[0] is used below to attach the cifX
                    // channel column.
                    columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

                    #region Create GridView Column definitions.
                    this.gridViewDecimalColumnDev_PrimCifXChannel = new GridViewDecimalColumn();

                    this.gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
                    this.gridViewDecimalColumnDev_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
                    this.gridViewDecimalColumnDev_PrimCifXChannel.Width = 50;

                    this.gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                    this.radGridViewDevices.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
                        this.gridViewDecimalColumnDev_PrimCifXChannel});
                    #endregion

                    #region Add columns to the column group and the column group to the colums control group.
                    // Hinzufügen der Gruppen zu den Columns...
                    columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.radGridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN]);
                    // Called with true inside the primary block, once that group's row exists; the
                    // backup block below calls it with false.
                    AddTimeoutColumsToGridView(true);
                    #endregion
                }

                //=======================================
                {
                    // -- Eigenschaften für unsere Columgruppe setzen.
                    columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("DEVICENET Backup"));
                    columnGroupsView.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());

                    #region Add columns to the column group and the column group to the colums control group.
                    AddTimeoutColumsToGridView(false);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                this.logger.LogException(ex);
                DialogResult result;
                result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_DEVICENET::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// The base class gets the event first, and a true result means it was handled there.
        /// Otherwise only a change of TmoDNCifX is mirrored into the spin editor, and the method
        /// then always returns true.
        /// </summary>
        protected override bool Channel_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            if (base.Channel_PropertyValueChanged(sender, e))
            {
                return (true);
            }

            // Pushing the previous flag, rather than just clearing it afterwards, keeps the flag
            // correct when this callback fires while Initialize or another callback has already
            // set it.
            ourStack.Push(this.fillingControls);
            this.fillingControls = true;

            if(e.Property.Name == CHFBObjectBase.GetPropertyName(()=>((CHFBChannel_DEVICENET_CIFX)this.channel).TmoDNCifX))
                this.spinEditorTimeout.Value = Convert.ToDecimal(((CHFBChannel_DEVICENET_CIFX)this.channel).TmoDNCifX);


            this.fillingControls = (bool)ourStack.Pop();

            return (true);
        }

        /// <summary>
        /// After the base class, finds the row whose Tag holds the reference to the changed device
        /// and updates only its PrimaryStation cell. If no row matches, nothing is changed, but
        /// true is still returned.
        /// </summary>
        protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            if (base.Device_PropertyValueChanged(sender, e))
            {
                return (true);
            }

            ourStack.Push(this.fillingControls);
            this.fillingControls = true;


            CHFBDevice_DEVICENET_CIFX device = this.parent.GetObjectByID(e.ObjectID) as CHFBDevice_DEVICENET_CIFX;

            GridViewRowInfo deviceRow = null;
            foreach (GridViewRowInfo gvRow in this.radGridViewDevices.Rows)
            {
                if (gvRow.Tag == device)
                {
                    deviceRow = gvRow;
                    break;
                }
            }

            if (deviceRow != null)
            {
                if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => device.PrimaryStation))
                {
                    deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.PrimaryStation;
                }
            }

            this.fillingControls = (bool)ourStack.Pop();

            return (true);
        }

        /// <summary>
        /// Validates the proposed timeout as an int. On rejection it cancels the change, so the
        /// editor keeps its previous value. When fillingControls is set, every change passes
        /// without a check.
        /// </summary>
        private void spinEditorTimeout_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            if (!this.fillingControls)
            {
                if (this.channel.ValidatePropertyValue(true, () => ((CHFBChannel_DEVICENET_CIFX)this.channel).TmoDNCifX, Convert.ToInt32(e.NewValue)))
                {
                    // -- Value is accepted --.
                    e.Cancel = false;
                }
                else
                {
                    this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                    RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                    e.Cancel = true;
                }
            }
        }


        private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (!this.fillingControls)
            {
                // A negative position, as when the selection is cleared, passes without
                // validation.
                if (e.Position >= 0)
                {
                    CHFBChannel_DEVICENET_CIFX.BoardDEVICENETCifX_t CifXBoardEnumResult;
                    // Looks the board up by the item's display text, which the constructor set
                    // from the same dictionary's keys; text not found there lets the change
                    // through unvalidated.
                    if (CHFBChannel_DEVICENET_CIFX.BoardName2EnumDictionary.TryGetValue(this.dropDownListCifBoard.Items[e.Position].Text, out CifXBoardEnumResult))
                    {
                        // Accepted values fall into the empty branch, leaving Cancel at its
                        // default so the selection changes.
                        if (this.channel.ValidatePropertyValue(true, () => ((CHFBChannel_DEVICENET_CIFX)this.channel).BoardDNCifX, CifXBoardEnumResult))
                        {}
                        else
                        {
                            this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void checkBoxBusStartup_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
        {
            if (!this.fillingControls)
            {
                // On maps to 1; Off and any other toggle state map to 0.
                int busStartup = (args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On) ? 1 : 0;
                // When the new state matches the stored value, validation is skipped. For example,
                // with BusStartupDNCifX = 1 and the box toggled to On, busStartup is 1 and nothing
                // is checked.
                if (busStartup != ((CHFBChannel_DEVICENET_CIFX)this.channel).BusStartupDNCifX)
                {

                    if (this.channel.ValidatePropertyValue(true, () => ((CHFBChannel_DEVICENET_CIFX)this.channel).BusStartupDNCifX, busStartup))
                    {
                        // -- Value is accepted --.
                        args.Cancel = false;
                    }
                    else
                    {
                        this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                        RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        args.Cancel = true;
                    }
                }
            }

        }



        /// <summary>
        /// Appends the DeviceNet settings box to the base class's list, so callers that work over
        /// all group boxes include it as well.
        /// </summary>
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            base.GetAllGroupBoxesOfForm(ref groupBoxes);
            if (this.groupBoxSpecificSettings != null)
            {
                groupBoxes.Add(this.groupBoxSpecificSettings);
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
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(true), then lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method cares for the initialization of this class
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
            this.radLabel3.Size = new System.Drawing.Size(31, 17);
            this.radLabel3.TabIndex = 51;
            this.radLabel3.Text = "cifX:";
            // 
            // dropDownListCifBoard
            // 
            this.dropDownListCifBoard.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListCifBoard.Location = new System.Drawing.Point(251, 25);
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
            this.groupBoxSpecificSettings.HeaderText = "Specific DeviceNet Settings";
            this.groupBoxSpecificSettings.Location = new System.Drawing.Point(33, 144);
            this.groupBoxSpecificSettings.Name = "radGroupBox1";
            this.groupBoxSpecificSettings.Size = new System.Drawing.Size(804, 60);
            this.groupBoxSpecificSettings.TabIndex = 53;
            this.groupBoxSpecificSettings.Text = "Specific DeviceNet Settings";
            // 
            // checkBoxBusStartup
            // 
            this.checkBoxBusStartup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBusStartup.Location = new System.Drawing.Point(386, 26);
            this.checkBoxBusStartup.Name = "checkBoxBusStartup";
            this.checkBoxBusStartup.Size = new System.Drawing.Size(168, 17);
            this.checkBoxBusStartup.TabIndex = 53;
            this.checkBoxBusStartup.Text = "Driver controls Bus Startup";
            this.checkBoxBusStartup.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.checkBoxBusStartup_ToggleStateChanging);
            // 
            // FormChanCfg_DN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 766);
            this.Name = "FormChanCfg_DN";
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
    }
}
