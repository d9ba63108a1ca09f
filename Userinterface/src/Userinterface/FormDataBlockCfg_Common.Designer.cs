namespace Userinterface
{
    partial class FormDataBlockCfg_Common
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxIndications = new Telerik.WinControls.UI.RadCheckBox();
            this.groupBoxPolling = new Telerik.WinControls.UI.RadGroupBox();
            this.groupBoxOtherSettings = new Telerik.WinControls.UI.RadGroupBox();
            this.groupBoxLogging = new Telerik.WinControls.UI.RadGroupBox();
            this.spinEditorAccessTime = new Telerik.WinControls.UI.RadSpinEditor();
            this.checkBoxAccessTimeEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.spinEditorSecRate = new Telerik.WinControls.UI.RadSpinEditor();
            this.checkBoxSecRateEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.spinEditorPrimRate = new Telerik.WinControls.UI.RadSpinEditor();
            this.checkBoxPrimRateEnabled = new Telerik.WinControls.UI.RadCheckBox();
            this.lblStatLastIndicationTime = new Telerik.WinControls.UI.RadLabel();
            this.txtStatLastIndicationTime = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatIndications = new Telerik.WinControls.UI.RadLabel();
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.collapsiblePanelStatistics = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.groupBoxStatistics = new Telerik.WinControls.UI.RadGroupBox();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.checkBoxLogWrites = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxLogReads = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxLogIndications = new Telerik.WinControls.UI.RadCheckBox();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.radSplitContainer1);
            this.BasePanel.Size = new System.Drawing.Size(912, 818);
            this.BasePanel.Controls.SetChildIndex(this.radSplitContainer1, 0);
            // 
            // groupBoxPolling
            // 
            this.groupBoxPolling.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxPolling.Controls.Add(this.checkBoxPrimRateEnabled);
            this.groupBoxPolling.Controls.Add(this.spinEditorPrimRate);
            this.groupBoxPolling.Controls.Add(this.checkBoxSecRateEnabled);
            this.groupBoxPolling.Controls.Add(this.spinEditorSecRate);
            this.groupBoxPolling.Controls.Add(this.checkBoxAccessTimeEnabled);
            this.groupBoxPolling.Controls.Add(this.spinEditorAccessTime);
            this.groupBoxPolling.Controls.Add(this.checkBoxIndications);
            this.groupBoxPolling.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxPolling.HeaderText = "Polling Setup";
            this.groupBoxPolling.Location = new System.Drawing.Point(33, 13);
            this.groupBoxPolling.Name = "groupBoxPolling";
            this.groupBoxPolling.Size = new System.Drawing.Size(857, 59);
            this.groupBoxPolling.TabIndex = 0;
            this.groupBoxPolling.Text = "Polling Setup";
            // 
            // checkBoxPrimRateEnabled
            // 
            this.checkBoxPrimRateEnabled.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxPrimRateEnabled.Location = new System.Drawing.Point(13, 26);
            this.checkBoxPrimRateEnabled.Name = "checkBoxPrimRateEnabled";
            this.checkBoxPrimRateEnabled.Size = new System.Drawing.Size(120, 18);
            this.checkBoxPrimRateEnabled.TabIndex = 0;
            this.checkBoxPrimRateEnabled.Text = "Primary Rate [s]:";
            this.checkBoxPrimRateEnabled.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxPrimRateEnabled_CheckStateChanging);
            // 
            // spinEditorPrimRate
            // 
            this.spinEditorPrimRate.DecimalPlaces = 1;
            this.spinEditorPrimRate.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorPrimRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditorPrimRate.Location = new System.Drawing.Point(135, 25);
            this.spinEditorPrimRate.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinEditorPrimRate.Name = "spinEditorPrimRate";
            this.spinEditorPrimRate.Size = new System.Drawing.Size(70, 19);
            this.spinEditorPrimRate.TabIndex = 1;
            this.spinEditorPrimRate.TabStop = false;
            this.spinEditorPrimRate.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorPrimRate_ValueChanging);
            // 
            // checkBoxSecRateEnabled
            // 
            this.checkBoxSecRateEnabled.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxSecRateEnabled.Location = new System.Drawing.Point(225, 26);
            this.checkBoxSecRateEnabled.Name = "checkBoxSecRateEnabled";
            this.checkBoxSecRateEnabled.Size = new System.Drawing.Size(135, 18);
            this.checkBoxSecRateEnabled.TabIndex = 2;
            this.checkBoxSecRateEnabled.Text = "Secondary Rate [s]:";
            this.checkBoxSecRateEnabled.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxSecRateEnabled_CheckStateChanging);
            // 
            // spinEditorSecRate
            // 
            this.spinEditorSecRate.DecimalPlaces = 1;
            this.spinEditorSecRate.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorSecRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditorSecRate.Location = new System.Drawing.Point(362, 25);
            this.spinEditorSecRate.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.spinEditorSecRate.Name = "spinEditorSecRate";
            this.spinEditorSecRate.Size = new System.Drawing.Size(70, 19);
            this.spinEditorSecRate.TabIndex = 3;
            this.spinEditorSecRate.TabStop = false;
            this.spinEditorSecRate.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorSecRate_ValueChanging);
            // 
            // checkBoxAccessTimeEnabled
            // 
            this.checkBoxAccessTimeEnabled.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxAccessTimeEnabled.Location = new System.Drawing.Point(452, 26);
            this.checkBoxAccessTimeEnabled.Name = "checkBoxAccessTimeEnabled";
            this.checkBoxAccessTimeEnabled.Size = new System.Drawing.Size(120, 18);
            this.checkBoxAccessTimeEnabled.TabIndex = 4;
            this.checkBoxAccessTimeEnabled.Text = "Access Time [s]:";
            this.checkBoxAccessTimeEnabled.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.checkBoxAccessTimeEnabled_CheckStateChanging);
            // 
            // spinEditorAccessTime
            // 
            this.spinEditorAccessTime.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorAccessTime.Location = new System.Drawing.Point(574, 25);
            this.spinEditorAccessTime.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.spinEditorAccessTime.Name = "spinEditorAccessTime";
            this.spinEditorAccessTime.Size = new System.Drawing.Size(70, 19);
            this.spinEditorAccessTime.TabIndex = 5;
            this.spinEditorAccessTime.TabStop = false;
            this.spinEditorAccessTime.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorAccessTime_ValueChanging);
            // 
            // checkBoxIndications
            // 
            // The driver object model has no property for it, so it is shown but not editable.
            this.checkBoxIndications.Enabled = false;
            this.checkBoxIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxIndications.Location = new System.Drawing.Point(672, 26);
            this.checkBoxIndications.Name = "checkBoxIndications";
            this.checkBoxIndications.Size = new System.Drawing.Size(90, 18);
            this.checkBoxIndications.TabIndex = 6;
            this.checkBoxIndications.Text = "Indications";
            // 
            // groupBoxOtherSettings
            // 
            this.groupBoxOtherSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxOtherSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxOtherSettings.HeaderText = "Other Settings";
            this.groupBoxOtherSettings.Location = new System.Drawing.Point(33, 82);
            this.groupBoxOtherSettings.Name = "groupBoxOtherSettings";
            this.groupBoxOtherSettings.Size = new System.Drawing.Size(857, 59);
            this.groupBoxOtherSettings.TabIndex = 1;
            this.groupBoxOtherSettings.Text = "Other Settings";
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxLogging.Controls.Add(this.checkBoxLogReads);
            this.groupBoxLogging.Controls.Add(this.checkBoxLogWrites);
            this.groupBoxLogging.Controls.Add(this.checkBoxLogIndications);
            this.groupBoxLogging.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxLogging.HeaderText = "Logging";
            this.groupBoxLogging.Location = new System.Drawing.Point(33, 150);
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.Size = new System.Drawing.Size(857, 59);
            this.groupBoxLogging.TabIndex = 2;
            this.groupBoxLogging.Text = "Logging";
            // 
            // checkBoxLogReads
            // 
            // The logging flags have no property in the driver object model, so they are shown
            // but not editable.
            this.checkBoxLogReads.Enabled = false;
            this.checkBoxLogReads.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxLogReads.Location = new System.Drawing.Point(13, 26);
            this.checkBoxLogReads.Name = "checkBoxLogReads";
            this.checkBoxLogReads.Size = new System.Drawing.Size(90, 18);
            this.checkBoxLogReads.TabIndex = 0;
            this.checkBoxLogReads.Text = "Log Reads";
            // 
            // checkBoxLogWrites
            // 
            this.checkBoxLogWrites.Enabled = false;
            this.checkBoxLogWrites.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxLogWrites.Location = new System.Drawing.Point(135, 26);
            this.checkBoxLogWrites.Name = "checkBoxLogWrites";
            this.checkBoxLogWrites.Size = new System.Drawing.Size(90, 18);
            this.checkBoxLogWrites.TabIndex = 1;
            this.checkBoxLogWrites.Text = "Log Writes";
            // 
            // checkBoxLogIndications
            // 
            this.checkBoxLogIndications.Enabled = false;
            this.checkBoxLogIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBoxLogIndications.Location = new System.Drawing.Point(257, 26);
            this.checkBoxLogIndications.Name = "checkBoxLogIndications";
            this.checkBoxLogIndications.Size = new System.Drawing.Size(115, 18);
            this.checkBoxLogIndications.TabIndex = 2;
            this.checkBoxLogIndications.Text = "Log Indications";
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.collapsiblePanelStatistics.IsExpanded = false;
            this.collapsiblePanelStatistics.Location = new System.Drawing.Point(13, 21);
            this.collapsiblePanelStatistics.Name = "collapsiblePanelStatistics";
            this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 830, 70);
            // 
            // collapsiblePanelStatistics.PanelContainer
            // 
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblStatIndications);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatIndications);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.lblStatLastIndicationTime);
            this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.txtStatLastIndicationTime);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(828, 0);
            this.collapsiblePanelStatistics.ShowHeaderLine = false;
            this.collapsiblePanelStatistics.Size = new System.Drawing.Size(830, 21);
            this.collapsiblePanelStatistics.TabIndex = 0;
            // 
            // lblStatIndications
            // 
            this.lblStatIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStatIndications.Location = new System.Drawing.Point(10, 14);
            this.lblStatIndications.Name = "lblStatIndications";
            this.lblStatIndications.Size = new System.Drawing.Size(72, 17);
            this.lblStatIndications.TabIndex = 0;
            this.lblStatIndications.Text = "Indications:";
            // 
            // txtStatIndications
            // 
            this.txtStatIndications.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatIndications.Location = new System.Drawing.Point(122, 13);
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.ReadOnly = true;
            this.txtStatIndications.Size = new System.Drawing.Size(80, 19);
            this.txtStatIndications.TabIndex = 1;
            this.txtStatIndications.TabStop = false;
            // 
            // lblStatLastIndicationTime
            // 
            this.lblStatLastIndicationTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStatLastIndicationTime.Location = new System.Drawing.Point(225, 14);
            this.lblStatLastIndicationTime.Name = "lblStatLastIndicationTime";
            this.lblStatLastIndicationTime.Size = new System.Drawing.Size(125, 17);
            this.lblStatLastIndicationTime.TabIndex = 2;
            this.lblStatLastIndicationTime.Text = "Last Indication Time:";
            // 
            // txtStatLastIndicationTime
            // 
            this.txtStatLastIndicationTime.Font = new System.Drawing.Font("Arial", 9F);
            this.txtStatLastIndicationTime.Location = new System.Drawing.Point(362, 13);
            this.txtStatLastIndicationTime.Name = "txtStatLastIndicationTime";
            this.txtStatLastIndicationTime.ReadOnly = true;
            this.txtStatLastIndicationTime.Size = new System.Drawing.Size(160, 19);
            this.txtStatLastIndicationTime.TabIndex = 3;
            this.txtStatLastIndicationTime.TabStop = false;
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxStatistics.Controls.Add(this.collapsiblePanelStatistics);
            this.groupBoxStatistics.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxStatistics.HeaderText = "Statistics and Diagnostics";
            this.groupBoxStatistics.Location = new System.Drawing.Point(33, 219);
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.Size = new System.Drawing.Size(857, 56);
            this.groupBoxStatistics.TabIndex = 3;
            this.groupBoxStatistics.Text = "Statistics and Diagnostics";
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer1.Size = new System.Drawing.Size(912, 818);
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.Size = new System.Drawing.Size(912, 186);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(912, 186);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.groupBoxPolling);
            this.splitPanel2.Controls.Add(this.groupBoxOtherSettings);
            this.splitPanel2.Controls.Add(this.groupBoxLogging);
            this.splitPanel2.Controls.Add(this.groupBoxStatistics);
            this.splitPanel2.Location = new System.Drawing.Point(0, 190);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.Size = new System.Drawing.Size(912, 628);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // FormDataBlockCfg_Common
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 818);
            this.Name = "FormDataBlockCfg_Common";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDataBlockCfg_Common";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataBlockCfg_Common_FormClosing);
            this.Load += new System.EventHandler(this.FormDataBlockCfg_Common_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Telerik.WinControls.UI.RadCheckBox checkBoxIndications;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxPolling;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxOtherSettings;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxLogging;
        protected Telerik.WinControls.UI.RadSpinEditor spinEditorAccessTime;
        protected Telerik.WinControls.UI.RadCheckBox checkBoxAccessTimeEnabled;
        protected Telerik.WinControls.UI.RadSpinEditor spinEditorSecRate;
        protected Telerik.WinControls.UI.RadCheckBox checkBoxSecRateEnabled;
        protected Telerik.WinControls.UI.RadSpinEditor spinEditorPrimRate;
        protected Telerik.WinControls.UI.RadCheckBox checkBoxPrimRateEnabled;
        protected Telerik.WinControls.UI.RadLabel lblStatLastIndicationTime;
        protected Telerik.WinControls.UI.RadTextBox txtStatLastIndicationTime;
        protected Telerik.WinControls.UI.RadLabel lblStatIndications;
        protected Telerik.WinControls.UI.RadTextBox txtStatIndications;
        protected Telerik.WinControls.UI.RadCollapsiblePanel collapsiblePanelStatistics;
        protected Telerik.WinControls.UI.RadGroupBox groupBoxStatistics;
        protected Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        protected Telerik.WinControls.UI.RadCheckBox checkBoxLogWrites;
        protected Telerik.WinControls.UI.RadCheckBox checkBoxLogReads;
        protected Telerik.WinControls.UI.RadCheckBox checkBoxLogIndications;
        protected Telerik.WinControls.UI.SplitPanel splitPanel1;
        protected Telerik.WinControls.UI.SplitPanel splitPanel2;
        private System.Windows.Forms.Timer timer1;
    }
}
