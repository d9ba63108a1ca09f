using System.ComponentModel;
using System.Windows.Forms;

using ICSForms;

using ICSDrvClassLibrary;

using ICSErrorLogger;

using ICSUserinterface.DataBlockForms;
using ICSUserinterface.CICSDrvThreadMsgQueueRequests;
using IxroTra;

namespace JalvaDex.DatablockForms
{
    /// <summary>
    /// Data block statistics panel for fieldbus blocks; it shows only the base panel's counters and
    /// adds no fields.
    /// </summary>
    public class CHFBUserControlDataBlockStat_Fieldbus : CICSUserControlDataBlockStat_Phys
    {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CHFBUserControlDataBlockStat_Fieldbus() :
			base()
		{
  			// InitializeComponent names the control after the base panel and fixes its size to 879
  			// by 300.
  			InitializeComponent();
		}

		/// <summary> 
		/// Die zentrale Funktion zum Anzeigen der Statistikdaten
		/// </summary>
		public override void ProcessStatisticsObject(CICSDrvObjectBase icsDrvObject, COnlineRequest.EOnlineRequestType requestType)
		{
            // Call base implementation
			base.ProcessStatisticsObject(icsDrvObject, requestType);
		}
		#region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Methode Dispose() muss überschrieben werden, um manuel erstellte Designervariablen freizugeben.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components is only created by the designer, so a null check is needed before
            // disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose releases the inherited statistics controls and must run on both the
            // disposing and the finalizer path.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung -- 
        /// der Inhalt der Methode darf nicht mit dem Code-Editor bearbeitet werden
        /// </summary>
        private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ICSUserControlDataBlockStat_Phys
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ICSUserControlDataBlockStat_Phys";
			this.Size = new System.Drawing.Size(879, 300);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
