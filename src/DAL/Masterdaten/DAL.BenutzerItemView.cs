namespace DAL.Masterdaten
{
    /// <summary>
    /// A user known to BENUTZERROLLEN.
    /// </summary>
    public class BenutzerItemView
    {
        public readonly string Benutzername;

        public BenutzerItemView(string Benutzername)
        {
            this.Benutzername = Benutzername;
        }
    }
}
