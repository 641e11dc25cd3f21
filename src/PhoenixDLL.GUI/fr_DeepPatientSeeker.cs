namespace PhoenixDLL.GUI
{
    /// <summary>
    ///     Finds patients by their name and by the words of their medical card.
    /// </summary>
    public class fr_DeepPatientSeeker : Seekers.fr_PatientSeeker
    {
        public fr_DeepPatientSeeker()
            : base( "Nom", "Prenom", "FicheMedicale" )
        {
            this.Text = "Recherche approfondie...";
        }
    }
}
