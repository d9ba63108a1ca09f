using ICSForms;
using ICSUserinterface;
using System.Windows.Forms;

namespace JalvaDex
{
    partial class CHFBUserControlDrvStat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBUserControlDrvStat));
            this.txtStatIndications = new Telerik.WinControls.UI.RadTextBox();
            this.lblStatIndications = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStatIndications
            // 
            resources.ApplyResources(this.txtStatIndications, "txtStatIndications");
            this.txtStatIndications.Name = "txtStatIndications";
            this.txtStatIndications.ReadOnly = true;
            // 
            // lblStatIndications
            // 
            resources.ApplyResources(this.lblStatIndications, "lblStatIndications");
            this.lblStatIndications.Name = "lblStatIndications";
            // 
            // CHFBUserControlDrvStat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStatIndications);
            this.Controls.Add(this.lblStatIndications);
            this.Name = "CHFBUserControlDrvStat";
            this.Controls.SetChildIndex(this.lblStatIndications, 0);
            this.Controls.SetChildIndex(this.txtStatIndications, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtStatIndications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatIndications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadTextBox txtStatIndications;
        private Telerik.WinControls.UI.RadLabel lblStatIndications;
    }
}
