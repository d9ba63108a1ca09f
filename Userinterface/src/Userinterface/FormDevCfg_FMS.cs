/*
 * Shows and edits an FMS device's primary and backup station numbers and backup link settings, on
 * top of the physical device form. Initialize and Device_PropertyValueChanged write device values
 * into the controls with fillingControls set to true. They save the flag's earlier value on
 * ourStack and restore it afterwards. The ValueChanging handlers skip validation while the flag is
 * set, so only user edits are checked. A user edit to a station number is validated against the
 * device and cancelled with an error message if rejected. Retries and delay edits go to base
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Configuration form for FMS devices. It adds primary and backup communication references
    /// to the physical device form. The data block grid shows the FMS object number in the
    /// physical form's object (DB/OB) column, and the statistics in the common statistics panel.
    /// </summary>
    public class FormDevCfg_FMS : FormDevCfg_Phys
    {
        /// <summary>
        /// Names of the physical form's grid columns whose edit state this form sets.
        /// </summary>
        const string CN_DB_START_INDEX = "StartIndex";
        const string CN_DB_DATA_TYPE = "DataType";

        System.ComponentModel.IContainer components = null;
        RadSeparator radSeparator3;
        /// <summary>
        /// Maximum 126, starting value 2, set in the designer code.
        /// </summary>
        private RadSpinEditor spinEditorPrimCommRef;
        private RadLabel lblPrimCommRef;
        private RadSpinEditor spinEditorBackCommRef;
        private RadLabel lblBackCommRef;
        // The backup device panel with its timeout, retries and delay settings.
        private RadCollapsiblePanel radCollapsiblePanelBackupDevice;
        private RadTextBox textBoxBackDelay;
        /// <summary>
        /// Read-only in the designer code, so it only shows the device's BackupReplyTimeout.
        /// </summary>
        private RadTextBox textBoxBackTimeout;
        /// <summary>
        /// Limited to 0..10 by the designer Maximum; its edits are checked by the base retries
        /// handler.
        /// </summary>
        private RadSpinEditor spinEditorBackRetries;
        private RadLabel lblBackTimeout;
        private RadLabel lblBackRetries;
        private RadLabel lblBackDelay;

        public FormDevCfg_FMS()
        {
            // Builds the controls only, with no parent and no logger.
            InitializeComponent();
        }

        /// <summary>
        /// The logger given here is the one Initialize uses to record exceptions.
        /// </summary>
        public FormDevCfg_FMS(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in the designer code; it does nothing.
        /// </summary>
        private void FormDevCfg_FMS_Load(object sender, EventArgs e)
        {
        }

        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                // The base setup runs first, so the grid columns and device read below are those
                // of the node being shown.
                base.Initialize(deviceID, objectTreeViewNode, radCollapsiblePanelBackupDevice);
                // Saving the old flag value lets nested fills restore it; the finally block pops
                // even after an exception, keeping ourStack balanced.
                ourStack.Push(fillingControls);
                fillingControls = true;

                // The start index cannot be edited on this form, while the data type can. The
                // physical form rebuilds its columns in every Initialize, so this follows it.
                radGridViewDataBlocks.Columns[CN_DB_START_INDEX].ReadOnly = true;
                radGridViewDataBlocks.Columns[CN_DB_DATA_TYPE].ReadOnly = false;

                textBoxBackDelay.Text = device.BackupDelay;
                spinEditorBackRetries.Value = device.BackupRetries;
                textBoxBackTimeout.Text = device.BackupReplyTimeout;

                // The cast throws if device is not a CHFBDevice_FMS_CIF50, and Convert.ToDecimal
                // throws on non-numeric text; both land in the catch below.
                spinEditorPrimCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).PrimaryStation);

                if (!(device.Channel is CHFBChannel_FMS_CIF_50))
                {
                    // A new FMS channel is built from the old channel's driver object and handle;
                    // the as-cast passes null if DrvObject is not a CHFBDrv.
                    device.Channel = new CHFBChannel_FMS_CIF_50(device.Channel.DrvObject as CHFBDrv, device.Channel.Handle);
                }

                // "None" and "-1" both show as 0, so a BackupStation of "-1" displays 0 while "5"
                // displays 5.
                if (((CHFBDevice_FMS_CIF50)device).BackupStation == "None" || ((CHFBDevice_FMS_CIF50)device).BackupStation == "-1")
                {
                    spinEditorBackCommRef.Value = 0;
                }
                else
                {
                    spinEditorBackCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).BackupStation);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown, and the form stays open with whatever controls were
                // already filled.
                logger.LogException(ex);

                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_FMS::Initialize", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                fillingControls = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// Returns true when the base form handled the change; otherwise this form claims it, even
        /// if no property below matched.
        /// </summary>
        protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            if (base.Device_PropertyValueChanged(sender, e))
                return true;

            ourStack.Push(fillingControls);
            fillingControls = true;

            // Property names come from GetPropertyName with a lambda, so each branch compares
            // against the member's current name.
            if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => (device as CHFBDevice_FMS_CIF50).PrimaryStation)) spinEditorPrimCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).PrimaryStation);
            else if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => (device as CHFBDevice_FMS_CIF50).BackupStation)) spinEditorBackCommRef.Value = Convert.ToDecimal(((CHFBDevice_FMS_CIF50)device).BackupStation);
            // The backup settings of the backup device panel this form owns.
            else if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => device.BackupReplyTimeout)) textBoxBackTimeout.Text = device.BackupReplyTimeout;
            else if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => device.BackupDelay)) textBoxBackDelay.Text = device.BackupDelay;
            else if (e.Property.Name == CHFBDevice_FMS_CIF50.GetPropertyName(() => device.BackupRetries)) spinEditorBackRetries.Value = device.BackupRetries;

            fillingControls = (bool)ourStack.Pop();
            return true;
        }

        /// <summary>
        /// Hands the base form this form's own backup panel.
        /// </summary>
        public override RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            get { return radCollapsiblePanelBackupDevice; }
        }

        private void spinEditorPrimCommRef_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (fillingControls == false)
            {
                // Refreshes device from the current object before validating, so the check runs
                // against the node being edited.
                base.GetCurrentObject();

                if (device != null)
                {
                    // The new value is passed as text, so 7 is checked as "7"; a rejection cancels
                    // the spin step and the old value stays.
                    if (device.ValidatePropertyValue(true, () => (device as CHFBDevice_FMS_CIF50).PrimaryStation, e.NewValue.ToString()) == false)
                    {
                        ShowPropertyErrorMessage();
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }

        private void spinEditorBackCommRef_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (fillingControls == false)
            {
                base.GetCurrentObject();

                // With no current device, e.Cancel is left unchanged and the spin editor accepts
                // the value without a check.
                if (device != null)
                {
                    if (device.ValidatePropertyValue(true, () => (device as CHFBDevice_FMS_CIF50).BackupStation, e.NewValue.ToString()) == false)
                    {
                        ShowPropertyErrorMessage();
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
            }
        }

        private void spinEditorBackRetries_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Retries validation is shared with other device forms through the base handler.
            base.Base_spinEditorBackRetries_ValueChanging(sender, e);
        }

        private void textBoxBackDelay_Validating(object sender, CancelEventArgs e)
        {
            // The delay box allows at most four characters, set in the designer code; the base
            // handler decides whether the text is accepted.
            base.Base_textBoxBackDelay_Validating(sender, e);
        }

        /// <summary>
        /// Shows the driver's text for the first property it rejected.
        /// </summary>
        private void ShowPropertyErrorMessage()
        {
            // If the device recorded no failed property, the edit is still cancelled but no
            // message appears.
            if (device.PropertiesWithErrors.Count > 0)
            {
                this.velriroErrorMsg = parent.GetVelriRoErrorMessage(device.PropertiesWithErrors[0]);
                RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        #region Windows Designer generated code
        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            radSeparator3 = new RadSeparator();
            spinEditorPrimCommRef = new RadSpinEditor();
            lblPrimCommRef = new RadLabel();
            spinEditorBackCommRef = new RadSpinEditor();
            lblBackCommRef = new RadLabel();
            radCollapsiblePanelBackupDevice = new RadCollapsiblePanel();
            textBoxBackDelay = new RadTextBox();
            textBoxBackTimeout = new RadTextBox();
            spinEditorBackRetries = new RadSpinEditor();
            lblBackTimeout = new RadLabel();
            lblBackRetries = new RadLabel();
            lblBackDelay = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(groupBoxSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBoxPrimDevSettings)).BeginInit();
            groupBoxPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBoxBackDevSettings)).BeginInit();
            groupBoxBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBoxDataBlockList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBoxStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radSplitContainer1)).BeginInit();
            radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkBoxBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radCollapsiblePanelBackupDevice)).BeginInit();
            radCollapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
            radCollapsiblePanelBackupDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textBoxBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textBoxBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel1)).BeginInit();
            splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPanel2)).BeginInit();
            splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BasePanel)).BeginInit();
            BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorPrimCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblPrimCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // groupBoxPrimDevSettings
            // 
            groupBoxPrimDevSettings.Controls.Add(spinEditorPrimCommRef);
            groupBoxPrimDevSettings.Controls.Add(lblPrimCommRef);
            groupBoxPrimDevSettings.Controls.SetChildIndex(lblPrimCommRef, 0);
            groupBoxPrimDevSettings.Controls.SetChildIndex(spinEditorPrimCommRef, 0);
            // 
            // groupBoxBackDevSettings
            // 
            groupBoxBackDevSettings.Controls.Add(radCollapsiblePanelBackupDevice);
            // 
            // radCollapsiblePanelBackupDevice
            // 
            radCollapsiblePanelBackupDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            radCollapsiblePanelBackupDevice.IsExpanded = false;
            radCollapsiblePanelBackupDevice.Location = new System.Drawing.Point(13, 18);
            radCollapsiblePanelBackupDevice.Name = "radCollapsiblePanelBackupDevice";
            radCollapsiblePanelBackupDevice.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 768, 130);
            // 
            // radCollapsiblePanelBackupDevice.PanelContainer
            // 
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(spinEditorBackCommRef);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(lblBackCommRef);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(radSeparator3);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(textBoxBackDelay);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(textBoxBackTimeout);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(spinEditorBackRetries);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(lblBackTimeout);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(lblBackRetries);
            radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(lblBackDelay);
            radCollapsiblePanelBackupDevice.PanelContainer.Size = new System.Drawing.Size(0, 0);
            radCollapsiblePanelBackupDevice.ShowHeaderLine = false;
            radCollapsiblePanelBackupDevice.Size = new System.Drawing.Size(768, 21);
            radCollapsiblePanelBackupDevice.TabIndex = 58;
            // 
            // splitPanel1
            // 
            splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 431);
            splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -105);
            // 
            // splitPanel2
            // 
            splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1364985F);
            splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 105);
            // 
            // radSeparator3
            // 
            radSeparator3.Location = new System.Drawing.Point(629, 4);
            radSeparator3.Name = "radSeparator3";
            radSeparator3.Orientation = System.Windows.Forms.Orientation.Vertical;
            radSeparator3.Size = new System.Drawing.Size(31, 88);
            radSeparator3.TabIndex = 21;
            // 
            // spinEditorPrimCommRef
            // 
            spinEditorPrimCommRef.Font = new System.Drawing.Font("Arial", 9F);
            spinEditorPrimCommRef.Location = new System.Drawing.Point(173, 24);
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
            spinEditorPrimCommRef.Size = new System.Drawing.Size(54, 19);
            spinEditorPrimCommRef.TabIndex = 57;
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
            lblPrimCommRef.Font = new System.Drawing.Font("Arial", 9F);
            lblPrimCommRef.Location = new System.Drawing.Point(13, 26);
            lblPrimCommRef.Name = "lblPrimCommRef";
            lblPrimCommRef.Size = new System.Drawing.Size(156, 17);
            lblPrimCommRef.TabIndex = 56;
            lblPrimCommRef.Text = "Communication Reference:";
            // 
            // spinEditorBackCommRef
            // 
            spinEditorBackCommRef.Font = new System.Drawing.Font("Arial", 9F);
            spinEditorBackCommRef.Location = new System.Drawing.Point(162, 6);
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
            spinEditorBackCommRef.Size = new System.Drawing.Size(54, 19);
            spinEditorBackCommRef.TabIndex = 55;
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
            lblBackCommRef.Font = new System.Drawing.Font("Arial", 9F);
            lblBackCommRef.Location = new System.Drawing.Point(2, 8);
            lblBackCommRef.Name = "lblBackCommRef";
            lblBackCommRef.Size = new System.Drawing.Size(156, 17);
            lblBackCommRef.TabIndex = 50;
            lblBackCommRef.Text = "Communication Reference:";
            // 
            // textBoxBackDelay
            // 
            textBoxBackDelay.Font = new System.Drawing.Font("Arial", 9F);
            textBoxBackDelay.Location = new System.Drawing.Point(701, 72);
            textBoxBackDelay.MaxLength = 4;
            textBoxBackDelay.Name = "textBoxBackDelay";
            textBoxBackDelay.Size = new System.Drawing.Size(59, 19);
            textBoxBackDelay.TabIndex = 49;
            textBoxBackDelay.Validating += new System.ComponentModel.CancelEventHandler(textBoxBackDelay_Validating);
            // 
            // textBoxBackTimeout
            // 
            textBoxBackTimeout.Font = new System.Drawing.Font("Arial", 9F);
            textBoxBackTimeout.Location = new System.Drawing.Point(701, 6);
            textBoxBackTimeout.Name = "textBoxBackTimeout";
            textBoxBackTimeout.ReadOnly = true;
            textBoxBackTimeout.Size = new System.Drawing.Size(59, 19);
            textBoxBackTimeout.TabIndex = 48;
            // 
            // spinEditorBackRetries
            // 
            spinEditorBackRetries.Font = new System.Drawing.Font("Arial", 9F);
            spinEditorBackRetries.Location = new System.Drawing.Point(701, 39);
            spinEditorBackRetries.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            spinEditorBackRetries.Name = "spinEditorBackRetries";
            spinEditorBackRetries.Size = new System.Drawing.Size(59, 19);
            spinEditorBackRetries.TabIndex = 26;
            spinEditorBackRetries.TabStop = false;
            spinEditorBackRetries.ValueChanging += new ValueChangingEventHandler(spinEditorBackRetries_ValueChanging);
            // 
            // lblBackTimeout
            // 
            lblBackTimeout.Font = new System.Drawing.Font("Arial", 9F);
            lblBackTimeout.Location = new System.Drawing.Point(644, 8);
            lblBackTimeout.Name = "lblBackTimeout";
            lblBackTimeout.Size = new System.Drawing.Size(55, 17);
            lblBackTimeout.TabIndex = 23;
            lblBackTimeout.Text = "Timeout:";
            // 
            // lblBackRetries
            // 
            lblBackRetries.Font = new System.Drawing.Font("Arial", 9F);
            lblBackRetries.Location = new System.Drawing.Point(644, 41);
            lblBackRetries.Name = "lblBackRetries";
            lblBackRetries.Size = new System.Drawing.Size(49, 17);
            lblBackRetries.TabIndex = 22;
            lblBackRetries.Text = "Retries:";
            // 
            // lblBackDelay
            // 
            lblBackDelay.Font = new System.Drawing.Font("Arial", 9F);
            lblBackDelay.Location = new System.Drawing.Point(644, 74);
            lblBackDelay.Name = "lblBackDelay";
            lblBackDelay.Size = new System.Drawing.Size(42, 17);
            lblBackDelay.TabIndex = 24;
            lblBackDelay.Text = "Delay:";
            // 
            // FormDevCfg_FMS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(928, 834);
            Name = "FormDevCfg_FMS";
            RootElement.ApplyShapeToControl = true;
            Text = "FormDevCfg_FMS";
            Load += new EventHandler(FormDevCfg_FMS_Load);
            ((System.ComponentModel.ISupportInitialize)(groupBoxSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupBoxPrimDevSettings)).EndInit();
            groupBoxPrimDevSettings.ResumeLayout(false);
            groupBoxPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBoxBackDevSettings)).EndInit();
            groupBoxBackDevSettings.ResumeLayout(false);
            groupBoxBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBoxDataBlockList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupBoxStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radSplitContainer1)).EndInit();
            radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkBoxBackupEnabled)).EndInit();
            radCollapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
            radCollapsiblePanelBackupDevice.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(radCollapsiblePanelBackupDevice)).EndInit();
            radCollapsiblePanelBackupDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textBoxBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textBoxBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditorBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitPanel1)).EndInit();
            splitPanel1.ResumeLayout(false);
            splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(splitPanel2)).EndInit();
            splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BasePanel)).EndInit();
            BasePanel.ResumeLayout(false);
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
