/*
 * Adds FMS-specific settings to the physical data block configuration form: an object number
 * spinner, a "data via FMS write" checkbox, a write-indications logging checkbox and an FMS
 * statistics panel. Initialize and DataBlock_PropertyValueChanged copy data block values into
 * these controls. While they do, the shared initialization flag is saved on ourStack, set true and
 * then popped, so the change handlers do not treat those updates as user edits. The handlers
 * validate each proposed value through dataBlock.ValidatePropertyValue and cancel the control
 * change when validation fails. When FMS write is on, the polling rate checkboxes are cleared and
 * disabled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using ICSClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSDrvClassLibrary;
using IxroTra;
using System.ComponentModel;
using Telerik.WinControls;
using ICSUserinterface;
using System.Drawing;
using ICSCommonUI;
using JalvaDex.DatablockForms;
using ICSUserinterface.DataBlockForms;
using Telerik.WinControls.UI.Docking;

namespace JalvaDex
{
    /// <summary>
    /// This form configures the Datablock.
    /// </summary>
    public class CHFBFormDataBlockCfg_FMS : CHFBFormDataBlockCfg_Phys
    {
        /// <summary>
        /// Mirrors DataViaFMSWrite: checked exactly when that value is 1.
        /// </summary>
        protected RadCheckBox cbViaFmsWrite;
        /// <summary>
        /// Mirrors only the ReportWriteIndications bit of Log2FileNum; the other flag bits are left
        /// alone.
        /// </summary>
        protected RadCheckBox cbLogIndications;
        /// <summary>
        /// Holds the FMS object number, limited by InitializeComponent to 2..65535 with 2 as the
        /// default.
        /// </summary>
        private RadSpinEditor spinEditorOB;
        private RadLabel lblFmsOb;
        /// <summary>
        /// Receives statistics objects, but only for Subscribe requests (see
        /// ProcessStatisticsObject).
        /// </summary>
        private CHFBUserControlDataBlockStat_FMS userControlDataBlockStat_FMS;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// This constructor is used by the designer.
        /// </summary>
        public CHFBFormDataBlockCfg_FMS()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Creates the form for the given main form.
        /// </summary>
        /// <param name="parent"></param>
        [SuppressMessage("ReSharper", "StringLiteralTypo")]
        public CHFBFormDataBlockCfg_FMS(ICSUserinterface.CICSFormMain parent) : base(parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Context-Sensitive Help
            CHelpHandler.AddHelpContainerControl(this.gbAddress, "Data_Block_FMS");
            // Links each address control and its label to a help key under the same topic as the
            // address group box, so both open the same entry.
            CHelpHandler.AddHelpControls("Data_Block_FMS", new System.Collections.Generic.Dictionary<Control, string>()
            {
                     {dropDownListMemoryArea, "MEMORY_AREA"}, {lblMemoryArea, "MEMORY_AREA"},
                     {cbViaFmsWrite, "VIA_FMS_WRITE"},
                     {spinEditorOB, "FMS_OBJECT_NO"}, {lblFmsOb, "FMS_OBJECT_NO"}, {spinEditorStartIdx, "START_INDEX"},
                     {lblStartIdx, "START_INDEX"},
                     {txtEndIdx, "END_INDEX"}, {lblEndIdx, "END_INDEX"}, {spinEditorLen, "LENGTH"},
                     {lblLen, "LENGTH"},
                     {dropDownListDataTypes, "DATA_TYPE"}, {lblDataTypes, "DATA_TYPE"}
            });
            // The statistics control registers its own help controls, using "FMS" as its key.
            this.userControlDataBlockStat_FMS.AddHelpControls("FMS");

            // The logging checkbox is registered under the shared logging topic, not the FMS
            // topic.
            CHelpHandler.AddHelpControls("Data_Block_Logging_Setup", new System.Collections.Generic.Dictionary<Control, string>() 
            {
                {cbLogIndications, "PROTOCOL_FMS_WRITE_INDICATIONS"}
            
            });
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDataBlockCfg_FMS));
            this.cbViaFmsWrite = new Telerik.WinControls.UI.RadCheckBox();
            this.cbLogIndications = new Telerik.WinControls.UI.RadCheckBox();
            this.lblFmsOb = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorOB = new Telerik.WinControls.UI.RadSpinEditor();
            this.userControlDataBlockStat_FMS = new JalvaDex.DatablockForms.CHFBUserControlDataBlockStat_FMS();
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
            ((System.ComponentModel.ISupportInitialize)(this.cbViaFmsWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFmsOb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.cbViaFmsWrite);
            this.gbAddress.Controls.Add(this.spinEditorOB);
            this.gbAddress.Controls.Add(this.lblFmsOb);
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
            this.gbAddress.Controls.SetChildIndex(this.lblFmsOb, 0);
            this.gbAddress.Controls.SetChildIndex(this.spinEditorOB, 0);
            this.gbAddress.Controls.SetChildIndex(this.cbViaFmsWrite, 0);
            // 
            // txtEndIdx
            // 
            resources.ApplyResources(this.txtEndIdx, "txtEndIdx");
            // 
            // lblStartIdx
            // 
            resources.ApplyResources(this.lblStartIdx, "lblStartIdx");
            // 
            // spinEditorStartIdx
            // 
            resources.ApplyResources(this.spinEditorStartIdx, "spinEditorStartIdx");
            // 
            // lblEndIdx
            // 
            resources.ApplyResources(this.lblEndIdx, "lblEndIdx");
            // 
            // lblLen
            // 
            resources.ApplyResources(this.lblLen, "lblLen");
            // 
            // spinEditorLen
            // 
            resources.ApplyResources(this.spinEditorLen, "spinEditorLen");
            // 
            // lblDataTypes
            // 
            resources.ApplyResources(this.lblDataTypes, "lblDataTypes");
            // 
            // dropDownListDataTypes
            // 
            resources.ApplyResources(this.dropDownListDataTypes, "dropDownListDataTypes");
            // 
            // gbLogging
            // 
            this.gbLogging.Controls.Add(this.cbLogIndications);
            this.gbLogging.Controls.SetChildIndex(this.cbLogWrites, 0);
            this.gbLogging.Controls.SetChildIndex(this.cbLogReads, 0);
            this.gbLogging.Controls.SetChildIndex(this.cbLogIndications, 0);
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 800, 314);
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlDataBlockStat_FMS);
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
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 445);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.4097995F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 105);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1203884F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -105);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // cbViaFmsWrite
            // 
            resources.ApplyResources(this.cbViaFmsWrite, "cbViaFmsWrite");
            this.cbViaFmsWrite.Name = "cbViaFmsWrite";
            this.cbViaFmsWrite.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.cbViaFmsWrite_CheckStateChanging);
            // 
            // cbLogIndications
            // 
            resources.ApplyResources(this.cbLogIndications, "cbLogIndications");
            this.cbLogIndications.Name = "cbLogIndications";
            this.cbLogIndications.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.cBLogIndications_CheckStateChanging);
            // 
            // lblFmsOb
            // 
            resources.ApplyResources(this.lblFmsOb, "lblFmsOb");
            this.lblFmsOb.Name = "lblFmsOb";
            // 
            // spinEditorOB
            // 
            resources.ApplyResources(this.spinEditorOB, "spinEditorOB");
            this.spinEditorOB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditorOB.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorOB.Name = "spinEditorOB";
            this.spinEditorOB.NullableValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorOB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorOB.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorOB_ValueChanging);
            // 
            // userControlDataBlockStat_FMS
            // 
            resources.ApplyResources(this.userControlDataBlockStat_FMS, "userControlDataBlockStat_FMS");
            this.userControlDataBlockStat_FMS.Name = "userControlDataBlockStat_FMS";
            // 
            // CHFBFormDataBlockCfg_FMS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CHFBFormDataBlockCfg_FMS";
            // 
            // 
            // 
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
            ((System.ComponentModel.ISupportInitialize)(this.cbViaFmsWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFmsOb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Lets the base class load the common fields first, then fills in the FMS fields and
        /// overrides some base settings.
        /// </summary>
        public override void Initialize(uint dataBlockID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(dataBlockID, objectTreeViewNode);

                // configure the form controls with the Datablock parameters
                ourStack.Push(initialization);
                // Setting the flag keeps the CheckStateChanging and ValueChanging handlers from
                // validating the values being loaded.
                initialization = true;

                InitializeOB_Field();

                // Any DataViaFMSWrite value other than 1 shows as unchecked and leaves polling
                // enabled.
                cbViaFmsWrite.CheckState = (dataBlock as CHFBDataBlock_FMS_CIF_50).DataViaFMSWrite == 1 ? CheckState.Checked : CheckState.Unchecked;
                if ((dataBlock as CHFBDataBlock_FMS_CIF_50).DataViaFMSWrite == 1)
                {
                    EnableDisableGroupBoxPolling(false);
                }
                else
                {
                    EnableDisableGroupBoxPolling(true);
                }

                // Runs after base.Initialize, so this replaces whatever enabled state the base
                // gave the start index spinner.
                spinEditorStartIdx.Enabled = false;
                // Tests a single flag bit. For example, if Log2FileNum holds
                // ReportWriteIndications together with other bits, the box is checked; if that bit
                // is clear, it is unchecked.
                cbLogIndications.CheckState = (((CICSDrvDataBlockPolled) (dataBlock as CICSDrvDataBlockPhys)).Log2FileNum & CICSDrvDataBlockPolled.ELog2FileNum_t.ReportWriteIndications) == CICSDrvDataBlockPolled.ELog2FileNum_t.ReportWriteIndications ? CheckState.Checked : CheckState.Unchecked;
            }
            catch (Exception ex)
            {
                // Errors are logged to the viewer and not rethrown, so the form stays open with
                // partly loaded fields.
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.FATAL_ERROR, CErrorLogger.GetGenericError(), ex, false, false);
            }
            finally
            {
                // Restores the flag the caller had, which may already be true when Initialize is
                // nested in another guarded call.
                initialization = ourStack.Pop();
            }
        }

        /// <summary>
        /// Copies ObjectNo into the spinner with the same push/set/pop guard as Initialize. It is
        /// called both at load and when ObjectNo changes on the data block.
        /// </summary>
        private void InitializeOB_Field()
        {
            ourStack.Push(initialization);
            initialization = true;

            // For any other memory area, the spinner keeps its current value.
            if ((dataBlock as CHFBDataBlock_FMS_CIF_50).MemArea == CICSDrvDataBlockPhys.EMemArea_t.FMS)
            {
                // A value below the spinner minimum is raised to it. For example, an ObjectNo of 0
                // shows as 2.
                if (dataBlock is CHFBDataBlock_FMS_CIF_50 &&
                    (decimal)(dataBlock as CHFBDataBlock_FMS_CIF_50).ObjectNo >= spinEditorOB.Minimum)
                {
                    spinEditorOB.Value = Convert.ToDecimal((dataBlock as CHFBDataBlock_FMS_CIF_50).ObjectNo);
                }
                else
                {
                    spinEditorOB.Value = spinEditorOB.Minimum;
                }
            }

            initialization = ourStack.Pop();
        }

        protected override void InitializeDataTypeComboBox()
        {
            try
            {
                // The base call fills the list and sets it read-only; the steps below undo that
                // for this form.
                base.InitializeDataTypeComboBox();

                // DataType combo box is disabled in base class for FMS, but must be made editable for FMS, so invert the settings
                dropDownListDataTypes.ReadOnly = false;
                // Clearing the locally set back colours lets the text box and arrow button show
                // their normal theme colours again.
                dropDownListDataTypes.DropDownListElement.TextBox.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = true;
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(LightVisualElement.BackColor2Property, ValueResetFlags.Local);
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.FATAL_ERROR, CErrorLogger.GetGenericError(), ex, false, false);
            }
        }


        /// <summary>
        /// Builds the start address as object number, then a dot, then the index. For example,
        /// ObjectNo 5 and index 3 give "5.3".
        /// </summary>
        protected override string FormatStartAddress(int startAddressIndex)
        {
            return $"{(dataBlock as CHFBDataBlock_FMS_CIF_50).ObjectNo}.{startAddressIndex}";
        }

        /// <summary>
        /// Returns true if the base class or this override handled the changed property, and false
        /// if neither did.
        /// </summary>
        protected override bool DataBlock_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            var result = true;
            // The guard keeps the control updates below from running the user-edit handlers.
            ourStack.Push(initialization);
            initialization = true;

            // call base class first for common processing
            if (!base.DataBlock_PropertyValueChanged(sender, e))
            {
                // Compares by the name taken from the property expression, so the check follows a
                // rename of ObjectNo.
                if (e.Property.Name ==
                    CICSDrvObjectBase.GetPropertyName<int>(() => (dataBlock as CHFBDataBlock_FMS_CIF_50).ObjectNo))
                {
                    InitializeOB_Field();
                }
                else
                if (e.Property.Name ==
                    CICSDrvObjectBase.GetPropertyName<short>(() => (dataBlock as CHFBDataBlock_FMS_CIF_50).DataViaFMSWrite))
                {
                    // Keeps the checkbox and the polling group consistent when DataViaFMSWrite
                    // changes on the data block itself.
                    if ((dataBlock as CHFBDataBlock_FMS_CIF_50).DataViaFMSWrite == 1)
                    {
                        cbViaFmsWrite.CheckState = CheckState.Checked;
                        EnableDisableGroupBoxPolling(false);
                    }
                    else
                    {
                        cbViaFmsWrite.CheckState = CheckState.Unchecked;
                        EnableDisableGroupBoxPolling(true);
                    }
                }
                else
                {
                    // Returning false tells the caller that neither this class nor the base
                    // handled the property.
                    result = false;
                }
            }

            initialization = ourStack.Pop();
            return result;
        }

        /// <summary>
        /// The base always processes the object; the FMS statistics panel also gets it only for
        /// Subscribe requests.
        /// </summary>
        public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDBObject,
            CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            base.ProcessStatisticsObject(solneniaDBObject, requestType);

            if (requestType == CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.Subscribe)
            {
                this.userControlDataBlockStat_FMS.ProcessStatisticsObject(solneniaDBObject, requestType);
            }
        }

        /// <summary>
        /// Checks a new object number before the spinner accepts it. Setting e.Cancel keeps the old
        /// value shown.
        /// </summary>
        private void spinEditorOB_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            string startAdd = string.Empty;

            try
            {
                // Changes made while loading (initialization true) skip validation entirely.
                if (!initialization)
                {
                    var solneniaFmsCIF50 = (CHFBDataBlock_FMS_CIF_50)dataBlock;
                    GetCurrentObject();

                    if (solneniaFmsCIF50.MemArea == CICSDrvDataBlockPhys.EMemArea_t.FMS)
                    {
                        // Combines the proposed object number with the current start index. For
                        // example, NewValue 7 and StartIndex 0 give "7.0", in the same form as
                        // FormatStartAddress.
                        startAdd = $"{Convert.ToInt32(e.NewValue)}.{solneniaFmsCIF50.StartIndex}";

                        if (!dataBlock.ValidatePropertyValue(true, () => solneniaFmsCIF50.StartAddress, startAdd))
                        {
                            // Shows the data block's collected property errors, then rejects the
                            // spinner change.
                            parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                            e.Cancel = true;
                        }
                        else
                        {
                            dataBlock.SetPropertyValue(() => solneniaFmsCIF50.ObjectNo, solneniaFmsCIF50.ObjectNo);
                        }
                    }
                    else
                    {
                        // Object numbers can only be edited for the FMS memory area; in any other
                        // area each change is rejected.
                        RadMessageBox.Show(this, "Invalid Memory Area!", "", MessageBoxButtons.OK,
                                                        RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                        e.Cancel = true;
                    }
                }

            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.FATAL_ERROR, CErrorLogger.GetGenericError(), ex, false, false);
            }
        }

        /// <summary>
        /// Maps the checkbox to 1 or 0 and validates it against DataViaFMSWrite. If the value is
        /// unchanged, the change goes through without validation.
        /// </summary>
        private void cbViaFmsWrite_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            try
            {
                if (!initialization)
                {
                    var bFms = args.NewValue == CheckState.Checked ? (short)1 : (short)0;

                    if (bFms != (dataBlock as CHFBDataBlock_FMS_CIF_50).DataViaFMSWrite)
                    {
                        if (!dataBlock.ValidatePropertyValue(true,
                                () => (dataBlock as CHFBDataBlock_FMS_CIF_50).DataViaFMSWrite,
                                bFms))
                        {
                            parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                            // Cancelling keeps the checkbox in its previous state, so it still
                            // matches the data block.
                            args.Cancel = true;
                        }
                        else
                        {
                            args.Cancel = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.FATAL_ERROR, CErrorLogger.GetGenericError(), ex, false, false);
            }
        }

        /// <summary>
        /// Computes the new Log2FileNum from the current one by setting or clearing only the
        /// ReportWriteIndications bit.
        /// </summary>
        private void cBLogIndications_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            try
            {
                if (!initialization)
                {
                    CICSDrvDataBlockPolled.ELog2FileNum_t eLog2File =
                        (dataBlock as CICSDrvDataBlockPhys).Log2FileNum;

                    if (args.NewValue == CheckState.Checked)
                    {
                        eLog2File |= CICSDrvDataBlockPolled.ELog2FileNum_t.ReportWriteIndications;
                    }
                    else
                    {
                        // Clears just this bit. For example, ReportWriteIndications plus another
                        // flag becomes just that other flag.
                        eLog2File &= ~CICSDrvDataBlockPolled.ELog2FileNum_t.ReportWriteIndications;
                    }

                    // Validates the whole combined value, because that is the property the data
                    // block holds. If validation fails, the checkbox change is cancelled.
                    if (!dataBlock.ValidatePropertyValue(true,
                        () => (dataBlock as CICSDrvDataBlockPhys).Log2FileNum,
                        eLog2File))
                    {
                        parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                        args.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.FATAL_ERROR, CErrorLogger.GetGenericError(), ex, false, false);
            }
        }

        /// <summary>
        /// When disabling, unchecks all three polling checkboxes and then disables them. When
        /// enabling, it only re-enables them and leaves them unchecked.
        /// </summary>
        private void EnableDisableGroupBoxPolling(bool bEnable)
        {
            ourStack.Push(initialization);
            // Sets the flag to false for the duration, whatever the caller had, so these checkbox
            // changes count as edits. The caller's value is restored at the end.
            initialization = false;

            if (bEnable == false)
            {
                cbPrimRateEnabled.Checked = false;
                cbSecRateEnabled.Checked = false;
                cbAccessTimeEnabled.Checked = false;
                cbPrimRateEnabled.Enabled = false;
                cbSecRateEnabled.Enabled = false;
                cbAccessTimeEnabled.Enabled = false;
            }
            else
            {
                cbPrimRateEnabled.Enabled = true;
                cbSecRateEnabled.Enabled = true;
                cbAccessTimeEnabled.Enabled = true;
            }

            initialization = ourStack.Pop();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container on explicit disposal; the base then releases
            // the controls it owns.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    } // Class
} // Namespace
