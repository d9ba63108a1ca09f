/*
 * Shows three driver startup settings (configuration path, configuration file name, symbol file
 * name) in text boxes on an options page and hands edited values back to the driver. Initialize
 * refreshes the driver's values, copies them into the boxes and raises the shared initialization
 * flag meanwhile so that the Validating handlers stay idle. On focus loss each handler compares
 * the box with the driver's current property, and only a changed value goes to
 * ValidatePropertyValue. Acceptance marks the page dirty; rejection shows the driver's first
 * reported error.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Options page for the driver's default startup configuration path, configuration file name
    /// and symbol file name. Each text box is checked by the driver when it loses focus.
    /// </summary>
    public  class FormOptionsSetupPaths : FormOptionsBase
    {
        #region Code added by the designer

        private System.ComponentModel.IContainer components;

        private Telerik.WinControls.UI.RadGroupBox grpStartupConfig;
        private Telerik.WinControls.UI.RadTextBox txtPandF_StartupConfigFile;
        /// <summary>
        /// label6 captions the config file name box, labLogPath the path box and radLabel1 the
        /// symbol file box.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel label6;
        private Telerik.WinControls.UI.RadTextBox txtPandF_StartupConfigPath;
        private Telerik.WinControls.UI.RadLabel labLogPath;
        private Telerik.WinControls.UI.RadTextBox txtPandF_SymbolFile;
        private Telerik.WinControls.UI.RadLabel radLabel1;



        /// <summary>
        /// components stays null because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        public FormOptionsSetupPaths(RadFormMain _parent, CErrorLogger _logger, CHFBDrv _velriRo)
            : base(_parent, _logger, _velriRo)
        {
            components = null;
            // Must run before Initialize or Load, since it creates the text boxes they write to
            // and wires the Validating and Load handlers.
            InitializeComponent();
        }

        #endregion Code added by the designer

        /// <summary>
        /// Wired to Load in InitializeComponent; the help provider comes from the parent form.
        /// </summary>
        private void FormOptionsSetupPaths_Load(object sender, EventArgs e)
        {
            // Only the path and config file boxes get help topics; the symbol file box gets none
            // here.
            parent.HelpProv.SetHelpNavigator (txtPandF_StartupConfigPath, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword (txtPandF_StartupConfigPath, "Driver_Setup.html#DRIVER_SETUP_CONFIG_PATH");

            parent.HelpProv.SetHelpNavigator(txtPandF_StartupConfigFile, HelpNavigator.Topic);
            parent.HelpProv.SetHelpKeyword(txtPandF_StartupConfigFile, "Driver_Setup.html#DRIVER_SETUP_CONFIG_FILE");
        }


        public override void Initialize()
        {
            // Base setup runs before the flag is raised, so anything it triggers is not suppressed
            // by this page's flag.
            base.Initialize();

            // While this flag is set, the Validating handlers do nothing, so filling the boxes
            // below never marks the page dirty or pops up a driver error.
            initialization = true;

            // Both reads must run before the properties are copied into the text boxes, or the
            // boxes show the driver's earlier values.
            this.velriRo.GetOptionValues(string.Empty);

            this.velriRo.GetPropertyValues("Options");

            // The boxes now mirror the driver, so the Validating handlers' inequality checks fail
            // until the user edits a box.
            this.txtPandF_StartupConfigPath.Text = this.velriRo.DefaultConfigFilePath;
            this.txtPandF_StartupConfigFile.Text = this.velriRo.DefaultConfigFileName;
            this.txtPandF_SymbolFile.Text = this.velriRo.DefaultSymbolFileName;

            // Passes the group box, the page's only container, to the base class's save-button
            // layout.
            SetSaveButtonPosition(grpStartupConfig);

            // From here on, leaving a box sends changed values to the driver again.
            initialization = false;
        }


        #region Control validations

        /// <summary>
        /// e.Cancel is never set, so focus always leaves the box, even when the driver rejects the
        /// value. A rejected value stays in the box and the page is not marked dirty.
        /// </summary>
        private void txtPandF_StartupConfigPath_Validating(object sender, CancelEventArgs e)
        {
            if (!initialization)
            {
                // MaxLength 255 on the box caps what the user can type here.
                string strValue = this.txtPandF_StartupConfigPath.Text;

                // don't validate if the value has not changed
                if (this.velriRo.DefaultConfigFilePath != strValue)
                {
                    // validate the new value
                    if (this.velriRo.ValidatePropertyValue(true,
                                                           () => velriRo.DefaultConfigFilePath,
                                                           strValue))
                    {
                        // Only an accepted, changed value marks the page dirty. Example: the
                        // driver holds "C:\Cfg" and the user types "D:\Cfg"; if the driver accepts
                        // it, the page becomes dirty, while retyping "C:\Cfg" makes no driver call
                        // at all.
                        SetDirty();
                    }
                    else
                    {
                        // show the error message
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            // Only the first entry in PropertiesWithErrors is reported. If
                            // validation fails with an empty list, no message appears and nothing
                            // else happens.
                            velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            // The text is kept in the shared velriroErrorMsg field before being
                            // shown, so the field holds the latest error from any of the three
                            // boxes.
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }

        private void txtPandF_StartupConfigFile_Validating(object sender, CancelEventArgs e)
        {
            if (!initialization)
            {
                string strValue = this.txtPandF_StartupConfigFile.Text;
                // As for the path, an unchanged value is not sent to the driver, so tabbing
                // through the page does not mark it dirty.
                if (this.velriRo.DefaultConfigFileName != strValue)
                {
                    // The lambda names the same driver property that the comparison above read, so
                    // the check and the validation refer to one setting.
                    if (this.velriRo.ValidatePropertyValue(true,
                                                           () => velriRo.DefaultConfigFileName,
                                                           strValue))
                    {
                        SetDirty();
                    }
                    else
                    {
                        // show the error message
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            // Same error path as the path box: the first driver error only, with
                            // no message when the list is empty.
                            this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }

        private void txtPandF_SymbolFile_Validating(object sender, CancelEventArgs e)
        {
            if (!initialization)
            {
                string strValue = this.txtPandF_SymbolFile.Text;
                // Same flow as the other two fields, with the symbol file name as the driver
                // property.
                if (this.velriRo.DefaultSymbolFileName != strValue)
                {
                    // The flag check and the unchanged-value check gate this call exactly as for
                    // the other two boxes.
                    if (this.velriRo.ValidatePropertyValue(true,
                                                           () => velriRo.DefaultSymbolFileName,
                                                           strValue))
                    {
                        SetDirty();
                    }
                    else
                    {
                        // show the error message
                        if (this.velriRo.PropertiesWithErrors.Count > 0)
                        {
                            this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.velriRo.PropertiesWithErrors[0]);
                            // The message box is modal, so it blocks until the user confirms, and
                            // focus still moves on afterwards.
                            RadMessageBox.Show(this, velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }
        #endregion Control validations

        #region Code added by the designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base page and its controls are always
            // released through the base implementation.
            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpStartupConfig = new Telerik.WinControls.UI.RadGroupBox();
            this.txtPandF_SymbolFile = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtPandF_StartupConfigFile = new Telerik.WinControls.UI.RadTextBox();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.txtPandF_StartupConfigPath = new Telerik.WinControls.UI.RadTextBox();
            this.labLogPath = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStartupConfig)).BeginInit();
            this.grpStartupConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPandF_SymbolFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPandF_StartupConfigFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPandF_StartupConfigPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labLogPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grpStartupConfig
            // 
            this.grpStartupConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpStartupConfig.Controls.Add(this.txtPandF_SymbolFile);
            this.grpStartupConfig.Controls.Add(this.radLabel1);
            this.grpStartupConfig.Controls.Add(this.txtPandF_StartupConfigFile);
            this.grpStartupConfig.Controls.Add(this.label6);
            this.grpStartupConfig.Controls.Add(this.txtPandF_StartupConfigPath);
            this.grpStartupConfig.Controls.Add(this.labLogPath);
            this.grpStartupConfig.Font = new System.Drawing.Font("Arial", 9F);
            this.grpStartupConfig.HeaderText = "Startup Configuration";
            this.grpStartupConfig.Location = new System.Drawing.Point(12, 12);
            this.grpStartupConfig.Name = "grpStartupConfig";
            this.grpStartupConfig.Size = new System.Drawing.Size(443, 119);
            this.grpStartupConfig.TabIndex = 41;
            this.grpStartupConfig.TabStop = false;
            this.grpStartupConfig.Text = "Startup Configuration";
            // 
            // txtPandF_SymbolFile
            // 
            this.txtPandF_SymbolFile.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPandF_SymbolFile.Location = new System.Drawing.Point(157, 85);
            this.txtPandF_SymbolFile.MaxLength = 255;
            this.txtPandF_SymbolFile.Name = "txtPandF_SymbolFile";
            this.txtPandF_SymbolFile.Size = new System.Drawing.Size(273, 19);
            this.txtPandF_SymbolFile.TabIndex = 2;
            this.txtPandF_SymbolFile.Validating += new System.ComponentModel.CancelEventHandler(this.txtPandF_SymbolFile_Validating);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(10, 87);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(145, 17);
            this.radLabel1.TabIndex = 40;
            this.radLabel1.Text = "Symbol file name (.XML):";
            // 
            // txtPandF_StartupConfigFile
            // 
            this.txtPandF_StartupConfigFile.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPandF_StartupConfigFile.Location = new System.Drawing.Point(157, 55);
            this.txtPandF_StartupConfigFile.MaxLength = 255;
            this.txtPandF_StartupConfigFile.Name = "txtPandF_StartupConfigFile";
            this.txtPandF_StartupConfigFile.Size = new System.Drawing.Size(273, 19);
            this.txtPandF_StartupConfigFile.TabIndex = 2;
            this.txtPandF_StartupConfigFile.Validating += new System.ComponentModel.CancelEventHandler(this.txtPandF_StartupConfigFile_Validating);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.Location = new System.Drawing.Point(10, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 17);
            this.label6.TabIndex = 40;
            this.label6.Text = "Config. file name (.SOLNENIA):";
            // 
            // txtPandF_StartupConfigPath
            // 
            this.txtPandF_StartupConfigPath.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPandF_StartupConfigPath.Location = new System.Drawing.Point(111, 25);
            this.txtPandF_StartupConfigPath.MaxLength = 255;
            this.txtPandF_StartupConfigPath.Name = "txtPandF_StartupConfigPath";
            this.txtPandF_StartupConfigPath.Size = new System.Drawing.Size(319, 19);
            this.txtPandF_StartupConfigPath.TabIndex = 1;
            this.txtPandF_StartupConfigPath.Validating += new System.ComponentModel.CancelEventHandler(this.txtPandF_StartupConfigPath_Validating);
            // 
            // labLogPath
            // 
            this.labLogPath.Font = new System.Drawing.Font("Arial", 9F);
            this.labLogPath.Location = new System.Drawing.Point(10, 27);
            this.labLogPath.Name = "labLogPath";
            this.labLogPath.Size = new System.Drawing.Size(57, 17);
            this.labLogPath.TabIndex = 2;
            this.labLogPath.Text = "File path:";
            // 
            // FormOptionsSetupPaths
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 575);
            this.Controls.Add(this.grpStartupConfig);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "FormOptionsSetupPaths";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Default paths and file names";
            this.Load += new System.EventHandler(this.FormOptionsSetupPaths_Load);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.grpStartupConfig, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpStartupConfig)).EndInit();
            this.grpStartupConfig.ResumeLayout(false);
            this.grpStartupConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPandF_SymbolFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPandF_StartupConfigFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPandF_StartupConfigPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labLogPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Code added by the designer
    }
}
