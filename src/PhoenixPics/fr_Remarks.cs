/*
 * A dialog shows a photo above a multiline remark box and returns the typed text as Remark when OK
 * is pressed. Both rows stretch, because the unlabelled picture and the multiline box each get a
 * percent row.
 */
namespace PhoenixPics
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///     Shows a photo and asks its remark.
    /// </summary>
    public class fr_Remarks : PhoenixDLL.GUI.fr_Dialog
    {
        private readonly PictureBox pb_Picture = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };

        private readonly TextBox tb_Remark = new TextBox { Multiline = true, Height = 60 };

        public fr_Remarks()
        {
            this.Text = "Remarque sur la photo";
            this.ClientSize = new Size( 400, 360 );
            this.AddField( "", this.pb_Picture );
            this.AddField( "Remarque", this.tb_Remark );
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

        /// <summary>
        ///     The remark given with OK; empty otherwise.
        /// </summary>
        public string Remark { get; private set; } = "";

        protected override bool Accept()
        {
            // Until OK succeeds, Remark keeps its empty default.
            this.Remark = this.tb_Remark.Text;
            return true;
        }
    }
}
