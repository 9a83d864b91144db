/*
 * Builds the GuV overview for the year-end presentation from a list of Auswertungsposition.
 * GetGuvOverview fills one reused Details list section by section. Each entry pairs a position
 * number with an optional label, a formatting and a chart type. Each filled list goes to
 * PositionHelper.GetAvailableFromSource together with the source list. The four results become the
 * Overview: summary rows, expense comparison, return on sales, and a list of two OverviewDetails.
 */
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Collections.Generic;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static partial class UniversalSchema
    {
        /// <summary>
        /// Every Details here takes 36 as its first argument; only the position numbers, labels,
        /// formatting and chart types differ between sections.
        /// </summary>
        public static Overview GetGuvOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            Overview rm_return = null;

            #region ÜBERSICHT
            List<Details> rm_detaillist = new List<Details>();

            // Positions 3459, 3469 and 3420 reappear as the first, sixth and seventh rows of the
            // Erträge section, where they carry Sum and FatRow formatting instead of None.
            Details rm_d = new Details(36, 3459, ChartType.none);
            rm_detaillist.Add(rm_d);
            rm_d = new Details(36, 3469, "Aufwendungen", Constants.Formatting.None, ChartType.none);
            rm_detaillist.Add(rm_d);
            rm_d = new Details(36, 3420, ChartType.none);
            rm_detaillist.Add(rm_d);

            List<Details> rm_guvoverview = new List<Details>();
            rm_guvoverview = PositionHelper.GetAvailableFromSource(listAuswertungsposition, rm_detaillist);

            // Aufwandsvergleich
            rm_detaillist.Clear();
            // These are the same two positions as the first two summary rows, but here they use
            // column and line chart types.
            rm_d = new Details(36, 3459, ChartType.column);
            rm_detaillist.Add(rm_d);
            rm_d = new Details(36, 3469, "Aufwendungen", Constants.Formatting.None, ChartType.line);
            rm_detaillist.Add(rm_d);

            List<Details> rm_diff = new List<Details>();
            rm_diff = PositionHelper.GetAvailableFromSource(listAuswertungsposition, rm_detaillist);

            // Umsatzrendite
            rm_detaillist.Clear();
            rm_d = new Details(36, 4420, "Umsatzrendite", Constants.Formatting.None, ChartType.bar);
            rm_detaillist.Add(rm_d);

            List<Details> rm_umsatzrendite = new List<Details>();
            rm_umsatzrendite = PositionHelper.GetAvailableFromSource(listAuswertungsposition, rm_detaillist);

            #endregion

            #region Ertraege

            OverviewDetails rm_overviewErtraege = new OverviewDetails();
            // Clearing is needed because the list still holds the Umsatzrendite entry; without it
            // that row would be requested together with the Erträge rows.
            rm_detaillist.Clear();

            // Erträge Gesamt
            rm_d = new Details(36, 3459, "Erträge", Constants.Formatting.Sum, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3035, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3058, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3299, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3350, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3469, "- Aufwendungen", Constants.Formatting.Sum, ChartType.column);
            rm_detaillist.Add(rm_d);

            // The empty label with FatRow formatting makes 3420 the closing row, after the "-
            // Aufwendungen" sum.
            rm_d = new Details(36, 3420, "", Constants.Formatting.FatRow, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_overviewErtraege.Details = new List<Details>();
            // The section's rows are whatever GetAvailableFromSource returns for these seven
            // requests.
            rm_overviewErtraege.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, rm_detaillist));

            #endregion

            // Erträge is added here and Aufwendungen near the end of the method, so the list
            // passed to Overview holds them in that order.
            List<OverviewDetails> rm_ertraege = new List<OverviewDetails>();
            rm_ertraege.Add(rm_overviewErtraege);

            #region Aufwendungen
            OverviewDetails rm_overviewAufwendungen = new OverviewDetails();
            // Clearing drops the seven Erträge entries so that only expense rows are requested
            // below.
            rm_detaillist.Clear();

            // Gesamt
            rm_d = new Details(36, 3469, "Aufwendungen", Constants.Formatting.Sum, ChartType.column);
            rm_detaillist.Add(rm_d);

            // Eight positions follow the Sum row for 3469, listed in ascending order.
            rm_d = new Details(36, 3090, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3150, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3190, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3240, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3334, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3360, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3399, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_d = new Details(36, 3419, ChartType.column);
            rm_detaillist.Add(rm_d);

            rm_overviewAufwendungen.Details = new List<Details>();
            rm_overviewAufwendungen.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, rm_detaillist));

            #endregion

            rm_ertraege.Add(rm_overviewAufwendungen);

            // The arguments go in the constructor's order: summary, comparison, Umsatzrendite,
            // then the two-section list.
            rm_return = new Overview(rm_guvoverview, rm_diff, rm_umsatzrendite, rm_ertraege);

            return rm_return;
        }
    }
}
