/*
 * Models one row of a report, with an optional tree of sub-rows in UnterPositionen. It carries
 * month and fiscal-year values going back up to three earlier years, their absolute and percentage
 * deviations, quote values, month-by-month lists and display settings. Most serialized members use
 * short wire names through DataMember(Name). The main constructor copies the row's configuration
 * into the object, turns enums into strings (the sign through the EnumToString attribute that
 * getValueFromEnum reads), seeds two 13-slot month lists with zeros and builds the POID key.
 * CalculateQuote fills in the quote deviations afterwards from values set elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Business.Beratung.VisualReports.Helper;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using static Business.Beratung.VisualReports.Helper.CalculationHelper;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Runtime.Serialization;


namespace Business.Beratung.VisualReports.Model
{
    [DataContract]
    public class Auswertungsposition
    {
        /// <summary>
        /// Each short Name here is the serialized key, so renaming one changes the wire format,
        /// while renaming the property does not.
        /// </summary>
        [DataMember(Name = "pn")]
        public string PositionName { get; set; }

        [DataMember(Name = "pns")]
        public string PositionNameKurz { get; set; }

        /// <summary>
        /// Bilanzwerte has no DataMember, so it exists only in memory.
        /// </summary>
        public List<KeyValuePair<string, decimal>> Bilanzwerte { get; set; }

        [DataMember(Name = "pnr")]
        public int PositionNr { get; set; }

        [DataMember(Name = "mv")]
        public decimal MonatVorjahr { get; set; }

        [DataMember(Name = "mvt")]
        public decimal MonatVorjahrTEuro { get; set; }

        [DataMember(Name = "m")]
        public decimal Monat { get; set; }

        [DataMember(Name = "mt")]
        public decimal MonatTEuro { get; set; }


        [DataMember(Name = "ma")]
        public decimal MonatAbweichung { get; set; }

        /// <summary>
        /// The percentage deviations are nullable decimals, unlike the absolute deviations, so null
        /// is a valid serialized value for them.
        /// </summary>
        [DataMember(Name = "map")]
        public decimal? MonatAbweichungProzent { get; set; }

        [DataMember(Name = "mat")]
        public decimal MonatAbweichungTEuro { get; set; }
        
        [DataMember(Name = "gj")]
        public decimal Geschaeftsjahr { get; set; }

        [DataMember(Name = "gjt")]
        public decimal GeschaeftsjahrTEuro { get; set; }

        [DataMember(Name = "gjv")]
        public decimal GeschaeftsjahrVorjahr { get; set; }

        [DataMember(Name = "gjvt")]
        public decimal GeschaeftsjahrVorjahrTEuro { get; set; }
        
        [DataMember(Name = "gjvv")]
        public decimal GeschaeftsjahrVorvorjahr { get; set; }

        [DataMember(Name = "gjvvt")]
        public decimal GeschaeftsjahrVorvorjahrTEuro { get; set; }

        [DataMember(Name = "gjv3")]
        public decimal GeschaeftsjahrVor3jahr { get; set; }

        [DataMember(Name = "gjv3t")]
        public decimal GeschaeftsjahrVor3jahrTEuro { get; set; }


        [DataMember(Name = "gja")]
        public decimal GeschaeftsjahrAbweichung { get; set; }

        [DataMember(Name = "gjat")]
        public decimal GeschaeftsjahrAbweichungTEuro { get; set; }

        [DataMember(Name = "gjap")]
        public decimal? GeschaeftsjahrAbweichungProzent { get; set; }

        [DataMember(Name = "gjva")]
        public decimal GeschaeftsjahrVorAbweichung { get; set; }

        [DataMember(Name = "gjvat")]
        public decimal GeschaeftsjahrVorAbweichungTEuro { get; set; }

        [DataMember(Name = "gjvap")]
        public decimal? GeschaeftsjahrVorAbweichungProzent { get; set; }

        [DataMember(Name = "gjvva")]
        public decimal GeschaeftsjahrVorvorAbweichung { get; set; }

        [DataMember(Name = "gjvvat")]
        public decimal GeschaeftsjahrVorvorAbweichungTEuro { get; set; }

        [DataMember(Name = "gjvvap")]
        public decimal? GeschaeftsjahrVorvorAbweichungProzent { get; set; }

        /// <summary>
        /// No Name is given, so the sub-rows are serialized under the key UnterPositionen, and each
        /// one repeats this whole contract recursively.
        /// </summary>
        [DataMember]
        public List<Auswertungsposition> UnterPositionen { get; set; }
        /// <summary>
        /// Not serialized; both constructors set this and UnterPositionNr to 0.
        /// </summary>
        public int UnterPositionBwaArt { get; set; }
        public int UnterPositionNr { get; set; }

        [DataMember(Name = "s")]
        public int Schema { get; set; }
        /// <summary>
        /// Sign is not serialized, and the main constructor does not set it; it stores the operator
        /// only as SignString through getValueFromEnum.
        /// </summary>
        public Operatoren Sign { get; set; }

        [DataMember(Name = "sstr")]
        public string SignString { get; set; }

        [DataMember(Name = "fstr")]
        public string FormattingString { get; set; }
        /// <summary>
        /// The main constructor keeps the trend operator both as this enum and as its member name
        /// in TendencyString, and only the string is serialized.
        /// </summary>
        public Operatoren Tendency { get; set; }

        [DataMember(Name = "tstr")]
        public string TendencyString { get; set; }

        [DataMember(Name = "tm")]
        public int TendencyMonth { get; set; }

        [DataMember(Name = "ty")]
        public int TendencyYear { get; set; }
        /// <summary>
        /// Neither type nor orientation is serialized, so after deserialization both hold their
        /// enum default values.
        /// </summary>
        public DisplayType type { get; set; }
        public Orientation orientation { get; set; }
        [DataMember(Name = "d")]
        public bool Draw { get; set; }
        /// <summary>
        /// Not serialized; the main constructor writes the formatting to FormattingString instead.
        /// </summary>
        public string Formatierung { get; set; }
        [DataMember(Name = "qj")]
        public decimal QuoteJahr { get; set; }
        [DataMember(Name = "qvj")]
        public decimal QuoteVorjahr { get; set; }
        [DataMember(Name = "qvvj")]
        public decimal QuoteVorvorjahr { get; set; }
        [DataMember(Name = "qja")]
        public decimal? QuoteJahrAbweichung { get; set; }
        [DataMember(Name = "qm")]
        public decimal QuoteMonat { get; set; }
        [DataMember(Name = "qmv")]
        public decimal QuoteVorjahrMonat { get; set; }
        [DataMember(Name = "qma")]
        public decimal? QuoteMonatAbweichung { get; set; }
        public int QuoteNr { get; set; }
        /// <summary>
        /// Holds the decimal-place count that the main constructor receives as
        /// decimalStellenNachKomma.
        /// </summary>
        [DataMember(Name = "dz")]
        public int decimalAwayfromZero { get; set; }
        /// <summary>
        /// KorrekturWert has no DataMember, so it does not survive serialization.
        /// </summary>
        public bool KorrekturWert { get; set; }

        [DataMember(Name = "p")]
        public bool Prozent { get; set; }

        [DataMember]
        public int PositionNrMonat { get; set; }


        [DataMember(Name = "mu")]
        public bool MonatsUebersicht { get; set; }
        [DataMember(Name = "zb")]
        public string Zusatzbezeichnung { get; set; }
        [DataMember(Name = "ct")]
        public string ChartType { get; set; }
        [DataMember(Name = "nb")]
        public string NegativBezeichnung { get; set; }
        [DataMember(Name = "na")]
        public bool NieAusblenden { get; set; }
        [DataMember(Name = "pa")]
        public bool ProzentwertAusblenden { get; set; }
        /// <summary>
        /// Serialized under its property name; both constructors start it as true.
        /// </summary>
        [DataMember]
        public bool Checked { get; set; }
        /// <summary>
        /// Art is not serialized, but the main constructor uses it as the part after the slash in
        /// POID.
        /// </summary>
        public string Art { get; set; }
        [DataMember(Name = "poid")]
        public string POID { get; set; } //positionObjectID

        [DataMember(Name ="cname")]
        public string CustomizeName { get; set; }

        /// <summary>
        /// These four lists are public fields with inline initializers. DataContractSerializer does
        /// not run initializers when it deserializes, so a list that is missing from the input
        /// comes back null.
        /// </summary>
        [DataMember(Name = "ju")]
        public List<Jahresuebersicht> JahresUebersicht = new List<Jahresuebersicht>();

        [DataMember(Name = "jug")]
        public List<Jahresuebersicht> JahresUebersichtGrafik = new List<Jahresuebersicht>();

        [DataMember(Name = "juh")]
        public List<JahresuebersichtHochrechnung> JahresUebersichtHochrechnung = new List<JahresuebersichtHochrechnung>();

        [DataMember(Name = "jugh")]
        public List<JahresuebersichtHochrechnung> JahresUebersichtGrafikHochrechnung = new List<JahresuebersichtHochrechnung>();

        /// <summary>
        /// Month buckets keyed 1 to 13 and not serialized; both constructors seed all 13 keys with
        /// zero.
        /// </summary>
        public List<KeyValuePair<int, decimal>> Jahresuebersicht = new List<KeyValuePair<int, decimal>>();
        public List<KeyValuePair<int, decimal>> VorJahresuebersicht = new List<KeyValuePair<int, decimal>>();

        /// <summary>
        /// Sets up a row in full from its configuration. Several values are kept only in string
        /// form (sign, formatting, trend), and POID is built from Schema, PositionNr and Art. The
        /// optional nieAusblenden defaults to false.
        /// </summary>
        public Auswertungsposition(string name, string zusatzbezeichnung, string negativBezeichnung, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma , Operatoren vorzeichen, Formatting formatierung, Operatoren tendenz, DisplayType ChartOrGrid, Orientation orientierung, bool draw, bool korrekturWert, bool prozentWert, bool monatsUerersicht, string art, bool nieAusblenden = false)
        {
            PositionName = name;
            Schema = schema;
            QuoteNr = quoteNr;
            PositionNrMonat = positionNrMonat;
            this.decimalAwayfromZero = decimalStellenNachKomma;
            // Returns null when the operator's enum member has no EnumToString attribute.
            SignString = getValueFromEnum(vorzeichen);
            FormattingString = formatierung.ToString();
            Tendency = tendenz;
            TendencyString = tendenz.ToString();
            type = ChartOrGrid;
            orientation = orientierung;
            Draw = draw;
            PositionNr = positionNr;
            KorrekturWert = korrekturWert;
            Prozent = prozentWert;
            MonatsUebersicht = monatsUerersicht;
            Zusatzbezeichnung = zusatzbezeichnung;
            NegativBezeichnung = negativBezeichnung;
            NieAusblenden = nieAusblenden;
            UnterPositionBwaArt = 0;
            UnterPositionNr = 0;
            Checked = true;
            Art = art;

            // The loop runs for i = 1 through 13, so each list gets exactly 13 entries with keys 1
            // to 13 and value 0.
            for (int i = 1; i < 14; i++)
            {
                Jahresuebersicht.Add(new KeyValuePair<int, decimal>(i, Decimal.Zero));
                VorJahresuebersicht.Add(new KeyValuePair<int, decimal>(i, Decimal.Zero));
            }

            // A non-empty negative label selects the ".neg" form of the key; a null or empty one
            // falls through to the plain form.
            if(NegativBezeichnung != null && NegativBezeichnung.Length > 0)
            {
                // The format uses only {1} to {3}, so the result of GetStringWithoutSign is
                // evaluated but does not appear in the key; Schema 1, PositionNr 42 and Art "A"
                // give "KZ.1.42.neg/A".
                POID = string.Format("KZ.{1}.{2}.neg/{3}", PositionHelper.GetStringWithoutSign(NegativBezeichnung, SignString), Schema, PositionNr, Art);
            }
            else
            {
                // The same key without ".neg": Schema 1, PositionNr 42 and Art "A" give
                // "KZ.1.42/A".
                POID = string.Format("KZ.{1}.{2}/{3}", PositionHelper.GetStringWithoutSign(PositionName, SignString), Schema, PositionNr, Art);
            }
        }

        /// <summary>
        /// The parameterless constructor leaves SignString, POID and the rest unset.
        /// </summary>
        /// <summary>
        /// Named form used by the EÜR classic layouts; ZielKZ is the month position and defaults to 0.
        /// </summary>
        public Auswertungsposition(string Posbezeichnung, string Zusatzzeile, string PosBemerkung, string Art, int Website, int XAchsePos, int Zeilenpos, int Category, Operatoren Operator, Formatting Formatting, Operatoren Summierung, DisplayType DisplayType, Orientation Orientation, bool Animation, bool ShowCaption, bool ShowPercentValue, bool Abgrenzung, bool IsPlaningValue, int ZielKZ = 0)
            : this(Posbezeichnung, Zusatzzeile, PosBemerkung, Website, XAchsePos, Zeilenpos, ZielKZ, Category, Operator, Formatting, Summierung, DisplayType, Orientation, Animation, ShowCaption, ShowPercentValue, Abgrenzung, Art, IsPlaningValue)
        {
        }

        /// <summary>
        /// Named form used by the balance-sheet 80/81 layouts.
        /// </summary>
        public Auswertungsposition(string name, string zusatzbezeichnung, string negativBezeichnung, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma, Operatoren vorzeichen, Formatting formatierung, Operatoren tendenz, DisplayType ChartOrGrid, Orientation orientierung, bool draw, bool korrekturWert, bool prozentWert, string art, bool showLastPeriod, bool XmlHasFormula)
            : this(name, zusatzbezeichnung, negativBezeichnung, schema, positionNr, quoteNr, positionNrMonat, decimalStellenNachKomma, vorzeichen, formatierung, tendenz, ChartOrGrid, orientierung, draw, korrekturWert, prozentWert, showLastPeriod, art, XmlHasFormula)
        {
        }

        /// <summary>
        /// Named form used by the EÜR annual-accounts layouts.
        /// </summary>
        public Auswertungsposition(string name, string zusatzbezeichnung, string negativBezeichnung, int schema, int positionNr, int quoteNr, int positionNrMonat, int decimalStellenNachKomma, Operatoren vorzeichen, Formatting formatierung, Operatoren tendenz, DisplayType ChartOrGrid, Orientation orientierung, string fristigkeit, bool useKennzahlenModul, bool useFirmenkennzahlenModul, bool useOrganisationKennzahlenModul, bool useChartApi, bool isHigher)
            : this(name, zusatzbezeichnung, negativBezeichnung, schema, positionNr, quoteNr, positionNrMonat, decimalStellenNachKomma, vorzeichen, formatierung, tendenz, ChartOrGrid, orientierung, useKennzahlenModul, useFirmenkennzahlenModul, useOrganisationKennzahlenModul, useChartApi, fristigkeit, isHigher)
        {
        }

        public Auswertungsposition()
        {
            UnterPositionBwaArt = 0;
            UnterPositionNr = 0;
            Checked = true;

            // Seeds the same 13 zero slots as the main constructor, so rows built either way have
            // the same month list shape.
            for (int i = 1; i < 14; i++)
            {
                Jahresuebersicht.Add(new KeyValuePair<int, decimal>(i, Decimal.Zero));
                VorJahresuebersicht.Add(new KeyValuePair<int, decimal>(i, Decimal.Zero));
            }

        }

        /// <summary>
        /// Uses reflection to find the enum field whose name is value.ToString() and returns the
        /// enumName of its first EnumToString attribute, or null when there is none. The value has
        /// to be a declared single member, because a name that matches no field makes GetField
        /// return null.
        /// </summary>
        public static string getValueFromEnum(Enum value)
        {
            EnumToString[] attribs = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(EnumToString), false) as EnumToString[];
            if(attribs.Length == 0)
            {
                return null;
            }
            return attribs[0].enumName;
        }

        /// <summary>
        /// The hash is PositionNr + Schema + QuoteNr + 10000, since an int's hash code is the int
        /// itself; PositionNr 42, Schema 1 and QuoteNr 0 give 10043. Swapped values such as (1, 2)
        /// and (2, 1) give equal sums, and the addition wraps around on overflow in the default
        /// unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            // Calculate hash code for instance
            int hashCode = this.PositionNr.GetHashCode() + this.Schema.GetHashCode() + this.QuoteNr.GetHashCode() + 10000;
            // Writes a line to the console every time a hash is computed, including each time a
            // hashed collection calls it.
            Console.WriteLine($"{this.PositionName} Nr:{this.PositionNr} Schema:{this.Schema} Quote:{this.QuoteNr} HashCode{hashCode}");
            return hashCode;
        }


        /// <summary>
        /// First resets both quote deviations to zero, then computes each one only when its guard
        /// values are both nonzero, so a zero in either guard leaves that deviation at 0 and not
        /// null.
        /// </summary>
        public void CalculateQuote()
        {
            // berechne Quote Vorjahr
            this.QuoteJahrAbweichung = Decimal.Zero;
            // Here the guard checks the same two quotes that are passed to GetAbweichungProzent.
            if(this.QuoteJahr != Decimal.Zero && this.QuoteVorjahr != Decimal.Zero)
            {
                this.QuoteJahrAbweichung = GetAbweichungProzent(this.QuoteVorjahr, this.QuoteJahr);
            }


            // berechne Quote monat Vorjahr
            this.QuoteMonatAbweichung = Decimal.Zero;
            // This guard checks Monat and MonatVorjahr, while the values passed to
            // GetAbweichungProzent are QuoteVorjahrMonat and QuoteMonat.
            if (this.Monat != Decimal.Zero && this.MonatVorjahr != Decimal.Zero)
            {
                this.QuoteMonatAbweichung = GetAbweichungProzent(this.QuoteVorjahrMonat, this.QuoteMonat);
            }
        }
    }

    /// <summary>
    /// An attribute that carries a display string for an enum member; getValueFromEnum reads it. No
    /// AttributeUsage is declared, so the defaults apply: any target, one instance per element,
    /// inherited.
    /// </summary>
    public class EnumToString : System.Attribute
    {
        public string enumName
        {
            get; set;
        }
        public EnumToString(string EnumName)
        {
            this.enumName = EnumName;
        }
    }
}
