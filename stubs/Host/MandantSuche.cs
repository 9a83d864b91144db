// Stand-in for the desktop shell's object searches (IObjectSearchProvider): the search "Mandant" over the clients of the
// business-object library, by number; its members are "Nummer" and "Portalstatus" ("erstellt" for a client whose
// portal organisation is active). The start registers the provider with the service locator where a part needs it.
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrinex.ModelSystem.Contracts.Core;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace Suite.Stubs.Host
{
    public class HostSearchProvider : IObjectSearchProvider
    {
        public IEnumerable<string> Names
        {
            get { return new[] { "Mandant" }; }
        }

        public ObjectSearch GetObjectSearch(string name)
        {
            return string.Equals(name, "Mandant", StringComparison.InvariantCultureIgnoreCase) ? new MandantSuche() : null;
        }
    }

    public class MandantSuche : ObjectSearch
    {
        private List<Dictionary<string, string>> _treffer = new List<Dictionary<string, string>>();

        public override bool Search()
        {
            string nummer;
            Suchfelder.TryGetValue("Nummer", out nummer);
            _treffer = new List<Dictionary<string, string>>();
            BoLibraryExecutor.PerformAction(library =>
            {
                foreach (var mandant in library.GetMandanten(false).Where(m => nummer == null || m.MandantNr.ToString() == nummer))
                {
                    _treffer.Add(new Dictionary<string, string>
                    {
                        { "Nummer", mandant.MandantNr.ToString() },
                        { "Portalstatus", mandant.GetPortalStatus() == MandantenPortalStatus.aktiv ? "erstellt" : mandant.GetPortalStatus().ToString() },
                    });
                }
            });
            return true;
        }

        public override int GetSelectionCount()
        {
            return _treffer.Count;
        }

        public override IEnumerable<T> GetSelectionMember<T>(string feld)
        {
            return _treffer.Select(t => (T)Convert.ChangeType(t[feld], typeof(T)));
        }
    }
}
