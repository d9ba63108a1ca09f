using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IxroTra;

namespace Userinterface
{
    /// <summary>
    /// Base of the options pages (paths, advanced, logging). A page reads the driver's option
    /// values in its Initialize, validates every change at once through the driver object and
    /// calls SetDirty for an accepted one. The Save button, created here, is enabled only while
    /// the page holds changes, and its click writes the option values back to the driver.
    /// </summary>
    public partial class FormOptionsBase : RadForm
    {
        // main form, gives access to the help provider and the driver's error texts
        protected RadFormMain parent = null;
        // reference to error logging
        protected CErrorLogger logger = null;
        // the driver object whose options the page shows
        protected CHFBDrv velriRo = null;
        // VelriRo error messages
        protected string velriroErrorMsg = string.Empty;
        // While true, the pages' change handlers neither validate nor set the dirty state.
        protected bool initialization = false;
        // true while the page holds changes that are not yet saved
        private bool dirty = false;

        #region Constructors
        public FormOptionsBase(RadFormMain parent, CErrorLogger logger, CHFBDrv velriRo)
        {
            this.parent = parent;
            this.logger = logger;
            this.velriRo = velriRo;
            InitializeComponent();
        }
        #endregion Constructors

        /// <summary>
        /// Called by the pages before they fill their controls: the page starts clean, so Save is
        /// disabled until the first accepted change.
        /// </summary>
        public virtual void Initialize()
        {
            this.dirty = false;
            this.btnSave.Enabled = false;
        }

        /// <summary>
        /// Marks the page as holding changes; Save becomes available.
        /// </summary>
        protected void SetDirty()
        {
            this.dirty = true;
            this.btnSave.Enabled = true;
        }

        /// <summary>
        /// Places the Save button centred 4 px below the page's last group box.
        /// </summary>
        protected void SetSaveButtonPosition(RadGroupBox groupBox)
        {
            this.btnSave.Location = new System.Drawing.Point(groupBox.Left + (groupBox.Width - this.btnSave.Width) / 2,
                                                             groupBox.Top + groupBox.Height + 4);
        }

        /// <summary>
        /// The accepted values already sit in the driver object (ValidatePropertyValue set them);
        /// SetOptionValues makes the driver write all option values back. The page stays dirty if
        /// the driver reports an error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.dirty)
            {
                this.velriRo.SetOptionValues(string.Empty);

                if (this.velriRo.Last_COM_HResult == 0)
                {
                    this.dirty = false;
                    this.btnSave.Enabled = false;
                }
                else
                {
                    this.velriroErrorMsg = this.parent.GetVelriRoErrorMessage(this.velriRo.Last_COM_HResult);
                    RadMessageBox.Show(this, this.velriroErrorMsg, "VELRIRO reports the following error:", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }
    }
}
