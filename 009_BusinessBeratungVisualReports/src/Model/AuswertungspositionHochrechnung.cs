/*
 * Holds one Hochrechnung line of a report position on top of Auswertungsposition. It carries
 * either a formula setup or a percentage-rate setup, plus year figures, deviations, tendencies and
 * quotas for the four variants Durchschnitt, Saison, WieVorjahr and Individuell. Two full
 * constructors fill the base members and differ only in their tail parameters. Every other
 * parameterised constructor just forwards to one of them under different parameter names. Both
 * full constructors seed the current and previous-year overviews with zero entries and build POID
 * last. CalculateHochrechnungQuote turns the filled quota values into deviations, and GetHashCode
 * keys a position on its position, schema and quote numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Business.Beratung.VisualReports.Helper;

namespace Business.Beratung.VisualReports.Model
{
    [DataContract]
    public class AuswertungspositionHochrechnung : Auswertungsposition
    {
        /// <summary>
        /// Every member here is serialized under the short key given in Name, so renaming a key
        /// changes the serialized output while renaming the C# property does not. Formel and
        /// SummePosition are set only by the formula constructor and the forms that forward to it.
        /// </summary>
        [DataMember(Name = "f")]
        public string Formel { get; set; }
        [DataMember(Name = "sp")]
        public bool SummePosition { get; set; }
        /// <summary>
        /// Prozentsatzoption and Prozentsatz are filled only by the constructor taking
        /// prozentsatzOption and defaultprozent, directly or through its forwarding forms. Other
        /// constructors leave them at false and 0.
        /// </summary>
        [DataMember(Name = "pso")]
        public bool Prozentsatzoption { get; set; }
        [DataMember(Name = "ps")]
        public Decimal Prozentsatz { get; set; }

        /// <summary>
        /// Set only by the percentage-rate constructor, so a position built through the formula
        /// constructor keeps 0 in both.
        /// </summary>
        [DataMember(Name = "aus")]
        public int Ausgangsschema { get; set; }
        [DataMember(Name = "aup")]
        public int Ausgangsposition { get; set; }

        /// <summary>
        /// The Durchschnitt block holds a value and its TEuro form, the previous-year value and its
        /// TEuro form, a deviation and its TEuro form, a percentage deviation and a tendency
        /// integer. The Saison, WieVorjahr and Individuell blocks below repeat this pattern with
        /// their own keys.
        /// </summary>
        [DataMember(Name = "gjd")]
        public Decimal GeschaeftsjahrDurchschnitt { get; set; }
        [DataMember(Name = "gjtd")]
        public Decimal GeschaeftsjahrTEuroDurchschnitt { get; set; }
        [DataMember(Name = "gjvd")]
        public Decimal GeschaeftsjahrVorjahrDurchschnitt { get; set; }
        [DataMember(Name = "gjvtd")]
        public Decimal GeschaeftsjahrVorjahrTEuroDurchschnitt { get; set; }
        [DataMember(Name = "gjad")]
        public Decimal GeschaeftsjahrAbweichungDurchschnitt { get; set; }
        [DataMember(Name = "gjatd")]
        public Decimal GeschaeftsjahrAbweichungTEuroDurchschnitt { get; set; }
        /// <summary>
        /// Nullable, so the percentage deviation can be serialized as null instead of 0. The
        /// Individuell block uses plain decimals for its percentage and quota deviation, so those
        /// members always hold a number.
        /// </summary>
        [DataMember(Name = "gjapd")]
        public Decimal? GeschaeftsjahrAbweichungProzentDurchschnitt { get; set; }
        [DataMember(Name = "tyd")]
        public Int32 TendencyYearDurchschnitt { get; set; }

        /// <summary>
        /// QuoteJahrDurchschnitt is an input of CalculateHochrechnungQuote.
        /// QuoteJahrDurchschnittAbweichung is its output and is overwritten on every call.
        /// </summary>
        [DataMember(Name = "qjd")]
        public Decimal QuoteJahrDurchschnitt { get; set; }
        [DataMember(Name = "qjda")]
        public Decimal? QuoteJahrDurchschnittAbweichung { get; set; }

        [DataMember(Name = "gjs")]
        public Decimal GeschaeftsjahrSaison { get; set; }
        [DataMember(Name = "gjts")]
        public Decimal GeschaeftsjahrTEuroSaison { get; set; }
        [DataMember(Name = "gjvs")]
        public Decimal GeschaeftsjahrVorjahrSaison { get; set; }
        [DataMember(Name = "gjvts")]
        public Decimal GeschaeftsjahrVorjahrTEuroSaison { get; set; }
        [DataMember(Name = "gjas")]
        public Decimal GeschaeftsjahrAbweichungSaison { get; set; }
        [DataMember(Name = "gjats")]
        public Decimal GeschaeftsjahrAbweichungTEuroSaison { get; set; }
        [DataMember(Name = "gjaps")]
        public Decimal? GeschaeftsjahrAbweichungProzentSaison { get; set; }
        [DataMember(Name = "tys")]
        public Int32 TendencyYearSaison { get; set; }

        /// <summary>
        /// Input and output pair for the Saison variant, computed in CalculateHochrechnungQuote the
        /// same way as for Durchschnitt.
        /// </summary>
        [DataMember(Name = "qjs")]
        public Decimal QuoteJahrSaison { get; set; }
        [DataMember(Name = "qjsa")]
        public Decimal? QuoteJahrSaisonAbweichung { get; set; }

        [DataMember(Name = "gjwv")]
        public Decimal GeschaeftsjahrWieVorjahr { get; set; }
        [DataMember(Name = "gjtwv")]
        public Decimal GeschaeftsjahrTEuroWieVorjahr { get; set; }
        [DataMember(Name = "gjvwv")]
        public Decimal GeschaeftsjahrVorjahrWieVorjahr { get; set; }
        [DataMember(Name = "gjvtwv")]
        public Decimal GeschaeftsjahrVorjahrTEuroWieVorjahr { get; set; }
        [DataMember(Name = "gjawv")]
        public Decimal GeschaeftsjahrAbweichungWieVorjahr { get; set; }
        [DataMember(Name = "gjatwv")]
        public Decimal GeschaeftsjahrAbweichungTEuroWieVorjahr { get; set; }
        [DataMember(Name = "gjapwv")]
        public Decimal? GeschaeftsjahrAbweichungProzentWieVorjahr { get; set; }
        [DataMember(Name = "tywv")]
        public Int32 TendencyYearWieVorjahr { get; set; }

        /// <summary>
        /// Input and output pair for the WieVorjahr variant, also recomputed by
        /// CalculateHochrechnungQuote.
        /// </summary>
        [DataMember(Name = "qjv")]
        public Decimal QuoteJahrWieVorjahr { get; set; }
        [DataMember(Name = "qjva")]
        public Decimal? QuoteJahrWieVorjahrAbweichung { get; set; }

        [DataMember(Name = "gjwi")]
        public Decimal GeschaeftsjahrIndividuell { get; set; }
        [DataMember(Name = "gjtwi")]
        public Decimal GeschaeftsjahrTEuroIndividuell { get; set; }
        [DataMember(Name = "gjvwi")]
        public Decimal GeschaeftsjahrVorjahrIndividuell { get; set; }
        [DataMember(Name = "gjvtwi")]
        public Decimal GeschaeftsjahrVorjahrTEuroIndividuell { get; set; }
        [DataMember(Name = "gjawi")]
        public Decimal GeschaeftsjahrAbweichungIndividuell { get; set; }
        [DataMember(Name = "gjatwi")]
        public Decimal GeschaeftsjahrAbweichungTEuroIndividuell { get; set; }
        [DataMember(Name = "gjapwi")]
        public Decimal GeschaeftsjahrAbweichungProzentIndividuell { get; set; }
        [DataMember(Name = "tywi")]
        public Int32 TendencyYearIndividuell { get; set; }

        /// <summary>
        /// CalculateHochrechnungQuote does not touch either Individuell quota member, so
        /// QuoteJahrIndividuellAbweichung keeps whatever value was assigned to it.
        /// </summary>
        [DataMember(Name = "qji")]
        public Decimal QuoteJahrIndividuell { get; set; }
        [DataMember(Name = "qjia")]
        public Decimal QuoteJahrIndividuellAbweichung { get; set; }

        [DataMember(Name = "iop")]
        public String IndividuellOption { get; set; }

        /// <summary>
        /// Assigned only by the formula constructor, from kommentar or from exklusionText in its
        /// forwarding form. The percentage-rate and parameterless constructors leave it null.
        /// </summary>
        [DataMember(Name = "kom")]
        public String Kommentar { get; set; }

        /// <summary>
        /// Formula form. It copies the display settings into base members, turns vorzeichen into
        /// SignString through getValueFromEnum, and stores formula, sum flag, comment and Art.
        /// Checked starts as true.
        /// </summary>
        public AuswertungspositionHochrechnung(string name, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma, Constants.Operatoren vorzeichen, Constants.Formatting formatierung, Constants.Operatoren tendenz, Constants.DisplayType ChartOrGrid, Constants.Orientation orientierung, bool draw, bool korrekturWert, bool prozentWert, bool monatsUerersicht, bool summeposition, string formel, string kommentar, string art)
        {
            PositionName = name;
            Schema = schema;
            QuoteNr = quoteNr;
            PositionNrMonat = positionNrMonat;
            decimalAwayfromZero = decimalStellenNachKomma;
            SignString = getValueFromEnum(vorzeichen);
            // Enum.ToString yields the member name, e.g. Formatting.FatRow gives "FatRow". For
            // Formatting this happens to equal the EnumToString text.
            FormattingString = formatierung.ToString();

            Tendency = tendenz;
            // TendencyString holds the enum name rather than the attribute text, e.g.
            // Operatoren.Minus gives "Minus", not "-".
            TendencyString = tendenz.ToString();

            type = ChartOrGrid;
            orientation = orientierung;
            Draw = draw;
            PositionNr = positionNr;
            KorrekturWert = korrekturWert;
            Prozent = prozentWert;
            MonatsUebersicht = monatsUerersicht;
            Kommentar = kommentar;

            Formel = formel;
            SummePosition = summeposition;
            Checked = true;
            Art = art;

            // Appends a zero pair for each key from 1 to 13 (the loop stops before 14) to both
            // base overview lists. Entries already present in those lists stay in place.
            for (int jahresuebersichtZeile = 1; jahresuebersichtZeile < 14; jahresuebersichtZeile++)
            {
                Jahresuebersicht.Add(new KeyValuePair<int, decimal>(jahresuebersichtZeile, decimal.Zero));
                VorJahresuebersicht.Add(new KeyValuePair<int, decimal>(jahresuebersichtZeile, decimal.Zero));
            }

            // Built last because it reads Schema, PositionNr and Art, which are assigned above.
            // The format uses arguments 1 to 3, so schema 40, position 12 and Art "X" give
            // "KZ.40.12/X". A null Art formats as empty, giving "KZ.40.12/".
            POID = string.Format("KZ.{1}.{2}/{3}", PositionHelper.GetStringWithoutSign(PositionName, SignString), Schema, PositionNr, Art);
        }

        /// <summary>
        /// Percentage-rate form. It does the same base setup as the formula form but stores the
        /// rate option, default rate, Ausgangsschema and Ausgangsposition instead of formula, sum
        /// flag and comment. As a result, Formel and Kommentar stay null.
        /// </summary>
        public AuswertungspositionHochrechnung(string name, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma, Constants.Operatoren vorzeichen, Constants.Formatting formatierung, Constants.Operatoren tendenz, Constants.DisplayType ChartOrGrid, Constants.Orientation orientierung, bool draw, bool korrekturWert, bool prozentWert, bool monatsUerersicht, bool prozentsatzOption, decimal defaultprozent, int ausgangsschema, int ausgangsposition, string art)
        {
            PositionName = name;
            Schema = schema;
            QuoteNr = quoteNr;
            PositionNrMonat = positionNrMonat;
            decimalAwayfromZero = decimalStellenNachKomma;
            SignString = getValueFromEnum(vorzeichen);
            FormattingString = formatierung.ToString();

            Tendency = tendenz;
            TendencyString = tendenz.ToString();

            Ausgangsschema = ausgangsschema;
            Ausgangsposition = ausgangsposition;
            type = ChartOrGrid;
            orientation = orientierung;
            Draw = draw;
            PositionNr = positionNr;
            KorrekturWert = korrekturWert;
            Prozent = prozentWert;
            MonatsUebersicht = monatsUerersicht;

            Prozentsatzoption = prozentsatzOption;
            Prozentsatz = defaultprozent;

            Checked = true;
            Art = art;

            for (int jahresuebersichtZeile = 1; jahresuebersichtZeile < 14; jahresuebersichtZeile++)
            {
                Jahresuebersicht.Add(new KeyValuePair<int, decimal>(jahresuebersichtZeile, decimal.Zero));
                VorJahresuebersicht.Add(new KeyValuePair<int, decimal>(jahresuebersichtZeile, decimal.Zero));

            }
            // Same key layout as the formula form. Ausgangsschema and Ausgangsposition do not
            // enter it.
            POID = string.Format("KZ.{1}.{2}/{3}", PositionHelper.GetStringWithoutSign(PositionName, SignString), Schema, PositionNr, Art);
        }

        /// <summary>
        /// Named form used by the EÜR classic layouts; Website is the schema (40 when omitted).
        /// </summary>
        public AuswertungspositionHochrechnung(string Posbezeichnung, int Website = 40, string Art = null, int XAchsePos = 0, int Zeilenpos = 0, int ZielKZ = 0, int Category = 0, Constants.Operatoren Operator = Constants.Operatoren.None, Constants.Formatting Formatting = Constants.Formatting.None, Constants.Operatoren Summierung = Constants.Operatoren.Plus, Constants.DisplayType DisplayType = Constants.DisplayType.grid, Constants.Orientation Orientation = Constants.Orientation.none, bool Animation = false, bool ShowCaption = false, bool ShowPercentValue = false, bool Abgrenzung = false, bool IsPlaning = false, string ReplaceWert1 = "", string ReplaceWert2 = "")
            : this(Posbezeichnung, Website, XAchsePos, Zeilenpos, ZielKZ, Category, Operator, Formatting, Summierung, DisplayType, Orientation, Animation, ShowCaption, ShowPercentValue, Abgrenzung, IsPlaning, ReplaceWert1, ReplaceWert2, Art)
        {
        }

        /// <summary>
        /// Named form used by the EÜR classic layouts with a default percentage rate (schema 40).
        /// </summary>
        public AuswertungspositionHochrechnung(string Posbezeichnung, int XAchsePos, int Zeilenpos, int ZielKZ, int Category, Constants.Operatoren Operator, Constants.Formatting Formatting, Constants.Operatoren Summierung, Constants.DisplayType DisplayType, Constants.Orientation Orientation, bool Animation, bool ShowCaption, bool ShowPercentValue, bool Abgrenzung, bool IsPlaning, decimal ReplaceWert1, int ZielKZOrigin, int ZeilenposOrigin, string Art)
            : this(Posbezeichnung, 40, XAchsePos, Zeilenpos, ZielKZ, Category, Operator, Formatting, Summierung, DisplayType, Orientation, Animation, ShowCaption, ShowPercentValue, Abgrenzung, IsPlaning, ReplaceWert1, ZielKZOrigin, ZeilenposOrigin, Art)
        {
        }

        /// <summary>
        /// Named forms used by the balance-sheet 80/81 layouts.
        /// </summary>
        public AuswertungspositionHochrechnung(string name, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma, Constants.Operatoren vorzeichen, Constants.Formatting formatierung, Constants.Operatoren tendenz, Constants.DisplayType ChartOrGrid, Constants.Orientation orientierung, bool draw, bool korrekturWert, bool prozentWert, string art, bool showLastPeriod, bool ermittelt, string formelKlartext, string exklusionText)
            : this(name, schema, positionNr, quoteNr, positionNrMonat, decimalStellenNachKomma, vorzeichen, formatierung, tendenz, ChartOrGrid, orientierung, draw, korrekturWert, prozentWert, showLastPeriod, ermittelt, formelKlartext, exklusionText, art)
        {
        }

        /// <summary>
        /// Forwards to the percentage-rate form with this mapping: showLastPeriod becomes
        /// MonatsUebersicht, ermittelt becomes Prozentsatzoption, formelWert becomes Prozentsatz,
        /// formelIst becomes Ausgangsschema and formelSollHaben becomes Ausgangsposition.
        /// </summary>
        public AuswertungspositionHochrechnung(string name, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma, Constants.Operatoren vorzeichen, Constants.Formatting formatierung, Constants.Operatoren tendenz, Constants.DisplayType ChartOrGrid, Constants.Orientation orientierung, bool draw, bool korrekturWert, bool prozentWert, string art, bool showLastPeriod, bool ermittelt, decimal formelWert, int formelIst, int formelSollHaben)
            : this(name, schema, positionNr, quoteNr, positionNrMonat, decimalStellenNachKomma, vorzeichen, formatierung, tendenz, ChartOrGrid, orientierung, draw, korrekturWert, prozentWert, showLastPeriod, ermittelt, formelWert, formelIst, formelSollHaben, art)
        {
        }

        /// <summary>
        /// Parameterless form. It only seeds the two overview lists with keys 1 to 13 at 0 and
        /// assigns nothing else here, so Checked, POID and the display settings are not set by it.
        /// </summary>
        public AuswertungspositionHochrechnung()
        {
            for (var i = 1; i < 14; i++)
            {
                Jahresuebersicht.Add(new System.Collections.Generic.KeyValuePair<int, decimal>(i, 0));
                VorJahresuebersicht.Add(new System.Collections.Generic.KeyValuePair<int, decimal>(i, 0));
            }
        }

        #region Hochrechnung

        /// <summary>
        /// Recomputes the Durchschnitt, Saison and WieVorjahr quota deviations against QuoteVorjahr
        /// from the base class. Call it after QuoteVorjahr and the three QuoteJahr values are
        /// filled, because it reads them as they stand.
        /// </summary>
        public void CalculateHochrechnungQuote()
        {
            // Each deviation is reset to 0 first, so a zero quota on either side yields 0 rather
            // than a stale result. GetAbweichungProzent is called only when both quotas are
            // non-zero, with the previous-year quota passed first.
            QuoteJahrDurchschnittAbweichung = 0;
            if (QuoteJahrDurchschnitt != 0 && QuoteVorjahr != 0)
            {
                QuoteJahrDurchschnittAbweichung = CalculationHelper.GetAbweichungProzent(QuoteVorjahr, QuoteJahrDurchschnitt);
            }

            QuoteJahrSaisonAbweichung = 0;
            if (QuoteJahrSaison != 0 && QuoteVorjahr != 0)
            {
                QuoteJahrSaisonAbweichung = CalculationHelper.GetAbweichungProzent(QuoteVorjahr, QuoteJahrSaison);
            }

            QuoteJahrWieVorjahrAbweichung = 0;
            if (QuoteJahrWieVorjahr != 0 && QuoteVorjahr != 0)
            {
                QuoteJahrWieVorjahrAbweichung = CalculationHelper.GetAbweichungProzent(QuoteVorjahr, QuoteJahrWieVorjahr);
            }
        }
        #endregion

        public override int GetHashCode()
        {

            // An int's hash code is its own value, so this is the plain sum plus 20000. For
            // example, PositionNr 12, Schema 40 and QuoteNr 3 give 20055. Triples with the same
            // sum share a code, and a very large sum wraps around in the default unchecked
            // context.
            var hashCode = PositionNr.GetHashCode() + Schema.GetHashCode() + QuoteNr.GetHashCode() + 20000;
            // Writes one console line on every call, so each hash-based insert or lookup of a
            // position prints a line.
            Console.WriteLine(string.Format("{0} Nr:{1} Schema:{2} Quote:{3} HashCode{4}", PositionName, PositionNr, Schema, QuoteNr, hashCode));
            return hashCode;
        }

    }
}
