/*
 * Assembles the fixed report definitions for an annual statement presentation: four evaluations
 * named Bilanz, Gewinn und Verlust, Gewinnverwendung and Liquidität, each pairing a list of
 * Auswertungsposition rows with an Overview of chart and table entries. Each evaluation has a
 * builder that creates its rows and an overview method that declares wanted Details keys. The
 * overview keeps only the keys that GetAvailableFromSource finds among those rows by schema and
 * position number. GetAuswertungen is the only public entry point and calls every builder twice,
 * once for the stored rows and once as input to its overview. Apart from the constant art, nothing
 * is kept between calls.
 */
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Collections.Generic;

namespace Business.Beratung.VisualReports.Jahresabschlusspraesentation.Auswertungsversionen
{
	/// <summary>
	/// Stateless builder: every call to GetAuswertungen creates new lists, rows and Details. A
	/// caller may change what it gets back without affecting the next call, except for whatever
	/// UniversalSchema.GetUniversalBilanz hands out.
	/// </summary>
	public static class Bilanz
	{
		#region Fields

		/// <summary>
		/// Passed as the last constructor argument to every Auswertungsposition created in this
		/// class, and to GetUniversalBilanz. Changing it retags all rows of all four evaluations at
		/// once.
		/// </summary>
		private const string art = "Bilanz_JaP";

		#endregion Fields

		/// <summary>
		/// Returns a new list holding exactly four evaluations in a fixed order. A caller that
		/// reads them by index sees Bilanz at 0, Gewinn und Verlust at 1, Gewinnverwendung at 2 and
		/// Liquidität at 3. This order differs from the order of the regions below.
		/// </summary>
		public static List<JahresabschlussAuswertung> GetAuswertungen()
		{
			var listJahresabschlussAuswertung = new List<JahresabschlussAuswertung>();

			// The builder runs twice, so the overview is filtered against a second, separately
			// built list rather than the one stored in the evaluation. This only works because
			// each builder is deterministic: both calls yield the same Schema and PositionNr keys.
			// If a builder ever depended on changing input, the overview and the stored rows could
			// disagree.
			var jahresabschlussAuswertung = new JahresabschlussAuswertung("Bilanz", GetBilanz(), GetBilanzOverview(GetBilanz()), TranslationTerms.bilanzPOID);
			listJahresabschlussAuswertung.Add(jahresabschlussAuswertung);

			var jahresabschlussAuswertung1 = new JahresabschlussAuswertung("Gewinn und Verlust", GetGuV(), GetGuvOverview(GetGuV()), TranslationTerms.gewinnUndVerlustPOID);
			listJahresabschlussAuswertung.Add(jahresabschlussAuswertung1);

			var jahresabschlussAuswertung2 = new JahresabschlussAuswertung("Gewinnverwendung", GetGewinnverwendung(), GetGewinnverwendungOverview(GetGewinnverwendung()), TranslationTerms.gewinnverwendungPOID);
			listJahresabschlussAuswertung.Add(jahresabschlussAuswertung2);

			// The name, the row list, the overview and the translation term belong together. When
			// adding a fifth evaluation, give it its own builder and its own overview method
			// following the same pattern.
			var jahresabschlussAuswertung3 = new JahresabschlussAuswertung("Liquidität", GetLiquiditaet(), GetLiquiditaetOverview(GetLiquiditaet()), TranslationTerms.liquiditaetPOID);
			listJahresabschlussAuswertung.Add(jahresabschlussAuswertung3);

			return listJahresabschlussAuswertung;
		}

		#region Bilanz Schema

