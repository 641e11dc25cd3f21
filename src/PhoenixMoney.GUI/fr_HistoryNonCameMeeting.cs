/*
 * A meetings dialog lists a patient's appointments dated before today, either not attended or not
 * paid, as FrameUse chooses. ActivatePatient and FrameUse must be set before it loads. No column
 * is editable, and only the OK button remains visible.
 */
namespace PhoenixMoney.GUI
{
    using System;
    using PhoenixDLL.Class;

    public enum FrameUse
    {
        NonCame,
        NonPayed
    }

    /// <summary>
    ///     The patient's past appointments not attended, or not paid.
    /// </summary>
    public class fr_HistoryNonCameMeeting : PhoenixDLL.GUI.fr_Meetings
    {
        private int vIDPatient;

        public fr_HistoryNonCameMeeting()
        {
            this.btn_Cancel.Visible = false;
        }

        public FrameUse FrameUse { get; set; }

        public void ActivatePatient( int idPatient )
        {
            this.vIDPatient = idPatient;
        }

        protected override void OnLoad( EventArgs e )
        {
            bool _NonCame = this.FrameUse == FrameUse.NonCame;
            this.Text = _NonCame ? "Rendez-vous non prestés" : "Rendez-vous non payés";
            this.MeetingSet = new MeetingSet();
            // DateHeure < today's date at midnight keeps only the days before today.
            this.MeetingSet.Load( "id_Patient = ? AND DateHeure < ? AND " + ( _NonCame ? "Preste = 0" : "Paye = 0" ), this.vIDPatient, DateTime.Today );
            this.ShowMeetings( "" );
            base.OnLoad( e );
        }
    }
}
