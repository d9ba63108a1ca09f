/*
 * Holds the advanced driver options page. It moves values between the velriRo object and the
 * form's toggle switches, spin editors and drop-down list, and sends each user edit back through
 * velriRo's validation. Initialize fills the controls from velriRo properties while the inherited
 * initialization flag is set, so the ValueChanging handlers skip the updates made by code. Load
 * attaches help topics from the parent's help provider to the input controls. Each handler turns
 * the control's new value into a short and compares it with the matching velriRo property. It then
 * calls ValidatePropertyValue and either marks the form dirty or shows the first reported error.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using IxroTra;
// This class is a helper form to aid with the setup parameters of the SOLNENIA Driver
namespace Userinterface
{
    public partial class FormOptionsSetupAdvanced : FormOptionsBase
    {
        /// <summary>
        /// The parent form, logger and velriRo object go to the base class. The handlers below
        /// reach them through the inherited parent and velriRo members.
        /// </summary>
        public FormOptionsSetupAdvanced(RadFormMain _parent, CErrorLogger _logger, CHFBDrv _velriRo) : base(_parent, _logger, _velriRo)
        {
            // Creates the controls and wires every ValueChanging or SelectedIndexChanging handler.
            // The limit change on the next line has to come after it, because the editor does not
            // exist before this call.
            InitializeComponent();
            // Replaces the designer's maximum of 60000 for the timeout editor. For example, 40000
            // would throw an OverflowException in Convert.ToInt16 in the timeout handler.
            this.spinEditorWriteAutoBlockWriteTimeout.Maximum = short.MaxValue;
        }

        /// <summary>
        /// Runs when the form loads. Pairs a Topic navigator with a keyword for each control, so
        /// the help shown for that control opens the named anchor inside Driver_Setup.html.
        /// </summary>
        private void FormOptionsSetupAdvanced_Load(object sender, System.EventArgs e)
        {
            // SetHelpNavigator and SetHelpKeyword act on the same control, and together they
            // select a topic-style lookup with this keyword.
            this.parent.HelpProv.SetHelpNavigator(this.tsbServerShowWindow, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.tsbServerShowWindow, "Driver_Setup.html#DRIVER_SETUP_SHOW_WINDOW");

            this.parent.HelpProv.SetHelpNavigator(this.tsbServerRedAlarming, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.tsbServerRedAlarming, "Driver_Setup.html#DRIVER_SETUP_RED_IFIX_ALARMING");

            this.parent.HelpProv.SetHelpNavigator(this.tsbServerAutoStart, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.tsbServerAutoStart, "Driver_Setup.html#DRIVER_SETUP_AUTO_START");

            this.parent.HelpProv.SetHelpNavigator(this.tsbDataBlockAutoCreate, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.tsbDataBlockAutoCreate, "Driver_Setup.html#DRIVER_SETUP_AUTO_CREATE");

            this.parent.HelpProv.SetHelpNavigator(this.spinEditorDataBlockGapMax, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorDataBlockGapMax, "Driver_Setup.html#DRIVER_SETUP_MAX_GAP");

            this.parent.HelpProv.SetHelpNavigator(this.tsbNIOSimulationMode, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.tsbNIOSimulationMode, "Driver_Setup.html#DRIVER_SETUP_SIMULATION_MODE");

            this.parent.HelpProv.SetHelpNavigator(this.tsbNIOValidFloat, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.tsbNIOValidFloat, "Driver_Setup.html#DRIVER_SETUP_VAL_FLOAT_VALUES");

            this.parent.HelpProv.SetHelpNavigator(this.spinEditorWriteLoadWarnLimit, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorWriteLoadWarnLimit, "Driver_Setup.html#DRIVER_SETUP_WQ_WARN_LIMIT");

            this.parent.HelpProv.SetHelpNavigator(this.spinEditorWriteLoadAlarmLimit, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorWriteLoadAlarmLimit, "Driver_Setup.html#DRIVER_SETUP_WQ_ALARM_LIMIT");

            this.parent.HelpProv.SetHelpNavigator(this.spinEditorWriteAutoBlockWriteDelay, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorWriteAutoBlockWriteDelay, "Driver_Setup.html#DRIVER_SETUP_AUTO_BW_DELAY");

            // The Misc group is created hidden by the designer, but its controls still get their
            // help entries here.
            this.parent.HelpProv.SetHelpNavigator(this.spinEditorMiscReserve1, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorMiscReserve1, "Driver_Setup.html#DRIVER_SETUP_RESERVE1");

            this.parent.HelpProv.SetHelpNavigator(this.dropDownListMiscReserve2, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.dropDownListMiscReserve2, "Driver_Setup.html#DRIVER_SETUP_RESERVE2");

            this.parent.HelpProv.SetHelpNavigator(this.spinEditorMiscReserve3, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorMiscReserve3, "Driver_Setup.html#DRIVER_SETUP_RESERVE3");

            this.parent.HelpProv.SetHelpNavigator(this.spinEditorMiscReserve4, HelpNavigator.Topic);
            this.parent.HelpProv.SetHelpKeyword(this.spinEditorMiscReserve4, "Driver_Setup.html#DRIVER_SETUP_RESERVE4");
        }

        /// <summary>
        /// Fills the controls from velriRo each time the page is initialised. Setting a control's
        /// Value or SelectedIndex here raises the same events a user edit does.
        /// </summary>
        public override void Initialize()
        {
            // The base class runs first; the flag is set only after it returns.
            base.Initialize();
            // While this is true, every handler below returns without validating or marking the
            // form dirty. Without it, loading the stored values would look like a user change.
            this.initialization = true;

            // Read the SOLNENIA INI Options
            this.velriRo.GetOptionValues("");

            // get the initial property value
            this.velriRo.GetPropertyValues("Options");

            // update the #Server values
            this.tsbServerShowWindow.SetToggleState(velriRo.ShowServerWindow == 1 ? true : false);
            // The stored flags are shorts. Only 1 turns a switch on, so a stored 2 or -1 shows as
            // off.
            this.tsbServerRedAlarming.SetToggleState(velriRo.ReducedAlarming == 1 ? true : false);
            this.tsbServerAutoStart.SetToggleState(velriRo.DriverAutoStart == 1 ? true : false);

            // update the #DataBlock values
            this.tsbDataBlockAutoCreate.SetToggleState(velriRo.DataBlockAutoCreate == 1 ? true : false);
            // The designer caps this editor at 256. The stored short is widened to decimal because
            // the spin editor works in decimals.
            this.spinEditorDataBlockGapMax.Value = Convert.ToDecimal(velriRo.DataBlockGapMax);

            // update the #NIO values
            this.tsbNIOSimulationMode.SetToggleState(velriRo.NIOSimulation == 1 ? true : false);
            // The mapping is inverted: the switch reads "Validate Float Values", so it is on when
            // SuppressFloatCheck is 0. A stored 1 shows as off.
            this.tsbNIOValidFloat.SetToggleState(velriRo.SuppressFloatCheck == 0 ? true : false);

            // update the #Write values
            this.spinEditorWriteLoadWarnLimit.Value = Convert.ToDecimal(velriRo.WriteQueueLoadWarningLimit);
            // The warning and alarm limits are set independently; nothing in this method compares
            // one with the other.
            this.spinEditorWriteLoadAlarmLimit.Value = Convert.ToDecimal(velriRo.WriteQueueLoadAlarmLimit);
            this.spinEditorWriteAutoBlockWriteDelay.Value = Convert.ToDecimal(velriRo.AutoBlockWriteDelay);
            // This editor's range is 500 to 32767 after the constructor. The stored timeout is put
            // in directly.
            this.spinEditorWriteAutoBlockWriteTimeout.Value = Convert.ToDecimal(velriRo.AutoBlockWriteTimeout);

            // update the #Misc values
            this.spinEditorMiscReserve1.Value = Convert.ToDecimal(velriRo.Reserve1);
            // The index maps to the designer's items: 0 is "None", 1 is "Primary", 2 is "Backup".
            // The selection handler turns a position back into the same short.
            this.dropDownListMiscReserve2.SelectedIndex = (int)velriRo.Reserve2;
            this.spinEditorMiscReserve3.Value = Convert.ToDecimal(velriRo.Reserve3);
            // The designer gives this editor a maximum of 60 and a starting value of 1, which this
            // line replaces with the stored value.
            this.spinEditorMiscReserve4.Value = Convert.ToDecimal(velriRo.Reserve4);
            
            // Adjust the location of the save button
            SetSaveButtonPosition(this.grpMisc);  

            // From here on, user edits reach the handlers and are validated.
            this.initialization = false;
        }  

        // #Server
        private void tsbServerAutoStart_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Skips the edit while Initialize is filling the controls.
            if (initialization != true)
            {
                // NOTE: toggle switches return boolean values
                short newValue = ((bool)e.NewValue) ? (short)1 : (short)0;
                // The comparison is against the value held by velriRo, not the control's old
                // value. Toggling back to the stored state therefore causes no validation and no
                // dirty mark.
                short curValue = velriRo.DriverAutoStart;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    // The lambda names the property to check, and newValue is the candidate. Only
                    // a true result marks the form dirty, which lets the save path tell that
                    // something changed.
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.DriverAutoStart, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        // When validation fails, only the first entry of PropertiesWithErrors is
                        // shown. If the list is empty, the failure passes without a message.
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            // The parent turns the error entry into text, which is kept in the
                            // inherited velriroErrorMsg field before it is displayed.
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            // The box is modal and owned by this form, so the user must close it
                            // before going on.
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the auto-start handler, but for ShowServerWindow: on becomes 1
        /// and off becomes 0.
        /// </summary>
        private void tsbServerShowWindow_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: toggle switches return boolean values
                short newValue = ((bool)e.NewValue) ? (short)1 : (short)0;
                // Reads the stored ShowServerWindow, the same property Initialize used to set this
                // switch.
                short curValue = velriRo.ShowServerWindow;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.ShowServerWindow, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps for ReducedAlarming, the "Reduced iFIX Alarming" switch.
        /// </summary>
        private void tsbServerRedAlarming_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: toggle switches return boolean values
                short newValue = ((bool)e.NewValue) ? (short)1 : (short)0;
                short curValue = velriRo.ReducedAlarming;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.ReducedAlarming, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        // #DataBlock
        private void tsbDataBlockAutoCreate_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: toggle switches return boolean values
                short newValue = ((bool)e.NewValue) ? (short)1 : (short)0;
                short curValue = velriRo.DataBlockAutoCreate;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.DataBlockAutoCreate, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the max-gap spin editor, whose designer range tops out at 256 bytes, well inside
        /// the range of a short.
        /// </summary>
        private void spinEditorDataBlockGapMax_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: data is explicitly typed to a short
                short newValue = Convert.ToInt16(e.NewValue);
                // For example, moving the editor from 16 to 32 makes curValue 16 and newValue 32,
                // so validation runs. Returning to the stored 16 skips it.
                short curValue = velriRo.DataBlockGapMax;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.DataBlockGapMax, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
        
        // #NIO
        private void tsbNIOSimulationMode_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: toggle switches return boolean values
                short newValue = ((bool)e.NewValue) ? (short)1 : (short)0;
                short curValue = velriRo.NIOSimulation;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.NIOSimulation, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The inverted counterpart of the mapping in Initialize.
        /// </summary>
        private void tsbNIOValidFloat_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // Switching "Validate Float Values" on stores 0 in SuppressFloatCheck, and
                // switching it off stores 1.
                short newValue = ((bool)e.NewValue) ? (short)0 : (short)1;
                short curValue = velriRo.SuppressFloatCheck;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    // The candidate passed here is the inverted value, so validation sees the
                    // suppression flag, not the switch state.
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.SuppressFloatCheck, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        // #Write
        private void spinEditorWriteLoadWarnLimit_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: data is explicitly typed to a short
                short newValue = Convert.ToInt16(e.NewValue);
                short curValue = velriRo.WriteQueueLoadWarningLimit;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.WriteQueueLoadWarningLimit, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the alarm limit in the same way as the warning limit. It runs no cross-check
        /// against the warning limit.
        /// </summary>
        private void spinEditorWriteLoadAlarmLimit_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                short newValue = Convert.ToInt16(e.NewValue);
                short curValue = velriRo.WriteQueueLoadAlarmLimit;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.WriteQueueLoadAlarmLimit, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the auto block write delay, which the designer sets to steps of 10 up to 9999.
        /// </summary>
        private void spinEditorWriteAutoBlockWriteDelay_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                short newValue = Convert.ToInt16(e.NewValue);
                // The current delay is read again from velriRo on every change, not cached in the
                // form.
                short curValue = velriRo.AutoBlockWriteDelay;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.AutoBlockWriteDelay, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the auto block write timeout. The constructor's cap keeps the conversion below
        /// inside the range of a short.
        /// </summary>
        private void spinEditorWriteAutoBlockWriteTimeout_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // The designer sets this editor to 500..60000 in steps of 100. The constructor caps
                // its maximum at 32767, the largest value Convert.ToInt16 accepts.
                short newValue = Convert.ToInt16(e.NewValue);
                short curValue = velriRo.AutoBlockWriteTimeout;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    // For example, stepping from 500 to 600 with the 100 increment sends 600 for
                    // validation.
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.AutoBlockWriteTimeout, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        // #Misc
        private void spinEditorMiscUnsolConfDelay_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                short newValue = Convert.ToInt16(e.NewValue);
                short curValue = velriRo.Reserve1;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.Reserve1, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to dropDownListMiscReserve2. It runs before the
        /// selection changes, and e.Position holds the index being moved to.
        /// </summary>
        private void dropDownListMiscRedNodeType_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (initialization != true)
            {
                // For example, choosing "Backup" gives position 2, which is compared with the
                // stored Reserve2. A cleared selection would give -1.
                short newValue = Convert.ToInt16(e.Position);
                short curValue = velriRo.Reserve2;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    // The same validation call as the other handlers, with Reserve2 as the target
                    // property.
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.Reserve2, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to spinEditorMiscReserve3, which steps by 10 up to 500,
        /// and it works on velriRo.Reserve3.
        /// </summary>
        private void spinEditorMiscShMemSize_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                // NOTE: data is explicitly typed to a short
                short newValue = Convert.ToInt16(e.NewValue);
                short curValue = velriRo.Reserve3;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.Reserve3, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to spinEditorMiscReserve4, which tops out at 60, and it
        /// works on velriRo.Reserve4.
        /// </summary>
        private void spinEditorMiscTIALoadWaitTime_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (initialization != true)
            {
                short newValue = Convert.ToInt16(e.NewValue);
                // The designer's starting value of 1 is replaced by Initialize while the flag is
                // set, so it never reaches this comparison.
                short curValue = velriRo.Reserve4;

                // check for initialization and current value
                if (curValue != newValue)
                {
                    if (this.velriRo.ValidatePropertyValue(true, () => velriRo.Reserve4, newValue) == true)
                    {
                        // update the dirty information state
                        this.SetDirty();
                    }
                    else
                    {
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
    }
}
