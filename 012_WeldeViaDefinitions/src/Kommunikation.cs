using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Eine Kommunikationsverbindung: Telefon, E-Mail ...
    /// </summary>
    public class Kommunikation
    {
        public KommunikationsTyp Typ { get; set; }

        public string Nummer { get; set; }

        public bool Bevorzugt { get; set; }
    }
}