		/// <summary>
		/// The rows come from the shared universal balance rows first, then from the
		/// Bilanz-specific rows appended in a fixed order. List order is kept as is, so it is the
		/// order in which the rows are handed on.
		/// </summary>
		private static List<Auswertungsposition> GetBilanz()
		{
			var listAuswertungsposition = new List<Auswertungsposition>();

			// Added before the local rows. GetBilanzOverview keys such as 172, 174, 148, 160 and
			// 1420 do not appear among the local rows below, so whether those keys survive
			// filtering depends entirely on what this call supplies.
			listAuswertungsposition.AddRange(UniversalSchema.GetUniversalBilanz(art));

			// The only row in this file with children. Its four sub-rows are built separately and
			// attached through UnterPositionen. They are not added to listAuswertungsposition
			// themselves, so GetAvailableFromSource, which scans only the top-level list, never
			// sees them.
			var auswertungsposition5 = new Auswertungsposition("Rechnungsabgrenzung und Folgeposten", "", "", 36, 1890, 1891, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			var auswertungsposition5List = new List<Auswertungsposition>();
			auswertungsposition5List.Add(new Auswertungsposition("Aktive Rechnungsabgrenzungsposten", "", "", 36, 1810, 1810, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
			auswertungsposition5List.Add(new Auswertungsposition("Aktive latente Steuern", "", "", 36, 1830, 1830, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
			auswertungsposition5List.Add(new Auswertungsposition("Steuerrechtlicher Ausgleichsposten", "", "", 36, 1840, 1840, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
			auswertungsposition5List.Add(new Auswertungsposition("Aktiver Unterschiedsbetrag aus der Vermögensverrechnung", "", "", 36, 1860, 1860, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.none, true, false, false, true, art));
			// The child list must be attached before the parent is added. The list holds a
			// reference to the object, so even setting it later would work, but reassigning
			// auswertungsposition5 on the next line must not happen before this assignment.
			auswertungsposition5.UnterPositionen = auswertungsposition5List;
			listAuswertungsposition.Add(auswertungsposition5);

			// Reusing the variable is harmless. The previous row is already referenced by the
			// list, and assigning a new object to the variable leaves that row unchanged.
			auswertungsposition5 = new Auswertungsposition("Aktiva", "", "", 36, 1950, 1950, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Eigenkapital", "", "", 36, 2170, 2171, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			// From here on the rows use schema 30 instead of 36. Every key in GetBilanzOverview
			// uses schema 30, and matching requires equal Schema. So of the local rows, only these
			// schema-30 ones, not the schema-36 rows above, can be picked up by that overview.
			auswertungsposition5 = new Auswertungsposition("Passiva", "(wie finanziert)", "", 30, 196, 196, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Sonderposten", "", "", 30, 178, 252, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Rückstellungen", "", "", 30, 180, 180, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Verbindlichkeiten", "", "", 30, 184, 184, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Rechnungsabgrenzung", "(und weitere Posten)", "", 30, 194, 258, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			// Unlike the other schema-30 rows here, this one passes Operatoren.Plus as its third
			// operator argument. It is the row that the Fremdkapital line-chart key (30, 232) in
			// the overview can match.
			auswertungsposition5 = new Auswertungsposition("- Fremdkapital", "", "", 30, 232, 232, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			// In this file, the third boolean flag is true on exactly four rows: EK-Quote,
			// Umsatzrendite, Entnahmequote and Liquiditätsgrad 2. Each of them is also the one key
			// in its overview's third, single-entry group.
			auswertungsposition5 = new Auswertungsposition("EK-Quote", "", "", 30, 1350, 1350, 0, 1, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			return listAuswertungsposition;
		}

		/// <summary>
		/// Builds four parts from one reused listDetails. The first part is key figures with
		/// ChartType.none. The second is a column/line pair. The third is a single bar entry. The
		/// fourth is two tables, each headed by a Formatting.Sum entry with a caption. Every part
		/// passes through GetAvailableFromSource, so keys missing from the row list silently vanish
		/// rather than failing. The Overview receives the parts positionally, in this order.
		/// </summary>
		private static Overview GetBilanzOverview(List<Auswertungsposition> listAuswertungsposition)
		{
			var listDetails = new List<Details>();

			var details = new Details(30, 172, ChartType.none); //Aktiva
			listDetails.Add(details);

			details = new Details(30, 232, ChartType.none); //Fremdkapital
			listDetails.Add(details);

			details = new Details(30, 174, ChartType.none); //EK-Quote
			listDetails.Add(details);

			var availableListDetails = new List<Details>();

			// Example: if only (30, 172) and (30, 232) had matching rows, this group would become
			// those two Details in that order, and the EK-Quote key (30, 174) would be absent.
			availableListDetails = GetAvailableFromSource(listAuswertungsposition, listDetails);

			// Clearing is safe because GetAvailableFromSource copies the matching Details into a
			// new list. If that method ever returned detailsList itself, this Clear would empty
			// availableListDetails as well.
			listDetails.Clear();

			details = new Details(30, 172, ChartType.column); //Aktiva //Balken
			listDetails.Add(details);

			details = new Details(30, 232, "Fremdkapital", Formatting.None, ChartType.line); //Fremdkapital
			listDetails.Add(details);

			var availableListDetails2 = new List<Details>();

			availableListDetails2 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			// This is the only entry in the third group, so the group holds either this one
			// Details or nothing at all.
			details = new Details(30, 1350, "EK-Quote", Formatting.None, ChartType.bar); //EK-Quote
			listDetails.Add(details);

			var availableListDetails3 = new List<Details>();

			availableListDetails3 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			var overviewDetails = new OverviewDetails();

			listDetails.Clear();

			// The first entry of the first table carries both a caption and Formatting.Sum. The
			// three plain entries after it have no caption and keep their given order under it.
			details = new Details(30, 172, "Aktiva", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 1420, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 148, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 160, ChartType.column);
			listDetails.Add(details);

			overviewDetails.Details = new List<Details>();
			// Each OverviewDetails gets its own list filled by AddRange. Later Clear calls on
			// listDetails therefore leave this table intact.
			overviewDetails.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));

			var listEntityOverviewDetailsTable1 = new List<OverviewDetails>();
			listEntityOverviewDetailsTable1.Add(overviewDetails);

			var overviewDetails1 = new OverviewDetails();

			listDetails.Clear();

			// The second table starts with the Passiva key. Its second entry (30, 174) uses an
			// empty caption and Formatting.FatRow instead of a label.
			details = new Details(30, 196, "Passiva", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 174, "", Formatting.FatRow, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 178, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 180, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 184, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 194, ChartType.column);
			listDetails.Add(details);

			overviewDetails1.Details = new List<Details>();
			overviewDetails1.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));
			listEntityOverviewDetailsTable1.Add(overviewDetails1);

			// The arguments are positional. Swapping the first three lists would silently move
			// entries between the key-figure, column/line and bar parts. The same order is used in
			// all four overview methods.
			var ov = new Overview(availableListDetails, availableListDetails2, availableListDetails3, listEntityOverviewDetailsTable1);
			return ov;
		}

		#endregion Bilanz Schema

		#region GuV Schema

		/// <summary>
		/// Produces a flat list of schema-30 rows with no UnterPositionen. Display settings vary
		/// row by row through Formatting and the leading operator, while all rows use
		/// DisplayType.grid and Orientation.vertical.
		/// </summary>
		private static List<Auswertungsposition> GetGuV()
		{
			var listAuswertungsposition = new List<Auswertungsposition>();

			var auswertungsposition5 = new Auswertungsposition("Erträge", "", "", 30, 15, 15, 0, 0, Operatoren.None, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
			// UnterPositionBwaArt and UnterPositionNr are set after construction because the
			// constructor takes no such arguments. GetAvailableFromSource ignores both, so they
			// play no part in overview matching.
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 2995;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Gesamtleistung", "", "", 30, 100, 120, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 3000;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Sonstige Erträge", "", "", 30, 101, 121, 0, 0, Operatoren.Equal, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Finanzerträge", "", "", 30, 13, 13, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4000;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Außerordentliches", "", "", 30, 14, 14, 0, 0, Operatoren.Equal, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Jahresüberschuss", "", "", 30, 20, 20, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4100;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("- Aufwendungen", "", "", 30, 19, 19, 0, 0, Operatoren.Plus, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Material und Waren", "", "", 30, 8, 123, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Personal", "", "", 30, 30, 125, 0, 0, Operatoren.Minus, Formatting.None, Operatoren.Minus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Abschreibungen", "", "", 30, 32, 129, 0, 0, Operatoren.Plus, Formatting.FatRow, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Sonstige Aufwendungen", "", "", 30, 50, 127, 0, 0, Operatoren.Plus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Finanzaufwendungen", "", "", 30, 17, 17, 0, 0, Operatoren.Plus, Formatting.Fat, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			// The only row in the class whose leading operator is Operatoren.PlusMinus. Every
			// other row uses None, Plus, Minus or Equal.
			auswertungsposition5 = new Auswertungsposition("Außerordentliches", "", "", 30, 60, 60, 0, 0, Operatoren.PlusMinus, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Steuern", "", "", 30, 18, 18, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			// Closes the list. This is the row the single bar key (30, 136) in GetGuvOverview is
			// meant to find.
			auswertungsposition5 = new Auswertungsposition("Umsatzrendite", "", "", 30, 136, 136, 0, 0, Operatoren.Equal, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.vertical, false, false, true, true, art);
			listAuswertungsposition.Add(auswertungsposition5);
			return listAuswertungsposition;
		}

		/// <summary>
		/// Follows the same four-part layout as GetBilanzOverview. The key figures are 15, 19 and
		/// 20, the pair is 15 as column and 19 as line, and the bar is 136. The two tables list
		/// keys 15, 100, 101, 13, 14, 19 and 20 in the first, then 19, 8, 30, 32, 50, 17, 60 and 18
		/// in the second.
		/// </summary>
		private static Overview GetGuvOverview(List<Auswertungsposition> listAuswertungsposition)
		{
			var listDetails = new List<Details>();

			var details = new Details(30, 15, ChartType.none); //Erträge
			listDetails.Add(details);

			details = new Details(30, 19, ChartType.none); //Aufwendungen
			listDetails.Add(details);

			details = new Details(30, 20, ChartType.none); //Überschuss
			listDetails.Add(details);

			var availableListDetails = new List<Details>();

			availableListDetails = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			details = new Details(30, 15, ChartType.column); //Erträge
			listDetails.Add(details);

			details = new Details(30, 19, ChartType.line); //Aufwendungen
			listDetails.Add(details);

			var availableListDetails2 = new List<Details>();

			availableListDetails2 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			details = new Details(30, 136, "Umsatzrendite", Formatting.None, ChartType.bar); //bar chart
			listDetails.Add(details);

			var availableListDetails3 = new List<Details>();

			availableListDetails3 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			var overviewDetails = new OverviewDetails();

			listDetails.Clear();

			details = new Details(30, 15, "Erträge", Formatting.Sum, ChartType.column); //Erträge deswegen Sum weil in BWA das schon so dargestellt wird
			listDetails.Add(details);

			details = new Details(30, 100, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 101, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 13, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 14, ChartType.column);
			listDetails.Add(details);

			// Key (30, 19) appears here as a Sum row and again as the head of the second table.
			// These are two separate Details objects, so each table formats its own copy
			// independently.
			details = new Details(30, 19, "", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 20, "", Formatting.FatRow, ChartType.column);
			listDetails.Add(details);

			overviewDetails.Details = new List<Details>();
			overviewDetails.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));

			var listEntityOverviewDetailsTable1 = new List<OverviewDetails>();
			listEntityOverviewDetailsTable1.Add(overviewDetails);

			var overviewDetails1 = new OverviewDetails();

			listDetails.Clear();

			// The same key that closed the first table opens this one, now with the caption
			// Aufwendungen. Its component keys follow in the same order as the matching rows in
			// GetGuV.
			details = new Details(30, 19, "Aufwendungen", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 8, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 30, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 32, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 50, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 17, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 60, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 18, ChartType.column);
			listDetails.Add(details);

			overviewDetails1.Details = new List<Details>();
			overviewDetails1.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));
			listEntityOverviewDetailsTable1.Add(overviewDetails1);

			var ov = new Overview(availableListDetails, availableListDetails2, availableListDetails3, listEntityOverviewDetailsTable1);

			return ov;
		}

		#endregion GuV Schema

		#region Liquidität Schema

		/// <summary>
		/// Mostly schema-43 rows, all with DisplayType.grid and Orientation.horizontal. Each row
		/// has its UnterPositionBwaArt and UnterPositionNr set afterwards, and several rows share
		/// UnterPositionNr 5350. The first and third rows carry the same schema and numbers (43,
		/// 2300), so GetAvailableFromSource would stop at the first of them for that key.
		/// </summary>
		private static List<Auswertungsposition> GetLiquiditaet()
		{
			var listAuswertungsposition = new List<Auswertungsposition>();

			var auswertungsposition5 = new Auswertungsposition("Jahresüberschuss", "", "", 43, 2300, 2300, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 1000;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Liquide Mittel (Endbestand)", "", "", 43, 1260, 1260, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 2000;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Liquidität aus dem laufenden Geschäft", "", "", 43, 2300, 2300, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 2991;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Anlagenverkäufe - Investitionen", "", "", 43, 1170, 1170, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4000;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Neuverschuldung - Tilgung", "", "", 43, 1215, 1215, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5300;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Einlagen - Entnahmen", "", "", 43, 1195, 1195, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5350;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Liquide Mittel (Anfangsbestand)", "", "", 43, 1250, 1250, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5350;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Einzahlungen", "", "", 43, 1235, 1235, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5350;
			listAuswertungsposition.Add(auswertungsposition5);

			// In this file the second boolean flag is true only here and on the Netto-Entnahmen
			// row of GetGewinnverwendung.
			auswertungsposition5 = new Auswertungsposition("- Auszahlungen", "", "", 43, 1237, 1237, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, true, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5350;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Liquiditäts-veränderung", "", "", 43, 1230, 1230, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5350;
			listAuswertungsposition.Add(auswertungsposition5);

			// This row has the same two numbers as Neuverschuldung - Tilgung but uses schema 30
			// instead of 43. Because matching compares Schema as well, a key of (30, 1215) and a
			// key of (43, 1215) select different rows.
			auswertungsposition5 = new Auswertungsposition("Liquiditätsgrad 2", "", "", 30, 1215, 1215, 0, 0, Operatoren.None, Formatting.None, Operatoren.Plus, DisplayType.grid, Orientation.horizontal, true, false, true, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5350;
			listAuswertungsposition.Add(auswertungsposition5);

			return listAuswertungsposition;
		}

		/// <summary>
		/// Same four-part layout as the other overview methods. The key-figure and column/line
		/// groups use schema 43 keys taken from GetLiquiditaet, while the bar and both tables use
		/// schema 30 keys.
		/// </summary>
		private static Overview GetLiquiditaetOverview(List<Auswertungsposition> listAuswertungsposition)
		{
			var listDetails = new List<Details>();

			var details = new Details(43, 1235, ChartType.none);
			listDetails.Add(details);

			details = new Details(43, 1237, ChartType.none);
			listDetails.Add(details);

			details = new Details(43, 1230, ChartType.none);
			listDetails.Add(details);

			var availableListDetails = new List<Details>();

			availableListDetails = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			details = new Details(43, 1235, ChartType.column);
			listDetails.Add(details);

			// The caption Auszahlungen is given explicitly here. The row label in GetLiquiditaet
			// starts with a dash, so the caption and the row label differ.
			details = new Details(43, 1237, "Auszahlungen", Formatting.None, ChartType.line);
			listDetails.Add(details);

			var availableListDetails2 = new List<Details>();

			availableListDetails2 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			// Because Schema is compared too, this key can never match a schema-43 row, even
			// though that row shares the number 1215.
			details = new Details(30, 1215, ChartType.bar); //bar chart
			listDetails.Add(details);

			var availableListDetails3 = new List<Details>();

			availableListDetails3 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			var overviewDetails = new OverviewDetails();

			listDetails.Clear();

			details = new Details(30, 15, "Liquidität aus dem laufenden Geschäft", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 100, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 101, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 13, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 14, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 20, ChartType.column);
			listDetails.Add(details);

			overviewDetails.Details = new List<Details>();
			overviewDetails.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));

			var listEntityOverviewDetailsTable1 = new List<OverviewDetails>();
			listEntityOverviewDetailsTable1.Add(overviewDetails);

			var overviewDetails1 = new OverviewDetails();

			listDetails.Clear();

			details = new Details(30, 19, "Liquide Mittel", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 8, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 30, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 32, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 50, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 17, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 60, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 18, ChartType.column);
			listDetails.Add(details);

			overviewDetails1.Details = new List<Details>();
			overviewDetails1.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));
			listEntityOverviewDetailsTable1.Add(overviewDetails1);

			var ov = new Overview(availableListDetails, availableListDetails2, availableListDetails3, listEntityOverviewDetailsTable1);

			return ov;
		}

		#endregion Liquidität Schema

		#region Gewinnverwendung Schema

		/// <summary>
		/// Mixes three schemas: one schema-30 row, one schema-43 row and the remaining rows with
		/// schema 40. Every row is DisplayType.chartSingle, Orientation.horizontal, with
		/// Operatoren.Minus as its third operator. Each overview key must name the matching schema,
		/// not just the number.
		/// </summary>
		private static List<Auswertungsposition> GetGewinnverwendung()
		{
			var listAuswertungsposition = new List<Auswertungsposition>();

			var auswertungsposition5 = new Auswertungsposition("Jahresüberschuss", "", "", 30, 20, 20, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			// Same schema and number as Einlagen - Entnahmen in GetLiquiditaet. The two belong to
			// different evaluations, and matching only ever scans the list of its own evaluation.
			auswertungsposition5 = new Auswertungsposition("- Netto-Entnahmen", "", "", 43, 1195, 1195, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, true, false, true, art);
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Über- / Unter- Entnahme", "", "", 40, 699, 699, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4100;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Entnahmequote", "", "", 40, 3629, 3629, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, true, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4150;
			listAuswertungsposition.Add(auswertungsposition5);

			// From here on, each row's two numbers differ by exactly 3000 (120 and 3120, up to 290
			// and 3290). Its UnterPositionNr climbs in steps of 50 from 4200 to 4600, then jumps
			// to 5000 and 5200.
			auswertungsposition5 = new Auswertungsposition("Sonstige betriebliche Steuern", "", "", 40, 120, 3120, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4200;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Versicherungen/Beiträge", "", "", 40, 130, 3130, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4250;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Besondere Kosten", "", "", 40, 140, 3140, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4300;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Fahrzeugkosten", "", "", 40, 150, 3150, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4350;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Werbe- und Reisekosten", "", "", 40, 160, 3160, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4400;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Kosten der Warenabgabe", "", "", 40, 170, 3170, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4450;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Abschreibungen", "", "", 40, 220, 3220, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4500;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Reparaturen/Instandhaltungen", "", "", 40, 180, 3180, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4550;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Sonstige Kosten", "", "", 40, 190, 3190, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 4600;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Zins- und Finanzaufwendungen", "", "", 40, 250, 3250, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5000;
			listAuswertungsposition.Add(auswertungsposition5);

			auswertungsposition5 = new Auswertungsposition("Außerordentliche Aufwendungen", "", "", 40, 290, 3290, 0, 0, Operatoren.None, Formatting.None, Operatoren.Minus, DisplayType.chartSingle, Orientation.horizontal, true, false, false, true, art);
			auswertungsposition5.UnterPositionBwaArt = 62;
			auswertungsposition5.UnterPositionNr = 5200;
			listAuswertungsposition.Add(auswertungsposition5);

			return listAuswertungsposition;
		}

		/// <summary>
		/// Same four-part layout. The key-figure group is the only one in the class that combines
		/// three schemas, namely (30, 20), (43, 1195) and (40, 699). Each is matched only against
		/// rows of its own schema.
		/// </summary>
		private static Overview GetGewinnverwendungOverview(List<Auswertungsposition> listAuswertungsposition)
		{
			var listDetails = new List<Details>();

			var details = new Details(30, 20, ChartType.none);
			listDetails.Add(details);

			details = new Details(43, 1195, ChartType.none);
			listDetails.Add(details);

			details = new Details(40, 699, ChartType.none);
			listDetails.Add(details);

			var availableListDetails = new List<Details>();

			availableListDetails = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			details = new Details(30, 20, ChartType.column);
			listDetails.Add(details);

			details = new Details(43, 1195, "Netto-Entnahmen", Formatting.None, ChartType.line);
			listDetails.Add(details);

			var availableListDetails2 = new List<Details>();

			availableListDetails2 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			listDetails.Clear();

			// Uses schema 40, so only a schema-40 row with number 3629 can fill the bar group.
			details = new Details(40, 3629, ChartType.bar);
			listDetails.Add(details);

			var availableListDetails3 = new List<Details>();

			availableListDetails3 = GetAvailableFromSource(listAuswertungsposition, listDetails);

			var overviewDetails = new OverviewDetails();

			listDetails.Clear();

			details = new Details(30, 15, "Erträge", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 100, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 101, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 13, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 14, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 20, ChartType.column);
			listDetails.Add(details);

			overviewDetails.Details = new List<Details>();
			overviewDetails.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));

			var listEntityOverviewDetailsTable1 = new List<OverviewDetails>();
			listEntityOverviewDetailsTable1.Add(overviewDetails);

			var overviewDetails1 = new OverviewDetails();

			listDetails.Clear();

			// The caption here is the singular Aufwendung. The GuV overview uses Aufwendungen for
			// the same key.
			details = new Details(30, 19, "Aufwendung", Formatting.Sum, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 8, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 30, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 32, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 50, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 17, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 60, ChartType.column);
			listDetails.Add(details);

			details = new Details(30, 18, ChartType.column);
			listDetails.Add(details);

			overviewDetails1.Details = new List<Details>();
			overviewDetails1.Details.AddRange(GetAvailableFromSource(listAuswertungsposition, listDetails));
			listEntityOverviewDetailsTable1.Add(overviewDetails1);

			var ov1 = new Overview(availableListDetails, availableListDetails2, availableListDetails3, listEntityOverviewDetailsTable1);
			return ov1;
		}

		#endregion Gewinnverwendung Schema

		/// <summary>
		/// Filters detailsList down to the entries whose Schema and Positionsnummer equal some
		/// row's Schema and PositionNr. It returns a new list of the matching Details objects in
		/// detailsList order. Example: requesting (30,15), (30,19), (30,20) against rows keyed
		/// (30,20) and (30,15) yields [(30,15), (30,20)]. An empty detailsList or sourceList gives
		/// an empty list, and a null detailsList throws a NullReferenceException at Count. The work
		/// is detailsList.Count times sourceList.Count comparisons at most.
		/// </summary>
		private static List<Details> GetAvailableFromSource(List<Auswertungsposition> sourceList, List<Details> detailsList)
		{
			var availableList = new List<Details>();

			// Iterating over details in the outer loop is what keeps the result in request order
			// rather than in row order.
			for (int i = 0; i < detailsList.Count; i++)
			{
				foreach (var auswertungsposition in sourceList)
				{
					// Schema is checked first. A number match alone is never enough, which keeps
					// equal numbers in different schemas apart.
					if (detailsList[i].Schema.Equals(auswertungsposition.Schema))
					{
						if (detailsList[i].Positionsnummer.Equals(auswertungsposition.PositionNr))
						{
							// The requested Details is added, not the row, so its caption,
							// Formatting and ChartType survive. The break stops at the first
							// matching row, so duplicate rows in sourceList add a key only once.
							// Duplicate entries in detailsList would each be added.
							availableList.Add(detailsList[i]);
							break;
						}
					}
				}
			}

			// Always a fresh list, never detailsList itself. The callers rely on this when they
			// Clear and refill listDetails.
			return availableList;
		}
	}
}
