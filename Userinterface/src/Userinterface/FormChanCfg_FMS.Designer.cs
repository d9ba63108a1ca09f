using Telerik.WinControls.UI;

namespace Userinterface
{
    partial class FormChanCfg_FMS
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dropDownListCifBoard = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.spinEditorTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.groupBoxSpecificSettings = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDeviceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).BeginInit();
            this.BasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).BeginInit();
            this.groupBoxSpecificSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeviceList
            // 
            this.groupBoxDeviceList.Location = new System.Drawing.Point(33, 214);
            this.groupBoxDeviceList.Size = new System.Drawing.Size(805, 51);
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Size = new System.Drawing.Size(976, 799);
            // 
            // groupBoxSymbols
            // 
            this.groupBoxSymbols.Location = new System.Drawing.Point(33, 275);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.groupBoxSpecificSettings);
            this.splitPanel1.Size = new System.Drawing.Size(976, 421);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 421);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 96);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSymbols, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxDeviceList, 0);
            this.splitPanel1.Controls.SetChildIndex(this.groupBoxSpecificSettings, 0);

             //
             // splitPanel2
             // 
            this.splitPanel2.Location = new System.Drawing.Point(0, 425);
            this.splitPanel2.Size = new System.Drawing.Size(976, 374);
            this.splitPanel2.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 198);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2564103F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -96);
            // 
            // BasePanel
            // 
            this.BasePanel.Size = new System.Drawing.Size(976, 843);

            // 
            // dropDownListCifBoard
            // 
            this.dropDownListCifBoard.Font = new System.Drawing.Font("Arial", 9F);
            this.dropDownListCifBoard.Location = new System.Drawing.Point(283, 25);
            this.dropDownListCifBoard.Name = "dropDownListCifBoard";
            this.dropDownListCifBoard.Size = new System.Drawing.Size(99, 19);
            this.dropDownListCifBoard.TabIndex = 13;
            this.dropDownListCifBoard.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListCifBoard_SelectedIndexChanging);
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel3.Location = new System.Drawing.Point(212, 26);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(66, 17);
            this.radLabel3.TabIndex = 12;
            this.radLabel3.Text = "CIF Board:";
            // 
            // spinEditorTimeout
            // 
            this.spinEditorTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.spinEditorTimeout.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditorTimeout.Location = new System.Drawing.Point(85, 25);
            this.spinEditorTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.spinEditorTimeout.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.Name = "spinEditorTimeout";
            this.spinEditorTimeout.NullableValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.Size = new System.Drawing.Size(80, 19);
            this.spinEditorTimeout.TabIndex = 11;
            this.spinEditorTimeout.TabStop = false;
            this.spinEditorTimeout.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditorTimeout.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorTimeout_ValueChanging);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Arial", 9F);
            this.radLabel1.Location = new System.Drawing.Point(20, 26);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 17);
            this.radLabel1.TabIndex = 10;
            this.radLabel1.Text = "Timeout:";
            // 
            // groupBoxSpecificSettings
            // 
            this.groupBoxSpecificSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxSpecificSettings.Controls.Add(this.radLabel3);
            this.groupBoxSpecificSettings.Controls.Add(this.radLabel1);
            this.groupBoxSpecificSettings.Controls.Add(this.dropDownListCifBoard);
            this.groupBoxSpecificSettings.Controls.Add(this.spinEditorTimeout);
            this.groupBoxSpecificSettings.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxSpecificSettings.HeaderText = "Specific FMS Channel Settings";
            this.groupBoxSpecificSettings.Location = new System.Drawing.Point(33, 144);
            this.groupBoxSpecificSettings.Name = "groupBoxSpecificSettings";
            this.groupBoxSpecificSettings.Size = new System.Drawing.Size(804, 60);
            this.groupBoxSpecificSettings.TabIndex = 46;
            this.groupBoxSpecificSettings.Text = "Specific FMS Channel Settings";
            // 
            // FormChanCfg_FMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(976, 843);
            this.Name = "FormChanCfg_FMS";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormChanCfg_FMS";
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDeviceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasePanel)).EndInit();
            this.BasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListCifBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSpecificSettings)).EndInit();
            this.groupBoxSpecificSettings.ResumeLayout(false);
            this.groupBoxSpecificSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumnDev_FMS_PrimCommRef;
        private Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumnDev_FMS_PrimFDL;
        private Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumnDev_FMS_BackCommRef;
        private Telerik.WinControls.UI.RadDropDownList dropDownListCifBoard;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadSpinEditor spinEditorTimeout;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGroupBox groupBoxSpecificSettings;
    }
}
