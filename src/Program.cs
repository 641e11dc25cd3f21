namespace PhoenixCards
{
    using System;
    using System.Windows.Forms;
    using PhoenixCards.GUI;
    using PhoenixDLL.Class;

    public static class Program
    {
        /// <summary>
        ///     Opens the MDI parent whose menu bar takes fr_Main's menus, and fr_Main maximized in
        ///     it with the appointments set that fr_Today fills. Closing fr_Main ends the program.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( CreateParent() );
            Options.Instance.Save();
        }

        public static Form CreateParent()
        {
            var _Parent = new Form { IsMdiContainer = true, Text = "Phoenix", MainMenuStrip = new MenuStrip(), Size = new System.Drawing.Size( 900, 650 ) };
            _Parent.Controls.Add( _Parent.MainMenuStrip );
            var _Main = new fr_Main { MdiParent = _Parent, WindowState = FormWindowState.Maximized, MeetingSet = new MeetingSet() };
            _Main.FormClosed += ( _s, _e ) => _Parent.Close();
            _Parent.Shown += ( _s, _e ) => _Main.Show();
            return _Parent;
        }
    }
}
