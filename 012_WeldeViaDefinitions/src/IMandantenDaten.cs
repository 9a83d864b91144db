using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Die Stammdaten eines Mandanten: Art, Kontakt, Steuernummern und Bankverbindungen.
    /// </summary>
    public interface IMandantenDaten : IDisposable
    {
        MandantenType MandantTyp { get; }

        /// <summary>Der Kontakt der Art (Person oder Firma), null wenn der Mandant keinen solchen hat.</summary>
        IKontakt GetKontaktInterface(KontaktType kontaktType);

        string UmsatzsteuerIdentnummer { get; }

        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }

        List<Bankverbindung> Bankverbindungen { get; }
    }

    /// <summary>
    /// Eine Steuernummer des Mandanten beim Finanzamt für eine Steuerart.
    /// </summary>
    public class SteuernummerFinanzamt
    {
        public Steuerart Steuerart { get; set; }

        [Obsolete("SteuernummerFinanzamt.Steuernummer -> SteuernummerFinanzamt.Form3_10")]
        public string Steuernummer { get; set; }
    }
}

namespace WeldeVia.Definitions.Enums
{
    public enum KontaktType
    {
        Firma,
        Person,
    }

    public enum MandantenType
    {
        Kanzlei,
        Natürliche_Person,
        Nicht_Natürliche_Person,
    }

    public enum Steuerart
    {
        UmsatzsteuerAllgemein,
        KommanditgesellschaftAufAktien,
    }
}
