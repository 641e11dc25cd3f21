/*
 * Tests run one at a time because they all share a single UI thread, static answer queues and the
 * process-wide Options. The static constructor starts an STA thread that runs each test posted by
 * Run, in order. A 40 ms timer on that thread calls Answer whenever messages are pumped, that is,
 * inside Pump or inside a modal dialog's loop. Answer takes the newest modal dialog not yet
 * answered and runs the next action queued by Expect on it. Each test starts in a new temporary
 * folder holding its own options file, log and SQLite database built from Phoenix.sql.
 */
[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace PhoenixCards.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Mono.Data.Sqlite;
    using PhoenixCards.GUI;
    using PhoenixDLL.Class;
    using PhoenixDLL.Class.Managers;
    using Xunit;

    /// <summary>
    ///     Runs the tests on one UI thread, against a new database and options file, and answers
    ///     the modal dialogs that a handler opens, in order, without waiting on a person.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Run adds work here from the test runner's thread, and the UI thread takes it off in
        /// order.
        /// </summary>
        private static readonly BlockingCollection<Action> vWork = new BlockingCollection<Action>();

        /// <summary>
        /// A plain queue is enough because Expect and Answer are both called on the UI thread in
        /// the code shown.
        /// </summary>
        private static readonly Queue<Action<Form>> vAnswers = new Queue<Action<Form>>();

        /// <summary>
        /// This holds dialogs that already got an answer, so a dialog still open while its answer
        /// runs is not answered a second time.
        /// </summary>
        private static readonly HashSet<Form> vAnswered = new HashSet<Form>();

        /// <summary>
        /// This holds descriptions of dialogs that nobody expected and of answers that threw; Run
        /// fails the test if it is not empty.
        /// </summary>
        private static readonly List<string> vUnexpected = new List<string>();

        static Ui()
        {
            var _Thread = new Thread( () =>
            {
                // A Windows Forms timer ticks only while this thread pumps messages, so it never
                // fires while the thread is waiting for work between tests.
                var _Timer = new System.Windows.Forms.Timer { Interval = 40 };
                _Timer.Tick += ( _s, _e ) => Answer();
                _Timer.Start();
                foreach ( var _Work in vWork.GetConsumingEnumerable() )
                {
                    _Work();
                }
            } );
            // Windows Forms and the common dialogs need a single-threaded apartment.
            _Thread.SetApartmentState( ApartmentState.STA );
            _Thread.IsBackground = true;
            _Thread.Start();
        }

        public static string Folder { get; private set; }

        /// <summary>
        ///     Runs the test on the UI thread with an empty database, then closes every window.
        /// </summary>
        public static void Run( Action test )
        {
            Exception _Error = null;
            using ( var _Done = new ManualResetEventSlim() )
            {
                vWork.Add( () =>
                {
                    try
                    {
                        NewDatabase();
                        test();
                        // Answers that were queued but never used also fail the test, for example
                        // when an expected dialog never appeared.
                        Assert.Empty( vUnexpected );
                        Assert.Empty( vAnswers );
                    }
                    catch ( Exception _Ex )
                    {
                        _Error = _Ex;
                    }
                    finally
                    {
                        // These are cleared in finally so that a failing test leaves no answers or
                        // windows behind for the next one.
                        vAnswers.Clear();
                        vUnexpected.Clear();
                        // The forms are copied to a list first because disposing a form removes it
                        // from OpenForms.
                        foreach ( var _Form in Application.OpenForms.Cast<Form>().ToList() )
                        {
                            _Form.Dispose();
                        }
                    }
                    _Done.Set();
                } );
                if ( !_Done.Wait( TimeSpan.FromSeconds( 40 ) ) )
                {
                    // A dialog nobody answers: close them all so that the next test can run.
                    foreach ( var _Form in Application.OpenForms.Cast<Form>().ToList() )
                    {
                        // This runs off the UI thread, so each cancel is posted to its form;
                        // setting DialogResult on a modal form closes it.
                        _Form.BeginInvoke( new Action( () => _Form.DialogResult = DialogResult.Cancel ) );
                    }

                    // Waiting once more lets the cleanup in finally run before the next test is
                    // posted.
                    _Done.Wait( TimeSpan.FromSeconds( 20 ) );
                    throw new TimeoutException( "test timed out" );
                }
            }

            if ( _Error != null )
            {
                // The original exception is kept as the inner exception.
                throw new Exception( _Error.Message, _Error );
            }
        }

        /// <summary>
        ///     The next modal dialogs are answered by these actions, in order.
        /// </summary>
        public static void Expect( params Action<Form>[] answers )
        {
            foreach ( var _Answer in answers )
            {
                vAnswers.Enqueue( _Answer );
            }
        }

        /// <summary>
        ///     Answers a message box by its button, after checking its text.
        /// </summary>
        public static Action<Form> Box( string button, params string[] contains )
        {
            return _Form =>
            {
                // The message can be read from the controls' texts or from a private msgbox_text
                // field; if that field is missing, Reflect gives null, which adds nothing.
                var _Text = string.Join( " ", Controls( _Form ).Select( _c => _c.Text ) ) + " " + Reflect( _Form, "msgbox_text" );
                Assert.All( contains, _c => Assert.Contains( _c, _Text ) );
                Button( _Form, button ).PerformClick();
            };
        }

        public static void Pump( int milliseconds = 100 )
        {
            // Messages are pumped at least once even when milliseconds is 0.
            var _End = DateTime.Now.AddMilliseconds( milliseconds );
            do
            {
                Application.DoEvents();
                Thread.Sleep( 5 );
            }
            while ( DateTime.Now < _End );
        }

        public static bool PumpUntil( Func<bool> condition )
        {
            // The condition is checked one last time after 20 seconds, so a result that becomes
            // true right at the limit still counts.
            var _End = DateTime.Now.AddSeconds( 20 );
            while ( !condition() && DateTime.Now < _End )
            {
                Pump( 20 );
            }

            return condition();
        }

        /// <summary>
        ///     Starts the program as Main does and gives its main window.
        /// </summary>
        public static fr_Main Start()
        {
            var _Parent = Program.CreateParent();
            _Parent.Show();
            // The parent shows the card window as its only MDI child, and the wait ends only once
            // that child is visible.
            Assert.True( PumpUntil( () => _Parent.MdiChildren.Length == 1 && _Parent.MdiChildren[ 0 ].Visible ) );
            return ( fr_Main )_Parent.MdiChildren[ 0 ];
        }

        /// <summary>
        ///     Ends the program as closing its main window does, and reads the options back as a new
        ///     start would.
        /// </summary>
        public static void Restart( fr_Main frame )
        {
            var _Parent = frame.MdiParent;
            frame.Close();
            Pump();
            // Closing the card window also hides its parent, as ending the program would.
            Assert.False( _Parent.Visible );
            Options.Instance.Save();
            // The cached instance is dropped so that the next use of Options does not see the old
            // object.
            typeof( Options ).GetField( "vInstance", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, null );
        }

        public static T Field<T>( object owner, string name )
        {
            // A private field is returned only by the type that declares it, so the search climbs
            // through the base types.
            for ( var _Type = owner.GetType(); _Type != null; _Type = _Type.BaseType )
            {
                var _Field = _Type.GetField( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
                if ( _Field != null )
                {
                    return ( T )_Field.GetValue( owner );
                }
            }

            throw new MissingFieldException( owner.GetType().Name, name );
        }

        public static void Click( object owner, string item )
        {
            // The item must be a ToolStripItem or a Button; anything else fails the cast.
            var _Item = Field<object>( owner, item );
            if ( _Item is ToolStripItem _ToolStripItem )
            {
                _ToolStripItem.PerformClick();
            }
            else
            {
                ( ( Button )_Item ).PerformClick();
            }
        }

        /// <summary>
        ///     The control of a dialog's field, by its label.
        /// </summary>
        public static T Get<T>( Form form, string label ) where T : Control
        {
            // Find matches controls by Name through the whole tree, and Single requires exactly
            // one match.
            return ( T )form.Controls.Find( label, true ).Single();
        }

        public static Button Button( Form form, string text )
        {
            // The ampersand is removed before comparing, so "&OK" matches "OK".
            return Controls( form ).OfType<Button>().First( _b => _b.Text.Replace( "&", "" ) == text );
        }

        public static IEnumerable<Control> Controls( Control parent )
        {
            // Controls are yielded depth first, each one before its children.
            foreach ( Control _Control in parent.Controls )
            {
                yield return _Control;
                foreach ( var _Child in Controls( _Control ) )
                {
                    yield return _Child;
                }
            }
        }

        /// <summary>
        ///     Runs SQL straight on the test database.
        /// </summary>
        public static void Sql( string sql, params object[] values )
        {
            RecordManager.Execute( sql, values );
        }

        public static object Scalar( string sql, params object[] values )
        {
            return RecordManager.Scalar( sql, values );
        }

        public static int NewPatient( string surname, string famillyName, DateTime? birth = null, string card = "" )
        {
            // The first argument goes to Prenom and the second to Nom. MAJ is fixed, and birth
            // stays null unless it is given.
            Sql( "INSERT INTO Patient (Nom, Prenom, DateNaissance, FicheMedicale, MAJ) VALUES (?, ?, ?, ?, ?)", famillyName, surname, birth, card, new DateTime( 2026, 1, 2 ) );
            // The new row is taken to be the one with the highest id, which holds when rows are
            // inserted one at a time on an empty database.
            return ( int )Scalar( "SELECT MAX(id_Patient) FROM Patient" );
        }

        /// <summary>
        ///     Opens the patient through the toolbar's seeker, as a user does.
        /// </summary>
        public static void Open( fr_Main frame, string name )
        {
            // The click shows the seeker modally and doesn't return until it is answered, so the
            // answer is queued before the click.
            Expect( Seek( name ) );
            Click( frame, "tsmi_SeekPatient" );
        }

        /// <summary>
        ///     Answers a seeker: types the text, checks how many records it lists, takes the first.
        /// </summary>
        public static Action<Form> Seek( string text, int count = 1 )
        {
            return _Form =>
            {
                Get<TextBox>( _Form, "Rechercher" ).Text = text;
                var _List = Controls( _Form ).OfType<ListBox>().Single();
                // The typed text must filter the list down to count records, which is 1 by
                // default, before the first one is taken.
                Assert.Equal( count, _List.Items.Count );
                _List.SelectedIndex = 0;
                Button( _Form, "OK" ).PerformClick();
            };
        }

        private static object Reflect( object owner, string name )
        {
            // This gives null when the type has no such private instance field.
            return owner.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic )?.GetValue( owner );
        }

        private static void NewDatabase()
        {
            // A new GUID folder gives each test its own files, so nothing carries over between
            // tests.
            Folder = Path.Combine( Path.GetTempPath(), "phoenix-tests", Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Folder );
            // The options file path is set before the cached instance is cleared, so the new
            // instance belongs to this folder.
            Options.FilePath = Path.Combine( Folder, "Options.xml" );
            typeof( Options ).GetField( "vInstance", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, null );
            Options.Instance.Path = Path.Combine( Folder, "Phoenix.mdb" );
            Utils.Logs.Log.Instance.FilePath = Path.Combine( Folder, "Phoenix.log" );
            SqliteConnection.CreateFile( Options.Instance.Path );
            using ( var _Connection = new SqliteConnection( "Data Source=" + Options.Instance.Path ) )
            {
                _Connection.Open();
                using ( var _Command = _Connection.CreateCommand() )
                {
                    // The schema script is read from the test output folder and run as a single
                    // command.
                    _Command.CommandText = File.ReadAllText( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Phoenix.sql" ) );
                    _Command.ExecuteNonQuery();
                }
            }
        }

        private static void Answer()
        {
            // A dialog shown again (a file dialog is) is a new question.
            vAnswered.RemoveWhere( _f => !_f.Visible );
            // OpenForms lists forms in the order they opened, so the last match is the innermost
            // dialog.
            var _Dialog = Application.OpenForms.Cast<Form>().LastOrDefault( _f => _f.Modal && _f.Visible && !vAnswered.Contains( _f ) );
            if ( _Dialog == null )
            {
                return;
            }

            vAnswered.Add( _Dialog );
            // With no answer queued, the dialog is recorded and cancelled so that the test goes on
            // instead of hanging until the timeout.
            if ( vAnswers.Count == 0 )
            {
                vUnexpected.Add( _Dialog.Text + ": " + string.Join( " ", Controls( _Dialog ).Select( _c => _c.Text ) ) + " " + Reflect( _Dialog, "msgbox_text" ) );
                _Dialog.DialogResult = DialogResult.Cancel;
                return;
            }

            // The answer runs from the dialog's message loop, so that the timer still ticks for
            // the dialogs it opens in turn.
            var _Answer = vAnswers.Dequeue();
            _Dialog.BeginInvoke( new Action( () =>
            {
                try
                {
                    _Answer( _Dialog );
                }
                catch ( Exception _Ex )
                {
                    vUnexpected.Add( _Dialog.Text + ": " + _Ex.Message );
                    // An answer that throws cancels its dialog, so the handler that opened it
                    // returns and the error is reported by Run.
                    _Dialog.DialogResult = DialogResult.Cancel;
                }
            } ) );
        }
    }
}
