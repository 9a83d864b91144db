// Stand-in for the business-object library's key-figure cube (IWuerfel/ICube): the key figures of a
// fiscal year as the JSON data set holds them (Kennzahlen of a Wirtschaftsjahr: schema, position, one value per period).
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions;

namespace Suite.Stubs.BoLibrary
{
    /// <summary>
    /// Eine Kennzahl eines Wirtschaftsjahres: Schema, Position und die Werte der Perioden 1 bis 14. Bewegungen werden
    /// über die Perioden aufgelaufen; Bestände und Quoten gelten zum Stichtag der Periode.
    /// </summary>
    public class KennzahlDaten
    {
        public int Schema { get; set; }
        public int Nummer { get; set; }
        public bool Bestand { get; set; }
        public List<decimal> Werte { get; set; } = new List<decimal>();

        internal decimal Wert(int periode)
        {
            return periode >= 1 && periode <= Werte.Count ? Werte[periode - 1] : 0m;
        }
    }

    /// <summary>
    /// Der Kennzahlenwürfel eines Mandanten über die Wirtschaftsjahre seiner Fibu.
    /// </summary>
    public class Wuerfel : IWuerfel
    {
        private readonly Mandant _mandant;

        internal Wuerfel(Mandant mandant)
        {
            _mandant = mandant;
        }

        public ICube GetCube(CubeParameter parameter)
        {
            var jahr = Jahr(_mandant, parameter);
            if (jahr == null)
                return null;
            var jahre = new List<WirtschaftsjahrDaten> { jahr };
            foreach (var kumuliert in (parameter.Kumulierungsmandanten ?? new List<IMandant>()).OfType<Mandant>())
            {
                var weiteres = Jahr(kumuliert, parameter);
                if (weiteres != null && kumuliert != _mandant)
                    jahre.Add(weiteres);
            }
            return new Cube(jahre, parameter.Abschlussbuchungen);
        }

        private static WirtschaftsjahrDaten Jahr(Mandant mandant, CubeParameter parameter)
        {
            return mandant.Fibu?.Wirtschaftsjahre.FirstOrDefault(w => w.Beginn <= parameter.Stichtag && parameter.Stichtag <= w.Ende);
        }
    }

    /// <summary>
    /// Der Würfel eines Wirtschaftsjahres (mit den kumulierten Mandanten): Stichtag liefert den Wert der Periode,
    /// Geschaeftsjahr und ITD die aufgelaufenen Werte bis zur Periode; Periode 14 (Abschlussbuchungen) nur, wenn
    /// der Parameter sie einschließt. Bestände gelten zur Periode, ein Bestand mit nur einem Wert für jede Periode.
    /// </summary>
    public class Cube : ICube
    {
        private readonly List<WirtschaftsjahrDaten> _jahre;
        private readonly bool _abschlussbuchungen;

        internal Cube(List<WirtschaftsjahrDaten> jahre, bool abschlussbuchungen)
        {
            _jahre = jahre;
            _abschlussbuchungen = abschlussbuchungen;
        }

        public int GetWert(out decimal wert, CubeIdent ident, CubeDimensions dimensions, uint periode)
        {
            wert = 0m;
            var kennzahlen = _jahre.SelectMany(j => j.Kennzahlen).Where(k => (ulong)k.Schema == ident.Schema && (ulong)k.Nummer == ident.Nummer).ToList();
            if (kennzahlen.Count == 0)
                return 1;
            int bis = (int)periode;
            if (!_abschlussbuchungen && bis > 13)
                bis = 13;
            // Stichtag: die Periode allein; die Abschlussperioden 13 und 14 gehören zum letzten Monat (12).
            int von = dimensions.Zeitraum == CubeZeitraum.Stichtag ? System.Math.Min((int)periode, 12) : 1;
            foreach (var kennzahl in kennzahlen)
            {
                if (kennzahl.Bestand)
                    wert += kennzahl.Wert(Letzte(kennzahl, bis));
                else
                    for (int p = von; p <= bis; p++)
                        wert += kennzahl.Wert(p);
            }
            return 0;
        }

        /// <summary>
        /// Ein Bestand nach Periode 12 gilt weiter, solange die Abschlussperioden keinen eigenen Wert haben.
        /// </summary>
        private static int Letzte(KennzahlDaten kennzahl, int periode)
        {
            periode = System.Math.Min(periode, kennzahl.Werte.Count);
            while (periode > 12 && kennzahl.Wert(periode) == 0m)
                periode--;
            return periode;
        }
    }
}
