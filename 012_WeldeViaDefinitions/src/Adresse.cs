/*
 * Holds a postal address as settable properties and splits a combined street line into street,
 * house number and suffix. The three derived properties each run SplitStrasseHausnummer on Strasse
 * lazily, only while their own backing field is null or empty, and keep only their own part of the
 * result. A non-empty cached part is not recomputed when Strasse changes later. Assigning null or
 * empty to such a property makes the next read split Strasse again. A value assigned directly wins
 * over the split.
 */
using System;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Adresse-Anstanz bildet eine Postadresse mit genormten Eigenschaften und Methoden nach
    /// </summary>
    public class Adresse
    {
        #region Felder

        /// <summary>
        /// Art der Adresse
        /// </summary>
        public AdressTyp AdressTyp { get; set; }

        /// <summary>
        /// Land. Form nach Möglichkeit iso mir zweistelligem Ländercode
        /// </summary>
        public string Land { get; set; }

        /// <summary>
        /// Bundesland
        /// </summary>
        public string Bundesland { get; set; }

        /// <summary>
        /// Postleitzahl
        /// </summary>
        public string Plz { get; set; }

        /// <summary>
        /// Ort
        /// </summary>
        public string Ort { get; set; }

        /// <summary>
        /// Strasse
        /// </summary>
        public string Strasse { get; set; }

        private string _strasseOhneHausNr;

        /// <summary>
        /// Straße ohne Hausnummer
        /// </summary>
        public string StrasseOhneHausNr
        {
            get
            {
                // Splits only when nothing is cached and Strasse has text; the number and suffix
                // produced by this call are discarded.
                if ((string.IsNullOrEmpty(_strasseOhneHausNr)) && (!string.IsNullOrEmpty(Strasse)))
                {
                    string hausnummer, zusatz;
                    SplitStrasseHausnummer(Strasse, out _strasseOhneHausNr,out hausnummer, out zusatz);
                }
                return _strasseOhneHausNr;
            }
            set { _strasseOhneHausNr = value;}
        }

        private string _hausnummer;

        /// <summary>
        /// Hausnummer
        /// </summary>
        public string Hausnummer
        {
            get
            {
                // A Strasse without digits yields an empty number, so this split repeats on every
                // read.
                if ((string.IsNullOrEmpty(_hausnummer)) && (!string.IsNullOrEmpty(Strasse)))
                {
                    string strasse, zusatz;
                    SplitStrasseHausnummer(Strasse, out strasse, out _hausnummer, out zusatz);
                }
                return _hausnummer;
            }
            set { _hausnummer = value;}
        }
        private string _zusatz;

        /// <summary>
        /// Hausnummerzusatz
        /// </summary>
        public string Hausnummerzusatz
        {
            get
            {
                // The suffix is whatever follows the leading digit run, so 'Weg 5' caches nothing
                // and is split again on each read.
                if ((string.IsNullOrEmpty(_zusatz)) && (!string.IsNullOrEmpty(Strasse)))
                {
                    string strasse, hausnummer;
                    SplitStrasseHausnummer(Strasse, out strasse, out hausnummer, out _zusatz);
                }
                return _zusatz;
            }
            set { _zusatz = value; }
        }

        /// <summary>
        /// Adress-Ergänzung, z. B. c/o
        /// </summary>
        public string Adressergaenzung { get; set; }

        /// <summary>
        /// Zerlegung Strasse + Hausnummer
        /// </summary>
        /// <param name="strasseMitHausNr"></param>
        /// <param name="strasseOhneHausNr"></param>
        /// <param name="hausnummer"></param>
        /// <param name="hausnummerzusatz"></param>
        public void SplitStrasseHausnummer(string strasseMitHausNr, out string strasseOhneHausNr, out string hausnummer, out string hausnummerzusatz)
        {
            // All three outputs start empty, so an empty input returns three empty strings.
            strasseOhneHausNr = "";
            hausnummer = "";
            hausnummerzusatz = "";

            try
            {
                
                // A null input throws here and lands in the catch, which returns null as the
                // street.
                if (strasseMitHausNr.Length > 0)
                {
                    int i = 0;
                    // i ends as the count of characters before the first digit, or as the full
                    // length when there is no digit.
                    foreach (var c in strasseMitHausNr.ToCharArray())       // Buchstaben der Strasse
                    {
                        if (Char.IsDigit(c)) break;
                        i++;
                    }

                    
                    
                    // j counts only the digits at the very start of the rest, so only one
                    // contiguous digit run becomes the number.
                    int j = 0;                                              // Bustaben der Hausnr
                    string strHausnummer =
                        strasseMitHausNr.Substring(i, strasseMitHausNr.Length - i);
                    foreach (var p in strHausnummer.ToCharArray())
                    {
                        if (!Char.IsDigit(p)) break;
                        j++;
                    }
                    strasseOhneHausNr = strasseMitHausNr.Substring(0, i);

                    // Input starting with a digit keeps the whole text as street, e.g. '12 Main
                    // St' gives street '12 Main St', number '12', suffix 'Main St'.
                    if (i ==0) strasseOhneHausNr= strasseMitHausNr;

                    strasseOhneHausNr = strasseOhneHausNr.Trim();
                    // Example 'Hauptstr. 12a': i is 10, the rest is '12a', j is 2, giving street
                    // 'Hauptstr.', number '12', suffix 'a'. 'Marktplatz' gives the street
                    // unchanged and two empty strings.
                    hausnummer = strHausnummer.Substring(0, j);
                    hausnummerzusatz = strHausnummer.Substring(j, strHausnummer.Length - j);
                    
                    if (hausnummerzusatz.Length > 0)
                    {
                        hausnummerzusatz = hausnummerzusatz.Trim();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception returns the raw input as street, while number and suffix keep
                // their empty start values.
                strasseOhneHausNr = strasseMitHausNr;
            }
        }

        /// <summary>
        /// Postfach
        /// </summary>
        public string Postfach { get; set; }

        /// <summary>
        /// Postleitzahl der Postfachadresse
        /// </summary>
        public string PlzPostfach { get; set; }

        /// <summary>
        /// Postleitzahl des Großempfängers
        /// </summary>
        public string PlzGrossempfaenger { get; set; }

        /// <summary>
        /// Landkürzel
        /// </summary>
        public string Landkuerzel { get; set; }

        /// <summary>
        /// ISO-Ländercode
        /// </summary>
        public string LandIso2 { get; set; }

        /// <summary>
        /// Ort der Postfach-Adresse
        /// </summary>
        public string OrtPostfach { get; set; }

        public Guid GUID { get; set; }
        public bool IsMapped { get; set; }
        #endregion
    }
}
