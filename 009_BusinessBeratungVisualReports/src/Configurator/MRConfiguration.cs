using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Configurator
{
    /// <summary>
    /// Die Konfiguration eines Monatsreportings für den Konfigurator: die Daten und der Mandant, zu dem sie gehören.
    /// Öffentliche Eigenschaften mit parameterlosem Konstruktor, damit sie sich als XML kopieren lässt.
    /// </summary>
    public class MRConfiguration
    {
        public MRConfiguration()
        {
        }

        public MRConfiguration(string bezeichnung, MonatsReporting data, int mandantNr, bool isKanzlei, bool isDorrinex)
        {
            Bezeichnung = bezeichnung;
            MonatsReportingData = data;
            MandantNr = mandantNr;
            IsKanzlei = isKanzlei;
            IsDorrinex = isDorrinex;
        }

        public string Bezeichnung { get; set; }
        public MonatsReporting MonatsReportingData { get; set; }
        public int MandantNr { get; set; }
        public bool IsKanzlei { get; set; }
        public bool IsDorrinex { get; set; }
    }
}
