namespace Business.Beratung.VisualReports.Configurator
{
    /// <summary>
    /// Ein Konfigurationsprofil (Variante) des Monatsreportings: Name, ob es vorgewählt ist, ob es die Auswertung UUID
    /// auswählt, und diese Auswertung.
    /// </summary>
    public class Profile
    {
        public Profile(string name, bool defaultProfile, bool selected, string uuid)
        {
            Name = name;
            DefaultProfile = defaultProfile;
            Selected = selected;
            UUID = uuid;
        }

        public string Name { get; private set; }
        public bool DefaultProfile { get; private set; }
        public bool Selected { get; private set; }
        public string UUID { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
