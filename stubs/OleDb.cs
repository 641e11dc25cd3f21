// Stand-in for the OLE DB provider and the Access (Jet) database, built only where the OS is not
// Windows (Mono leaves System.Data.OleDb unimplemented). It holds the System.Data.OleDb members
// that Utils.DataBase.OleDbSql calls and hands the work on to SQLite through Mono.Data.Sqlite,
// behaving as Jet where the program relies on it: parameters bind by position, a stored procedure
// is the saved query of that name kept in the database (table SavedQuery), "DELETE * FROM"
// deletes, "SELECT @@IDENTITY" gives the last inserted id and whole numbers come back as Int32.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection( string connectionString )
        {
            var _Match = Regex.Match( connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase );
            // Only the Data Source value is kept, and FailIfMissing makes a missing file an error
            // on Open; the real OleDbConnection passes the whole connection string, provider
            // included, to OLE DB.
            this.Sqlite = new SqliteConnection( "Data Source=" + _Match.Groups[ 1 ].Value + ";FailIfMissing=True" );
        }

        public ConnectionState State => this.Sqlite.State;

        public void Open() => this.Sqlite.Open();

        public void Close() => this.Sqlite.Close();

        public void Dispose() => this.Sqlite.Dispose();
    }

    public class OleDbParameter
    {
        public OleDbParameter( string name, OleDbType type )
        {
            this.ParameterName = name;
            this.OleDbType = type;
        }

        public string ParameterName { get; set; }

        public OleDbType OleDbType { get; set; }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add( string name, OleDbType type )
        {
            var _Parameter = new OleDbParameter( name, type );
            this.Add( _Parameter );
            return _Parameter;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand( string commandText, OleDbConnection connection )
        {
            this.CommandText = commandText;
            this.Connection = connection;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using ( var _Command = this.ToSqlite() )
            {
                return _Command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using ( var _Command = this.ToSqlite() )
            {
                return ToJet( _Command.ExecuteScalar() );
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, while the real OleDbCommand releases its resources;
        /// each SQLite command made from it is disposed where it is used.
        /// </summary>
        public void Dispose()
        {
        }

        internal SqliteCommand ToSqlite()
        {
            var _Command = this.Connection.Sqlite.CreateCommand();
            if ( this.CommandType == CommandType.StoredProcedure )
            {
                // A saved query names its parameters in Params; the values are bound in that order.
                _Command.CommandText = "SELECT Params, Sql FROM SavedQuery WHERE Name = ?";
                _Command.Parameters.Add( new SqliteParameter { Value = this.CommandText } );
                string[] _Names;
                string _Query;
                using ( var _Reader = _Command.ExecuteReader() )
                {
                    if ( !_Reader.Read() )
                    {
                        // A saved query that does not exist throws InvalidOperationException here,
                        // where the real provider reports an OleDbException.
                        throw new InvalidOperationException( "Requête enregistrée introuvable: " + this.CommandText );
                    }

                    _Names = _Reader.GetString( 0 ).Split( new[] { ',' }, StringSplitOptions.RemoveEmptyEntries );
                    _Query = _Reader.GetString( 1 );
                }

                _Command.CommandText = _Query;
                _Command.Parameters.Clear();
                for ( int _i = 0; _i < _Names.Length; _i++ )
                {
                    _Command.Parameters.Add( new SqliteParameter( "@" + _Names[ _i ].Trim(), ToSqlite( this.Parameters[ _i ].Value ) ) );
                }

                return _Command;
            }

            string _Sql = Regex.Replace( this.CommandText, @"^\s*DELETE\s+\*\s+FROM", "DELETE FROM", RegexOptions.IgnoreCase );
            _Command.CommandText = Regex.Replace( _Sql, @"@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase );
            foreach ( var _Parameter in this.Parameters )
            {
                _Command.Parameters.Add( new SqliteParameter { Value = ToSqlite( _Parameter.Value ) } );
            }

            return _Command;
        }

        private static object ToSqlite( object value )
        {
            // Dates are kept as sortable text so that comparisons in SQL work.
            return value is DateTime _Date ? _Date.ToString( "yyyy-MM-dd HH:mm:ss" ) : value ?? DBNull.Value;
        }

        internal static object ToJet( object value )
        {
            return value is long _Long ? ( object )checked( ( int )_Long ) : value;
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand vCommand;

        public OleDbDataAdapter( OleDbCommand selectCommand )
        {
            this.vCommand = selectCommand;
        }

        public int Fill( DataSet dataSet )
        {
            bool _Opened = this.vCommand.Connection.State != ConnectionState.Open;
            if ( _Opened )
            {
                this.vCommand.Connection.Open();
            }

            try
            {
                // Each call adds a new table, named Table, Table1, Table2 by the count already
                // there, while the real DbDataAdapter.Fill(DataSet) appends rows to an existing
                // table named Table.
                var _Table = new DataTable( "Table" + ( dataSet.Tables.Count == 0 ? "" : dataSet.Tables.Count.ToString() ) );
                using ( var _Command = this.vCommand.ToSqlite() )
                using ( var _Reader = _Command.ExecuteReader() )
                {
                    for ( int _i = 0; _i < _Reader.FieldCount; _i++ )
                    {
                        var _Type = _Reader.GetFieldType( _i );
                        _Table.Columns.Add( _Reader.GetName( _i ), _Type == typeof( long ) ? typeof( int ) : _Type );
                    }

                    var _Values = new object[ _Reader.FieldCount ];
                    while ( _Reader.Read() )
                    {
                        for ( int _i = 0; _i < _Values.Length; _i++ )
                        {
                            _Values[ _i ] = _Reader.IsDBNull( _i ) ? DBNull.Value : OleDbCommand.ToJet( _Reader.GetValue( _i ) );
                        }

                        _Table.Rows.Add( _Values );
                    }
                }

                _Table.AcceptChanges();
                dataSet.Tables.Add( _Table );
                return _Table.Rows.Count;
            }
            finally
            {
                if ( _Opened )
                {
                    this.vCommand.Connection.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
