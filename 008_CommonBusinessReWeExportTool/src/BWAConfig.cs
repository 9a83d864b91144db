/*
 * Holds the settings for one evaluation export: client number and office flag, fiscal-year start,
 * period, evaluation circle, evaluation type key, two heading lines, and a parameter object that
 * the export code changes for each period before it loads data.
 */
using WeldeVia.Definitions.Fibu;

using System;

namespace Common.Business.ReWe.ExportTool
{
    public class BWAConfig
    {
        public BwaInfoParameter Parameter { get; set; }
        public string AuswertungsartKey { get; set; }

        public uint MandantNummer { get; set; }

        public bool KanzleiMandant { get; set; }

        public DateTime WJBegin { get; set; }

        public int PeriodeNr { get; set; }

        public int AuswertungskreisNummer { get; set; }

        public string Ueberschrift1 { get; set; }
        public string Ueberschrift2 { get; set; }

        public BWAConfig()
            : base()
        {
            Parameter = new BwaInfoParameter();
        }
        /// <summary>
        /// Copies only the client, fiscal-year, period and circle fields. The copy gets a fresh
        /// Parameter and has no type key or headings.
        /// </summary>
        public BWAConfig(BWAConfig other)
            : this()
        {
            MandantNummer = other.MandantNummer;
            KanzleiMandant = other.KanzleiMandant;
            WJBegin = other.WJBegin;
            PeriodeNr = other.PeriodeNr;
            AuswertungskreisNummer = other.AuswertungskreisNummer;
        }
    }
}
