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
    /// Data block statistics panel for FDL blocks; it shows only the base panel's counters.
    /// </summary>
    public class CHFBUserControlDataBlockStat_FDL : CICSUserControlDataBlockStat_Phys
    {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CHFBUserControlDataBlockStat_FDL() :
			base()
		{
  			// InitializeComponent renames the control and fixes its size to 879 by 300 at 6 by 13
  			// font scaling.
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

        /// <summary>
        /// Methode Dispose() muss überschrieben werden, um manuel erstellte Designervariablen freizugeben.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null unless the designer adds non-visual components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must run last so that the inherited controls are released after this
            // level's components.
            base.Dispose(disposing);
        }

		#region Vom Komponenten-Designer generierter Code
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
