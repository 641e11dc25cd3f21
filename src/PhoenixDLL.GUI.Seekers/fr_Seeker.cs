/*
 * A generic search dialog lists the records of one manager type whose searched columns contain
 * every typed word, and returns the one picked with OK as SelectedItem. Each text change reruns
 * Search, which turns the typed text into a parameterised WHERE clause for RecordManager.Select.
 * Loading the form runs Search once with empty text, so every record is listed at first. Selecting
 * a row enables OK, a double-click presses it, and Accept copies the selection. Subclasses fix the
 * searched columns and may add an add-new button, a no-doctor button, or copy the patient's card
 * on OK.
 */
namespace PhoenixDLL.GUI.Seekers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using PhoenixDLL.Class.Managers;
    using PhoenixDLL.GUI.Managers;

    /// <summary>
    ///     Lists the records each of whose typed words is found in one of the searched columns;
    ///     OK gives the chosen one as SelectedItem.
    /// </summary>
    public class fr_Seeker<TItem> : fr_Dialog where TItem : RecordManager, new()
    {
        protected readonly TextBox tb_Seek = new TextBox();

        protected readonly ListBox lb_Result = new ListBox { IntegralHeight = false };

        /// <summary>
        /// Column names are put verbatim into the WHERE clause; each typed word must match at least
        /// one of them.
        /// </summary>
        private readonly string[] vColumns;

        public fr_Seeker( params string[] columns )
        {
            this.vColumns = columns;
            this.Text = "Recherche...";
            this.AddField( "Rechercher", this.tb_Seek );
            this.AddField( "", this.lb_Result );
            // OK starts disabled and is enabled only while the list has a selected item.
            this.btn_OK.Enabled = false;
            // Every text change queries the records again.
            this.tb_Seek.TextChanged += ( _s, _e ) => this.Search();
            this.lb_Result.SelectedIndexChanged += ( _s, _e ) => this.btn_OK.Enabled = this.lb_Result.SelectedItem != null;
            this.lb_Result.DoubleClick += ( _s, _e ) => this.btn_OK.PerformClick();
        }

        public TItem SelectedItem { get; protected set; }

        /// <summary>
        ///     Lists the records that match the typed text.
        /// </summary>
        public void Search()
        {
            var _Words = this.tb_Seek.Text.Split( new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
            // Each word becomes an OR group over all the columns, and the groups are joined with
            // AND. With columns Nom and Prenom and the text "jean dup", this gives (Nom LIKE ? OR
            // Prenom LIKE ?) AND (Nom LIKE ? OR Prenom LIKE ?). Blank text gives 1 = 1, which
            // lists every record.
            string _Where = _Words.Length == 0 ? "1 = 1" : string.Join( " AND ", _Words.Select( _w => "(" + string.Join( " OR ", this.vColumns.Select( _c => _c + " LIKE ?" ) ) + ")" ) );
            // There is one value per placeholder, in the clause's word-then-column order; the
            // example above gets %jean%, %jean%, %dup%, %dup%.
            var _Values = _Words.SelectMany( _w => this.vColumns.Select( _c => ( object )( "%" + _w + "%" ) ) ).ToArray();
            // Clearing the list drops the old selection, so OK is disabled again until a new row
            // is picked.
            this.lb_Result.Items.Clear();
            this.lb_Result.Items.AddRange( RecordManager.Select<TItem>( _Where, _Values ).Cast<object>().ToArray() );
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            this.Search();
        }

        protected override bool Accept()
        {
            // When nothing is selected, Accept returns false and the dialog stays open.
            this.SelectedItem = ( TItem )this.lb_Result.SelectedItem;
            return this.SelectedItem != null;
        }

        /// <summary>
        ///     A button that adds a record through its manager dialog, then lists and selects it.
        /// </summary>
        protected Button AddNewButton<TForm>() where TForm : fr_RecordManager<TItem>, new()
        {
            return this.AddButton( "Ajouter...", ( _s, _e ) =>
            {
                using ( var _frm = new TForm { Use = Use.Add } )
                {
                    if ( _frm.ShowDialog() != DialogResult.OK )
                    {
                        return;
                    }

                    this.tb_Seek.Text = "";
                    this.Search();
                    // The filter is cleared so the new record is listed, then the record is
                    // selected by its id; if no listed item has that id, nothing is selected.
                    this.lb_Result.SelectedItem = this.lb_Result.Items.Cast<TItem>().FirstOrDefault( _i => _i.ID == _frm.Manager.ID );
                }
            } );
        }
    }

    public class fr_MutuelleSeeker : fr_Seeker<MutuelleManager>
    {
        public readonly Button btn_AddReputation;

        public fr_MutuelleSeeker()
            : base( "Nom" )
        {
            this.btn_AddReputation = this.AddNewButton<fr_MutuelleManager>();
        }
    }

    public class fr_ReputationSeeker : fr_Seeker<ReputationManager>
    {
        public readonly Button btn_AddReputation;

        public fr_ReputationSeeker()
            : base( "Nom" )
        {
            this.btn_AddReputation = this.AddNewButton<fr_ReputationManager>();
        }
    }

    public class fr_DrugsTypeSeeker : fr_Seeker<DrugsTypeManager>
    {
        public fr_DrugsTypeSeeker()
            : base( "Nom" )
        {
        }
    }

    public class fr_DrugsSeeker : fr_Seeker<DrugsManager>
    {
        public fr_DrugsSeeker()
            : base( "Nom" )
        {
        }
    }

    public class fr_DoctorSeeker : fr_Seeker<DoctorManager>
    {
        public readonly Button btn_NoneDoctor;

        public fr_DoctorSeeker()
            : base( "Nom", "Prenom" )
        {
            // "No doctor" is a doctor without id.
            this.btn_NoneDoctor = this.AddButton( "Aucun médecin", ( _s, _e ) =>
            {
                this.SelectedItem = new DoctorManager();
                // This closes the dialog as OK without going through Accept, so any selection in
                // the list is ignored.
                this.DialogResult = DialogResult.OK;
            } );
        }
    }

    /// <summary>
    ///     The medical card of the chosen patient.
    /// </summary>
    public class CardsInfo
    {
        public string Cards { get; set; } = "";
    }

    public class fr_PatientSeeker : fr_Seeker<PatientManager>
    {
        public fr_PatientSeeker()
            : this( "Nom", "Prenom" )
        {
        }

        protected fr_PatientSeeker( params string[] columns )
            : base( columns )
        {
        }

        public CardsInfo CardsInfo { get; private set; }

        protected override bool Accept()
        {
            if ( !base.Accept() )
            {
                return false;
            }

            // This runs only after the base stored a non-null selection, so SelectedItem is set
            // here; the card text is copied into its own object.
            this.CardsInfo = new CardsInfo { Cards = this.SelectedItem.Cards };
            return true;
        }
    }
}
