/*
 * Lets the user set where a physical data block sits in device memory (memory area, object number,
 * start index, length, data type and byte order) and charts which of its bytes are in use.
 * Initialize loads the block and its device, subscribes to block, device and channel changes, and
 * fills the address controls while the shared fillingControls flag is set. The ValueChanging and
 * SelectedIndexChanging handlers pass user edits to the block for validation and cancel an edit
 * the block rejects. The property-changed handlers copy changes made elsewhere back into the
 * controls. While the access panel is expanded, a one-second timer queues ReadAccessBitmap
 * requests, and ProcessStatisticsObject spreads the returned bytes over one or two bar charts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Builds on FormDataBlockCfg_Common, from which it takes dataBlock, dataBlockID, parent,
    /// logger, fillingControls, ourStack, commWayFlag, ioAddrsSyntaxFlag and the statistics
    /// controls. It adds the I/O address group to the upper split panel and the access chart group
    /// to the lower one.
    /// </summary>
    public class FormDataBlockCfg_Phys : FormDataBlockCfg_Common
    {

        /// <summary>
        /// Bound data source of the first chart's bar series. ProcessStatisticsObject updates,
        /// appends and trims it in place, so it must remain the list object given to barSeries1 in
        /// the Load handler.
        /// </summary>
        private BindingList<AccessBitObject> accessBitList1;
        /// <summary>
        /// Data for the second chart. It is used only when a bitmap has more than 256 bytes, and it
        /// holds the upper part of the bytes under their absolute byte indices.
        /// </summary>
        private BindingList<AccessBitObject> accessBitList2;
        private Telerik.WinControls.UI.RadGroupBox groupBoxAddress;
        private Telerik.WinControls.UI.RadLabel radLabelDataType;
        private Telerik.WinControls.UI.RadDropDownList dropDownListDataTypes;
        private Telerik.WinControls.UI.RadSpinEditor spinEditorLen;
        private Telerik.WinControls.UI.RadLabel radLabelLen;
        /// <summary>
        /// Read-only in the designer. Code writes its text after the start index, length or data
        /// type changes and when the block reports a new EndIndex.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox textBoxEndIdx;
        private Telerik.WinControls.UI.RadLabel radLabelEndIdx;
        private Telerik.WinControls.UI.RadSpinEditor spinEditorStartIdx;
        private Telerik.WinControls.UI.RadLabel radLabelStartIdx;
        /// <summary>
        /// The designer limits it to 2..65535. It carries the object number for byte and word areas
        /// and is hidden for other areas by InitializeDB_OB_Field.
        /// </summary>
        private Telerik.WinControls.UI.RadSpinEditor spinEditorDBorOB;
        private Telerik.WinControls.UI.RadLabel radLabelDBorOB;
        /// <summary>
        /// Each item carries the area's display name as Text and its MemArea_t as an int in Tag.
        /// The selection handler looks the area up again by Text.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList dropDownListMemoryArea;
        private Telerik.WinControls.UI.RadLabel radLabelMemArea;
        /// <summary>
        /// Starts collapsed, as set in InitializeComponent, so no access bitmap is requested until
        /// the user expands it. It holds radChartView1 and radChartView2.
        /// </summary>
        private Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelAccessCharts;
        private Telerik.WinControls.UI.RadChartView radChartView2;
        private Telerik.WinControls.UI.RadChartView radChartView1;
        /// <summary>
        /// Moved and resized from code by the two SizeChanged handlers, so its designer location
        /// and height are only starting values.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox groupBoxAccess;
        private Telerik.WinControls.UI.RadChartView radChartView3;
        /// <summary>
        /// Created with the components container at a 1000 ms interval, so an expanded panel asks
        /// for a new bitmap about once per second.
        /// </summary>
        private System.Windows.Forms.Timer timerAccessChart;
        #region Constructor

        // Needed for executable
        public FormDataBlockCfg_Phys()
            : base()
        {
            // Only builds the controls. The block's values reach the controls through a later call
            // to Initialize.
            InitializeComponent();
        }

        // Parameter constructor
        public FormDataBlockCfg_Phys(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            // The base stores parent and logger. This form uses them later for GetObjectByID, the
            // statistics request queue, the error-message lookup and LogException.
            InitializeComponent();
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// Runs once when the form loads. For each chart it reconfigures the designer's axes, adds
        /// a bar series bound to a BindingList of AccessBitObject, and hooks label formatting. It
        /// then attaches the timer, layout and expand/collapse handlers. The two chart blocks match
        /// except for the chart and list they use.
        /// </summary>
        private void FormDataBlockCfg_Phys_Load(object sender, EventArgs e)
        {
            accessBitList1 = new BindingList<AccessBitObject>();

            // AccessChart for AccessBitmap
            Telerik.WinControls.UI.CartesianSeries barSeries1 = null;
            // The bar series is added next to the stepline series the designer already placed in
            // the chart.
            barSeries1 = new Telerik.WinControls.UI.BarSeries();

            // The designer adds the categorical axis first and the linear axis second, so Axes[0]
            // and Axes[1] are cast in that order.
            Telerik.WinControls.UI.CategoricalAxis hAxis1 = radChartView1.Axes[0] as Telerik.WinControls.UI.CategoricalAxis;
            // These settings replace the designer's values for this axis (OnTicks plot mode, a
            // label interval of 10, labels hidden). Every fifth byte index is now labelled, and
            // labels rotate when they do not fit.
            hAxis1.PlotMode = Telerik.Charting.AxisPlotMode.OnTicksPadded;
            hAxis1.LabelInterval = 5;
            hAxis1.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            hAxis1.LabelRotationAngle = 310;
            hAxis1.ShowLabels = true;
            hAxis1.LastLabelVisibility = Telerik.Charting.AxisLastLabelVisibility.Visible;
            // With a gap length of 0, neighbouring bars touch, so consecutive used bytes form one
            // continuous block.
            hAxis1.GapLength = 0;

            Telerik.WinControls.UI.LinearAxis vAxis1 = radChartView1.Axes[1] as Telerik.WinControls.UI.LinearAxis;
            vAxis1.AxisType = Telerik.Charting.AxisType.Second;
            // The vertical axis ends at 1, so a used byte fills the whole chart height.
            vAxis1.Maximum = 1;
            vAxis1.ShowLabels = false;
            vAxis1.DesiredTickCount = 0;

            //Set charts axises
            barSeries1.HorizontalAxis = hAxis1;
            barSeries1.VerticalAxis = vAxis1;
            accessBitList1 = new BindingList<AccessBitObject>();
            // Binding the list instead of copying points lets ProcessStatisticsObject change the
            // chart by adding to or removing from accessBitList1.
            barSeries1.DataSource = accessBitList1;
            // The binding uses the property names as strings. Renaming AccessByte or ByteIndex on
            // AccessBitObject would leave the chart without values.
            barSeries1.ValueMember = "AccessByte";
            barSeries1.CategoryMember = "ByteIndex";
            // Point labels are switched on so that radChartView_LabelFormatting can set or blank
            // their text.
            barSeries1.ShowLabels = true;
            radChartView1.Series.Add(barSeries1);

            // Both charts share one LabelFormatting handler. It works from e.Series, so each
            // chart's labels are judged only against that chart's own points.
            radChartView1.LabelFormatting +=new Telerik.WinControls.UI.ChartViewLabelFormattingEventHandler(radChartView_LabelFormatting);

            // The second chart gets its own list, so the two halves of a long bitmap can be
            // updated and trimmed independently.
            accessBitList2 = new BindingList<AccessBitObject>();

            // AccessChart for AccessBitmap
            Telerik.WinControls.UI.CartesianSeries barSeries2 = null;
            barSeries2 = new Telerik.WinControls.UI.BarSeries();

            // Same axis settings as the first chart, so both halves of a split bitmap look alike.
            Telerik.WinControls.UI.CategoricalAxis hAxis2 = radChartView2.Axes[0] as Telerik.WinControls.UI.CategoricalAxis;
            hAxis2.PlotMode = Telerik.Charting.AxisPlotMode.OnTicksPadded;
            hAxis2.LabelInterval = 5;
            hAxis2.LabelFitMode = Telerik.Charting.AxisLabelFitMode.Rotate;
            hAxis2.LabelRotationAngle = 310;
            hAxis2.ShowLabels = true;
            hAxis2.LastLabelVisibility = Telerik.Charting.AxisLastLabelVisibility.Visible;
            hAxis2.GapLength = 0;

            Telerik.WinControls.UI.LinearAxis vAxis2 = radChartView2.Axes[1] as Telerik.WinControls.UI.LinearAxis;
            vAxis2.AxisType = Telerik.Charting.AxisType.Second;
            vAxis2.Maximum = 1;
            vAxis2.ShowLabels = false;
            vAxis2.DesiredTickCount = 0;

            //Set charts axises
            barSeries2.HorizontalAxis = hAxis2;
            barSeries2.VerticalAxis = vAxis2;
            accessBitList2 = new BindingList<AccessBitObject>();
            barSeries2.DataSource = accessBitList2;
            barSeries2.ValueMember = "AccessByte";
            barSeries2.CategoryMember = "ByteIndex";
            barSeries2.ShowLabels = true;
            radChartView2.Series.Add(barSeries2);

            // The same handler as for the first chart.
            radChartView2.LabelFormatting += new Telerik.WinControls.UI.ChartViewLabelFormattingEventHandler(radChartView_LabelFormatting);

            // The charts are only polled while their panel is open. Expanding starts the timer and
            // collapsing stops it.
            timerAccessChart.Tick += new EventHandler(timerAccessChart_Tick);
            
            // The two SizeChanged handlers keep the access group under the statistics group and
            // sized to the collapsible chart panel inside it.
            groupBoxStatistics.SizeChanged += new EventHandler(groupBoxStatistics_SizeChanged);
            collapsiblePanelAccessCharts.SizeChanged += new EventHandler(collapsiblePanelAccessCharts_SizeChanged);
            collapsiblePanelAccessCharts.Expanded += new EventHandler(radCollapsiblePanelAccessCharts_Expanded);
            collapsiblePanelAccessCharts.Collapsed += new EventHandler(radCollapsiblePanelAccessCharts_Collapsed);
        }

        /// <summary>
        /// Removing a handler with a new delegate instance works because C# delegates compare equal
        /// when target and method match, so these remove the ones added in Initialize. Device and
        /// channel are checked for null first, so a form whose Initialize stopped early can still
        /// close.
        /// </summary>
        private void FormDataBlockCfg_Phys_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches from the data block, its device and its channel when the form closes, so
            // their changes stop updating this form's controls.
            dataBlock.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
            if (dataBlock.Device != null)
            {
                dataBlock.Device.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(Device_PropertyValueChanged);
                if (dataBlock.Device.Channel != null)
                    dataBlock.Device.Channel.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(Channel_PropertyValueChanged);
            }
        }
        /// <summary>
        /// Loads the block for dataBlockID, attaches its device, subscribes to change events and
        /// fills every address control. Any exception is logged through logger and reported in a
        /// message box.
        /// </summary>
        public override void Initialize(UInt32 dataBlockID, Telerik.WinControls.UI.RadTreeNode objectTreeViewNode)
        {
            try
            {
                base.Initialize(dataBlockID, objectTreeViewNode);
                CHFBDataBlockPhys dataBlock = (CHFBDataBlockPhys)this.dataBlock;
                if (dataBlock != null)
                {
                    // Devices own ID blocks of 10000, so integer division truncates the block ID
                    // to its device ID, e.g. 123456 / 10000 * 10000 = 120000. The direct cast on
                    // the line above throws for a block that is not CHFBDataBlockPhys, and that
                    // ends in the catch below.
                    dataBlock.Device = (CHFBDevice)parent.GetObjectByID(this.dataBlockID / 10000 * 10000);
                    // A null result from GetObjectByID reaches the else branch below. A non-null
                    // object that is not a CHFBDevice makes the cast throw, and the catch reports
                    // it.
                    if (dataBlock.Device != null)
                    {
                        // While fillingControls is true, the ValueChanging and SelectedIndexChanging handlers
                        // skip driver validation. Filling the controls from the stored block must
                        // not be validated or written back. The finally block clears the flag
                        // again, even after an error.
                        this.fillingControls = true;
                        // Each subscription is removed before it is added, so calling Initialize
                        // again on the same form never attaches a handler twice.
                        dataBlock.Device.Channel.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(Channel_PropertyValueChanged);
                        dataBlock.Device.Channel.PropertyValueChanged += new IxroTra.PropertyValueChangedEventHandler(Channel_PropertyValueChanged);
                        dataBlock.Device.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(Device_PropertyValueChanged);
                        dataBlock.Device.PropertyValueChanged += new IxroTra.PropertyValueChangedEventHandler(Device_PropertyValueChanged);
                        dataBlock.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
                        dataBlock.PropertyValueChanged += new IxroTra.PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);

                        // The order is required. InitializeMemAreaComboBox sets commWayFlag, which
                        // SetCurrentMemoryAreaInComboBox, InitializeByteOrder and
                        // InitializeDataTypeComboBox all read. InitializeDataTypeComboBox sets
                        // ioAddrsSyntaxFlag, which SetCurrentDataTypeInComboBox reads. Each list
                        // is filled before its current value is selected.
                        InitializeMemAreaComboBox();
                        SetCurrentMemoryAreaInComboBox();
                        InitializeDB_OB_Field();
                        InitializeByteOrder();
                        spinEditorStartIdx.Value = dataBlock.StartIndex;
                        textBoxEndIdx.Text = dataBlock.EndIndex.ToString();
                        // hintergrundFarbe is the same colour EnableDisableDataTypeDropDownList
                        // uses for a locked data type list, so both read-only fields look alike.
                        textBoxEndIdx.TextBoxElement.BackColor = hintergrundFarbe;
                        spinEditorLen.Value = dataBlock.Length;
                        InitializeDataTypeComboBox();
                        SetCurrentDataTypeInComboBox();
                    }
                    else
                    {
                        // Without a device no control is filled, and the form keeps its designer
                        // values.
                        DialogResult dlgRes = RadMessageBox.Show(this, "FormDataBlockCfg_Alarm::Initialize: device == null!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    }
                }
                else
                {
                    DialogResult dlgRes = RadMessageBox.Show(this, "FormDataBlockCfg_Alarm::Initialize: data Block == null!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex);
                DialogResult dlgRes = RadMessageBox.Show(this, "Runtime error in FormDataBlockCfg_Phys::Initialize", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            finally
            {
                this.fillingControls = false;
            }
        }

        /// <summary>
        /// Called from InitializeDataTypeComboBox and Channel_PropertyValueChanged. Enabling resets
        /// exactly the properties that disabling sets: ReadOnly, the arrow button's Enabled state,
        /// and the local back colours of the text box and arrow fill.
        /// </summary>
        protected void EnableDisableDataTypeDropDownList(bool enable)
        {
            if (enable)
            {
                this.dropDownListDataTypes.ReadOnly = false;
                // Clearing the local back colours lets the theme colours apply again after a
                // disabled state.
                this.dropDownListDataTypes.DropDownListElement.TextBox.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = true;
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.ResetValue(Telerik.WinControls.UI.LightVisualElement.BackColor2Property, Telerik.WinControls.ValueResetFlags.Local);
            }
            else
            {
                this.dropDownListDataTypes.ReadOnly = true;
                // Read-only is shown by painting the text box and arrow in the same background
                // colour as the end index box.
                this.dropDownListDataTypes.DropDownListElement.TextBox.BackColor = hintergrundFarbe;
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = false;
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor = hintergrundFarbe;
                this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor2 = hintergrundFarbe;
            }
        }
        /// <summary>
        /// Rebuilds the memory-area list from the current channel. It stores the channel's
        /// communication way in commWayFlag, which the rest of Initialize reads, and sizes the
        /// drop-down to its items.
        /// </summary>
        private void InitializeMemAreaComboBox()
        {
            try
            {
                // Clearing first keeps entries from piling up when Initialize runs more than once.
                this.dropDownListMemoryArea.Items.Clear();
                // With no device or channel, the flag stays AnyCommWayFlag and the list stays
                // empty.
                this.commWayFlag = CHFBChannel.CommWayFlags_t.AnyCommWayFlag;
                if (dataBlock.Device != null && dataBlock.Device.Channel != null)
                {
                    this.commWayFlag = dataBlock.Device.Channel.CommWayFlag;
                    switch (this.commWayFlag)
                    {
                        case CHFBChannel.CommWayFlags_t.ClientCommWayFlag:
                            break;
                        case CHFBChannel.CommWayFlags_t.ServerCommWayFlag:
                            break;
                    }
                    // Each dictionary key is a display name. Its value pairs a MemArea_t with the
                    // communication ways that allow that area.
                    foreach (KeyValuePair<String, CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType> namePLCMemAreaFlagPair in CHFBDataBlockPhys.MemArea_Name2EnumDictionary)
                    {
                        // An area is listed only when its allowed communication ways include this
                        // channel's flag.
                        if(namePLCMemAreaFlagPair.Value.commWayFlag.HasFlag(this.commWayFlag))
                        {
                            Telerik.WinControls.UI.RadListDataItem item = new Telerik.WinControls.UI.RadListDataItem();
                            item.Text = namePLCMemAreaFlagPair.Key;
                            // Tag keeps the area as an int, but
                            // dropDownListMemoryAreas_SelectedIndexChanging finds the area again
                            // from the item's Text.
                            item.Tag = (int)namePLCMemAreaFlagPair.Value.memArea;
                            this.dropDownListMemoryArea.Items.Add(item);
                        }
                    }
                    // A single possible area is selected automatically.
                    if (this.dropDownListMemoryArea.Items.Count == 1)
                    {
                        // This automatic selection happens under fillingControls during
                        // Initialize, so the selection handler does not validate it.
                        this.dropDownListMemoryArea.SelectedItem = this.dropDownListMemoryArea.Items[0];
                    }
                }
                // The drop-down is sized to show every entry without scrolling, at 19 pixels per
                // item plus 2: four items give 78 pixels.
                this.dropDownListMemoryArea.DropDownMinSize = new Size(0, this.dropDownListMemoryArea.Items.Count * 19 + 2);
                // DropDownHeight follows the minimum size computed above, so the open list is
                // always exactly that tall.
                this.dropDownListMemoryArea.DropDownHeight = this.dropDownListMemoryArea.DropDownMinSize.Height;
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Selects the list entry that matches the block's stored MemArea. It reads commWayFlag, so
        /// it must run after InitializeMemAreaComboBox has set that field.
        /// </summary>
        private void SetCurrentMemoryAreaInComboBox()
        {
            String memAreaName = String.Empty;
            CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
            // The lookup key combines the block's area with the current commWayFlag, and TryGetKey
            // searches the name-to-area dictionary in reverse to find its display name.
            CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType tmp = new CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType(dataBlock.MemArea, this.commWayFlag);

            CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetKey(tmp, out memAreaName);

            // Saves the caller's fillingControls state and restores it afterwards instead of forcing false.
            // This call is also made from inside handlers that have already set fillingControls, and a nested
            // call must not re-enable validation for them.
            this.ourStack.Push(this.fillingControls);
            this.fillingControls = true;
            this.dropDownListMemoryArea.SelectedValue = memAreaName;
            this.fillingControls = (bool)this.ourStack.Pop();

        }

        /// <summary>
        /// Shows or hides the object-number editor from the block's MemArea and, for byte and word
        /// areas, loads the stored number. It is called from Initialize, after a valid memory-area
        /// choice, and from DataBlock_PropertyValueChanged.
        /// </summary>
        private void InitializeDB_OB_Field()
        {
            CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
            // Only byte, word and eLInt64 areas show the object-number field. eLInt64 shows it
            // without loading a value into it.
            if ((dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eByte)
                || (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eWord)
                || (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eLInt64))
            {
                this.ShowHide_OB_Field(true);
                if (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eByte || dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eWord)
                {
                    // A null number leaves the editor at whatever value it already shows.
                    if (dataBlock.DB_or_OB_Number.HasValue)
                    {
                        // Stored numbers below the editor's minimum are shown as the minimum.
                        if (dataBlock.DB_or_OB_Number.Value >= this.spinEditorDBorOB.Minimum)
                        {
                            this.spinEditorDBorOB.Value = Convert.ToDecimal(dataBlock.DB_or_OB_Number);
                        }
                        else
                        {
                            // The designer minimum is 2, so a stored 1 is shown as 2, while a
                            // stored 5 is shown unchanged.
                            this.spinEditorDBorOB.Value = this.spinEditorDBorOB.Minimum;
                        }
                    }
                    // Word areas always start at index 1, so the start index is forced and its
                    // editor locked.
                    if (dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eWord)
                    {
                        (this.dataBlock as CHFBDataBlockPhys).StartIndex = 1;
                        this.spinEditorStartIdx.Enabled = false;
                    }
                    else
                    {
                        this.spinEditorStartIdx.Enabled = true;
                    }
                }
            }
            else
            {
                this.ShowHide_OB_Field(false);
            }
        }

        /// <summary>
        /// Depends on commWayFlag from InitializeMemAreaComboBox. Any stored ByteOrderNum other
        /// than HB_LB checks the LB-HB button.
        /// </summary>
        private void InitializeByteOrder()
        {
            // Byte order is offered only for client and server channels. Other channels hide the
            // label and both buttons.
            if ((this.commWayFlag == CHFBChannel.CommWayFlags_t.ClientCommWayFlag)
                || (this.commWayFlag == CHFBChannel.CommWayFlags_t.ServerCommWayFlag))
            {
                if ((this.dataBlock as CHFBDataBlockPhys).ByteOrderNum == CHFBDataBlockPhys.ByteOrderNum_t.HB_LB)
                {
                    // If setting CheckState raises radRadioButton_HB_LB_ToggleStateChanging, that
                    // handler does nothing, because Initialize has set fillingControls.
                    this.radRadioButton_HB_LB.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    this.radRadioButton_LB_HB.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                this.radLabelByteOrder.Visible = true;
                this.radRadioButton_HB_LB.Visible = true;
                this.radRadioButton_LB_HB.Visible = true;
            }
            else
            {
                this.radLabelByteOrder.Visible = false;
                this.radRadioButton_HB_LB.Visible = false;
                this.radRadioButton_LB_HB.Visible = false;
            }
        }
        /// <summary>
        /// Rebuilds the data type list for the channel's communication way and I/O address syntax.
        /// It stores that syntax in ioAddrsSyntaxFlag for SetCurrentDataTypeInComboBox, locks or
        /// unlocks the list, and sizes its drop-down.
        /// </summary>
        private void InitializeDataTypeComboBox()
        {
            try
            {
                dropDownListDataTypes.Items.Clear();
                if (dataBlock.Device != null && dataBlock.Device.Channel != null)
                {
                    this.ioAddrsSyntaxFlag = dataBlock.Device.Channel.IOAddrSyntaxFlag;
                    // Each dictionary key is a display name. Its value holds the data type
                    // together with the communication ways and I/O address syntaxes that allow it.
                    foreach (KeyValuePair<String, CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax> dataTypeName in CHFBDataBlockPhys.DataType_Name2EnumDictionary)
                    {
                        // A data type is listed only when both its communication way and its I/O
                        // address syntax flags match this channel.
                        if (dataTypeName.Value.commWayFlag.HasFlag(this.commWayFlag)
                            && dataTypeName.Value.ioAddrSyntaxFlags.HasFlag(this.ioAddrsSyntaxFlag))
                        {
                            Telerik.WinControls.UI.RadListDataItem item = new Telerik.WinControls.UI.RadListDataItem();
                            item.Text = dataTypeName.Key;
                            item.Tag = (int)dataTypeName.Value.dataType;
                            this.dropDownListDataTypes.Items.Add(item);
                        }   
                    }
                }
                // The data type can be chosen only for client or publisher channels using SIMATIC
                // syntax. Everywhere else it is shown read-only.
                if ((this.commWayFlag == CHFBChannel.CommWayFlags_t.ClientCommWayFlag || this.commWayFlag == CHFBChannel.CommWayFlags_t.PublisherCommWayFlag) && dataBlock.Device.Channel.IOAddrSyntaxNum == CHFBChannel.IoAddrSyntaxNum_t.SIMATIC)
                {
                    EnableDisableDataTypeDropDownList(true);
                }
                else
                {
                    EnableDisableDataTypeDropDownList(false);   
                }
                // Same sizing rule as the memory-area list: six data types give 6 * 19 + 2 = 116
                // pixels.
                this.dropDownListDataTypes.DropDownMinSize = new Size(0, this.dropDownListDataTypes.Items.Count * 19 + 2);
                this.dropDownListDataTypes.DropDownHeight = this.dropDownListDataTypes.DropDownMinSize.Height;
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Selects the entry for the block's DataTypeNum. The key also carries commWayFlag and
        /// ioAddrsSyntaxFlag, so InitializeDataTypeComboBox must have set them first.
        /// </summary>
        private void SetCurrentDataTypeInComboBox()
        {
            String dataTypeName = String.Empty;
            CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
            CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax tmpAPI = new CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax(dataBlock.DataTypeNum, this.commWayFlag, this.ioAddrsSyntaxFlag);

            CHFBDataBlockPhys.DataType_Name2EnumDictionary.TryGetKey(tmpAPI, out dataTypeName);

            // fillingControls is saved and restored as in SetCurrentMemoryAreaInComboBox, so
            // dropDownListDataType_SelectedIndexChanging does not validate this code-driven
            // selection.
            this.ourStack.Push(this.fillingControls);
            this.fillingControls = true;
            this.dropDownListDataTypes.SelectedValue = dataTypeName;
            this.fillingControls = (bool)this.ourStack.Pop();
        }
        /// <summary>
        /// Subscribed to the device's channel in Initialize. It acts only on a change of
        /// IOAddrSyntaxNum and returns true for every property. The channel is taken from
        /// this.dataBlock rather than from sender, and fillingControls is restored in finally even
        /// when an update throws.
        /// </summary>
        private bool Channel_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            CHFBChannel channel = this.dataBlock.Device.Channel;
            this.ourStack.Push(this.fillingControls);
            this.fillingControls = true;
            try
            {
                // A change of I/O address syntax changes which data types are valid. The data type is
                // re-read from the driver, and the list is locked unless the syntax is SIMATIC.
                if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<CHFBChannel.IoAddrSyntaxNum_t>(() => channel.IOAddrSyntaxNum))
                {
                    this.dataBlock.GetPropertyValue<CHFBDataBlockPhys.dataTypeNum_t>(() => (this.dataBlock as CHFBDataBlockPhys).DataTypeNum);
                    if (channel.IOAddrSyntaxNum == CHFBChannel.IoAddrSyntaxNum_t.SIMATIC)
                    {
                        EnableDisableDataTypeDropDownList(true);
                        SetCurrentDataTypeInComboBox();
                    }
                    else
                    {
                        EnableDisableDataTypeDropDownList(false);
                        SetCurrentDataTypeInComboBox();
                    }
                }
            }
            finally
            {
                this.fillingControls = (bool)this.ourStack.Pop();
            }
            return true;
        }
        private bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            this.ourStack.Push(this.fillingControls);
            this.fillingControls = true;
            this.fillingControls = (bool)this.ourStack.Pop();
            return true;

        }
        /// <summary>
        /// Subscribed to the block in Initialize. Each branch compares e.Property.Name with the
        /// name GetPropertyName gives for one block property. Only the first match runs, other
        /// properties change nothing, and the handler always returns true.
        /// </summary>
        private bool DataBlock_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            try
            {
                CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
                this.ourStack.Push(this.fillingControls);
                this.fillingControls = true;
                // Mirrors changes made to the block elsewhere into the controls. fillingControls is set so that
                // updating a spin editor or list does not run its validation handler again.
                if(e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<CHFBDataBlockPhys.MemArea_t>(() => dataBlock.MemArea))
                {
                    // A new area can show or hide the object-number field and changes which data
                    // type applies, so the area, the field and the data type are all refreshed, in
                    // that order.
                    SetCurrentMemoryAreaInComboBox();
                    InitializeDB_OB_Field();
                    this.dataBlock.GetPropertyValue<CHFBDataBlockPhys.dataTypeNum_t>(() => dataBlock.DataTypeNum);
                    SetCurrentDataTypeInComboBox();
                }
                else if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<Int32?>(() => dataBlock.DB_or_OB_Number))
                {
                    // The object-number editor is reloaded through InitializeDB_OB_Field, which
                    // also applies the editor's minimum and the word-area start index rule.
                    InitializeDB_OB_Field();
                }
                else if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<Int32>(() => dataBlock.StartIndex))
                {
                    spinEditorStartIdx.Value = dataBlock.StartIndex;
                }
                else if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<Int32>(() => dataBlock.EndIndex))
                {
                    textBoxEndIdx.Text = dataBlock.EndIndex.ToString();
                }
                else if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<Int32>(() => dataBlock.Length))
                {
                    // The length editor allows 1 to 2048, as set in the designer.
                    spinEditorLen.Value = dataBlock.Length;
                }
                else if (e.Property.Name == IxroTra.CHFBObjectBase.GetPropertyName<CHFBDataBlockPhys.dataTypeNum_t>(() => dataBlock.DataTypeNum))
                {
                    SetCurrentDataTypeInComboBox();
                }
            }
            catch (System.Exception ex)
            {
            }
            finally
            {
                // Restores fillingControls even when an update throws, so the form is never left with
                // validation switched off.
                this.fillingControls = (bool)this.ourStack.Pop();
            }
            return true;
        }
        /// <summary>
        /// Checks a memory-area choice before the list commits to it. The new item's Text is looked
        /// up in MemArea_Name2EnumDictionary, and a name not found there lets the change through
        /// without validation. While fillingControls is true, nothing is checked.
        /// </summary>
        private void dropDownListMemoryAreas_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            CHFBDataBlockPhys.CMap_MemArae_CommWay_PLCType memArea;
            try
            {
                if (this.fillingControls == false)
                {
                    CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
                    // e.Position is the index the list is about to select, so the text is read
                    // from the incoming item, not the current one.
                    if (CHFBDataBlockPhys.MemArea_Name2EnumDictionary.TryGetValue((sender as Telerik.WinControls.UI.RadDropDownList).Items[e.Position].Text, out memArea))
                    {
                        // Cancelling keeps the previous list selection when the driver rejects the
                        // area.
                        if (!this.dataBlock.ValidatePropertyValue<CHFBDataBlockPhys.MemArea_t>(true, () => dataBlock.MemArea, memArea.memArea))
                        {
                            RadMessageBox.Show(this, "Memory Area is invalid!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                        else
                        {
                            // InitializeDB_OB_Field reads dataBlock.MemArea, so it shows the new
                            // area only if the validation call above has stored it. The data type
                            // is re-read because the types offered depend on the memory area.
                            InitializeDB_OB_Field();
                            this.dataBlock.GetPropertyValue<CHFBDataBlockPhys.dataTypeNum_t>(() => dataBlock.DataTypeNum);
                            SetCurrentDataTypeInComboBox();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Checks a new object number as part of the start address. Only byte and word areas are
        /// validated. For every other area the change is accepted without a call to the block, and
        /// nothing is checked while fillingControls is true.
        /// </summary>
        private void spinEditorDB_OB_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            string addr = String.Empty;
            try
            {
                if (this.fillingControls == false)
                {
                    CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
                    this.GetCurrentObject();
                    if ((dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eByte || dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eWord))
                    {
                        // The driver takes the start address as "object.start" for byte and word
                        // areas. A new object number 12 with start index 4 is validated as "12.4".
                        addr = String.Format("{0}.{1}", Convert.ToInt32(e.NewValue), dataBlock.StartIndex);
                        if (!this.dataBlock.ValidatePropertyValue<string>(true, () => dataBlock.StartAddress, addr))
                        {
                            // This particular result code is shown to the user as an address
                            // overlap. Any other failure is shown as an invalid start address.
                            // Both cancel the change so the editor keeps its old value.
                            if (this.dataBlock.Last_COM_HResult == -1056767218)
                            {
                                RadMessageBox.Show(this, "Address overlap error!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                                e.Cancel = true;
                            }
                            else
                            {
                                RadMessageBox.Show(this, "Start address is invalid!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            this.dataBlock.SetPropertyValue<Int32?>(() => dataBlock.DB_or_OB_Number, dataBlock.DB_or_OB_Number);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks a new start index by validating the full start address it would produce. On
        /// success the block's end address is read back and the end index is shown and stored. A
        /// rejected value cancels the edit, so the editor keeps its previous value.
        /// </summary>
        private void spinEditorStartIndex_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            string addr = String.Empty;
            try
            {
                if (this.fillingControls == false)
                {
                    CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
                    this.GetCurrentObject();

                    if ((dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eByte || dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.eWord
                        || dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.DB || dataBlock.MemArea == CHFBDataBlockPhys.MemArea_t.OB))
                    {
                        // Byte and word areas use "object.start", DB and OB areas "number.start".
                        // Other areas use the index alone, e.g. start 7 becomes "7".
                        addr = String.Format("{0}.{1}", dataBlock.DB_or_OB_Number, Convert.ToInt32(e.NewValue));
                    }
                    else
                    {
                        addr = String.Format("{0}", Convert.ToInt32(e.NewValue));
                    }
                    // When DB_or_OB_Number is null, String.Format writes nothing for it, so start
                    // 7 in a DB area is validated as ".7".
                    if (!this.dataBlock.ValidatePropertyValue<string>(true, () => dataBlock.StartAddress, addr))
                    {
                        RadMessageBox.Show(this, "Start address is invalid!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        // After a valid start, the end address is read back from the driver. The
                        // end index is derived from start, length and type rather than computed
                        // here.
                        this.dataBlock.SetPropertyValue<Int32>(() => dataBlock.StartIndex, dataBlock.StartIndex);
                        this.dataBlock.GetPropertyValue<string>(() => dataBlock.EndAddress);
                        this.textBoxEndIdx.Text = dataBlock.EndIndex.ToString();
                        this.dataBlock.SetPropertyValue<Int32>(() => dataBlock.EndIndex, dataBlock.EndIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks a new length before the editor accepts it. On success the end address is read
        /// back so the end index box matches the new length. A rejected length cancels the edit.
        /// </summary>
        private void spinEditorLength_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            string addr = String.Empty;
            try
            {
                if (this.fillingControls == false)
                {
                    CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
                    this.GetCurrentObject();
                    // The length is validated on its own, without building an address string as
                    // the start-index and object-number handlers do.
                    if (!this.dataBlock.ValidatePropertyValue<Int32>(true, () => dataBlock.Length, Convert.ToInt32(e.NewValue)))
                    {
                        RadMessageBox.Show(this, "Length is invalid!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        // The new length moves the end index, so it is read back from the driver,
                        // shown, and stored on the block.
                        this.dataBlock.GetPropertyValue<string>(() => dataBlock.EndAddress);
                        this.textBoxEndIdx.Text = dataBlock.EndIndex.ToString();
                        this.dataBlock.SetPropertyValue<Int32>(() => dataBlock.EndIndex, dataBlock.EndIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// Checks a data type choice before the list commits to it. On success the end index and
        /// the length are read back from the block, because both may change with the type. Names
        /// missing from DataType_Name2EnumDictionary go through unchecked.
        /// </summary>
        private void dropDownListDataType_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            CHFBDataBlockPhys.CMap_DataType_CommWay_IOAddrSyntax dataType;
            try
            {
                if (this.fillingControls == false)
                {
                    CHFBDataBlockPhys dataBlock = this.dataBlock as CHFBDataBlockPhys;
                    this.GetCurrentObject();
                    // As with the memory area, the incoming item is read at e.Position and matched
                    // by its display Text.
                    if (CHFBDataBlockPhys.DataType_Name2EnumDictionary.TryGetValue((sender as Telerik.WinControls.UI.RadDropDownList).Items[e.Position].Text, out dataType))
                    {
                        if (!this.dataBlock.ValidatePropertyValue<CHFBDataBlockPhys.dataTypeNum_t>(true, () => dataBlock.DataTypeNum, dataType.dataType))
                        {
                            RadMessageBox.Show(this, "Data Type is invalid!", "", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                            e.Cancel = true;
                        }
                        else
                        {
                            // A different data type can change both the end index and the length.
                            // Both are read back from the driver and copied into their controls
                            // while fillingControls is still false.
                            this.dataBlock.GetPropertyValue<string>(() => dataBlock.EndAddress);
                            this.textBoxEndIdx.Text = dataBlock.EndIndex.ToString();
                            this.dataBlock.SetPropertyValue<Int32>(() => dataBlock.EndIndex, dataBlock.EndIndex);
                            this.dataBlock.GetPropertyValue<Int32>(() => dataBlock.Length);
                            // spinEditorLen.Value is set while fillingControls is false, so
                            // spinEditorLength_ValueChanging may validate this length as well
                            // before it is stored again.
                            this.spinEditorLen.Value = dataBlock.Length;
                            this.dataBlock.SetPropertyValue<Int32>(() => dataBlock.Length, dataBlock.Length);
                            e.Cancel = false;
                        }
                        
                    }
                }
                else
                {
                    // Selections made by code while fillingControls is true are let through
                    // explicitly.
                    e.Cancel = false;
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        /// <summary>
        /// The designer attaches this only to the HB-LB button, so every byte-order change,
        /// including a click on LB-HB, passes through it. While fillingControls is true, the toggle
        /// is let through without a check.
        /// </summary>
        private void radRadioButton_HB_LB_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
        {
            CHFBDataBlockPhys.ByteOrderNum_t byteOrderNum;
            if (this.fillingControls == false)
            {
                this.GetCurrentObject();
                Telerik.WinControls.Enumerations.ToggleState tS = args.NewValue;
                // Only HB-LB has a handler. The two radio buttons switch together, so HB-LB
                // turning off means LB-HB was chosen.
                byteOrderNum = (tS == Telerik.WinControls.Enumerations.ToggleState.On) ? CHFBDataBlockPhys.ByteOrderNum_t.HB_LB : CHFBDataBlockPhys.ByteOrderNum_t.LB_HB;
                // Validation with the driver only happens when the order actually changes.
                // Re-checking the current value needs no call.
                if ((this.dataBlock as CHFBDataBlockPhys).ByteOrderNum != byteOrderNum)
                {
                    // The lambda names the ByteOrderNum property, and byteOrderNum is the value
                    // proposed for it.
                    if (this.dataBlock.ValidatePropertyValue<CHFBDataBlockPhys.ByteOrderNum_t>(
                        true, () => (this.dataBlock as CHFBDataBlockPhys).ByteOrderNum, byteOrderNum))
                    {
                        args.Cancel = false;
                    }
                    else
                    {
                        // Only the first error the driver reports is shown, and the toggle is
                        // cancelled so the buttons keep the stored order.
                        if (this.dataBlock.PropertiesWithErrors.Count > 0)
                        {
                            // The message text comes from parent.GetVelriRoErrorMessage for the
                            // first entry in PropertiesWithErrors and is kept in velriroErrorMsg.
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(dataBlock.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        }
                        args.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets each bar label's text when the chart draws it and records on the data item, in
        /// IsLabled, whether that point got a visible label. A later call reads this flag on the
        /// previous point.
        /// </summary>
        private void radChartView_LabelFormatting(object sender, Telerik.WinControls.UI.ChartViewLabelFormattingEventArgs e)
        {
            // Labels mark only the edges of each run of used bytes (AccessByte == 1): the first
            // point, the last point, the start of a run and the end of a run. For bytes 0 0 1 1 1
            // 0, only indices 2 and 4 get labels. A single used byte between unused ones is
            // labelled once, as a run start.
            int index = e.Series.DataPoints.IndexOf(e.LabelElement.DataPoint);

            // Only used bytes can get a number. The first-point and last-point tests run before
            // the neighbour tests, so index - 1 and index + 1 below always refer to existing
            // points.
            if ((e.LabelElement.DataPoint.DataItem as AccessBitObject).AccessByte == 1)
            {
                //First or last
                if (index == 0)
                {
                    e.LabelElement.Text = (e.LabelElement.DataPoint.DataItem as AccessBitObject).ByteIndex.ToString();
                    (e.Series.DataPoints[index].DataItem as AccessBitObject).IsLabled = true;
                }
                else if (index == e.Series.DataPoints.Count - 1)
                {
                    e.LabelElement.Text = (e.LabelElement.DataPoint.DataItem as AccessBitObject).ByteIndex.ToString();
                    (e.Series.DataPoints[index].DataItem as AccessBitObject).IsLabled = true;
                }
                else if ((e.Series.DataPoints[index - 1].DataItem as AccessBitObject).AccessByte == 0)
                {
                    e.LabelElement.Text = (e.LabelElement.DataPoint.DataItem as AccessBitObject).ByteIndex.ToString();
                    (e.Series.DataPoints[index].DataItem as AccessBitObject).IsLabled = true;
                }
                else if ((e.Series.DataPoints[index + 1].DataItem as AccessBitObject).AccessByte == 0)
                {
                    // Run end. For bytes 0 1 1 0, index 1 was labelled as a run start, so index
                    // 2's label is moved (DistanceToLabel 17, GradientAngle 300) to stop the two
                    // labels from overlapping. In a longer run the previous point is an inner byte
                    // with IsLabled false, so the end label stays in place. The test relies on the
                    // IsLabled value stored by the earlier call for the previous point.
                    e.LabelElement.Text = (e.LabelElement.DataPoint.DataItem as AccessBitObject).ByteIndex.ToString();
                    //Modifying label position of overlapping last column of series with upside down row
                    if ((e.Series.DataPoints[index - 1].DataItem as AccessBitObject).AccessByte == 1 &&
                        (e.Series.DataPoints[index - 1].DataItem as AccessBitObject).IsLabled)
                    {
                        (e.LabelElement as Telerik.WinControls.UI.BarLabelElement).DistanceToLabel = 17;
                        (e.LabelElement as Telerik.WinControls.UI.BarLabelElement).GradientAngle = 300;
                    }
                    (e.Series.DataPoints[index].DataItem as AccessBitObject).IsLabled = true;
                }
                else
                {
                    // Inner bytes of a run get empty text so that one long bar carries just its
                    // two edge labels.
                    e.LabelElement.Text = "";
                    (e.Series.DataPoints[index].DataItem as AccessBitObject).IsLabled = false;
                }
            }
            else
            {
                // Unused bytes get a single space rather than an empty string.
                e.LabelElement.Text = " ";
                (e.Series.DataPoints[index].DataItem as AccessBitObject).IsLabled = false;
            }
        }
 
        /// <summary>
        /// Handles two request types and ignores any other. ReadStatistics calls the base and then
        /// adds this block's indication count and last indication time. ReadAccessBitmap copies the
        /// block's AccessBitmapBytes into the chart lists.
        /// </summary>
        public override void ProcessStatisticsObject(CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType)
        {
            if (requestType == OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics)
            {
                base.ProcessStatisticsObject(solneniaObject, requestType);
                txtStatIndications.Text = (solneniaObject as CHFBDataBlockPhys).MsgIndicationCount.ToString();
                txtStatLastIndicationTime.Text = (solneniaObject as CHFBDataBlockPhys).LastIndicationTime;
            }
            else if (requestType == OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadAccessBitmap)
            {
                int i = 0;
                int j = 0;
                // Bitmaps longer than 256 bytes are split across two charts. The first chart holds
                // half of the bytes plus one, and the rest go to the second. For 300 bytes,
                // in_use_Count = 151: radChartView1 shows bytes 0..150, and radChartView2 shows
                // 149 points labelled 151..299.
                int in_use_Count = ((solneniaObject as CHFBDataBlockPhys).AccessBitmapBytes.GetLength(0)/2) + 1;
                // An empty bitmap also takes this path. The loop adds nothing and the trim below
                // empties accessBitList1.
                if ((solneniaObject as CHFBDataBlockPhys).AccessBitmapBytes.GetLength(0) <= 256)
                {
                    foreach (Byte item in (solneniaObject as CHFBDataBlockPhys).AccessBitmapBytes)
                    {
                        // The bound lists are reused between polls. Points are updated in place
                        // and only appended when the bitmap has grown, so the chart keeps its
                        // series.
                        if (this.accessBitList1.Count <= i)
                        {
                            this.accessBitList1.Add(new AccessBitObject(i, item));
                        }
                        else
                        {
                            this.accessBitList1[i].AccessByte = item;
                        }
                        i++;
                    }
                    this.radChartView2.Visible = false;
                    //Removing irrelevant elements from chart
                    while (accessBitList1.Count > (solneniaObject as CHFBDataBlockPhys).AccessBitmapBytes.GetLength(0))
                    {
                        // Trims points left from a longer earlier bitmap. If it shrinks from 40 to
                        // 32 bytes, points 32..39 are removed.
                        accessBitList1.RemoveAt(accessBitList1.Count - 1);
                    }
                }
                else
                {
                    // Splits the bytes by position. While i < in_use_Count a byte goes to
                    // accessBitList1 at i, and after that to accessBitList2 at j = i -
                    // in_use_Count. For 257 bytes, in_use_Count = 257 / 2 + 1 = 129, so chart one
                    // shows bytes 0..128 and chart two shows 128 points labelled 129..256.
                    foreach (Byte item in (solneniaObject as CHFBDataBlockPhys).AccessBitmapBytes)
                    {
                        if (i < in_use_Count)
                        {
                            if (this.accessBitList1.Count <= i)
                            {
                                this.accessBitList1.Add(new AccessBitObject(i, item));
                            }
                            else
                            {
                                this.accessBitList1[i].ByteIndex = i;
                                this.accessBitList1[i].AccessByte = item;
                            }
                        }
                        else
                        {
                            if (this.accessBitList2.Count <= j)
                            {
                                // The second chart keeps the absolute byte index i as its
                                // category, so its axis continues where the first chart ends.
                                this.accessBitList2.Add(new AccessBitObject(i, item));
                            }
                            else
                            {
                                // Position j is updated to show byte i. For 300 bytes, j = 0 holds
                                // byte 151.
                                this.accessBitList2[j].ByteIndex = i;
                                this.accessBitList2[j].AccessByte = item;
                            }
                            j++;
                        }
                        i++;
                        this.radChartView2.Visible = true;
                        //Removing irrelevant elements from chart
                        while (accessBitList1.Count > in_use_Count)
                        {
                            accessBitList1.RemoveAt(accessBitList1.Count - 1);
                        }
                        // accessBitList2 is trimmed to the bitmap length minus in_use_Count, which
                        // is 149 points for 300 bytes.
                        while (accessBitList2.Count > (solneniaObject as CHFBDataBlockPhys).AccessBitmapBytes.GetLength(0) - in_use_Count)
                        {
                            accessBitList2.RemoveAt(accessBitList2.Count - 1);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The three overrides return this form's split container and its panels.
        /// InitializeComponent places the address group in splitPanel1 and the access group in
        /// splitPanel2.
        /// </summary>
        public override Telerik.WinControls.UI.RadSplitContainer SplitContainer
        {
            get
            {
                return radSplitContainer1;
            }
        }

        public override Telerik.WinControls.UI.SplitPanel SplitPanelUpper
        {
            get
            {
                return splitPanel1;
            }
        }

        public override Telerik.WinControls.UI.SplitPanel SplitPanelLower
        {
            get
            {
                return splitPanel2;
            }
        }
        private void groupBoxStatistics_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the access group 10 pixels below the statistics group when that group grows or
            // shrinks.
            this.groupBoxAccess.Top = (sender as Telerik.WinControls.UI.RadGroupBox).Top + (sender as Telerik.WinControls.UI.RadGroupBox).Height + 10;
        }

        private void collapsiblePanelAccessCharts_SizeChanged(object sender, EventArgs e)
        {
            // The extra 30 pixels leave room for the group box header around the collapsible
            // panel, and the split container then takes the new height.
            this.groupBoxAccess.Height = (sender as Telerik.WinControls.UI.RadCollapsiblePanel).Height + 30;
            SetNewSplitContainerHeight();
        }
        
        private void radCollapsiblePanelAccessCharts_Expanded(object sender, EventArgs e)
        {
            this.timerAccessChart.Start();
        }

        private void radCollapsiblePanelAccessCharts_Collapsed(object sender, EventArgs e)
        {
            this.timerAccessChart.Stop();
        }

        private void timerAccessChart_Tick(object sender, EventArgs e)
        {
            // Checked again because a tick can arrive after the panel has collapsed. The request
            // carries this form along with the block.
            if (this.collapsiblePanelAccessCharts.IsExpanded)
            {
                OnlineThreadRequestQueue.OnlineRequest onlineRequest = new OnlineThreadRequestQueue.OnlineRequest(OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadAccessBitmap, dataBlock, this);
                // The request goes to the parent's StatisticsRequestQueue. Its ReadAccessBitmap
                // type matches the branch of ProcessStatisticsObject that fills the charts.
                parent.StatisticsRequestQueue.Add(onlineRequest);
            }
        }
        public override void GetAllGroupBoxesOfForm(ref List<Telerik.WinControls.UI.RadGroupBox> groupBoxes)
        {
            // Adds this form's own group boxes after those of the base form.
            base.GetAllGroupBoxesOfForm(ref groupBoxes);
            if (this.groupBoxAddress != null)
                groupBoxes.Add(this.groupBoxAddress);
            if (this.groupBoxAccess != null)
                groupBoxes.Add(this.groupBoxAccess);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private Telerik.WinControls.RadThemeManager radThemeManager1;
        /// <summary>
        /// Carries the only toggle handler of the pair. Its state decides the byte order chosen.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton radRadioButton_HB_LB;
        /// <summary>
        /// Has no handler of its own. Choosing it turns HB-LB off, and that change is what gets
        /// validated.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton radRadioButton_LB_HB;
        /// <summary>
        /// Made visible, together with both radio buttons, only for client and server channels by
        /// InitializeByteOrder.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel radLabelByteOrder;
        /// <summary>
        /// Owns timerAccessChart, which is created with this container, so Dispose releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing components releases the access chart timer before the base form disposes its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the address and access controls and adds them to the base form's
        /// split panels. It sets the editor ranges (object number 2..65535, start index up to
        /// 65535, length 1..2048), adds a stepline series to each chart, sets the timer interval to
        /// 1000 ms, starts the access panel collapsed and attaches the Load, FormClosed,
        /// value-changing and selection-changing handlers. The Load handler later overrides several
        /// of the chart axis settings made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.CartesianArea cartesianArea4 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CategoricalAxis categoricalAxis2 = new Telerik.WinControls.UI.CategoricalAxis();
            Telerik.WinControls.UI.LinearAxis linearAxis2 = new Telerik.WinControls.UI.LinearAxis();
            Telerik.WinControls.UI.SteplineSeries steplineSeries2 = new Telerik.WinControls.UI.SteplineSeries();
            Telerik.WinControls.UI.CartesianArea cartesianArea5 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CategoricalAxis categoricalAxis3 = new Telerik.WinControls.UI.CategoricalAxis();
            Telerik.WinControls.UI.LinearAxis linearAxis3 = new Telerik.WinControls.UI.LinearAxis();
            Telerik.WinControls.UI.SteplineSeries steplineSeries3 = new Telerik.WinControls.UI.SteplineSeries();
            Telerik.WinControls.UI.CartesianArea cartesianArea6 = new Telerik.WinControls.UI.CartesianArea();
            this.groupBoxAddress = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButton_HB_LB = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButton_LB_HB = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabelByteOrder = new Telerik.WinControls.UI.RadLabel();
            this.radLabelMemArea = new Telerik.WinControls.UI.RadLabel();
            this.dropDownListMemoryArea = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelDBorOB = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorDBorOB = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelStartIdx = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorStartIdx = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelEndIdx = new Telerik.WinControls.UI.RadLabel();
            this.textBoxEndIdx = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelLen = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorLen = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelDataType = new Telerik.WinControls.UI.RadLabel();
            this.dropDownListDataTypes = new Telerik.WinControls.UI.RadDropDownList();
            this.collapsiblePanelAccessCharts = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.radChartView1 = new Telerik.WinControls.UI.RadChartView();
            this.radChartView2 = new Telerik.WinControls.UI.RadChartView();
            this.groupBoxAccess = new Telerik.WinControls.UI.RadGroupBox();
            this.radChartView3 = new Telerik.WinControls.UI.RadChartView();
            this.timerAccessChart = new System.Windows.Forms.Timer(this.components);
            this.radThemeManager1 = new Telerik.WinControls.RadThemeManager();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPolling)).BeginInit();
            this.groupBoxPolling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxOtherSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxLogging)).BeginInit();
            this.groupBoxLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorAccessTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAccessTimeEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorSecRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSecRateEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrimRateEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastIndicationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastIndicationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            this.collapsiblePanelStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLogWrites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLogReads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLogIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAddress)).BeginInit();
            this.groupBoxAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_HB_LB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_LB_HB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelByteOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMemArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListMemoryArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDBorOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorDBorOB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelStartIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorStartIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEndIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEndIdx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListDataTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelAccessCharts)).BeginInit();
            this.collapsiblePanelAccessCharts.PanelContainer.SuspendLayout();
            this.collapsiblePanelAccessCharts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChartView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChartView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAccess)).BeginInit();
            this.groupBoxAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChartView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPolling
            // 
            this.groupBoxPolling.Location = new System.Drawing.Point(33, 13);
            this.groupBoxPolling.Size = new System.Drawing.Size(857, 59);
            // 
            // groupBoxOtherSettings
            // 
            this.groupBoxOtherSettings.Location = new System.Drawing.Point(33, 82);
            this.groupBoxOtherSettings.Size = new System.Drawing.Size(857, 59);
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.Location = new System.Drawing.Point(33, 150);
            this.groupBoxLogging.Size = new System.Drawing.Size(857, 59);
            // 
            // collapsiblePanelStatistics
            // 
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Location = new System.Drawing.Point(1, 1);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(0, 0);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Location = new System.Drawing.Point(33, 219);
            this.groupBoxStatistics.Size = new System.Drawing.Size(857, 56);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(912, 818);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxAddress);
            this.splitPanel1.Size = new System.Drawing.Size(912, 186);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 186);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.4097995F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -154);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxAddress, 0);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.groupBoxAccess);
            this.splitPanel2.Location = new System.Drawing.Point(0, 190);
            this.splitPanel2.Size = new System.Drawing.Size(912, 628);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.01102362F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 154);
            this.splitPanel2.Controls.SetChildIndex(this.groupBoxLogging, 0);
            this.splitPanel2.Controls.SetChildIndex(this.groupBoxOtherSettings, 0);
            this.splitPanel2.Controls.SetChildIndex(this.groupBoxStatistics, 0);
            this.splitPanel2.Controls.SetChildIndex(this.groupBoxPolling, 0);
            this.splitPanel2.Controls.SetChildIndex(this.groupBoxAccess, 0);
            // 
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(912, 818);
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxAddress.Controls.Add(this.radRadioButton_HB_LB);
            this.groupBoxAddress.Controls.Add(this.radRadioButton_LB_HB);
            this.groupBoxAddress.Controls.Add(this.radLabelByteOrder);
            this.groupBoxAddress.Controls.Add(this.radLabelMemArea);
            this.groupBoxAddress.Controls.Add(this.dropDownListMemoryArea);
            this.groupBoxAddress.Controls.Add(this.radLabelDBorOB);
            this.groupBoxAddress.Controls.Add(this.spinEditorDBorOB);
            this.groupBoxAddress.Controls.Add(this.radLabelStartIdx);
            this.groupBoxAddress.Controls.Add(this.spinEditorStartIdx);
            this.groupBoxAddress.Controls.Add(this.radLabelEndIdx);
            this.groupBoxAddress.Controls.Add(this.textBoxEndIdx);
            this.groupBoxAddress.Controls.Add(this.radLabelLen);
            this.groupBoxAddress.Controls.Add(this.spinEditorLen);
            this.groupBoxAddress.Controls.Add(this.radLabelDataType);
            this.groupBoxAddress.Controls.Add(this.dropDownListDataTypes);
            this.groupBoxAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAddress.HeaderText = "I/O Address Setup";
            this.groupBoxAddress.Location = new System.Drawing.Point(33, 79);
            this.groupBoxAddress.Name = "groupBoxAddress";
            this.groupBoxAddress.Size = new System.Drawing.Size(804, 93);
            this.groupBoxAddress.TabIndex = 11;
            this.groupBoxAddress.Text = "I/O Address Setup";
            // 
            // radRadioButton_HB_LB
            // 
            this.radRadioButton_HB_LB.Location = new System.Drawing.Point(743, 58);
            this.radRadioButton_HB_LB.Name = "radRadioButton_HB_LB";
            this.radRadioButton_HB_LB.Size = new System.Drawing.Size(51, 18);
            this.radRadioButton_HB_LB.TabIndex = 14;
            this.radRadioButton_HB_LB.Text = "HB-LB";
            this.radRadioButton_HB_LB.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radRadioButton_HB_LB_ToggleStateChanging);
            // 
            // radRadioButton_LB_HB
            // 
            this.radRadioButton_LB_HB.Location = new System.Drawing.Point(686, 58);
            this.radRadioButton_LB_HB.Name = "radRadioButton_LB_HB";
            this.radRadioButton_LB_HB.Size = new System.Drawing.Size(51, 18);
            this.radRadioButton_LB_HB.TabIndex = 13;
            this.radRadioButton_LB_HB.Text = "LB-HB";
            // 
            // radLabelByteOrder
            // 
            this.radLabelByteOrder.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelByteOrder.Location = new System.Drawing.Point(617, 59);
            this.radLabelByteOrder.Name = "radLabelByteOrder";
            this.radLabelByteOrder.Size = new System.Drawing.Size(70, 17);
            this.radLabelByteOrder.TabIndex = 12;
            this.radLabelByteOrder.Text = "Byte Order:";
            // 
            // radLabelMemArea
            // 
            this.radLabelMemArea.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelMemArea.Location = new System.Drawing.Point(9, 24);
            this.radLabelMemArea.Name = "radLabelMemArea";
            this.radLabelMemArea.Size = new System.Drawing.Size(84, 17);
            this.radLabelMemArea.TabIndex = 0;
            this.radLabelMemArea.Text = "Memory Area:";
            // 
            // dropDownListMemoryArea
            // 
            this.dropDownListMemoryArea.DropDownAnimationEnabled = false;
            this.dropDownListMemoryArea.DropDownHeight = 0;
            this.dropDownListMemoryArea.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListMemoryArea.Location = new System.Drawing.Point(102, 23);
            this.dropDownListMemoryArea.Name = "dropDownListMemoryArea";
            this.dropDownListMemoryArea.Size = new System.Drawing.Size(119, 19);
            this.dropDownListMemoryArea.TabIndex = 1;
            this.dropDownListMemoryArea.Text = "radDropDownList1";
            this.dropDownListMemoryArea.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListMemoryAreas_SelectedIndexChanging);
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.dropDownListMemoryArea.GetChildAt(0))).AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            // 
            // radLabelDBorOB
            // 
            this.radLabelDBorOB.AutoSize = false;
            this.radLabelDBorOB.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelDBorOB.Location = new System.Drawing.Point(228, 25);
            this.radLabelDBorOB.Name = "radLabelDBorOB";
            this.radLabelDBorOB.Size = new System.Drawing.Size(84, 18);
            this.radLabelDBorOB.TabIndex = 2;
            this.radLabelDBorOB.Text = "FMS Object:";
            // 
            // spinEditorDBorOB
            // 
            this.spinEditorDBorOB.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorDBorOB.Location = new System.Drawing.Point(321, 24);
            this.spinEditorDBorOB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditorDBorOB.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorDBorOB.Name = "spinEditorDBorOB";
            this.spinEditorDBorOB.NullableValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorDBorOB.Size = new System.Drawing.Size(78, 19);
            this.spinEditorDBorOB.TabIndex = 3;
            this.spinEditorDBorOB.TabStop = false;
            this.spinEditorDBorOB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorDBorOB.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorDB_OB_ValueChanging);
            // 
            // radLabelStartIdx
            // 
            this.radLabelStartIdx.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelStartIdx.Location = new System.Drawing.Point(9, 59);
            this.radLabelStartIdx.Name = "radLabelStartIdx";
            this.radLabelStartIdx.Size = new System.Drawing.Size(70, 17);
            this.radLabelStartIdx.TabIndex = 4;
            this.radLabelStartIdx.Text = "Start Index:";
            // 
            // spinEditorStartIdx
            // 
            this.spinEditorStartIdx.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorStartIdx.Location = new System.Drawing.Point(102, 58);
            this.spinEditorStartIdx.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditorStartIdx.Name = "spinEditorStartIdx";
            this.spinEditorStartIdx.Size = new System.Drawing.Size(78, 19);
            this.spinEditorStartIdx.TabIndex = 5;
            this.spinEditorStartIdx.TabStop = false;
            this.spinEditorStartIdx.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorStartIndex_ValueChanging);
            // 
            // radLabelEndIdx
            // 
            this.radLabelEndIdx.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelEndIdx.Location = new System.Drawing.Point(189, 59);
            this.radLabelEndIdx.Name = "radLabelEndIdx";
            this.radLabelEndIdx.Size = new System.Drawing.Size(66, 17);
            this.radLabelEndIdx.TabIndex = 6;
            this.radLabelEndIdx.Text = "End Index:";
            // 
            // textBoxEndIdx
            // 
            this.textBoxEndIdx.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxEndIdx.Location = new System.Drawing.Point(256, 58);
            this.textBoxEndIdx.MaxLength = 65535;
            this.textBoxEndIdx.Name = "textBoxEndIdx";
            this.textBoxEndIdx.ReadOnly = true;
            this.textBoxEndIdx.Size = new System.Drawing.Size(63, 19);
            this.textBoxEndIdx.TabIndex = 7;
            this.textBoxEndIdx.TabStop = false;
            // 
            // radLabelLen
            // 
            this.radLabelLen.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelLen.Location = new System.Drawing.Point(325, 59);
            this.radLabelLen.Name = "radLabelLen";
            this.radLabelLen.Size = new System.Drawing.Size(48, 17);
            this.radLabelLen.TabIndex = 8;
            this.radLabelLen.Text = "Length:";
            // 
            // spinEditorLen
            // 
            this.spinEditorLen.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorLen.Location = new System.Drawing.Point(376, 58);
            this.spinEditorLen.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.spinEditorLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditorLen.Name = "spinEditorLen";
            this.spinEditorLen.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditorLen.Size = new System.Drawing.Size(60, 19);
            this.spinEditorLen.TabIndex = 9;
            this.spinEditorLen.TabStop = false;
            this.spinEditorLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditorLen.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorLength_ValueChanging);
            // 
            // radLabelDataType
            // 
            this.radLabelDataType.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabelDataType.Location = new System.Drawing.Point(447, 59);
            this.radLabelDataType.Name = "radLabelDataType";
            this.radLabelDataType.Size = new System.Drawing.Size(67, 17);
            this.radLabelDataType.TabIndex = 11;
            this.radLabelDataType.Text = "Data Type:";
            // 
            // dropDownListDataTypes
            // 
            this.dropDownListDataTypes.DropDownAnimationEnabled = false;
            this.dropDownListDataTypes.DropDownHeight = 0;
            this.dropDownListDataTypes.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListDataTypes.Location = new System.Drawing.Point(515, 58);
            this.dropDownListDataTypes.Name = "dropDownListDataTypes";
            this.dropDownListDataTypes.Size = new System.Drawing.Size(95, 19);
            this.dropDownListDataTypes.TabIndex = 10;
            this.dropDownListDataTypes.Text = "radDropDownList1";
            this.dropDownListDataTypes.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListDataType_SelectedIndexChanging);
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.dropDownListDataTypes.GetChildAt(0))).AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            // 
            // collapsiblePanelAccessCharts
            // 
            this.collapsiblePanelAccessCharts.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanelAccessCharts.IsExpanded = false;
            this.collapsiblePanelAccessCharts.Location = new System.Drawing.Point(13, 20);
            this.collapsiblePanelAccessCharts.Name = "collapsiblePanelAccessCharts";
            this.collapsiblePanelAccessCharts.OwnerBoundsCache = new System.Drawing.Rectangle(13, 20, 782, 297);
            // 
            // collapsiblePanelAccessCharts.PanelContainer
            // 
            this.collapsiblePanelAccessCharts.PanelContainer.Controls.Add(this.radChartView1);
            this.collapsiblePanelAccessCharts.PanelContainer.Controls.Add(this.radChartView2);
            this.collapsiblePanelAccessCharts.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.collapsiblePanelAccessCharts.ShowHeaderLine = false;
            this.collapsiblePanelAccessCharts.Size = new System.Drawing.Size(782, 21);
            this.collapsiblePanelAccessCharts.TabIndex = 15;
            // 
            // radChartView1
            // 
            this.radChartView1.AreaDesign = cartesianArea4;
            categoricalAxis2.IsPrimary = true;
            categoricalAxis2.LabelInterval = 10;
            categoricalAxis2.PlotMode = Telerik.Charting.AxisPlotMode.OnTicks;
            categoricalAxis2.ShowLabels = false;
            categoricalAxis2.Title = "Bytes";
            linearAxis2.AxisType = Telerik.Charting.AxisType.Second;
            linearAxis2.ClipLabels = false;
            linearAxis2.IsPrimary = true;
            linearAxis2.MajorStep = 1D;
            linearAxis2.Maximum = 1D;
            linearAxis2.Minimum = 0D;
            linearAxis2.ShowLabels = false;
            linearAxis2.TickOrigin = null;
            linearAxis2.TickWidth = 1F;
            linearAxis2.Title = "In Use";
            this.radChartView1.Axes.AddRange(new Telerik.WinControls.UI.Axis[] {
            categoricalAxis2,
            linearAxis2});
            this.radChartView1.Location = new System.Drawing.Point(-1, 0);
            this.radChartView1.Margin = new System.Windows.Forms.Padding(0);
            this.radChartView1.Name = "radChartView1";
            steplineSeries2.HorizontalAxis = categoricalAxis2;
            steplineSeries2.VerticalAxis = linearAxis2;
            this.radChartView1.Series.AddRange(new Telerik.WinControls.UI.ChartSeries[] {
            steplineSeries2});
            this.radChartView1.ShowGrid = false;
            this.radChartView1.Size = new System.Drawing.Size(781, 130);
            this.radChartView1.TabIndex = 49;
            // 
            // radChartView2
            // 
            this.radChartView2.AreaDesign = cartesianArea5;
            categoricalAxis3.IsPrimary = true;
            categoricalAxis3.LabelInterval = 10;
            categoricalAxis3.PlotMode = Telerik.Charting.AxisPlotMode.OnTicks;
            categoricalAxis3.ShowLabels = false;
            categoricalAxis3.Title = "Bytes";
            linearAxis3.AxisType = Telerik.Charting.AxisType.Second;
            linearAxis3.ClipLabels = false;
            linearAxis3.IsPrimary = true;
            linearAxis3.MajorStep = 1D;
            linearAxis3.Maximum = 1D;
            linearAxis3.Minimum = 0D;
            linearAxis3.ShowLabels = false;
            linearAxis3.TickOrigin = null;
            linearAxis3.TickWidth = 1F;
            linearAxis3.Title = "In Use";
            this.radChartView2.Axes.AddRange(new Telerik.WinControls.UI.Axis[] {
            categoricalAxis3,
            linearAxis3});
            this.radChartView2.Location = new System.Drawing.Point(-1, 130);
            this.radChartView2.Margin = new System.Windows.Forms.Padding(0);
            this.radChartView2.Name = "radChartView2";
            steplineSeries3.HorizontalAxis = categoricalAxis3;
            steplineSeries3.VerticalAxis = linearAxis3;
            this.radChartView2.Series.AddRange(new Telerik.WinControls.UI.ChartSeries[] {
            steplineSeries3});
            this.radChartView2.ShowGrid = false;
            this.radChartView2.Size = new System.Drawing.Size(781, 130);
            this.radChartView2.TabIndex = 50;
            // 
            // groupBoxAccess
            // 
            this.groupBoxAccess.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxAccess.Controls.Add(this.collapsiblePanelAccessCharts);
            this.groupBoxAccess.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAccess.HeaderText = "Access Chart";
            this.groupBoxAccess.Location = new System.Drawing.Point(33, 286);
            this.groupBoxAccess.Name = "groupBoxAccess";
            this.groupBoxAccess.Size = new System.Drawing.Size(805, 56);
            this.groupBoxAccess.TabIndex = 18;
            this.groupBoxAccess.Text = "Access Chart";
            // 
            // radChartView3
            // 
            this.radChartView3.AreaDesign = cartesianArea6;
            this.radChartView3.Location = new System.Drawing.Point(10, 7);
            this.radChartView3.Name = "radChartView3";
            this.radChartView3.ShowGrid = false;
            this.radChartView3.Size = new System.Drawing.Size(96, 44);
            this.radChartView3.TabIndex = 0;
            // 
            // timerAccessChart
            // 
            this.timerAccessChart.Interval = 1000;
            // 
            // FormDataBlockCfg_Phys
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 818);
            this.Name = "FormDataBlockCfg_Phys";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDataBlockPhys";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDataBlockCfg_Phys_FormClosed);
            this.Load += new System.EventHandler(this.FormDataBlockCfg_Phys_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxPolling)).EndInit();
            this.groupBoxPolling.ResumeLayout(false);
            this.groupBoxPolling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxOtherSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxLogging)).EndInit();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorAccessTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAccessTimeEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorSecRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSecRateEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxPrimRateEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastIndicationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastIndicationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            this.collapsiblePanelStatistics.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            this.collapsiblePanelStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            this.groupBoxStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLogWrites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLogReads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxLogIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAddress)).EndInit();
            this.groupBoxAddress.ResumeLayout(false);
            this.groupBoxAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_HB_LB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButton_LB_HB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelByteOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMemArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListMemoryArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDBorOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorDBorOB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelStartIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorStartIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEndIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEndIdx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListDataTypes)).EndInit();
            this.collapsiblePanelAccessCharts.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelAccessCharts)).EndInit();
            this.collapsiblePanelAccessCharts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radChartView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radChartView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAccess)).EndInit();
            this.groupBoxAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radChartView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
