using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.Layout;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Localization;

using ICSUserinterface;
using ICSErrorLogger;
using ICSDrvClassLibrary;
using IxroTra;
using ICSForms;
using JalvaDex.Properties;
using ICSUserinterface.BaseForms;
using JalvaDex.DeviceForms;
using JalvaDex.DBLoad;

namespace JalvaDex
{
    /// <summary>
    /// Configuration form for FMS devices. It adds primary and backup communication references,
    /// Object and FMS_Write data block columns and FMS statistics to the physical device form.
    /// </summary>
    public class CHFBFormDevCfg_FMS : CHFBFormDevCfg_Phys
    {
        /// <summary>
        /// These names serve as the grid column names, the cell keys used below and the entries in
        /// the column group row.
        /// </summary>
        const string CN_DB_OB_NUMBER = "Object";
        const string CN_DB_FMS_WRITE = "FMS_Write";

        GridViewDecimalColumn gridViewDecimalColumnOB_Number;
        GridViewCheckBoxColumn gridViewCheckBoxColumn_FMSWrite;

        System.ComponentModel.IContainer components = null;
        RadSeparator radSeparator3;
        private RadSpinEditor spinEditorPrimCommRef;
        private RadLabel lblPrimCommRef;
        private RadSpinEditor spinEditorBackCommRef;
        private RadLabel lblBackCommRef;
        private CHFBUserControlDevStat_FMS userControlDevStat_FMS;

        public CHFBFormDevCfg_FMS()
        {
            // Builds the controls only, with no parent and no help registrations.
            InitializeComponent();
        }

        public CHFBFormDevCfg_FMS(CICSFormMain parent)
            : base(parent)
        {
            InitializeComponent();

            // Each label shares its editor's help key, so both open the same topic.
            CHelpHandler.AddHelpContainerControl(gbPrimDevSettings, "Device_FMS");
            CHelpHandler.AddHelpControls("Device_FMS", new Dictionary<Control, string> {
                { spinEditorPrimCommRef, "PRIM_COMM_REF" },
                { lblPrimCommRef, "PRIM_COMM_REF" },
                { txtPrimTimeout, "PRIM_TIMEOUT" },
                { lblPrimTimeout, "PRIM_TIMEOUT" },
                { spinEditorPrimRetries, "PRIM_RETRIES" },
                { lblPrimRetries, "PRIM_RETRIES" },
                { txtPrimDelay, "PRIM_DELAY" },
                { lblPrimDelay, "PRIM_DELAY" },
            });

            CHelpHandler.AddHelpContainerControl(gbBackDevSettings, "Device_FMS");
            CHelpHandler.AddHelpControls("Device_FMS", new Dictionary<Control, string> {
                { cbBackupEnabled, "BACK_DEVICE_ENABLED" },
                { spinEditorBackCommRef, "BACK_COMM_REF" },
                { lblBackCommRef, "BACK_COMM_REF" },
                { txtBackTimeout, "BACK_TIMEOUT" },
                { lblBackTimeout, "BACK_TIMEOUT" },
                { spinEditorBackRetries, "BACK_RETRIES" },
                { lblBackRetries, "BACK_RETRIES" },
                { txtBackDelay, "BACK_DELAY" },
                { lblBackDelay, "BACK_DELAY" },
            });
        }

        private void FormDevCfg_FMS_Load(object sender, EventArgs e)
        {
        }

        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(deviceID, objectTreeViewNode, collapsiblePanelBackupDevice);
                // Setting control values raises their ValueChanging handlers, which skip
                // validation while the flag is set. The old value is pushed rather than reset to
                // false, so a caller that is already initializing stays so after the pop in
                // finally.
                ourStack.Push(initialization);
                initialization = true;

                txtBackDelay.Text = device.BackupDelay;
                spinEditorBackRetries.Value = device.BackupRetries;
                txtBackTimeout.Text = device.BackupReplyTimeout;

                spinEditorPrimCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).PrimaryCommRef);

                // Replaces the channel with the FMS type, reusing the existing driver object and
                // handle. This runs after the primary reference is read, so an exception there
                // skips it.
                if (!(device.Channel is CHFBChannel_FMS_CIF_50))
                {
                    device.Channel = new CHFBChannel_FMS_CIF_50(device.Channel.DrvObject as CHFBDrv, device.Channel.Handle);
                }

                // Both strings mean there is no backup reference and show as 0. "None" would make
                // Convert.ToDecimal throw and end the method through the catch.
                if (((CHFBDevice_FMS_CIF50)device).BackupCommRef == "None" || ((CHFBDevice_FMS_CIF50)device).BackupCommRef == "-1")
                {
                    spinEditorBackCommRef.Value = 0;
                }
                else
                {
                    spinEditorBackCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).BackupCommRef);
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(), ex);
            }
            finally
            {
                initialization = ourStack.Pop();
            }
        }

        protected override void AddSpecificColumnsToGridView()
        {
            base.AddSpecificColumnsToGridView();

            gridViewCheckBoxColumn_FMSWrite = new GridViewCheckBoxColumn();
            gridViewCheckBoxColumn_FMSWrite.Name = CN_DB_FMS_WRITE;
            gridViewCheckBoxColumn_FMSWrite.Width = 40;
            gridViewCheckBoxColumn_FMSWrite.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewCheckBoxColumn_FMSWrite.HeaderText = Strings.FMSWrite_HeaderText;
            gridViewCheckBoxColumn_FMSWrite.WrapText = true;

            gridViewDecimalColumnOB_Number = new GridViewDecimalColumn();
            gridViewDecimalColumnOB_Number.Name = CN_DB_OB_NUMBER;
            gridViewDecimalColumnOB_Number.Width = 60;
            gridViewDecimalColumnOB_Number.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // Object numbers are whole numbers from 2 to 65535.
            gridViewDecimalColumnOB_Number.Minimum = 2;
            gridViewDecimalColumnOB_Number.Maximum = 65535;
            gridViewDecimalColumnOB_Number.DecimalPlaces = 0;
            gridViewDecimalColumnOB_Number.HeaderText = Strings.FMSObject_HeaderText;
            gridViewDecimalColumnOB_Number.WrapText = true;

            // Each insert at index 1 pushes the column inserted before it to the right, so the
            // grid ends with FMS_Write at 1 and Object at 2.
            gridViewDataBlocks.MasterTemplate.Columns.Insert(1, gridViewDecimalColumnOB_Number);
            gridViewDataBlocks.MasterTemplate.Columns.Insert(1, gridViewCheckBoxColumn_FMSWrite);

            var columnNames = columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames;
            // In the group row the inserts run the other way, so Object ends at 1 and FMS_Write at
            // 2 of the first row of group 1.
            columnNames.Insert(1, gridViewDataBlocks.Columns[CN_DB_FMS_WRITE].Name);
            columnNames.Insert(1, gridViewDataBlocks.Columns[CN_DB_OB_NUMBER].Name);

            // The start index cannot be edited on this form, while the data type can.
            gridViewDecimalColumnStartIndex.ReadOnly = true;
            gridViewComboBoxColumnDataType.ReadOnly = false;
        }

        protected override bool Device_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // The base handles its own properties first. Past that, this method returns true even
            // for properties it does not match.
            if (base.Device_PropertyValueChanged(sender, e))
                return true;

            // Suppresses spinner validation while the model value is mirrored into the control.
            ourStack.Push(initialization);
            initialization = true;

            if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => (device as CHFBDevice_FMS_CIF50).PrimaryCommRef)) spinEditorPrimCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).PrimaryCommRef);
            else if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => (device as CHFBDevice_FMS_CIF50).BackupCommRef)) spinEditorBackCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).BackupCommRef);

            initialization = ourStack.Pop();
            return true;
        }

        public override RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            get { return collapsiblePanelBackupDevice; }
        }

        private void spinEditorPrimCommRef_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Changes made while initializing skip validation.
            if (initialization == false)
            {
                base.GetCurrentObject();

                if (device != null)
                {
                    // A rejected value cancels the change, so the spinner keeps its previous
                    // value. Without a device the change is not validated.
                    if (device.ValidatePropertyValue(true, () => (device as CHFBDevice_FMS_CIF50).PrimaryCommRef, e.NewValue.ToString()) == false)
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }

        public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDevObject, CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            // Only statistics requests reach the statistics control; other request types are
            // dropped.
            if (requestType == CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.Statistics)
            {
                userControlDevStat_FMS.ProcessStatisticsObject(solneniaDevObject, requestType);
            }
        }

        protected override void SetSpecificDataBlockProperties(GridViewRowInfo dataBlockRow, CICSDrvObjectBase dataBlock)
        {
            try
            {
                base.SetSpecificDataBlockProperties(dataBlockRow, dataBlock);
                // The flag is pushed after the base call, so the base runs with the caller's flag.
                ourStack.Push(initialization);
                initialization = true;

                // Only FMS data blocks get the object number; other blocks keep only the base
                // properties.
                if (dataBlock is CHFBDataBlock_FMS_CIF_50)
                {
                    dataBlockRow.Cells[CN_DB_OB_NUMBER].Value = ((CHFBDataBlock_FMS_CIF_50)dataBlock).ObjectNo;
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(), ex);
            }
            finally
            {
                initialization = ourStack.Pop();
            }
        }

        protected override bool DataBlock_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            bool result = true;

            ourStack.Push(initialization);
            initialization = true;

            CHFBDataBlock_FMS_CIF_50 dataBlock = parent.GetObjectByID(e.ObjectID) as CHFBDataBlock_FMS_CIF_50;
            GridViewRowInfo dbRow = null;

            // Rows are matched by Tag reference to the block object.
            foreach (GridViewRowInfo Row in gridViewDataBlocks.Rows)
            {
                if (Row.Tag == dataBlock)
                {
                    dbRow = Row;
                    break;
                }
            }

            if (dbRow != null)
            {
                // result stays true when no row shows the block. It becomes false only if neither
                // the base nor this form matches the property.
                if (base.DataBlock_PropertyValueChanged(sender, e) == false)
                {
                    if (e.Property.Name == CHFBDataBlock_FMS_CIF_50.GetPropertyName<int>(() => dataBlock.ObjectNo)) dbRow.Cells[CN_DB_OB_NUMBER].Value = dataBlock.ObjectNo;
                    else if (e.Property.Name == CHFBDataBlock_FMS_CIF_50.GetPropertyName<short>(() => dataBlock.DataViaFMSWrite))
                    {
                        dbRow.Cells[CN_DB_FMS_WRITE].Value = dataBlock.DataViaFMSWrite;

                        // readonly if FMS write is checked
                        if (dataBlock.DataViaFMSWrite == 1)
                        {
                            dbRow.Cells["PrimRateEnab"].ReadOnly = true;
                            dbRow.Cells["PrimRate"].ReadOnly = true;
                            dbRow.Cells["SecRateEnab"].ReadOnly = true;
                            dbRow.Cells["SecRate"].ReadOnly = true;
                            dbRow.Cells["AccessTimeEnab"].ReadOnly = true;
                            dbRow.Cells["AccessTime"].ReadOnly = true;
                        }
                        else
                        {
                            dbRow.Cells["PrimRateEnab"].ReadOnly = false;
                            dbRow.Cells["PrimRate"].ReadOnly = false;
                            dbRow.Cells["SecRateEnab"].ReadOnly = false;
                            dbRow.Cells["SecRate"].ReadOnly = false;
                            dbRow.Cells["AccessTimeEnab"].ReadOnly = false;
                            dbRow.Cells["AccessTime"].ReadOnly = false;
                        }

                        gridViewDataBlocks.MasterTemplate.Refresh();
                    }
                    else result = false;
                }
            }

            initialization = ourStack.Pop();

            return result;
        }

        protected override void gridViewDataBlocks_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            try
            {
                base.gridViewDataBlocks_ValueChanging(sender, e);

                if (initialization == false)
                {
                    string columnName = CGuiUtils.GetGridViewColumnName(sender);

                    CHFBDataBlock_FMS_CIF_50 dataBlock = gridViewDataBlocks.CurrentRow.Tag as CHFBDataBlock_FMS_CIF_50;
                    if (dataBlock != null)
                    {
                        switch (columnName)
                        {
                            case CN_DB_OB_NUMBER:
                                string StartAddr = String.Empty;

                                // Only the undef and C memory areas check the object number; for
                                // other areas the new value passes unchecked.
                                if (dataBlock.MemArea == CICSDrvDataBlockPhys.EMemArea_t.undef || dataBlock.MemArea == CICSDrvDataBlockPhys.EMemArea_t.C)
                                {
                                    // The start address is built as "object.startIndex" and
                                    // validated as a whole. For example, object 10 and start index
                                    // 4 give "10.4".
                                    StartAddr = System.String.Format("{0}.{1}", Convert.ToInt32(e.NewValue), dataBlock.StartIndex);
                                    if (dataBlock.ValidatePropertyValue(true, () => dataBlock.StartAddress, StartAddr) == false)
                                    {
                                        parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        dataBlock.SetPropertyValue(() => dataBlock.ObjectNo, dataBlock.ObjectNo);
                                    }
                                }

                                break;
                            case CN_DB_FMS_WRITE:
                                // Convert.ToInt16 turns the checkbox value true into 1 and false
                                // into 0, the values DataViaFMSWrite is compared with.
                                if (dataBlock.ValidatePropertyValue(true, () => dataBlock.DataViaFMSWrite, Convert.ToInt16(e.NewValue)) == false)
                                {
                                    parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                                    e.Cancel = true;
                                }

                                break;
                        }
                    }
                    else
                    {
                        string Msg = CErrorLogger.GetGenericError();
                        CErrorLogger.LogError(Msg);
                        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, Msg, null);
                    }
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(), ex);
            }
        }

        private void spinEditorBackCommRef_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization == false)
            {
                base.GetCurrentObject();

                if (device != null)
                {
                    // A rejected value cancels the change, so the spinner keeps its previous
                    // value. Without a device the change is not validated.
                    if (device.ValidatePropertyValue(true, () => (device as CHFBDevice_FMS_CIF50).BackupCommRef, e.NewValue.ToString()) == false)
                    {
                        parent.ShowPropertyErrorMessage(device.PropertiesWithErrors);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }

        #region Windows Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDevCfg_FMS));
            radSeparator3 = new RadSeparator();
            spinEditorPrimCommRef = new RadSpinEditor();
            lblPrimCommRef = new RadLabel();
            spinEditorBackCommRef = new RadSpinEditor();
            lblBackCommRef = new RadLabel();
            userControlDevStat_FMS = new CHFBUserControlDevStat_FMS();
            ((System.ComponentModel.ISupportInitialize)(gbSymbols)).BeginInit();
            gbSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gbPrimDevSettings)).BeginInit();
            gbPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbBackDevSettings)).BeginInit();
            gbBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbDataBlockList)).BeginInit();
            gbDataBlockList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbStatistics)).BeginInit();
            gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelDataBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelStatistics)).BeginInit();
            collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
            splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelBackupDevice)).BeginInit();
            collapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel1)).BeginInit();
            splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPanel2)).BeginInit();
            splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlBase)).BeginInit();
            pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorPrimCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // collapsiblePanelSymbols.PanelContainer
            // 
            resources.ApplyResources(collapsiblePanelSymbols.PanelContainer, "collapsiblePanelSymbols.PanelContainer");
            // 
            // gbPrimDevSettings
            // 
            gbPrimDevSettings.Controls.Add(spinEditorPrimCommRef);
            gbPrimDevSettings.Controls.Add(lblPrimCommRef);
            gbPrimDevSettings.Controls.SetChildIndex(spinEditorPrimRetries, 0);
            gbPrimDevSettings.Controls.SetChildIndex(lblPrimDelay, 0);
            gbPrimDevSettings.Controls.SetChildIndex(txtPrimDelay, 0);
            gbPrimDevSettings.Controls.SetChildIndex(txtPrimTimeout, 0);
            gbPrimDevSettings.Controls.SetChildIndex(lblPrimTimeout, 0);
            gbPrimDevSettings.Controls.SetChildIndex(lblPrimRetries, 0);
            gbPrimDevSettings.Controls.SetChildIndex(lblPrimCommRef, 0);
            gbPrimDevSettings.Controls.SetChildIndex(spinEditorPrimCommRef, 0);
            // 
            // gbStatistics
            // 
            resources.ApplyResources(gbStatistics, "gbStatistics");
            // 
            // collapsiblePanelDataBlocks.PanelContainer
            // 
            resources.ApplyResources(collapsiblePanelDataBlocks.PanelContainer, "collapsiblePanelDataBlocks.PanelContainer");
            // 
            // collapsiblePanelStatistics
            // 
            collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 792, 306);
            collapsiblePanelStatistics.PanelContainer.Controls.Add(userControlDevStat_FMS);
            resources.ApplyResources(collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            resources.ApplyResources(collapsiblePanelStatistics, "collapsiblePanelStatistics");
            // 
            // splitContainer
            // 
            resources.ApplyResources(splitContainer, "splitContainer");
            // 
            // collapsiblePanelBackupDevice.PanelContainer
            // 
            collapsiblePanelBackupDevice.PanelContainer.Controls.Add(spinEditorBackCommRef);
            collapsiblePanelBackupDevice.PanelContainer.Controls.Add(lblBackCommRef);
            resources.ApplyResources(collapsiblePanelBackupDevice.PanelContainer, "collapsiblePanelBackupDevice.PanelContainer");
            // 
            // splitPanel1
            // 
            resources.ApplyResources(splitPanel1, "splitPanel1");
            splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 431);
            splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -105);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(splitPanel2, "splitPanel2");
            splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1364985F);
            splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 105);
            // 
            // pnlBase
            // 
            resources.ApplyResources(pnlBase, "pnlBase");
            // 
            // radSeparator3
            // 
            resources.ApplyResources(radSeparator3, "radSeparator3");
            radSeparator3.Name = "radSeparator3";
            radSeparator3.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // spinEditorPrimCommRef
            // 
            resources.ApplyResources(spinEditorPrimCommRef, "spinEditorPrimCommRef");
            spinEditorPrimCommRef.Maximum = new decimal(new int[] {
            126,
            0,
            0,
            0});
            spinEditorPrimCommRef.Name = "spinEditorPrimCommRef";
            spinEditorPrimCommRef.NullableValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            spinEditorPrimCommRef.TabStop = false;
            spinEditorPrimCommRef.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            spinEditorPrimCommRef.ValueChanging += new ValueChangingEventHandler(spinEditorPrimCommRef_ValueChanging);
            // 
            // lblPrimCommRef
            // 
            resources.ApplyResources(lblPrimCommRef, "lblPrimCommRef");
            lblPrimCommRef.Name = "lblPrimCommRef";
            // 
            // spinEditorBackCommRef
            // 
            resources.ApplyResources(spinEditorBackCommRef, "spinEditorBackCommRef");
            spinEditorBackCommRef.Maximum = new decimal(new int[] {
            126,
            0,
            0,
            0});
            spinEditorBackCommRef.Name = "spinEditorBackCommRef";
            spinEditorBackCommRef.NullableValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            spinEditorBackCommRef.TabStop = false;
            spinEditorBackCommRef.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            spinEditorBackCommRef.ValueChanging += new ValueChangingEventHandler(spinEditorBackCommRef_ValueChanging);
            // 
            // lblBackCommRef
            // 
            resources.ApplyResources(lblBackCommRef, "lblBackCommRef");
            lblBackCommRef.Name = "lblBackCommRef";
            // 
            // userControlDevStat_FMS
            // 
            resources.ApplyResources(userControlDevStat_FMS, "userControlDevStat_FMS");
            userControlDevStat_FMS.Name = "userControlDevStat_FMS";
            // 
            // CHFBFormDevCfg_FMS
            // 
            resources.ApplyResources(this, "$this");
            Name = "CHFBFormDevCfg_FMS";
            RootElement.ApplyShapeToControl = true;
            Load += new EventHandler(FormDevCfg_FMS_Load);
            ((System.ComponentModel.ISupportInitialize)(gbSymbols)).EndInit();
            gbSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gbPrimDevSettings)).EndInit();
            gbPrimDevSettings.ResumeLayout(false);
            gbPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gbBackDevSettings)).EndInit();
            gbBackDevSettings.ResumeLayout(false);
            gbBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gbDataBlockList)).EndInit();
            gbDataBlockList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gbStatistics)).EndInit();
            gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelDataBlocks)).EndInit();
            collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainer)).EndInit();
            splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cbBackupEnabled)).EndInit();
            collapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
            collapsiblePanelBackupDevice.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(collapsiblePanelBackupDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel1)).EndInit();
            splitPanel1.ResumeLayout(false);
            splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPanel2)).EndInit();
            splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlBase)).EndInit();
            pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorPrimCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
