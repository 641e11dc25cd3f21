/*
 * A base dialog shows a MeetingSet's appointment table in a grid, through a filtered view sorted
 * by date. Subclasses must assign MeetingSet and then call ShowMeetings, naming the columns the
 * user may edit. OK commits pending edits and saves the set; any other close rejects the set's
 * unsaved changes.
 */
namespace PhoenixDLL.GUI
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using PhoenixDLL.Class;

    /// <summary>
    ///     Appointments of a MeetingSet in a grid. The marks that are editable can be changed; OK
    ///     writes them, any other close drops them.
    /// </summary>
    public class fr_Meetings : fr_Dialog
    {
        protected readonly DataGridView dgv_Meetings = new DataGridView
        {
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        /// <summary>
        /// These are the names of the writable columns; the list is empty by default, which makes
        /// every column read-only.
        /// </summary>
        private string[] vEditable = new string[ 0 ];

        public fr_Meetings()
        {
            this.ClientSize = new System.Drawing.Size( 480, 300 );
            this.AddField( "", this.dgv_Meetings );
            this.dgv_Meetings.DataBindingComplete += this.Event_DataBindingComplete;
        }

        public MeetingSet MeetingSet { get; set; }

        /// <summary>
        ///     Shows the appointments that match the filter; the named columns can be changed.
        /// </summary>
        protected void ShowMeetings( string rowFilter, params string[] editable )
        {
            // The list is stored before binding because the DataBindingComplete raised by the new
            // DataSource reads it.
            this.vEditable = editable;
            this.dgv_Meetings.DataSource = new DataView( this.MeetingSet.Meetings, rowFilter, "DateHeure", DataViewRowState.CurrentRows );
        }

        protected override bool Accept()
        {
            // Both commits are needed: EndEdit pushes the open cell into its row, and
            // EndCurrentEdit pushes the row into the table, so Save sees the last change.
            this.dgv_Meetings.EndEdit();
            this.BindingContext[ this.dgv_Meetings.DataSource ].EndCurrentEdit();
            this.MeetingSet.Save();
            return true;
        }

        protected override void OnFormClosed( FormClosedEventArgs e )
        {
            if ( this.DialogResult != DialogResult.OK )
            {
                // The null check covers a dialog closed before any set was assigned.
                this.MeetingSet?.RejectChanges();
            }

            base.OnFormClosed( e );
        }

        private void Event_DataBindingComplete( object sender, DataGridViewBindingCompleteEventArgs e )
        {
            foreach ( DataGridViewColumn _Column in this.dgv_Meetings.Columns )
            {
                _Column.Visible = !_Column.Name.StartsWith( "id_" );
                _Column.ReadOnly = Array.IndexOf( this.vEditable, _Column.Name ) < 0;
            }

            // These three columns must be in the bound table; otherwise the indexer gives null and
            // setting the header throws.
            this.dgv_Meetings.Columns[ "DateHeure" ].HeaderText = "Date";
            this.dgv_Meetings.Columns[ "Preste" ].HeaderText = "Presté";
            this.dgv_Meetings.Columns[ "Paye" ].HeaderText = "Payé";
        }
    }
}
