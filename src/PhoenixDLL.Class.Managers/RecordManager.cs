/*
 * Gives each table-backed record class one way to build its SQL. A subclass passes its table, id
 * column and writable columns to the constructor. It returns their values in the same order from
 * Values, adds read-only expressions through ExtraColumns, and fills its properties from a row in
 * Read. The static Select, Find and Create read records, Add, Modify and Delete write the
 * instance, and Query, Execute and Scalar run other statements. Every statement goes through
 * NewSql, which opens an OleDbSql on the database path from Options and binds each value to a
 * positional ? parameter.
 */
namespace PhoenixDLL.Class.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;
    using Utils.DataBase;

    /// <summary>
    ///     One record of a table: loads, adds, modifies and deletes it. A subclass names its table
    ///     and columns and moves the values between the record and its properties.
    /// </summary>
    public abstract class RecordManager
    {
        private readonly string vTable;

        private readonly string vIdColumn;

        /// <summary>
        /// These are the writable columns, in the order Values must follow; the id column is not
        /// among them.
        /// </summary>
        private readonly string[] vColumns;

        protected RecordManager( string table, string idColumn, params string[] columns )
        {
            this.vTable = table;
            this.vIdColumn = idColumn;
            this.vColumns = columns;
        }

        /// <summary>
        /// -1 until the record is read or added.
        /// </summary>
        public int ID { get; set; } = -1;

        /// <summary>
        ///     The values of the columns given to the constructor, in that order.
        /// </summary>
        protected abstract object[] Values { get; }

        /// <summary>
        ///     What the SELECT reads besides the table's own columns.
        /// </summary>
        protected virtual string ExtraColumns
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Like Find, but a missing id raises KeyNotFoundException with the type name and id as its
        /// message, such as "PatientManager 42".
        /// </summary>
        public static T Create<T>( int id ) where T : RecordManager, new()
        {
            var _Found = Find<T>( id );
            if ( _Found == null )
            {
                throw new KeyNotFoundException( typeof( T ).Name + " " + id );
            }

            return _Found;
        }

        /// <summary>
        ///     The record of that id, or null.
        /// </summary>
        public static T Find<T>( int id ) where T : RecordManager, new()
        {
            // A throwaway instance supplies the id column name, since that name is held per
            // instance; the id is the query's only parameter.
            return Select<T>( new T().vIdColumn + " = ?", id ).FirstOrDefault();
        }

        /// <summary>
        ///     The records that match the WHERE clause, whose ? take the values in order.
        /// </summary>
        public static List<T> Select<T>( string where, params object[] values ) where T : RecordManager, new()
        {
            var _Model = new T();
            // For a patient this builds SELECT Patient.*, (...) AS Debt FROM Patient WHERE ...
            // ORDER BY id_Patient. A non-empty ExtraColumns must therefore start with a comma. The
            // where text is pasted in as given, and only the values go in as parameters.
            var _Table = Query( "SELECT " + _Model.vTable + ".*" + _Model.ExtraColumns + " FROM " + _Model.vTable + " WHERE " + where + " ORDER BY " + _Model.vIdColumn, values );
            var _List = new List<T>();
            foreach ( DataRow _Row in _Table.Rows )
            {
                var _Record = new T();
                // The id is read as an int before Read, so Read only fills the subclass's own
                // properties.
                _Record.ID = ( int )_Row[ _Model.vIdColumn ];
                _Record.Read( _Row );
                _List.Add( _Record );
            }

            return _List;
        }

        /// <summary>
        ///     The rows of one SELECT whose ? take the values in order.
        /// </summary>
        public static DataTable Query( string sql, params object[] values )
        {
            var _DataSet = new DataSet();
            NewSql( sql, values ).ExecuteSql( ref _DataSet );
            var _Table = _DataSet.Tables[ 0 ];
            // The first result table is taken out of its DataSet so the caller can add it to
            // another one, as MeetingSet does, because a DataTable can belong to only one DataSet
            // at a time.
            _DataSet.Tables.Remove( _Table );
            return _Table;
        }

        /// <summary>
        ///     Runs one statement whose ? take the values in order.
        /// </summary>
        public static int Execute( string sql, params object[] values )
        {
            return NewSql( sql, values ).ExecuteNonQuery();
        }

        public static object Scalar( string sql, params object[] values )
        {
            return NewSql( sql, values ).ExecuteScalar();
        }

        public void Add()
        {
            // Builds INSERT INTO table (a, b) VALUES (?, ?) with one ? per column, filled from
            // Values in order. Values is read once, so its side effect (PatientManager stamps
            // LastUpdate) happens once per Add.
            var _Sql = NewSql( "INSERT INTO " + this.vTable + " (" + string.Join( ", ", this.vColumns ) + ") VALUES (" + string.Join( ", ", this.vColumns.Select( _c => "?" ) ) + ")", this.Values );
            object _ID = null;
            _Sql.ExecuteNonQueryProcedure( ref _ID );
            // ID takes the value the call leaves in _ID, cast to int.
            this.ID = ( int )_ID;
        }

        public void Modify()
        {
            // The SET list takes Values in column order, and the ID is appended last for the
            // WHERE's ?. For a doctor this is UPDATE Medecin SET Nom = ?, Prenom = ? WHERE
            // id_Medecin = ?, bound to (name, first name, ID).
            Execute( "UPDATE " + this.vTable + " SET " + string.Join( ", ", this.vColumns.Select( _c => _c + " = ?" ) ) + " WHERE " + this.vIdColumn + " = ?", this.Values.Concat( new object[] { this.ID } ).ToArray() );
        }

        public void Delete()
        {
            // Only the row whose id column equals ID is removed; the instance keeps its ID and
            // properties afterwards.
            Execute( "DELETE * FROM " + this.vTable + " WHERE " + this.vIdColumn + " = ?", this.ID );
        }

        protected abstract void Read( DataRow row );

        protected static string Text( object value )
        {
            // DBNull becomes an empty string; any other value must already be a string.
            return value == DBNull.Value ? "" : ( string )value;
        }

        protected static int? Id( object value )
        {
            // DBNull becomes null, which keeps an unset reference apart from every real id.
            return value == DBNull.Value ? ( int? )null : ( int )value;
        }

        private static OleDbSql NewSql( string sql, object[] values )
        {
            var _Sql = new OleDbSql( Options.Instance.Path );
            _Sql.SqlQuery = sql;
            foreach ( var _Value in values )
            {
                // Parameters are positional, so each ? takes the next value whatever its name. A
                // C# null is sent as DBNull, which is how nullable ids and a missing birth date
                // are stored as NULL.
                _Sql.Parameters.Add( "?", OleDbType.Variant ).Value = _Value ?? DBNull.Value;
            }

            return _Sql;
        }
    }

    /// <summary>
    ///     A record known by its name alone (Nom).
    /// </summary>
    public abstract class NamedRecordManager : RecordManager
    {
        /// <summary>
        /// Nom is always the first column, so a subclass's Values starts with Name, and any further
        /// columns follow in the order given.
        /// </summary>
        protected NamedRecordManager( string table, string idColumn, params string[] moreColumns )
            : base( table, idColumn, new[] { "Nom" }.Concat( moreColumns ).ToArray() )
        {
        }

        public string Name { get; set; } = "";

        protected override object[] Values
        {
            get
            {
                // Only Name, matching the single Nom column; a subclass that adds columns
                // overrides this, as DrugsManager does.
                return new object[] { this.Name };
            }
        }

        public override string ToString()
        {
            return this.Name;
        }

        protected override void Read( DataRow row )
        {
            this.Name = Text( row[ "Nom" ] );
        }
    }

    public class MutuelleManager : NamedRecordManager
    {
        public MutuelleManager()
            : base( "Mutuelle", "id_Mutuelle" )
        {
        }
    }

    public class ReputationManager : NamedRecordManager
    {
        public ReputationManager()
            : base( "Reputation", "id_Reputation" )
        {
        }
    }

    public class DrugsTypeManager : NamedRecordManager
    {
        public DrugsTypeManager()
            : base( "TypeMedicament", "id_TypeMedicament" )
        {
        }
    }

    public class DrugsManager : NamedRecordManager
    {
        public DrugsManager()
            : base( "Medicament", "id_Medicament", "id_TypeMedicament", "Rmq" )
        {
        }

        public int? DrugsTypeID { get; set; }

        public string Rmq { get; set; } = "";

        protected override object[] Values
        {
            get
            {
                // Name first, then id_TypeMedicament and Rmq, the order given to the constructor.
                return new object[] { this.Name, this.DrugsTypeID, this.Rmq };
            }
        }

        protected override void Read( DataRow row )
        {
            // base.Read fills Name from Nom.
            base.Read( row );
            this.DrugsTypeID = Id( row[ "id_TypeMedicament" ] );
            this.Rmq = Text( row[ "Rmq" ] );
        }
    }

    public class DoctorManager : RecordManager
    {
        public DoctorManager()
            : base( "Medecin", "id_Medecin", "Nom", "Prenom" )
        {
        }

        public string FamillyName { get; set; } = "";

        public string Surname { get; set; } = "";

        protected override object[] Values
        {
            get
            {
                return new object[] { this.FamillyName, this.Surname };
            }
        }

        public override string ToString()
        {
            return this.Surname + " " + this.FamillyName;
        }

        protected override void Read( DataRow row )
        {
            this.FamillyName = Text( row[ "Nom" ] );
            this.Surname = Text( row[ "Prenom" ] );
        }
    }
}
