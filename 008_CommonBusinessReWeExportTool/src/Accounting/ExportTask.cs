/*
 * Holds one export step: the data source, the covered period, filters for deletions or
 * SmartConnect Buchungen, and a timestamp with a separate nanoseconds part.
 */
using System;

namespace Common.Business.ReWe.ExportTool.Accounting
{
	internal class ExportTask
	{
		public enum DataAccessMode
		{
			Project,
			ActionJournal
		}


		public DataAccessMode DataAccess { get; set; }

		public DateTime PeriodFrom { get; set; }
		public DateTime PeriodTo { get; set; }

		public bool OnlyActionJournalDeletions { get; set; }
		public bool OnlySmartConnectBuchungen { get; set; }

		public DateTime TimeStamp { get; set; }
		public int TimeStampNanoSecondsPart { get; set; }

		/// <summary>
		/// DateTime.MinValue in either bound counts as unset, so the result is a
		/// default-constructed Range rather than a bounded one.
		/// </summary>
		public RangeComparer<DateTime>.Range GetPeriodRange()
		{
			if (PeriodFrom != DateTime.MinValue && PeriodTo != DateTime.MinValue)
			{
				return new RangeComparer<DateTime>.Range(this.PeriodFrom, this.PeriodTo);
			}
			return new RangeComparer<DateTime>.Range();
		}
	}
}
