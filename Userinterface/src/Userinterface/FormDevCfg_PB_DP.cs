/*
 * Shows and keeps in sync the settings of a CIFX CIF50 DP device, on top of the shared
 * physical-device form it derives from. The constructor builds the designer controls, then moves
 * the backup-device panel into the backup group box, hidden and collapsed, with the backup
 * checkbox disabled. Initialize passes the panel to the base form, copies backup delay, retries,
 * timeout and the primary station into the controls while fillingControls is true, and makes sure
 * the device uses a CIF50 channel object. Later device property changes reach
 * Device_PropertyValueChanged, which lets the base form handle them first and otherwise refreshes
 * the one matching control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;

using IxroTra;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;


namespace Userinterface
{
  /// <summary>
  /// Formular für die Darstellung der Geräte-Einstellungen. Geöffnet von der Navigationsleiste im linken Bereich des Hauptformulars.
  /// </summary>

  // PB_DP is now CifX CIF50

  public class FormDevCfg_PB_DP : FormDevCfg_Phys
  {
    private Telerik.WinControls.UI.RadLabel lblPrimCIFXChannel;
    private Telerik.WinControls.UI.RadTextBox textBoxCifxChannel;
    /// <summary>
    /// Holds the backup address, rack, slot, timeout, retries and delay editors; the designer
    /// places it in splitPanel1.
    /// </summary>
    private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanelBackupDevice;
    private Telerik.WinControls.UI.RadSpinEditor spinEditorBackMPI_PB_Address;
    private Telerik.WinControls.UI.RadSpinEditor spinEditorBackSlot;
    private Telerik.WinControls.UI.RadSpinEditor spinEditorBackRack;
    private Telerik.WinControls.UI.RadTextBox textBoxBackDelay;
    private Telerik.WinControls.UI.RadTextBox textBoxBackTimeout;
    private Telerik.WinControls.UI.RadSpinEditor spinEditorBackRetries;
    private Telerik.WinControls.UI.RadLabel lblBackTimeout;
    private Telerik.WinControls.UI.RadLabel lblBackRetries;
    private Telerik.WinControls.UI.RadLabel lblBackDelay;
    private Telerik.WinControls.UI.RadLabel lblBackMPI_PB_Addr;
    private Telerik.WinControls.UI.RadLabel lblBackRack;
    private Telerik.WinControls.UI.RadLabel lblBackSlot;
    private Telerik.WinControls.UI.CollapsiblePanelControlsContainer ControlsContainer;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public FormDevCfg_PB_DP()
    {
      // Builds the controls only; the panel move and checkbox disabling of the other constructor
      // are not applied here.
      InitializeComponent();
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="parent">Referenz auf das Hauptfenster</param>
    public FormDevCfg_PB_DP(RadFormMain parent, CErrorLogger logger) : base(parent, logger)
    {
      InitializeComponent();

      // no backup for CIFX modules yet
      this.Controls.Remove(this.radCollapsiblePanelBackupDevice);
      this.checkBoxBackupEnabled.Enabled = false;
      this.SetPosOfCollapsiblePanelBackupDevice(this.radCollapsiblePanelBackupDevice);
      // A control has only one parent, so adding the panel here also takes it out of splitPanel1.
      this.groupBoxBackDevSettings.Controls.Add(this.radCollapsiblePanelBackupDevice);
      this.radCollapsiblePanelBackupDevice.Visible = false;
      this.radCollapsiblePanelBackupDevice.IsExpanded = false;
    }

    public override void Initialize(uint deviceID, RadTreeNode objectTreeViewNode)
    {
      try
      {
        // Runs before fillingControls is set and before device is read below.
        base.Initialize(deviceID, objectTreeViewNode, this.radCollapsiblePanelBackupDevice);

        // Marks the following writes as filling done by code; the finally block clears it.
        fillingControls = true;

        this.textBoxBackDelay.Text = device.BackupDelay;
        this.spinEditorBackRetries.Value = device.BackupRetries;
        this.textBoxBackTimeout.Text = device.BackupReplyTimeout;
        // If device is not a CHFBDevice_DP_CIFX_CIF50, the cast yields null, the call throws, and
        // the catch below logs it and shows the error box.
        this.textBoxCifxChannel.Text = (device as CHFBDevice_DP_CIFX_CIF50).PrimaryStation.ToString();

        // A channel of another type is replaced by a CIF50 channel built from the old channel's
        // DrvObject and Handle.
        if (device.Channel as CHFBChannel_DP_CIFX_CIF50 == null)
          device.Channel = new CHFBChannel_DP_CIFX_CIF50(device.Channel.DrvObject, device.Channel.Handle);
      }
      catch (Exception ex)
      {
        logger.LogException(ex);

        // The exception is not rethrown, so the caller goes on with whatever controls were filled
        // before the failure.
        DialogResult dr = RadMessageBox.Show(this, "Runtime error in FormDevCfg_PB_DP::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
      }
      finally
      {
        // fillingControls ends as false even after an exception; it is not restored to its earlier value.
        fillingControls = false;
      }
    }

    protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
    {
      // True from the base means the change is already handled there, so no control is touched
      // here.
      if (base.Device_PropertyValueChanged(sender, e))
        return true;

      // The previous fillingControls is pushed and later restored instead of reset to false, so a nested call
      // returns fillingControls to the outer call's state.
      ourStack.Push(fillingControls);
      fillingControls = true;

      // Only the first matching branch runs; the name is taken from a lambda over the device
      // property, so each branch compares against that property's current name.
      if (e.Property.Name == CHFBDevice_DP_CIFX_CIF50.GetPropertyName<string>(() => device.BackupReplyTimeout))
        this.textBoxBackTimeout.Text = device.BackupReplyTimeout;
      else if (e.Property.Name == CHFBDevice_DP_CIFX_CIF50.GetPropertyName<string>(() => device.BackupDelay))
        this.textBoxBackDelay.Text = device.BackupDelay;
      else if (e.Property.Name == CHFBDevice_DP_CIFX_CIF50.GetPropertyName<Int32>(() => device.BackupRetries))
        this.spinEditorBackRetries.Value = device.BackupRetries;
      else if (e.Property.Name == CHFBDevice_DP_CIFX_CIF50.GetPropertyName<string>(() => (device as CHFBDevice_DP_CIFX_CIF50).PrimaryStation))
        this.textBoxCifxChannel.Text = (device as CHFBDevice_DP_CIFX_CIF50).PrimaryStation.ToString();

      // Restoring before returning is needed; an early exit between push and pop would leave the
      // stack one entry deep.
      fillingControls = (bool)ourStack.Pop();
      // Returns true for every property, including names that matched no branch.
      return true;
    }

    /// <summary>
    /// Returns null although the panel exists; the panel reaches the base form only through
    /// Initialize.
    /// </summary>
    public override RadCollapsiblePanel CollapsiblePanelBackupDevice
    {
      get { return null; }
    }

    /// <summary>
    /// This method returns a list of all RadGroupboxes contained in the FormDevCfg_PB_DP
    /// This list is used for saving and restoring the state of the groupboxes in the ini file (user settings)
    /// </summary>
    /// <param name="groupBoxes"></param>
    public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
    {
      // Adds no group boxes of its own, so the list holds only what the base form supplies.
      base.GetAllGroupBoxesOfForm(ref groupBoxes);
    }


    /// <summary>
    /// Benutzte Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblPrimCIFXChannel = new Telerik.WinControls.UI.RadLabel();
      this.textBoxCifxChannel = new Telerik.WinControls.UI.RadTextBox();
      this.ControlsContainer = new Telerik.WinControls.UI.CollapsiblePanelControlsContainer();
      this.lblBackSlot = new Telerik.WinControls.UI.RadLabel();
      this.lblBackRack = new Telerik.WinControls.UI.RadLabel();
      this.lblBackMPI_PB_Addr = new Telerik.WinControls.UI.RadLabel();
      this.lblBackDelay = new Telerik.WinControls.UI.RadLabel();
      this.lblBackRetries = new Telerik.WinControls.UI.RadLabel();
      this.lblBackTimeout = new Telerik.WinControls.UI.RadLabel();
      this.spinEditorBackRetries = new Telerik.WinControls.UI.RadSpinEditor();
      this.textBoxBackTimeout = new Telerik.WinControls.UI.RadTextBox();
      this.textBoxBackDelay = new Telerik.WinControls.UI.RadTextBox();
      this.spinEditorBackRack = new Telerik.WinControls.UI.RadSpinEditor();
      this.spinEditorBackSlot = new Telerik.WinControls.UI.RadSpinEditor();
      this.spinEditorBackMPI_PB_Address = new Telerik.WinControls.UI.RadSpinEditor();
      this.radCollapsiblePanelBackupDevice = new Telerik.WinControls.UI.RadCollapsiblePanel();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).BeginInit();
      this.groupBoxPrimDevSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).BeginInit();
      this.groupBoxBackDevSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
      this.radSplitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
      this.splitPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
      this.splitPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
      this.BasePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lblPrimCIFXChannel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxCifxChannel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).BeginInit();
      this.ControlsContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackSlot)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackRack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackMPI_PB_Addr)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxBackTimeout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxBackDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRack)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackSlot)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackMPI_PB_Address)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelBackupDevice)).BeginInit();
      this.radCollapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
      this.radCollapsiblePanelBackupDevice.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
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
      this.groupBoxBackDevSettings.Size = new System.Drawing.Size(805, 56);
      // 
      // groupBoxDataBlockList
      // 
      this.groupBoxDataBlockList.Location = new System.Drawing.Point(34, 288);
      this.groupBoxDataBlockList.Size = new System.Drawing.Size(805, 51);
      // 
      // radSplitContainer1
      // 
      this.radSplitContainer1.Size = new System.Drawing.Size(912, 843);
      // 
      // groupBoxSymbols
      // 
      this.groupBoxSymbols.Location = new System.Drawing.Point(34, 351);
      // 
      // splitPanel1
      // 
      this.splitPanel1.Controls.Add(this.radCollapsiblePanelBackupDevice);
      this.splitPanel1.Size = new System.Drawing.Size(912, 362);
      this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 362);
      this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
      this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
      this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -174);
      this.splitPanel1.Controls.SetChildIndex(this.radCollapsiblePanelBackupDevice, 0);
      this.splitPanel1.Controls.SetChildIndex(this.groupBoxSymbols, 0);
      this.splitPanel1.Controls.SetChildIndex(this.groupBoxPrimDevSettings, 0);
      this.splitPanel1.Controls.SetChildIndex(this.groupBoxBackDevSettings, 0);
      this.splitPanel1.Controls.SetChildIndex(this.groupBoxDataBlockList, 0);
      // 
      // splitPanel2
      // 
      this.splitPanel2.Location = new System.Drawing.Point(0, 366);
      this.splitPanel2.Size = new System.Drawing.Size(912, 477);
      this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 151);
      this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.002217295F);
      this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 174);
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
      // ControlsContainer
      // 
      this.ControlsContainer.Location = new System.Drawing.Point(0, 0);
      this.ControlsContainer.Name = "ControlsContainer";
      this.ControlsContainer.Padding = new System.Windows.Forms.Padding(0);
      this.ControlsContainer.RootElement.EnableElementShadow = false;
      this.ControlsContainer.Size = new System.Drawing.Size(0, 0);
      this.ControlsContainer.TabIndex = 0;
      // 
      // lblBackSlot
      // 
      this.lblBackSlot.Font = new System.Drawing.Font("Arial", 9F);
      this.lblBackSlot.Location = new System.Drawing.Point(289, 8);
      this.lblBackSlot.Name = "lblBackSlot";
      this.lblBackSlot.Size = new System.Drawing.Size(31, 17);
      this.lblBackSlot.TabIndex = 53;
      this.lblBackSlot.Text = "Slot:";
      // 
      // lblBackRack
      // 
      this.lblBackRack.Font = new System.Drawing.Font("Arial", 9F);
      this.lblBackRack.Location = new System.Drawing.Point(173, 8);
      this.lblBackRack.Name = "lblBackRack";
      this.lblBackRack.Size = new System.Drawing.Size(38, 17);
      this.lblBackRack.TabIndex = 51;
      this.lblBackRack.Text = "Rack:";
      // 
      // lblBackMPI_PB_Addr
      // 
      this.lblBackMPI_PB_Addr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBackMPI_PB_Addr.Location = new System.Drawing.Point(1, 8);
      this.lblBackMPI_PB_Addr.Name = "lblBackMPI_PB_Addr";
      this.lblBackMPI_PB_Addr.Size = new System.Drawing.Size(101, 17);
      this.lblBackMPI_PB_Addr.TabIndex = 50;
      this.lblBackMPI_PB_Addr.Text = "MPI/PB Address:";
      // 
      // lblBackDelay
      // 
      this.lblBackDelay.Font = new System.Drawing.Font("Arial", 9F);
      this.lblBackDelay.Location = new System.Drawing.Point(644, 74);
      this.lblBackDelay.Name = "lblBackDelay";
      this.lblBackDelay.Size = new System.Drawing.Size(42, 17);
      this.lblBackDelay.TabIndex = 24;
      this.lblBackDelay.Text = "Delay:";
      // 
      // lblBackRetries
      // 
      this.lblBackRetries.Font = new System.Drawing.Font("Arial", 9F);
      this.lblBackRetries.Location = new System.Drawing.Point(644, 41);
      this.lblBackRetries.Name = "lblBackRetries";
      this.lblBackRetries.Size = new System.Drawing.Size(49, 17);
      this.lblBackRetries.TabIndex = 22;
      this.lblBackRetries.Text = "Retries:";
      // 
      // lblBackTimeout
      // 
      this.lblBackTimeout.Font = new System.Drawing.Font("Arial", 9F);
      this.lblBackTimeout.Location = new System.Drawing.Point(644, 8);
      this.lblBackTimeout.Name = "lblBackTimeout";
      this.lblBackTimeout.Size = new System.Drawing.Size(55, 17);
      this.lblBackTimeout.TabIndex = 23;
      this.lblBackTimeout.Text = "Timeout:";
      // 
      // spinEditorBackRetries
      // 
      this.spinEditorBackRetries.Font = new System.Drawing.Font("Arial", 9F);
      this.spinEditorBackRetries.Location = new System.Drawing.Point(701, 39);
      this.spinEditorBackRetries.Maximum = new decimal(new int[] {
      10,
      0,
      0,
      0});
      this.spinEditorBackRetries.Name = "spinEditorBackRetries";
      this.spinEditorBackRetries.NullableValue = new decimal(new int[] {
      10,
      0,
      0,
      0});
      this.spinEditorBackRetries.Size = new System.Drawing.Size(59, 19);
      this.spinEditorBackRetries.TabIndex = 26;
      this.spinEditorBackRetries.TabStop = false;
      this.spinEditorBackRetries.Value = new decimal(new int[] {
      10,
      0,
      0,
      0});
      this.spinEditorBackRetries.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.Base_spinEditorBackRetries_ValueChanging);
      // 
      // textBoxBackTimeout
      // 
      this.textBoxBackTimeout.Font = new System.Drawing.Font("Arial", 9F);
      this.textBoxBackTimeout.Location = new System.Drawing.Point(701, 6);
      this.textBoxBackTimeout.Name = "textBoxBackTimeout";
      this.textBoxBackTimeout.ReadOnly = true;
      this.textBoxBackTimeout.Size = new System.Drawing.Size(59, 19);
      this.textBoxBackTimeout.TabIndex = 48;
      // 
      // textBoxBackDelay
      // 
      this.textBoxBackDelay.Font = new System.Drawing.Font("Arial", 9F);
      this.textBoxBackDelay.Location = new System.Drawing.Point(701, 72);
      this.textBoxBackDelay.MaxLength = 4;
      this.textBoxBackDelay.Name = "textBoxBackDelay";
      this.textBoxBackDelay.Size = new System.Drawing.Size(59, 19);
      this.textBoxBackDelay.TabIndex = 49;
      this.textBoxBackDelay.Validating += new System.ComponentModel.CancelEventHandler(this.Base_textBoxBackDelay_Validating);
      // 
      // spinEditorBackRack
      // 
      this.spinEditorBackRack.Font = new System.Drawing.Font("Arial", 9F);
      this.spinEditorBackRack.Location = new System.Drawing.Point(217, 6);
      this.spinEditorBackRack.Maximum = new decimal(new int[] {
      2,
      0,
      0,
      0});
      this.spinEditorBackRack.Name = "spinEditorBackRack";
      this.spinEditorBackRack.NullableValue = new decimal(new int[] {
      2,
      0,
      0,
      0});
      this.spinEditorBackRack.Size = new System.Drawing.Size(54, 19);
      this.spinEditorBackRack.TabIndex = 52;
      this.spinEditorBackRack.TabStop = false;
      this.spinEditorBackRack.Value = new decimal(new int[] {
      2,
      0,
      0,
      0});
      // 
      // spinEditorBackSlot
      // 
      this.spinEditorBackSlot.Font = new System.Drawing.Font("Arial", 9F);
      this.spinEditorBackSlot.Location = new System.Drawing.Point(327, 6);
      this.spinEditorBackSlot.Maximum = new decimal(new int[] {
      10,
      0,
      0,
      0});
      this.spinEditorBackSlot.Name = "spinEditorBackSlot";
      this.spinEditorBackSlot.NullableValue = new decimal(new int[] {
      10,
      0,
      0,
      0});
      this.spinEditorBackSlot.Size = new System.Drawing.Size(54, 19);
      this.spinEditorBackSlot.TabIndex = 54;
      this.spinEditorBackSlot.TabStop = false;
      this.spinEditorBackSlot.Value = new decimal(new int[] {
      10,
      0,
      0,
      0});
      // 
      // spinEditorBackMPI_PB_Address
      // 
      this.spinEditorBackMPI_PB_Address.Font = new System.Drawing.Font("Arial", 9F);
      this.spinEditorBackMPI_PB_Address.Location = new System.Drawing.Point(100, 6);
      this.spinEditorBackMPI_PB_Address.Maximum = new decimal(new int[] {
      126,
      0,
      0,
      0});
      this.spinEditorBackMPI_PB_Address.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      -2147483648});
      this.spinEditorBackMPI_PB_Address.Name = "spinEditorBackMPI_PB_Address";
      this.spinEditorBackMPI_PB_Address.NullableValue = new decimal(new int[] {
      2,
      0,
      0,
      0});
      this.spinEditorBackMPI_PB_Address.Size = new System.Drawing.Size(54, 19);
      this.spinEditorBackMPI_PB_Address.TabIndex = 55;
      this.spinEditorBackMPI_PB_Address.TabStop = false;
      this.spinEditorBackMPI_PB_Address.Value = new decimal(new int[] {
      2,
      0,
      0,
      0});
      // 
      // radCollapsiblePanelBackupDevice
      // 
      this.radCollapsiblePanelBackupDevice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radCollapsiblePanelBackupDevice.IsExpanded = false;
      this.radCollapsiblePanelBackupDevice.Location = new System.Drawing.Point(70, 217);
      this.radCollapsiblePanelBackupDevice.Name = "radCollapsiblePanelBackupDevice";
      // 
      // radCollapsiblePanelBackupDevice.PanelContainer
      // 
      this.radCollapsiblePanelBackupDevice.OwnerBoundsCache = new System.Drawing.Rectangle(70, 217, 768, 130);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackMPI_PB_Address);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackSlot);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackRack);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.textBoxBackDelay);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.textBoxBackTimeout);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackRetries);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackTimeout);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackRetries);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackDelay);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackMPI_PB_Addr);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackRack);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackSlot);
      this.radCollapsiblePanelBackupDevice.PanelContainer.Size = new System.Drawing.Size(0, 0);
      this.radCollapsiblePanelBackupDevice.ShowHeaderLine = false;
      this.radCollapsiblePanelBackupDevice.Size = new System.Drawing.Size(768, 21);
      this.radCollapsiblePanelBackupDevice.TabIndex = 59;
      // 
      // FormDevCfg_PB_DP
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(912, 818);
      this.Name = "FormDevCfg_PB_DP";
      this.RootElement.ApplyShapeToControl = true;
      this.Text = "FormDevCfg_PB_DP";
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxPrimDevSettings)).EndInit();
      this.groupBoxPrimDevSettings.ResumeLayout(false);
      this.groupBoxPrimDevSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxBackDevSettings)).EndInit();
      this.groupBoxBackDevSettings.ResumeLayout(false);
      this.groupBoxBackDevSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxDataBlockList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
      this.radSplitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkBoxBackupEnabled)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
      this.splitPanel1.ResumeLayout(false);
      this.splitPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
      this.splitPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
      this.BasePanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lblPrimCIFXChannel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxCifxChannel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).EndInit();
      this.ControlsContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lblBackSlot)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackRack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackMPI_PB_Addr)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxBackTimeout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textBoxBackDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRack)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackSlot)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackMPI_PB_Address)).EndInit();
      this.radCollapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
      this.radCollapsiblePanelBackupDevice.PanelContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelBackupDevice)).EndInit();
      this.radCollapsiblePanelBackupDevice.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
