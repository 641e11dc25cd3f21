/*
 * A dialog that hides its cancel button and shows one centred label: the program's name and the
 * version number of the assembly that holds fr_About.
 */
namespace PhoenixCards.GUI
{
    using System.Windows.Forms;

    /// <summary>
    ///     The program's name and version.
    /// </summary>
    public class fr_About : PhoenixDLL.GUI.fr_Dialog
    {
        public fr_About()
        {
            this.Text = "A propos...";
            this.btn_Cancel.Visible = false;
            this.AddField( "", new Label
            {
                Text = "Phoenix - Pata\r\nFiches des patients\r\nVersion " + typeof( fr_About ).Assembly.GetName().Version,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            } );
        }
    }
}
