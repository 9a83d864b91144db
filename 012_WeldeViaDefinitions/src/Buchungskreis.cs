/*
 * Plain settings holder with no logic: a number, a label, a key, two feature flags, an RGB colour
 * triple with a UseColor flag, and a balance method.
 */
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    //XmlTyp
    /// <summary>
    /// Buchungskreis.
    /// </summary>
    public class Buchungskreis
    {
        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
        public bool KostAnbindung { get; set; }

        public bool OPVerwaltung { get; set; }
        public bool UseColor { get; set; }

        public short RGBColor_Red { get; set; }
        public short RGBColor_Green { get; set; }
        public short RGBColor_Blue { get; set; }
        public BuchKreisBilanzierungsArt BilanzierungsArtFibu { get; set; }
        public string Key { get; set; }
    }
}
