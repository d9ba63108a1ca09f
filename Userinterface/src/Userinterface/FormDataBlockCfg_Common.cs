using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Base form of the data block pages. It owns the data block the page shows, the split
    /// container with its two panels, and the lower panel's group boxes that every data block
    /// page has: polling setup, other settings, logging, and statistics. A derived page puts its
    /// address settings into the upper panel. The field fillingControls is true while the code itself fills
    /// controls, so the change handlers skip validation during those writes.
    /// </summary>
    public partial class FormDataBlockCfg_Common : BaseCfgForm
    {
        // Names the derived page gives to the label and editor of its object (DB/OB) number.
        private const string OB_FIELD_LABEL_NAME = "radLabelDBorOB";
        private const string OB_FIELD_EDITOR_NAME = "spinEditorDBorOB";

        // Start values of a rate that is switched on again, the same as in the device page's grid.
        private const decimal PRIMARY_RATE_ON_DEFAULT = 1;
        private const decimal SECONDARY_RATE_ON_DEFAULT = 10;
        private const decimal ACCESS_TIME_ON_DEFAULT = 300;

        protected CHFBDataBlock dataBlock = null;
        protected uint dataBlockID = 0;  // Id of data block the form will represent

        // Communication way and I/O address syntax of the block's channel; the derived page reads
        // them from the channel and filters its choice lists with them.
        protected CHFBChannel.CommWayFlags_t commWayFlag = CHFBChannel.CommWayFlags_t.UNDEFINED;
        protected CHFBChannel.IoAddrSyntaxFlags_t ioAddrsSyntaxFlag = CHFBChannel.IoAddrSyntaxFlags_t.UNDEFINED;

        // Background of the fields the user cannot edit.
        protected Color hintergrundFarbe = SystemColors.Control;

        #region Definements concerning Rollback

        /// <summary>
        /// Saves fillingControls around nested updates: push, set fillingControls, and pop to restore the caller's value.
        /// </summary>
        protected Stack<object> ourStack = new Stack<object>();

        #endregion Definements concerning Rollback

        #region Constructors

        public FormDataBlockCfg_Common()
            : base()
        {
            InitializeComponent();
        }

        public FormDataBlockCfg_Common(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            InitializeComponent();
        }

        #endregion Constructors

        private void FormDataBlockCfg_Common_Load(object sender, EventArgs e)
        {
            // Initialize Statistics update mechanism
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private void FormDataBlockCfg_Common_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dataBlock != null)
            {
                dataBlock.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
            }
        }

        /// <summary>
        /// Called to initialize the form of data block configuration after it was created, and
        /// again when the tree selects the block of an open page. Fills the common controls from
        /// the block; the derived page fills its own after this returns.
        /// </summary>
        /// <param name="dataBlockID">id of data block to initialize the form with</param>
        /// <param name="objectTreeViewNode">Node of the tree view related to this form</param>
        public override void Initialize(uint dataBlockID, RadTreeNode objectTreeViewNode)
        {
            try
            {
                this.dataBlockID = dataBlockID;
                ObjectTreeViewNode = objectTreeViewNode;

                // Filling the controls must neither validate nor write back; the finally block
                // always lowers the flag.
                this.fillingControls = true;

                GetCurrentObject();

                if (dataBlock != null)
                {
                    InitializeRate(checkBoxPrimRateEnabled, spinEditorPrimRate, dataBlock.PrimaryPollTimeInSeconds);
                    InitializeRate(checkBoxSecRateEnabled, spinEditorSecRate, dataBlock.SecondaryPollTimeInSeconds);
                    InitializeRate(checkBoxAccessTimeEnabled, spinEditorAccessTime, dataBlock.AccessTimeInSeconds);

                    // Removed before added, so calling Initialize again never attaches the
                    // handler twice.
                    dataBlock.PropertyValueChanged -= new IxroTra.PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
                    dataBlock.PropertyValueChanged += new IxroTra.PropertyValueChangedEventHandler(DataBlock_PropertyValueChanged);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                DialogResult mbRes = RadMessageBox.Show(this, "Runtime error in FormDataBlockCfg_Common::Initialize", "", MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                this.fillingControls = false;
            }
        }

        /// <summary>
        /// Looks the data block up again by its ID, so the page works on the object the main form
        /// keeps now.
        /// </summary>
        protected void GetCurrentObject()
        {
            if (dataBlockID > 0)
            {
                this.dataBlock = (CHFBDataBlock)parent.GetObjectByID(dataBlockID);
                if (null == this.dataBlock)
                {
                    Telerik.WinControls.RadMessageBox.Show(this, String.Format(
                        "Data block with ID {0} not found!\nPlease capture a screen shot and report this error to galvavan!",
                        dataBlockID), "", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shows or hides the object (DB/OB) number field of the derived page's address settings:
        /// its label and editor, found by the names the page gives them.
        /// </summary>
        protected void ShowHide_OB_Field(bool show)
        {
            foreach (Control control in this.Controls.Find(OB_FIELD_LABEL_NAME, true).Concat(this.Controls.Find(OB_FIELD_EDITOR_NAME, true)))
            {
                control.Visible = show;
            }
        }

        public override CHFBObjectBase GetObject()
        {
            return dataBlock;
        }

        public override string GetObjectName()
        {
            return dataBlock.Name;
        }

        public override uint GetObjectID()
        {
            return dataBlock.DrvObjectID;
        }

        #region Polling setup

        /// <summary>
        /// A null time means the rate is off: the box is cleared and the editor locked. Any value
        /// checks the box and shows the time in seconds.
        /// </summary>
        private void InitializeRate(RadCheckBox enableBox, RadSpinEditor valueEditor, double? timeInSeconds)
        {
            ourStack.Push(fillingControls);
            fillingControls = true;

            if (timeInSeconds == null)
            {
                enableBox.CheckState = CheckState.Unchecked;
                valueEditor.Enabled = false;
            }
            else
            {
                enableBox.CheckState = CheckState.Checked;
                valueEditor.Value = Convert.ToDecimal(timeInSeconds.Value);
                valueEditor.Enabled = true;
            }

            fillingControls = (bool)ourStack.Pop();
        }

        /// <summary>
        /// Hands a new time to the driver. The text is seconds with a '.' as decimal point, or
        /// "DISABLED" for a rate that is off. Returns false, after telling the user, when the
        /// driver rejects it.
        /// </summary>
        private bool ValidateRate(System.Linq.Expressions.Expression<Func<string>> timeProperty, System.Linq.Expressions.Expression<Func<string>> millisecondsProperty, string newTime, string invalidText)
        {
            if (dataBlock.ValidatePropertyValue(true, timeProperty, newTime))
            {
                // Other views follow the time in milliseconds, as the device page's grid announces it.
                dataBlock.SetPropertyValue(millisecondsProperty, millisecondsProperty.Compile()());
                return true;
            }

            if (dataBlock.PropertiesWithErrors.Count == 1)
            {
                this.velriroErrorMsg = parent.GetVelriRoErrorMessage(dataBlock.PropertiesWithErrors[0]);
                RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                RadMessageBox.Show(this, invalidText, "", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            return false;
        }

        private static string RateText(decimal seconds)
        {
            return seconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Switching a rate on gives it its start value, switching it off sends "DISABLED". The
        /// editor follows the box once the driver has accepted the change.
        /// </summary>
        private void SwitchRate(CheckStateChangingEventArgs args, RadSpinEditor valueEditor, decimal onDefault,
                                System.Linq.Expressions.Expression<Func<string>> timeProperty, System.Linq.Expressions.Expression<Func<string>> millisecondsProperty, string invalidText)
        {
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (dataBlock != null)
                {
                    bool switchOn = (args.NewValue == CheckState.Checked);
                    ourStack.Push(fillingControls);
                    fillingControls = true;
                    if (ValidateRate(timeProperty, millisecondsProperty, switchOn ? RateText(onDefault) : CHFBDataBlock.TIME_DISABLED, invalidText))
                    {
                        if (switchOn)
                        {
                            valueEditor.Value = onDefault;
                        }
                        valueEditor.Enabled = switchOn;
                        args.Cancel = false;
                    }
                    else
                    {
                        args.Cancel = true;
                    }
                    fillingControls = (bool)ourStack.Pop();
                }
            }
        }

        private void ChangeRate(ValueChangingEventArgs e, System.Linq.Expressions.Expression<Func<string>> timeProperty, System.Linq.Expressions.Expression<Func<string>> millisecondsProperty, string invalidText)
        {
            if (fillingControls == false)
            {
                GetCurrentObject();
                if (dataBlock != null)
                {
                    ourStack.Push(fillingControls);
                    fillingControls = true;
                    // Cancelling keeps the editor's previous value when the driver rejects the time.
                    e.Cancel = !ValidateRate(timeProperty, millisecondsProperty, RateText(Convert.ToDecimal(e.NewValue)), invalidText);
                    fillingControls = (bool)ourStack.Pop();
                }
            }
        }

        private void checkBoxPrimRateEnabled_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            SwitchRate(args, spinEditorPrimRate, PRIMARY_RATE_ON_DEFAULT, () => dataBlock.PrimaryPollTime, () => dataBlock.PrimaryPollTimeAsMilliseconds, "Primary Rate is invalid!");
        }

        private void spinEditorPrimRate_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            ChangeRate(e, () => dataBlock.PrimaryPollTime, () => dataBlock.PrimaryPollTimeAsMilliseconds, "Primary Rate is invalid!");
        }

        private void checkBoxSecRateEnabled_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            SwitchRate(args, spinEditorSecRate, SECONDARY_RATE_ON_DEFAULT, () => dataBlock.SecondaryPollTime, () => dataBlock.SecondaryPollTimeAsMilliseconds, "Secondary Rate is invalid!");
        }

        private void spinEditorSecRate_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            ChangeRate(e, () => dataBlock.SecondaryPollTime, () => dataBlock.SecondaryPollTimeAsMilliseconds, "Secondary Rate is invalid!");
        }

        private void checkBoxAccessTimeEnabled_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            SwitchRate(args, spinEditorAccessTime, ACCESS_TIME_ON_DEFAULT, () => dataBlock.AccessTime, () => dataBlock.AccessTimeAsMilliseconds, "Access Time is invalid!");
        }

        private void spinEditorAccessTime_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            ChangeRate(e, () => dataBlock.AccessTime, () => dataBlock.AccessTimeAsMilliseconds, "Access Time is invalid!");
        }

        /// <summary>
        /// Mirrors poll time changes made elsewhere (e.g. in the device page's grid) into the
        /// controls.
        /// </summary>
        private bool DataBlock_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            // A change this page is making itself (fillingControls raised around the validation) is already on
            // display.
            if (fillingControls)
            {
                return true;
            }

            if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => dataBlock.PrimaryPollTime)
                || e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => dataBlock.PrimaryPollTimeAsMilliseconds))
            {
                InitializeRate(checkBoxPrimRateEnabled, spinEditorPrimRate, dataBlock.PrimaryPollTimeInSeconds);
            }
            else if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => dataBlock.SecondaryPollTime)
                || e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => dataBlock.SecondaryPollTimeAsMilliseconds))
            {
                InitializeRate(checkBoxSecRateEnabled, spinEditorSecRate, dataBlock.SecondaryPollTimeInSeconds);
            }
            else if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => dataBlock.AccessTime)
                || e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => dataBlock.AccessTimeAsMilliseconds))
            {
                InitializeRate(checkBoxAccessTimeEnabled, spinEditorAccessTime, dataBlock.AccessTimeInSeconds);
            }
            return true;
        }

        #endregion Polling setup

        #region Statistics

        /// <summary>
        /// Periodically triggers a request to update the data block statistics while the
        /// statistics part is expanded; the answer comes back through ProcessStatisticsObject.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (collapsiblePanelStatistics.IsExpanded)
            {
                OnlineThreadRequestQueue.OnlineRequest request = new OnlineThreadRequestQueue.OnlineRequest(
                    OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType.ReadStatistics,
                    dataBlock,
                    this,
                    OnlineThreadRequestQueue.OnlineRequest.OnlineRequestOption.None,
                    null);
                parent.StatisticsRequestQueue.Add(request);
            }
        }

        #endregion Statistics

        #region Layout

        public override RadSplitContainer SplitContainer
        {
            get
            {
                return this.radSplitContainer1;
            }
        }

        public override SplitPanel SplitPanelUpper
        {
            get
            {
                return this.splitPanel1;
            }
        }

        public override SplitPanel SplitPanelLower
        {
            get
            {
                return this.splitPanel2;
            }
        }

        public override RadCollapsiblePanel StatisticsCollapsiblePanel
        {
            get
            {
                return collapsiblePanelStatistics;
            }
        }

        public override RadGroupBox StatisticsGroupBox
        {
            get
            {
                return groupBoxStatistics;
            }
        }

        public override Timer StatisticsTimer
        {
            get
            {
                return timer1;
            }
        }

        /// <summary>
        /// The boxes are appended to the caller's list in this fixed order, and the list is not
        /// cleared first. The base form's InitializeComponent can already raise SizeChanged, and
        /// so call this, before this form has created its boxes; those are left out.
        /// </summary>
        public override void GetAllGroupBoxesOfForm(ref List<RadGroupBox> groupBoxes)
        {
            if (this.groupBoxPolling != null)
                groupBoxes.Add(this.groupBoxPolling);
            if (this.groupBoxOtherSettings != null)
                groupBoxes.Add(this.groupBoxOtherSettings);
            if (this.groupBoxLogging != null)
                groupBoxes.Add(this.groupBoxLogging);
            if (this.groupBoxStatistics != null)
                groupBoxes.Add(this.groupBoxStatistics);
        }

        #endregion Layout
    }
}
