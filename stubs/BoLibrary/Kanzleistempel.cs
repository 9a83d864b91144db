// Stand-in for the office stamps of the business-object library (IKanzleistempelContainer): the firm's stamp as the
// JSON data set holds it ("Kanzleistempel" of the firm), the same for every subject area and client.
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    public class KanzleistempelContainer : IKanzleistempelContainer
    {
        private readonly Datenbestand _bestand;

        internal KanzleistempelContainer(Datenbestand bestand)
        {
            _bestand = bestand;
        }

        /// <summary>Der Stempel der Kanzlei; null, wenn sie keinen hat.</summary>
        public KanzleistempelItem GetStempel(KanzleistempelProjektEnum projekt, uint mandantNr)
        {
            var kanzlei = _bestand.Kanzlei;
            return kanzlei != null && kanzlei.Weitere.TryGetValue("Kanzleistempel", out var stempel) ? stempel.ToObject<KanzleistempelItem>() : null;
        }
    }
}
