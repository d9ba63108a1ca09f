/*
 * Configuration form for a fieldbus data block that extends the physical data block form with a
 * byte order choice and a fieldbus statistics panel. Statistics objects passed to the form go
 * straight to the embedded statistics control. When the data block reports a changed byte order,
 * the radio buttons are re-synced with the initialization flag raised, so the toggle handler skips
 * validation. A user toggle is validated against the data block and cancelled if validation fails.
 * The data type dropdown is editable only when the channel's IO address syntax flag is enabled.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using ICSDrvClassLibrary;
using IxroTra;
using ICSUserinterface;
using System.Windows.Forms;
using static ICSErrorLogger.CErrorLogger;
using ICSErrorLogger;
using JalvaDex.DatablockForms;

namespace JalvaDex
{
    public class CHFBFormDataBlockCfg_FieldBus : CHFBFormDataBlockCfg_Phys
    {
        #region Fields

        private RadRadioButton radioButton_HB_LB;
        private RadRadioButton radioButton_LB_HB;
        private RadLabel lblByteOrder;
        /// <summary>
        /// Hosted inside the statistics collapsible panel's container; it receives every statistics
        /// object this form is given.
        /// </summary>
        private CHFBUserControlDataBlockStat_Fieldbus userControlDataBlockStat_Fieldbus;
        private System.ComponentModel.IContainer components = null;
        
        #endregion
        #region Constructors

        /// <summary>
        /// Builds the controls only and registers no help topics, unlike the constructor that takes
        /// a parent form.
        /// </summary>
        public CHFBFormDataBlockCfg_FieldBus()
        {
            InitializeComponent();
        }

        public CHFBFormDataBlockCfg_FieldBus(CICSFormMain parent) : base(parent)
        {
            InitializeComponent();
            ICSForms.CHelpHandler.AddHelpContainerControl(this.gbAddress, "Data_Block_Fieldbus");
            // Editors and their labels map to the same topic, so help for either one opens the
            // same entry under "Data_Block_Fieldbus".
            ICSForms.CHelpHandler.AddHelpControls("Data_Block_Fieldbus", new Dictionary<System.Windows.Forms.Control, string>()
            {
                { this.dropDownListMemoryArea, "MEMORY_AREA" },
                { this.lblMemoryArea, "MEMORY_AREA" },
                { this.radioButton_LB_HB, "BYTE_ORDER" },
                { this.radioButton_HB_LB, "BYTE_ORDER" },
                { this.lblByteOrder, "BYTE_ORDER" },
                { this.spinEditorStartIdx, "START_INDEX" },
                { this.lblStartIdx, "START_INDEX" },
                { this.txtEndIdx, "END_INDEX" },
                { this.lblEndIdx, "END_INDEX" },
                { this.spinEditorLen, "LENGTH" },
                { this.lblLen, "LENGTH" },
                { this.dropDownListDataTypes, "DATA_TYPE" },
                { this.lblDataTypes, "DATA_TYPE" }
            });
        }

        #endregion
        #region Methods

        public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDBObject, CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            this.userControlDataBlockStat_Fieldbus.ProcessStatisticsObject(solneniaDBObject, requestType);
        }

        /// <summary>
        /// The base fills the dropdown first, and this override then sets only its editability and
        /// colours.
        /// </summary>
        protected override void InitializeDataTypeComboBox()
        {
            try
            {
                base.InitializeDataTypeComboBox();
                // If the channel is not a CICSDrvChannelPhys, the "as" cast gives null and reading
                // the flag throws; the catch below logs that instead of letting it escape.
                if ((dataBlock.Device.Channel as CICSDrvChannelPhys).IOAddrSyntaxFlag == CICSDrvChannelPhys.EIoAddrSyntaxFlags_t.IOADDR_SYNTAX_ENABLED)
                {
                    this.dropDownListDataTypes.ReadOnly = false;
                    // Resetting to the theme values undoes the greyed colours set by the read-only
                    // branch.
                    this.dropDownListDataTypes.DropDownListElement.TextBox.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty);
                    this.dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = true;
                    this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty);
                    this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(Telerik.WinControls.UI.LightVisualElement.BackColor2Property);

                }
                else
                {
                    this.dropDownListDataTypes.ReadOnly = true;
                    // The text box and arrow button are painted in the form's background colour so
                    // the read-only list looks disabled.
                    this.dropDownListDataTypes.DropDownListElement.TextBox.BackColor = this.backgroundColor;
                    this.dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = false;
                    this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor = this.backgroundColor;
                    this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor2 = this.backgroundColor;
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ET_ERROR, GetGenericError(true), ex, false, false);
            }
        }

        protected override string FormatStartAddress(int startAddressIndex)
        {
            // The start index is shown as a plain decimal number, for example 12 becomes "12",
            // with no prefix or padding.
            return String.Format("{0}",startAddressIndex);
        }

        private void InitializeByteOrderRadioButtons()
        {
            // Any byte order other than BIG_ENDIAN checks the LB_HB button.
            if ((dataBlock as CHFBDataBlockFieldBus).ByteOrderNum == CHFBDataBlockFieldBus.EByteOrderNum_t.BIG_ENDIAN)
            {
                this.radioButton_HB_LB.CheckState = CheckState.Checked;
            }
            else
            {
                this.radioButton_LB_HB.CheckState = CheckState.Checked;
            }
        }
        #endregion

        #region Eventhandlers
        protected override bool DataBlock_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            bool result = true;
            // The previous flag is pushed, not just overwritten, so a nested change notification
            // restores the right value on exit. The raised flag makes the toggle handler skip
            // validation while the radio buttons are set from the model.
            this.ourStack.Push(this.initialization);
            this.initialization = true;
            // The byte order is checked only when the base did not handle the property; false goes
            // back to the caller when neither level recognised the change.
            if(!base.DataBlock_PropertyValueChanged(sender, e))
            {
                if (e.Property.Name == CICSDrvObjectBase.GetPropertyName<CHFBDataBlockFieldBus.EByteOrderNum_t>(() => (this.dataBlock as CHFBDataBlockFieldBus).ByteOrderNum))
                {
                    this.InitializeByteOrderRadioButtons();
                }
                else
                {
                    result = false;
                }
            }
            // The flag is restored on every path; an exception in between would leave it set.
            this.initialization = (bool)this.ourStack.Pop();
            return result;
        }

        #endregion
        #region Radio Buttons Behavior
        /// <summary>
        /// Only HB_LB has this handler, so its new state stands for the whole pair: On means
        /// BIG_ENDIAN and Off means LITTLE_ENDIAN.
        /// </summary>
        private void radioButton_HB_LB_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            if (!this.initialization)
            {
                base.GetCurrentObject();
                ToggleState ts = args.NewValue;
                CHFBDataBlockFieldBus.EByteOrderNum_t value = (ts == ToggleState.On) ? CHFBDataBlockFieldBus.EByteOrderNum_t.BIG_ENDIAN : CHFBDataBlockFieldBus.EByteOrderNum_t.LITTLE_ENDIAN;
                // Validation runs only when the value actually changes, so re-selecting the
                // current order triggers nothing.
                if ((this.dataBlock as CHFBDataBlockFieldBus).ByteOrderNum != value)
                {
                    if (!this.dataBlock.ValidatePropertyValue<CHFBDataBlockFieldBus.EByteOrderNum_t>(true, () => (this.dataBlock as CHFBDataBlockFieldBus).ByteOrderNum, value))
                    {
                        this.parent.ShowPropertyErrorMessage(this.dataBlock.PropertiesWithErrors);
                        // Cancelling keeps the previous selection after the property errors have
                        // been shown.
                        args.Cancel = true;
                    }
                    else
                    {
                        args.Cancel = false;
                    }
                }
            }
        }
        #endregion

        #region Component Designer

        /// <summary>
        /// The designer components are released before the base form disposes its own controls.
        /// </summary>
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
        /// the contents of this method with the codeeditor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDataBlockCfg_FieldBus));
            this.radioButton_HB_LB = new Telerik.WinControls.UI.RadRadioButton();
            this.radioButton_LB_HB = new Telerik.WinControls.UI.RadRadioButton();
            this.lblByteOrder = new Telerik.WinControls.UI.RadLabel();
            this.userControlDataBlockStat_Fieldbus = new JalvaDex.DatablockForms.CHFBUserControlDataBlockStat_Fieldbus();
            ((System.ComponentModel.ISupportInitialize)(this.gbAddress)).BeginInit();
            this.gbAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemoryArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListMemoryArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorStartIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListDataTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPolling)).BeginInit();
            this.gbPolling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorAccessTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccessTimeEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorSecRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSecRateEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimRateEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbOtherSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLogging)).BeginInit();
            this.gbLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogReads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogWrites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_HB_LB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_LB_HB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblByteOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.radioButton_HB_LB);
            this.gbAddress.Controls.Add(this.radioButton_LB_HB);
            this.gbAddress.Controls.Add(this.lblByteOrder);
            this.gbAddress.Controls.SetChildIndex(this.dropDownListDataTypes, 0);
            this.gbAddress.Controls.SetChildIndex(this.lblDataTypes, 0);
            this.gbAddress.Controls.SetChildIndex(this.spinEditorLen, 0);
            this.gbAddress.Controls.SetChildIndex(this.lblLen, 0);
            this.gbAddress.Controls.SetChildIndex(this.lblEndIdx, 0);
            this.gbAddress.Controls.SetChildIndex(this.spinEditorStartIdx, 0);
            this.gbAddress.Controls.SetChildIndex(this.lblStartIdx, 0);
            this.gbAddress.Controls.SetChildIndex(this.dropDownListMemoryArea, 0);
            this.gbAddress.Controls.SetChildIndex(this.lblMemoryArea, 0);
            this.gbAddress.Controls.SetChildIndex(this.txtEndIdx, 0);
            this.gbAddress.Controls.SetChildIndex(this.lblByteOrder, 0);
            this.gbAddress.Controls.SetChildIndex(this.radioButton_LB_HB, 0);
            this.gbAddress.Controls.SetChildIndex(this.radioButton_HB_LB, 0);
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 800, 314);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlDataBlockStat_Fieldbus);
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            resources.ApplyResources(this.collapsiblePanelStatistics, "collapsiblePanelStatistics");
            // 
            // gbStatistics
            // 
            resources.ApplyResources(this.gbStatistics, "gbStatistics");
            // 
            // splitPanel1
            // 
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 347);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.4097995F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 7);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.0952381F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -7);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // radioButton_HB_LB
            // 
            resources.ApplyResources(this.radioButton_HB_LB, "radioButton_HB_LB");
            this.radioButton_HB_LB.Name = "radioButton_HB_LB";
            this.radioButton_HB_LB.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioButton_HB_LB_ToggleStateChanging);
            // 
            // radioButton_LB_HB
            // 
            resources.ApplyResources(this.radioButton_LB_HB, "radioButton_LB_HB");
            this.radioButton_LB_HB.Name = "radioButton_LB_HB";
            // 
            // lblByteOrder
            // 
            resources.ApplyResources(this.lblByteOrder, "lblByteOrder");
            this.lblByteOrder.Name = "lblByteOrder";
            // 
            // userControlDataBlockStat_Fieldbus
            // 
            resources.ApplyResources(this.userControlDataBlockStat_Fieldbus, "userControlDataBlockStat_Fieldbus");
            this.userControlDataBlockStat_Fieldbus.Name = "userControlDataBlockStat_Fieldbus";
            // 
            // CHFBFormDataBlockCfg_FieldBus
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CHFBFormDataBlockCfg_FieldBus";
            this.RootElement.ApplyShapeToControl = true;
            ((System.ComponentModel.ISupportInitialize)(this.gbAddress)).EndInit();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMemoryArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListMemoryArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorStartIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDataTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListDataTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPolling)).EndInit();
            this.gbPolling.ResumeLayout(false);
            this.gbPolling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorAccessTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAccessTimeEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorSecRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSecRateEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimRateEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbOtherSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLogging)).EndInit();
            this.gbLogging.ResumeLayout(false);
            this.gbLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogReads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogWrites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAccess)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_HB_LB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButton_LB_HB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblByteOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
