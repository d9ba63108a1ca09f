using System;
using System.Collections.Generic;

using ICSUserinterface;
using ICSUserinterface.Properties;
using ICSForms;

using ICSErrorLogger;
using ICSDrvClassLibrary;

using IxroTra;

namespace JalvaDex
{
  /// <summary>
  /// Configuration-Form for a CC-Link Master-Channel.
  /// </summary>
  public partial class CHFBFormChanCfg_CC : CHFBFormChanCfg_Common
  {
    #region Fields
    /// <summary>
    /// Both the column Name and every cell lookup use this key, so the grid column and the cell
    /// writes must keep the same string.
    /// </summary>
    private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";
    private Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumnDev_PrimCifXChannel;

    // Constant strings for column header text
    private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

    #endregion

    #region Constructors
    /// <summary>
    /// Constructor DIDW Channel Config "CC" for Configurator mode.
    /// </summary>
    public CHFBFormChanCfg_CC()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Constructor DIDW Channel Config "CC" for Exe mode with parent main form.
    /// </summary>
    /// <param name="parent">Parent form. Mainly FormMain (Configurator or Exe)</param>
    public CHFBFormChanCfg_CC(CICSFormMain parent)
     : base(parent)
    {
      InitializeComponent();

      // Populate with available Fieldbus cards 
      foreach (KeyValuePair<string, CHFBChannel_CCLINK_CIFX.BoardCCLINKCifX_t> tKeyValue in CHFBChannel_CCLINK_CIFX.BoardName2EnumDictionary)
      {
        // The item Text must equal the dictionary key, because SelectedIndexChanging maps the
        // selection back to the board enum by looking up this text in BoardName2EnumDictionary.
        Telerik.WinControls.UI.RadListDataItem tListItem = new Telerik.WinControls.UI.RadListDataItem();
        tListItem.Text = tKeyValue.Key;
        tListItem.Tag = (int)tKeyValue.Value;
        dropDownListCifBoard.Items.Add(tListItem);
      }

      // Add help texts to given dialog
      CHelpHandler.AddHelpContainerControl(groupBoxSpecificSettings, "Channel_Fieldbus");

      // Add help texts to given controls
      CHelpHandler.AddHelpControls("Channel_Fieldbus",
         new Dictionary<System.Windows.Forms.Control, string>
         {
           { spinEditorTimeout, "TIMEOUT" },
           { lblTimeout, "TIMEOUT" },
           { dropDownListCifBoard, "CIF_CIFX_OR_NETHOST" },
           { lblCifBoard, "CIF_CIFX_OR_NETHOST" },
           { checkBoxBusStartup, "DRIVER_CONTROLS_BUS_STARTUP" },
         });
    }
    #endregion

    #region Methods
    /// <summary>
    /// WM: Initialisiert das Konfigurationsfenster.
    /// </summary>
    /// <param name="channelID">Index of the channel</param>
    /// <param name="objectTreeViewNode">Tree view on the left side</param>
    public override void Initialize(uint channelID, Telerik.WinControls.UI.RadTreeNode objectTreeViewNode)
    {
      try
      {
        base.Initialize(channelID, objectTreeViewNode);

        // in initialization we do not want to trigger an event for a change of a property since we
        // initializing all controls
        ourStack.Push(initialization);
        // The previous flag is pushed so the finally block can restore it. While it is true, the
        // control handlers return early, so filling the controls below writes nothing back to the
        // channel.
        initialization = true;

        // initialize the current timeout value (spinEdit)
        spinEditorTimeout.Value = (decimal)((CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX;

        // Initialize Board ComboBox
        string tBoardName;
        // If the stored board has no name in the dictionary, the drop-down selection is left as it
        // was.
        if (CHFBChannel_CCLINK_CIFX.BoardEnum2NameDictionary.TryGetValue(((CHFBChannel_CCLINK_CIFX)channel).BoardCCCifX, out tBoardName))
        {
          dropDownListCifBoard.SelectedValue = tBoardName;
        }

        // Check if the driver controls bus startup (STATE_OFFLINE_INIT)
        // 0 - driver starts bus, 1 - driver waits for CROS.RUN  
        checkBoxBusStartup.CheckState = (((CHFBChannel_CCLINK_CIFX)channel).BusStartupCCCifX == 1) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;

        //
        // Initialize DeviceList
        //
        // Prepare the data grid view for update. From now the grid view will not validate content.
        gridViewDevices.BeginUpdate();
        // add all special columns for the specific channel type
        AddSpecificColumsToGridView();

        // remove all rows that might have been added in a previous Initialize() call
        gridViewDevices.Rows.Clear();
        // Every device in this channel is cast to CHFBDeviceFieldBus. A device of another type
        // throws here, the catch logs it, and the remaining devices are not listed.
        foreach (CICSDrvDevice tBaseDevice in channel.DeviceList)
        {
          CHFBDeviceFieldBus tFieldBusDevice = (CHFBDeviceFieldBus)tBaseDevice;

          // Create DataRow and add it to collection
          Telerik.WinControls.UI.GridViewRowInfo tRow = InitializeChildObjectRow(tFieldBusDevice);
          gridViewDevices.Rows.Add(tRow);

        }

        // All data is added. Reenable the grid view update.
        gridViewDevices.EndUpdate();
      }
      catch (Exception e)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
   CErrorLogger.GetGenericError(),
   e,
   false,
   false);
      }
      finally
      {
        // restore the old value from before this method
        initialization = (bool)ourStack.Pop();
      }
    }

