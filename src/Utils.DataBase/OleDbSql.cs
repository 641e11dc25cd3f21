/*
 * One Access connection and a single reusable command serve every call. Preparing new SQL text or
 * a procedure clears the parameters, and each execution can open and close the connection around
 * itself. With autoConnect false, the caller must Open before and Close after, which keeps one
 * connection across several commands. The insert helper reads SELECT @@IDENTITY in the same open
 * session, since that value belongs to the connection.
 */
namespace Utils.DataBase
{
    using System;
    using System.Data;
    using System.Data.OleDb;

    /// <summary>
    ///     OLE DB helper on one Access database file. A command is prepared (SqlQuery or
    ///     PrepareProcedure), its positional parameters added through Parameters, then executed.
    /// </summary>
    public class OleDbSql
    {
        private readonly OleDbConnection vConnection;

        /// <summary>
        /// Every call shares this command, so preparing a new one replaces the previous text, type
        /// and parameters.
        /// </summary>
        private readonly OleDbCommand vCommand;

        /// <summary>
        ///     False when the caller opens and closes the connection itself around the calls.
        /// </summary>
        private bool vAutoConnect = true;

        public OleDbSql( string path )
        {
            this.vConnection = new OleDbConnection( "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path );
            this.vCommand = new OleDbCommand( "", this.vConnection );
        }

        /// <summary>
        ///     The SQL text of the next ExecuteSql, ExecuteScalar or ExecuteNonQuery; setting it
        ///     clears the parameters.
        /// </summary>
        public string SqlQuery
        {
            get
            {
                return this.vCommand.CommandText;
            }
            set
            {
                // Plain SQL set this way always opens and closes the connection on its own.
                this.Prepare( value, CommandType.Text, true );
            }
        }

        public OleDbParameterCollection Parameters
        {
            get
            {
                return this.vCommand.Parameters;
            }
        }

        public void Open()
        {
            // Opening a connection that is already open throws, so this check makes repeated Open
            // calls harmless.
            if ( this.vConnection.State != ConnectionState.Open )
            {
                this.vConnection.Open();
            }
        }

        public void Close()
        {
            this.vConnection.Close();
        }

        public void PrepareProcedure( string procedureName )
        {
            this.PrepareProcedure( procedureName, true );
        }

        public void PrepareProcedure( string procedureName, bool autoConnect )
        {
            this.Prepare( procedureName, CommandType.StoredProcedure, autoConnect );
        }

        public int ExecuteSql( ref DataSet dataSet )
        {
            // The adapter's Fill opens the connection if it is closed and closes it again
            // afterwards, so this path does not use the autoConnect flag.
            using ( var _Adapter = new OleDbDataAdapter( this.vCommand ) )
            {
                return _Adapter.Fill( dataSet );
            }
        }

        public int ExecuteSqlProcedure( ref DataSet dataSet )
        {
            return this.ExecuteSql( ref dataSet );
        }

        public object ExecuteScalar()
        {
            return this.Run( this.vCommand.ExecuteScalar );
        }

        public int ExecuteNonQuery( string sql )
        {
            // Setting the text clears earlier parameters, so this SQL runs with no parameters.
            this.SqlQuery = sql;
            return this.ExecuteNonQuery();
        }

        public int ExecuteNonQuery()
        {
            return this.Run( this.vCommand.ExecuteNonQuery );
        }

        public int ExecuteNonQueryProcedure()
        {
            return this.ExecuteNonQuery();
        }

        /// <summary>
        ///     Runs the prepared command and gives the id of the row it inserted.
        /// </summary>
        public int ExecuteNonQueryProcedure( ref object id )
        {
            object _ID = null;
            int _Count = this.Run( () =>
            {
                int _Rows = this.vCommand.ExecuteNonQuery();
                // The identity query must run on the same connection while it is still open,
                // because @@IDENTITY gives the last id inserted on that connection; Run closes it
                // only after both queries.
                using ( var _Identity = new OleDbCommand( "SELECT @@IDENTITY", this.vConnection ) )
                {
                    _ID = _Identity.ExecuteScalar();
                }

                return _Rows;
            } );
            // The ref id is set only after Run returns, so it keeps its old value when the command
            // throws.
            id = _ID;
            return _Count;
        }

        private void Prepare( string text, CommandType type, bool autoConnect )
        {
            this.vCommand.CommandText = text;
            this.vCommand.CommandType = type;
            this.vCommand.Parameters.Clear();
            this.vAutoConnect = autoConnect;
        }

        private T Run<T>( Func<T> execute )
        {
            // With autoConnect false, the connection is used in whatever state the caller left it.
            if ( this.vAutoConnect )
            {
                this.Open();
            }

            try
            {
                return execute();
            }
            finally
            {
                // The connection is closed even when the command throws.
                if ( this.vAutoConnect )
                {
                    this.Close();
                }
            }
        }
    }
}
