/*
 * Checks OleDbSql from Utils.DataBase against the test database. Saved queries run with positional
 * parameters and give back the new row id, and plain SQL keeps Jet syntax and Access value types.
 * Rows are seeded through Sql and read back through RecordManager or OleDbSql itself.
 */
namespace PhoenixCards.Tests
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using PhoenixDLL.Class;
    using Utils.DataBase;
    using Xunit;
    using static Ui;

    /// <summary>
    ///     The data access rules that the window relies on, through the Access stand-in.
    /// </summary>
    public class OleDbSqlTests
    {
        [Fact]
        public void SavedQueriesBindByPositionAndGiveTheNewIdInACallerOpenedConnection()
        {
            Run( () =>
            {
                int _Patient = NewPatient( "Marie", "Curie" );
                var _Sql = new OleDbSql( Options.Instance.Path );
                _Sql.PrepareProcedure( "INSERT_Photo", false );
                AddPhotoParameters( _Sql, _Patient, "Genou" );
                object _ID = 0;
                // Before the caller opens the connection, running the prepared query throws.
                Assert.ThrowsAny<Exception>( () => _Sql.ExecuteNonQueryProcedure( ref _ID ) );

                _Sql.Open();
                for ( int _i = 1; _i <= 2; _i++ )
                {
                    // Cleared each round because only the leading parameters bind: without this,
                    // round 1 would still insert the Genou remark.
                    _Sql.Parameters.Clear();
                    AddPhotoParameters( _Sql, _Patient, "Photo " + _i );
                    _Sql.ExecuteNonQueryProcedure( ref _ID );
                    // The ids 1 then 2 show that the call which threw stored no row.
                    Assert.Equal( _i, _ID );
                }

                _Sql.Close();
                var _Row = RecordManager( "SELECT * FROM Photo WHERE id_Photo = 2" );
                Assert.Equal( new object[] { 2, _Patient, "Photo 2" }, new[] { _Row[ "id_Photo" ], _Row[ "id_Patient" ], _Row[ "Remarques" ] } );
                // BinPic holds {1, 2}, the value named b, placed by its position alone.
                Assert.Equal( new byte[] { 1, 2 }, _Row[ "BinPic" ] );

                _Sql.PrepareProcedure( "UNKNOWN_Query" );
                Assert.ThrowsAny<Exception>( () => _Sql.ExecuteNonQueryProcedure() );
            } );
        }

        [Fact]
        public void DeleteStarCountStarAndReadTypesAreThoseOfAccess()
        {
            Run( () =>
            {
                int _Patient = NewPatient( "Marie", "Curie", new DateTime( 1990, 5, 6 ) );
                Sql( "INSERT INTO RendezVous (id_Patient, DateHeure, Preste) VALUES (?, ?, ?)", _Patient, new DateTime( 2026, 1, 1, 9, 30, 0 ), true );
                Sql( "INSERT INTO Photo (id_Patient, BinPic) VALUES (?, ?)", _Patient, new byte[] { 7 } );
                Sql( "INSERT INTO Photo (id_Patient, BinPic) VALUES (?, ?)", _Patient, new byte[] { 8 } );
                var _Sql = new OleDbSql( Options.Instance.Path );
                // Jet's DELETE * form removes only photo 1, leaving the photo that holds {8}.
                Assert.Equal( 1, _Sql.ExecuteNonQuery( "DELETE * FROM Photo WHERE id_Photo = 1" ) );
                _Sql.SqlQuery = "SELECT COUNT(*) FROM photo WHERE id_patient = " + _Patient + ";";
                // Lower-case names and the trailing semicolon are accepted, and the count unboxes
                // as int.
                Assert.Equal( 1, ( int )_Sql.ExecuteScalar() );

                _Sql.SqlQuery = "SELECT r.*, p.DateNaissance, ph.BinPic FROM RendezVous r, Patient p, Photo ph";
                var _DataSet = new DataSet();
                _Sql.ExecuteSql( ref _DataSet );
                var _Row = _DataSet.Tables[ 0 ].Rows[ 0 ];
                // Paye, never set, reads false. Both dates come back as DateTime, and the cross
                // join's first row pairs the appointment with the one photo left.
                Assert.Equal( new object[] { 1, true, false, new DateTime( 2026, 1, 1, 9, 30, 0 ), new DateTime( 1990, 5, 6 ), new byte[] { 8 } },
                    new[] { _Row[ "id_RendezVous" ], _Row[ "Preste" ], _Row[ "Paye" ], _Row[ "DateHeure" ], _Row[ "DateNaissance" ], _Row[ "BinPic" ] } );
            } );
        }

        private static void AddPhotoParameters( OleDbSql sql, int patient, string remark )
        {
            // Names that match nothing: Access binds by position.
            sql.Parameters.Add( "a", OleDbType.Integer ).Value = patient;
            sql.Parameters.Add( "b", OleDbType.Binary ).Value = new byte[] { 1, 2 };
            sql.Parameters.Add( "c", OleDbType.Binary ).Value = new byte[] { 3 };
            sql.Parameters.Add( "d", OleDbType.Variant ).Value = remark;
        }

        /// <summary>
        /// Takes the first row of the result, which each caller expects to exist.
        /// </summary>
        private static DataRow RecordManager( string sql )
        {
            return PhoenixDLL.Class.Managers.RecordManager.Query( sql ).Rows[ 0 ];
        }
    }
}
