/*
 * These tests work the prescription tab of the card window. OpenWithPrescription seeds a patient
 * and two medicaments, opens the tab and adds one Dafalgan prescription through the prescription
 * window. Prescribe answers that window. It checks that the title names the patient, then queues
 * the seeker answer for the medicament picker that the field's button opens, then fills in the
 * remark and the date. Rows reads the grid back as "name remark" strings, so each step's effect
 * can be compared in order.
 */
namespace PhoenixCards.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static Ui;

    public class PrescriptionTests
    {
        [Fact]
        public void AddedPrescriptionIsListedOldestFirstThenModifiedAndDeletedFromItsRow()
        {
            Run( () =>
            {
                var _Main = Start();
                var _Grid = OpenWithPrescription( _Main );
                Expect( Prescribe( "Perdolan", "Le soir", new DateTime( 2026, 11, 1 ) ) );
                Click( _Main, "btn_AddPrescription" );
                // Perdolan, dated 1 November, is listed before Dafalgan, dated 1 December, even
                // though it was added later, so the rows follow the prescription date.
                Assert.Equal( new[] { "Perdolan Le soir", "Dafalgan 3x par jour" }, Rows( _Grid ) );
                Assert.Equal( new[] { "Médicament", "Remarques", "Date de prescription" }, _Grid.Columns.Cast<DataGridViewColumn>().Where( _c => _c.Visible ).OrderBy( _c => _c.DisplayIndex ).Select( _c => _c.HeaderText ) );

                // Row 1 is Dafalgan, and the selected row is the one the menu item below edits.
                _Grid.Rows[ 1 ].Selected = true;
                Expect( _f =>
                {
                    Get<TextBox>( _f, "Remarques" ).Text = "Matin";
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsmi_ModifyPrescription" );
                Assert.Equal( new[] { "Perdolan Le soir", "Dafalgan Matin" }, Rows( _Grid ) );

                _Grid.Rows[ 0 ].Selected = true;
                Expect( _f =>
                {
                    // The delete window shows the prescription with its remark field disabled.
                    Assert.False( Get<TextBox>( _f, "Remarques" ).Enabled );
                    Button( _f, "Supprimer" ).PerformClick();
                } );
                Click( _Main, "tsmi_DelPrescription" );
                Assert.Equal( new[] { "Dafalgan Matin" }, Rows( _Grid ) );
            } );
        }

        [Fact]
        public void ManagingPrescriptionsModifiesAndDeletesThePatientsOnes()
        {
            Run( () =>
            {
                var _Main = Start();
                var _Grid = OpenWithPrescription( _Main );
                // The three answers go to nested dialogs in the order they open: the management
                // window, then the modify window opened from it, then the delete window.
                Expect( _f =>
                {
                    var _List = Controls( _f ).OfType<ListBox>().Single();
                    // The list item joins the medicament with its date in the current culture's
                    // short date format.
                    Assert.Equal( new[] { "Dafalgan (" + new DateTime( 2026, 12, 1 ).ToShortDateString() + ")" }, _List.Items.Cast<object>().Select( _i => _i.ToString() ) );
                    _List.SelectedIndex = 0;
                    Button( _f, "Modifier..." ).PerformClick();
                    _List.SelectedIndex = 0;
                    Button( _f, "Supprimer..." ).PerformClick();
                    Assert.Empty( _List.Items );
                    _f.Close();
                }, _Modify =>
                {
                    Get<DateTimePicker>( _Modify, "Date" ).Value = new DateTime( 2026, 12, 5 );
                    Button( _Modify, "OK" ).PerformClick();
                }, _Delete =>
                {
                    // The delete window shows the date saved by the modify window, so the change
                    // reached the record.
                    Assert.Equal( new DateTime( 2026, 12, 5 ), Get<DateTimePicker>( _Delete, "Date" ).Value );
                    Button( _Delete, "Supprimer" ).PerformClick();
                } );
                Click( _Main, "tsb_ManagePresc" );
                // Deleting from the management window removes the row from the database as well.
                Assert.Equal( 0, Scalar( "SELECT COUNT(*) FROM Prescription" ) );
            } );
        }

        /// <summary>
        ///     Opens a patient and prescribes them Dafalgan through the prescription window.
        /// </summary>
        private static DataGridView OpenWithPrescription( GUI.fr_Main main )
        {
            // No card argument is given, so the patient gets an empty FicheMedicale.
            NewPatient( "Marie", "Curie" );
            Sql( "INSERT INTO Medicament (Nom) VALUES ('Dafalgan')" );
            Sql( "INSERT INTO Medicament (Nom) VALUES ('Perdolan')" );
            Open( main, "Curie" );
            Field<TabControl>( main, "tc_General" ).SelectedTab = Field<TabPage>( main, "tab_Prescription" );
            // This gives the newly selected tab time to fill its grid before it is read.
            Pump();
            var _Grid = Field<DataGridView>( main, "dgv_Prescription" );
            Assert.Empty( Rows( _Grid ) );
            Expect( Prescribe( "Dafalgan", "3x par jour", new DateTime( 2026, 12, 1 ) ) );
            Click( main, "btn_AddPrescription" );
            Assert.Equal( new[] { "Dafalgan 3x par jour" }, Rows( _Grid ) );
            return _Grid;
        }

        private static Action<Form> Prescribe( string drug, string remark, DateTime date )
        {
            return _f =>
            {
                Assert.Contains( "Marie Curie", _f.Text );
                // This answer is queued from inside the prescription window's own answer, so it is
                // next in line for the picker that the following click opens.
                Expect( Seek( drug ) );
                // The Médicament field holds exactly one button, which opens the picker.
                Get<Control>( _f, "Médicament" ).Controls.OfType<Button>().Single().PerformClick();
                Get<TextBox>( _f, "Remarques" ).Text = remark;
                Get<DateTimePicker>( _f, "Date" ).Value = date;
                Button( _f, "OK" ).PerformClick();
            };
        }

        private static string[] Rows( DataGridView grid )
        {
            // The cells are found by column name, "Nom" and "p.Rmq"; a null value joins as an
            // empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select( _r => _r.Cells[ "Nom" ].Value + " " + _r.Cells[ "p.Rmq" ].Value ).ToArray();
        }
    }
}
