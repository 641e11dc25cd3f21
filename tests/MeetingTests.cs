/*
 * Checks how the main window shows a patient's appointments: those of today, the debt owed and the
 * missed ones. Meeting inserts appointments straight into RendezVous before Start. A patient is
 * then opened, and the test checks the status bar, the toolbar buttons and the grid windows they
 * open. The first test also reads the stored Preste and Paye flags back at the end.
 */
namespace PhoenixCards.Tests
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static Ui;

    public class MeetingTests
    {
        [Fact]
        public void TodaysAppointmentIsShownAndMarkedAttendedAndPaid()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "x" );
                int _Other = NewPatient( "Louis", "Pasteur", card: "y" );
                Meeting( _ID, DateTime.Today.AddHours( 10 ), 40, false, false );
                Meeting( _Other, DateTime.Today.AddHours( 11 ), 40, false, false );
                Meeting( _ID, DateTime.Today.AddDays( 1 ), 40, false, false );
                var _Main = Start();
                Open( _Main, "Curie" );
                Assert.Equal( "Rendez-vous aujourd'hui!", Field<ToolStripStatusLabel>( _Main, "tssl_HasRdv" ).Text );
                Assert.Equal( Color.Red, Field<ToolStripStatusLabel>( _Main, "tssl_HasRdv" ).BackColor );
                Assert.True( Field<ToolStripButton>( _Main, "tsb_Today" ).Visible );
                Expect( _f =>
                {
                    var _Grid = Controls( _f ).OfType<DataGridView>().Single();
                    // One row: Pasteur's 11:00 appointment belongs to another patient, and Curie's
                    // appointment tomorrow is not today.
                    Assert.Equal( 1, _Grid.Rows.Count );
                    Assert.True( _Grid.Columns[ "DateHeure" ].ReadOnly );
                    _Grid.Rows[ 0 ].Cells[ "Preste" ].Value = true;
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsb_Today" );
                // Ticking Preste on the 40-priced appointment, still unpaid, turns it into a debt
                // of 40.
                Assert.Equal( "Dette : 40 €", Field<ToolStripStatusLabel>( _Main, "tssl_Debt" ).Text );
                // Two windows: tsMenu_Today opens the first, whose Paye tick is cancelled and
                // leaves the debt at 40; clicking the tssl_HasRdv label opens the second, which
                // confirms it.
                Expect( _f =>
                {
                    Controls( _f ).OfType<DataGridView>().Single().Rows[ 0 ].Cells[ "Paye" ].Value = true;
                    Button( _f, "Annuler" ).PerformClick();
                }, _f =>
                {
                    Controls( _f ).OfType<DataGridView>().Single().Rows[ 0 ].Cells[ "Paye" ].Value = true;
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsMenu_Today" );
                Assert.Equal( "Dette : 40 €", Field<ToolStripStatusLabel>( _Main, "tssl_Debt" ).Text );
                Field<ToolStripStatusLabel>( _Main, "tssl_HasRdv" ).PerformClick();
                // With nothing owed, the debt label is empty rather than showing a zero amount.
                Assert.Equal( "", Field<ToolStripStatusLabel>( _Main, "tssl_Debt" ).Text );
                // The count comes back as Int32, so it equals the int 1: only today's appointment
                // is both attended and paid.
                Assert.Equal( 1, Scalar( "SELECT COUNT(*) FROM RendezVous WHERE Preste <> 0 AND Paye <> 0" ) );
            } );
        }

        [Fact]
        public void PayingTheDebtLowersItAndCancelChangesNothing()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "x" );
                Meeting( _ID, DateTime.Today.AddDays( -7 ), 30, true, false );
                Meeting( _ID, DateTime.Today.AddDays( -3 ), 20.5, true, false );
                Meeting( _ID, DateTime.Today.AddDays( -2 ), 99, true, true );
                Meeting( _ID, DateTime.Today.AddDays( -1 ), 99, false, false );
                var _Main = Start();
                Open( _Main, "Curie" );
                // The debt adds the attended, unpaid prices: 30 + 20.5 = 50.5. The paid 99 and the
                // unattended 99 add nothing. Concatenating 50.5 writes it with the current
                // culture's decimal separator.
                Assert.Equal( "Dette : " + 50.5 + " €", Field<ToolStripStatusLabel>( _Main, "tssl_Debt" ).Text );
                Assert.True( Field<ToolStripButton>( _Main, "tsb_Debt" ).Visible );
                // The first handler answers tsb_Debt: Tout payer followed by Annuler leaves the
                // debt unchanged. The second answers tsMenu_Debt and pays only the 30 row, leaving
                // 20.5.
                Expect( _f =>
                {
                    Button( _f, "Tout payer" ).PerformClick();
                    Button( _f, "Annuler" ).PerformClick();
                }, _f =>
                {
                    var _Grid = Controls( _f ).OfType<DataGridView>().Single();
                    // The grid holds only the two owed appointments, oldest first.
                    Assert.Equal( new[] { 30.0, 20.5 }, _Grid.Rows.Cast<DataGridViewRow>().Select( _r => ( double )_r.Cells[ "Prix" ].Value ) );
                    Assert.True( _Grid.Columns[ "Preste" ].ReadOnly );
                    _Grid.Rows[ 0 ].Cells[ "Paye" ].Value = true;
                    Button( _f, "Payer" ).PerformClick();
                } );
                Click( _Main, "tsb_Debt" );
                Assert.Equal( "Dette : " + 50.5 + " €", Field<ToolStripStatusLabel>( _Main, "tssl_Debt" ).Text );
                Click( _Main, "tsMenu_Debt" );
                Assert.Equal( "Dette : " + 20.5 + " €", Field<ToolStripStatusLabel>( _Main, "tssl_Debt" ).Text );
            } );
        }

        [Fact]
        public void MissedAppointmentsAreListedNotAttendedOrNotPaid()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "x" );
                Meeting( _ID, DateTime.Today.AddDays( -9 ), 30, false, false );
                Meeting( _ID, DateTime.Today.AddDays( -8 ), 30, false, true );
                Meeting( _ID, DateTime.Today.AddDays( -7 ), 30, true, false );
                Meeting( _ID, DateTime.Today.AddHours( 1 ), 30, false, false );
                var _Main = Start();
                Open( _Main, "Curie" );
                // The missed count takes the past appointments that were not attended, at -9 and
                // -8 days; the one at 01:00 today is in neither the count nor a list.
                Assert.Equal( "2 rendez-vous manqué(s)", Field<ToolStripDropDownButton>( _Main, "tssddb_MissedMeeting" ).Text );
                // The unpaid list takes -9, which was neither attended nor paid, and -7, but not
                // -8, which was paid.
                Expect( Listed( "Rendez-vous non prestés", -9, -8 ), Listed( "Rendez-vous non payés", -9, -7 ) );
                Click( _Main, "tssm_Uncame" );
                Click( _Main, "tssm_Unpayed" );
            } );
        }

        /// <summary>
        /// Each day offset stands for midnight of that day, and the grid's DateHeure values must
        /// match them in order.
        /// </summary>
        private static Action<Form> Listed( string title, params int[] days )
        {
            return _f =>
            {
                Assert.Equal( title, _f.Text );
                var _Grid = Controls( _f ).OfType<DataGridView>().Single();
                Assert.Equal( days.Select( _d => DateTime.Today.AddDays( _d ) ), _Grid.Rows.Cast<DataGridViewRow>().Select( _r => ( DateTime )_r.Cells[ "DateHeure" ].Value ) );
                Button( _f, "OK" ).PerformClick();
            };
        }

        /// <summary>
        /// The five values bind by position to the ? marks, in column order.
        /// </summary>
        private static void Meeting( int patient, DateTime date, double price, bool attended, bool paid )
        {
            Sql( "INSERT INTO RendezVous (id_Patient, DateHeure, Prix, Preste, Paye) VALUES (?, ?, ?, ?, ?)", patient, date, price, attended, paid );
        }
    }
}
