namespace PhoenixCards.Tests
{
    using System;
    using System.Windows.Forms;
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
                Open( _Main, "curie mar" );
                Assert.Equal( "Allergie au pollen", Field<RichTextBox>( _Main, "tb_FicheMed" ).Text );
                Assert.Equal( "Marie Curie", Field<ToolStripStatusLabel>( _Main, "tssl_Name" ).Text );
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
                Expect( Box( "OK", "Veuillez selectionnner un patient" ) );
                Click( _Main, "tsb_Save" );
                Open( _Main, "Curie" );
                Field<RichTextBox>( _Main, "tb_FicheMed" ).Text = "Après";
                Expect( Box( "OK", "Enregistrement effectué" ) );
                Click( _Main, "tsb_Save" );
                Assert.Equal( "Après", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
                Assert.Equal( DateTime.Today, ( ( DateTime )Scalar( "SELECT MAJ FROM Patient WHERE id_Patient = ?", _ID ) ).Date );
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
                Expect( Box( "Cancel", "fermera la fiche de Marie Curie" ) );
                Click( _Main, "tsmi_SeekPatient" );
                Assert.Equal( "Avant", Scalar( "SELECT FicheMedicale FROM Patient WHERE id_Patient = ?", _ID ) );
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
                int _ID = NewPatient( "Marie", "Curie", card: "Avant" );
                var _Main = Start();
                Open( _Main, "Curie" );
                Field<RichTextBox>( _Main, "tb_FicheMed" ).Text = "Après";
                Expect( Box( "Cancel", "Voulez-vous sauver" ) );
                Click( _Main, "tsMenu_Quit" );
                Assert.True( _Main.Visible );
                Expect( Box( "OK", "Enregistrement effectué" ) );
                Click( _Main, "tsb_SaveNQuit" );
                Pump();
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
                _Card.SelectionStart = 1;
                Click( _Main, "tsb_Date" );
                Assert.Equal( "A\r\n" + DateTime.Today.ToShortDateString() + "\r\n" + new string( '=', 30 ) + "\r\n\r\nB", _Card.Text );
                _Card.Text = "AB";
                _Card.SelectionStart = 1;
                Click( _Main, "tsMenu_AddSeparator" );
                Assert.Equal( "A\r\n" + new string( '=', 80 ) + "\r\n\r\nB", _Card.Text );
                _Card.Text = "AB";
                _Card.SelectionStart = 2;
                Click( _Main, "tsb_AddAge" );
                Assert.Equal( "AB\r\nAge: 30 ans 2 mois", _Card.Text );
            } );
        }
    }
}
