using System.Collections.Generic;

namespace Dorrinex.ModelSystem.Contracts.Core
{
    /// <summary>
    /// Die Objektsuchen, die der Host anbietet, nach Namen.
    /// </summary>
    public interface IObjectSearchProvider
    {
        IEnumerable<string> Names { get; }

        /// <summary>Die Suche des Namens, null wenn es sie nicht gibt.</summary>
        ObjectSearch GetObjectSearch(string name);
    }

    /// <summary>
    /// Eine Objektsuche: Suchfelder setzen, suchen, die Werte eines Felds der gefundenen Objekte lesen.
    /// </summary>
    public abstract class ObjectSearch
    {
        private readonly Dictionary<string, string> _felder = new Dictionary<string, string>();

        protected IReadOnlyDictionary<string, string> Suchfelder => _felder;

        public void ClearSearchFields()
        {
            _felder.Clear();
        }

        public void SetSearchField(string feld, string wert)
        {
            _felder[feld] = wert;
        }

        /// <summary>Sucht mit den gesetzten Feldern; true, wenn die Suche lief.</summary>
        public abstract bool Search();

        /// <summary>Anzahl der gefundenen Objekte.</summary>
        public abstract int GetSelectionCount();

        /// <summary>Der Wert des Felds bei jedem gefundenen Objekt.</summary>
        public abstract IEnumerable<T> GetSelectionMember<T>(string feld);
    }
}
