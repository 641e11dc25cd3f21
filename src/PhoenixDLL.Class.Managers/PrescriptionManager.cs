/*
 * Maps one row of the Prescription table to properties. Values follows the column order
 * id_Patient, id_Medicament, Date_P, Rmq. The drug's name is not stored; the SELECT looks it up on
 * Medicament, so it is read only. PatientID stays -1 and Date stays today until they are set or
 * read.
 */
namespace PhoenixDLL.Class.Managers
{
    using System;
    using System.Data;

    /// <summary>
    ///     A drug prescribed to a patient on a date, with a remark.
    /// </summary>
    public class PrescriptionManager : RecordManager
    {
        public PrescriptionManager()
            : base( "Prescription", "id_Prescription", "id_Patient", "id_Medicament", "Date_P", "Rmq" )
        {
        }

        public int PatientID { get; set; } = -1;

        public int? DrugID { get; set; }

        /// <summary>
        ///     The drug's name, as read.
        /// </summary>
        public string DrugName { get; private set; } = "";

        public DateTime Date { get; set; } = DateTime.Today;

        public string Rmq { get; set; } = "";

        protected override object[] Values
        {
            get
            {
                return new object[] { this.PatientID, this.DrugID, this.Date, this.Rmq };
            }
        }

        protected override string ExtraColumns
        {
            get
            {
                // DrugName is NULL when id_Medicament is NULL or matches no drug, and Read's Text
                // call turns that into an empty string.
                return ", (SELECT m.Nom FROM Medicament m WHERE m.id_Medicament = Prescription.id_Medicament) AS DrugName";
            }
        }

        public static PrescriptionManager Create( int id )
        {
            return Create<PrescriptionManager>( id );
        }

        public override string ToString()
        {
            return this.DrugName + " (" + this.Date.ToShortDateString() + ")";
        }

        protected override void Read( DataRow row )
        {
            this.PatientID = ( int )row[ "id_Patient" ];
            this.DrugID = Id( row[ "id_Medicament" ] );
            this.DrugName = Text( row[ "DrugName" ] );
            // id_Patient and Date_P are cast directly, unlike the nullable columns that go through
            // Id and Text.
            this.Date = ( DateTime )row[ "Date_P" ];
            this.Rmq = Text( row[ "Rmq" ] );
        }
    }
}
