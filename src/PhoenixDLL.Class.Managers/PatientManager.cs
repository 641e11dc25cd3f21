/*
 * Maps one row of the Patient table to properties for RecordManager to load, add, modify or
 * delete. The seven column names given to the base constructor line up one for one with the Values
 * array that gets written, and Read maps a row back. A missing birth date is held as
 * DateTime.MinValue in memory and written as NULL; reading NULL gives MinValue again. Debt is
 * computed by the SELECT and never stored, so it is only as current as the last read.
 */
namespace PhoenixDLL.Class.Managers
{
    using System;
    using System.Data;

    /// <summary>
    ///     A patient: name, birth date, doctor, mutuelle, reputation, last update of the card, and
    ///     the debt (price of the attended appointments not yet paid).
    /// </summary>
    public class PatientManager : RecordManager
    {
        public PatientManager()
            : base( "Patient", "id_Patient", "Nom", "Prenom", "DateNaissance", "id_Medecin", "id_Mutuelle", "id_Reputation", "MAJ" )
        {
        }

        public int IDPatient
        {
            get
            {
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }

        public string FamillyName { get; set; } = "";

        public string Surname { get; set; } = "";

        /// <summary>
        ///     DateTime.MinValue when the birth date is not known.
        /// </summary>
        public DateTime DateOfBirth { get; set; } = DateTime.MinValue;

        public int? DoctorID { get; set; }

        public int? MutuelleID { get; set; }

        public int? ReputationID { get; set; }

        public DateTime LastUpdate { get; set; } = DateTime.Now;

        public double Debt { get; private set; }

        /// <summary>
        ///     The medical card text, as read.
        /// </summary>
        public string Cards { get; private set; } = "";

        protected override object[] Values
        {
            get
            {
                // Adding or modifying the patient counts as an update of the record.
                this.LastUpdate = DateTime.Now;
                // The order must match the constructor's column list: Nom, Prenom, DateNaissance,
                // id_Medecin, id_Mutuelle, id_Reputation, MAJ. Each null here becomes DBNull when
                // the parameters are built.
                return new object[] { this.FamillyName, this.Surname, this.DateOfBirth == DateTime.MinValue ? null : ( object )this.DateOfBirth, this.DoctorID, this.MutuelleID, this.ReputationID, this.LastUpdate };
            }
        }

        protected override string ExtraColumns
        {
            get
            {
                // A subquery runs for each patient row: it sums Prix over that patient's
                // appointments with Preste not zero and Paye zero, giving 0.0 when there are none.
                // For example, two attended, unpaid appointments at 25 and 30 give 55.
                return ", (SELECT IFNULL(SUM(r.Prix), 0.0) FROM RendezVous r WHERE r.id_Patient = Patient.id_Patient AND r.Preste <> 0 AND r.Paye = 0) AS Debt";
            }
        }

        public static PatientManager Create( int id )
        {
            return Create<PatientManager>( id );
        }

        public override string ToString()
        {
            return this.Surname + " " + this.FamillyName;
        }

        protected override void Read( DataRow row )
        {
            this.FamillyName = Text( row[ "Nom" ] );
            this.Surname = Text( row[ "Prenom" ] );
            this.DateOfBirth = row[ "DateNaissance" ] == DBNull.Value ? DateTime.MinValue : ( DateTime )row[ "DateNaissance" ];
            this.DoctorID = Id( row[ "id_Medecin" ] );
            this.MutuelleID = Id( row[ "id_Mutuelle" ] );
            this.ReputationID = Id( row[ "id_Reputation" ] );
            // A NULL MAJ reads as MinValue, unlike the DateTime.Now default that a new patient has
            // before any read.
            this.LastUpdate = row[ "MAJ" ] == DBNull.Value ? DateTime.MinValue : ( DateTime )row[ "MAJ" ];
            this.Debt = Convert.ToDouble( row[ "Debt" ] );
            // FicheMedicale arrives through Patient.* but is not among the written columns, so Add
            // and Modify never change it.
            this.Cards = Text( row[ "FicheMedicale" ] );
        }
    }
}
