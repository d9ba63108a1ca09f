/*
 * Specialises the physical device configuration form for a device held as one of four cifX
 * fieldbus classes. Initialize runs the base setup first, then fills the read-only channel box,
 * formats the primary rate column and shows the byte order column. It does this while
 * fillingControls is raised, with the caller's value saved on ourStack and restored afterwards.
 * Property changes go to the base handler first, and only changes it does not claim can refresh
 * the channel box. The designer code adds the channel label and box to the primary settings group
 * and hides the backup group.
 */
using IxroTra;
using System;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Userinterface
{
    /// <summary>
    /// Configuration form for a fieldbus device on a cifX board (PROFINET, EtherCAT, CC-Link,
    /// DeviceNet). It adds a read-only cifX channel field and shows the byte order column of the
    /// data block grid; the statistics appear in the common statistics panel.
    /// </summary>
    public class FormDevCfg_Fieldbus : FormDevCfg_Phys
    {
        private System.ComponentModel.IContainer components = null;

        private const string    CN_DB_BYTE_ORDER    = "ByteOrder";
        private const string    CN_DB_PRIMARY_RATE  = "PrimRate";

        private RadLabel                lblPrimCIFXChannel;
        private RadTextBox              textBoxCifxChannel;

        /// <summary>
        /// Constructor without a parent form and logger.
        /// </summary>
        public FormDevCfg_Fieldbus()
        {
            InitializeComponent();
        }

        public FormDevCfg_Fieldbus(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            InitializeComponent();
        }

        public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(deviceID, objectTreeViewNode, null);
                // Saves the caller's initialization flag so nested calls restore it instead of
                // clearing it. The pop in finally restores it even when an exception is logged.
                ourStack.Push(fillingControls);
                fillingControls = true;
                // CifxChannel type-tests the device here, so this line needs the device that
                // base.Initialize has just set up.
                textBoxCifxChannel.Text = CifxChannel;
                // Rate values show two decimals, for example 1.5 is shown as "1.50". The physical
                // form rebuilds its columns in every Initialize, so this follows it.
                GridViewDecimalColumn gridViewDecimalColumnPrimaryRate = radGridViewDataBlocks.Columns[CN_DB_PRIMARY_RATE] as GridViewDecimalColumn;
                gridViewDecimalColumnPrimaryRate.DecimalPlaces = 2;
                gridViewDecimalColumnPrimaryRate.FormatString  = "{0:N2}";
                AddSpecificColumnsToGridView();
            }
            catch (Exception ex)
            {
                logger.LogException(ex);

                // The user sees only a generic message; the exception details go to the logger
                // alone.
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_Fieldbus::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Must stay paired with the push above, or the stack and the flag drift apart.
                fillingControls = (bool)ourStack.Pop();
            }
        }

        /// <summary>
        /// The cifX channel of the device. Each cifX device class holds it as its PrimaryStation.
        /// </summary>
        private string CifxChannel
        {
            get
            {
                // The device must be one of the four cifX classes. Any other type falls to the
                // last branch, where the as-cast yields null and reading PrimaryStation throws.
                if (device is CHFBDevice_PROFINET_CIFX)
                    return (device as CHFBDevice_PROFINET_CIFX).PrimaryStation;
                else if (device is CHFBDevice_EtherCAT_CIFX)
                    return (device as CHFBDevice_EtherCAT_CIFX).PrimaryStation;
                else if (device is CHFBDevice_CCLINK_CIFX)
                    return (device as CHFBDevice_CCLINK_CIFX).PrimaryStation;
                else
                    return (device as CHFBDevice_DEVICENET_CIFX).PrimaryStation;
            }
        }

        /// <summary>
        /// The physical form builds the byte order column (with its editor and validation) in the
        /// I/O address group but shows it only for some protocols; a fieldbus device shows it.
        /// </summary>
        private void AddSpecificColumnsToGridView()
        {
            radGridViewDataBlocks.Columns[CN_DB_BYTE_ORDER].IsVisible                = true;
            radGridViewDataBlocks.Columns[CN_DB_BYTE_ORDER].WrapText                 = true;
        }

        protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            // Handles the cifX channel only when the base did not claim the change. Both paths
            // return true.
            if (!base.Device_PropertyValueChanged(sender, e))
            {
                // Same save, raise and restore pattern as Initialize, here around a single text
                // box refresh.
                ourStack.Push(fillingControls);
                fillingControls = true;
                // The lambda gives the property name without a string literal, so a rename stays
                // in step. All four cifX device classes name it PrimaryStation.
                if (e.Property.Name == CHFBObjectBase.GetPropertyName(() => (device as CHFBDevice_PROFINET_CIFX).PrimaryStation))
                {
                    // The box is read-only, so this refresh after a device change is the only
                    // thing that updates it after Initialize.
                    textBoxCifxChannel.Text = CifxChannel;
                }
                fillingControls = (bool)ourStack.Pop();
                return true;
            }
            return true;
        }

        /// <summary>
        /// This device type has no backup panel, and its backup settings group is hidden, so
        /// callers get null.
        /// </summary>
        public override RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            get { return null; }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each new control is moved to child index 0 in turn. The text box, set last, ends up at
        /// the front of the group's z-order, ahead of its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrimCIFXChannel = new Telerik.WinControls.UI.RadLabel();
            this.textBoxCifxChannel = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).BeginInit();
            this.groupBoxSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).BeginInit();
            this.groupBoxPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).BeginInit();
            this.groupBoxBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).BeginInit();
            this.groupBoxDataBlockList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCIFXChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCifxChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.Location = new System.Drawing.Point(34, 280);
            // 
            // groupBoxPrimDevSettings
            // 
            this.groupBoxPrimDevSettings.Controls.Add(this.textBoxCifxChannel);
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimCIFXChannel);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.lblPrimCIFXChannel, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.textBoxCifxChannel, 0);
            // 
            // groupBoxBackDevSettings
            // 
            this.groupBoxBackDevSettings.Location = new System.Drawing.Point(34, 341);
            this.groupBoxBackDevSettings.Size = new System.Drawing.Size(805, 56);
            this.groupBoxBackDevSettings.Visible = false;
            // 
            // groupBoxDataBlockList
            // 
            this.groupBoxDataBlockList.Location = new System.Drawing.Point(34, 219);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Size = new System.Drawing.Size(813, 53);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(912, 818);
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
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(912, 818);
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
            // FormDevCfg_Fieldbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 818);
            this.Name = "FormDevCfg_Fieldbus";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDevCfg_Fieldbus";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).EndInit();
            this.groupBoxSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).EndInit();
            this.groupBoxPrimDevSettings.ResumeLayout(false);
            this.groupBoxPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).EndInit();
            this.groupBoxBackDevSettings.ResumeLayout(false);
            this.groupBoxBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).EndInit();
            this.groupBoxDataBlockList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            this.groupBoxStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCIFXChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCifxChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
