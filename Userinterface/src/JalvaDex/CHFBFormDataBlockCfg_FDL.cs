/*
 * Configuration form for FDL data blocks that builds on the physical data-block form. It adds a
 * DB-number spin editor, which is visible only while the block's memory area is FDL, and a
 * statistics control that receives forwarded statistics. Initialize and property-change
 * notifications call InitializeDB_Field to load the editor from the data block. The ValueChanging
 * handler goes the other way: it validates a "DB.StartIndex" address and then writes the DB number
 * back. The shared initialization flag, saved and restored through ourStack, blocks that
 * write-back while the form sets control values itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSDrvClassLibrary;
using IxroTra;
using ICSErrorLogger;
using ICSForms;
using ICSUserinterface;
using Telerik.WinControls.UI;
using JalvaDex.DatablockForms;

namespace JalvaDex
{
   public class CHFBFormDataBlockCfg_FDL : CHFBFormDataBlockCfg_Phys
   {
      /// <summary>
      /// Hosted in the statistics panel; ProcessStatisticsObject hands every statistics update to
      /// it unchanged.
      /// </summary>
      CHFBUserControlDataBlockStat_FDL userControlDataBlockStat_FDL;

      /// <summary>
      /// InitializeComponent limits this editor to 1..65535, and Minimum also serves as the
      /// fallback value in InitializeDB_Field.
      /// </summary>
      RadSpinEditor spinEditorDB;
      RadLabel lblFdlDb;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      //===========================================================================

      public CHFBFormDataBlockCfg_FDL()
      {
         InitializeComponent();
      }


      //===========================================================================
      public CHFBFormDataBlockCfg_FDL(CICSFormMain parent)
         : base(parent)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         //
         // help button
         //
         CHelpHandler.AddHelpContainerControl(gbAddress, "Data_Block_FDL");

         CHelpHandler.AddHelpControls("Data_Block_FDL",
               new Dictionary<Control, string> 
               {   {dropDownListMemoryArea, "MEMORY_AREA"},
                   {lblMemoryArea, "MEMORY_AREA"},
                   {spinEditorDB, "DB_NO"},
                   {lblFdlDb, "DB_NO"},
                   {spinEditorStartIdx, "START_INDEX"},
                   {lblStartIdx, "START_INDEX"},
                   {txtEndIdx, "END_INDEX"},
                   {lblEndIdx, "END_INDEX"},
                   {spinEditorLen, "LENGTH"},
                   {lblLen, "LENGTH"},  
                   {dropDownListDataTypes, "DATA_TYPE"},
                   {lblDataTypes, "DATA_TYPE"}
               });
      }

      //===========================================================================

      public override void Initialize(uint dataBlockID, Telerik.WinControls.UI.RadTreeNode objectTreeViewNode)
      {
         base.Initialize(dataBlockID, objectTreeViewNode);

         try
         {
            // Saving the previous flag on the stack lets nested calls such as InitializeDB_Field
            // restore the outer state rather than clear it; the finally block pops even if a step
            // throws.
            ourStack.Push(initialization);
            initialization = true;

            InitializeDB_Field();

         }
         catch (Exception ex)
         {
            CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.Error, CErrorLogger.GetGenericError(true), ex);
         }
         finally
         {
            initialization = ourStack.Pop();
         }
      }

      //===========================================================================

      public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDBObject,
                                CICSDrvThreadMsgQueueRequests.COnlineRequest.EOnlineRequestType requestType)
      {
         userControlDataBlockStat_FDL.ProcessStatisticsObject(solneniaDBObject, requestType);
      }

      //===========================================================================
      private void InitializeDB_Field()
      {
         ourStack.Push(initialization);
         initialization = true;
         if ((dataBlock as CHFBDataBlock_FDL_CIFX).MemArea == CHFBDataBlock_FDL_CIFX.EMemArea_t.FDL)
         {
            spinEditorDB.Visible = true;
            lblFdlDb.Visible = true;
            // A missing DB number, or one below Minimum, falls back to Minimum: a stored DB number
            // of 0 shows as 1 in the editor.
            if (dataBlock is CHFBDataBlock_FDL_CIFX
                && (dataBlock as CHFBDataBlock_FDL_CIFX).DB_or_OB_Number != null
                && (decimal?)(dataBlock as CHFBDataBlock_FDL_CIFX).DB_or_OB_Number >= spinEditorDB.Minimum)
            {
               spinEditorDB.Value = Convert.ToDecimal((dataBlock as CHFBDataBlock_FDL_CIFX).DB_or_OB_Number);
            }
            else
            {
               spinEditorDB.Value = spinEditorDB.Minimum;
            }
         }
         else
         {
            // For other memory areas the editor is only hidden; its last value stays as it was.
            spinEditorDB.Visible = false;
            lblFdlDb.Visible = false;
         }
         // Restores the flag pushed at the start of this method, so a caller that already set
         // initialization keeps it set.
         initialization = ourStack.Pop();
      }

      //===========================================================================
      protected override void InitializeDataTypeComboBox()
      {
         try
         {
            base.InitializeDataTypeComboBox();

            // The data type cannot be chosen here. Besides read-only, the arrow button is disabled
            // and painted in the background colour so the list cannot be opened.
            this.dropDownListDataTypes.ReadOnly = true;
            this.dropDownListDataTypes.DropDownListElement.TextBox.BackColor = backgroundColor;
            this.dropDownListDataTypes.DropDownListElement.ArrowButton.Enabled = false;
            this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor = backgroundColor;
            this.dropDownListDataTypes.DropDownListElement.ArrowButton.Fill.BackColor2 = backgroundColor;

         }
         catch (Exception ex)
         {
            CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.Error, CErrorLogger.GetGenericError(true), ex);
         }
      }

      //===========================================================================

      protected override bool DataBlock_PropertyValueChanged(object sender, CPropertyValueChangedEventArgs e)
      {
         // Returns true when either the base or this class handled the changed property, and false
         // only when neither recognised it.
         bool returnVal = true;
         ourStack.Push(initialization);
         initialization = true;
         // base
         if (!base.DataBlock_PropertyValueChanged(sender, e))
         {
            // Only properties the base did not handle are checked here. A DB_or_OB_Number change
            // reloads the editor; any other name reports the change as unhandled.
            if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (dataBlock as CHFBDataBlock_FDL_CIFX).DB_or_OB_Number))
            {
               InitializeDB_Field();
            }
            else
            {
               returnVal = false;
            }
         }

         // Checked regardless of the base result, so a MemArea change always re-evaluates whether
         // the DB editor is shown.
         if (e.Property.Name == CICSDrvObjectBase.GetPropertyName(() => (dataBlock as CHFBDataBlock_FDL_CIFX).MemArea))
         {
            InitializeDB_Field();
         }

         initialization = ourStack.Pop();

         return returnVal;

      }


      //===========================================================================
      private void spinEditorDB_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
      {
         string newValStr = string.Empty;
         try
         {
            // Skipped while the form itself assigns Value; otherwise each programmatic update
            // would be validated and written back to the data block.
            if (!initialization)
            {
               base.GetCurrentObject();
               if ((dataBlock as CHFBDataBlock_FDL_CIFX).MemArea == CHFBDataBlock_FDL_CIFX.EMemArea_t.FDL)
               {
                  // The candidate address combines the new DB number with the current start index:
                  // typing 12 with StartIndex 4 validates "12.4" as StartAddress.
                  newValStr = String.Format("{0}.{1}", Convert.ToInt32(e.NewValue), (dataBlock as CHFBDataBlock_FDL_CIFX).StartIndex);
                  if (!dataBlock.ValidatePropertyValue(true, () => (dataBlock as CHFBDataBlock_FDL_CIFX).StartAddress, newValStr))
                  {
                     parent.ShowPropertyErrorMessage(dataBlock.PropertiesWithErrors);
                     // Cancelling the change keeps the previous value in the editor, so the
                     // control never shows a number the data block rejected.
                     e.Cancel = true;
                  }
                  else
                  {
                     // The DB number is stored only after the full address has passed validation.
                     dataBlock.SetPropertyValue(() => (dataBlock as CHFBDataBlock_FDL_CIFX).DB_or_OB_Number,
                                                             Convert.ToInt32(e.NewValue));
                  }
               }
            }
         }
         catch (Exception ex)
         {
            CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.Error, CErrorLogger.GetGenericError(true), ex);
         }
      }

      /// <summary>
      /// Builds the start-address text from the DB number and the index: DB 7 with index 3 gives
      /// "7.3". A null DB number formats as empty text, giving ".3".
      /// </summary>
      protected override string FormatStartAddress(int startAddressIndex)
      {
         return (String.Format("{0}.{1}", (dataBlock as CHFBDataBlock_FDL_CIFX).DB_or_OB_Number, startAddressIndex));
      }

      //===========================================================================

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Disposes only the designer container here; the base class then releases its own
         // resources.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      //===========================================================================
      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormDataBlockCfg_FDL));
         this.spinEditorDB = new Telerik.WinControls.UI.RadSpinEditor();
         this.lblFdlDb = new Telerik.WinControls.UI.RadLabel();
         this.userControlDataBlockStat_FDL = new JalvaDex.DatablockForms.CHFBUserControlDataBlockStat_FDL();
         ((System.ComponentModel.ISupportInitialize)(this.gbAddress)).BeginInit();
         this.gbAddress.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtEndIdx)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblMemoryArea)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dropDownListMemoryArea)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStartIdx)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorStartIdx)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblEndIdx)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblLen)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorLen)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblDataTypes)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dropDownListDataTypes)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbPolling)).BeginInit();
         this.gbPolling.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorAccessTime)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbAccessTimeEnabled)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorSecRate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbSecRateEnabled)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRate)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbPrimRateEnabled)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbOtherSettings)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbLogging)).BeginInit();
         this.gbLogging.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.cbLogReads)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbLogWrites)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbAccess)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
         this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
         this.gbStatistics.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
         this.splitContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
         this.splitPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
         this.splitPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
         this.pnlBase.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorDB)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblFdlDb)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         this.SuspendLayout();
         // 
         // gbAddress
         // 
         this.gbAddress.Controls.Add(this.lblFdlDb);
         this.gbAddress.Controls.Add(this.spinEditorDB);
         this.gbAddress.Controls.SetChildIndex(this.dropDownListDataTypes, 0);
         this.gbAddress.Controls.SetChildIndex(this.lblDataTypes, 0);
         this.gbAddress.Controls.SetChildIndex(this.spinEditorLen, 0);
         this.gbAddress.Controls.SetChildIndex(this.lblLen, 0);
         this.gbAddress.Controls.SetChildIndex(this.lblEndIdx, 0);
         this.gbAddress.Controls.SetChildIndex(this.spinEditorStartIdx, 0);
         this.gbAddress.Controls.SetChildIndex(this.lblStartIdx, 0);
         this.gbAddress.Controls.SetChildIndex(this.dropDownListMemoryArea, 0);
         this.gbAddress.Controls.SetChildIndex(this.lblMemoryArea, 0);
         this.gbAddress.Controls.SetChildIndex(this.txtEndIdx, 0);
         this.gbAddress.Controls.SetChildIndex(this.spinEditorDB, 0);
         this.gbAddress.Controls.SetChildIndex(this.lblFdlDb, 0);
         // 
         // collapsiblePanelStatistics
         // 
         this.collapsiblePanelStatistics.OwnerBoundsCache = new System.Drawing.Rectangle(13, 21, 800, 314);
         // 
         // collapsiblePanelStatistics.PanelContainer
         // 
         this.collapsiblePanelStatistics.PanelContainer.Controls.Add(this.userControlDataBlockStat_FDL);
         resources.ApplyResources(this.collapsiblePanelStatistics.PanelContainer, "collapsiblePanelStatistics.PanelContainer");
         resources.ApplyResources(this.collapsiblePanelStatistics, "collapsiblePanelStatistics");
         resources.ApplyResources(this.gbStatistics, "gbStatistics");
         resources.ApplyResources(this.splitPanel1, "splitPanel1");
         this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 407);
         this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.4097995F);
         this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
         this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 67);
         resources.ApplyResources(this.splitPanel2, "splitPanel2");
         this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.03368421F);
         this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -67);
         resources.ApplyResources(this.pnlBase, "pnlBase");
         // 
         // spinEditorDB
         // 
         resources.ApplyResources(this.spinEditorDB, "spinEditorDB");
         this.spinEditorDB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
         this.spinEditorDB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.spinEditorDB.Name = "spinEditorDB";
         this.spinEditorDB.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.spinEditorDB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.spinEditorDB.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinEditorDB_ValueChanging);
         // 
         // lblFdlDb
         // 
         resources.ApplyResources(this.lblFdlDb, "lblFdlDb");
         this.lblFdlDb.Name = "lblFdlDb";
         // 
         // userControlDataBlockStat_FDL
         // 
         resources.ApplyResources(this.userControlDataBlockStat_FDL, "userControlDataBlockStat_FDL");
         this.userControlDataBlockStat_FDL.Name = "userControlDataBlockStat_FDL";
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "CHFBFormDataBlockCfg_FDL";
         this.RootElement.ApplyShapeToControl = true;
         ((System.ComponentModel.ISupportInitialize)(this.gbAddress)).EndInit();
         this.gbAddress.ResumeLayout(false);
         this.gbAddress.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.txtEndIdx)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblMemoryArea)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dropDownListMemoryArea)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStartIdx)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorStartIdx)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblEndIdx)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblLen)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorLen)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblDataTypes)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dropDownListDataTypes)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbPolling)).EndInit();
         this.gbPolling.ResumeLayout(false);
         this.gbPolling.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorAccessTime)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbAccessTimeEnabled)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorSecRate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbSecRateEnabled)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorPrimRate)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbPrimRateEnabled)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbOtherSettings)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbLogging)).EndInit();
         this.gbLogging.ResumeLayout(false);
         this.gbLogging.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.cbLogReads)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.cbLogWrites)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbAccess)).EndInit();
         this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
         this.gbStatistics.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
         this.splitContainer.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
         this.splitPanel1.ResumeLayout(false);
         this.splitPanel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
         this.splitPanel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
         this.pnlBase.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.spinEditorDB)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblFdlDb)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
