/*
 * Shows statistics for one FMS data block by extending the physical data-block statistics control
 * with an indication count and a last-indication time. The constructor builds the layout: it
 * re-applies resources to the inherited error, retry and timeout controls and adds the two new
 * label and text box pairs. AddHelpControls links the new controls to help topics.
 * ProcessStatisticsObject lets the base fill the shared fields first and then fills the new boxes
 * for single-block requests.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ICSForms;

using ICSDrvClassLibrary;

using ICSErrorLogger;

using ICSUserinterface.DataBlockForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
using Telerik.WinControls.UI;
using IxroTra;

namespace JalvaDex.DatablockForms
{
    public class CHFBUserControlDataBlockStat_FMS : CICSUserControlDataBlockStat_Phys
    {
        #region GUI: ohne Wizard

        /// <summary>
        /// Label and read-only text box for the indication count; the pair below holds the last
        /// indication time.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel lblStatIndications;
        private Telerik.WinControls.UI.RadTextBox txtStatIndications;

        private Telerik.WinControls.UI.RadTextBox txtStatLastIndTime;
        private Telerik.WinControls.UI.RadLabel lblStatLastIndTime;

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>						
        /// Konstruktor
        /// </summary>
        public CHFBUserControlDataBlockStat_FMS()
            :
            base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Add HelpProvider and assign File and Topic Postfix
        /// </summary>
        /// <param name="topicPostfix"></param>
        public override void AddHelpControls(string topicPostfix)
        {
            // The base registers help for the inherited controls first, so this override only adds
            // the four FMS controls.
            base.AddHelpControls(topicPostfix);

            // With topicPostfix "FMS" the topic becomes "Data_Block_Statistics_FMS".
            string strTopic = "Data_Block_Statistics_" + topicPostfix;
            // Each label shares the key of its text box, so both lead to the same help entry.
            Dictionary<Control, string> dictHlp = new Dictionary<Control, string>() { 
                     {this.txtStatIndications, "INDICATIONS"}
                    ,{this.lblStatIndications, "INDICATIONS"}
                    ,{this.txtStatLastIndTime, "LAST_INDICATION"}
                    ,{this.lblStatLastIndTime, "LAST_INDICATION"} };
            CHelpHandler.AddHelpControls(strTopic, dictHlp);

        }

        // ***************************************************************************** 
        // ***************************************************************************** 
        // hier Statistik für FMS DB
        // ***************************************************************************** 
        // ***************************************************************************** 
        /// <summary> 
        /// Die zentrale Funktion zum Anzeigen der Statistikdaten
        /// </summary>
        public override void ProcessStatisticsObject(CICSDrvObjectBase solneniaDBObject, COnlineRequest.EOnlineRequestType requestType)
        {
            // The base fills the common fields for every request type before the FMS-specific part
            // runs.
            base.ProcessStatisticsObject(solneniaDBObject, requestType);

            // Only a single-block request fills the indication values; for any other type the two
            // boxes keep their previous text.
            if (requestType == COnlineRequest.EOnlineRequestType.SINGLE_BLOCK)
            {
                // For single-block requests the object is expected to be a
                // CHFBDataBlock_FMS_CIF_50, since the as-cast yields null for any other type and
                // the member access then throws.
                this.txtStatIndications.Text = (solneniaDBObject as CHFBDataBlock_FMS_CIF_50).MsgIndicationCount.ToString();
                this.txtStatLastIndTime.Text = (solneniaDBObject as CHFBDataBlock_FMS_CIF_50).LastIndicationTime;

            }
        }

        /// <summary>
        /// Methode Dispose() muss überschrieben werden, um manuel erstellte Designervariablen freizugeben.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is set, so the base class can release
            // its own resources.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung -- 
        /// der Inhalt der Methode darf nicht mit dem Code-Editor bearbeitet werden
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBUserControlDataBlockStat_FMS));
            this.lblStatIndications = new Telerik.WinControls.UI.RadLabel();
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.txtStatLastIndTime = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatLastIndTime = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastIndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastIndTime)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStatLastErrorTime
            // 
            resources.ApplyResources(this.txtStatLastErrorTime, "txtStatLastErrorTime");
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
            // lblStatLastErrorTime
            // 
            resources.ApplyResources(this.lblStatLastErrorTime, "lblStatLastErrorTime");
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
            // txtStatLastErrorCode
            // 
            resources.ApplyResources(this.txtStatLastErrorCode, "txtStatLastErrorCode");
            // 
            // txtStatLastErrorText
            // 
            resources.ApplyResources(this.txtStatLastErrorText, "txtStatLastErrorText");
            // 
            // txtStatLastErrorClass
            // 
            resources.ApplyResources(this.txtStatLastErrorClass, "txtStatLastErrorClass");
            // 
            // lblStatLastErrorCode
            // 
            resources.ApplyResources(this.lblStatLastErrorCode, "lblStatLastErrorCode");
            // 
            // lblStatLastErrorClass
            // 
            resources.ApplyResources(this.lblStatLastErrorClass, "lblStatLastErrorClass");
            // 
            // lblStatLastErrorText
            // 
            resources.ApplyResources(this.lblStatLastErrorText, "lblStatLastErrorText");
            // 
            // lblStatLastError
            // 
            resources.ApplyResources(this.lblStatLastError, "lblStatLastError");
            // 
            // separator7
            // 
            resources.ApplyResources(this.separator7, "separator7");
            // 
            // lblStatStatus
            // 
            resources.ApplyResources(this.lblStatStatus, "lblStatStatus");
            // 
            // separator6
            // 
            resources.ApplyResources(this.separator6, "separator6");
            // 
            // separator5
            // 
            resources.ApplyResources(this.separator5, "separator5");
            // 
            // separator4
            // 
            resources.ApplyResources(this.separator4, "separator4");
            // 
            // lblStatIndications
            // 
            resources.ApplyResources(this.lblStatIndications, "lblStatIndications");
            this.lblStatIndications.Name = "lblStatIndications";
            // 
            // txtStatIndications
            // 
            resources.ApplyResources(this.txtStatIndications, "txtStatIndications");
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.ReadOnly = true;
            // 
            // txtStatLastIndTime
            // 
            resources.ApplyResources(this.txtStatLastIndTime, "txtStatLastIndTime");
            this.txtStatLastIndTime.Name = "txtStatLastIndTime";
            this.txtStatLastIndTime.ReadOnly = true;
            // 
            // lblStatLastIndTime
            // 
            resources.ApplyResources(this.lblStatLastIndTime, "lblStatLastIndTime");
            this.lblStatLastIndTime.Name = "lblStatLastIndTime";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStatLastIndTime);
            this.Controls.Add(this.lblStatLastIndTime);
            this.Controls.Add(this.txtStatIndications);
            this.Controls.Add(this.lblStatIndications);
            this.Name = "CHFBUserControlDataBlockStat_FMS";
            this.Controls.SetChildIndex(this.separator4, 0);
            this.Controls.SetChildIndex(this.separator5, 0);
            this.Controls.SetChildIndex(this.separator6, 0);
            this.Controls.SetChildIndex(this.lblStatStatus, 0);
            this.Controls.SetChildIndex(this.separator7, 0);
            this.Controls.SetChildIndex(this.lblStatLastError, 0);
            this.Controls.SetChildIndex(this.lblStatLastErrorText, 0);
            this.Controls.SetChildIndex(this.lblStatLastErrorClass, 0);
            this.Controls.SetChildIndex(this.lblStatLastErrorCode, 0);
            this.Controls.SetChildIndex(this.txtStatLastErrorClass, 0);
            this.Controls.SetChildIndex(this.txtStatLastErrorText, 0);
            this.Controls.SetChildIndex(this.txtStatLastErrorCode, 0);
            this.Controls.SetChildIndex(this.lblStatTimeouts, 0);
            this.Controls.SetChildIndex(this.lblStatRetries, 0);
            this.Controls.SetChildIndex(this.lblStatErrors, 0);
            this.Controls.SetChildIndex(this.lblStatLastErrorTime, 0);
            this.Controls.SetChildIndex(this.txtStatTimeouts, 0);
            this.Controls.SetChildIndex(this.txtStatRetries, 0);
            this.Controls.SetChildIndex(this.txtStatErrors, 0);
            this.Controls.SetChildIndex(this.txtStatLastErrorTime, 0);
            this.Controls.SetChildIndex(this.lblStatIndications, 0);
            this.Controls.SetChildIndex(this.txtStatIndications, 0);
            this.Controls.SetChildIndex(this.lblStatLastIndTime, 0);
            this.Controls.SetChildIndex(this.txtStatLastIndTime, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastErrorClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastErrorText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatLastIndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatLastIndTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
