/*
 * These tests cover startup and the toolbar settings. Restart closes the program, saves Options
 * and drops its cached instance, so the next Start reads the settings back from the options file
 * as a fresh launch would.
 */
namespace PhoenixCards.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using PhoenixDLL.Class;
    using Xunit;
    using static Ui;

    public class StartTests
    {
        [Fact]
        public void StartShowsTheCardWindowMaximizedInItsParentWithTheMergedMenus()
        {
            Run( () =>
            {
                var _Main = Start();
                Assert.Equal( "Phoenix - Pata", _Main.Text );
                Assert.Equal( FormWindowState.Maximized, _Main.WindowState );
                // Only available items are kept. Ampersands are removed and texts that are null or
                // empty are dropped.
                var _Menus = _Main.MdiParent.MainMenuStrip.Items.Cast<ToolStripItem>().Where( _i => _i.Available ).Select( _i => ( _i.Text ?? "" ).Replace( "&", "" ) );
                Assert.Equal( new[] { "Fichier", "Format", "Gestion", "Aide" }, _Menus.Where( _m => _m != "" ).ToArray() );
                Assert.True( Field<ToolStrip>( _Main, "ts_Menu" ).Visible );
                // No patient is open yet, so the panel shows a prompt to select one.
                Assert.Equal( "Séléctionnez un patient!", Field<Label>( _Main, "lbl_WaitMessage" ).Text );
            } );
        }
    
        [Fact]
        public void HiddenToolbarStaysHiddenAfterARestart()
        {
            Run( () =>
            {
                var _Main = Start();
                // This menu item switches the toolbar's visibility; its check mark follows the
                // state.
                Click( _Main, "tsMenu_SeekCancel" );
                Assert.False( Field<ToolStrip>( _Main, "ts_Menu" ).Visible );
                Restart( _Main );
                _Main = Start();
                Assert.False( Field<ToolStrip>( _Main, "ts_Menu" ).Visible );
                Assert.False( Field<ToolStripMenuItem>( _Main, "tsMenu_SeekCancel" ).Checked );
                Click( _Main, "tsMenu_SeekCancel" );
                Assert.True( Field<ToolStrip>( _Main, "ts_Menu" ).Visible );
            } );
        }

        [Fact]
        public void MovedToolbarPlaceIsKeptForTheNextStart()
        {
            Run( () =>
            {
                var _Main = Start();
                var _Place = new System.Drawing.Point( 60, 0 );
                Field<ToolStrip>( _Main, "ts_Menu" ).Location = _Place;
                Restart( _Main );
                // The location saved at close is what the reloaded Options hold.
                Assert.Equal( _Place, Options.Instance.PataMenu.SeekCancelLocation );
            } );
        }
    }
}
