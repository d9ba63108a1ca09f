/*
 * Shows the driver's background logging settings in an options dialog and checks each edit with
 * the driver object. Initialize refreshes the driver's option and property values, then copies
 * them into the controls while the initialization flag is set, so the change handlers ignore those
 * programmatic updates. After that, each control's handler turns the new UI value into the
 * driver's form and compares it with the current driver value. If it differs, the handler passes
 * it to ValidatePropertyValue: on success the form is marked dirty, and on failure the first
 * reported property error is shown in a message box.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

using IxroTra;
using System.Windows.Forms;

namespace Userinterface
{
    /// <summary>
    /// Options Dialog for Logging and debug functions.
    /// </summary>
    public class FormOptionsSetupLogging : FormOptionsBase
    {
        /// <summary>
        /// Set to null in the constructor and never assigned in InitializeComponent, so Dispose
        /// skips it unless it is assigned elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RadGroupBox grpAllgemein;
        private RadTextBox txtLogFilePath;
        private RadLabel labLogPath;
        private RadLabel radLabel1;
        /// <summary>
        /// On maps to LogToFile 1 and off to 0.
        /// </summary>
        private RadToggleSwitch toggleSwitchLogToFile;
        private RadLabel radLabel2;
        private RadLabel radLabel3;
        private RadSpinEditor spinEditorLogFileRingBufferSize;
        private RadLabel radLabel5;
        /// <summary>
        /// The designer caps this editor at 1024.
        /// </summary>
        private RadSpinEditor spinEditorLogUserDataLen;
        /// <summary>
        /// Item index 0 is "Hour" and index 1 is "Day", which map to LogFilePeriode 0 and 1.
        /// </summary>
        private RadDropDownList dropDownListLogFilePeriod;
        /// <summary>
        /// Class construction.
        /// </summary>
        /// <param name="_parent"> Parent window handle.</param>
        /// <param name="_logger"> Error logger object</param>
        /// <param name="_velriRo"> VELRIRO driver object</param> 
        public FormOptionsSetupLogging(RadFormMain _parent, CErrorLogger _logger, CHFBDrv _velriRo) : base(_parent, _logger, _velriRo)
        {
            // Required designer variable.
            components = null;
            // Event handlers are attached here, so values set later in Initialize raise them,
            // which is why the initialization flag exists.
            InitializeComponent();
        }
        /// <summary>
        /// Initialize the dialog.
        /// </summary>
        public override void Initialize()
        {
            // Runs the base setup before this form loads its own values.
            base.Initialize();
            // Set different values into UI
            initialization = true;
            // Both refresh calls must come before the driver properties are read below, or the
            // controls would show stale values.
            velriRo.GetOptionValues("");
            velriRo.GetPropertyValues("Options");
            // Set different parameter
            toggleSwitchLogToFile.SetToggleState((velriRo.LogToFile == 1) ? true : false);
            // Setting Text does not raise Validating, which only fires when the box loses focus.
            txtLogFilePath.Text = velriRo.LogFilePath;
            // Any LogFilePeriode other than 1 shows index 0, so a value of 2 shows "Hour".
            dropDownListLogFilePeriod.SelectedIndex = (velriRo.LogFilePeriode == 1) ? 1 : 0;
            spinEditorLogFileRingBufferSize.Value = velriRo.LogFileRingBufferSize;
            spinEditorLogUserDataLen.Value = velriRo.LogUserDataLen;
            // Set position of "Save" button
            // Position Save-Button
            SetSaveButtonPosition(grpAllgemein);
            // Clear flag
            initialization = false;
        }
        /// <summary>
        /// Value has changed for "toggleSwitchLogToFile"
        /// </summary>
        /// <param name="sender"> Object, which rises the event</param>
        /// <param name="e"> Event parameter.</param>
        private void toggleSwitchLogToFile_ValueChanged(object sender, EventArgs e)
        {
            // Ignores values pushed by Initialize, so loading the dialog does not mark it dirty or
            // trigger validation.
            if (!this.initialization)
            {
                // Converts the switch state to the driver's short flag: true gives 1, false gives
                // 0.
                short new_value = (toggleSwitchLogToFile.Value) ? (short)1 : (short)0;
                // An unchanged value skips validation, so toggling back to the loaded value does
                // not call SetDirty.
                if (velriRo.LogToFile != new_value)
                {
                    // The lambda identifies which driver property is checked against new_value; a
                    // true result marks the form dirty.
                    if (velriRo.ValidatePropertyValue(true, () => velriRo.LogToFile, new_value))
                        SetDirty();
                    else
                    {
                        // A failed check with no recorded property error shows nothing.
                        if (velriRo.PropertiesWithErrors.Count > 0)
                        {
                            // Only the first recorded error is reported, even when several
                            // properties fail.
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Value has changed for "txtLogFilePath"
        /// </summary>
        /// <param name="sender"> Object, which rises the event</param>
        /// <param name="e"> Event parameter.</param>
        private void txtLogFilePath_Validating(object sender, CancelEventArgs e)
        {
            // Validating runs when focus leaves the box; e.Cancel is never set, so focus moves on
            // even if the path is rejected.
            if (!this.initialization)
            {
                // The text is passed as typed, limited to 255 characters by the designer's
                // MaxLength.
                string new_value = txtLogFilePath.Text;
                if (velriRo.LogFilePath != new_value)
                {
                    if (velriRo.ValidatePropertyValue(true, () => velriRo.LogFilePath, new_value))
                        SetDirty();
                    else
                    {
                        if (velriRo.PropertiesWithErrors.Count > 0)
                        {
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Value has changed for "dropDownListLogFilePeriod"
        /// </summary>
        /// <param name="sender"> Object, which rises the event</param>
        /// <param name="e"> Event parameter.</param>
        private void dropDownListLogFilePeriod_SelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (!this.initialization)
            {
                // e.Position is the index about to be selected, read before the selection changes:
                // 1 ("Day") gives 1, and any other position gives 0. e.Cancel is not set, so the
                // selection changes even when validation fails.
                short new_value = (e.Position == 1) ? (short)1 : (short)0;
                if (velriRo.LogFilePeriode != new_value)
                {
                    if (velriRo.ValidatePropertyValue(true, () => velriRo.LogFilePeriode, new_value))
                        SetDirty();
                    else
                    {
                        if (velriRo.PropertiesWithErrors.Count > 0)
                        {
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Value has changed for "spinEditorLogFileRingBufferSize"
        /// </summary>
        /// <param name="sender"> Object, which rises the event</param>
        /// <param name="e"> Event parameter.</param>
        private void spinEditorLogFileRingBufferSize_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (!this.initialization)
            {
                // The editor supplies its value boxed; Convert.ToInt16 rounds fractions to the
                // nearest even number (2.5 becomes 2) and throws OverflowException outside
                // -32768..32767.
                short new_value = Convert.ToInt16(e.NewValue);
                if (velriRo.LogFileRingBufferSize != new_value)
                {
                    if (velriRo.ValidatePropertyValue(true, () => velriRo.LogFileRingBufferSize, new_value))
                        SetDirty();
                    else
                    {
                        if (velriRo.PropertiesWithErrors.Count > 0)
                        {
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Value has changed for "spinEditorLogUserDataLen"
        /// </summary>
        /// <param name="sender"> Object, which rises the event</param>
        /// <param name="e"> Event parameter.</param>
        private void spinEditorLogUserDataLen_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            if (!this.initialization)
            {
                // With the designer maximum of 1024 the value fits in a short, so 1024 converts to
                // 1024.
                short new_value = Convert.ToInt16(e.NewValue);
                if (velriRo.LogUserDataLen != new_value)
                {
                    if (velriRo.ValidatePropertyValue(true, () => velriRo.LogUserDataLen, new_value))
                        SetDirty();
                    else
                    {
                        if (velriRo.PropertiesWithErrors.Count > 0)
                        {
                            velriroErrorMsg = parent.GetVelriRoErrorMessage(velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Class destruction.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases only the components container, and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal always runs, whether or not components was disposed.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Design code
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            this.grpAllgemein = new Telerik.WinControls.UI.RadGroupBox();
            this.spinEditorLogUserDataLen = new Telerik.WinControls.UI.RadSpinEditor();
            this.labLogPath = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorLogFileRingBufferSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.toggleSwitchLogToFile = new Telerik.WinControls.UI.RadToggleSwitch();
            this.txtLogFilePath = new Telerik.WinControls.UI.RadTextBox();
            this.dropDownListLogFilePeriod = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.grpAllgemein)).BeginInit();
            this.grpAllgemein.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLogUserDataLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labLogPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLogFileRingBufferSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitchLogToFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListLogFilePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAllgemein
            // 
            this.grpAllgemein.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAllgemein.Controls.Add(this.dropDownListLogFilePeriod);
            this.grpAllgemein.Controls.Add(this.spinEditorLogUserDataLen);
            this.grpAllgemein.Controls.Add(this.labLogPath);
            this.grpAllgemein.Controls.Add(this.radLabel5);
            this.grpAllgemein.Controls.Add(this.spinEditorLogFileRingBufferSize);
            this.grpAllgemein.Controls.Add(this.radLabel3);
            this.grpAllgemein.Controls.Add(this.radLabel2);
            this.grpAllgemein.Controls.Add(this.radLabel1);
            this.grpAllgemein.Controls.Add(this.toggleSwitchLogToFile);
            this.grpAllgemein.Controls.Add(this.txtLogFilePath);
            this.grpAllgemein.Font = new System.Drawing.Font("Arial", 9F);
            this.grpAllgemein.HeaderText = "Driver Background Logging Options";
            this.grpAllgemein.Location = new System.Drawing.Point(12, 12);
            this.grpAllgemein.Name = "grpAllgemein";
            this.grpAllgemein.Size = new System.Drawing.Size(443, 182);
            this.grpAllgemein.TabIndex = 41;
            this.grpAllgemein.TabStop = false;
            this.grpAllgemein.Text = "Driver Background Logging Options";
            // 
            // spinEditorLogUserDataLen
            // 
            this.spinEditorLogUserDataLen.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorLogUserDataLen.Location = new System.Drawing.Point(200, 115);
            this.spinEditorLogUserDataLen.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.spinEditorLogUserDataLen.Name = "spinEditorLogUserDataLen";
            this.spinEditorLogUserDataLen.Size = new System.Drawing.Size(52, 19);
            this.spinEditorLogUserDataLen.TabIndex = 11;
            this.spinEditorLogUserDataLen.TabStop = false;
            this.spinEditorLogUserDataLen.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorLogUserDataLen_ValueChanging);
            // 
            // labLogPath
            // 
            this.labLogPath.Font = new System.Drawing.Font("Arial", 9F);
            this.labLogPath.Location = new System.Drawing.Point(11, 147);
            this.labLogPath.Name = "labLogPath";
            this.labLogPath.Size = new System.Drawing.Size(83, 17);
            this.labLogPath.TabIndex = 2;
            this.labLogPath.Text = "Log File Path:";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel5.Location = new System.Drawing.Point(11, 117);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(186, 17);
            this.radLabel5.TabIndex = 10;
            this.radLabel5.Text = "Number of user data bytes to log";
            // 
            // spinEditorLogFileRingBufferSize
            // 
            this.spinEditorLogFileRingBufferSize.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorLogFileRingBufferSize.Location = new System.Drawing.Point(200, 85);
            this.spinEditorLogFileRingBufferSize.Name = "spinEditorLogFileRingBufferSize";
            this.spinEditorLogFileRingBufferSize.Size = new System.Drawing.Size(52, 19);
            this.spinEditorLogFileRingBufferSize.TabIndex = 8;
            this.spinEditorLogFileRingBufferSize.TabStop = false;
            this.spinEditorLogFileRingBufferSize.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorLogFileRingBufferSize_ValueChanging);
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel3.Location = new System.Drawing.Point(11, 87);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(162, 17);
            this.radLabel3.TabIndex = 7;
            this.radLabel3.Text = "Number of files in ring buffer";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel2.Location = new System.Drawing.Point(11, 57);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(84, 17);
            this.radLabel2.TabIndex = 5;
            this.radLabel2.Text = "New file every";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(10, 27);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(64, 17);
            this.radLabel1.TabIndex = 4;
            this.radLabel1.Text = "Log to file:";
            // 
            // toggleSwitchLogToFile
            // 
            this.toggleSwitchLogToFile.Font = new System.Drawing.Font("Arial", 9F);
            this.toggleSwitchLogToFile.Location = new System.Drawing.Point(200, 25);
            this.toggleSwitchLogToFile.Name = "toggleSwitchLogToFile";
            this.toggleSwitchLogToFile.Size = new System.Drawing.Size(51, 19);
            this.toggleSwitchLogToFile.TabIndex = 3;
            this.toggleSwitchLogToFile.ValueChanged += new System.EventHandler(this.toggleSwitchLogToFile_ValueChanged);
            // 
            // txtLogFilePath
            // 
            this.txtLogFilePath.Font = new System.Drawing.Font("Arial", 9F);
            this.txtLogFilePath.Location = new System.Drawing.Point(122, 145);
            this.txtLogFilePath.MaxLength = 255;
            this.txtLogFilePath.Name = "txtLogFilePath";
            this.txtLogFilePath.Size = new System.Drawing.Size(302, 19);
            this.txtLogFilePath.TabIndex = 1;
            this.txtLogFilePath.Validating += new System.ComponentModel.CancelEventHandler(this.txtLogFilePath_Validating);
            // 
            // dropDownListLogFilePeriod
            // 
            this.dropDownListLogFilePeriod.Font = new System.Drawing.Font("Arial", 9F);
            radListDataItem1.Text = "Hour";
            radListDataItem2.Text = "Day";
            this.dropDownListLogFilePeriod.Items.Add(radListDataItem1);
            this.dropDownListLogFilePeriod.Items.Add(radListDataItem2);
            this.dropDownListLogFilePeriod.Location = new System.Drawing.Point(200, 52);
            this.dropDownListLogFilePeriod.Name = "dropDownListLogFilePeriod";
            this.dropDownListLogFilePeriod.Size = new System.Drawing.Size(60, 19);
            this.dropDownListLogFilePeriod.TabIndex = 12;
            this.dropDownListLogFilePeriod.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListLogFilePeriod_SelectedIndexChanging);
            // 
            // FormOptionsSetupLogging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 575);
            this.Controls.Add(this.grpAllgemein);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "FormOptionsSetupLogging";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Logging and debug options";
            this.Controls.SetChildIndex(this.grpAllgemein, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpAllgemein)).EndInit();
            this.grpAllgemein.ResumeLayout(false);
            this.grpAllgemein.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLogUserDataLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labLogPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorLogFileRingBufferSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitchLogToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListLogFilePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
