/*
 * Drives the Options, About and long text editor windows from the main menu. Options must take
 * effect on the open window and also persist, which the test checks by restarting and starting a
 * new main window. The other two tests read what their windows show.
 */
namespace PhoenixCards.Tests
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PhoenixDLL.Class;
    using Xunit;
    using static Ui;

    public class OptionTests
    {
        [Fact]
        public void OptionsHideATabForGoodAndResizeTheToolbar()
        {
            Run( () =>
            {
                var _Main = Start();
                Expect( _f =>
                {
                    Get<CheckBox>( _f, "Onglet Historique de prescriptions" ).Checked = false;
                    Get<NumericUpDown>( _f, "Taille des icônes" ).Value = 40;
                    Get<TextBox>( _f, "Symbole monétaire" ).Text = "$";
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsMenu_Options" );
                // With the history tab unchecked, only the medical card and photo tabs remain, and
                // the 40 icon size becomes the toolbar's image scaling.
                Assert.Equal( new[] { "Fiche Médicale", "Photos" }, Tabs( _Main ) );
                Assert.Equal( new Size( 40, 40 ), Field<ToolStrip>( _Main, "ts_Menu" ).ImageScalingSize );
                // A new main window after Restart must still hide the tab and keep "$", so both
                // come from stored options.
                Restart( _Main );
                _Main = Start();
                Assert.Equal( new[] { "Fiche Médicale", "Photos" }, Tabs( _Main ) );
                Assert.Equal( "$", Options.Instance.MoneySign );
                Expect( _f =>
                {
                    Get<CheckBox>( _f, "Onglet Historique de prescriptions" ).Checked = true;
                    Get<CheckBox>( _f, "Onglet Fiche médicale" ).Checked = false;
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsMenu_Options" );
                // The history tab returns ahead of Photos, while unchecking the medical card tab
                // removes that tab.
                Assert.Equal( new[] { "Historique de prescriptions", "Photos" }, Tabs( _Main ) );
            } );
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            Run( () =>
            {
                var _Main = Start();
                Expect( _f =>
                {
                    Assert.Contains( "Phoenix - Pata", string.Join( " ", Controls( _f ).Select( _c => _c.Text ) ) );
                    Assert.Contains( "Version " + typeof( Program ).Assembly.GetName().Version, string.Join( " ", Controls( _f ).Select( _c => _c.Text ) ) );
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsMenu_About" );
            } );
        }

        [Fact]
        public void LongTextEditorGivesTheTextAndTheChosenFont()
        {
            Run( () =>
            {
                var _Main = Start();
                // Three handlers: the editor, the font window that its Police... button opens, and
                // the message box shown after the editor's OK with the text and a font of size 20.
                Expect( _f =>
                {
                    Controls( _f ).OfType<TextBox>().Single().Text = "Un long texte";
                    Button( _f, "Police..." ).PerformClick();
                    Button( _f, "OK" ).PerformClick();
                }, _Fonts =>
                {
                    // The size list is taken as the first list box offering "20".
                    var _Sizes = Controls( _Fonts ).OfType<ListBox>().First( _l => _l.Items.Contains( "20" ) );
                    _Sizes.SelectedItem = "20";
                    Button( _Fonts, "OK" ).PerformClick();
                }, Box( "OK", "Txt: Un long texte\r\nFont: [Font: Name=", "Size=20" ) );
                Click( _Main, "tsMenu_LongTextEditor" );
            } );
        }

        private static string[] Tabs( GUI.fr_Main main )
        {
            return Field<TabControl>( main, "tc_General" ).TabPages.Cast<TabPage>().Select( _t => _t.Text ).ToArray();
        }
    }
}
