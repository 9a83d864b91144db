// Stand-in for a client's data container of the business-object library (IDbDataContainer): a list of records kept
// with the client in the JSON data set.
using System.Collections.Generic;
using WeldeVia.Definitions.Common;

namespace Suite.Stubs.BoLibrary
{
    public class DbDatenContainer : IDbDataContainer
    {
        private readonly List<DbDatensatz> _saetze;
        private readonly Datenbestand _bestand;

        public DbDatenContainer(List<DbDatensatz> saetze, Datenbestand bestand)
        {
            _saetze = saetze;
            _bestand = bestand;
        }

        public uint GetAnzahl()
        {
            return (uint)_saetze.Count;
        }

        public IDbData GetAt(uint index)
        {
            var satz = _saetze[(int)index];
            satz.Bestand = _bestand;
            return satz;
        }

        public IDbData Add(string bezeichnung)
        {
            var satz = new DbDatensatz { Bezeichnung = bezeichnung, Bestand = _bestand };
            _saetze.Add(satz);
            return satz;
        }

        public void Loesche(IDbData dbData)
        {
            if (_saetze.Remove(dbData as DbDatensatz))
                _bestand.Speichern();
        }
    }
}
