/*
 * Builds a splash window that shows one resource picture stretched to fill the whole client area,
 * and places the window in the middle of the screen.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace JalvaDex
{
    public partial class CFormSplash : ShapedForm
    {
        public CFormSplash()
        {
            InitializeComponent();

            PictureBox pictureBox = new System.Windows.Forms.PictureBox();

            pictureBox.Image = Userinterface.Properties.Resources.SplashPicture_SOLNENIA;
            pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox.Dock = DockStyle.Fill;
            Controls.Add(pictureBox);
            
            // Set in the constructor, before the form is shown, so the first display is centered.
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
