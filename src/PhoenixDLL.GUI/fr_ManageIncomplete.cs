namespace PhoenixDLL.GUI
{
    using System.Collections.Generic;
    using PhoenixDLL.Class.Managers;
    using PhoenixDLL.GUI.Managers;

    /// <summary>
    ///     The patients whose record lacks its birth date, doctor, mutuelle or reputation.
    /// </summary>
    public class fr_ManageIncomplete : fr_RecordList<PatientManager, fr_PatientManager>
    {
        public fr_ManageIncomplete()
        {
            this.Text = "Patients incomplets";
            this.AddOpenButton( "Modifier...", Use.Modify );
        }

        protected override List<PatientManager> Records()
        {
            return RecordManager.Select<PatientManager>( "DateNaissance IS NULL OR id_Medecin IS NULL OR id_Mutuelle IS NULL OR id_Reputation IS NULL" );
        }
    }
}
