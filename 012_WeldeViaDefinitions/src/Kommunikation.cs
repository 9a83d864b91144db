using System;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Eine Kommunikationsverbindung: Telefon, Fax, E-Mail, Webseite ...
    /// </summary>
    public class Kommunikation
    {
        public Guid GUID { get; set; }

        public KommunikationsTyp Typ { get; set; }

        public string Nummer { get; set; }

        public bool IsPrivat { get; set; }

        public bool Bevorzugt { get; set; }
    }

    /// <summary>
    /// Eine Steuernummer mit ihrer Steuerart.
    /// </summary>
    public class SteuernummerFinanzamt
    {
        public Steuerart Steuerart { get; set; }

        /// <summary>Vierstellige Nummer des Finanzamts.</summary>
        public int FinanzamtsNr { get; set; }

        public string FinanzamtsName { get; set; }

        public string Steuernummer { get; set; }
    }
}
