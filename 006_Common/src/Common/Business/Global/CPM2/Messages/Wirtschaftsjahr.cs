/*
 * Plain data holder for one fiscal year: GUID, date range, bookkeeping period and its start, plus
 * a trade balance deadline.
 */
using System;

using WeldeVia.Definitions;
using eldetec.cpm.api.proto3.frameDe;

namespace Common.Business.Global.CPM2.Messages
{
    public class Wirtschaftsjahr
    {
        public Guid GUID { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public FiscalYear.BookkeepingSettings.BookkeepingPeriodEntry.BookkeepingPeriod FibuPeriode { get; set; }

        public DateTime FibuPeriodeStart { get; set; }

        /// <summary>
        /// Boolean kept next to FristAufstellungHandelsbilanz; the class itself does not link the
        /// two.
        /// </summary>
        public bool SetFristAufstellungHandelsbilanz { get; set; }

        public FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline FristAufstellungHandelsbilanz { get; set; }
    }
}
