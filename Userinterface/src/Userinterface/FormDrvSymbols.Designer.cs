namespace Userinterface
{
    partial class FormDrvSymbols
    {
        
        private System.ComponentModel.IContainer components = null;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        
        private void InitializeComponent()
        {
            this.userControlDrvSymbols = new Userinterface.UserControlDrvSymbols();
            this.BasePanel.BeginInit();
            this.BasePanel.SuspendLayout();
            this.BeginInit();
            this.SuspendLayout();
            // 
            // BasePanel
            // 
            this.BasePanel.Controls.Add(this.userControlDrvSymbols);
            this.BasePanel.Size = new System.Drawing.Size(1026, 560);
            // 
            // userControlDrvSymbols
            // 
            this.userControlDrvSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlDrvSymbols.Location = new System.Drawing.Point(0, 0);
            this.userControlDrvSymbols.Name = "userControlDrvSymbols";
            this.userControlDrvSymbols.Size = new System.Drawing.Size(1026, 560);
            this.userControlDrvSymbols.TabIndex = 3;
            // 
            // FormDrvSymbols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 560);
            this.ControlBox = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FormDrvSymbols";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FormDrvSymbols";
            this.BasePanel.EndInit();
            this.BasePanel.ResumeLayout(false);
            this.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControlDrvSymbols userControlDrvSymbols;
    }
}
