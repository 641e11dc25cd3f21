/*
 * A prescription form in add mode writes a new prescription for SelectedPatient, which must be set
 * before loading. The new manager gets the patient's id before the base load runs, and the title
 * names the patient.
 */
namespace PhoenixPrescription.GUI
{
    using System;
    using PhoenixDLL.Class.Managers;
    using PhoenixDLL.GUI.Managers;

    /// <summary>
    ///     Writes a new prescription for the selected patient.
    /// </summary>
    public class fr_Main : fr_PrescriptionManager
    {
        public fr_Main()
        {
            this.Text = "Nouvelle prescription";
            this.Use = Use.Add;
        }

        public PatientManager SelectedPatient { get; set; }

        protected override void OnLoad( EventArgs e )
        {
            this.Manager = new PrescriptionManager { PatientID = this.SelectedPatient.IDPatient };
            this.Text += " pour " + this.SelectedPatient;
            base.OnLoad( e );
        }
    }
}
