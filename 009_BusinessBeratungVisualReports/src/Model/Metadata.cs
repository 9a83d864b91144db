/*
 * Plain settings holder without serialization attributes. It carries a variant name, the
 * nummer_des_Kontenrahmen, flags for BWA, EÜR, notices and fiscal-year checks, and the vorbehalt
 * text variants.
 */
using System.Windows.Forms;

namespace Business.Beratung.VisualReports.Model
{
    public class Metadata
    {
        public string variante { get; set; }
        public int nummer_des_Kontenrahmen { get; set; }
        public bool wwwBWA { get; set; }
        public bool wwwBWACheck { get; set; }
        public bool einnahmeUeberschuss { get; set; }
        public bool vorbehaltText { get; set; }
        public string vorbehaltTextString { get; set; }
        public string vorbehaltTextKanzlei { get; set; }
        public string akteVorbehaltTextKanzlei { get; set; }
        public string vorbehaltTextMandant { get; set; }
        public bool hinweisCheck { get; set; }
        public bool configureConfiguration { get; set; }
        public bool rumpfwirtschaftsjahrCheck { get; set; }
        public bool endewirtschaftsjahrCheck { get; set; }

        /// <summary>
        /// A fixed string, the same for every instance, and readonly, so it cannot be reassigned
        /// after construction.
        /// </summary>
        public readonly string UUID = "488df194-ad6d-44fe-a000-9e800b9496bc";

        public void Metdata()
        {
        }
    }
}
