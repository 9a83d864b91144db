using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Die Stammdaten eines Mandanten: Art, Mandat, Steuer- und Bankdaten, Kontakte, Zuständigkeiten und die Jahre
    /// für CPM.
    /// </summary>
    public interface IMandantenDaten : IDisposable
    {
        MandantenType MandantTyp { get; }

        DateTime? MandatBeginn { get; }

        DateTime? MandatEnde { get; }

        DateTime? Gruendungsdatum { get; }

        string Profession { get; }

        string UmsatzsteuerIdentnummer { get; }

        string GlaeubigerId { get; }

        Rechtsform Rechtsform { get; }

        string RechtsformBezeichnung { get; }

        string UnternehmensArt { get; }

        List<SteuernummerFinanzamt> SteuernummerFinanzamtListe { get; }

        List<Bankverbindung> Bankverbindungen { get; }

        List<Zustaendigkeit> Zustaendigkeiten { get; }

        /// <summary>
        /// Die Kontaktdaten der Art, null wenn der Mandant keine hat.
        /// </summary>
        IKontakt GetKontaktInterface(KontaktType kontaktType);

        IKontakt GetKontaktInterface(KontaktType kontaktType, KontaktInterfaceOptions options);

        void GetBranche(out string brancheId, out string brancheText);

        List<IKind> GetKinder();

        /// <summary>
        /// Die Wirtschaftsjahre, die im Jahr <paramref name="jahr"/> oder später enden.
        /// </summary>
        List<ICpmFiscalYear> CpmFiscalYearsFromYear(int jahr);

        /// <summary>
        /// Die Kalenderjahre ab dem Jahr <paramref name="jahr"/>.
        /// </summary>
        List<IKalenderjahr> KalenderjahreAbJahr(int jahr);

        /// <summary>Alle Kalenderjahre des Mandanten.</summary>
        List<IKalenderjahr> Kalenderjahre { get; }

        /// <summary>Alle Wirtschaftsjahre des Mandanten.</summary>
        List<ICpmFiscalYear> CpmFiscalYears { get; }
    }

    /// <summary>
    /// Ein Mitarbeiter ist für den Mandanten in einem Fachbereich zuständig.
    /// </summary>
    public class Zustaendigkeit
    {
        public Guid GuidMitarbeiter { get; set; }

        public Guid GuidFachbereich { get; set; }
    }
}
