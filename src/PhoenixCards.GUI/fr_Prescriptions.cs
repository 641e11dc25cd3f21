/*
 * Lists the prescriptions of PatientManager, ordered by id, with buttons that open the selected
 * one in fr_PrescriptionManager to delete or modify it; the list is read again after each of those
 * dialogs closes.
 */
namespace PhoenixCards.GUI
{
    using System.Collections.Generic;
    using PhoenixDLL.Class.Managers;
    using PhoenixDLL.GUI.Managers;

    /// <summary>
    ///     The patient's prescriptions, modified or deleted through fr_PrescriptionManager.
    /// </summary>
    public class fr_Prescriptions : fr_RecordList<PrescriptionManager, fr_PrescriptionManager>
    {
        public fr_Prescriptions()
        {
            this.Text = "Gestion des prescriptions";
            this.AddOpenButton( "Supprimer...", Use.Delete );
            this.AddOpenButton( "Modifier...", Use.Modify );
        }

        public PatientManager PatientManager { get; set; }

        protected override List<PrescriptionManager> Records()
        {
            // PatientManager must be set before the form loads, because Records reads its
            // IDPatient.
            return RecordManager.Select<PrescriptionManager>( "id_Patient = ?", this.PatientManager.IDPatient );
        }
    }
}
