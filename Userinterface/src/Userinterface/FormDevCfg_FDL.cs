/*
 * Edits the station, SAP, reserve and backup settings of a device on top of the inherited
 * physical-device form. Initialize copies model values into the controls while fillingControls is
 * true, so every ValueChanging and CheckStateChanging handler returns at once. Later user edits
 * reach those handlers, which call GetCurrentObject and then device.ValidatePropertyValue, and
 * cancel the edit with an error box when validation fails. Model changes come back through
 * Device_PropertyValueChanged, which lets the base go first and then writes the matching control
 * under a saved and restored fillingControls. The two-argument constructor moves the
 * designer-built backup panel into the inherited groupBoxBackDevSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI;

using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Extends FormDevCfg_Phys with editors that cast device to CHFBDevice_FDL_CIFX. It hands the
    /// base the backup panel through CollapsiblePanelBackupDevice and through base.Initialize.
    /// </summary>
    public class FormDevCfg_FDL : FormDevCfg_Phys
    {
        /// <summary>
        /// Holds the backup station, timeout, retries and delay controls. The constructor reparents
        /// it, and the same instance is passed to base.Initialize and returned by the property
        /// override.
        /// </summary>
        private RadCollapsiblePanel radCollapsiblePanelBackupDevice;
        /// <summary>
        /// The designer limits it to 0–126. A value of 0 is also what the model's "None" and "-1"
        /// are shown as.
        /// </summary>
        private RadSpinEditor spinEditorBackStation;
        private RadLabel lblBackCommRef;
        /// <summary>
        /// The designer sets MaxLength to 4. The base helper checks the text when the box is
        /// validated.
        /// </summary>
        private RadTextBox textBoxBackDelay;
        /// <summary>
        /// Read-only in the designer, so it changes only when Initialize or a model property change
        /// writes it.
        /// </summary>
        private RadTextBox textBoxBackTimeout;
        private RadLabel lblBackDelay;
        /// <summary>
        /// The designer caps it at 10.
        /// </summary>
        private RadSpinEditor spinEditorBackRetries;
        private RadLabel lblBackTimeout;
        private RadLabel lblBackRetries;
        private RadSeparator radSeparator3;
        /// <summary>
        /// The designer limits it to 0–126. The model stores this value as a string and it is
        /// converted in both directions.
        /// </summary>
        private RadSpinEditor spinEditorPrimStation;
        private RadLabel lblPrimCommRef;
        /// <summary>
        /// Hidden in the designer (Visible = false), but Initialize and the property-change handler
        /// still fill it and its handler still validates it.
        /// </summary>
        private RadCheckBox checkBoxReserve;
        private RadSpinEditor spinEditorPrimDestSAP;
        private RadLabel lblPrimDestSAP;
        private RadSpinEditor spinEditorPrimSrcSAP;
        private RadLabel lblPrimSrcSAP;
        private System.ComponentModel.IContainer components = null;

        #region Constructors
        /************************ Constructors Start ************************/
        public FormDevCfg_FDL()
        {
            // This constructor skips the base constructor's parent and logger and does not move
            // the backup panel into its group box.
            InitializeComponent();
        }

        /// <summary>
        /// The parent and logger go to the base. The catch in Initialize uses the logger.
        /// </summary>
        public FormDevCfg_FDL(RadFormMain parent, CErrorLogger logger)
            : base(parent, logger)
        {
            // Must run first, because it creates radCollapsiblePanelBackupDevice, which the next
            // lines move.
            InitializeComponent();

            // The designer places the backup panel in splitPanel1. Adding it to
            // groupBoxBackDevSettings below takes it off its previous parent, and it starts
            // collapsed.
            Controls.Remove(radCollapsiblePanelBackupDevice);
            // Positions the panel before it joins the group box, so it appears in its new parent
            // already placed.
            SetPosOfCollapsiblePanelBackupDevice(radCollapsiblePanelBackupDevice);
            groupBoxBackDevSettings.Controls.Add(radCollapsiblePanelBackupDevice);
            radCollapsiblePanelBackupDevice.IsExpanded = false;           
        }
        /************************  Constructors End  ************************/
        #endregion Constructors

        #region Event Handlers
        /********************* Event Handlers Start **********************/
        private void FormDevCfg_FDL_Load(object sender, EventArgs e)
        {
        }
        /********************** Event Handlers End ***********************/
        #endregion Event Handlers

        #region Protected Methods
        /******************** Protected Methods Start *********************/        
        public override void Initialize(UInt32 deviceID, RadTreeNode objectTreeViewNode)
        {
            // The try also covers base.Initialize and the casts to CHFBDevice_FDL_CIFX. A wrong
            // device type is therefore logged and reported like a conversion error.
            try
            {
                // Runs before fillingControls is raised here, so the base sees the flag in
                // whatever state it was on entry.
                base.Initialize(deviceID, objectTreeViewNode, radCollapsiblePanelBackupDevice);

                // While fillingControls is true, every ValueChanging/CheckStateChanging handler returns early.
                // Filling the controls from the model therefore skips validation and message
                // boxes.
                fillingControls = true;

                // Delay and timeout are strings and are shown unchanged.
                textBoxBackDelay.Text = device.BackupDelay;

                spinEditorBackRetries.Value = device.BackupRetries;

                textBoxBackTimeout.Text = device.BackupReplyTimeout;

                // PrimaryStation is a string. A non-numeric value throws here, and the catch below
                // logs it. Controls already set keep their new values and the later ones keep
                // their old ones.
                spinEditorPrimStation.Value = System.Convert.ToDecimal(((CHFBDevice_FDL_CIFX)device).PrimaryStation);
                // Convert.ToDecimal accepts the SAP values as the model stores them. The designer
                // limits both editors to 0–62.
                spinEditorPrimSrcSAP.Value = System.Convert.ToDecimal(((CHFBDevice_FDL_CIFX)device).PrimarySrcSAP);
                spinEditorPrimDestSAP.Value = System.Convert.ToDecimal(((CHFBDevice_FDL_CIFX)device).PrimaryDestSAP);
                // The model's bool maps only to Checked or Unchecked, never Indeterminate.
                checkBoxReserve.CheckState = ((CHFBDevice_FDL_CIFX)device).BoolReserve ? CheckState.Checked: CheckState.Unchecked;

                // Sometimes the device.Channel object is base class and it has to be changed to derived class.
                if (device.Channel as CHFBChannel_FDL_CIFX == null)
                {
                    // Built from the existing channel's driver object and handle, so only the
                    // channel's type changes.
                    device.Channel = new CHFBChannel_FDL_CIFX(device.Channel.DrvObject, device.Channel.Handle);
                }
                
                // "None" and "-1" both mean no backup station and are shown as 0.
                // Convert.ToDecimal("None") would throw a FormatException.
                if (((CHFBDevice_FDL_CIFX)device).BackupStation=="None" || ((CHFBDevice_FDL_CIFX)device).BackupStation=="-1")
                {
                    spinEditorBackStation.Value = 0;
                }
                else
                { 
                    // For example, "12" becomes 12m. "None" and "-1" never reach this call.
                    spinEditorBackStation.Value = System.Convert.ToDecimal(((CHFBDevice_FDL_CIFX)device).BackupStation);
                }              
            }

            catch (Exception ex)
            {
                // The exception is logged before the message box, so the log holds it even while
                // the box is open.
                logger.LogException(ex);

                // Initialize returns normally after the box closes, so its caller cannot tell that
                // filling stopped partway.
                DialogResult result = RadMessageBox.Show(this, "Runtime error in FormDevCfg_FDL_CIFX::Initialize", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
            }

            finally
            {
                // Reset in finally, so fillingControls is false after Initialize even when a conversion throws.
                fillingControls = false;
            }
        }        

        /// <summary>
        /// Mirrors a model property change into its control. Returns true both when the base
        /// handled the property and when this override ran, even if no property name matched.
        /// </summary>
        protected override bool Device_PropertyValueChanged(object sender, IxroTra.PropertyValueChangedEventArgs e)
        {
            // The base handles its own properties, and those skip this form's flag handling
            // entirely.
            if (base.Device_PropertyValueChanged(sender, e))
            {
                return true;
            }

            // fillingControls is saved and restored rather than cleared. This callback can run while fillingControls is
            // already true, for example during Initialize, and clearing it would re-enable the
            // validating handlers too early.
            ourStack.Push(fillingControls);

            try
            {
                // Raised inside the try, so the finally restores the pushed value even if a
                // conversion below throws.
                fillingControls = true;
            
                // Names come from GetPropertyName over member expressions, so a renamed property still
                // matches.
                if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => device.BackupReplyTimeout))
                {
                    textBoxBackTimeout.Text = device.BackupReplyTimeout;
                }            
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => device.BackupDelay))
                {
                    textBoxBackDelay.Text = device.BackupDelay;
                }           
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName<int>(() => device.BackupRetries))
                {
                    spinEditorBackRetries.Value = device.BackupRetries;
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => ((CHFBDevice_FDL_CIFX)device).PrimaryStation))
                {
                    // A non-numeric PrimaryStation throws FormatException. The finally restores
                    // the flag first, and the exception then leaves this method uncaught.
                    spinEditorPrimStation.Value = System.Convert.ToDecimal(((CHFBDevice_FDL_CIFX)device).PrimaryStation);
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName<bool>(() => ((CHFBDevice_FDL_CIFX)device).BoolReserve))
                {
                    checkBoxReserve.CheckState = ((CHFBDevice_FDL_CIFX)device).BoolReserve ? CheckState.Checked : CheckState.Unchecked;
                }
                else if (e.Property.Name == CHFBObjectBase.GetPropertyName<string>(() => ((CHFBDevice_FDL_CIFX)device).BackupStation))
                {
                    // Same "None"/"-1" to 0 mapping as Initialize. Both places must be changed
                    // together.
                    if (((CHFBDevice_FDL_CIFX)device).BackupStation == "None" || ((CHFBDevice_FDL_CIFX)device).BackupStation == "-1")
                    {
                        spinEditorBackStation.Value = 0;
                    }
                    else
                    {
                        spinEditorBackStation.Value = System.Convert.ToDecimal(((CHFBDevice_FDL_CIFX)device).BackupStation);
                    }
                }
            }
            finally
            {
                // The value was pushed above as an object, so it is cast back to bool.
                fillingControls = (bool)ourStack.Pop();
            }

            // True marks the event as handled even when no property name matched.
            return true;
        }
        /********************* Protected Methods End **********************/
        #endregion Protected Methods
        #region Public Methods
        /******************** Public Methods Start *********************/
        public override RadCollapsiblePanel CollapsiblePanelBackupDevice
        {
            // Gives the base form the backup panel this form owns.
            get
            {
                return radCollapsiblePanelBackupDevice;
            }
        }

        /// <summary>
        /// Every ValueChanging handler here follows the same steps: skip while filling, refresh
        /// device, validate the proposed value, and cancel on failure.
        /// </summary>
        private void spinEditorPrimStation_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Model-driven updates skip validation.
            if (fillingControls) return;

            // Refreshes device before validating. When it is null, Cancel is left unset and the
            // change goes through without validation.
            GetCurrentObject();

            if (device != null)
            {
                // The value is checked as a string because PrimaryStation is a string property,
                // e.g. 5m → "5".
                if (device.ValidatePropertyValue(true, () => ((CHFBDevice_FDL_CIFX)device).PrimaryStation, e.NewValue.ToString()))
                {
                    e.Cancel = false;
                }
                else
                {
                    // The modal box blocks until OK is pressed. Only after that is Cancel set, so
                    // the editor shows its old value again after the box closes.
                    RadMessageBox.Show(this,"Primary Communication Reference value is invalid!","", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);
                    
                    // Cancelling keeps the editor's previous value, so the model and the field
                    // stay in step.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Because the box is hidden, this runs on a user click only if the box is made visible, or
        /// when code sets CheckState while fillingControls is false.
        /// </summary>
        private void checkBoxReserve_CheckStateChanging(object sender, CheckStateChangingEventArgs args)
        {
            if (fillingControls) return;

            GetCurrentObject();

            if (device != null)
            {
                // Indeterminate is treated as unchecked.
                bool newState = (args.NewValue == CheckState.Checked);

                // Validates the proposed bool, before the check state actually changes.
                if (device.ValidatePropertyValue(true, () => ((CHFBDevice_FDL_CIFX)device).BoolReserve, newState))
                {
                    args.Cancel = false;
                }
                else
                {
                    RadMessageBox.Show(this, "Bool reserve is invalid!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                    args.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The SAP handlers validate a byte, while the station handlers validate a string.
        /// </summary>
        private void spinEditorPrimSrcSAP_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (fillingControls) return;

            GetCurrentObject();

            if (device != null)
            {
                // The designer caps this editor at 62, so ToByte receives 0–62 (e.g. 17m → 17).
                if (device.ValidatePropertyValue(true, () => ((CHFBDevice_FDL_CIFX)device).PrimarySrcSAP, System.Convert.ToByte(e.NewValue)))
                {
                    e.Cancel = false;
                }
                else
                {
                    // Cancelling leaves the editor at its previous SAP value.
                    RadMessageBox.Show(this, "Primary local SAP value is invalid!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                    e.Cancel = true;
                }
            }
        }

        private void spinEditorPrimDestSAP_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (fillingControls) return;

            GetCurrentObject();

            if (device != null)
            {
                // Same 0–62 cap as the local SAP, e.g. 3m → 3.
                if (device.ValidatePropertyValue(true, () => ((CHFBDevice_FDL_CIFX)device).PrimaryDestSAP, System.Convert.ToByte(e.NewValue)))
                {
                    e.Cancel = false;
                }
                else
                {
                    RadMessageBox.Show(this, "Primary remote SAP value is invalid!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The designer limits the editor to 0–126, so only values in that range reach validation
        /// here.
        /// </summary>
        private void spinEditorBackStation_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (fillingControls) return;

            GetCurrentObject();

            if (device != null)
            {
                // Validated as a string like PrimaryStation. A value of 0 from this editor is
                // passed as "0", not "None".
                if (device.ValidatePropertyValue(true, () => ((CHFBDevice_FDL_CIFX)device).BackupStation, e.NewValue.ToString()))
                {
                    e.Cancel = false;
                }
                else
                {
                    RadMessageBox.Show(this, "Backup Communication Reference value is invalid!", "", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error, MessageBoxDefaultButton.Button1);

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The designer binds to this wrapper, and the shared check in the base does the work.
        /// </summary>
        private void spinEditorBackRetries_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Retries and delay validation are shared with the base form.
            base.Base_spinEditorBackRetries_ValueChanging(sender, e);
        }

        private void textBoxBackDelay_Validating(object sender, CancelEventArgs e)
        {
            // If the base helper sets e.Cancel, WinForms keeps focus in the delay box until the
            // text passes.
            base.Base_textBoxBackDelay_Validating(sender, e);            
        }
        /********************** Public Methods End ***********************/
        #endregion Public Methods

        #region Form Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not from a finalizer.
            // base.Dispose runs in either case.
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
            this.radCollapsiblePanelBackupDevice = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.spinEditorBackStation = new Telerik.WinControls.UI.RadSpinEditor();
            this.textBoxBackDelay = new Telerik.WinControls.UI.RadTextBox();
            this.textBoxBackTimeout = new Telerik.WinControls.UI.RadTextBox();
            this.spinEditorBackRetries = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblBackCommRef = new Telerik.WinControls.UI.RadLabel();
            this.lblBackTimeout = new Telerik.WinControls.UI.RadLabel();
            this.lblBackRetries = new Telerik.WinControls.UI.RadLabel();
            this.lblBackDelay = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator3 = new Telerik.WinControls.UI.RadSeparator();
            this.spinEditorPrimStation = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblPrimCommRef = new Telerik.WinControls.UI.RadLabel();
            this.checkBoxReserve = new Telerik.WinControls.UI.RadCheckBox();
            this.spinEditorPrimSrcSAP = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblPrimSrcSAP = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorPrimDestSAP = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblPrimDestSAP = new Telerik.WinControls.UI.RadLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelBackupDevice)).BeginInit();
            this.radCollapsiblePanelBackupDevice.PanelContainer.SuspendLayout();
            this.radCollapsiblePanelBackupDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCommRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxReserve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimSrcSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimSrcSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimDestSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDestSAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPrimDevSettings
            // 
            this.groupBoxPrimDevSettings.Controls.Add(this.spinEditorPrimDestSAP);
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimDestSAP);
            this.groupBoxPrimDevSettings.Controls.Add(this.spinEditorPrimSrcSAP);
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimSrcSAP);
            this.groupBoxPrimDevSettings.Controls.Add(this.checkBoxReserve);
            this.groupBoxPrimDevSettings.Controls.Add(this.spinEditorPrimStation);
            this.groupBoxPrimDevSettings.Controls.Add(this.lblPrimCommRef);
            this.groupBoxPrimDevSettings.Size = new System.Drawing.Size(873, 130);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.lblPrimCommRef, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimStation, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.checkBoxReserve, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.lblPrimSrcSAP, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimSrcSAP, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.lblPrimDestSAP, 0);
            this.groupBoxPrimDevSettings.Controls.SetChildIndex(this.spinEditorPrimDestSAP, 0);
            // 
            // groupBoxBackDevSettings
            // 
            this.groupBoxBackDevSettings.Size = new System.Drawing.Size(873, 56);
            // 
            // groupBoxDataBlockList
            // 
            this.groupBoxDataBlockList.Location = new System.Drawing.Point(34, 286);
            this.groupBoxDataBlockList.Size = new System.Drawing.Size(873, 51);
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Size = new System.Drawing.Size(873, 56);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(928, 843);
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.Location = new System.Drawing.Point(34, 347);
            this.groupBoxSymbols.Size = new System.Drawing.Size(873, 51);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radCollapsiblePanelBackupDevice);
            this.splitPanel1.Size = new System.Drawing.Size(928, 408);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(914, 408);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.07279237F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -179);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxPrimDevSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxBackDevSettings, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxDataBlockList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.radCollapsiblePanelBackupDevice, 0);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Location = new System.Drawing.Point(0, 412);
            this.splitPanel2.Size = new System.Drawing.Size(928, 431);
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 366);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.09330144F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 179);
            // 
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(928, 818);
            // 
            // radCollapsiblePanelBackupDevice
            // 
            this.radCollapsiblePanelBackupDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.radCollapsiblePanelBackupDevice.IsExpanded = false;
            this.radCollapsiblePanelBackupDevice.Location = new System.Drawing.Point(134, 220);
            this.radCollapsiblePanelBackupDevice.Name = "radCollapsiblePanelBackupDevice";
            this.radCollapsiblePanelBackupDevice.OwnerBoundsCache = new System.Drawing.Rectangle(134, 220, 768, 130);
            // 
            // radCollapsiblePanelBackupDevice.PanelContainer
            // 
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackStation);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.textBoxBackDelay);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.textBoxBackTimeout);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.spinEditorBackRetries);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackCommRef);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackTimeout);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackRetries);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Controls.Add(this.lblBackDelay);
            this.radCollapsiblePanelBackupDevice.PanelContainer.Size = new System.Drawing.Size(0, 0);
            this.radCollapsiblePanelBackupDevice.ShowHeaderLine = false;
            this.radCollapsiblePanelBackupDevice.Size = new System.Drawing.Size(768, 21);
            this.radCollapsiblePanelBackupDevice.TabIndex = 58;
            // 
            // spinEditorBackStation
            // 
            this.spinEditorBackStation.Location = new System.Drawing.Point(162, 6);
            this.spinEditorBackStation.Maximum = new decimal(new int[] {
            126,
            0,
            0,
            0});
            this.spinEditorBackStation.Name = "spinEditorBackStation";
            this.spinEditorBackStation.NullableValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorBackStation.Size = new System.Drawing.Size(54, 20);
            this.spinEditorBackStation.TabIndex = 55;
            this.spinEditorBackStation.TabStop = false;
            this.spinEditorBackStation.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditorBackStation.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorBackStation_ValueChanging);
            // 
            // textBoxBackDelay
            // 
            this.textBoxBackDelay.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxBackDelay.Location = new System.Drawing.Point(701, 72);
            this.textBoxBackDelay.MaxLength = 4;
            this.textBoxBackDelay.Name = "textBoxBackDelay";
            this.textBoxBackDelay.Size = new System.Drawing.Size(59, 19);
            this.textBoxBackDelay.TabIndex = 49;
            this.textBoxBackDelay.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxBackDelay_Validating);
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
            this.spinEditorBackRetries.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorBackRetries_ValueChanging);
            // 
            // lblBackCommRef
            // 
            this.lblBackCommRef.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackCommRef.Location = new System.Drawing.Point(2, 8);
            this.lblBackCommRef.Name = "lblBackCommRef";
            this.lblBackCommRef.Size = new System.Drawing.Size(156, 17);
            this.lblBackCommRef.TabIndex = 50;
            this.lblBackCommRef.Text = "Communication Reference:";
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
            // lblBackRetries
            // 
            this.lblBackRetries.Font = new System.Drawing.Font("Arial", 9F);
            this.lblBackRetries.Location = new System.Drawing.Point(644, 41);
            this.lblBackRetries.Name = "lblBackRetries";
            this.lblBackRetries.Size = new System.Drawing.Size(49, 17);
            this.lblBackRetries.TabIndex = 22;
            this.lblBackRetries.Text = "Retries:";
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
            // radSeparator3
            // 
            this.radSeparator3.Location = new System.Drawing.Point(629, 4);
            this.radSeparator3.Name = "radSeparator3";
            this.radSeparator3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radSeparator3.Size = new System.Drawing.Size(31, 88);
            this.radSeparator3.TabIndex = 21;
            // 
            // spinEditorPrimStation
            // 
            this.spinEditorPrimStation.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorPrimStation.Location = new System.Drawing.Point(173, 24);
            this.spinEditorPrimStation.Maximum = new decimal(new int[] {
            126,
            0,
            0,
            0});
            this.spinEditorPrimStation.Name = "spinEditorPrimStation";
            this.spinEditorPrimStation.Size = new System.Drawing.Size(54, 19);
            this.spinEditorPrimStation.TabIndex = 57;
            this.spinEditorPrimStation.TabStop = false;
            this.spinEditorPrimStation.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimStation_ValueChanging);
            // 
            // lblPrimCommRef
            // 
            this.lblPrimCommRef.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimCommRef.Location = new System.Drawing.Point(13, 26);
            this.lblPrimCommRef.Name = "lblPrimCommRef";
            this.lblPrimCommRef.Size = new System.Drawing.Size(144, 17);
            this.lblPrimCommRef.TabIndex = 56;
            this.lblPrimCommRef.Text = "Remote Station Address:";
            // 
            // checkBoxReserve
            // 
            this.checkBoxReserve.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxReserve.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxReserve.Location = new System.Drawing.Point(246, 26);
            this.checkBoxReserve.Name = "checkBoxReserve";
            this.checkBoxReserve.Size = new System.Drawing.Size(67, 17);
            this.checkBoxReserve.TabIndex = 59;
            this.checkBoxReserve.Text = "Reserve";
            this.checkBoxReserve.Visible = false;
            this.checkBoxReserve.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxReserve_CheckStateChanging);
            // 
            // spinEditorPrimSrcSAP
            // 
            this.spinEditorPrimSrcSAP.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorPrimSrcSAP.Location = new System.Drawing.Point(173, 55);
            this.spinEditorPrimSrcSAP.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditorPrimSrcSAP.Name = "spinEditorPrimSrcSAP";
            this.spinEditorPrimSrcSAP.Size = new System.Drawing.Size(54, 19);
            this.spinEditorPrimSrcSAP.TabIndex = 94;
            this.spinEditorPrimSrcSAP.TabStop = false;
            this.spinEditorPrimSrcSAP.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimSrcSAP_ValueChanging);
            // 
            // lblPrimSrcSAP
            // 
            this.lblPrimSrcSAP.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimSrcSAP.Location = new System.Drawing.Point(13, 57);
            this.lblPrimSrcSAP.Name = "lblPrimSrcSAP";
            this.lblPrimSrcSAP.Size = new System.Drawing.Size(68, 17);
            this.lblPrimSrcSAP.TabIndex = 93;
            this.lblPrimSrcSAP.Text = "Local SAP:";
            // 
            // spinEditorPrimDestSAP
            // 
            this.spinEditorPrimDestSAP.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorPrimDestSAP.Location = new System.Drawing.Point(173, 88);
            this.spinEditorPrimDestSAP.Maximum = new decimal(new int[] {
            62,
            0,
            0,
            0});
            this.spinEditorPrimDestSAP.Name = "spinEditorPrimDestSAP";
            this.spinEditorPrimDestSAP.Size = new System.Drawing.Size(54, 19);
            this.spinEditorPrimDestSAP.TabIndex = 96;
            this.spinEditorPrimDestSAP.TabStop = false;
            this.spinEditorPrimDestSAP.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimDestSAP_ValueChanging);
            // 
            // lblPrimDestSAP
            // 
            this.lblPrimDestSAP.Font = new System.Drawing.Font("Arial", 9F);
            this.lblPrimDestSAP.Location = new System.Drawing.Point(13, 90);
            this.lblPrimDestSAP.Name = "lblPrimDestSAP";
            this.lblPrimDestSAP.Size = new System.Drawing.Size(81, 17);
            this.lblPrimDestSAP.TabIndex = 95;
            this.lblPrimDestSAP.Text = "Remote SAP:";
            // 
            // FormDevCfg_FDL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(928, 818);
            this.Name = "FormDevCfg_FDL";
            this.RootElement.ApplyShapeToControl = true;
            this.Load += new System.EventHandler(this.FormDevCfg_FDL_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            this.radCollapsiblePanelBackupDevice.PanelContainer.ResumeLayout(false);
            this.radCollapsiblePanelBackupDevice.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanelBackupDevice)).EndInit();
            this.radCollapsiblePanelBackupDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimCommRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxReserve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimSrcSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimSrcSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimDestSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimDestSAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
        #endregion Form Code
    }
}
