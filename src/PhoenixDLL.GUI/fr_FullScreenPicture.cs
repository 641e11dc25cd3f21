/*
 * A borderless, maximized black form shows one image zoomed to fit while keeping its proportions,
 * and it closes on a click on the picture or on Escape.
 */
namespace PhoenixDLL.GUI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///     A picture on the whole screen; a click or Escape closes it.
    /// </summary>
    public class fr_FullScreenPicture : Form
    {
        private readonly PictureBox pb_Picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public fr_FullScreenPicture()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;
            this.BackColor = Color.Black;
            this.ShowInTaskbar = false;
            // KeyPreview lets the form's KeyDown see Escape even while the picture box has focus.
            this.KeyPreview = true;
            this.Controls.Add( this.pb_Picture );
            this.pb_Picture.Click += ( _s, _e ) => this.Close();
            this.KeyDown += ( _s, _e ) =>
            {
                if ( _e.KeyCode == Keys.Escape )
                {
                    this.Close();
                }
            };
        }

        public Image Image
        {
            get
            {
                return this.pb_Picture.Image;
            }
            set
            {
                this.pb_Picture.Image = value;
            }
        }
    }
}
