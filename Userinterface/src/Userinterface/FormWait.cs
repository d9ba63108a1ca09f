using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Userinterface
{
    /// <summary>
    /// Wait box shown while VelriRo is busy or waits for the user. RadFormMain runs it with
    /// ShowDialog on a thread of its own and finds it again by its Name "FormWait" in
    /// Application.OpenForms, so the message text is set and the form is closed from other
    /// threads: WaitMessageText marshals itself onto the form's thread, Close goes through
    /// Invoke.
    /// </summary>
    public partial class FormWait : RadForm
    {
        // main form the box is centred on
        private RadFormMain parent = null;
        // the message on display, kept apart from the label so it can be read from any thread
        private volatile string waitMessageText = string.Empty;

        #region Constructors
        /// <summary>
        /// showWaitBar shows the running wait bar (VelriRo is working), showButton the OK button
        /// that closes the box (VelriRo waits for the user to confirm).
        /// </summary>
        public FormWait(RadFormMain parent, string text, bool showWaitBar, bool showButton)
        {
            InitializeComponent();

            this.parent = parent;
            this.WaitMessageText = text;
            this.progressBarWait.Visible = showWaitBar;
            this.btnOK.Visible = showButton;

            // Bounds is read without touching the main form's window, so this is safe on the
            // wait box's own thread.
            if (this.parent != null)
            {
                Rectangle parentBounds = this.parent.Bounds;
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(parentBounds.Left + (parentBounds.Width - this.Width) / 2,
                                          parentBounds.Top + (parentBounds.Height - this.Height) / 2);
            }
        }
        #endregion Constructors

        /// <summary>
        /// The text on display. Setting it from a thread other than the box's own updates the
        /// label through Invoke.
        /// </summary>
        public string WaitMessageText
        {
            get
            {
                return this.waitMessageText;
            }
            set
            {
                this.waitMessageText = value;
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => this.lblWaitMessage.Text = value));
                }
                else
                {
                    this.lblWaitMessage.Text = value;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
