// Stand-in for a client list of the business-object library (IMandanten).
using System.Collections;
using System.Collections.Generic;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Copies the given clients into a list to count and enumerate.
    /// </summary>
    public class Mandanten : IMandanten
    {
        private readonly List<IMandant> _liste;

        public Mandanten(IEnumerable<IMandant> mandanten)
        {
            _liste = new List<IMandant>(mandanten);
        }

        public int Count => _liste.Count;

        public IEnumerator<IMandant> GetEnumerator()
        {
            return _liste.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
