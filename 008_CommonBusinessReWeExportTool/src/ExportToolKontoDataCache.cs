/*
 * Caches account master data per account number and fiscal year, so repeated lookups during an
 * export do not reload accounts. GetKontoData resolves the fiscal year from a posting year and
 * month when needed and loads an account that is not yet cached. It copies the fields the export
 * uses into a KontoData and stores that in a MemoryCache. AddKontoData is the only place entries
 * are written. Loaded fiscal years and accounts are disposed right after their values are read.
 */
using WeldeVia.Definitions.Fibu;
using System;
using System.Runtime.Caching;

namespace Common.Business.ReWe.ExportTool
{
    /// <summary>
    /// Plain value copy of an account's fields, held in the cache instead of the account object
    /// itself.
    /// </summary>
    internal class KontoData
    {
        public Guid KontoId { get; set; }
        public KontoArt KontoArt { get; set; }
        public string Langbezeichnung { get; set; }
        public bool IsFinanzkonto { get; set; }
        public bool IsSteuerkonto { get; set; }
        public KontoBilanzBereichV2 BilanzBereich { get; set; }
    }

    internal class KontoDataCache : IDisposable
    {
        /// <summary>
        /// Private named instance, released in Dispose.
        /// </summary>
        private readonly MemoryCache _cache = new MemoryCache("ExportTool.KontoDataCache");

        internal bool AddKontoData(IWirtschaftsjahr wj, IKonto konto)
        {
            Static.Trace.TraceInformation("ExportToolExport.AddKontoData().");
            if (wj != null && konto != null)
            {
                // The key combines the account number with the fiscal year's start date as a short
                // date string in the current culture. GetKontoData builds the same key, so the two
                // must stay in step.
                var key = $"{konto.Nummer}_{wj.Beginn.ToShortDateString()}";
                // Sachkonto entries stay cached for two hours after last access, and every other
                // kind for two minutes.
                var cachePolicy = new CacheItemPolicy
                {
                    SlidingExpiration = konto.KontoArt == KontoArt.Sachkonto
                        ? TimeSpan.FromHours(2)
                        : TimeSpan.FromMinutes(2)
                };
                // MemoryCache.Add does not replace an existing entry and returns false in that
                // case.
                return _cache.Add(key, CreateKontoDataFromKonto(konto), cachePolicy);
            }

            Static.Trace.TraceInformation("ExportToolExport.AddKontoData(): Error adding kontoData to cache; wj or konto null.");
            return false;
        }

        internal KontoData GetKontoData(IFibuProject project, int buchungsdatumJahr, int buchungsdatumMonat, ulong ktoNr)
        {
            Static.Trace.TraceInformation("ExportToolExport.GetKontoData(1).");
            KontoData kontoData = null;

            if (project != null && buchungsdatumJahr > 0 && buchungsdatumMonat > 0 && ktoNr > 0)
            {
                // Uses the first day of the posting month to find the fiscal year. Months above 12
                // are clamped, so month 14 is treated as December. The fiscal year is disposed
                // after the lookup, so the inner overload must not keep it.
                var buchdat = new DateTime(buchungsdatumJahr, buchungsdatumMonat > 12 ? 12 : buchungsdatumMonat, 1);
                var wj = project.GetWJ(buchdat);
                if (wj != null)
                {
                    kontoData = GetKontoData(wj, ktoNr);
                    wj.Dispose();
                }
                else 
                {
                    Static.Trace.TraceInformation("ExportToolExport.GetKontoData(): Error getting kontoData; wj null.");
                } 
            }
            else
            {
                Static.Trace.TraceInformation("ExportToolExport.GetKontoData(): Error getting kontoData; project null or buchdat not okay.");
            }

            return kontoData;
        }

        internal KontoData GetKontoData(IWirtschaftsjahr wj, ulong ktoNr) 
        {
            Static.Trace.TraceInformation("ExportToolExport.GetKontoData(2).");
            KontoData kontoData = null;

            if (wj != null && ktoNr > 0) 
            {

                var key = $"{ktoNr}_{wj.Beginn.ToShortDateString()}";
                // On a miss the account is loaded and cached. If the account does not exist
                // nothing is added, and the Get below returns null.
                if (!_cache.Contains(key))
                {
                    var konto = wj.GetKonto(ktoNr);
                    if (konto != null) 
                    {
                        AddKontoData(wj, konto);
                        konto.Dispose();
                    } else 
                    {
                        Static.Trace.TraceInformation($"KontoDataCache.GetKontoData(): Error getting konto {ktoNr}.");
                    }
                }
                kontoData = _cache.Get(key) as KontoData;
                if (kontoData == null)
                {
                    Static.Trace.TraceInformation($"KontoDataCache.GetKontoData(): Error retrieving kontoData from cache for konto {ktoNr}.");
                }

            } 
            else 
            {
                Static.Trace.TraceInformation("ExportToolExport.GetKontoData(): Error getting kontoData; wj null.");
            }

            return kontoData;
        }

        private static KontoData CreateKontoDataFromKonto(IKonto konto)
        {
            var kontoId = konto.GetCreateKontoGuid(true);
            KontoData kontoData = new KontoData
            {
                KontoId = kontoId,
                KontoArt = konto.KontoArt,
                Langbezeichnung = konto.Langbezeichnung
            };

            // Fields that only a Sachkonto provides stay false or default when GetSachKonto
            // returns null.
            var skonto = konto.GetSachKonto();
            if (skonto != null)
            {
                kontoData.IsFinanzkonto = skonto.IsFinanzkonto();
                kontoData.IsSteuerkonto = skonto.IsSteuerkonto();
                kontoData.BilanzBereich = skonto.GetBilanzBereichSimple();
                skonto.Dispose();
            }

            return kontoData;
        }

        // IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard dispose pattern; there is no finalizer, so the cache is released only on an
        /// explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cache?.Dispose();
            }
        }
    }
}
