/*
 * Drives the patient workflows of the main window. These cover seeking and opening a card, deep
 * search by card text, saving and restoring the medical card, the prompts when leaving unsaved
 * changes, and the card's insert buttons. They also cover adding, modifying, deleting and
 * completing patients. Patients and lookup rows are seeded with NewPatient and Sql before Start.
 * Handlers for the windows and message boxes that a Click opens go to Expect first, in the order
 * those windows appear, and results are checked on the window's fields and in the database.
 */
namespace PhoenixCards.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using PhoenixDLL.Class.Managers;
    using Xunit;
    using static Ui;

    public class PatientTests
    {
        [Fact]
        public void SeekingAPatientOpensTheirCard()
        {
            Run( () =>
            {
                NewPatient( "Marie", "Curie", new DateTime( 1990, 1, 1 ), "Allergie au pollen" );
                NewPatient( "Louis", "Pasteur" );
                var _Main = Start();
                // The words "curie mar" find Marie Curie by name and start of first name, ignoring
                // case.
                Open( _Main, "curie mar" );
                Assert.Equal( "Allergie au pollen", Field<RichTextBox>( _Main, "tb_FicheMed" ).Text );
                Assert.Equal( "Marie Curie", Field<ToolStripStatusLabel>( _Main, "tssl_Name" ).Text );
                // Born on 1 January, so the expected age is the plain difference of years.
                Assert.StartsWith( "Age: " + ( DateTime.Today.Year - 1990 - ( DateTime.Today.DayOfYear < 1 ? 1 : 0 ) ), Field<ToolStripStatusLabel>( _Main, "tssl_Age" ).Text );
                Assert.Contains( new DateTime( 2026, 1, 2 ).ToShortDateString(), Field<ToolStripStatusLabel>( _Main, "tssl_Updated" ).Text );
                Assert.True( Field<ToolStripMenuItem>( _Main, "tsMenu_Supprimer" ).Enabled );
            } );
        }

        [Fact]
        public void DeepSearchFindsAPatientByTheWordsOfTheirCard()
        {
            Run( () =>
            {
                NewPatient( "Marie", "Curie", card: "Allergie au pollen" );
                NewPatient( "Louis", "Pasteur", card: "Migraines" );
                var _Main = Start();
                // Deep search matches "migraine" inside the card text "Migraines" and opens
                // Pasteur directly from the search.
                Expect( Seek( "migraine" ) );
                Click( _Main, "tsmi_DeepSeek" );
                Assert.Equal( "Louis Pasteur", Field<ToolStripStatusLabel>( _Main, "tssl_Name" ).Text );
            } );
        }

        [Fact]
        public void SavedCardIsThereWhenThePatientIsOpenedAgain()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "Avant" );
                var _Main = Start();
                // With no patient open, saving only shows a message.
                Expect( Box( "OK", "Veuillez selectionnner un patient" ) );
                Click( _Main, "tsb_Save" );
                Open( _Main, "Curie" );
                Field<RichTextBox>( _Main, "tb_FicheMed" ).Text = "Après";
                Expect( Box( "OK", "Enregistrement effectué" ) );
                Click( _Main, "tsb_Save" );
                Assert.Equal( "Après", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
                // Saving also stamps MAJ with today's date.
                Assert.Equal( DateTime.Today, ( ( DateTime )Scalar( "SELECT MAJ FROM Patient WHERE id_Patient = ?", _ID ) ).Date );
                // Even with the card saved, seeking while a patient is open asks about closing the
                // card; No lets the search go on and reopen Curie with the stored text.
                Expect( Box( "No", "fermera la fiche" ), Seek( "Curie" ) );
                Click( _Main, "tsmi_SeekPatient" );
                Assert.Equal( "Après", Field<RichTextBox>( _Main, "tb_FicheMed" ).Text );
                Assert.Contains( DateTime.Today.ToShortDateString(), Field<ToolStripStatusLabel>( _Main, "tssl_Updated" ).Text );
            } );
        }

        [Fact]
        public void SeekingWithAPatientOpenAsksWhetherToSaveFirst()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "Avant" );
                var _Main = Start();
                Open( _Main, "Curie" );
                Field<RichTextBox>( _Main, "tb_FicheMed" ).Text = "Modifiée";
                // Cancel stops the search, so the changed card stays unsaved in the database.
                Expect( Box( "Cancel", "fermera la fiche de Marie Curie" ) );
                Click( _Main, "tsmi_SeekPatient" );
                Assert.Equal( "Avant", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
                // Yes saves before the search window opens, and that window is then closed by
                // setting its DialogResult to Cancel.
                Expect( Box( "Yes" ), Box( "OK", "Enregistrement effectué" ), _f => _f.DialogResult = DialogResult.Cancel );
                Click( _Main, "tsMenu_Recherche" );
                Assert.Equal( "Modifiée", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
            } );
        }

        [Fact]
        public void PreviousRestoresAndWritesTheCardAsOpened()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie", card: "Avant" );
                var _Main = Start();
                Open( _Main, "Curie" );
                Field<RichTextBox>( _Main, "tb_FicheMed" ).Text = "Après";
                Expect( Box( "OK", "Enregistrement effectué" ) );
                Click( _Main, "tsMenu_Save" );
                Expect( Box( "Yes", "version précédente" ) );
                // Going back to the previous version restores the text the card had when it was
                // opened, and writes it to the database too, not only to the box.
                Click( _Main, "tsb_Cancel" );
                Assert.Equal( "Avant", Field<RichTextBox>( _Main, "tb_FicheMed" ).Text );
                Assert.Equal( "Avant", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
            } );
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndSaveAndQuitCloses()
        {
            Run( () =>
            {
                // An empty card: the one change below is all that marks it unsaved.
                int _ID = NewPatient( "Marie", "Curie" );
                var _Main = Start();
                Open( _Main, "Curie" );
                Field<RichTextBox>( _Main, "tb_FicheMed" ).Text = "Après";
                Expect( Box( "Cancel", "Voulez-vous sauver" ) );
                Click( _Main, "tsMenu_Quit" );
                // Cancel on the save question keeps the window open.
                Assert.True( _Main.Visible );
                Expect( Box( "OK", "Enregistrement effectué" ) );
                Click( _Main, "tsb_SaveNQuit" );
                Pump();
                // After save and quit, the window may be disposed or only hidden; either passes.
                Assert.True( _Main.IsDisposed || !_Main.Visible );
                Assert.Equal( "Après", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
            } );
        }

        [Fact]
        public void FormatInsertsDateSeparatorAndAgeAtTheCaret()
        {
            Run( () =>
            {
                NewPatient( "Marie", "Curie", DateTime.Today.AddYears( -30 ).AddMonths( -2 ), "AB" );
                var _Main = Start();
                Open( _Main, "Curie" );
                var _Card = Field<RichTextBox>( _Main, "tb_FicheMed" );
                // The caret sits between A and B, where the date block goes: a line break, today's
                // date, 30 '=' characters and two line breaks.
                _Card.SelectionStart = 1;
                Click( _Main, "tsb_Date" );
                Assert.Equal( "A\r\n" + DateTime.Today.ToShortDateString() + "\r\n" + new string( '=', 30 ) + "\r\n\r\nB", _Card.Text );
                _Card.Text = "AB";
                _Card.SelectionStart = 1;
                Click( _Main, "tsMenu_AddSeparator" );
                // The separator is 80 '=' characters, again framed by line breaks at the caret.
                Assert.Equal( "A\r\n" + new string( '=', 80 ) + "\r\n\r\nB", _Card.Text );
                _Card.Text = "AB";
                _Card.SelectionStart = 2;
                Click( _Main, "tsb_AddAge" );
                // Born 30 years and 2 months before today, so the age reads "30 ans 2 mois", added
                // after a line break at the end of the text.
                Assert.Equal( "AB\r\nAge: 30 ans 2 mois", _Card.Text );
            } );
        }
    
        [Fact]
        public void AddedPatientIsStoredWithTheChosenDoctorMutuelleAndReputation()
        {
            Run( () =>
            {
                Sql( "INSERT INTO Medecin (Nom, Prenom) VALUES ('House', 'Gregory')" );
                Sql( "INSERT INTO Reputation (Nom) VALUES ('Bonne')" );
                var _Main = Start();
                // Handlers follow the order in which windows open, nested ones included: the
                // patient form, the doctor search, the mutuelle list, the add window that its
                // Ajouter... button opens, then the reputation search.
                Expect( _f =>
                {
                    Get<TextBox>( _f, "Nom" ).Text = "Curie";
                    Get<TextBox>( _f, "Prénom" ).Text = "Marie";
                    Get<DateTimePicker>( _f, "Date de naissance" ).Checked = true;
                    Get<DateTimePicker>( _f, "Date de naissance" ).Value = new DateTime( 1967, 11, 7 );
                    Get<Control>( _f, "Médecin" ).Controls.OfType<Button>().Single().PerformClick();
                    Get<Control>( _f, "Mutuelle" ).Controls.OfType<Button>().Single().PerformClick();
                    Get<Control>( _f, "Réputation" ).Controls.OfType<Button>().Single().PerformClick();
                    Button( _f, "OK" ).PerformClick();
                }, Seek( "house" ), _Mutuelles =>
                {
                    Button( _Mutuelles, "Ajouter..." ).PerformClick();
                    Button( _Mutuelles, "OK" ).PerformClick();
                }, _Add =>
                {
                    Get<TextBox>( _Add, "Nom" ).Text = "Solidaris";
                    Button( _Add, "OK" ).PerformClick();
                }, Seek( "bon" ) );
                Click( _Main, "tsmi_AddPatient" );
                // The inner join through all three lookup tables gives a row only if the doctor,
                // mutuelle and reputation were all stored.
                var _Table = RecordManager.Query( "SELECT p.Nom, p.Prenom, p.DateNaissance, d.Nom AS Doctor, m.Nom AS Mutuelle, r.Nom AS Reputation FROM Patient p, Medecin d, Mutuelle m, Reputation r WHERE d.id_Medecin = p.id_Medecin AND m.id_Mutuelle = p.id_Mutuelle AND r.id_Reputation = p.id_Reputation" );
                Assert.Equal( new object[] { "Curie", "Marie", new DateTime( 1967, 11, 7 ), "House", "Solidaris", "Bonne" }, _Table.Rows.Cast<DataRow>().Single().ItemArray );
            } );
        }

        [Fact]
        public void ModifyingAPatientSavesTheChangeAndNoDoctorClearsTheirs()
        {
            Run( () =>
            {
                Sql( "INSERT INTO Medecin (Nom, Prenom) VALUES ('House', 'Gregory')" );
                int _ID = NewPatient( "Marie", "Curie" );
                // The UPDATE has no WHERE and sets id 1, the one doctor inserted, on the test's
                // one patient.
                Sql( "UPDATE Patient SET id_Medecin = 1" );
                var _Main = Start();
                // The patient search comes first, then the patient form, then the doctor picker
                // that its Médecin button opens.
                Expect( Seek( "curie" ), _f =>
                {
                    Assert.Equal( "Curie", Get<TextBox>( _f, "Nom" ).Text );
                    Get<TextBox>( _f, "Nom" ).Text = "Sklodowska";
                    Get<Control>( _f, "Médecin" ).Controls.OfType<Button>().Single().PerformClick();
                    Button( _f, "OK" ).PerformClick();
                }, _Doctors => Button( _Doctors, "Aucun médecin" ).PerformClick() );
                Click( _Main, "tsMenu_ModPatient" );
                Assert.Equal( "Sklodowska", Scalar( "SELECT Nom FROM Patient WHERE id_Patient = ?", _ID ) );
                // A cleared column reads as DBNull.Value, unlike a query with no row, which gives
                // null.
                Assert.Equal( DBNull.Value, Scalar( "SELECT id_Medecin FROM Patient WHERE id_Patient = ?", _ID ) );
            } );
        }

        [Fact]
        public void OpenPatientIsModifiedFromTheStatusBarAndDeletedAfterYes()
        {
            Run( () =>
            {
                int _ID = NewPatient( "Marie", "Curie" );
                var _Main = Start();
                Open( _Main, "Curie" );
                Expect( _f =>
                {
                    Get<TextBox>( _f, "Prénom" ).Text = "Maria";
                    Button( _f, "OK" ).PerformClick();
                } );
                // Clicking the name in the status bar opens the patient form; the new first name
                // and today's update date then show in the status bar.
                Field<ToolStripStatusLabel>( _Main, "tssl_Name" ).PerformClick();
                Assert.Equal( "Maria Curie", Field<ToolStripStatusLabel>( _Main, "tssl_Name" ).Text );
                Assert.Contains( DateTime.Today.ToShortDateString(), Field<ToolStripStatusLabel>( _Main, "tssl_Updated" ).Text );
                Expect( Box( "No", "supprimer Maria Curie" ) );
                // No leaves the patient in place.
                Click( _Main, "tsMenu_Supprimer" );
                Assert.Equal( 1, Scalar( "SELECT COUNT(*) FROM Patient" ) );
                Expect( Box( "Yes", "supprimer Maria Curie" ) );
                Click( _Main, "tsMenu_Supprimer" );
                Assert.Equal( 0, Scalar( "SELECT COUNT(*) FROM Patient" ) );
                // After deletion, the session is closed and patient editing is disabled.
                Assert.Equal( "Session fermée", Field<ToolStripStatusLabel>( _Main, "tssl_Name" ).Text );
                Assert.False( Field<ToolStripMenuItem>( _Main, "tsMenu_Modification" ).Enabled );
            } );
        }

        [Fact]
        public void IncompletePatientsLeaveTheListOnceCompleted()
        {
            Run( () =>
            {
                Sql( "INSERT INTO Medecin (Nom, Prenom) VALUES ('House', 'Gregory')" );
                Sql( "INSERT INTO Mutuelle (Nom) VALUES ('Solidaris')" );
                Sql( "INSERT INTO Reputation (Nom) VALUES ('Bonne')" );
                NewPatient( "Marie", "Curie" );
                NewPatient( "Louis", "Pasteur", new DateTime( 1950, 1, 1 ) );
                // No WHERE: Curie and Pasteur both get the doctor, mutuelle and reputation,
                // leaving Curie short only of a birth date; Bohr, added later, gets no reputation.
                Sql( "UPDATE Patient SET id_Medecin = 1, id_Mutuelle = 1, id_Reputation = 1" );
                NewPatient( "Niels", "Bohr", new DateTime( 1950, 1, 1 ) );
                Sql( "UPDATE Patient SET id_Medecin = 1, id_Mutuelle = 1 WHERE Nom = 'Bohr'" );
                var _Main = Start();
                Expect( _f =>
                {
                    var _List = Controls( _f ).OfType<ListBox>().Single();
                    // The list holds the two incomplete patients: Curie without a birth date and
                    // Bohr without a reputation.
                    Assert.Equal( new[] { "Marie Curie", "Niels Bohr" }, _List.Items.Cast<object>().Select( _i => _i.ToString() ) );
                    _List.SelectedIndex = 0;
                    // The patient form's handler is queued from inside this handler, before
                    // Modifier... opens that form.
                    Expect( _Patient =>
                    {
                        // Ticking the birth date is the only change, and it is enough to take
                        // Curie off the list.
                        Get<DateTimePicker>( _Patient, "Date de naissance" ).Checked = true;
                        Button( _Patient, "OK" ).PerformClick();
                    } );
                    Button( _f, "Modifier..." ).PerformClick();
                    Assert.Equal( new[] { "Niels Bohr" }, _List.Items.Cast<object>().Select( _i => _i.ToString() ) );
                    // Setting DialogResult closes the list window without a button.
                    _f.DialogResult = DialogResult.Cancel;
                } );
                Click( _Main, "tsm_ManagePatient" );
            } );
        }
    }
}
