/*
 * A dialog edits the shared Options.Instance: the database path, the money sign, the menu icon
 * size and the visibility of three tabs. Each control is filled from the current options when the
 * dialog is built. Accept writes every value back and calls Apply, so nothing in Options changes
 * before OK.
 */
namespace PhoenixDLL.GUI
{
    using System.Drawing;
    using System.Windows.Forms;
    using PhoenixDLL.Class;

    /// <summary>
    ///     Edits the options; OK keeps them and tells the windows.
    /// </summary>
    public class fr_Options : fr_Dialog
    {
        private readonly TextBox tb_Path;

        private readonly TextBox tb_MoneySign;

        private readonly NumericUpDown nud_ImageSize;

        /// <summary>
        /// There is one check box per tab; box i maps to PataMenu.TabsVisible[i], in the order of
        /// the labels below.
        /// </summary>
        private readonly CheckBox[] cb_Tabs;

        public fr_Options()
        {
            var _Options = Options.Instance;
            this.Text = "Options";
            this.tb_Path = this.AddField( "Base de données", new TextBox { Text = _Options.Path } );
            this.tb_MoneySign = this.AddField( "Symbole monétaire", new TextBox { Text = _Options.MoneySign } );
            // The current height seeds the value, which must lie between 8 and 128, or setting
            // Value throws.
            this.nud_ImageSize = this.AddField( "Taille des icônes", new NumericUpDown { Minimum = 8, Maximum = 128, Value = _Options.MenuImageScalingSize.Height } );
            string[] _Tabs = { "Onglet Fiche médicale", "Onglet Historique de prescriptions", "Onglet Photos" };
            this.cb_Tabs = new CheckBox[ _Tabs.Length ];
            for ( int _i = 0; _i < _Tabs.Length; _i++ )
            {
                this.cb_Tabs[ _i ] = this.AddField( _Tabs[ _i ], new CheckBox { Checked = _Options.PataMenu.TabsVisible[ _i ] } );
            }

            // The file dialog opens at the current path, and the chosen file is written into the
            // path box only when that dialog ends with OK.
            this.AddButton( "Parcourir...", ( _s, _e ) =>
            {
                using ( var _Dialog = new OpenFileDialog { FileName = this.tb_Path.Text } )
                {
                    if ( _Dialog.ShowDialog() == DialogResult.OK )
                    {
                        this.tb_Path.Text = _Dialog.FileName;
                    }
                }
            } );
        }

        protected override bool Accept()
        {
            var _Options = Options.Instance;
            _Options.Path = this.tb_Path.Text;
            _Options.MoneySign = this.tb_MoneySign.Text;
            // The single number sets both width and height; for example, 24 gives 24 by 24.
            _Options.MenuImageScalingSize = new Size( ( int )this.nud_ImageSize.Value, ( int )this.nud_ImageSize.Value );
            for ( int _i = 0; _i < this.cb_Tabs.Length; _i++ )
            {
                _Options.PataMenu.TabsVisible[ _i ] = this.cb_Tabs[ _i ].Checked;
            }

            _Options.Apply();
            return true;
        }
    }
}
