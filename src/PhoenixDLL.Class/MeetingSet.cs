namespace PhoenixDLL.Class
{
    using System;
    using System.Data;
    using PhoenixDLL.Class.Managers;

    /// <summary>
    ///     Appointments (rendez-vous) read from the database into the table "RendezVous"; the
    ///     attended (Preste) and paid (Paye) marks changed in it are written back by Save.
    /// </summary>
    public class MeetingSet : DataSet
    {
        public const string TableName = "RendezVous";

        public DataTable Meetings
        {
            get
            {
                return this.Tables[ TableName ];
            }
        }

        /// <summary>
        ///     Today's appointments of every patient.
        /// </summary>
        public void Load()
        {
            this.Load( "DateHeure >= ? AND DateHeure < ?", DateTime.Today, DateTime.Today.AddDays( 1 ) );
        }

        /// <summary>
        ///     The appointments that match the WHERE clause, whose ? take the values in order.
        /// </summary>
        public void Load( string where, params object[] values )
        {
            this.Tables.Clear();
            var _Table = RecordManager.Query( "SELECT * FROM RendezVous WHERE " + where + " ORDER BY DateHeure", values );
            _Table.TableName = TableName;
            _Table.PrimaryKey = new[] { _Table.Columns[ "id_RendezVous" ] };
            this.Tables.Add( _Table );
        }

        /// <summary>
        ///     Writes the marks of the changed appointments.
        /// </summary>
        public void Save()
        {
            foreach ( DataRow _Row in this.Meetings.Rows )
            {
                if ( _Row.RowState == DataRowState.Modified )
                {
                    RecordManager.Execute( "UPDATE RendezVous SET Preste = ?, Paye = ? WHERE id_RendezVous = ?", _Row[ "Preste" ], _Row[ "Paye" ], _Row[ "id_RendezVous" ] );
                }
            }

            this.AcceptChanges();
        }
    }
}
