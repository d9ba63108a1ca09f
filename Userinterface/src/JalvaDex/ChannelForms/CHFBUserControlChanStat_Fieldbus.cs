/*
 * Fieldbus variant of the channel-statistics control, built on the statistic controls of
 * CUserControlChanStat_Phys. At construction, InitializeComponent suspends layout and puts every
 * inherited field in BeginInit/EndInit while resource text and layout are applied to six error,
 * retry and timeout controls and the form. Help and statistics handling defer to the base class.
 */
namespace JalvaDex.ChannelForms
{
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using ICSDrvClassLibrary;
   using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
   using ICSUserinterface.ChannelForms;
   using ICSDrvConfigGlobalElements;
   using ICSUtilities.GeneralPurposeUtilities;

   public class CHFBUserControlChanStat_Fieldbus : CUserControlChanStat_Phys
   {
      private IContainer components = null;

      public CHFBUserControlChanStat_Fieldbus()
      {
         InitializeComponent();
      }

      public override void AddHelpControls(string topicPostfix)
      {
         base.AddHelpControls(topicPostfix);
         string key = "Channel_Statistics_" + topicPostfix;
      }

      public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaChanObject, COnlineRequest.EOnlineRequestType requestType)
      {
         // The base class fills the inherited fields for any request type, so this call must stay
         // first.
         base.ProcessStatisticsObject(solneniaChanObject, requestType);

         if (requestType == COnlineRequest.EOnlineRequestType.VIEW_STATISTICS_DATA)
         {
            // In this case no driver statistics information is available.
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Dispose the container only on an explicit dispose and only if it was created;
         // base.Dispose always follows.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBUserControlChanStat_Fieldbus));
         ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBytes)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatErrors)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatRetries)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatTimeouts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqMax)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqCur)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatTelesPerSec)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatBytesPerSec)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatConnEstablished)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfDevices)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatConnEstablished)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBlocks)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.separator4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.separator5)).BeginInit();
         this.SuspendLayout();
         // 
         // txtStatErrors
         // 
         resources.ApplyResources(this.txtStatErrors, "txtStatErrors");
         // 
         // txtStatRetries
         // 
         resources.ApplyResources(this.txtStatRetries, "txtStatRetries");
         // 
         // txtStatTimeouts
         // 
         resources.ApplyResources(this.txtStatTimeouts, "txtStatTimeouts");
         // 
         // lblStatErrors
         // 
         resources.ApplyResources(this.lblStatErrors, "lblStatErrors");
         // 
         // lblStatRetries
         // 
         resources.ApplyResources(this.lblStatRetries, "lblStatRetries");
         // 
         // lblStatTimeouts
         // 
         resources.ApplyResources(this.lblStatTimeouts, "lblStatTimeouts");
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "CHFBUserControlChanStat_Fieldbus";
         ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBytes)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBytes)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatErrors)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatRetries)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatTimeouts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqCur)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqMax)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatPendWriteReqMax)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatPendWriteReqCur)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatTelesPerSec)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatBytesPerSec)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatBytesPerSec)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatTelesPerSec)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatConnEstablished)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfBlocks)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfDevices)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtStatNoOfDevices)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatConnEstablished)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lblStatNoOfBlocks)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.separator4)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.separator5)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
