namespace PhoenixCards.GUI
{
    using System;
    using PhoenixCards.Class;

    /// <summary>
    ///     The patient's appointments of today, marked attended and paid.
    /// </summary>
    public class fr_Today : PhoenixDLL.GUI.fr_Meetings
    {
        public fr_Today()
        {
            this.Text = "Rendez-vous d'aujourd'hui";
        }

        public TimeCardManager TimeCardManager { get; set; }

        protected override void OnLoad( EventArgs e )
        {
            // Appointments booked since the set was read are listed too.
            this.MeetingSet.Load();
            this.ShowMeetings( "id_Patient = " + this.TimeCardManager.PatientManager.IDPatient, "Preste", "Paye" );
            base.OnLoad( e );
        }
    }
}
