namespace PhoenixCards.Class
{
    using System;
    using PhoenixDLL.Class.Managers;

    /// <summary>
    ///     The appointments of one patient: one today, and those missed.
    /// </summary>
    public class TimeCardManager
    {
        public TimeCardManager( PatientManager patientManager )
        {
            this.PatientManager = patientManager;
        }

        public PatientManager PatientManager { get; private set; }

        public bool HasRendezVous
        {
            get
            {
                return this.Count( "DateHeure >= ? AND DateHeure < ?", DateTime.Today, DateTime.Today.AddDays( 1 ) ) > 0;
            }
        }

        /// <summary>
        ///     Appointments of the days before today that the patient did not attend.
        /// </summary>
        public int MissedMeetings
        {
            get
            {
                return this.Count( "DateHeure < ? AND Preste = 0", DateTime.Today );
            }
        }

        private int Count( string where, params object[] values )
        {
            var _Values = new object[ values.Length + 1 ];
            _Values[ 0 ] = this.PatientManager.IDPatient;
            values.CopyTo( _Values, 1 );
            return ( int )RecordManager.Scalar( "SELECT COUNT(*) FROM RendezVous WHERE id_Patient = ? AND " + where, _Values );
        }
    }
}
