using IxroTra;
using ICSForms;
using ICSUserinterface;
using ICSUserinterface.BaseForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
using Telerik.WinControls.UI;
using System.ComponentModel;
using System.Windows.Forms;


namespace JalvaDex
{
    

    partial class CHFBFormDrvConfig
    {
        #region Members

        CHFBUserControlDrvStat userControlDrvStat;

        private System.ComponentModel.IContainer components = null;

        #endregion Members

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region private methods
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userControlDrvStat = new JalvaDex.CHFBUserControlDrvStat();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsRunningAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramPathAndName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfigName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuntimeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).BeginInit();
            this.collapsiblePanelStatistics.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntegrityLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).BeginInit();
            this.gbStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageViewStat)).BeginInit();
            this.pageViewStat.SuspendLayout();
            this.pageViewPageStat1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // collapsiblePanelStatistics
            // 
            this.collapsiblePanelStatistics.PanelContainer.Location = new System.Drawing.Point(1, 1);
            this.collapsiblePanelStatistics.PanelContainer.Size = new System.Drawing.Size(788, 0);
            this.pageViewStat.Size = new System.Drawing.Size(788, 0);
            // 
            // pageViewPageStat1
            // 
            this.pageViewPageStat1.Controls.Add(this.userControlDrvStat);
            this.pageViewPageStat1.ItemSize = new System.Drawing.SizeF(152F, 27F);
            this.pageViewPageStat1.Size = new System.Drawing.Size(767, 0);
            // 
            // pnlBase
            // 
            this.pnlBase.Size = new System.Drawing.Size(1013, 733);
            // 
            // userControlDrvStat
            // 
            this.userControlDrvStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlDrvStat.Location = new System.Drawing.Point(0, 0);
            this.userControlDrvStat.Name = "userControlDrvStat";
            this.userControlDrvStat.Size = new System.Drawing.Size(767, 0);
            this.userControlDrvStat.TabIndex = 0;
            // 
            // CHFBFormDrvConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 733);
            this.Name = "CHFBFormDrvConfig";
            this.RootElement.ApplyShapeToControl = true;
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsRunningAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramPathAndName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfigName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuntimeInfo)).EndInit();
            this.collapsiblePanelStatistics.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntegrityLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatistics)).EndInit();
            this.gbStatistics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageViewStat)).EndInit();
            this.pageViewStat.ResumeLayout(false);
            this.pageViewPageStat1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #endregion Private Methods
    }
}
