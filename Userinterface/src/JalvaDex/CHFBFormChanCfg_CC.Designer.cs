namespace JalvaDex
{
  partial class CHFBFormChanCfg_CC
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormChanCfg_CC));
      this.lblTimeout = new Telerik.WinControls.UI.RadLabel();
      this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
      this.lblCifBoard = new Telerik.WinControls.UI.RadLabel();
      this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
      this.groupBoxSpecificSettings = new Telerik.WinControls.UI.RadGroupBox();
      this.checkBoxBusStartup = new Telerik.WinControls.UI.RadCheckBox();
      this.userControlChanStat_CC = new JalvaDex.ChannelForms.CHFBUserControlChanStat_Fieldbus();
      ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).BeginInit();
      this.gbSymbols.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbDeviceList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
      this.gbStatistics.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
      this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gbCommonSettings)).BeginInit();
      this.gbCommonSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommWay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblCommWay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
      this.splitPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
      this.splitPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
      this.pnlBase.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lblTimeout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblCifBoard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).BeginInit();
      this.groupBoxSpecificSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // gbSymbols
      // 
      resources.ApplyResources(this.gbSymbols, "gbSymbols");
      // 
      // collapsiblePanelSymbols.PanelContainer
      // 
      resources.ApplyResources(this.collapsiblePanelSymbols.PanelContainer, "collapsiblePanelSymbols.PanelContainer");
      // 
      // gbDeviceList
      // 
      resources.ApplyResources(this.gbDeviceList, "gbDeviceList");
      // 
      // splitContainer
      // 
      resources.ApplyResources(this.splitContainer, "splitContainer");
      // 
      // collapsiblePanelStatistics
      // 
      this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 768, 290);
      this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlChanStat_CC);
      resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
      // 
      // splitPanel1
      // 
      this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
      resources.ApplyResources(this.splitPanel1, "splitPanel1");
      this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 421);
      this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
      this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
      this.splitPanel1.Controls.SetChildIndex(this.gbCommonSettings, 0);
      this.splitPanel1.Controls.SetChildIndex(this.gbSymbols, 0);
      this.splitPanel1.Controls.SetChildIndex(this.gbDeviceList, 0);
      this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);
      // 
      // splitPanel2
      // 
      resources.ApplyResources(this.splitPanel2, "splitPanel2");
      this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 198);
      this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2564103F);
      this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -96);
      // 
      // pnlBase
      // 
      resources.ApplyResources(this.pnlBase, "pnlBase");
      // 
      // lblTimeout
      // 
      resources.ApplyResources(this.lblTimeout, "lblTimeout");
      this.lblTimeout.Name = "lblTimeout";
      // 
      // spinEditorTimeout
      // 
      resources.ApplyResources(this.spinEditorTimeout, "spinEditorTimeout");
      this.spinEditorTimeout.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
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
      this.spinEditorTimeout.TabStop = false;
      this.spinEditorTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.spinEditorTimeout.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorTimeout_ValueChanging);
      // 
      // lblCifBoard
      // 
      resources.ApplyResources(this.lblCifBoard, "lblCifBoard");
      this.lblCifBoard.Name = "lblCifBoard";
      // 
      // dropDownListCifBoard
      // 
      resources.ApplyResources(this.dropDownListCifBoard, "dropDownListCifBoard");
      this.dropDownListCifBoard.Name = "dropDownListCifBoard";
      this.dropDownListCifBoard.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListCifBoard_SelectedIndexChanging);
      // 
      // groupBoxSpecificSettings
      // 
      this.groupBoxSpecificSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.groupBoxSpecificSettings.Controls.Add(this.checkBoxBusStartup);
      this.groupBoxSpecificSettings.Controls.Add(this.lblCifBoard);
      this.groupBoxSpecificSettings.Controls.Add(this.spinEditorTimeout);
      this.groupBoxSpecificSettings.Controls.Add(this.dropDownListCifBoard);
      this.groupBoxSpecificSettings.Controls.Add(this.lblTimeout);
      resources.ApplyResources(this.groupBoxSpecificSettings, "groupBoxSpecificSettings");
      this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
      // 
      // checkBoxBusStartup
      // 
      resources.ApplyResources(this.checkBoxBusStartup, "checkBoxBusStartup");
      this.checkBoxBusStartup.Name = "checkBoxBusStartup";
      this.checkBoxBusStartup.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.checkBoxBusStartup_ToggleStateChanging);
      // 
      // userControlChanStat_CC
      // 
      resources.ApplyResources(this.userControlChanStat_CC, "userControlChanStat_CC");
      this.userControlChanStat_CC.Name = "userControlChanStat_CC";
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "CHFBFormChanCfg_CC";
      this.RootElement.ApplyShapeToControl = true;
      ((System.ComponentModel.ISupportInitialize)(this.gbSymbols)).EndInit();
      this.gbSymbols.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelSymbols)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbDeviceList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
      this.gbStatistics.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout(false);
      this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbCommonSettings)).EndInit();
      this.gbCommonSettings.ResumeLayout(false);
      this.gbCommonSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dropDownListCommWay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblCommWay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
      this.splitPanel1.ResumeLayout(false);
      this.splitPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
      this.splitPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
      this.pnlBase.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lblTimeout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblCifBoard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
      this.groupBoxSpecificSettings.ResumeLayout(false);
      this.groupBoxSpecificSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxBusStartup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Telerik.WinControls.UI.RadLabel lblTimeout;
    private Telerik.WinControls.UI.RadSpinEditor spinEditorTimeout;
    private Telerik.WinControls.UI.RadLabel lblCifBoard;
    private Telerik.WinControls.UI.RadDropDownList dropDownListCifBoard;
    private Telerik.WinControls.UI.RadGroupBox groupBoxSpecificSettings;
    private Telerik.WinControls.UI.RadCheckBox checkBoxBusStartup;
    private JalvaDex.ChannelForms.CHFBUserControlChanStat_Fieldbus userControlChanStat_CC;
  }
}
