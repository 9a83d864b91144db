/*
 * Builds the data behind two annual-statement report pages: a liquidity overview from group 43
 * positions and a profit appropriation overview from group 36 positions. Each overview method
 * fills a Details list with group and position numbers plus chart and formatting choices. It
 * passes that list with the caller's positions to PositionHelper.GetAvailableFromSource and packs
 * the returned lists into an Overview as three chart lists followed by two tables.
 * GetGewinnverwendung supplies the group 36 position definitions, with art taken from the caller,
 * and every position number the profit appropriation overview requests is defined there. One
 * Details list is cleared and refilled between calls, so each call sees only the entries added
 * since the last Clear.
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
        /// Returns an Overview whose constructor takes its four arguments by position: a list with
        /// no chart type, a column and line pair, a single bar entry, and a list of two tables. The
        /// order of the blocks below must match that parameter order.
        /// </summary>
        public static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            // Positions 2707, 2727 and 1230 of group 43 are requested with ChartType.none, so this
            // first list carries values without a chart type of its own.
            List<Details> listDetails = new List<Details>
            {
                new Details(43, 2707, ChartType.none),
                new Details(43, 2727, ChartType.none),
                new Details(43, 1230, ChartType.none)

            };

            List<Details> listDetailsGeldbestand = new List<Details>();
            // Only the list returned by GetAvailableFromSource is kept; the empty list created on
            // the line above is replaced.
            listDetailsGeldbestand = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);



            // Clearing lets the same list be reused for the next request; without it the previous
            // entries would be passed again to the next call.
            listDetails.Clear();
            listDetails.Add(new Details(43, 2707, ChartType.column));
            // 2727 appears here, relabelled Mittelverwendung and drawn as a line, and also in the
            // first list; 2707 is drawn as columns, giving one column series and one line series.
            listDetails.Add(new Details(43, 2727, "Mittelverwendung", Formatting.None, ChartType.line));
            List<Details> listDetailsAussenfinanzierung = new List<Details>();
            listDetailsAussenfinanzierung = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);




            listDetails.Clear();
            listDetails.Add(new Details(36, 2710, ChartType.bar)); //"Entnahmen"

            List<Details> listDetailsEntnahmen = new List<Details>();
            // The only group 36 request in this method: position 2710, drawn as a bar.
            listDetailsEntnahmen = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            OverviewDetails aussenfinanzierungDetails = new OverviewDetails();
            listDetails.Clear();
            // First table: a header row 2709 labelled MITTELHERKUNFT with Formatting.Sum, four
            // rows 2700 to 2706 in steps of two, and a closing row 2708 with an empty label and
            // Formatting.FatRow.
            listDetails.Add(new Details(43, 2709, "MITTELHERKUNFT", Formatting.Sum, ChartType.column));

            listDetails.Add(new Details(43, 2700, ChartType.column));
            listDetails.Add(new Details(43, 2702, ChartType.column));
            listDetails.Add(new Details(43, 2704, ChartType.column));
            listDetails.Add(new Details(43, 2706, ChartType.column));

            listDetails.Add(new Details(43, 2708, "", Formatting.FatRow, ChartType.column));
            aussenfinanzierungDetails.Details = new List<Details>();
            // Details gets its own new list filled from the returned entries, so it stays separate
            // from listDetails when that list is cleared below.
            aussenfinanzierungDetails.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            List<OverviewDetails> listOverviewDetails = new List<OverviewDetails>();
            listOverviewDetails.Add(aussenfinanzierungDetails);


            OverviewDetails entnahmenDetails = new OverviewDetails();
            listDetails.Clear();
            // Second table, built like the first from the 2720 series: header 2729 labelled
            // MITTELVERWENDUNG, rows 2720 to 2726, and closing row 2728.
            listDetails.Add(new Details(43, 2729, "MITTELVERWENDUNG", Formatting.Sum, ChartType.column));

            listDetails.Add(new Details(43, 2720, ChartType.column));
            listDetails.Add(new Details(43, 2722, ChartType.column));
            listDetails.Add(new Details(43, 2724, ChartType.column));
            listDetails.Add(new Details(43, 2726, ChartType.column));
            listDetails.Add(new Details(43, 2728, "", Formatting.FatRow, ChartType.column));

            entnahmenDetails.Details = new List<Details>();
            entnahmenDetails.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            // Tables are added in order, with the MITTELHERKUNFT table first and the
            // MITTELVERWENDUNG table second.
            listOverviewDetails.Add(entnahmenDetails);
            return new Overview(listDetailsGeldbestand, listDetailsAussenfinanzierung, listDetailsEntnahmen, listOverviewDetails);
        }

        /// <summary>
        /// Returns fifteen group 36 position definitions, in order from Einstellungen in Rücklagen
        /// to Verwendungsquote, all built anew on each call. Every entry passes art through
        /// unchanged and uses the same operators, formatting, display type and horizontal
        /// orientation. The first number after 36 is the position number that
        /// GetGewinnverwendungOverview requests.
        /// </summary>
        public static List<Auswertungsposition> GetGewinnverwendung(string art)
        {
            List<Auswertungsposition> kapitalanteile = new List<Auswertungsposition>();
            Auswertungsposition auswertungsposition;
            //Einstellungen in Rücklagen
            //Einstellungen in Rücklagen; XXXVI. Einstellungen in Rücklagen allgemein
            auswertungsposition = new Auswertungsposition("Einstellungen in Rücklagen", "", "", 36, 3699, 3929, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Entries differ mainly in their label and the two numbers after group 36; 3699 here
            // is also the Sum header of the first table in GetGewinnverwendungOverview.
            kapitalanteile.Add(auswertungsposition);
            //Gewinn
            //Gewinn; XXIV.Jahresüberschuss
            auswertungsposition = new Auswertungsposition("Gewinn", "", "", 36, 3501, 3900, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // 3501, and 3791 below, are the first two rows under the 3699 header in the overview's
            // first table.
            kapitalanteile.Add(auswertungsposition);
            //Gewinnvortrag
            //Gewinnvortrag; XXXV1.1. Gewinnvortrag
            auswertungsposition = new Auswertungsposition("Gewinnvortrag", "", "", 36, 3791, 3905, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Einstellung in die Kapitalrücklage
            //Einstellung in die Kapitalrücklage; XXXVI. Einstellungen in Rücklagen allgemein
            auswertungsposition = new Auswertungsposition("Einstellung in die Kapitalrücklage", "", "", 36, 3599, 3910, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Einstellung in die Gewinnrücklagen
            //Einstellung in die Gewinnrücklagen; XXXVI. Einstellungen in Rücklagen allgemein
            auswertungsposition = new Auswertungsposition("Einstellung in die Gewinnrücklagen", "", "", 36, 3650, 3915, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Einstellung in die Gesellschafterkonten
            //Einstellung in die Gesellschafterkonten; XXXVI. Einstellungen in Rücklagen allgemein
            auswertungsposition = new Auswertungsposition("Einstellung in die Gesellschafterkonten", "", "", 36, 3681, 3920, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Verlust
            //Verlust; XXXVI. Verlust
            auswertungsposition = new Auswertungsposition("Verlust", "", "", 36, 3502, 3940, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // From Verlust on, positions 3502 to 3750 form the rows under the Verwendung header in
            // the overview's second table.
            kapitalanteile.Add(auswertungsposition);
            //Verlustvortrag
            //Verlustvortrag; XXXV1.1. Verlustvortrag
            auswertungsposition = new Auswertungsposition("Verlustvortrag", "", "", 36, 3792, 3945, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Entnahmen/Übertrag auf Konten____
            //Entnahmen/Übertrag auf Konten____; XXXVI. Entnahmen aus der Kapitalrücklage
            auswertungsposition = new Auswertungsposition("Entnahmen aus der Kapitalrücklage", "", "", 36, 3520, 3950, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Entnahmen/Übertrag auf Konten____
            //Entnahmen/Übertrag auf Konten____; XXXVI. Entnahmen aus den Gewinnrücklagen
            auswertungsposition = new Auswertungsposition("Entnahmen aus den Gewinnrücklagen", "", "", 36, 3580, 3955, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Entnahmen/Übertrag auf Konten____
            //Entnahmen/Übertrag auf Konten____; XXXVI. Entnahmen aus den Gesellschafterkonten
            auswertungsposition = new Auswertungsposition("Entnahmen aus den Gesellschafterkonten", "", "", 36, 3581, 3960, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //Ausschüttungen
            //Ausschüttungen; XXXVI. Ausschüttungen an die Anteilseigner
            auswertungsposition = new Auswertungsposition("Ausschüttungen", "", "", 36, 3750, 3965, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            kapitalanteile.Add(auswertungsposition);
            //- Verwendung
            //- Verwendung; XXXVI. Verwendung des Gewinnvortrages
            auswertungsposition = new Auswertungsposition("- Verwendung", "", "", 36, 3799, 3969, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // The overview requests 3799 three times: in the first list, as the line series
            // labelled Verwendung, and as the Sum header of the second table.
            kapitalanteile.Add(auswertungsposition);
            //Bilanzgewinn
            //Bilanzverlust
            //Bilanzgewinn; XXXVI. Bilanzgewinn
            //Bilanzverlust; XXXVI. Bilanzverlust
            auswertungsposition = new Auswertungsposition("Bilanzgewinn", "", "Bilanzverlust", 36, 3800, 3980, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // The only entry with a non-empty third label, Bilanzverlust next to Bilanzgewinn.
            // 3800 also closes the overview's first table as the FatRow.
            kapitalanteile.Add(auswertungsposition);
            //Verwendungsquote
            //Verwendungsquote; XXXVI. Summe Gewinnverwendung
            //Verwendungsquote; XXXVI. Verwendungsquote des Bilanzgewinns
            auswertungsposition = new Auswertungsposition("Verwendungsquote", "", "", 36, 3801, 3801, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            // Differs from all other entries in two ways: both of its numbers are 3801, and its
            // third boolean argument is true instead of false. The overview shows it alone as a
            // bar.
            kapitalanteile.Add(auswertungsposition);

            // The list is new on each call, so a caller can change it without affecting other
            // calls.
            return kapitalanteile;
        }

        /// <summary>
        /// Follows the same steps as GetLiquiditaetOverview over group 36. The variables keep their
        /// names and their Overview argument positions, while the entries are the positions defined
        /// by GetGewinnverwendung.
        /// </summary>
        public static Overview GetGewinnverwendungOverview(List<Auswertungsposition> listAuswertungsposition)
        {
            // 3699, 3799 and 3800 without a chart type form the first argument list.
            List<Details> listDetails = new List<Details>
            {
                new Details(36, 3699, ChartType.none),
                new Details(36, 3799, ChartType.none),
                new Details(36, 3800, ChartType.none),

            };
            List<Details> listDetailsGeldbestand = new List<Details>();
            listDetailsGeldbestand = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            listDetails.Clear();
            listDetails.Add(new Details(36, 3699, ChartType.column));
            // 3699 as columns and 3799, relabelled Verwendung, as a line make up the second list.
            listDetails.Add(new Details(36, 3799, "Verwendung", Formatting.None, ChartType.line));
            List<Details> listDetailsAussenfinanzierung = new List<Details>();
            listDetailsAussenfinanzierung = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            listDetails.Clear();
            listDetails.Add(new Details(36, 3801, ChartType.bar)); //"Verwendungsquote"

            List<Details> listDetailsEntnahmen = new List<Details>();
            // 3801 alone, drawn as a bar, is the third list.
            listDetailsEntnahmen = PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails);


            OverviewDetails aussenfinanzierungDetails = new OverviewDetails();
            listDetails.Clear();
            // First table: header 3699 labelled Einstellungen with Formatting.Sum, rows 3501,
            // 3791, 3599, 3650 and 3681, then 3800 as the closing FatRow with an empty label.
            listDetails.Add(new Details(36, 3699, "Einstellungen", Formatting.Sum, ChartType.column));
            listDetails.Add(new Details(36, 3501, ChartType.column));
            listDetails.Add(new Details(36, 3791, ChartType.column));
            listDetails.Add(new Details(36, 3599, ChartType.column));
            listDetails.Add(new Details(36, 3650, ChartType.column));
            listDetails.Add(new Details(36, 3681, ChartType.column));
            listDetails.Add(new Details(36, 3800, "", Formatting.FatRow, ChartType.column));
            aussenfinanzierungDetails.Details = new List<Details>();
            aussenfinanzierungDetails.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            List<OverviewDetails> listOverviewDetails = new List<OverviewDetails>();
            listOverviewDetails.Add(aussenfinanzierungDetails);


            OverviewDetails entnahmenDetails = new OverviewDetails();

            listDetails.Clear();
            // Second table: header 3799 with Formatting.Sum and six rows from 3502 to 3750; unlike
            // the first table, no FatRow entry closes it.
            listDetails.Add(new Details(36, 3799, "Verwendung", Formatting.Sum, ChartType.column));
            listDetails.Add(new Details(36, 3502, ChartType.column));
            listDetails.Add(new Details(36, 3792, ChartType.column));
            listDetails.Add(new Details(36, 3520, ChartType.column));
            listDetails.Add(new Details(36, 3580, ChartType.column));
            listDetails.Add(new Details(36, 3581, ChartType.column));
            listDetails.Add(new Details(36, 3750, ChartType.column));

            entnahmenDetails.Details = new List<Details>();
            entnahmenDetails.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, listDetails));
            listOverviewDetails.Add(entnahmenDetails);
            // Arguments go in the same order as in GetLiquiditaetOverview: the three chart lists,
            // then the two tables.
            return new Overview(listDetailsGeldbestand, listDetailsAussenfinanzierung, listDetailsEntnahmen, listOverviewDetails);
        }
    }
}
