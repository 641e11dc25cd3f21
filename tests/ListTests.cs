/*
 * Checks the list editors of the main window against the database, one list per test, all through
 * AddModifyDelete. Each Action<Form> fills one window and closes it with a button. The handlers
 * are passed to Expect before the Click that opens the windows they answer, in the order those
 * windows appear. After the modify and delete steps, one SQL query per list reads back the entry's
 * text, or null once no row is left.
 */
namespace PhoenixCards.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using static Ui;

    /// <summary>
    ///     Doctors, mutuelles, reputations, drug types and drugs: add, modify and delete through the
    ///     toolbar's split buttons.
    /// </summary>
    public class ListTests
    {
        [Fact]
        public void DoctorIsAddedModifiedAndDeleted()
        {
            // Prenom || ' ' || Nom gives "James Wilson" after the modify step, and its first word,
            // "James", is what the delete step seeks.
            AddModifyDelete( "Doc", "SELECT Prenom || ' ' || Nom FROM Medecin", Name( "House", "Prénom", "Gregory" ), Name( "Wilson", "Prénom", "James" ), "house greg", "James Wilson" );
        }

        [Fact]
        public void MutuelleIsAddedModifiedAndDeleted()
        {
            AddModifyDelete( "Mut", "SELECT Nom FROM Mutuelle", Name( "Solidaris" ), Name( "Partenamut" ), "solid", "Partenamut" );
        }

        [Fact]
        public void ReputationIsAddedModifiedAndDeletedAndShownByTheDebugMenu()
        {
            // The extra step picks the reputation with "exc" and expects a message box showing
            // "Excellente", answered with OK.
            AddModifyDelete( "Reput", "SELECT Nom FROM Reputation", Name( "Bonne" ), Name( "Excellente" ), "bon", "Excellente", _Main =>
            {
                Expect( Seek( "exc" ), Box( "OK", "Excellente" ) );
                Click( _Main, "tsMenu_Reputation" );
            } );
        }

        [Fact]
        public void DrugTypeIsAddedModifiedAndDeleted()
        {
            AddModifyDelete( "DrugType", "SELECT Nom FROM TypeMedicament", Name( "Antalgique" ), Name( "Antibiotique" ), "antal", "Antibiotique" );
        }

        [Fact]
        public void DrugIsAddedWithItsTypeModifiedAndDeleted()
        {
            // The setup row Antalgique exists before the window starts, so the type picker finds
            // it with "antal"; modify renames the drug only, so the read gives "Perdolan
            // Antalgique 1 g".
            AddModifyDelete( "Drug", "SELECT m.Nom || ' ' || t.Nom || ' ' || m.Rmq FROM Medicament m, TypeMedicament t WHERE t.id_TypeMedicament = m.id_TypeMedicament",
                _f =>
                {
                    Get<TextBox>( _f, "Nom" ).Text = "Dafalgan";
                    Get<TextBox>( _f, "Remarques" ).Text = "1 g";
                    Expect( Seek( "antal" ) );
                    // The Type field's only button opens the search window, which the Seek queued
                    // just above answers.
                    Get<Control>( _f, "Type" ).Controls.OfType<Button>().Single().PerformClick();
                }, Name( "Perdolan" ), "dafal", "Perdolan Antalgique 1 g", setup: () => Sql( "INSERT INTO TypeMedicament (Nom) VALUES ('Antalgique')" ) );
        }

        private static Action<Form> Name( string name, string label = null, string value = null )
        {
            return _f =>
            {
                Get<TextBox>( _f, "Nom" ).Text = name;
                if ( label != null )
                {
                    Get<TextBox>( _f, label ).Text = value;
                }
            };
        }

        /// <summary>
        /// kind completes the tsmi_Add, tsmi_Mod and tsmi_Del item names; setup runs before Start,
        /// and more runs after the modify check.
        /// </summary>
        private static void AddModifyDelete( string kind, string read, Action<Form> add, Action<Form> modify, string seek, string modified, Action<GUI.fr_Main> more = null, Action setup = null )
        {
            Run( () =>
            {
                setup?.Invoke();
                var _Main = Start();
                Expect( _f =>
                {
                    add( _f );
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsmi_Add" + kind );
                Expect( _s =>
                {
                    // When picking an entry to modify, the search window must not offer a visible
                    // Ajouter... or Aucun médecin button.
                    Assert.DoesNotContain( Controls( _s ), _c => _c is Button _b && _b.Visible && ( _b.Text == "Ajouter..." || _b.Text == "Aucun médecin" ) );
                    Seek( seek )( _s );
                }, _f =>
                {
                    modify( _f );
                    Button( _f, "OK" ).PerformClick();
                } );
                Click( _Main, "tsmi_Mod" + kind );
                // read has no WHERE, so it relies on the test's one row; after the delete it finds
                // none and Scalar gives null.
                Assert.Equal( modified, Scalar( read ) );
                more?.Invoke( _Main );
                Expect( Seek( modified.Split( ' ' )[ 0 ] ), _f =>
                {
                    Assert.False( Get<TextBox>( _f, "Nom" ).Enabled );
                    Button( _f, "Supprimer" ).PerformClick();
                } );
                Click( _Main, "tsmi_Del" + kind );
                Assert.Null( Scalar( read ) );
            } );
        }
    }
}
