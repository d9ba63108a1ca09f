using IxroTra;
using JalvaDex.DeviceForms;
using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace JalvaDex
{
    /// <summary>
    /// Configuration form for a fieldbus device. It adds a read-only cifX channel field, a byte
    /// order column in the data block grid, and fieldbus statistics.
    /// </summary>
    public class CHFBFormDevCfg_Fieldbus : CHFBFormDevCfg_Phys
    {
        private System.ComponentModel.IContainer components = null;

        private const string    CN_DB_BYTE_ORDER    = "ByteOrder";
        private const string    HT_DB_BYTE_ORDER    = "Byte Order";

        private GridViewComboBoxColumn  gridViewComboBoxColumnByteOrder;
        private RadLabel                lblPrimCIFXChannel;
        private RadTextBox              textBoxCifxChannel;
        private CHFBUserControlDevStat_Fieldbus userControlDevStat_Fieldbus;

        /// <summary>
        /// Constructor without a parent form; no help topics are registered.
        /// </summary>
        public CHFBFormDevCfg_Fieldbus()
        {
            InitializeComponent();
        }

        public CHFBFormDevCfg_Fieldbus(ICSUserinterface.CICSFormMain parent)
            : base(parent)
        {
            InitializeComponent();
            // Labels and inputs share one help key, so either control opens the same topic.
            ICSForms.CHelpHandler.AddHelpContainerControl(gbBackDevSettings, "Device_Fieldbus");
            ICSForms.CHelpHandler.AddHelpControls("Device_Fieldbus", new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, string>()
            {
                { textBoxCifxChannel,    "CIFX_CHANNEL" },
                { lblPrimCIFXChannel,    "CIFX_CHANNEL" },
                { txtPrimTimeout,        "TIMEOUT"      },
                { lblPrimTimeout,        "TIMEOUT"      },
                { spinEditorPrimRetries, "RETRIES"      },
                { lblPrimRetries,        "RETRIES"      },
                { txtPrimDelay,          "DELAY"        },
                { lblPrimDelay,          "DELAY"        },
            });
        }

        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(deviceID, objectTreeViewNode, null);
                // Saves the caller's initialization flag so nested calls restore it instead of
                // clearing it. The pop in finally restores it even when an exception is logged.
                ourStack.Push(initialization);
                initialization = true;
                textBoxCifxChannel.Text = (device as CHFBDeviceFieldBus).CifxChannel.ToString();
                // Rate values show two decimals, for example 1.5 is shown as "1.50".
                gridViewDecimalColumnPrimaryRate.DecimalPlaces = 2;
                gridViewDecimalColumnPrimaryRate.FormatString  = "{0:N2}";
                // The channel handler is only subscribed when a device and channel exist.
                if (device != null && device.Channel != null)
                {
                    (device.Channel as ICSDrvClassLibrary.CICSDrvObjectBase).PropertyValueChanged += Channel_PropertyValueChanged;
                }
            }
            catch (Exception ex)
            {
                ICSUserinterface.CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERRORR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                // Must stay paired with the push above, or the stack and the flag drift apart.
                initialization = (bool)ourStack.Pop();
            }
        }

        public override void ProcessStatisticsObject(ICSDrvClassLibrary.CICSDrvObjectBase solneniaDevObject, ICSUserinterface.CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            // Statistics are passed on unchanged to the fieldbus statistics control.
            userControlDevStat_Fieldbus.ProcessStatisticsObject(solneniaDevObject, requestType);
        }


        protected override void AddSpecificColumnsToGridView()
        {
            base.AddSpecificColumnsToGridView();
            gridViewComboBoxColumnByteOrder           = new GridViewComboBoxColumn();
            gridViewComboBoxColumnByteOrder.HeaderText = HT_DB_BYTE_ORDER;
            gridViewComboBoxColumnByteOrder.Name       = CN_DB_BYTE_ORDER;
            gridViewComboBoxColumnByteOrder.Width      = 60;
            gridViewDataBlocks.MasterTemplate.Columns.Add(gridViewComboBoxColumnByteOrder);
            // IEC and IEC_App address syntaxes lock the data type column.
            // Channel_PropertyValueChanged applies the same rule again whenever the channel
            // changes, in both directions.
            if ((((device.Channel) as ICSDrvClassLibrary.CICSDrvChannelPhys).IOAddrSyntaxFlag == ICSDrvClassLibrary.CICSDrvChannelPhys.EIoAddrSyntaxFlags_t.IEC)    ||
                (((device.Channel) as ICSDrvClassLibrary.CICSDrvChannelPhys).IOAddrSyntaxFlag == ICSDrvClassLibrary.CICSDrvChannelPhys.EIoAddrSyntaxFlags_t.IEC_App))
            {
                gridViewComboBoxColumnDataType.ReadOnly = true;
            }
            // Places the byte order column in the first row of the second column group. This
            // expects the base to have built at least two groups.
            ColumnNameCollection columnNames                                     = columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames;
            columnNames.Add(gridViewDataBlocks.Columns[CN_DB_BYTE_ORDER].Name);
            gridViewDataBlocks.Columns[CN_DB_BYTE_ORDER].WrapText                = true;
        }

        protected override void SetSpecificDataBlockProperties(GridViewRowInfo dataBlockRow, ICSDrvClassLibrary.CICSDrvObjectBase dataBlock)
        {
            try
            {
                base.SetSpecificDataBlockProperties(dataBlockRow, dataBlock);
                ourStack.Push(initialization);
                initialization = true;
                if (dataBlock is CHFBDataBlockFieldBus)
                {
                    string byteOrderText = string.Empty;
                    // Reverse lookup from flag to display name. A flag with no name leaves the
                    // cell as it was.
                    if (CHFBDataBlockFieldBus.ByteOrder_Name2FlagDictionary.TryGetKey((dataBlock as CHFBDataBlockFieldBus).ByteOrderFlag, out byteOrderText))
                    {
                        dataBlockRow.Cells[CN_DB_BYTE_ORDER].Value = byteOrderText;
                    }
                }
            }
            catch (Exception ex)
            {
                ICSUserinterface.CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERRORR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                initialization = (bool)ourStack.Pop();
            }
        }

        protected override void gridViewDataBlocks_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            try
            {
                base.gridViewDataBlocks_CellEditorInitialized(sender, e);
                switch (e.Column.Name)
                {
                    // The byte order column reuses the base drop-down setup. Its items are filled
                    // in gridViewDataBlocks_CellBeginEdit.
                    case CN_DB_BYTE_ORDER :
                        base.InitializeGridViewDropDown(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                ICSUserinterface.CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERRORR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex);
            }
        }

        protected override void gridViewDataBlocks_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                base.gridViewDataBlocks_CellBeginEdit(sender, e);
                // Only drop-down editors are filled here; other editors keep the base behaviour.
                if (gridViewDataBlocks.ActiveEditor is RadDropDownListEditor)
                {
                    CHFBDataBlockFieldBus dataBlock = gridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockFieldBus;
                    if (dataBlock != null)
                    {
                        RadDropDownListEditor           ddListEditor   = (gridViewDataBlocks.ActiveEditor) as RadDropDownListEditor;
                        RadDropDownListEditorElement    ddListElement  = (ddListEditor.EditorElement) as RadDropDownListEditorElement;
                        switch (e.Column.Name)
                        {
                            case CN_DB_BYTE_ORDER :
                                string currentByteOrder = string.Empty;
                                // Without a device and channel the list stays empty, and the
                                // selection is set to an empty string.
                                if ((dataBlock.Device != null) && (dataBlock.Device.Channel != null))
                                {
                                    foreach (System.Collections.Generic.KeyValuePair<string, CHFBDataBlockFieldBus.EByteOrderFlags_t> kp in CHFBDataBlockFieldBus.ByteOrder_Name2FlagDictionary)
                                    {
                                        RadListDataItem item = new RadListDataItem();
                                        item.Text            = kp.Key;
                                        // The tag holds the flag's integer value, while the
                                        // selection is made by name.
                                        item.Tag             = (int)kp.Value;
                                        ddListElement.Items.Add(item);
                                        if (dataBlock.ByteOrderFlag == kp.Value)
                                        {
                                            currentByteOrder = kp.Key;
                                        }
                                    }
                                }
                                ddListElement.SelectedValue = currentByteOrder;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ICSUserinterface.CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERRORR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex);
            }
        }

        protected override void gridViewDataBlocks_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            try
            {
                base.gridViewDataBlocks_SelectedIndexChanging(sender, e);
                // Nothing is validated until the editor has a selected item.
                if ((sender as RadDropDownListEditorElement).SelectedItem != null)
                {
                    CHFBDataBlockFieldBus dataBlock = gridViewDataBlocks.CurrentRow.Tag as CHFBDataBlockFieldBus;
                    if (dataBlock != null)
                    {
                        // A negative position means no target item, so nothing is checked.
                        if (e.Position >= 0)
                        {
                            switch (gridViewDataBlocks.CurrentCell.ColumnInfo.Name)
                            {
                                case CN_DB_BYTE_ORDER:
                                    CHFBDataBlockFieldBus.EByteOrderFlags_t byteOrder;
                                    // Turns the target item's text into a name flag and then into
                                    // the numeric byte order, because validation is keyed on
                                    // ByteOrderNum. If either lookup fails, the change goes
                                    // through without validation.
                                    if (CHFBDataBlockFieldBus.ByteOrder_Name2FlagDictionary.TryGetValue((sender as RadDropDownListEditorElement).Items[e.Position].Text, out byteOrder))
                                    {
                                        CHFBDataBlockFieldBus.EByteOrderNum_t byteOrderValueNum;
                                        if (CHFBDataBlockFieldBus.ByteOrder_Num2FlagDictionary.TryGetKey(byteOrder, out byteOrderValueNum))
                                        {
                                            // Checks the proposed value against the data block's
                                            // rules before the selection moves. On failure the
                                            // errors are shown and the change is cancelled, so the
                                            // editor keeps its old byte order.
                                            if (!dataBlock.ValidatePropertyValue(true, () => dataBlock.ByteOrderNum, byteOrderValueNum))
                                            {
                                                parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                                e.Cancel = true;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Reached when the current row's tag is not a fieldbus data block. Only a
                        // generic error is logged.
                        string errorMsg = ICSErrorLogger.CErrorLogger.GetGenericError(true);
                        ICSErrorLogger.CErrorLogger.LogError(errorMsg);
                        ICSUserinterface.CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERRORR, errorMsg, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancels the edit so a half-applied selection is not committed after an
                // exception.
                gridViewDataBlocks.CancelEdit();
                ICSUserinterface.CICSFormMain.Write2LogViewer(ICSErrorLogger.LOG_ENTRY_TYPES.ERRORR, ICSErrorLogger.CErrorLogger.GetGenericError(true), ex);
            }
        }

        protected override bool Device_PropertyValueChanged(object sender, ICSDrvClassLibrary.CPropertyValueChangedEventArgs e)
        {
            // Handles the cifX channel only when the base did not claim the change. Both paths
            // return true.
            if (!base.Device_PropertyValueChanged(sender, e))
            {
                ourStack.Push(initialization);
                initialization = true;
                // The lambda gives the property name without a string literal, so a rename stays
                // in step.
                if (e.Property.Name == ICSDrvClassLibrary.CICSDrvObjectBase.GetPropertyName(() => (device as CHFBDeviceFieldBus).CifxChannel))
                {
                    textBoxCifxChannel.Text = (device as CHFBDeviceFieldBus).CifxChannel.ToString();
                }
                initialization = (bool)ourStack.Pop();
                return true;
            }
            return true;
        }

        protected override bool DataBlock_PropertyValueChanged(object sender, ICSDrvClassLibrary.CPropertyValueChangedEventArgs e)
        {
            // Starts as true. It becomes false only when the base did not handle the change and
            // the property is not ByteOrderNum. A block with no row in the grid also returns true.
            bool propertyError = true;
            ourStack.Push(initialization);
            initialization = true;
            CHFBDataBlockFieldBus dataBlock = parent.GetObjectByID(e.ObjectID) as CHFBDataBlockFieldBus;
            GridViewRowInfo dataBlockRow      = null;
            foreach (GridViewRowInfo dbRow in gridViewDataBlocks.Rows)
            {
                // Matches rows by reference to the block object held in the row's Tag.
                if ((dbRow.Tag as CHFBDataBlockFieldBus) == dataBlock)
                {
                    dataBlockRow = dbRow;
                    break;
                }
            }
            if (dataBlockRow != null)
            {
                if (!base.DataBlock_PropertyValueChanged(sender, e))
                {
                    if (e.Property.Name == ICSDrvClassLibrary.CICSDrvObjectBase.GetPropertyName(() => dataBlock.ByteOrderNum))
                    {
                        CHFBDataBlockFieldBus.EByteOrderFlags_t byteOrderValueFlag = dataBlock.ByteOrderFlag;
                        string byteOrderText = string.Empty;
                        if (CHFBDataBlockFieldBus.ByteOrder_Name2FlagDictionary.TryGetKey(byteOrderValueFlag, out byteOrderText))
                        {
                            dataBlockRow.Cells[CN_DB_BYTE_ORDER].Value = byteOrderText;
                        }
                    }
                    else
                    {
                        propertyError = false;
                    }
                }
            }
            initialization = (bool)ourStack.Pop();
            return propertyError;
        }

        /// <summary>
        /// Always returns false. Its only work is to re-apply the read-only rule for the data type
        /// column.
        /// </summary>
        protected bool Channel_PropertyValueChanged(object sender, ICSDrvClassLibrary.CPropertyValueChangedEventArgs e)
        {
            bool propertyError = false;
            ourStack.Push(initialization);
            initialization = true;
            if ((((device.Channel) as ICSDrvClassLibrary.CICSDrvChannelPhys).IOAddrSyntaxFlag == ICSDrvClassLibrary.CICSDrvChannelPhys.EIoAddrSyntaxFlags_t.IEC)    ||
                (((device.Channel) as ICSDrvClassLibrary.CICSDrvChannelPhys).IOAddrSyntaxFlag == ICSDrvClassLibrary.CICSDrvChannelPhys.EIoAddrSyntaxFlags_t.IEC_App))
            {
                gridViewComboBoxColumnDataType.ReadOnly = true;
            }
            else
            {
                gridViewComboBoxColumnDataType.ReadOnly = false;
            }
            initialization = (bool)ourStack.Pop();
            return propertyError;
        }

        /// <summary>
        /// This device type has no backup panel, and its backup settings group is hidden, so
        /// callers get null.
        /// </summary>
        public override RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            get { return null; }
        }

        /// <summary>
        /// Removes the handler added in Initialize. Otherwise the channel keeps calling into this
        /// closed form.
        /// </summary>
        private void CHFBFormDevCfg_Fieldbus_FormClosed(object sender, FormClosedEventArgs e)
        {
            (device.Channel as ICSDrvClassLibrary.CICSDrvObjectBase).PropertyValueChanged -= Channel_PropertyValueChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPrimCIFXChannel = new Telerik.WinControls.UI.RadLabel();
            this.textBoxCifxChannel = new Telerik.WinControls.UI.RadTextBox();
            this.userControlDevStat_Fieldbus = new JalvaDex.DeviceForms.CHFBUserControlDevStat_Fieldbus();
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).BeginInit();
            this.gbSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPrimDevSettings)).BeginInit();
            this.gbPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackDevSettings)).BeginInit();
            this.gbBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataBlockList)).BeginInit();
            this.gbDataBlockList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBackupDevice)).BeginInit();
            this.collapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCIFXChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCifxChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSymbols
            // 
            this.gbSymbols.Location = new System.Drawing.Point(34, 280);
            // 
            // collapsiblePanelSymbols.PanelContainer
            // 
            this.collapsiblePanelSymbols.PanelContainer.Location = new System.Drawing.Point(1, 1);
            this.collapsiblePanelSymbols.PanelContainer.Size = new System.Drawing.Size(0, 0);
            // 
            // gbPrimDevSettings
            // 
            this.gbPrimDevSettings.Controls.Add(this.textBoxCifxChannel);
            this.gbPrimDevSettings.Controls.Add(this.lblPrimCIFXChannel);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimRetries, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimDelay, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.txtPrimDelay, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.txtPrimTimeout, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimTimeout, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimRetries, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.lblPrimCIFXChannel, 0);
            this.gbPrimDevSettings.Controls.SetChildIndex(this.textBoxCifxChannel, 0);
            // 
            // gbBackDevSettings
            // 
            this.gbBackDevSettings.Location = new System.Drawing.Point(34, 341);
            this.gbBackDevSettings.Size = new System.Drawing.Size(805, 56);
            this.gbBackDevSettings.Visible = false;
            // 
            // gbDataBlockList
            // 
            this.gbDataBlockList.Location = new System.Drawing.Point(34, 219);
            // 
            // gbStatistics
            // 
            this.gbStatistics.Size = new System.Drawing.Size(813, 53);
            // 
            // collapsiblePanelDataBlocks.PanelContainer
            // 
            this.collapsiblePanelDataBlocks.PanelContainer.Location = new System.Drawing.Point(1, 1);
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 795, 307);
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlDevStat_Fieldbus);
            this.collapsiblePanelStatistics.PanelContainer.Location = new System.Drawing.Point(1, 1);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(787, 0);
            this.collapsiblePanelStatistics.Size = new System.Drawing.Size(795, 21);
            // 
            // splitContainer
            // 
            this.splitContainer.Size = new System.Drawing.Size(912, 818);
            // 
            // collapsiblePanelBackupDevice
            // 
            this.collapsiblePanelBackupDevice.Location = new System.Drawing.Point(40, 397);
            this.collapsiblePanelBackupDevice.OwnerBoundsCache = new System.Drawing.Rectangle(40, 397, 768, 130);
            // 
            // collapsiblePanelBackupDevice.PanelContainer
            // 
            this.collapsiblePanelBackupDevice.PanelContainer.Location = new System.Drawing.Point(1, 1);
            this.collapsiblePanelBackupDevice.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelBackupDevice.Visible = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Size = new System.Drawing.Size(912, 426);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 426);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -110);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Location = new System.Drawing.Point(0, 430);
            this.splitPanel2.Size = new System.Drawing.Size(912, 388);
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 151);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1983471F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 110);
            // 
            // pnlBase
            // 
            this.pnlBase.Size = new System.Drawing.Size(912, 818);
            // 
            // lblPrimCIFXChannel
            // 
            this.lblPrimCIFXChannel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimCIFXChannel.Location = new System.Drawing.Point(13, 26);
            this.lblPrimCIFXChannel.Name = "lblPrimCIFXChannel";
            this.lblPrimCIFXChannel.Size = new System.Drawing.Size(80, 17);
            this.lblPrimCIFXChannel.TabIndex = 57;
            this.lblPrimCIFXChannel.Text = "cifX Channel:";
            // 
            // textBoxCifxChannel
            // 
            this.textBoxCifxChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCifxChannel.Location = new System.Drawing.Point(98, 24);
            this.textBoxCifxChannel.Name = "textBoxCifxChannel";
            this.textBoxCifxChannel.ReadOnly = true;
            this.textBoxCifxChannel.Size = new System.Drawing.Size(70, 19);
            this.textBoxCifxChannel.TabIndex = 58;
            // 
            // userControlDevStat_Fieldbus
            // 
            this.userControlDevStat_Fieldbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlDevStat_Fieldbus.Location = new System.Drawing.Point(0, 0);
            this.userControlDevStat_Fieldbus.Name = "userControlDevStat_Fieldbus";
            this.userControlDevStat_Fieldbus.Size = new System.Drawing.Size(787, 0);
            this.userControlDevStat_Fieldbus.TabIndex = 0;
            // 
            // CHFBFormDevCfg_Fieldbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 818);
            this.Name = "CHFBFormDevCfg_Fieldbus";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDevCfg_Fieldbus";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CHFBFormDevCfg_Fieldbus_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).EndInit();
            this.gbSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPrimDevSettings)).EndInit();
            this.gbPrimDevSettings.ResumeLayout(false);
            this.gbPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackDevSettings)).EndInit();
            this.gbBackDevSettings.ResumeLayout(false);
            this.gbBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDataBlockList)).EndInit();
            this.gbDataBlockList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbBackupEnabled)).EndInit();
            this.collapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelBackupDevice.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBackupDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCIFXChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCifxChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
