/*
 * A dialog that edits a text in one multiline box, with a button that opens a font dialog and
 * applies the chosen font to the box itself, so the text shows in that font. SelectedText and
 * SelectedFont stay null until Accept copies the box's text and font into them.
 */
namespace Components.TypeEditors.GUI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    ///     Edits a text and its font.
    /// </summary>
    public class fr_LongTextEditor : PhoenixDLL.GUI.fr_Dialog
    {
        private readonly TextBox tb_Text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };

        public fr_LongTextEditor()
        {
            this.Text = "Éditeur de texte";
            this.AddField( "", this.tb_Text );
            this.AddButton( "Police...", ( _s, _e ) =>
            {
                // The font dialog opens on the box's current font; leaving it with Cancel keeps
                // that font.
                using ( var _Dialog = new FontDialog { Font = this.tb_Text.Font } )
                {
                    if ( _Dialog.ShowDialog() == DialogResult.OK )
                    {
                        this.tb_Text.Font = _Dialog.Font;
                    }
                }
            } );
        }

        public string SelectedText { get; private set; }

        public Font SelectedFont { get; private set; }

        protected override bool Accept()
        {
            this.SelectedText = this.tb_Text.Text;
            this.SelectedFont = this.tb_Text.Font;
            return true;
        }
    }
}