    /// <summary>
    /// Sets some column values from sub object devices
    /// </summary>
    /// <param name="deviceRow"></param>
    /// <param name="device"></param>
    protected override void SetSpecificDeviceProperties(Telerik.WinControls.UI.GridViewRowInfo deviceRow, CICSDrvDevice device)
    {
      try
      {
        // cifX channel of the device
        deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = ((CHFBDeviceFieldBus)device).CifxChannel;
      }
      catch (Exception e)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
          CErrorLogger.GetGenericError(),
          e,
          false,
          false);
      }
    }

    /// <summary>
    /// Adds the specific columns for FieldbusDevices
    /// </summary>
    private void AddSpecificColumsToGridView()
    {
      try
      {
        // Add special columns to column group view we need 
        columnGroupsView.ColumnGroups.Add(new Telerik.WinControls.UI.GridViewColumnGroup("CCLINK" + ICSUserinterface.Properties.Strings.Primary));
        // Index 1 addresses the group just added only while the view holds exactly one group
        // before this call.
        columnGroupsView.ColumnGroups[1].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());

        // CIFX Channel
        gridViewDecimalColumnDev_PrimCifXChannel = new Telerik.WinControls.UI.GridViewDecimalColumn();
        gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = CHFBFormChanCfg_CC.HT_DEV_PRIM_CIFX_CHAN;
        gridViewDecimalColumnDev_PrimCifXChannel.Name = CHFBFormChanCfg_CC.CN_DEV_PRIM_CIFX_CHAN;
        gridViewDecimalColumnDev_PrimCifXChannel.Width = 80;
        gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        // The cifX channel is shown here but not edited in the grid.
        gridViewDecimalColumnDev_PrimCifXChannel.ReadOnly = true;
        gridViewDevices.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { this.gridViewDecimalColumnDev_PrimCifXChannel });
        // The column must already be in MasterTemplate, because its name is read back through
        // gridViewDevices.Columns before it is placed in the group row.
        columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN].Name);

        // Timeout columns
        base.AddTimeoutColumsToGridView(true);
      }
      catch(Exception e)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
          CErrorLogger.GetGenericError(),
          e,
          false,
          false);
      }
    }
    #endregion

    #region Event-Handlers
    /// <summary>
    /// CH.Ä: Called when any value in the channel changed.
    /// </summary>
    /// <param name="sender">The instance of CICSDrvObjectBase whose property changed</param>
    /// <param name="e">Property, ObjectID, old Value, new Value</param>
    /// <returns></returns>
    protected override bool Channel_PropertyValueChanged(object sender, ICSDrvClassLibrary.CPropertyValueChangedEventArgs e)
    {
      // do nothing if in initialization
      if (initialization)
        return true;

      // Handle Common Controls
      if (base.Channel_PropertyValueChanged(sender, e))
      {
        return true;
      }

      // The flag is saved in a local here, and the finally block restores it on every path.
      bool oldInitialization = initialization;
      try
      {
        // in initialization we do not want to trigger an event for a change of a property since we
        // initializing all controls
        initialization = true;

        // check which property is handled.
        if (e.Property.Name == CICSDrvObjectBase.GetPropertyName<int>(() => ((CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX))
        {
          // The flag is true at this point, so spinEditorTimeout_ValueChanging returns early and
          // the value taken from the channel is not validated and written back again.
          spinEditorTimeout.Value = Convert.ToDecimal(((CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX);
        }

      }
      catch (Exception ex)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
          CErrorLogger.GetGenericError(),
          ex);
      }
      finally
      {
        // restore the old value from before this method
        initialization = oldInitialization;
      }

      // This returns true even for properties this form does not display.
      return true;
    }

    /// <summary>
    /// CH.Ä: Called when any value in a device changed.
    /// </summary>
    /// <param name="sender">The instance of CICSDrvObjectBase whose property changed</param>
    /// <param name="e">Property, ObjectID, old Value, new Value</param>
    /// <returns></returns>
    protected override bool Device_PropertyValueChanged(object sender, ICSDrvClassLibrary.CPropertyValueChangedEventArgs e)
    {
      if (base.Device_PropertyValueChanged(sender, e))
      {
        return true;
      }

      // in initialization we do not want to trigger an event for a change of a property since we
      // initializing all controls
      ourStack.Push(initialization);
      // While the flag is true, the cell written below does not cause a write back into the
      // device.
      initialization = true;

      // Get the modified device by its ID
      CHFBDeviceFieldBus tDevice = parent.GetObjectByID(e.ObjectID) as CHFBDeviceFieldBus;
      // Find DataRow for this device
      Telerik.WinControls.UI.GridViewRowInfo tRow = null;
      foreach (Telerik.WinControls.UI.GridViewRowInfo tDeviceRow in gridViewDevices.Rows)
      {
        // Rows are compared by reference, so a row is found only if its Tag holds the same device
        // object that GetObjectByID returned.
        if (tDeviceRow.Tag == tDevice)
        {
          tRow = tDeviceRow;
          break;
        }
      }
      // If no row shows this device, the change is not displayed.
      if (tRow != null)
      {
        if (e.Property.Name == CICSDrvObjectBase.GetPropertyName<string>(() => tDevice.CifxChannel))
        {
          tRow.Cells[CHFBFormChanCfg_CC.CN_DEV_PRIM_CIFX_CHAN].Value = tDevice.CifxChannel;
        }
      }

      // restore the old value from before this method
      initialization = (bool)ourStack.Pop();

      return true;
    }

    /// <summary>
    /// Handles the event when any value had changed in the general media setting group box.
    /// </summary>
    /// <param name="sender">The GUI control. Not used</param>
    /// <param name="e">The event data.</param>
    private void spinEditorTimeout_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
    {
      if (initialization)
        return;

      // check if new value is valid and set it in case it is
      if (!((CHFBChannel_CCLINK_CIFX)channel).ValidatePropertyValue<int>(true, () => ((CHFBChannel_CCLINK_CIFX)channel).TmoCCCifX, Convert.ToInt32(e.NewValue)))
      {
        parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
        // Cancelling keeps the spinner on its old value, so it stays equal to the channel
        // property.
        e.Cancel = true;
      }
      else
      {
        e.Cancel = false;
      }
    }

    /// <summary>
    /// Handles the event when any value had changed in the general media setting group box.
    /// </summary>
    /// <param name="sender">The GUI control. Not used</param>
    /// <param name="e">The event data.</param>
    private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
    {
      if (initialization)
        return;

      // Position is negative when the selection is cleared. Nothing is validated then, and the
      // change goes through.
      if (e.Position >= 0)
      {
        CHFBChannel_CCLINK_CIFX.BoardCCLINKCifX_t tBoardIndex;
        // A name not in the dictionary passes without validation.
        if (CHFBChannel_CCLINK_CIFX.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out tBoardIndex))
        {
          // check if new value is valid and set it in case it is
          if (!((CHFBChannel_CCLINK_CIFX)channel).ValidatePropertyValue<CHFBChannel_CCLINK_CIFX.BoardCCLINKCifX_t>(true, () => ((CHFBChannel_CCLINK_CIFX)channel).BoardCCCifX, tBoardIndex))
          {
            parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
            // Cancelling keeps the previous board selected, matching the channel.
            e.Cancel = true;
          }
        }
      }
    }

    /// <summary>
    /// Handles the event when any value had changed in the general media setting group box.
    /// </summary>
    /// <param name="sender">The GUI control. Not used</param>
    /// <param name="args">The event data.</param>
    private void checkBoxBusStartup_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
    {
      if (initialization)
        return;

      // convert the new toggle state to the property value
      int tNewBusStartupValue = ((args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On) ? (int)1 : (int)0);

      // if value did not really change
      if (tNewBusStartupValue == ((CHFBChannel_CCLINK_CIFX)channel).BusStartupCCCifX)
      {
        // OK, do not set this value, just return
        return;
      }
      // check if new value is valid and set it in case it is
      if (!((CHFBChannel_CCLINK_CIFX)channel).ValidatePropertyValue<int>(true, () => ((CHFBChannel_CCLINK_CIFX)channel).BusStartupCCCifX, tNewBusStartupValue))
      {
        parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
        args.Cancel = true;
      }
      else
      {
        args.Cancel = false;
      }
    }
    #endregion

    #region Overridden methods
    /// <summary>
    /// WM: Collects all group boxes within the form. This later is used to set/restore help provider
    /// settings for all controls of the form.
    /// </summary>
    public override void GetAllGroupBoxesOfForm(ref List<Telerik.WinControls.UI.RadGroupBox> groupBoxes)
    {
      // Include the group boxes of the base form
      base.GetAllGroupBoxesOfForm(ref groupBoxes);

      // Include all groupBoxes from this form
      if (null != groupBoxSpecificSettings)
      {
        // The null check skips the group box when InitializeComponent has not created it yet.
        groupBoxes.Add(groupBoxSpecificSettings);
      }
    }

    /// <summary>
    /// Passes statistics from the driver thread to the fieldbus statistics control in the
    /// statistics panel.
    /// </summary>
    public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, ICSUserinterface.CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
    {
      // only handle deQueue requests, otherwise this would double the number of updates received
      if (requestType == ICSUserinterface.CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.deQueue)
      {
        userControlChanStat_CC.ProcessStatisticsObject(icsDrvObject, requestType);
      }
    }
    #endregion

  }
}
