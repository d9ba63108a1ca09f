using System;

namespace Userinterface
{
    public partial class FormDevCfg_Common : BaseCfgForm
    {
        #region Windows Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.ControlsContainer = new Telerik.WinControls.UI.CollapsiblePanelControlsContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBoxPrimDevSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.lblPrimRetries = new Telerik.WinControls.UI.RadLabel();
            this.lblPrimTimeout = new Telerik.WinControls.UI.RadLabel();
            this.textBoxTimeout = new Telerik.WinControls.UI.RadTextBox();
            this.textBoxDelay = new Telerik.WinControls.UI.RadTextBox();
            this.lblPrimDelay = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorRetries = new Telerik.WinControls.UI.RadSpinEditor();
            this.collapsiblePanelStatistics = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.txtStatConnStateClass = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator5 = new Telerik.WinControls.UI.RadSeparator();
            this.txtStatConnStateText = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatConnStateNum = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatHeaderTotals = new Telerik.WinControls.UI.RadLabel();
            this.radSepHdrStatTotals = new Telerik.WinControls.UI.RadSeparator();
            this.radLabelTelesPerSec = new Telerik.WinControls.UI.RadLabel();
            this.txtStatBytesPerSec = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatHeaderPerformance = new Telerik.WinControls.UI.RadLabel();
            this.lblStatHeaderConfiguration = new Telerik.WinControls.UI.RadLabel();
            this.radSepHdrStatConfiguration = new Telerik.WinControls.UI.RadSeparator();
            this.lblStatHeaderRedundancy = new Telerik.WinControls.UI.RadLabel();
            this.cbStatSwitchedDueToCommError = new Telerik.WinControls.UI.RadCheckBox();
            this.radSepHdrStatRedundancy = new Telerik.WinControls.UI.RadSeparator();
            this.radLabelMaxPendWriteReqs = new Telerik.WinControls.UI.RadLabel();
            this.txtStatPendWriteReqMax = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelPendWriteReqs = new Telerik.WinControls.UI.RadLabel();
            this.txtStatPendWriteReqCur = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelBytesPerSec = new Telerik.WinControls.UI.RadLabel();
            this.txtStatTelesPerSec = new Telerik.WinControls.UI.RadTextBox();
            this.radSepHdrStatPerformance = new Telerik.WinControls.UI.RadSeparator();
            this.radLabelFragments = new Telerik.WinControls.UI.RadLabel();
            this.txtStatDemandedFragments = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelDemandesBytes = new Telerik.WinControls.UI.RadLabel();
            this.txtStatDemandedBytes = new Telerik.WinControls.UI.RadTextBox();
            this.radSepStatVertRight = new Telerik.WinControls.UI.RadSeparator();
            this.radLabelDeviceInUse = new Telerik.WinControls.UI.RadLabel();
            this.txtStatDeviceInUse = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelTotalDataBytes = new Telerik.WinControls.UI.RadLabel();
            this.radLabelNoOfBlocks = new Telerik.WinControls.UI.RadLabel();
            this.txtStatNoOfBytes = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatNoOfBlocks = new Telerik.WinControls.UI.RadTextBox();
            this.radSepStatVertLeft = new Telerik.WinControls.UI.RadSeparator();
            this.radLabelOverruns = new Telerik.WinControls.UI.RadLabel();
            this.txtStatOverruns = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelIndications = new Telerik.WinControls.UI.RadLabel();
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelErrors = new Telerik.WinControls.UI.RadLabel();
            this.txtStatErrors = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelRetries = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRetries = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelTimeouts = new Telerik.WinControls.UI.RadLabel();
            this.txtStatTimeouts = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelResponses = new Telerik.WinControls.UI.RadLabel();
            this.txtStatResponses = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelRequests = new Telerik.WinControls.UI.RadLabel();
            this.txtStatRequests = new Telerik.WinControls.UI.RadTextBox();
            this.checkBoxBackupEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.lblDeviceDesc = new Telerik.WinControls.UI.RadLabel();
            this.txtDeviceDesc = new Telerik.WinControls.UI.RadTextBox();
            this.lblDeviceName = new Telerik.WinControls.UI.RadLabel();
            this.txtDeviceName = new Telerik.WinControls.UI.RadTextBox();
            this.groupBoxBackDevSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.groupBoxDataBlockList = new Telerik.WinControls.UI.RadGroupBox();
            this.collapsiblePanelDataBlocks = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.radGridViewDataBlocks = new Telerik.WinControls.UI.RadGridView();
            this.groupBoxStatistics = new Telerik.WinControls.UI.RadGroupBox();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.groupBoxSymbols = new Telerik.WinControls.UI.RadGroupBox();
            this.btnSymbolDocWindow = new Telerik.WinControls.UI.RadButton();
            this.collapsiblePanelSymbols = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.userControlDrvSymbols = new UserControlDrvSymbols();
            this.lblObjectID = new Telerik.WinControls.UI.RadLabel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).BeginInit();
            this.ControlsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).BeginInit();
            this.groupBoxPrimDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            this.collapsiblePanelStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTelesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderRedundancy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatSwitchedDueToCommError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatRedundancy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMaxPendWriteReqs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPendWriteReqs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBytesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatPerformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFragments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedFragments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDemandesBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepStatVertRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDeviceInUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDeviceInUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTotalDataBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNoOfBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepStatVertLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOverruns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatOverruns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatResponses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeviceDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).BeginInit();
            this.groupBoxBackDevSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).BeginInit();
            this.groupBoxDataBlockList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).BeginInit();
            this.collapsiblePanelDataBlocks.PanelContainer.SuspendLayout();
            this.collapsiblePanelDataBlocks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDataBlocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDataBlocks.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).BeginInit();
            this.groupBoxSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSymbolDocWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
            this.collapsiblePanelSymbols.PanelContainer.SuspendLayout();
            this.collapsiblePanelSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblObjectID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.radSplitContainer1);
            this.BasePanel.Size = new System.Drawing.Size(914, 842);
            this.BasePanel.Controls.SetChildIndex(this.radSplitContainer1, 0);
            // 
            // ControlsContainer
            // 
            this.ControlsContainer.Location = new System.Drawing.Point(0, 26);
            this.ControlsContainer.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ControlsContainer.Name = "ControlsContainer";
            this.ControlsContainer.Size = new System.Drawing.Size(782, 144);
            this.ControlsContainer.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // groupBoxPrimDevSettings
            // 
            this.groupBoxPrimDevSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimRetries);
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimTimeout);
            this.groupBoxPrimDevSettings.Controls.Add(this.textBoxTimeout);
            this.groupBoxPrimDevSettings.Controls.Add(this.textBoxDelay);
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimDelay);
            this.groupBoxPrimDevSettings.Controls.Add(this.spinEditorRetries);
            this.groupBoxPrimDevSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxPrimDevSettings.HeaderText = "Primary Device Settings";
            this.groupBoxPrimDevSettings.Location = new System.Drawing.Point(34, 87);
            this.groupBoxPrimDevSettings.Name = "groupBoxPrimDevSettings";
            this.groupBoxPrimDevSettings.Size = new System.Drawing.Size(804, 124);
            this.groupBoxPrimDevSettings.TabIndex = 6;
            this.groupBoxPrimDevSettings.Text = "Primary Device Settings";
            // 
            // lblPrimRetries
            // 
            this.lblPrimRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimRetries.Location = new System.Drawing.Point(655, 59);
            this.lblPrimRetries.Name = "lblPrimRetries";
            this.lblPrimRetries.Size = new System.Drawing.Size(49, 17);
            this.lblPrimRetries.TabIndex = 10;
            this.lblPrimRetries.Text = "Retries:";
            // 
            // lblPrimTimeout
            // 
            this.lblPrimTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimTimeout.Location = new System.Drawing.Point(655, 26);
            this.lblPrimTimeout.Name = "lblPrimTimeout";
            this.lblPrimTimeout.Size = new System.Drawing.Size(55, 17);
            this.lblPrimTimeout.TabIndex = 8;
            this.lblPrimTimeout.Text = "Timeout:";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxTimeout.Location = new System.Drawing.Point(711, 26);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.ReadOnly = true;
            this.textBoxTimeout.Size = new System.Drawing.Size(59, 19);
            this.textBoxTimeout.TabIndex = 90;
            // 
            // textBoxDelay
            // 
            this.textBoxDelay.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxDelay.Location = new System.Drawing.Point(711, 90);
            this.textBoxDelay.Name = "textBoxDelay";
            this.textBoxDelay.Size = new System.Drawing.Size(59, 19);
            this.textBoxDelay.TabIndex = 92;
            this.textBoxDelay.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDelay_Validating);
            this.textBoxDelay.Validated += new System.EventHandler(this.textBoxDelay_Validated);
            // 
            // lblPrimDelay
            // 
            this.lblPrimDelay.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimDelay.Location = new System.Drawing.Point(655, 92);
            this.lblPrimDelay.Name = "lblPrimDelay";
            this.lblPrimDelay.Size = new System.Drawing.Size(42, 17);
            this.lblPrimDelay.TabIndex = 12;
            this.lblPrimDelay.Text = "Delay:";
            // 
            // spinEditorRetries
            // 
            this.spinEditorRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorRetries.Location = new System.Drawing.Point(711, 57);
            this.spinEditorRetries.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditorRetries.Name = "spinEditorRetries";
            this.spinEditorRetries.NullableValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditorRetries.Size = new System.Drawing.Size(59, 19);
            this.spinEditorRetries.TabIndex = 91;
            this.spinEditorRetries.TabStop = false;
            this.spinEditorRetries.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditorRetries.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorRetries_ValueChanging);
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.collapsiblePanelStatistics.IsExpanded = false;
            this.collapsiblePanelStatistics.Location = new System.Drawing.Point(13, 21);
            this.collapsiblePanelStatistics.Name = "collapsiblePanelStatistics";
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 768, 305);
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatConnStateClass);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel1);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel20);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel35);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabel34);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSeparator5);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatConnStateText);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatConnStateNum);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblStatHeaderTotals);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSepHdrStatTotals);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelTelesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatBytesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblStatHeaderPerformance);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblStatHeaderConfiguration);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSepHdrStatConfiguration);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblStatHeaderRedundancy);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.cbStatSwitchedDueToCommError);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSepHdrStatRedundancy);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelMaxPendWriteReqs);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatPendWriteReqMax);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelPendWriteReqs);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatPendWriteReqCur);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelBytesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatTelesPerSec);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSepHdrStatPerformance);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelFragments);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatDemandedFragments);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelDemandesBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatDemandedBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSepStatVertRight);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelDeviceInUse);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatDeviceInUse);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelTotalDataBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelNoOfBlocks);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatNoOfBytes);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatNoOfBlocks);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radSepStatVertLeft);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelOverruns);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatOverruns);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelIndications);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatIndications);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelErrors);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatErrors);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelRetries);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatRetries);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelTimeouts);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatTimeouts);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelResponses);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatResponses);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.radLabelRequests);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatRequests);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(766, 0);
            this.collapsiblePanelStatistics.ShowHeaderLine = false;
            this.collapsiblePanelStatistics.Size = new System.Drawing.Size(768, 21);
            this.collapsiblePanelStatistics.TabIndex = 43;
            // 
            // txtStatConnStateClass
            // 
            this.txtStatConnStateClass.Location = new System.Drawing.Point(48, 247);
            this.txtStatConnStateClass.Name = "txtStatConnStateClass";
            this.txtStatConnStateClass.Size = new System.Drawing.Size(44, 20);
            this.txtStatConnStateClass.TabIndex = 76;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(94, 248);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(39, 17);
            this.radLabel1.TabIndex = 75;
            this.radLabel1.Text = "Code:";
            // 
            // radLabel20
            // 
            this.radLabel20.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel20.Location = new System.Drawing.Point(8, 248);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(41, 17);
            this.radLabel20.TabIndex = 69;
            this.radLabel20.Text = "Class:";
            // 
            // radLabel35
            // 
            this.radLabel35.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel35.Location = new System.Drawing.Point(188, 248);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(34, 17);
            this.radLabel35.TabIndex = 74;
            this.radLabel35.Text = "Text:";
            // 
            // radLabel34
            // 
            this.radLabel34.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel34.Location = new System.Drawing.Point(7, 218);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.Size = new System.Drawing.Size(112, 17);
            this.radLabel34.TabIndex = 73;
            this.radLabel34.Text = "Connection Error:";
            // 
            // radSeparator5
            // 
            this.radSeparator5.Location = new System.Drawing.Point(7, 227);
            this.radSeparator5.Name = "radSeparator5";
            this.radSeparator5.Size = new System.Drawing.Size(753, 22);
            this.radSeparator5.TabIndex = 72;
            // 
            // txtStatConnStateText
            // 
            this.txtStatConnStateText.Location = new System.Drawing.Point(224, 247);
            this.txtStatConnStateText.Name = "txtStatConnStateText";
            this.txtStatConnStateText.Size = new System.Drawing.Size(537, 20);
            this.txtStatConnStateText.TabIndex = 71;
            // 
            // txtStatConnStateNum
            // 
            this.txtStatConnStateNum.Location = new System.Drawing.Point(135, 247);
            this.txtStatConnStateNum.Name = "txtStatConnStateNum";
            this.txtStatConnStateNum.Size = new System.Drawing.Size(44, 20);
            this.txtStatConnStateNum.TabIndex = 70;
            // 
            // lblStatHeaderTotals
            // 
            this.lblStatHeaderTotals.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatHeaderTotals.Location = new System.Drawing.Point(10, 5);
            this.lblStatHeaderTotals.Name = "lblStatHeaderTotals";
            this.lblStatHeaderTotals.Size = new System.Drawing.Size(47, 17);
            this.lblStatHeaderTotals.TabIndex = 57;
            this.lblStatHeaderTotals.Text = "Totals:";
            // 
            // radSepHdrStatTotals
            // 
            this.radSepHdrStatTotals.Location = new System.Drawing.Point(10, 14);
            this.radSepHdrStatTotals.Name = "radSepHdrStatTotals";
            this.radSepHdrStatTotals.Size = new System.Drawing.Size(212, 22);
            this.radSepHdrStatTotals.TabIndex = 56;
            // 
            // radLabelTelesPerSec
            // 
            this.radLabelTelesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelTelesPerSec.Location = new System.Drawing.Point(485, 69);
            this.radLabelTelesPerSec.Name = "radLabelTelesPerSec";
            this.radLabelTelesPerSec.Size = new System.Drawing.Size(94, 17);
            this.radLabelTelesPerSec.TabIndex = 55;
            this.radLabelTelesPerSec.Text = "Telegrams/sec.:";
            // 
            // txtStatBytesPerSec
            // 
            this.txtStatBytesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatBytesPerSec.Location = new System.Drawing.Point(718, 68);
            this.txtStatBytesPerSec.Name = "txtStatBytesPerSec";
            this.txtStatBytesPerSec.Size = new System.Drawing.Size(42, 19);
            this.txtStatBytesPerSec.TabIndex = 54;
            // 
            // lblStatHeaderPerformance
            // 
            this.lblStatHeaderPerformance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatHeaderPerformance.Location = new System.Drawing.Point(487, 5);
            this.lblStatHeaderPerformance.Name = "lblStatHeaderPerformance";
            this.lblStatHeaderPerformance.Size = new System.Drawing.Size(86, 17);
            this.lblStatHeaderPerformance.TabIndex = 53;
            this.lblStatHeaderPerformance.Text = "Performance:";
            // 
            // lblStatHeaderConfiguration
            // 
            this.lblStatHeaderConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatHeaderConfiguration.Location = new System.Drawing.Point(263, 5);
            this.lblStatHeaderConfiguration.Name = "lblStatHeaderConfiguration";
            this.lblStatHeaderConfiguration.Size = new System.Drawing.Size(92, 17);
            this.lblStatHeaderConfiguration.TabIndex = 52;
            this.lblStatHeaderConfiguration.Text = "Configuration:";
            // 
            // radSepHdrStatConfiguration
            // 
            this.radSepHdrStatConfiguration.Location = new System.Drawing.Point(261, 14);
            this.radSepHdrStatConfiguration.Name = "radSepHdrStatConfiguration";
            this.radSepHdrStatConfiguration.Size = new System.Drawing.Size(187, 22);
            this.radSepHdrStatConfiguration.TabIndex = 51;
            // 
            // lblStatHeaderRedundancy
            // 
            this.lblStatHeaderRedundancy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatHeaderRedundancy.Location = new System.Drawing.Point(263, 98);
            this.lblStatHeaderRedundancy.Name = "lblStatHeaderRedundancy";
            this.lblStatHeaderRedundancy.Size = new System.Drawing.Size(85, 17);
            this.lblStatHeaderRedundancy.TabIndex = 50;
            this.lblStatHeaderRedundancy.Text = "Redundancy:";
            // 
            // cbStatSwitchedDueToCommError
            // 
            this.cbStatSwitchedDueToCommError.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.cbStatSwitchedDueToCommError.Font = new System.Drawing.Font("Arial", 9F);
            this.cbStatSwitchedDueToCommError.Location = new System.Drawing.Point(261, 158);
            this.cbStatSwitchedDueToCommError.Name = "cbStatSwitchedDueToCommError";
            this.cbStatSwitchedDueToCommError.Size = new System.Drawing.Size(183, 17);
            this.cbStatSwitchedDueToCommError.TabIndex = 49;
            this.cbStatSwitchedDueToCommError.Text = "Switched due to Comm Error ";
            // 
            // radSepHdrStatRedundancy
            // 
            this.radSepHdrStatRedundancy.Location = new System.Drawing.Point(263, 107);
            this.radSepHdrStatRedundancy.Name = "radSepHdrStatRedundancy";
            this.radSepHdrStatRedundancy.Size = new System.Drawing.Size(185, 22);
            this.radSepHdrStatRedundancy.TabIndex = 48;
            // 
            // radLabelMaxPendWriteReqs
            // 
            this.radLabelMaxPendWriteReqs.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelMaxPendWriteReqs.Location = new System.Drawing.Point(647, 99);
            this.radLabelMaxPendWriteReqs.Name = "radLabelMaxPendWriteReqs";
            this.radLabelMaxPendWriteReqs.Size = new System.Drawing.Size(37, 17);
            this.radLabelMaxPendWriteReqs.TabIndex = 45;
            this.radLabelMaxPendWriteReqs.Text = "Max.:";
            // 
            // txtStatPendWriteReqMax
            // 
            this.txtStatPendWriteReqMax.Location = new System.Drawing.Point(718, 98);
            this.txtStatPendWriteReqMax.Name = "txtStatPendWriteReqMax";
            this.txtStatPendWriteReqMax.Size = new System.Drawing.Size(42, 20);
            this.txtStatPendWriteReqMax.TabIndex = 46;
            // 
            // radLabelPendWriteReqs
            // 
            this.radLabelPendWriteReqs.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelPendWriteReqs.Location = new System.Drawing.Point(485, 99);
            this.radLabelPendWriteReqs.Name = "radLabelPendWriteReqs";
            this.radLabelPendWriteReqs.Size = new System.Drawing.Size(110, 17);
            this.radLabelPendWriteReqs.TabIndex = 44;
            this.radLabelPendWriteReqs.Text = "Pend. Write Reqs.:";
            // 
            // txtStatPendWriteReqCur
            // 
            this.txtStatPendWriteReqCur.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatPendWriteReqCur.Location = new System.Drawing.Point(595, 98);
            this.txtStatPendWriteReqCur.Name = "txtStatPendWriteReqCur";
            this.txtStatPendWriteReqCur.Size = new System.Drawing.Size(42, 19);
            this.txtStatPendWriteReqCur.TabIndex = 43;
            // 
            // radLabelBytesPerSec
            // 
            this.radLabelBytesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelBytesPerSec.Location = new System.Drawing.Point(647, 69);
            this.radLabelBytesPerSec.Name = "radLabelBytesPerSec";
            this.radLabelBytesPerSec.Size = new System.Drawing.Size(67, 17);
            this.radLabelBytesPerSec.TabIndex = 39;
            this.radLabelBytesPerSec.Text = "Bytes/sec.:";
            // 
            // txtStatTelesPerSec
            // 
            this.txtStatTelesPerSec.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatTelesPerSec.Location = new System.Drawing.Point(595, 68);
            this.txtStatTelesPerSec.Name = "txtStatTelesPerSec";
            this.txtStatTelesPerSec.Size = new System.Drawing.Size(42, 19);
            this.txtStatTelesPerSec.TabIndex = 38;
            // 
            // radSepHdrStatPerformance
            // 
            this.radSepHdrStatPerformance.Location = new System.Drawing.Point(485, 14);
            this.radSepHdrStatPerformance.Name = "radSepHdrStatPerformance";
            this.radSepHdrStatPerformance.Size = new System.Drawing.Size(275, 22);
            this.radSepHdrStatPerformance.TabIndex = 30;
            // 
            // radLabelFragments
            // 
            this.radLabelFragments.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelFragments.Location = new System.Drawing.Point(647, 131);
            this.radLabelFragments.Name = "radLabelFragments";
            this.radLabelFragments.Size = new System.Drawing.Size(69, 17);
            this.radLabelFragments.TabIndex = 37;
            this.radLabelFragments.Text = "Fragments:";
            this.radLabelFragments.Visible = false;
            // 
            // txtStatDemandedFragments
            // 
            this.txtStatDemandedFragments.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDemandedFragments.Location = new System.Drawing.Point(718, 130);
            this.txtStatDemandedFragments.Name = "txtStatDemandedFragments";
            this.txtStatDemandedFragments.Size = new System.Drawing.Size(42, 19);
            this.txtStatDemandedFragments.TabIndex = 36;
            this.txtStatDemandedFragments.Visible = false;
            // 
            // radLabelDemandesBytes
            // 
            this.radLabelDemandesBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelDemandesBytes.Location = new System.Drawing.Point(485, 131);
            this.radLabelDemandesBytes.Name = "radLabelDemandesBytes";
            this.radLabelDemandesBytes.Size = new System.Drawing.Size(105, 17);
            this.radLabelDemandesBytes.TabIndex = 35;
            this.radLabelDemandesBytes.Text = "Demanded Bytes:";
            this.radLabelDemandesBytes.Visible = false;
            // 
            // txtStatDemandedBytes
            // 
            this.txtStatDemandedBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDemandedBytes.Location = new System.Drawing.Point(595, 130);
            this.txtStatDemandedBytes.Name = "txtStatDemandedBytes";
            this.txtStatDemandedBytes.Size = new System.Drawing.Size(42, 19);
            this.txtStatDemandedBytes.TabIndex = 34;
            this.txtStatDemandedBytes.Visible = false;
            // 
            // radSepStatVertRight
            // 
            this.radSepStatVertRight.Location = new System.Drawing.Point(451, 24);
            this.radSepStatVertRight.Name = "radSepStatVertRight";
            this.radSepStatVertRight.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSepStatVertRight.Size = new System.Drawing.Size(31, 182);
            this.radSepStatVertRight.TabIndex = 29;
            // 
            // radLabelDeviceInUse
            // 
            this.radLabelDeviceInUse.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelDeviceInUse.Location = new System.Drawing.Point(261, 128);
            this.radLabelDeviceInUse.Name = "radLabelDeviceInUse";
            this.radLabelDeviceInUse.Size = new System.Drawing.Size(84, 17);
            this.radLabelDeviceInUse.TabIndex = 23;
            this.radLabelDeviceInUse.Text = "Device in use:";
            // 
            // txtStatDeviceInUse
            // 
            this.txtStatDeviceInUse.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatDeviceInUse.Location = new System.Drawing.Point(376, 127);
            this.txtStatDeviceInUse.Name = "txtStatDeviceInUse";
            this.txtStatDeviceInUse.Size = new System.Drawing.Size(73, 19);
            this.txtStatDeviceInUse.TabIndex = 22;
            // 
            // radLabelTotalDataBytes
            // 
            this.radLabelTotalDataBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelTotalDataBytes.Location = new System.Drawing.Point(261, 68);
            this.radLabelTotalDataBytes.Name = "radLabelTotalDataBytes";
            this.radLabelTotalDataBytes.Size = new System.Drawing.Size(101, 17);
            this.radLabelTotalDataBytes.TabIndex = 19;
            this.radLabelTotalDataBytes.Text = "Total Data Bytes:";
            // 
            // radLabelNoOfBlocks
            // 
            this.radLabelNoOfBlocks.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelNoOfBlocks.Location = new System.Drawing.Point(261, 38);
            this.radLabelNoOfBlocks.Name = "radLabelNoOfBlocks";
            this.radLabelNoOfBlocks.Size = new System.Drawing.Size(107, 17);
            this.radLabelNoOfBlocks.TabIndex = 17;
            this.radLabelNoOfBlocks.Text = "Number of Blocks:";
            // 
            // txtStatNoOfBytes
            // 
            this.txtStatNoOfBytes.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfBytes.Location = new System.Drawing.Point(376, 67);
            this.txtStatNoOfBytes.Name = "txtStatNoOfBytes";
            this.txtStatNoOfBytes.Size = new System.Drawing.Size(73, 19);
            this.txtStatNoOfBytes.TabIndex = 18;
            // 
            // txtStatNoOfBlocks
            // 
            this.txtStatNoOfBlocks.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatNoOfBlocks.Location = new System.Drawing.Point(376, 37);
            this.txtStatNoOfBlocks.Name = "txtStatNoOfBlocks";
            this.txtStatNoOfBlocks.Size = new System.Drawing.Size(73, 19);
            this.txtStatNoOfBlocks.TabIndex = 16;
            // 
            // radSepStatVertLeft
            // 
            this.radSepStatVertLeft.Location = new System.Drawing.Point(223, 24);
            this.radSepStatVertLeft.Name = "radSepStatVertLeft";
            this.radSepStatVertLeft.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSepStatVertLeft.Size = new System.Drawing.Size(31, 182);
            this.radSepStatVertLeft.TabIndex = 15;
            // 
            // radLabelOverruns
            // 
            this.radLabelOverruns.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelOverruns.Location = new System.Drawing.Point(485, 38);
            this.radLabelOverruns.Name = "radLabelOverruns";
            this.radLabelOverruns.Size = new System.Drawing.Size(61, 17);
            this.radLabelOverruns.TabIndex = 14;
            this.radLabelOverruns.Text = "Overruns:";
            // 
            // txtStatOverruns
            // 
            this.txtStatOverruns.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatOverruns.Location = new System.Drawing.Point(595, 37);
            this.txtStatOverruns.Name = "txtStatOverruns";
            this.txtStatOverruns.Size = new System.Drawing.Size(106, 19);
            this.txtStatOverruns.TabIndex = 13;
            // 
            // radLabelIndications
            // 
            this.radLabelIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelIndications.Location = new System.Drawing.Point(8, 98);
            this.radLabelIndications.Name = "radLabelIndications";
            this.radLabelIndications.Size = new System.Drawing.Size(69, 17);
            this.radLabelIndications.TabIndex = 12;
            this.radLabelIndications.Text = "Indications:";
            // 
            // txtStatIndications
            // 
            this.txtStatIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatIndications.Location = new System.Drawing.Point(114, 97);
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.Size = new System.Drawing.Size(106, 19);
            this.txtStatIndications.TabIndex = 11;
            // 
            // radLabelErrors
            // 
            this.radLabelErrors.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelErrors.Location = new System.Drawing.Point(8, 188);
            this.radLabelErrors.Name = "radLabelErrors";
            this.radLabelErrors.Size = new System.Drawing.Size(44, 17);
            this.radLabelErrors.TabIndex = 10;
            this.radLabelErrors.Text = "Errors:";
            // 
            // txtStatErrors
            // 
            this.txtStatErrors.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatErrors.Location = new System.Drawing.Point(114, 187);
            this.txtStatErrors.Name = "txtStatErrors";
            this.txtStatErrors.Size = new System.Drawing.Size(106, 19);
            this.txtStatErrors.TabIndex = 9;
            // 
            // radLabelRetries
            // 
            this.radLabelRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelRetries.Location = new System.Drawing.Point(8, 158);
            this.radLabelRetries.Name = "radLabelRetries";
            this.radLabelRetries.Size = new System.Drawing.Size(49, 17);
            this.radLabelRetries.TabIndex = 8;
            this.radLabelRetries.Text = "Retries:";
            // 
            // txtStatRetries
            // 
            this.txtStatRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRetries.Location = new System.Drawing.Point(114, 157);
            this.txtStatRetries.Name = "txtStatRetries";
            this.txtStatRetries.Size = new System.Drawing.Size(106, 19);
            this.txtStatRetries.TabIndex = 7;
            // 
            // radLabelTimeouts
            // 
            this.radLabelTimeouts.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelTimeouts.Location = new System.Drawing.Point(8, 128);
            this.radLabelTimeouts.Name = "radLabelTimeouts";
            this.radLabelTimeouts.Size = new System.Drawing.Size(61, 17);
            this.radLabelTimeouts.TabIndex = 6;
            this.radLabelTimeouts.Text = "Timeouts:";
            // 
            // txtStatTimeouts
            // 
            this.txtStatTimeouts.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatTimeouts.Location = new System.Drawing.Point(114, 127);
            this.txtStatTimeouts.Name = "txtStatTimeouts";
            this.txtStatTimeouts.Size = new System.Drawing.Size(106, 19);
            this.txtStatTimeouts.TabIndex = 5;
            // 
            // radLabelResponses
            // 
            this.radLabelResponses.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelResponses.Location = new System.Drawing.Point(8, 68);
            this.radLabelResponses.Name = "radLabelResponses";
            this.radLabelResponses.Size = new System.Drawing.Size(99, 17);
            this.radLabelResponses.TabIndex = 4;
            this.radLabelResponses.Text = "R/W Responses:";
            // 
            // txtStatResponses
            // 
            this.txtStatResponses.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatResponses.Location = new System.Drawing.Point(114, 67);
            this.txtStatResponses.Name = "txtStatResponses";
            this.txtStatResponses.Size = new System.Drawing.Size(106, 19);
            this.txtStatResponses.TabIndex = 3;
            // 
            // radLabelRequests
            // 
            this.radLabelRequests.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelRequests.Location = new System.Drawing.Point(8, 38);
            this.radLabelRequests.Name = "radLabelRequests";
            this.radLabelRequests.Size = new System.Drawing.Size(90, 17);
            this.radLabelRequests.TabIndex = 2;
            this.radLabelRequests.Text = "R/W Requests:";
            // 
            // txtStatRequests
            // 
            this.txtStatRequests.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatRequests.Location = new System.Drawing.Point(114, 37);
            this.txtStatRequests.Name = "txtStatRequests";
            this.txtStatRequests.Size = new System.Drawing.Size(106, 19);
            this.txtStatRequests.TabIndex = 0;
            this.txtStatRequests.Text = "0";
            // 
            // checkBoxBackupEnabled
            // 
            this.checkBoxBackupEnabled.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxBackupEnabled.Location = new System.Drawing.Point(44, 19);
            this.checkBoxBackupEnabled.Name = "checkBoxBackupEnabled";
            this.checkBoxBackupEnabled.Size = new System.Drawing.Size(152, 17);
            this.checkBoxBackupEnabled.TabIndex = 42;
            this.checkBoxBackupEnabled.Text = "Backup Device Enabled";
            this.checkBoxBackupEnabled.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxBackupEnabled_CheckStateChanging);
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxEnabled.Location = new System.Drawing.Point(756, 34);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(82, 21);
            this.checkBoxEnabled.TabIndex = 4;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxEnabled_CheckStateChanging);
            // 
            // lblDeviceDesc
            // 
            this.lblDeviceDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblDeviceDesc.Location = new System.Drawing.Point(285, 31);
            this.lblDeviceDesc.Name = "lblDeviceDesc";
            this.lblDeviceDesc.Size = new System.Drawing.Size(98, 21);
            this.lblDeviceDesc.TabIndex = 2;
            this.lblDeviceDesc.Text = "Description:";
            // 
            // txtDeviceDesc
            // 
            this.txtDeviceDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtDeviceDesc.Location = new System.Drawing.Point(395, 30);
            this.txtDeviceDesc.MaxLength = 50;
            this.txtDeviceDesc.Name = "txtDeviceDesc";
            this.txtDeviceDesc.Size = new System.Drawing.Size(319, 23);
            this.txtDeviceDesc.TabIndex = 3;
            this.txtDeviceDesc.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceDesc_Validating);
            this.txtDeviceDesc.Validated += new System.EventHandler(this.txtDeviceDesc_Validated);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblDeviceName.Location = new System.Drawing.Point(33, 31);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(55, 21);
            this.lblDeviceName.TabIndex = 0;
            this.lblDeviceName.Text = "Name:";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtDeviceName.Location = new System.Drawing.Point(134, 30);
            this.txtDeviceName.MaxLength = 12;
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(121, 23);
            this.txtDeviceName.TabIndex = 1;
            this.txtDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtDeviceName_Validating);
            // 
            // groupBoxBackDevSettings
            // 
            this.groupBoxBackDevSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxBackDevSettings.Controls.Add(this.checkBoxBackupEnabled);
            this.groupBoxBackDevSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxBackDevSettings.HeaderText = "Backup Device Settings";
            this.groupBoxBackDevSettings.Location = new System.Drawing.Point(34, 220);
            this.groupBoxBackDevSettings.Name = "groupBoxBackDevSettings";
            this.groupBoxBackDevSettings.Size = new System.Drawing.Size(804, 53);
            this.groupBoxBackDevSettings.TabIndex = 44;
            this.groupBoxBackDevSettings.Text = "Backup Device Settings";
            // 
            // groupBoxDataBlockList
            // 
            this.groupBoxDataBlockList.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxDataBlockList.Controls.Add(this.collapsiblePanelDataBlocks);
            this.groupBoxDataBlockList.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxDataBlockList.HeaderText = "Data Block List";
            this.groupBoxDataBlockList.Location = new System.Drawing.Point(34, 282);
            this.groupBoxDataBlockList.Name = "groupBoxDataBlockList";
            this.groupBoxDataBlockList.Size = new System.Drawing.Size(805, 53);
            this.groupBoxDataBlockList.TabIndex = 45;
            this.groupBoxDataBlockList.Text = "Data Block List";
            // 
            // collapsiblePanelDataBlocks
            // 
            this.collapsiblePanelDataBlocks.IsExpanded = false;
            this.collapsiblePanelDataBlocks.Location = new System.Drawing.Point(13, 18);
            this.collapsiblePanelDataBlocks.Name = "collapsiblePanelDataBlocks";
            this.collapsiblePanelDataBlocks.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 769, 200);
            // 
            // collapsiblePanelDataBlocks.PanelContainer
            // 
            this.collapsiblePanelDataBlocks.PanelContainer.Controls.Add(this.radGridViewDataBlocks);
            this.collapsiblePanelDataBlocks.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelDataBlocks.ShowHeaderLine = false;
            this.collapsiblePanelDataBlocks.Size = new System.Drawing.Size(769, 21);
            this.collapsiblePanelDataBlocks.TabIndex = 0;
            // 
            // radGridViewDataBlocks
            // 
            this.radGridViewDataBlocks.AutoScroll = true;
            this.radGridViewDataBlocks.AutoSize = true;
            this.radGridViewDataBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDataBlocks.Location = new System.Drawing.Point(0, 0);
            // 
            // radGridViewDataBlocks.MasterTemplate
            // 
            this.radGridViewDataBlocks.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewDataBlocks.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewDataBlocks.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewDataBlocks.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewDataBlocks.MasterTemplate.AllowRowResize = false;
            this.radGridViewDataBlocks.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.radGridViewDataBlocks.MasterTemplate.EnableFiltering = true;
            this.radGridViewDataBlocks.MasterTemplate.EnableGrouping = false;
            this.radGridViewDataBlocks.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridViewDataBlocks.MaximumSize = new System.Drawing.Size(2400, 250);
            this.radGridViewDataBlocks.MinimumSize = new System.Drawing.Size(770, 100);
            this.radGridViewDataBlocks.Name = "radGridViewDataBlocks";
            this.radGridViewDataBlocks.RootElement.MaxSize = new System.Drawing.Size(2400, 250);
            this.radGridViewDataBlocks.RootElement.MinSize = new System.Drawing.Size(770, 100);
            this.radGridViewDataBlocks.Size = new System.Drawing.Size(770, 100);
            this.radGridViewDataBlocks.TabIndex = 41;
            this.radGridViewDataBlocks.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewDataBlocks_CellFormatting);
            this.radGridViewDataBlocks.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewDataBlocks_ViewCellFormatting);
            this.radGridViewDataBlocks.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.radGridViewDataBlocks_CellBeginEdit);
            this.radGridViewDataBlocks.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewDataBlocks_CellEditorInitialized);
            this.radGridViewDataBlocks.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewDataBlocks_CellEndEdit);
            this.radGridViewDataBlocks.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.radGridViewDataBlocks_ValueChanging);
            this.radGridViewDataBlocks.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewDataBlocks_ContextMenuOpening);
            this.radGridViewDataBlocks.SortChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridViewDataBlocks_SortChanged);
            this.radGridViewDataBlocks.Enter += new System.EventHandler(this.radGridViewDataBlocks_Enter);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxStatistics.Controls.Add(this.collapsiblePanelStatistics);
            this.groupBoxStatistics.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxStatistics.HeaderText = "Statistics and Diagnostics";
            this.groupBoxStatistics.Location = new System.Drawing.Point(34, 13);
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.Size = new System.Drawing.Size(805, 53);
            this.groupBoxStatistics.TabIndex = 46;
            this.groupBoxStatistics.Text = "Statistics and Diagnostics";
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer1.Size = new System.Drawing.Size(914, 842);
            this.radSplitContainer1.TabIndex = 47;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSymbols);
            this.splitPanel1.Controls.Add(this.lblObjectID);
            this.splitPanel1.Controls.Add(this.groupBoxDataBlockList);
            this.splitPanel1.Controls.Add(this.txtDeviceName);
            this.splitPanel1.Controls.Add(this.groupBoxBackDevSettings);
            this.splitPanel1.Controls.Add(this.lblDeviceName);
            this.splitPanel1.Controls.Add(this.groupBoxPrimDevSettings);
            this.splitPanel1.Controls.Add(this.txtDeviceDesc);
            this.splitPanel1.Controls.Add(this.checkBoxEnabled);
            this.splitPanel1.Controls.Add(this.lblDeviceDesc);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(914, 521);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 521);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -15);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSymbols.Controls.Add(this.btnSymbolDocWindow);
            this.groupBoxSymbols.Controls.Add(this.collapsiblePanelSymbols);
            this.groupBoxSymbols.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxSymbols.HeaderText = "Symbol List";
            this.groupBoxSymbols.Location = new System.Drawing.Point(34, 345);
            this.groupBoxSymbols.Name = "groupBoxSymbols";
            this.groupBoxSymbols.Size = new System.Drawing.Size(805, 53);
            this.groupBoxSymbols.TabIndex = 47;
            this.groupBoxSymbols.Text = "Symbol List";
            // 
            // btnSymbolDocWindow
            // 
            this.btnSymbolDocWindow.Location = new System.Drawing.Point(655, 16);
            this.btnSymbolDocWindow.Name = "btnSymbolDocWindow";
            this.btnSymbolDocWindow.Size = new System.Drawing.Size(138, 26);
            this.btnSymbolDocWindow.TabIndex = 17;
            this.btnSymbolDocWindow.Text = "Open in separate Tab.";
            this.btnSymbolDocWindow.Click += new System.EventHandler(this.btnSymbolDocWindow_Click);
            // 
            // collapsiblePanelSymbols
            // 
            this.collapsiblePanelSymbols.IsExpanded = false;
            this.collapsiblePanelSymbols.Location = new System.Drawing.Point(13, 18);
            this.collapsiblePanelSymbols.Name = "collapsiblePanelSymbols";
            this.collapsiblePanelSymbols.OwnerBoundsCache = new System.Drawing.Rectangle(13, 18, 780, 103);
            // 
            // collapsiblePanelSymbols.PanelContainer
            // 
            this.collapsiblePanelSymbols.PanelContainer.Controls.Add(this.userControlDrvSymbols);
            this.collapsiblePanelSymbols.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelSymbols.ShowHeaderLine = false;
            this.collapsiblePanelSymbols.Size = new System.Drawing.Size(780, 21);
            this.collapsiblePanelSymbols.TabIndex = 0;
            ((Telerik.WinControls.UI.RadCollapsiblePanelElement)(this.collapsiblePanelSymbols.GetChildAt(0))).IsExpanded = false;
            // 
            // userControlDrvSymbols
            // 
            this.userControlDrvSymbols.Location = new System.Drawing.Point(0, 0);
            this.userControlDrvSymbols.Name = "userControlDrvSymbols";
            this.userControlDrvSymbols.Size = new System.Drawing.Size(778, 76);
            this.userControlDrvSymbols.TabIndex = 0;
            // 
            // lblObjectID
            // 
            this.lblObjectID.Location = new System.Drawing.Point(36, 7);
            this.lblObjectID.Name = "lblObjectID";
            this.lblObjectID.Size = new System.Drawing.Size(62, 18);
            this.lblObjectID.TabIndex = 46;
            this.lblObjectID.Text = "lblObjectID";
            this.lblObjectID.Visible = false;
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.groupBoxStatistics);
            this.splitPanel2.Location = new System.Drawing.Point(0, 525);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(914, 317);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2779043F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 15);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // FormDevCfg_Common
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 842);
            this.Name = "FormDevCfg_Common";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDevCfg_Common";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDevCfg_Common_FormClosing);
            this.Load += new System.EventHandler(this.FormDevCfg_Common_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).EndInit();
            this.ControlsContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).EndInit();
            this.groupBoxPrimDevSettings.ResumeLayout(false);
            this.groupBoxPrimDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorRetries)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            this.collapsiblePanelStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatConnStateNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTelesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatHeaderRedundancy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatSwitchedDueToCommError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatRedundancy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMaxPendWriteReqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPendWriteReqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelBytesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepHdrStatPerformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFragments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedFragments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDemandesBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDemandedBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepStatVertRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDeviceInUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatDeviceInUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTotalDataBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNoOfBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSepStatVertLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOverruns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatOverruns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatResponses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeviceDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).EndInit();
            this.groupBoxBackDevSettings.ResumeLayout(false);
            this.groupBoxBackDevSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).EndInit();
            this.groupBoxDataBlockList.ResumeLayout(false);
            this.collapsiblePanelDataBlocks.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelDataBlocks.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelDataBlocks)).EndInit();
            this.collapsiblePanelDataBlocks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDataBlocks.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDataBlocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            this.groupBoxStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).EndInit();
            this.groupBoxSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSymbolDocWindow)).EndInit();
            this.collapsiblePanelSymbols.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
            this.collapsiblePanelSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblObjectID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
