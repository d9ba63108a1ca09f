/*
 * Edits one FDL CIFX channel and its devices: a timeout spin editor and a board drop-down at the
 * top, plus primary and backup station columns added to the inherited device grid. Initialize
 * copies the channel values into the controls, builds the extra column groups and adds one grid
 * row per device. User edits are checked with ValidatePropertyValue in the Changing handlers, and
 * a failed check shows a message and cancels the edit. Changes reported by the model come back
 * through the two PropertyValueChanged overrides, which write them into the controls while
 * fillingControls is raised, so those writes are not validated again.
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
using PropertyValueChangedEventArgs = IxroTra.PropertyValueChangedEventArgs;

namespace Userinterface
{
    /// <summary>
    /// Configuration form for one FDL channel. It casts the channel to CHFBChannel_FDL_CIFX and
    /// each device to CHFBDevice_FDL_CIFX, so other types fail those casts. The fillingControls flag is true
    /// while code, not the user, sets control values, and the change handlers skip driver
    /// validation while it is set.
    /// </summary>
    public class FormChanCfg_FDL : FormChanCfg_Common
    {
        /// <summary>
        /// Column name and text for device DataGridView 
        /// </summary>
        private const string CN_DEV_PRIM_COMM_REF = "Prim_CommRef";
        /// <summary>
        /// Header texts are what the user sees. The primary and backup station columns share the
        /// text "Comm. Ref", so only their column group tells them apart.
        /// </summary>
        private const string HT_DEV_PRIM_COMM_REF = "Comm. Ref";
        /// <summary>
        /// The CN_ names are the keys used to add columns, to address row cells and to choose the
        /// branch in the edit handlers, so renaming one changes every lookup that uses it.
        /// </summary>
        private const string CN_DEV_PRIM_FDL = "FDL";
        private const string HT_DEV_PRIM_FDL = "FDL";
        private const string CN_DEV_BACK_COMM_REF = "Back_CommRef";
        private const string HT_DEV_BACK_COMM_REF = "Comm. Ref";


        /// <summary>
        /// These three grid columns are created in AddSpecificColumsToGridView, not by the
        /// designer, so they stay null until Initialize has run.
        /// </summary>
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_PrimCommRef;
        private GridViewCheckBoxColumn gridViewCheckBoxColumnDev_FDL_PrimFDL;
        private GridViewDecimalColumn gridViewDecimalColumnDev_FDL_BackCommRef;
        /// <summary>
        /// The remaining controls are created and wired to their Changing handlers in
        /// InitializeComponent.
        /// </summary>
        private RadDropDownList dropDownListCifBoard;
        private RadLabel radLabel3;
        private RadSpinEditor spinEditorTimeout;
        private RadLabel radLabel1;
        private RadGroupBox groupBoxSpecificSettings;


        /// <summary>
        /// Default constructor 
        /// </summary>
        public FormChanCfg_FDL() {
            // Only the designer layout is built here. The board list stays empty, and no parent or
            // logger reaches the base form.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor of the class
        /// </summary>        
        public FormChanCfg_FDL(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger) {
            // The controls must exist before the loop below, which fills the board drop-down.
            InitializeComponent();


            // board CifX
            foreach (KeyValuePair<string, CHFBChannel_FDL_CIFX.BoardFDLCifX_t> keyValEnum in CHFBChannel_FDL_CIFX.BoardName2EnumDictionary)
            {
                // Each item shows the board name as Text and keeps the enum value, cast to int, in
                // Tag. The items appear in the dictionary's enumeration order.
                RadListDataItem item = new RadListDataItem();
                item.Text = keyValEnum.Key;
                item.Tag = (int)keyValEnum.Value;
                this.dropDownListCifBoard.Items.Add(item);
                
            }
        }
        /// <summary>
        /// Initializes the object
        /// </summary>
        public override void Initialize(UInt32 channelID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                // The base form is set up first, so channel, logger and the inherited grid are
                // ready before the FDL-specific steps use them.
                base.Initialize(channelID, objectTreeViewNode);

                // The writes below set control values from the model, so the Changing handlers
                // must not validate them or show error boxes.
                fillingControls = true;

                // specific initialization
                this.spinEditorTimeout.Value = (Decimal)(this.channel as CHFBChannel_FDL_CIFX).TmoFDLCifX;
                
                string value;
                // The channel's board enum is turned into its display name. If the enum has no
                // entry in the dictionary, the drop-down keeps its current selection.
                if (CHFBChannel_FDL_CIFX.BoardEnum2NameDictionary.TryGetValue((this.channel as CHFBChannel_FDL_CIFX).BoardFDLCifX, out value))
                {
                    this.dropDownListCifBoard.SelectedValue = value;
                }


                // Add the device specific columns to the gridview
                AddSpecificColumsToGridView();

                // Old rows are removed before one row per device is added. Each row is built by
                // InitializeChildObjectRow from the base form.
                radGridViewDevices.Rows.Clear();
                foreach (CHFBDevice device in channel.DeviceList)
                {
                    // This is a hard cast, so a device of another type throws
                    // InvalidCastException. The catch below handles it, and any rows added before
                    // that device stay in the grid.
                    CHFBDevice_FDL_CIFX fdlDevice = (CHFBDevice_FDL_CIFX)device;
                    GridViewRowInfo data = InitializeChildObjectRow(fdlDevice);
                    this.radGridViewDevices.Rows.Add(data);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                // The flag is reset to false here, whether setup succeeded or failed, so later
                // user edits are validated again.
                fillingControls = false;
            }
        }

        /// <summary>
        /// Set Properties for the grid row of this specific child object
        /// </summary>
        protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CHFBDevice device)
        {
            try
            {
                // If the device is of another type, the as-cast yields null and the property read
                // throws. The catch below logs that and shows a message.
                deviceRow.Cells[CN_DEV_PRIM_COMM_REF].Value = (device as CHFBDevice_FDL_CIFX).PrimaryStation;
                deviceRow.Cells[CN_DEV_BACK_COMM_REF].Value = (device as CHFBDevice_FDL_CIFX).BackupStation;

            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::SetSpecificDeviceProperties", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }
        /// <summary>
        /// Initializes the additional Graph View object
        /// </summary>
        private void AddSpecificColumsToGridView()
        {
            try
            {
                // The groups are addressed by index. The new primary group is read back as index 1
                // and the backup group later as index 2, so this only lines up if the view holds
                // exactly one group when the method starts.
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("FDL CIFX Primary"));
                GridViewColumnGroupRow row1 = new GridViewColumnGroupRow();
                columnGroupsView.ColumnGroups[1].Rows.Add(row1);

                // Comm. Ref (Address)
                this.gridViewDecimalColumnDev_FDL_PrimCommRef = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_PrimCommRef.HeaderText = HT_DEV_PRIM_COMM_REF;
                this.gridViewDecimalColumnDev_FDL_PrimCommRef.Name = CN_DEV_PRIM_COMM_REF;
                this.gridViewDecimalColumnDev_FDL_PrimCommRef.Width = 50;
                this.gridViewDecimalColumnDev_FDL_PrimCommRef.TextAlignment = ContentAlignment.MiddleCenter;

                this.gridViewCheckBoxColumnDev_FDL_PrimFDL = new GridViewCheckBoxColumn();
                this.gridViewCheckBoxColumnDev_FDL_PrimFDL.HeaderText = HT_DEV_PRIM_FDL;
                this.gridViewCheckBoxColumnDev_FDL_PrimFDL.Name = CN_DEV_PRIM_FDL;
                this.gridViewCheckBoxColumnDev_FDL_PrimFDL.Width = 50;
                this.gridViewCheckBoxColumnDev_FDL_PrimFDL.WrapText = true;


                // add both to the grid view
                this.radGridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { 
                    this.gridViewDecimalColumnDev_FDL_PrimCommRef, this.gridViewCheckBoxColumnDev_FDL_PrimFDL 
                });

                // The columns must be in the grid template before this point, because they are
                // looked up again here by name through radGridViewDevices.Columns.
                this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.radGridViewDevices.Columns[CN_DEV_PRIM_COMM_REF]);
                this.columnGroupsView.ColumnGroups[1].Rows[0].Columns.Add(this.radGridViewDevices.Columns[CN_DEV_PRIM_FDL]);



                // Timeout columns from the base form are added after each station group: with true
                // after the primary group and with false after the backup group. What the flag
                // selects is decided in the base method.
                this.AddTimeoutColumsToGridView(true);

                // Backup channel
                columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("FDL CIFX Backup"));
                GridViewColumnGroupRow row2 = new GridViewColumnGroupRow();
                columnGroupsView.ColumnGroups[2].Rows.Add(row2);


                this.gridViewDecimalColumnDev_FDL_BackCommRef = new GridViewDecimalColumn();
                this.gridViewDecimalColumnDev_FDL_BackCommRef.HeaderText = HT_DEV_BACK_COMM_REF;
                this.gridViewDecimalColumnDev_FDL_BackCommRef.Name = CN_DEV_BACK_COMM_REF;
                this.gridViewDecimalColumnDev_FDL_BackCommRef.Width = 50;
                this.gridViewDecimalColumnDev_FDL_BackCommRef.TextAlignment = ContentAlignment.MiddleCenter;

                this.radGridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] { 
                    this.gridViewDecimalColumnDev_FDL_BackCommRef 
                });
                // The backup station column goes into row 0 of group 2, the row2 created just
                // above.
                this.columnGroupsView.ColumnGroups[2].Rows[0].Columns.Add(this.radGridViewDevices.Columns[CN_DEV_BACK_COMM_REF]);


                this.AddTimeoutColumsToGridView(false);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::AddSpecificColumsToGridView", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Update values that were changed
        /// </summary>
        protected override bool Channel_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // When the base form has handled the property, this returns at once, before anything
            // is pushed, so ourStack stays balanced.
            if (base.Channel_PropertyValueChanged(sender, e))
                return true;

            // The old flag is saved on the stack rather than just cleared afterwards. If this runs
            // inside another programmatic update, such as Initialize, fillingControls returns to true, not
            // false.
            ourStack.Push(fillingControls);
            fillingControls = true;
            // Copying the new timeout into the spin editor must not re-validate it, which is why
            // fillingControls is set.
            if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => (channel as CHFBChannel_FDL_CIFX).TmoFDLCifX))
                this.spinEditorTimeout.Value = Convert.ToDecimal((channel as CHFBChannel_FDL_CIFX).TmoFDLCifX);
            

            // The flag is restored before returning. The method returns true even when the
            // property was not the timeout, so the caller sees the event as handled.
            fillingControls = (bool)ourStack.Pop();

            return true;
        }

        /// <summary>
        /// Update values that were changed
        /// </summary>
        protected override bool Device_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // The base form gets the event first. Only properties it does not handle reach the
            // station cells below.
            if (base.Device_PropertyValueChanged(sender, e))
                return true;

            ourStack.Push(fillingControls);
            fillingControls = true;

            // GetObjectByID resolves the changed object. If it is not an FDL CIFX device, the
            // as-cast gives null.
            CHFBDevice_FDL_CIFX device = this.parent.GetObjectByID(e.ObjectID) as CHFBDevice_FDL_CIFX;
            GridViewRowInfo row = null;
            foreach (GridViewRowInfo currRow in this.radGridViewDevices.Rows)
            {
                // This is a reference comparison between the row Tag and the device object, so
                // only the row built for that same object matches.
                if (currRow.Tag == device)
                {
                    row = currRow;
                    break;
                }

            }
            // If no row holds the device, no cell is written, but the flag is still restored and
            // true returned.
            if (row != null)
            {
                if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => device.PrimaryStation))
                    row.Cells[CN_DEV_PRIM_COMM_REF].Value = device.PrimaryStation;

                if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => device.BackupStation))
                    row.Cells[CN_DEV_BACK_COMM_REF].Value = device.BackupStation;

            }

            fillingControls = (bool)ourStack.Pop();

            return true;
        }



        

        /// <summary>
        /// The user's new timeout is checked before the spin editor accepts it. The handler writes
        /// nothing to the channel itself.
        /// </summary>
        private void spinEditorTimeout_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            if (!fillingControls)
            {
                // The decimal is rounded to an int before the check. Convert.ToInt32 rounds to
                // nearest even, so 1500.5 becomes 1500 and 1501.5 becomes 1502.
                if (channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_FDL_CIFX).TmoFDLCifX, Convert.ToInt32(e.NewValue)))
                {
                    e.Cancel = false;
                }
                else
                {
                    // This reads the first entry of PropertiesWithErrors, which relies on a failed
                    // check having recorded at least one property.
                    this.velriroErrorMsg = parent.GetVelriRoErrorMessage(channel.PropertiesWithErrors[0]);
                    RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                    // Cancelling keeps the spin editor at its previous value.
                    e.Cancel = true;
                }
            }
        }

        private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (!fillingControls)
            {
                // A negative position means the selection is being cleared, and that is let
                // through without a check.
                if (e.Position >= 0)
                {
                    CHFBChannel_FDL_CIFX.BoardFDLCifX_t value;
                    // The item's display text is mapped back to the enum. Text missing from the
                    // dictionary lets the change through unvalidated.
                    if (CHFBChannel_FDL_CIFX.BoardName2EnumDictionary.TryGetValue(this.dropDownListCifBoard.Items[e.Position].Text, out value))
                    {
                        if (!((CHFBObjectBase)this.channel).ValidatePropertyValue(true, () => (this.channel as CHFBChannel_FDL_CIFX).BoardFDLCifX, value))
                        {
                            this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.channel.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                            // Cancelling keeps the previous board selected in the drop-down.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// Add Combo Box Items
        /// </summary>
        protected override void radGridViewDevices_CellEditorInitialized(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::radGridViewDevices_CellEditorInitialized", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Set previous value when beginning to edit the cell and not only when the value changes so we have eg. access to the ToString() function
        /// </summary>
        protected override void radGridViewDevices_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                // The base form runs its own begin-edit logic first.
                base.radGridViewDevices_CellBeginEdit(sender, e);
                switch (e.Column.Name)
                {
                    case CN_DEV_PRIM_FDL:
                        CHFBDevice_FDL_CIFX device = this.radGridViewDevices.CurrentRow.Tag as CHFBDevice_FDL_CIFX;
                        if (device != null)
                        {
                            
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::radGridViewDevices_CellBeginEdit!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Update the device properties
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
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::radGridViewDevices_CellEndEdit!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }



        /// <summary>
        /// This is called when user entered a value but the celleditor didnt close yet..
        /// </summary>
        protected override void radGridViewDevices_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            try
            {
                if (!fillingControls)
                {
                    // The base check runs first, even for columns this class does not handle. The
                    // name of the edited column is then found from the type of the sender, which
                    // depends on the editor in use.
                    base.radGridViewDevices_ValueChanging(sender, e);
                    string columnName = string.Empty;
                    RadCheckBoxEditor checkboxEditor = null;
                    // Each branch reads the column Name from the editor's owner cell. If the
                    // sender matches none of the five types, columnName stays empty, no case below
                    // applies and nothing is validated.
                    if (sender is RadTextBoxEditor)
                    {
                        RadTextBoxEditor editor = sender as RadTextBoxEditor;
                        GridDataCellElement cell = (editor.OwnerElement as GridDataCellElement);
                        columnName = cell.ColumnInfo.Name; // name not index, const from us
                    }
                    else if (sender is GridViewCellInfo)
                    {
                        GridViewCellInfo cell = sender as GridViewCellInfo;
                        columnName = cell.ColumnInfo.Name;
                    }
                    else if (sender is RadCheckBoxEditor)
                    {
                        checkboxEditor = sender as RadCheckBoxEditor;
                        GridCheckBoxCellElement cell = (checkboxEditor.OwnerElement as GridCheckBoxCellElement);
                        columnName = cell.ColumnInfo.Name;
                    }
                    else if (sender is RadDropDownListEditor)
                    {
                        RadDropDownListEditor editor = sender as RadDropDownListEditor;
                        GridComboBoxCellElement cell = (editor.OwnerElement as GridComboBoxCellElement);
                        columnName = cell.ColumnInfo.Name;
                    }
                    else if (sender is GridSpinEditor)
                    {
                        GridSpinEditor spinEditor = sender as GridSpinEditor;
                        GridDataCellElement cell = (spinEditor.OwnerElement as GridDataCellElement);
                        columnName = cell.ColumnInfo.Name;
                    }
                    // The device comes from the current row's Tag, which is the object set when
                    // the row was built.
                    CHFBDevice_FDL_CIFX device = this.radGridViewDevices.CurrentRow.Tag as CHFBDevice_FDL_CIFX;
                    if (device != null)
                    {
                        switch (columnName)
                        {
                            case CN_DEV_PRIM_COMM_REF:
                                // The new station value is passed as a string through
                                // Convert.ToString. A null NewValue becomes an empty string.
                                if (!device.ValidatePropertyValue(true, () => device.PrimaryStation, Convert.ToString(e.NewValue)))
                                {
                                    this.velriroErrorMsg = parent.GetVelriRoErrorMessage(device.PropertiesWithErrors[0]);
                                    RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    // A cancelled change leaves the cell's old value in the
                                    // editor.
                                    e.Cancel = true;
                                }
                                break;
                            case CN_DEV_BACK_COMM_REF:

                                if (!device.ValidatePropertyValue(true, () => device.BackupStation, Convert.ToString(e.NewValue)))
                                {
                                    this.velriroErrorMsg = parent.GetVelriRoErrorMessage(device.PropertiesWithErrors[0]);
                                    RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                                    e.Cancel = true;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // A row without an FDL CIFX device in its Tag is reported, and the value
                        // change is not cancelled.
                        string errorInfo = String.Format("Runtime error in FormChanCfg_FDL::radGridViewDevices_ValueChanging! Device object is null!");
                        logger.LogError(errorInfo);
                        DialogResult result = RadMessageBox.Show(this, errorInfo, "", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormChanCfg_FDL::radGridViewDevices_ValueChanging!", "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        // for sorting, we have to overwrite the eventhandler here
        protected override void radGridViewDevices_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            base.radGridViewDevices_SortChanged(sender, e);
        }

        protected override void radGridViewDevices_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Context-menu handling goes to the shared child-object handler rather than to
            // base.radGridViewDevices_ContextMenuOpening.
            ChildObjectGridView_ContextMenuOpening(sender, e);
        }

        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            // The FDL settings box is added after the boxes the base form lists, and only if the
            // designer has created it.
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
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer. The base form then releases its own resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.groupBoxSpecificSettings = new Telerik.WinControls.UI.RadGroupBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).BeginInit();
            this.groupBoxSpecificSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeviceList
            // 
            this.groupBoxDeviceList.Location = new System.Drawing.Point(33, 214);
            this.groupBoxDeviceList.Size = new System.Drawing.Size(921, 51);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Size = new System.Drawing.Size(921, 56);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(976, 799);
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.Location = new System.Drawing.Point(33, 275);
            this.groupBoxSymbols.Size = new System.Drawing.Size(921, 51);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
            this.splitPanel1.Size = new System.Drawing.Size(976, 336);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 336);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Location = new System.Drawing.Point(0, 340);
            this.splitPanel2.Size = new System.Drawing.Size(976, 459);
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 30);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2564103F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -96);
            // 
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(976, 843);
            // 
            // dropDownListCifBoard
            // 
            this.dropDownListCifBoard.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListCifBoard.Location = new System.Drawing.Point(315, 25);
            this.dropDownListCifBoard.Name = "dropDownListCifBoard";
            this.dropDownListCifBoard.Size = new System.Drawing.Size(99, 19);
            this.dropDownListCifBoard.TabIndex = 13;
            this.dropDownListCifBoard.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListCifBoard_SelectedIndexChanging);
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel3.Location = new System.Drawing.Point(212, 26);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(101, 17);
            this.radLabel3.TabIndex = 12;
            this.radLabel3.Text = "CIFX or NetHost:";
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
            this.spinEditorTimeout.TabIndex = 11;
            this.spinEditorTimeout.TabStop = false;
            this.spinEditorTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorTimeout_ValueChanging);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(20, 26);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 17);
            this.radLabel1.TabIndex = 10;
            this.radLabel1.Text = "Timeout:";
            // 
            // groupBoxSpecificSettings
            // 
            this.groupBoxSpecificSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSpecificSettings.Controls.Add(this.radLabel3);
            this.groupBoxSpecificSettings.Controls.Add(this.radLabel1);
            this.groupBoxSpecificSettings.Controls.Add(this.dropDownListCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.spinEditorTimeout);
            this.groupBoxSpecificSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxSpecificSettings.HeaderText = "Specific FDL Channel Settings";
            this.groupBoxSpecificSettings.Location = new System.Drawing.Point(33, 144);
            this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
            this.groupBoxSpecificSettings.Size = new System.Drawing.Size(804, 60);
            this.groupBoxSpecificSettings.TabIndex = 46;
            this.groupBoxSpecificSettings.Text = "Specific FDL Channel Settings";
            // 
            // FormChanCfg_FDL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(976, 843);
            this.Name = "FormChanCfg_FDL";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormChanCfg_FDL";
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
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
            this.groupBoxSpecificSettings.ResumeLayout(false);
            this.groupBoxSpecificSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
