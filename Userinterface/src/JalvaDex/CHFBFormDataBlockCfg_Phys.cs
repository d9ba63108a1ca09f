/*
 * Configuration form for a physical data block, built on a shared data-block form base.
 * Memory-area names map to enum values, and the data-type drop-down is editable only when the
 * device's physical channel allows type casts in IO addresses. Otherwise it is made read-only and
 * painted in the form's background colour. Failures during that setup are logged instead of
 * propagated.
 */
using System;
using System.Windows.Forms;

using ICSClassLibrary;
using ICSDrvClassLibrary;
using ICSUserinterface;

using ICSErrorLogger;

using System.ComponentModel;

namespace JalvaDex
{
    public class CHFBFormDataBlockCfg_Phys : CICSFormDataBlockCfg_Phys
    {
        private System.ComponentModel.IContainer components = null;
        #region constructor/destructor
        /// <summary>
        /// Unlike the parent-taking constructor, this one passes no parent to the base and leaves
        /// gbAccess visible.
        /// </summary>
        public CHFBFormDataBlockCfg_Phys()
        {
            this.InitializeComponent();
        }

        public CHFBFormDataBlockCfg_Phys(CICSFormMain parent)
            : base(parent)
        {
            this.components = null;
            this.InitializeComponent();

            //this is a physical data block so hide the access time column
            gbAccess.Visible = false;
        }
        #endregion


        public override void Initialize(uint dataBlockID, Telerik.WinControls.UI.RadTreeNode objectTreeViewNode)
        {
            base.Initialize(dataBlockID, objectTreeViewNode);
        }

        protected override CICSDrvDataBlock.EMemArea_t GetMemAreaEnumValueFromString(string memAreaString)
        {
            CICSDrvDataBlock.EMemArea_t result;

            // A name missing from MemArea_Name2EnumDictionary yields UNSUPPORTED instead of
            // throwing.
            if (CICSDrvDataBlock.MemArea_Name2EnumDictionary.TryGetValue(memAreaString, out result))
            {
                return result;
            }
            else
            {
                return CICSDrvDataBlock.EMemArea_t.UNSUPPORTED;
            }
        }

        protected override void InitializeDataTypeComboBox()
        {
            try
            {
                // The base runs first so the editable or read-only state chosen below is applied
                // last.
                base.InitializeDataTypeComboBox();

                // The cast assumes the block's channel is a CICSDrvChannelPhys. Any other channel
                // type throws InvalidCastException, which the catch below logs. The flag must
                // equal ALLOW_TYPE_CAST exactly.
                if(((CICSDrvChannelPhys)dataBlock.Device.Channel).IOAddrSyntaxFlag == CICSDrvChannelPhys.EIoAddrSyntaxFlags_t.ALLOW_TYPE_CAST)
                {
                    //activate the drop down list
                    dropDownListDataTypes.ReadOnly = false;
                    // Resetting to theme values undoes the backgroundColor painting done by the
                    // read-only branch.
                    dropDownListDataTypes.DropDownListElement.TextBox.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.ThemeProvider);

                    dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = true;
                    dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.ThemeProvider);
                    dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(Telerik.WinControls.UI.LightVisualElement.BackColor2Property, Telerik.WinControls.ValueResetFlags.ThemeProvider);
                }
                else
                {
                    dropDownListDataTypes.ReadOnly = true;
                    dropDownListDataTypes.DropDownListElement.TextBox.BackColor = backgroundColor;

                    dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = false;
                    dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor = backgroundColor;
                    dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor2 = backgroundColor;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the drop-down may be left partly configured.
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), ex, false, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The parent-taking constructor sets components to null, so only a container created
            // elsewhere is disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDataBlockCfg_Phys));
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
            // 
            // splitPanel1
            // 
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(356, 389);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.4097995F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -243);
            // 
            // splitPanel2
            // 
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1568182F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 243);
            // 
            // pnlBase
            // 
            resources.ApplyResources(this.pnlBase, "pnlBase");
            // 
            // CHFBFormDataBlockCfg_Phys
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CHFBFormDataBlockCfg_Phys";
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
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
