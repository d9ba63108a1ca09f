using IxroTra;
using ICSUserinterface;
using ICSErrorLogger;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using System.Windows.Forms;

namespace JalvaDex
{
    partial class CHFBFormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHFBFormMain));
            ((System.ComponentModel.ISupportInitialize)(this.dock)).BeginInit();
            this.dock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarBackstageView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dock
            // 
            this.dock.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.dock, "dock");
            // 
            // buttonElementRibbonActionDriverConnected
            // 
            this.buttonElementRibbonActionDriverConnected.AccessibleDescription = "XXX";
            this.buttonElementRibbonActionDriverConnected.AccessibleName = "XXX";
            this.buttonElementRibbonActionDriverConnected.Bounds = new System.Drawing.Rectangle(0, 0, 28, 73);
            this.buttonElementRibbonActionDriverConnected.CanFocus = true;
            this.buttonElementRibbonActionDriverConnected.UseCompatibleTextRendering = true;
            // 
            // ribbonBarGroupDrvBackgroundProc
            // 
            this.ribbonBarGroupDrvBackgroundProc.AccessibleDescription = "{0} Background Process";
            this.ribbonBarGroupDrvBackgroundProc.AccessibleName = "{0} Background Process";
            this.ribbonBarGroupDrvBackgroundProc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
            this.ribbonBarGroupDrvBackgroundProc.Bounds = new System.Drawing.Rectangle(0, 0, 136, 98);
            this.ribbonBarGroupDrvBackgroundProc.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ribbonBarGroupDrvBackgroundProc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.ribbonBarGroupDrvBackgroundProc.MaxSize = new System.Drawing.Size(0, 100);
            this.ribbonBarGroupDrvBackgroundProc.MinSize = new System.Drawing.Size(20, 86);
            this.ribbonBarGroupDrvBackgroundProc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ribbonBarGroupDrvBackgroundProc.UseCompatibleTextRendering = true;
            // 
            // radRibbonBarGroup1
            // 
            this.ribbonBarGroupAux1.AccessibleDescription = "IFIX";
            this.ribbonBarGroupAux1.AccessibleName = "IFIX";
            this.ribbonBarGroupAux1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
            this.ribbonBarGroupAux1.Bounds = new System.Drawing.Rectangle(0, 0, 161, 94);
            this.ribbonBarGroupAux1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ribbonBarGroupAux1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            resources.ApplyResources(this.ribbonBarGroupAux1, "radRibbonBarGroup1");
            this.ribbonBarGroupAux1.MaxSize = new System.Drawing.Size(0, 100);
            this.ribbonBarGroupAux1.MinSize = new System.Drawing.Size(20, 86);
            this.ribbonBarGroupAux1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ribbonBarGroupAux1.UseCompatibleTextRendering = true;
            this.ribbonBarGroupAux1.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // radButtonElement1
            // 
            this.radButtonElement1.AccessibleDescription = "XXX";
            this.radButtonElement1.AccessibleName = "XXX";
            this.radButtonElement1.CanFocus = true;
            // 
            // CHFBFormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CHFBFormMain";
            this.RootElement.ApplyShapeToControl = true;
            ((System.ComponentModel.ISupportInitialize)(this.dock)).EndInit();
            this.dock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarBackstageView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
