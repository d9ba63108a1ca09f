namespace JalvaDex
{
  using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
  using System;
  using System.Collections.Generic;
  using Telerik.WinControls.UI;
  using ICSUserinterface.BaseForms;
  using ICSUserinterface.Properties;
  using IxroTra;
  using JalvaDex.ChannelForms;
  using ICSDrvClassLibrary;
  using ICSErrorLogger;
  using ICSUserinterface;

  /// <summary>
  /// This class implements the configuration form for the PROFIBUS DP channel.
  /// </summary>
  public partial class CHFBFormChanCfg_PB_DP : CHFBFormChanCfg_Common
  {
    /// <summary>
    /// Property name of cifX-Channel of primary device.
    /// </summary>
    private const String CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";
    /// <summary>
    /// Header text of cifX-Channel of primary device.
    /// </summary>
    private const String HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

    private Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumnDev_FMS_PrimCifXChannel;
    private RadLabel lblTimeout;
    private RadSpinEditor spinEditorTimeout;
    private RadLabel lblCifBoard;
    private RadDropDownList dropDownListCifBoard;
    private RadGroupBox groupBoxSpecificSettings;
    private RadCheckBox checkBoxBusStartup;
    private CHFBUserControlChanStat_Fieldbus userControlChanStat_PB_DP;

    /// <summary>
    /// Creates a new channel configuration form object.
    /// </summary>
    public CHFBFormChanCfg_PB_DP()
    {
      // This constructor adds no board names and registers no help. Only the constructor taking a
      // parent fills them.
      InitializeComponent();
    }

    /// <summary>
    /// Creates a new channel configuration form object and sets the parent object.
    /// </summary>
    /// <param name="parent">Parent object of the channel configuration form (CICSFormMain object)</param>
    public CHFBFormChanCfg_PB_DP(CICSFormMain parent)
      : base(parent)
    {
      InitializeComponent();

      // Add board names to dropdown list
      foreach (var item in CHFBChannel_DP_CIFX_CIF50.BoardName2EnumDictionary)
      {
        RadListDataItem newComboBoxItem = new RadListDataItem();
        newComboBoxItem.Text = item.Key;
        // Text is what the change handler looks up. Tag keeps the enum value as Int32.
        newComboBoxItem.Tag = (Int32)item.Value;

        this.dropDownListCifBoard.Items.Add(newComboBoxItem);
      }

      // Adding help for specific controls
      ICSForms.CHelpHandler.AddHelpContainerControl(this.groupBoxSpecificSettings, "Channel_Fieldbus");

      // Each editor and its label share one help topic, so help is the same for both.
      Dictionary<System.Windows.Forms.Control, String> controlsToAdd =
        new Dictionary<System.Windows.Forms.Control, String>()
        {
            { this.spinEditorTimeout, "TIMEOUT" },
            { this.lblTimeout, "TIMEOUT" },
            { this.dropDownListCifBoard, "CIF_CIFX_OR_NETHOST" },
            { this.lblCifBoard, "CIF_CIFX_OR_NETHOST" },
          { this.checkBoxBusStartup, "DRIVER_CONTROLS_BUS_STARTUP" }
        };

      ICSForms.CHelpHandler.AddHelpControls("Channel_Fieldbus", controlsToAdd);
    }

    /// <summary>
    /// Initializes the form with the specified channel id and the specified object tree view node.
    /// </summary>
    /// <param name="channelID">Id of the channel</param>
    /// <param name="objectTreeViewNode">Object tree view node of the channel</param>
    public override void Initialize(UInt32 channelID, RadTreeNode objectTreeViewNode)
    {
      try
      {
        base.Initialize(channelID, objectTreeViewNode);

        // Stack initialization flag, and set it to true
        this.ourStack.Push(this.initialization);
        // Pushing the previous flag instead of just setting it lets nested calls restore the outer
        // state. While the flag is true, the changing handlers skip validation, so values loaded
        // from the channel are never rejected.
        this.initialization = true;

        this.spinEditorTimeout.Value = (Int32)(this.channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX;

        String name;

        // If the stored board has no name in the dictionary, the dropdown keeps its current
        // selection.
        if (CHFBChannel_DP_CIFX_CIF50.BoardEnum2NameDictionary.TryGetValue(
            (this.channel as CHFBChannel_DP_CIFX_CIF50).BoardDPCifX,
            out name))
        {
          this.dropDownListCifBoard.SelectedValue = name;
        }

        // Only a stored value of exactly 1 shows as checked. Any other value shows as unchecked.
        this.checkBoxBusStartup.CheckState = (this.channel as CHFBChannel_DP_CIFX_CIF50).BusStartupDPCifX == 1
          ? System.Windows.Forms.CheckState.Checked
          : System.Windows.Forms.CheckState.Unchecked;

        //// Add specific columns
        gridViewDevices.BeginUpdate();
        this.AddSpecificColumsToGridView();

        // Rows are rebuilt from the channel's device list, one row per device.
        gridViewDevices.Rows.Clear();

        foreach (CICSDrvDevice device in this.channel.DeviceList)
        {
          // A device that is not a CHFBDeviceFieldBus makes this cast throw, which ends the loop
          // in the catch block below.
          CHFBDeviceFieldBus device_PB = (CHFBDeviceFieldBus)device;
          GridViewRowInfo newChildRow = InitializeChildObjectRow(device_PB);
          gridViewDevices.Rows.Add(newChildRow);
        }

        gridViewDevices.EndUpdate();
      }
      catch (Exception ex)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LET_ERROR,
                                       CErrorLogger.GetGenericError(true),
                                       ex, false, false);
      }
      finally
      {
        // Reset initialization flag
        this.initialization = (Boolean)this.ourStack.Pop();
      }
    }

    /// <summary>
    /// Sets the specific devices properties.
    /// </summary>
    /// <param name="deviceRow">Devices grid row</param>
    /// <param name="device">CHFBDeviceFieldBus device object</param>
    protected override void SetSpecificDeviceProperties(GridViewRowInfo deviceRow, CICSDrvDevice device)
    {
      try
      {
        /* - Access Device object as CHFBDeviceFieldBus - */
        CHFBDeviceFieldBus device_PB = device as CHFBDeviceFieldBus;

        /* - Fill the cells with the device settings - */
        deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device_PB.CifxChannel;
      }
      catch (Exception ex)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LET_ERROR,
                                       CErrorLogger.GetGenericError(true),
                                       ex, false, false);
      }
    }

    /// <summary>
    /// Adds specific columns.
    /// </summary>
    private void AddSpecificColumsToGridView()
    {
      try
      {
        // Add column groups to gridview control
        this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup("Profibus DP " + Strings.Primary));
        // Index 1 assumes exactly one column group already exists before this group is added.
        this.columnGroupsView.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());

        // Initialize columns
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel = new GridViewDecimalColumn();

        // Set columns' properties - PRIMARY
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel.HeaderText = HT_DEV_PRIM_CIFX_CHAN;
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel.Width = 80;
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        // The value mirrors the device's CifxChannel and is refreshed from device events, not
        // edited here.
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel.ReadOnly = true;

        // Add columns to the gridview control - PRIMARY
        this.gridViewDevices.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
        this.gridViewDecimalColumnDev_FMS_PrimCifXChannel});


        // Add cifX channel column to the column group
        this.columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(this.gridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN].Name);

        // Add timeout column
        this.AddTimeoutColumsToGridView(true);
      }
      catch (Exception ex)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.LET_ERROR,
                                       CErrorLogger.GetGenericError(true),
                                       ex, false, false);
      }
    }

    /// <summary>
    /// Updates the channel settings when the the a channel property value has changed.
    /// </summary>
    /// <param name="sender">Channel (object) that invoked the event</param>
    /// <param name="e">CPropertyValueChangedEventArgs object</param>
    /// <returns>Always true</returns>
    protected override Boolean Channel_PropertyValueChanged(Object sender, CPropertyValueChangedEventArgs e)
    {
      // Properties the base form already handled return early, before the flag is touched.
      if (base.Channel_PropertyValueChanged(sender, e))
      {
        return true;
      }
      // Stack initialization flag, and set it to true
      this.ourStack.Push(this.initialization);
      this.initialization = true;

      // Property names are compared as strings derived from the expression, so renaming TmoDPCifX
      // keeps this check in step.
      if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (this.channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX))
      {
        this.spinEditorTimeout.Value = Convert.ToInt32((this.channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX);
      }

      // Reset initialization flag
      this.initialization = (Boolean)this.ourStack.Pop();

      return true;
    }

    /// <summary>
    /// Updates the device settings when the a device property value has changed.
    /// </summary>
    /// <param name="sender">Device (object) that invoked the event</param>
    /// <param name="e">CPropertyValueChangedEventArgs object</param>
    protected override Boolean Device_PropertyValueChanged(Object sender, CPropertyValueChangedEventArgs e)
    {
      if (base.Device_PropertyValueChanged(sender, e))
      {
        return true;
      }

      // Stack initialization flag, and set it to true
      this.ourStack.Push(this.initialization);
      this.initialization = true;

      // This is null when the ID is unknown or the object is not a fieldbus device. Rows are
      // matched by reference to their Tag, so no row is updated then.
      CHFBDeviceFieldBus device = this.parent.GetObjectByID(e.ObjectID) as CHFBDeviceFieldBus;

      GridViewRowInfo deviceRow = null;

      foreach (GridViewRowInfo devRow in gridViewDevices.Rows)
      {
        if (devRow.Tag == device)
        {
          deviceRow = devRow;
          break;
        }
      }

      // Devices without a row in the grid are ignored.
      if (deviceRow != null)
      {
        if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.CifxChannel))
        {
          deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.CifxChannel;
        }
      }
      // Reset initialization flag
      this.initialization = (Boolean)this.ourStack.Pop();

      return true;
    }

    private void spinEditorTimeout_ValueChanging(Object sender, ValueChangingEventArgs e)
    {
      if (this.initialization == false)
      {
        // Cancelling keeps the editor's previous value. The designer also limits the value to 1000
        // to 60000 in steps of 500, for example 1000, 1500 and 2000.
        if (!this.channel.ValidatePropertyValue<Int32>(true, () => (this.channel as CHFBChannel_DP_CIFX_CIF50).TmoDPCifX, Convert.ToInt32(e.NewValue)))
        {
          this.parent.ShowPropertyErrorMessage(this.channel.PropertiesWithErrors); e.Cancel = true;
        }
        else
        {
          e.Cancel = false;
        }
      }
    }

    private void dropDownListCifBoard_SelectedIndexChanging(Object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
    {
      if (this.initialization == false)
      {
        // Position is negative when the selection is cleared. That change is allowed without
        // validation.
        if (e.Position >= 0)
        {
          // The lookup uses the item text, which is the dictionary key added in the constructor. A
          // text that is not found is accepted unchecked.
          if (CHFBChannel_DP_CIFX_CIF50.BoardName2EnumDictionary.TryGetValue(
            this.dropDownListCifBoard.Items[e.Position].Text,
            out CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t value))
          {
            // On success Cancel is left alone, so the new board is accepted.
            if (!this.channel.ValidatePropertyValue<CHFBChannel_DP_CIFX_CIF50.BoardDPCifX_t>(true, () => (this.channel as CHFBChannel_DP_CIFX_CIF50).BoardDPCifX, value))
            {
              this.parent.ShowPropertyErrorMessage(this.channel.PropertiesWithErrors); e.Cancel = true;
            }
          }
        }
      }
    }

    private void checkBoxBusStartup_ToggleStateChanging(Object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
    {
      if (this.initialization == false)
      {
        // Only On maps to 1. Off and Indeterminate both map to 0.
        Int32 newValue = args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On ? 1 : 0;

        // Re-selecting the current value skips validation and is never cancelled.
        if (newValue != (this.channel as CHFBChannel_DP_CIFX_CIF50).BusStartupDPCifX)
        {

          if (!this.channel.ValidatePropertyValue<Int32>(true, () => (this.channel as CHFBChannel_DP_CIFX_CIF50).BusStartupDPCifX, newValue))
          {
            this.parent.ShowPropertyErrorMessage(this.channel.PropertiesWithErrors);

            // -> Cancel propertychanging
            args.Cancel = true;
          }
          else
          {
            // -> Do NOT cancel propertychanging
            args.Cancel = false;
          }
        }
      }
    }

    /// <summary>
    /// Gets all group boxes of form.
    /// </summary>
    /// <param name="groupBoxes">The group boxes of form</param>
    public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
    {
      // Add all groupboxes of base class
      base.GetAllGroupBoxesOfForm(ref groupBoxes);

      // Guards against the group box not having been created yet.
      if (this.groupBoxSpecificSettings != null)
      {
        groupBoxes.Add(this.groupBoxSpecificSettings);
      }
    }

    /// <summary>
    /// Processes the statistics object.
    /// </summary>
    /// <param name="icsDrvObject">responsible channel</param>
    /// <param name="requestType">existing kind of request</param>
    public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, COnlineRequest.EOnlineRequestType requestType)
    {
      // Other request types are ignored by this form.
      if (requestType == COnlineRequest.EOnlineRequestType.ORT_GET_STATISTICS)
      {
        userControlChanStat_PB_DP.ProcessStatisticsObject(icsDrvObject, requestType);
      }
    }
  }
}
