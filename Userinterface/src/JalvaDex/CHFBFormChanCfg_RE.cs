/*
 * Binds one fieldbus channel of type CHFBChannel_RE_CIFX to this form. Initialize copies the
 * channel's timeout, board and bus-startup values into the controls and fills the device grid,
 * adding a cifX channel column. The control event handlers check each user edit with
 * channel.ValidatePropertyValue and cancel it when the check fails. The property-changed overrides
 * go the other way, copying channel and device changes back into the controls. Every programmatic
 * write to a control first sets the shared initialization flag, saving the old value on ourStack,
 * so the edit handlers skip validation during that write.
 */
using IxroTra;
using IxroTra.ObjectProperties;
using ICSClassLibrary;
using ICSDrvClassLibrary;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using ICSUserinterface.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace JalvaDex
{
    public partial class CHFBFormChanCfg_RE : CHFBFormChanCfg_Common
    {
        #region Constants

        /// <summary>
        /// Column name of the cifX channel column, used when the column is created and when cells
        /// are looked up by name, so all three places must use this same constant.
        /// </summary>
        private const string CN_DEV_PRIM_CIFX_CHAN = "CIFX_Chan";

        /// <summary>
        /// Header text shown on the cifX channel column.
        /// </summary>
        private const string HT_DEV_PRIM_CIFX_CHAN = "cifX Channel";

        #endregion Constants



        #region Constructors and destructors

        /// <summary>
        /// Standardkonstruktor, der vom Windows Form-Designer benötigt wird.
        /// </summary>
        public CHFBFormChanCfg_RE()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt eine neue Instant, des CHFBFormChanCfg_RE_CIFX.
        /// </summary>
        /// <param name="parent"></param>
        public CHFBFormChanCfg_RE(CICSFormMain parent) : base(parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Each dropdown item gets the board name as Text and the enum value as an int in Tag;
            // the selection handler maps Text back through the same dictionary, so item texts must
            // match the dictionary keys exactly.
            foreach (KeyValuePair<string, CHFBChannel_RE_CIFX.BoardRECifX_t> keyValuePair in CHFBChannel_RE_CIFX.BoardName2EnumDictionary)
            {
                RadListDataItem newComboBoxItem = new RadListDataItem();
                newComboBoxItem.Text = keyValuePair.Key;
                newComboBoxItem.Tag = (int)keyValuePair.Value;
                dropDownListCifBoard.Items.Add(newComboBoxItem);
            }

            //baseChannel has already created the help container => ADD Next controls in current form
            CHelpHandler.AddHelpContainerControl(groupBoxSpecificSettings, "Channel_Fieldbus");
            // A label and its editor share one help key, so either control brings up the same
            // topic.
            Dictionary<Control, string> channelFormsControls = new Dictionary<Control, string>
            { { spinEditorTimeout, "TIMEOUT" },
              { lblTimeout, "TIMEOUT" },
              { dropDownListCifBoard, "CIF_CIFX_OR_NETHOST" },
              { lblCifBoard, "CIF_CIFX_OR_NETHOST" },
              { checkBoxBusStartup, "DRIVER_CONTROLS_BUS_STARTUP" }
            };
            // Registers the controls under "Channel_Fieldbus", the container name that was just
            // added for groupBoxSpecificSettings.
            CHelpHandler.AddHelpControls("Channel_Fieldbus", channelFormsControls);

        }

        #endregion Constructors and destructors

        public override void Initialize(UInt32 channelID, Telerik.WinControls.UI.RadTreeNode objectTreeViewNode)
        {
            // Any failure is logged rather than thrown, and the finally block restores the
            // initialization flag even then.
            try
            {
                // The base setup runs first; only then does this form read channel.
                base.Initialize(channelID, objectTreeViewNode);


                // Saves the caller's flag and sets initialization so the ValueChanging,
                // SelectedIndexChanging and ToggleStateChanging handlers skip validation while
                // controls are filled; the push/pop pair lets such sections nest.
                ourStack.Push(initialization);
                initialization = true;

                // Only these three comm ways set commWayName; for any other, the field keeps its
                // earlier value, and when that is null, string.Format inserts empty text.
                if (channel.CommWay == CICSDrvChannel.ECommWay_t.ecwPROFINET)
                    commWayName = "PROFINET";
                else if (channel.CommWay == CICSDrvChannel.ECommWay_t.ecwETHERCAT)
                    commWayName = "EtherCAT";
                else if (channel.CommWay == CICSDrvChannel.ECommWay_t.ecwETHERNET_IP)
                    commWayName = "Ethernet IP";

                // The header text loaded from resources serves as a format string, with
                // commWayName filling {0}.
                groupBoxSpecificSettings.HeaderText = string.Format(groupBoxSpecificSettings.HeaderText, commWayName);



                #region Update ChannelValues
                // Every read of channel in this form goes through a cast to CHFBChannel_RE_CIFX.
                spinEditorTimeout.Value = (channel as CHFBChannel_RE_CIFX).TmoRECifX;               // Timeout
                // The board enum is mapped back to its display name; when no name exists, the
                // dropdown selection is left unchanged.
                if (CHFBChannel_RE_CIFX.BoardEnum2NameDictionary.TryGetValue((channel as CHFBChannel_RE_CIFX).BoardRECifX, out string comboItem))
                    dropDownListCifBoard.SelectedValue = comboItem;                                 // BoardName

                // Only the value 1 shows as checked; 0 or any other value shows as unchecked.
                checkBoxBusStartup.CheckState = (channel as CHFBChannel_RE_CIFX).BusStartupRECifX == 1 ? CheckState.Checked : CheckState.Unchecked;  // Buserkennung aktivieren
                #endregion

                #region Fill DeviceList
                // BeginUpdate/EndUpdate batch the column and row changes into one grid refresh.
                gridViewDevices.BeginUpdate();
                AddSpecificColumsToGridView();
                gridViewDevices.Rows.Clear();

                foreach (CHFBDeviceFieldBus device in (channel as CHFBChannel_RE_CIFX).DeviceList)
                {
                    Telerik.WinControls.UI.GridViewRowInfo deviceRow = InitializeChildObjectRow(device);
                    gridViewDevices.Rows.Add(deviceRow);
                }
                gridViewDevices.EndUpdate();
                #endregion
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
                    CErrorLogger.GetGenericError(true), ex);
            }
            finally
            {
                initialization = (bool)ourStack.Pop();
            }
        }

        #region Device specific attributes/methods 

        /// <summary>
        /// Setzt die gerätaspezifischen Werte der übergebenen Zeile anhand der Werte der übergebenen
        /// <see cref="CHFBDeviceFieldBus"/>.
        /// </summary>
        /// <param name="deviceRow">Die zu aktualisierende Zeile.</param>
        /// <param name="device">Die Quelle für die zu aktualisierenden Werte.</param>
        protected override void SetSpecificDeviceProperties(Telerik.WinControls.UI.GridViewRowInfo deviceRow, CICSDrvDevice device)
        {
            try
            {
                // Throws, and is then logged, if the cifX column has not been added yet;
                // AddSpecificColumsToGridView must run first.
                deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = (device as CHFBDeviceFieldBus).CifxChannel;
            }
            catch (Exception e)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(true), e);
            }
        }

        /// <summary>
        /// Adds a column group titled with commWayName plus the localized "Primary", places the
        /// read-only cifX column in it, then adds the timeout columns.
        /// </summary>
        private void AddSpecificColumsToGridView()
        {
            try
            {
                #region add new column group
                // The new group is then addressed as index 1, so this relies on exactly one column
                // group existing before the Add.
                columnGroupsView.ColumnGroups.Add(new Telerik.WinControls.UI.GridViewColumnGroup(commWayName + " " + Strings.Primary));
                columnGroupsView.ColumnGroups[1].Rows.Add(new Telerik.WinControls.UI.GridViewColumnGroupRow());
                #endregion

                #region define specific columns
                // Each call creates a fresh column object and stores it in the field.
                this.gridViewDecimalColumnDev_PrimCifXChannel = new Telerik.WinControls.UI.GridViewDecimalColumn();
                // 
                // gridViewDecimalColumnDev_PrimCifXChannel
                // 
                this.gridViewDecimalColumnDev_PrimCifXChannel.HeaderText = CHFBFormChanCfg_RE.HT_DEV_PRIM_CIFX_CHAN;
                this.gridViewDecimalColumnDev_PrimCifXChannel.Name = CN_DEV_PRIM_CIFX_CHAN;
                this.gridViewDecimalColumnDev_PrimCifXChannel.Width= 80;
                this.gridViewDecimalColumnDev_PrimCifXChannel.TextAlignment = ContentAlignment.MiddleCenter;
                // Read-only, so the cell only changes through SetSpecificDeviceProperties or
                // Device_PropertyValueChanged.
                this.gridViewDecimalColumnDev_PrimCifXChannel.ReadOnly = true;
                #endregion

                #region add column to grid

                gridViewDevices.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
                this.gridViewDecimalColumnDev_PrimCifXChannel});
                #endregion

                #region add columns to specific column group
                // Puts the column into the first row of the new group, looked up through the name
                // just assigned.
                columnGroupsView.ColumnGroups[1].Rows[0].ColumnNames.Add(gridViewDevices.Columns[CN_DEV_PRIM_CIFX_CHAN].Name);
                #endregion

                this.AddTimeoutColumsToGridView(true);
            }
            catch (Exception ex)
            {
                CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR,
                     CErrorLogger.GetGenericError(true), ex);
            }
        }
        #endregion

        #region Event-Handler
        #region Channel-Events
        /// <summary>
        /// Wird aufgerufen, wenn eine Property eines Channels geändert wird.
        /// </summary>
        /// <param name="sender">Der Absendeder Propertyänderung.</param>
        /// <param name="e">Ein ChannelPropertySetterRequest, der alle Daten zur anstehenden Änderung enthält.</param>
        protected override bool Channel_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            // Properties the base already handled end here; the method returns true on every path.
            if (base.Channel_PropertyValueChanged(sender, e))
                return true;
            ourStack.Push(initialization);
            initialization = true;
            #region eigene Eigenschaften
            // The property name comes from the lambda, so renaming TmoRECifX keeps this comparison
            // in step.
            if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (channel as CHFBChannel_RE_CIFX).TmoRECifX))                  // Timeout
            {
                // Runs with initialization set, so spinEditorTimeout_ValueChanging does not
                // validate this write again.
                spinEditorTimeout.Value = Convert.ToDecimal((channel as CHFBChannel_RE_CIFX).TmoRECifX);
            }
            #endregion

            initialization = (bool)ourStack.Pop();
            return true;
        }
        #endregion
        #region Device-Events
        /// <summary>
        /// Wird aufgerufen, wenn eine Property eines Devices geändert wird.
        /// </summary>
        /// <param name="sender">Der Absender der Propertyänderung.</param>
        /// <param name="e">Ein DevicePropertySetterRequest, der alle Daten zur anstehenden Änderung enthält.</param>
        protected override bool Device_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
        {
            if (base.Device_PropertyValueChanged(sender, e))
                return true;

            ourStack.Push(initialization);
            initialization = true;
            // The row is found by comparing each row's Tag with the device by reference; if the
            // lookup gives null or no row matches, nothing is updated.
            CHFBDeviceFieldBus device = parent.GetObjectByID(e.ObjectID) as CHFBDeviceFieldBus;

            Telerik.WinControls.UI.GridViewRowInfo deviceRow = null;
            foreach (Telerik.WinControls.UI.GridViewRowInfo row in gridViewDevices.Rows)
            {
                if (row.Tag == device)
                {
                    deviceRow = row;
                    break;
                }
            }
            if (deviceRow != null)
            {
                #region eigene Eigenschaften
                if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => device.CifxChannel))
                {
                    deviceRow.Cells[CN_DEV_PRIM_CIFX_CHAN].Value = device.CifxChannel;
                }
                #endregion
            }
            this.initialization = (bool)ourStack.Pop();
            return true;
        }
        #endregion
        #region Control-Events
        /// <summary>
        /// Only user edits are validated. On failure the channel's error list is shown and the
        /// change is cancelled, so the spinner keeps its old value. Convert.ToInt32 rounds the
        /// decimal, e.g. 1500.4 becomes 1500.
        /// </summary>
        private void spinEditorTimeout_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            if (!initialization)
            {
                if (!channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_RE_CIFX).TmoRECifX, Convert.ToInt32(e.NewValue)))
                {
                    parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
            }
        }

        private void dropDownListCifBoard_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (!initialization)
            {
                // A negative position means no item is being selected; it is allowed without
                // validation.
                if (e.Position < 0) return;
                // A text missing from the dictionary skips validation and lets the selection
                // change.
                if (CHFBChannel_RE_CIFX.BoardName2EnumDictionary.TryGetValue(dropDownListCifBoard.Items[e.Position].Text, out CHFBChannel_RE_CIFX.BoardRECifX_t boardType))
                {
                    if (!channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_RE_CIFX).BoardRECifX, boardType))
                    {
                        parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                        e.Cancel = true;
                        return;
                    }
                }
                return;
            }
        }

        private void checkBoxBusStartup_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
        {
            if (!initialization)
            {
                // On maps to 1; Off and Indeterminate both map to 0, matching the 1/other reading
                // used in Initialize.
                int newValue = args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On ? 1 : 0;
                // Nothing to validate when the value equals what the channel already holds.
                if (newValue == (channel as CHFBChannel_RE_CIFX).BusStartupRECifX) return;
                if (!channel.ValidatePropertyValue(true, () => (channel as CHFBChannel_RE_CIFX).BusStartupRECifX, newValue))
                {
                    parent.ShowPropertyErrorMessage(channel.PropertiesWithErrors);
                    args.Cancel = true;
                    return;
                }
                args.Cancel = false;
                return;
            }
        }
        #endregion
        #endregion

        #region CHFBFormChanCfg_RE_CIFX Methods

        #region Public methods

        /// <summary>
        /// Appends this form's specific group box after the ones the base reports.
        /// </summary>
        public override void GetAllGroupBoxesOfForm(ref System.Collections.Generic.List<Telerik.WinControls.UI.RadGroupBox> groupBoxes)
        {
            base.GetAllGroupBoxesOfForm(ref groupBoxes);
            if (groupBoxSpecificSettings != null)
            {
                groupBoxes.Add(this.groupBoxSpecificSettings);
            }
        }



        /// <summary>
        /// Only End_Statistic is forwarded to the statistics control; all other request types are
        /// ignored here.
        /// </summary>
        public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
        {
            if (requestType == CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType.End_Statistic)
            {  // show new data if ICSDriverThread signals closed caching
                this.userControlChanStat_RE.ProcessStatisticsObject(icsDrvObject, requestType);
            }
        }
        #endregion Public methods



        #endregion CHFBFormChanCfg_RE_CIFX Methods  
    }
}
