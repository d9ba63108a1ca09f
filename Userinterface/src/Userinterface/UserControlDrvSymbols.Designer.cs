namespace Userinterface
{
    partial class UserControlDrvSymbols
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
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDrvSymbols));
            this.GridViewSymbols = new Telerik.WinControls.UI.RadGridView();
            this.popupContainerArrayType = new Telerik.WinControls.UI.RadPopupContainer();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.spinEditorArrayPopupMaxIndex = new Telerik.WinControls.UI.RadSpinEditor();
            this.dropDownListArrayPopupDataType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel42 = new Telerik.WinControls.UI.RadLabel();
            this.imageListSymbolTableContextMenu = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewSymbols.MasterTemplate)).BeginInit();
            this.GridViewSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerArrayType)).BeginInit();
            this.popupContainerArrayType.PanelContainer.SuspendLayout();
            this.popupContainerArrayType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorArrayPopupMaxIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListArrayPopupDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel42)).BeginInit();
            this.SuspendLayout();
            // 
            // GridViewSymbols
            // 
            this.GridViewSymbols.Controls.Add(this.popupContainerArrayType);
            this.GridViewSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewSymbols.Location = new System.Drawing.Point(0, 0);
            // 
            // GridViewSymbols
            // 
            this.GridViewSymbols.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.GridViewSymbols.MasterTemplate.AllowAddNewRow = false;
            this.GridViewSymbols.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.GridViewSymbols.MasterTemplate.EnableSorting = false;
            this.GridViewSymbols.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.GridViewSymbols.Name = "GridViewSymbols";
            this.GridViewSymbols.ShowGroupPanel = false;
            this.GridViewSymbols.Size = new System.Drawing.Size(852, 498);
            this.GridViewSymbols.TabIndex = 2;
            this.GridViewSymbols.CreateCell += new Telerik.WinControls.UI.GridViewCreateCellEventHandler(this.radGridViewSymbols_CreateCell);
            this.GridViewSymbols.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewSymbols_ViewCellFormatting);
            this.GridViewSymbols.EditorRequired += new Telerik.WinControls.UI.EditorRequiredEventHandler(this.radGridViewSymbols_EditorRequired);
            this.GridViewSymbols.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.radGridViewSymbols_CellBeginEdit);
            this.GridViewSymbols.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewSymbols_CellEditorInitialized);
            this.GridViewSymbols.CellEndEdit += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewSymbols_CellEndEdit);
            this.GridViewSymbols.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.GridViewSymbols_ValueChanging);
            this.GridViewSymbols.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.GridViewSymbols_ContextMenuOpening);
            this.GridViewSymbols.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.radGridViewSymbols_DataBindingComplete);
            this.GridViewSymbols.SizeChanged += new System.EventHandler(this.radGridViewSymbols_SizeChanged);
            this.GridViewSymbols.Enter += new System.EventHandler(this.GridViewSymbols_Enter);
            this.GridViewSymbols.Layout += new System.Windows.Forms.LayoutEventHandler(this.radGridViewSymbols_Layout);
            // 
            // popupContainerArrayType
            // 
            this.popupContainerArrayType.Location = new System.Drawing.Point(597, 280);
            this.popupContainerArrayType.Name = "popupContainerArrayType";
            // 
            // 
            // 
            this.popupContainerArrayType.PanelContainer.Controls.Add(this.radPanel1);
            this.popupContainerArrayType.PanelContainer.Size = new System.Drawing.Size(214, 122);
            this.popupContainerArrayType.Size = new System.Drawing.Size(216, 124);
            this.popupContainerArrayType.TabIndex = 50;
            this.popupContainerArrayType.Visible = false;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radLabel40);
            this.radPanel1.Controls.Add(this.radTextBox1);
            this.radPanel1.Controls.Add(this.spinEditorArrayPopupMaxIndex);
            this.radPanel1.Controls.Add(this.dropDownListArrayPopupDataType);
            this.radPanel1.Controls.Add(this.radLabel41);
            this.radPanel1.Controls.Add(this.radLabel42);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(214, 122);
            this.radPanel1.TabIndex = 1;
            // 
            // radLabel40
            // 
            this.radLabel40.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel40.Location = new System.Drawing.Point(104, 59);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(14, 21);
            this.radLabel40.TabIndex = 2;
            this.radLabel40.Text = "..";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Enabled = false;
            this.radTextBox1.Location = new System.Drawing.Point(78, 60);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.Size = new System.Drawing.Size(22, 20);
            this.radTextBox1.TabIndex = 4;
            this.radTextBox1.Text = "0";
            this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // spinEditorArrayPopupMaxIndex
            // 
            this.spinEditorArrayPopupMaxIndex.Location = new System.Drawing.Point(124, 60);
            this.spinEditorArrayPopupMaxIndex.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditorArrayPopupMaxIndex.Name = "spinEditorArrayPopupMaxIndex";
            this.spinEditorArrayPopupMaxIndex.Size = new System.Drawing.Size(73, 20);
            this.spinEditorArrayPopupMaxIndex.TabIndex = 3;
            this.spinEditorArrayPopupMaxIndex.TabStop = false;
            this.spinEditorArrayPopupMaxIndex.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorArrayPopupMaxIndex_ValueChanging);
            // 
            // dropDownListArrayPopupDataType
            // 
            this.dropDownListArrayPopupDataType.Location = new System.Drawing.Point(78, 25);
            this.dropDownListArrayPopupDataType.Name = "dropDownListArrayPopupDataType";
            this.dropDownListArrayPopupDataType.Size = new System.Drawing.Size(119, 20);
            this.dropDownListArrayPopupDataType.TabIndex = 2;
            this.dropDownListArrayPopupDataType.Text = "radDropDownList1";
            this.dropDownListArrayPopupDataType.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownListArrayPopupDataType_SelectedIndexChanging);
            // 
            // radLabel41
            // 
            this.radLabel41.Location = new System.Drawing.Point(11, 62);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(65, 18);
            this.radLabel41.TabIndex = 1;
            this.radLabel41.Text = "Array limits:";
            // 
            // radLabel42
            // 
            this.radLabel42.Location = new System.Drawing.Point(11, 25);
            this.radLabel42.Name = "radLabel42";
            this.radLabel42.Size = new System.Drawing.Size(57, 18);
            this.radLabel42.TabIndex = 0;
            this.radLabel42.Text = "Data type:";
            // 
            // imageListSymbolTableContextMenu
            // 
            this.imageListSymbolTableContextMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSymbolTableContextMenu.ImageStream")));
            this.imageListSymbolTableContextMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSymbolTableContextMenu.Images.SetKeyName(0, "Insert above_16x16.png");
            this.imageListSymbolTableContextMenu.Images.SetKeyName(1, "Insert below_16x16.png");
            this.imageListSymbolTableContextMenu.Images.SetKeyName(2, "Append_24x24.png");
            this.imageListSymbolTableContextMenu.Images.SetKeyName(3, "Delete_24x24.png");
            this.imageListSymbolTableContextMenu.Images.SetKeyName(4, "Duplicate_24x24.png");
            // 
            // UserControlDrvSymbols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridViewSymbols);
            this.Name = "UserControlDrvSymbols";
            this.Size = new System.Drawing.Size(852, 498);
            this.Leave += new System.EventHandler(this.UserControlDrvSymbols_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewSymbols.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewSymbols)).EndInit();
            this.GridViewSymbols.ResumeLayout(false);
            this.GridViewSymbols.PerformLayout();
            this.popupContainerArrayType.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerArrayType)).EndInit();
            this.popupContainerArrayType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditorArrayPopupMaxIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownListArrayPopupDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel42)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public Telerik.WinControls.UI.RadGridView GridViewSymbols;
        private Telerik.WinControls.UI.RadPopupContainer popupContainerArrayType;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel40;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadSpinEditor spinEditorArrayPopupMaxIndex;
        private Telerik.WinControls.UI.RadDropDownList dropDownListArrayPopupDataType;
        private Telerik.WinControls.UI.RadLabel radLabel41;
        private Telerik.WinControls.UI.RadLabel radLabel42;
        private System.Windows.Forms.ImageList imageListSymbolTableContextMenu;
    }
}
