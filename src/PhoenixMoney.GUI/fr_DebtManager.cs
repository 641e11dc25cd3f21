/*
 * A meetings dialog loads a patient's attended but unpaid appointments and lets only the Paye
 * column be changed. Payer saves the changes, and any other way of closing discards them.
 * PatientManager must be set before the form loads.
 */
namespace PhoenixMoney.GUI
{
    using System;
    using System.Data;
    using PhoenixDLL.Class;
    using PhoenixDLL.Class.Managers;

    /// <summary>
    ///     The patient's attended appointments not yet paid; those marked paid leave the debt.
    /// </summary>
    public class fr_DebtManager : PhoenixDLL.GUI.fr_Meetings
    {
        public fr_DebtManager()
        {
            this.Text = "Gestion de la dette";
            this.btn_OK.Text = "Payer";
            this.AddButton( "Tout payer", ( _s, _e ) =>
            {
                // Every loaded row is marked paid, but nothing is written until Payer is clicked.
                foreach ( DataRow _Row in this.MeetingSet.Meetings.Rows )
                {
                    _Row[ "Paye" ] = true;
                }
            } );
        }

        public PatientManager PatientManager { get; set; }

        protected override void OnLoad( EventArgs e )
        {
            this.MeetingSet = new MeetingSet();
            this.MeetingSet.Load( "id_Patient = ? AND Preste <> 0 AND Paye = 0", this.PatientManager.IDPatient );
            this.ShowMeetings( "", "Paye" );
            base.OnLoad( e );
        }
    }
}
