/*
 * Defines the withdrawal (Entnahmen) positions of the Universal schema and picks from a position
 * list the details that make up its overview. GetEntnahmenEU returns six top-level
 * Auswertungsposition objects, each tagged with art. They are profit/loss, net withdrawals with
 * seven grid sub-positions, under/over-withdrawal, then a second net-withdrawals position and a
 * withdrawal ratio. GetEntnahmenOverviewEU takes such a list and calls
 * PositionHelper.GetAvailableFromSource four times with candidate Details lists. It places the
 * four results into a Model.Overview. Both methods refer to positions by the same number pairs,
 * such as 36 and 3420.
 */
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Model;
using System.Collections.Generic;
using static Business.Beratung.VisualReports.Model.Constants;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
    public static partial class UniversalSchema
    {
        #region Entnahmen EU

        /// <summary>
        /// Liefert die verschiedenen Auswertungspositionen des "Universal"-Schemas (für das Entnahmen-Details-Report und die Kachellogiken)
        /// </summary>
        public static List<Auswertungsposition> GetEntnahmenEU(string art)
        {
            // Insertion order is the list order: the three detail-view positions come first, then
            // the two overview positions.
            List<Auswertungsposition> list = new List<Auswertungsposition>();

            Auswertungsposition overViewPos;
            Auswertungsposition pos;

            /////////////////// Detailansicht (-Netto-Entnahmen) //////////////////////
            //GewinnVerlust
            overViewPos = new Auswertungsposition("Gewinn", "", "Verlust", 36, 3420, 3421, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Uses 3420 and 3421 as its pair of numbers and distinct texts on both sides
            // ("Gewinn"/"Verlust"), like the under/over-withdrawal row below.
            list.Add(overViewPos);

            //Netto-Entnahmen
            pos = new Auswertungsposition("- Netto-Entnahmen", "", "", 36, 3810, 3811, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);

            //Private Gründe
            List<Auswertungsposition> unterPositionen = new List<Auswertungsposition>();
            // The seven sub-positions use Operatoren.Plus, DisplayType.grid and Orientation.none,
            // while the top-level rows use Equal, chartSingle and horizontal. Each sub-position
            // repeats its number, as in 3840, 3840.
            unterPositionen.Add(new Auswertungsposition("Private Steuern", "", "", 36, 3840, 3840, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterPositionen.Add(new Auswertungsposition("Sonderausgaben", "", "",  36, 3845, 3845, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterPositionen.Add(new Auswertungsposition("Spenden", "", "",  36, 3850, 3850, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterPositionen.Add(new Auswertungsposition("Außergewöhnliche Belastungen", "", "",  36, 3855, 3855, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterPositionen.Add(new Auswertungsposition("Eigenverbrauch", "", "",  36, 3860, 3860, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterPositionen.Add(new Auswertungsposition("Private Grundstücke", "", "",  36, 3865, 3865, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            unterPositionen.Add(new Auswertungsposition("Gebuchte Entnahmen ohne Verwendung", "", "",  36, 3870, 3870, 0, 0, Operatoren.Plus,  Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art, false));
            // The sub-list is attached before the parent is added, so the parent in the list
            // carries all seven.
            pos.UnterPositionen = unterPositionen;
            list.Add(pos);

            //Über- oder Unterentnahme
            pos = new Auswertungsposition("Unterentnahme", "", "Überentnahme", 36, 3830, 3831, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            list.Add(pos);
            /////////////////// Detailansicht (-Netto-Entnahmen) ENDE //////////////////////

            /////////////////// Übersichtsansicht (-Netto-Entnahmen) //////////////////////
            //Netto-Entnahmen
            pos = new Auswertungsposition("- Netto-Entnahmen", "", "", 36, 2010, 2010, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art, false);
            // Same label as the earlier net-withdrawals row but number 2010, so the two rows can
            // only be told apart by their numbers, not their text.
            list.Add(pos);

            //Entnahmequote
            pos = new Auswertungsposition("Entnahmequote", "", "", 36, 3811, 3811, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art, false);
            // Differs from the other chart rows only in the third boolean after the orientation
            // (true here). It reuses 3811, the upper number of the first net-withdrawals row.
            list.Add(pos);
            /////////////////// Übersichtsansicht (-Netto-Entnahmen) ENDE //////////////////////

            return list;
        }

        /// <summary>
        /// Liefert die genutzten Auswertungspositionen des "Universal"-Schemas (für das Entnahmen-Details-Report und die Kachellogiken)
        /// </summary>
        public static Model.Overview GetEntnahmenOverviewEU(List<Auswertungsposition> listAuswertungsposition)
        {
            /////////////////// Detailansicht (-Netto-Entnahmen) //////////////////////
            //OverView gewinnVerlustOverView
            List<Model.Details> gewinnVerlust = new List<Model.Details>();
            // ChartType.none for the three candidates of the first group, whose result becomes the
            // first Overview argument.
            Model.Details gewinnVerlustDetail = new Model.Details(36, 3420, ChartType.none);
            gewinnVerlust.Add(gewinnVerlustDetail);

            //OverView nettoEntnahmenOverView
            Model.Details nettoEntnahmenOverViewDetail = new Model.Details(36, 3810, ChartType.none);
            gewinnVerlust.Add(nettoEntnahmenOverViewDetail);

            //OverView ueberUntenEntnahmenOverView
            Model.Details ueberUntenEntnahmenOverViewDetail = new Model.Details(36, 3830, ChartType.none);
            gewinnVerlust.Add(ueberUntenEntnahmenOverViewDetail);

            List<Model.Details> iconMoreOverView = new List<Model.Details>();
            // The result replaces the empty list created on the line above. The candidate list
            // gewinnVerlust is cleared afterwards and reused for the next group.
            iconMoreOverView = PositionHelper.GetAvailableFromSource(listAuswertungsposition, gewinnVerlust);
            //NULL Liste zum Löschen der Informationen in der "gewinnVerlust" für weitere Nutzung
            gewinnVerlust.Clear();
            /////////////////// Detailansicht (-Netto-Entnahmen) ENDE//////////////////////

            /////////////////// Übersichtsansicht (-Netto-Entnahmen) //////////////////////
            //OverView gewinnVerlustDonut
            gewinnVerlustDetail = new Model.Details(36, 3420, ChartType.column);
            gewinnVerlust.Add(gewinnVerlustDetail);

            //OverView nettoEntnahmen
            nettoEntnahmenOverViewDetail = new Model.Details(36, 3810, "Netto-Entnahmen", Formatting.None, ChartType.line);
            // The only candidate given the label "Netto-Entnahmen", through the overload with a
            // label and Formatting.
            gewinnVerlust.Add(nettoEntnahmenOverViewDetail);

            List<Model.Details> ueberUntenEntnahmenOverViewUeberOderUnter = new List<Model.Details>();
            ueberUntenEntnahmenOverViewUeberOderUnter = PositionHelper.GetAvailableFromSource(listAuswertungsposition, gewinnVerlust);
            //NULL Liste zum Löschen der Informationen in der "gewinnVerlust" für weitere Nutzung
            gewinnVerlust.Clear();

            List<Model.Details> entnahmenPercentage = new List<Model.Details>();

            //Hier kommt die Kopie mit der "Quote" hin
            Model.Details ueberUntenEntnahmenOverViewDetailQuote = new Model.Details(36, 3811, ChartType.bar);
            gewinnVerlust.Add(ueberUntenEntnahmenOverViewDetailQuote);
            entnahmenPercentage = PositionHelper.GetAvailableFromSource(listAuswertungsposition, gewinnVerlust);
            //NULL Liste zum Löschen der Informationen in der "gewinnVerlust" für weitere Nutzung
            gewinnVerlust.Clear();
            /////////////////// Übersichtsansicht (-Netto-Entnahmen) ENDE//////////////////////
            
            //OverView nettoEntnahmenOverView => Hauptansicht (-Netto-Entnahmen)
            Model.OverviewDetails entnahmen = new Model.OverviewDetails();

            // The only candidate with Formatting.Sum; the other three candidates in this main-view
            // group have no formatting.
            gewinnVerlustDetail = new Model.Details(36, 3420, "", Formatting.Sum, ChartType.column);
            gewinnVerlust.Add(gewinnVerlustDetail);

            nettoEntnahmenOverViewDetail = new Model.Details(36, 3810, ChartType.column);
            gewinnVerlust.Add(nettoEntnahmenOverViewDetail);

            Model.Details ueberUntenEntnahmenOverViewDetail2 = new Model.Details(36, 3820, ChartType.column);
            gewinnVerlust.Add(ueberUntenEntnahmenOverViewDetail2);

            Model.Details ueberUntenEntnahmenOverViewDetail3 = new Model.Details(36, 3830, ChartType.column);
            gewinnVerlust.Add(ueberUntenEntnahmenOverViewDetail3);


            // A fresh Details list filled from the four column-chart candidates; OverViewList
            // holds just this one OverviewDetails.
            entnahmen.Details = new List<Model.Details>();
            entnahmen.Details.AddRange(PositionHelper.GetAvailableFromSource(listAuswertungsposition, gewinnVerlust));
            List<Model.OverviewDetails> OverViewList = new List<Model.OverviewDetails>();
            OverViewList.Add(entnahmen);

            // Argument order: first group, second group (profit/loss and net withdrawals), ratio
            // group, main-view list.
            return new Model.Overview(iconMoreOverView, ueberUntenEntnahmenOverViewUeberOderUnter, entnahmenPercentage, OverViewList);
        }
        #endregion


    }
}
