namespace Userinterface
{
    partial class FormWait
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
            this.lblWaitMessage = new Telerik.WinControls.UI.RadLabel();
            this.progressBarWait = new System.Windows.Forms.ProgressBar();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblWaitMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWaitMessage
            // 
            this.lblWaitMessage.AutoSize = false;
            this.lblWaitMessage.Font = new System.Drawing.Font("Arial", 9F);
            this.lblWaitMessage.Location = new System.Drawing.Point(12, 12);
            this.lblWaitMessage.Name = "lblWaitMessage";
            this.lblWaitMessage.Size = new System.Drawing.Size(356, 44);
            this.lblWaitMessage.TabIndex = 0;
            // 
            // progressBarWait
            // 
            this.progressBarWait.Location = new System.Drawing.Point(12, 62);
            this.progressBarWait.MarqueeAnimationSpeed = 30;
            this.progressBarWait.Name = "progressBarWait";
            this.progressBarWait.Size = new System.Drawing.Size(356, 18);
            this.progressBarWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarWait.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F);
            this.btnOK.Location = new System.Drawing.Point(154, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 122);
            this.ControlBox = false;
            this.Controls.Add(this.lblWaitMessage);
            this.Controls.Add(this.progressBarWait);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "VELRIRO";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.lblWaitMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblWaitMessage;
        private System.Windows.Forms.ProgressBar progressBarWait;
        private Telerik.WinControls.UI.RadButton btnOK;
    }
}
