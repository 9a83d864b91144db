/*
 * Helpers for the monthly-reporting configurator, shared as static methods with no stored state.
 * GetDataMonatsreporting deep-copies a configuration's report data through an XML round trip and
 * fills a placeholder header when none is present. It then drops every position named in a list of
 * (evaluation UUID, position hash-code string) pairs, and the JSON wrapper serializes what
 * remains. The same pairs, with fixed UUID lists, drive profile selection, the "mit"/"ohne" state
 * and the Hochrechnung check. Other members detect configuration changes, run the Vorbehalt text
 * dialog and save metadata, write files with errors shown in message boxes, and import, merge and
 * export translation CSV files.
 */
using Dorrinex.Configuration;
using Business.Beratung.VisualReports.Helper;
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Business.Beratung.VisualReports.Configurator
{
    public static class ConfiguratorHelper
    {
        /// <summary>
        /// Builds a new list on each call, so callers can change the result without affecting later
        /// calls. An evaluation whose UUID is in this list belongs to the group that GetEntnahmeID,
        /// SetSelectedProfile, GetCheckState and IsEntnahmeOrErfolgsrechnung treat as the Entnahmen
        /// choice.
        /// </summary>
        private static List<string> GetEntnahmenIDs()
        {
            var entnahmenIDs = new List<string>()
            {
                "08889beb-2265-42fd-a93f-963e6d03176e", //ekaps
                "ccbcaf56-3a62-443e-af2a-06ba17c06fd2", //ekgps
                "0edda225-4530-490a-99bd-487840b226fd", //bkaps
                "ca63b637-800f-4121-b735-e93b3ccdd2b3" //bkgps Multiple Report type
            };
            return entnahmenIDs;
        }

        /// <summary>
        /// Returns a new list of the two UUIDs that make up the Erfolgsrechnung group.
        /// GetErfolgrechnungID, SetSelectedProfile, GetCheckState and IsEntnahmeOrErfolgsrechnung
        /// search this list in the same way they search the Entnahmen list.
        /// </summary>
        private static List<string> GetErfolgsrechnungIDs()
        {
            var erfolgsrechnungIDs = new List<string>()
            {
                "7443119b-60a4-49cb-952c-4d81fc957146", //gwv
                "a4b663c6-1b36-4a0c-931b-171abff9b3d6" //OPOS-G
            };
            return erfolgsrechnungIDs;
        }

        /// <summary>
        /// Returns a new list of seven fixed evaluation UUIDs on each call. Matching against it is
        /// plain string equality, so letter case and hyphens must match exactly.
        /// </summary>
        public static List<string> GetVisibleAuswertung()
        {
            var displayableAuswertung = new List<string>()
            {
                "673a331b-6912-4f67-8948-49b481b0e3ff", //BWA
                "5c3b6b3a-f238-43c4-8c42-b7e40f3cc759", //Cashflow
                "7bf02941-fc70-4970-b35c-86dc6fe1e2aa", //Kurzfristige                erfolgsrechnung
                "91c4508e-7f6d-4e5a-8020-8bf9a8f26cbc", //Liquiditaet
                "0f541244-ed71-48de-95ba-4a8aea8c1538", //Jaehrlicher                vergleich
                "3cfbcb77-2d38-4970-8073-f7157925b8ef", //Spaltendarstellung - Testbeitrag
                "0643ec00-d7f2-45f0-8a0f-38622ac88d36" //fortlaufende                erfolgsrechnung
            };
            return displayableAuswertung;
        }

        /// <summary>
        /// The serializer is built from the runtime type of the argument, not from T, so a derived
        /// instance is written with all of its own members. A null argument throws before anything
        /// is written. The writer puts UTF-8 bytes into a memory stream. The returned string is
        /// those bytes decoded with the same encoding, and this UTF8Encoding instance emits no
        /// byte-order mark.
        /// </summary>
        public static string SerializeObjectXML<T>(T toSerialize)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            MemoryStream ms = new MemoryStream();
            UTF8Encoding encoding = new UTF8Encoding();
            XmlTextWriter xtw = new XmlTextWriter(ms, encoding);

            xmlSerializer.Serialize(xtw, toSerialize);
            byte[] bArr = ms.ToArray();
            return encoding.GetString(bArr);
        }

        /// <summary>
        /// Wraps the string in a rewound UTF-8 stream and reads a List&lt;Auswertung&gt; from it.
        /// Malformed XML, or XML whose root does not match the list type, makes XmlSerializer throw
        /// InvalidOperationException, which is not caught here.
        /// </summary>
        public static List<Auswertung> DeserializeXMLObject(string xmlString)
        {
            var xmlSerializer = new XmlSerializer(typeof(List<Auswertung>));
            return (List<Auswertung>)xmlSerializer.Deserialize(GenerateStreamFromString(xmlString));
        }

        /// <summary>
        /// Returns object, so callers cast it back to T. CopyConfiguration and
        /// GetDataMonatsreporting pair this with SerializeObjectXML to make deep copies.
        /// </summary>
        public static object DeserializeXMLObject<T>(string xmlString)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            return xmlSerializer.Deserialize(GenerateStreamFromString(xmlString));
        }

        /// <summary>
        /// Returns null for a null or empty name and for any failure. A missing file
        /// (FileMode.Open), unreadable XML or a type mismatch all end in the catch block, which
        /// writes only a fixed word to the console.
        /// </summary>
        public static List<Auswertung> DeserializeFileObject(string filename)
        {
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return null;
                }
                XmlSerializer serializer = new XmlSerializer(typeof(List<Auswertung>));
                // FileMode.Open does not create the file, so a wrong path reaches the catch block
                // and the method returns null.
                FileStream readFileStream = new FileStream(filename, FileMode.Open);
                XmlReader xmlReader = XmlReader.Create(readFileStream);
                List<Auswertung> instance = new List<Auswertung>();
                instance = (List<Auswertung>)serializer.Deserialize(xmlReader);
                readFileStream.Close();

                return instance;
            }
            catch
            {
                System.Console.WriteLine("Error");
                return null;
            }
        }

        /// <summary>
        /// The writer uses StreamWriter's default UTF-8 encoding. Flush pushes the buffered text
        /// into the memory stream, and resetting Position to 0 lets the deserializer read from the
        /// start. Without the rewind it would see an empty stream. The writer is left open because
        /// disposing it would also close the returned stream.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static String CheckFolderExistReturnPath()
        {
            // The two parts are joined with no separator, so the directory value must end with a
            // backslash for "Daten\OnlineReport" to land inside it.
            String destinationPath = GetDorrinexDestination() + @"Daten\OnlineReport";
            // Any failure to create the folder is shown in a message box and swallowed, so the
            // path is returned even when the folder does not exist.
            try
            {
                // Determine whether the folder exists
                if (!Directory.Exists(destinationPath))
                {
                    // If folder doesn't exist, create it
                    Directory.CreateDirectory(destinationPath);
                }
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(String.Format("SecurityException: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(String.Format("Exception: {0}", ex.Message), "Error");
            }
            return destinationPath;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders. As in the overload
        /// above, errors appear only as a message box, and the unchanged input path is always
        /// returned.
        /// </summary>
        public static String CheckFolderExistReturnPath(string filePath)
        {
            try
            {
                // Determine whether the folder exists
                if (!Directory.Exists(filePath))
                {
                    // If folder doesn't exist, create it
                    Directory.CreateDirectory(filePath);
                }
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(String.Format("SecurityException: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(String.Format("Exception: {0}", ex.Message), "Error");
            }
            return filePath;
        }

        /// <summary>
        /// An existing file is deleted first, then the text is written with Encoding.UTF8, which
        /// puts a byte-order mark at the start. If the write then fails, the old file is already
        /// gone. Errors only show a message box, so the caller cannot tell whether the write
        /// worked.
        /// </summary>
        public static void WriteStringToFile(string path, string text)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                File.WriteAllText(path, text, Encoding.UTF8);
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(String.Format("SecurityException: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(String.Format("Exception: {0}", ex.Message), "Error");
            }
        }

        /// <summary>
        /// The bytes are decoded as UTF-8, and invalid sequences become replacement characters. The
        /// text is then written with WriteAllText's default encoding, which is UTF-8 without a
        /// byte-order mark, unlike WriteStringToFile.
        /// </summary>
        public static void WriteByteToFile(string path, byte[] text)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                File.WriteAllText(path, Encoding.UTF8.GetString(text));
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(String.Format("SecurityException: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(String.Format("Exception: {0}", ex.Message), "Error");
            }
        }

        /// <summary>
        /// StreamWriter(path) replaces any existing file, writes UTF-8 without a byte-order mark,
        /// and WriteLine adds one line break after the text. ExtracTranslations uses it for the
        /// JSON files.
        /// </summary>
        public static void WriteLineToFile(string path, string text)
        {
            try
            {

                using (StreamWriter file = new StreamWriter(path))

                {
                    file.WriteLine(text);
                }
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(string.Format("SecurityException: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(string.Format("Exception: {0}", ex.Message), "Error");
            }
        }

        /// <summary>
        /// JsonConvert turns a null object into the literal text "null". The method maps that back
        /// to a real null, which happens when filtering leaves no evaluations.
        /// </summary>
        public static string GetDataMonatsreportingJson(MRConfiguration mRConfiguration, List<KeyValuePair<string, string>> notSelectetedIds = null)
        {
            string json_str = JsonConvert.SerializeObject(GetDataMonatsreporting(mRConfiguration, notSelectetedIds));
            if (!json_str.Equals("null"))
            {
                return json_str;
            }
            return null;
        }

        /// <summary>
        /// Uses the same null mapping as GetDataMonatsreportingJson. A null argument serializes to
        /// "null", so the method returns null.
        /// </summary>
        public static string GetJsonFromJap(JahresabschlussPraesentation jahresabschlussPraesentation)
        {
            string json_str = JsonConvert.SerializeObject(jahresabschlussPraesentation);
            if (!json_str.Equals("null"))
            {
                return json_str;
            }
            return null;
        }

        /// <summary>
        /// Builds the report payload. The XML round trip yields an independent copy of
        /// MonatsReportingData, so the pruning in RemoveUnselected changes only the copy and never
        /// mRConfiguration. PrepareDummyData then fills a placeholder header if the copy has none.
        /// The copy's Auswertungen must not be null, because RemoveUnselected enumerates it
        /// directly.
        /// </summary>
        public static DummyDataMonatsreporting GetDataMonatsreporting(MRConfiguration mRConfiguration, List<KeyValuePair<string, string>> notSelectetedIds = null)
        {
            DummyDataMonatsreporting mrData = new DummyDataMonatsreporting();
            mrData.Data = PrepareDummyData((MonatsReporting)DeserializeXMLObject<MonatsReporting>(ConfiguratorHelper.SerializeObjectXML(mRConfiguration.MonatsReportingData)));
            mrData.Data.Auswertungen = RemoveUnselected(mrData.Data.Auswertungen, notSelectetedIds);

            // The Vorbehalt text is copied from the original data only when it is non-null.
            // Otherwise the wrapper keeps its own default value.
            if (mRConfiguration.MonatsReportingData.Vorbehaltstext != null)
            {
                mrData.Vorbehaltstext = mRConfiguration.MonatsReportingData.Vorbehaltstext;
            }

            // RemoveUnselected returns null when no evaluation keeps a position, so in that case
            // the whole result is null.
            if (mrData.Data.Auswertungen != null)
            {
                return mrData;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For each evaluation, keeps the positions whose (UUID, hash-code string) pair is not in
        /// notSelectetedIds. Normal positions take precedence: if Positionen has entries,
        /// PositionenHochrechnung is not examined and ends up as an empty list. An evaluation with
        /// nothing kept is dropped. Example: three positions with one pair naming the second leaves
        /// positions one and three. If all three are named, the evaluation disappears.
        /// </summary>
        private static List<Auswertung> RemoveUnselected(List<Auswertung> auswertungen, List<KeyValuePair<string, string>> notSelectetedIds)
        {
            List<Auswertung> newAuswertungen = new List<Auswertung>();
            foreach (Auswertung auswertung in auswertungen)
            {
                List<Auswertungsposition> auswertungspositionen = new List<Auswertungsposition>();
                List<AuswertungspositionHochrechnung> auswertungspositionenHochrechnung = new List<AuswertungspositionHochrechnung>();
                if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                {
                    foreach (Auswertungsposition position in auswertung.Positionen)
                    {
                        // A position is identified by the decimal string of its GetHashCode, so
                        // the ids in the list must have been built the same way, from the same
                        // position objects.
                        if (GetNotCheckedProperty(auswertung.UUID, position.GetHashCode().ToString(), notSelectetedIds))
                        {
                            auswertungspositionen.Add(position);
                        }
                    }
                }
                else if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                {
                    foreach (AuswertungspositionHochrechnung positionHochrechnung in auswertung.PositionenHochrechnung)
                    {
                        if (GetNotCheckedProperty(auswertung.UUID, positionHochrechnung.GetHashCode().ToString(), notSelectetedIds))
                        {
                            auswertungspositionenHochrechnung.Add(positionHochrechnung);
                        }
                    }
                }
                if (auswertungspositionen.Count > 0 || auswertungspositionenHochrechnung.Count > 0)
                {
                    Auswertung ausw = new Auswertung();
                    ausw = auswertung;
                    // The two filtered lists are assigned onto the evaluation object taken from
                    // the input list, so the input evaluation itself is changed. In
                    // GetDataMonatsreporting that input is the XML copy.
                    ausw.Positionen = auswertungspositionen;
                    ausw.PositionenHochrechnung = auswertungspositionenHochrechnung;
                    newAuswertungen.Add(ausw);
                }
            }
            // An empty result is returned as null rather than an empty list.
            // GetDataMonatsreporting relies on this null to signal that nothing was selected.
            if (newAuswertungen.Count > 0)
            {
                return newAuswertungen;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true ("keep") unless the list holds a pair that matches both the UUID and the
        /// hash string. A null list keeps everything. Comparison is ordinal string equality.
        /// </summary>
        public static bool GetNotCheckedProperty(string auswertungUUID, string positionHashCode, List<KeyValuePair<string, string>> idsPair)
        {
            if (idsPair != null)
            {
                foreach (var idPair in idsPair)
                {
                    if (idPair.Key.Equals(auswertungUUID) && idPair.Value.Equals(positionHashCode))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The opposite question to GetNotCheckedProperty. It scans the whole list and returns true
        /// if any pair matches. Unlike that method it has no null check, so a null list throws.
        /// </summary>
        public static bool GetCheckedProperty(string auswertungUUID, string positionHashCode, List<KeyValuePair<string, string>> idsPair)
        {
            var isChecked = false;
            foreach (var idPair in idsPair)
            {
                if (idPair.Key.Equals(auswertungUUID) && idPair.Value.Equals(positionHashCode))
                {
                    isChecked = true;
                }
            }
            return isChecked;
        }

        /// <summary>
        /// Acts only when KopfDaten is null. It then fills a fixed placeholder header and sets
        /// fixed type, period, year, title, version and WWW-BWA values on the same object. Data
        /// that already has a header is returned untouched.
        /// </summary>
        private static MonatsReporting PrepareDummyData(MonatsReporting monatsReporting)
        {
            if (monatsReporting.KopfDaten == null)
            {
                monatsReporting.KopfDaten = new AuswertungsKopfDaten()
                {
                    AktuelleMonat = 1,
                    AktuelleMonatString = "Februar",
                    Art = "Bäckerei",
                    AuswertungPreviousYear = "2017",
                    AuswertungYear = "2018",
                    AuswertungYearAbweichen = "",
                    AuswertungsDatum = "01.01.2018 00:00:00",
                    DataVersion = "1.0",
                    Kanzlei = false,
                    KanzleiEMail = "info@kanzlei.example",
                    KanzleiFax = "123456789",
                    KanzleiInternet = "",
                    KanzleiName1 = "Muster Steuerberatungsgesellschaft mbH",
                    KanzleiName2 = "Wirtschaftspr&uuml;fungsgesellschaft",
                    KanzleiName3 = "",
                    KanzleiOrt = "Musterstadt",
                    KanzleiPLZ = "99999",
                    KanzleiStrasse = "Musterstraße 1",
                    KanzleiTel = "123456789",
                    KundeName1 = "Heiner Bäcker",
                    KundeName2 = "Ihr Bäcker in Testhausen",
                    KundeOrt = "Testhausen",
                    KundePLZ = "12345",
                    KundeStrasse = "Teststrasse 99",
                    ListWJ = null,
                    Titel = "BETRIEBSWIRTSCHAFTLICHES MONATSREPORTING 01.01.2018 00:00:00",
                    VorWJBis = "12.2017",
                    VorWJVon = "1.2017",
                    WJBis = "12.2018",
                    WJVon = "1.2018",
                    isDorrinex = true
                };
                // These top-level fields are overwritten only in the placeholder case, so real
                // report data keeps its own type, period and year.
                monatsReporting.Type = "Monatsreporting";
                monatsReporting.Periode = 12;
                monatsReporting.Jahr = 2017;
                monatsReporting.Bezeichnung = "BETRIEBSWIRTSCHAFTLICHES MONTASREPORTING";
                monatsReporting.Version = 2;
                monatsReporting.WithWwwBwa = true;
                monatsReporting.Vorbehaltstext = "";
            }
            return monatsReporting;
        }

        /// <summary>
        /// Finds the evaluation by exact UUID, then returns the first of its normal positions whose
        /// hash string equals positionsID. Returns null for a null configuration or no match. A
        /// null MonatsReportingData or Auswertungen throws.
        /// </summary>
        public static Auswertungsposition GetSelectedPosition(MRConfiguration mRConfiguration, string positionsID, string auswertungUUID)
        {
            if (mRConfiguration != null)
            {
                foreach (Auswertung auswertung in mRConfiguration.MonatsReportingData.Auswertungen)
                {
                    if (auswertung.UUID.Equals(auswertungUUID))
                    {
                        if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                        {
                            foreach (Auswertungsposition position in auswertung.Positionen)
                            {
                                if (position.GetHashCode().ToString().Equals(positionsID))
                                {
                                    return position;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetSelectedPosition, this ignores the evaluation UUID. It searches the
        /// Hochrechnung positions of every evaluation and returns the first whose hash string
        /// matches.
        /// </summary>
        public static AuswertungspositionHochrechnung GetSelectedPositionHochrechnung(MRConfiguration mRConfiguration, string positionsID)
        {
            if (mRConfiguration != null)
            {
                foreach (Auswertung auswertung in mRConfiguration.MonatsReportingData.Auswertungen)
                {
                    if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                    {
                        foreach (AuswertungspositionHochrechnung position in auswertung.PositionenHochrechnung)
                        {
                            if (position.GetHashCode().ToString().Equals(positionsID))
                            {
                                return position;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search by exact UUID. Returns the first match or null. A null list, or an element
        /// with a null UUID, throws.
        /// </summary>
        public static Auswertung GetAuswertungWithID(string id, List<Auswertung> auswertungen)
        {
            foreach (Auswertung a in auswertungen)
            {
                if (a.UUID.Equals(id))
                {
                    return a;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the "ZMISDATA" entry through ConfigValues into a builder with 1024 characters of
        /// capacity, passing 1024 as the limit, and returns whatever text the call left in the
        /// builder. CheckFolderExistReturnPath appends directly to this value.
        /// </summary>
        public static string GetDorrinexDestination()
        {
            StringBuilder sb = new StringBuilder(1024);
            ConfigValues.DestinationManagerGetValue("ZMISDATA", sb, 1024);
            return sb.ToString();
        }

        /// <summary>
        /// For Selection DropDown, define Profiles with names,
        /// isDefault Property and the IDs to deselect
        /// </summary>
        public static List<Profile> GetConfigurationsprofile(List<Auswertung> auswertungen, BilanzSchemaGesellschaftstyp typ, int nummer_des_Kontenrahmen, string variante, bool wwwBWA, bool einnahmeueberschuss)
        {
            // withEntnahme is true when variante contains the substring "mit" (case-sensitive).
            // Example: "mit Entnahmen" gives true, so the first profile added below becomes the
            // default, and "ohne Entnahmen" gives false.
            var withEntnahme = false;
            if (variante.Contains("mit"))
            {
                withEntnahme = !withEntnahme;
            }

            var tempProfiles = new List<Profile>();

            // Only einnahmeueberschuss changes the result. If it is true this branch always runs
            // and produces the EÜR pair. If it is false, this branch and the else branch both add
            // the same two Bilanz profiles, whatever the type or Kontenrahmen number.
            if (typ == BilanzSchemaGesellschaftstyp.Einzelunternehmen || nummer_des_Kontenrahmen == 80 || nummer_des_Kontenrahmen == 81 || nummer_des_Kontenrahmen == 580 || nummer_des_Kontenrahmen == 581 || nummer_des_Kontenrahmen == 585 || nummer_des_Kontenrahmen == 586 || einnahmeueberschuss)
            {
                if (!einnahmeueberschuss)
                {
                    string entnahmeID = GetEntnahmeID(auswertungen);
                    // Exactly one profile of each pair gets the default flag, withEntnahme or its
                    // negation. Both profiles carry the same evaluation id, which is "" when no
                    // matching evaluation exists.
                    tempProfiles.Add(new Profile("Bilanzversion mit Entnahmen", withEntnahme, true, entnahmeID));
                    tempProfiles.Add(new Profile("Bilanzversion ohne Entnahmen", !withEntnahme, false, entnahmeID));
                }
                else
                {
                    string erfolgrechnungID = GetErfolgrechnungID(auswertungen);
                    tempProfiles.Add(new Profile("EÜR mit Erfolgsrechnung", withEntnahme, true, erfolgrechnungID));
                    tempProfiles.Add(new Profile("EÜR klassisch", !withEntnahme, false, erfolgrechnungID));
                }
            }
            else
            {
                string entnahmeID = GetEntnahmeID(auswertungen);
                tempProfiles.Add(new Profile("Bilanzversion mit Entnahmen", withEntnahme, true, entnahmeID));
                tempProfiles.Add(new Profile("Bilanzversion ohne Entnahmen", !withEntnahme, false, entnahmeID));
            }

            return tempProfiles;
        }

        /// <summary>
        /// The outer loop runs over the fixed ID list, so when several of those UUIDs appear among
        /// the evaluations, the one later in the list wins. Example: if the first and third listed
        /// UUIDs are both present, the third is returned. If none match, the result is "".
        /// </summary>
        private static string GetEntnahmeID(List<Auswertung> auswertungen)
        {
            string id = "";
            foreach (string s in GetEntnahmenIDs())
            {
                foreach (Auswertung a in auswertungen)
                {
                    if (s.Equals(a.UUID))
                    {
                        id = a.UUID;
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// Follows the same rule as GetEntnahmeID over the two Erfolgsrechnung UUIDs: the later
        /// list entry wins, and no match gives "".
        /// </summary>
        private static string GetErfolgrechnungID(List<Auswertung> auswertungen)
        {
            string id = "";
            foreach (string s in GetErfolgsrechnungIDs())
            {
                foreach (Auswertung a in auswertungen)
                {
                    if (s.Equals(a.UUID))
                    {
                        id = a.UUID;
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// True when the id is in either fixed list (four Entnahmen and two Erfolgsrechnung UUIDs),
        /// using exact string comparison.
        /// </summary>
        public static bool IsEntnahmeOrErfolgsrechnung(string auswertungsID)
        {
            foreach (string s in GetEntnahmenIDs())
            {
                if (s.Equals(auswertungsID))
                {
                    return true;
                }
            }
            foreach (string s in GetErfolgsrechnungIDs())
            {
                if (s.Equals(auswertungsID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only if an evaluation has exactly this UUID and a non-empty PositionenHochrechnung
        /// list. A null auswertungsID throws on the first evaluation that has Hochrechnung
        /// positions.
        /// </summary>
        public static bool IsWWWBWA(MRConfiguration configuration, string auswertungsID)
        {
            foreach (Auswertung a in configuration.MonatsReportingData.Auswertungen)
            {
                if (a.PositionenHochrechnung != null && a.PositionenHochrechnung.Count > 0 && auswertungsID.Equals(a.UUID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns (UUID, variante contains "mit") for the matching group evaluation. With no match
        /// it returns the default pair (null, false). Among several matching evaluations, the last
        /// one in configuration order wins.
        /// </summary>
        public static KeyValuePair<string, bool> SetSelectedProfile(MRConfiguration configuration, string variante)
        {
            KeyValuePair<string, bool> selectedProfile = new KeyValuePair<string, bool>();
            int kontenrahmen = 0;
            var earlierEUR = false;
            // Kontenrahmen and the EÜR flag are read only when metadata exists and the number is
            // positive. Otherwise both stay at their defaults and every evaluation is checked
            // against the Entnahmen list.
            if (configuration.MonatsReportingData.KopfDaten.metadata != null && configuration.MonatsReportingData.KopfDaten.metadata.nummer_des_Kontenrahmen > 0)
            {
                kontenrahmen = configuration.MonatsReportingData.KopfDaten.metadata.nummer_des_Kontenrahmen;
                earlierEUR = configuration.MonatsReportingData.KopfDaten.metadata.einnahmeUeberschuss;
            }
            foreach (Auswertung a in configuration.MonatsReportingData.Auswertungen)
            {
                if (earlierEUR || kontenrahmen == 80 || kontenrahmen == 81 || kontenrahmen == 580 || kontenrahmen == 581 || kontenrahmen == 585 || kontenrahmen == 586)
                {
                    foreach (string s in GetErfolgsrechnungIDs())
                    {
                        if (s.Equals(a.UUID))
                        {
                            if (variante.Contains("mit"))
                            {
                                // The pair is assigned once per position, so an evaluation with an
                                // empty Positionen list never sets it, and a null list throws. The
                                // value is the same each time, so the number of positions does not
                                // matter beyond zero or more.
                                foreach (Auswertungsposition p in a.Positionen)
                                {
                                    selectedProfile = new KeyValuePair<string, bool>(s, true);
                                }
                            }
                            else
                            {
                                foreach (Auswertungsposition p in a.Positionen)
                                {
                                    selectedProfile = new KeyValuePair<string, bool>(s, false);
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (string s in GetEntnahmenIDs())
                    {
                        if (s.Equals(a.UUID))
                        {
                            if (variante.Contains("mit"))
                            {
                                foreach (Auswertungsposition p in a.Positionen)
                                {
                                    selectedProfile = new KeyValuePair<string, bool>(s, true);
                                }
                            }
                            else
                            {
                                foreach (Auswertungsposition p in a.Positionen)
                                {
                                    selectedProfile = new KeyValuePair<string, bool>(s, false);
                                }
                            }
                        }
                    }
                }
            }

            return selectedProfile;
        }

        /// <summary>
        /// kanzleiText (office text) and kanzleitext (client-specific text) differ only in letter
        /// case. The first comes from VorbehaltstextHelper when dorrinex is set, otherwise from
        /// akteKanzleiText, with "" if that is null. Line breaks are removed from both texts before
        /// they go into the dialog.
        /// </summary>
        public static string OpenVorbehaltDialog(Model.Metadata metadata, uint mandantenNummer, bool isKanzlei, bool dorrinex, bool vorbehaltstextIsSet, string akteKanzleiText)
        {
            string kanzleiText = "";
            if (dorrinex)
            {
                kanzleiText = VorbehaltstextHelper.GetKanzleiText();
            }
            else
            {
                if (akteKanzleiText != null)
                {
                    kanzleiText = akteKanzleiText;
                }
            }

            kanzleiText = kanzleiText.Replace(Environment.NewLine, "");
            string kanzleitext;
            // A non-null vorbehaltTextMandant takes precedence even when it is empty, in which
            // case the client text becomes "". vorbehaltTextString is used only when the Mandant
            // field is null.
            if (metadata.vorbehaltTextMandant == null)
            {
                if (metadata.vorbehaltTextString != null && metadata.vorbehaltTextString.Length > 0)
                {
                    kanzleitext = metadata.vorbehaltTextString;
                }
                else
                {
                    kanzleitext = "";
                }
            }
            else
            {
                if (metadata.vorbehaltTextMandant.Length > 0)
                {
                    kanzleitext = metadata.vorbehaltTextMandant;
                }
                else
                {
                    kanzleitext = "";
                }
            }
            kanzleitext = kanzleitext.Replace(Environment.NewLine, "");

            var dialog = new VorbehaltstextForm(kanzleiText, kanzleitext, dorrinex);

            dialog.ShowDialog();
            // The metadata is changed and saved only on OK with a non-null office text.
            // vorbehaltTextString becomes the client text when the dialog returns one that is not
            // empty, and the office text otherwise. The office text is also stored through
            // VorbehaltstextHelper.
            if (dialog.DialogResult == DialogResult.OK)
            {
                kanzleiText = dialog.GetKanzleiText();
                if (kanzleiText != null)
                {
                    metadata.vorbehaltTextString = kanzleiText;
                    metadata.vorbehaltTextKanzlei = kanzleiText;
                    metadata.vorbehaltTextMandant = "";
                    if (dialog.GetMandantText().Length > 0)
                    {
                        metadata.vorbehaltTextString = dialog.GetMandantText();
                        metadata.vorbehaltTextMandant = dialog.GetMandantText();
                    }
                    metadata.vorbehaltText = vorbehaltstextIsSet;
                    VorbehaltstextHelper.SetKanzleiText(kanzleiText);
                    SaveMetadata(metadata, mandantenNummer, isKanzlei, dorrinex);
                }
            }
            // Cancelling leaves the metadata as it was, so the existing vorbehaltTextString is
            // returned, which may be null. When the text is switched off the result is always "".
            if (vorbehaltstextIsSet)
            {
                return metadata.vorbehaltTextString;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Saves only when the stored flag differs from the requested one, so repeated calls with
        /// the same state cause no extra save. The returned text follows the same rule as
        /// OpenVorbehaltDialog.
        /// </summary>
        public static string HandleVorbehaltText(Model.Metadata metadata, uint mandantenNummer, bool isKanzlei, bool dorrinex, bool vorbehaltstextIsSet)
        {
            if (metadata.vorbehaltText != vorbehaltstextIsSet)
            {
                metadata.vorbehaltText = vorbehaltstextIsSet;
                SaveMetadata(metadata, mandantenNummer, isKanzlei, dorrinex);
            }
            if (vorbehaltstextIsSet)
            {
                return metadata.vorbehaltTextString;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Delegates persistence to MetadataSaverHelper with a fixed true flag and no library
        /// object.
        /// </summary>
        public static void SaveMetadata(Model.Metadata metadata, uint mandantenNummer, bool isKanzlei, bool dorrinex)
        {
            var handler = new MetadataSaverHelper();
            handler.SaveMetadata(mandantenNummer, isKanzlei, dorrinex, metadata, true, (IBOLibrary)null);
        }

        /// <summary>
        /// Sets Checked on every Hochrechnung position of the first Hochrechnung evaluation and
        /// returns the requested state. Returns false when no such evaluation exists. A null
        /// PositionenHochrechnung on that evaluation throws.
        /// </summary>
        public static bool SetCheckWWWBwa(MRConfiguration configuration, bool checkstate)
        {
            Auswertung auswertung = GetHochrechnungAuswertung(configuration);
            if (auswertung != null)
            {
                foreach (AuswertungspositionHochrechnung a in auswertung.PositionenHochrechnung)
                {
                    a.Checked = checkstate;
                }

                return checkstate;
            }
            return false;
        }

        /// <summary>
        /// Returns the first evaluation whose LayoutString is exactly "Hochrechnung", or null for a
        /// null configuration or no match. An evaluation with a null LayoutString before the match
        /// throws.
        /// </summary>
        public static Auswertung GetHochrechnungAuswertung(MRConfiguration configuration)
        {
            if (configuration != null)
            {
                foreach (Auswertung a in configuration.MonatsReportingData.Auswertungen)
                {
                    if (a.LayoutString.Equals("Hochrechnung"))
                    {
                        return a;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Starts as true and turns false only when the list is non-empty, a Hochrechnung
        /// evaluation exists, and some pair's key equals its UUID. Example: a pair (its UUID, any
        /// hash) gives false. A null list throws on Count.
        /// </summary>
        public static bool GetHochrechnungsAuswertungCheck(MRConfiguration configuration, List<KeyValuePair<string, string>> notSelectetedIds)
        {
            var checkstate = true;
            if (notSelectetedIds.Count > 0)
            {
                Auswertung auswertung = GetHochrechnungAuswertung(configuration);
                if (auswertung != null)
                {
                    foreach (var prop in notSelectetedIds)
                    {
                        if (auswertung.UUID.Equals(prop.Key))
                        {
                            checkstate = false;
                        }
                    }
                }
            }
            return checkstate;
        }

        /// <summary>
        /// Passes the checkbox state through only when the configuration has a Hochrechnung
        /// evaluation. Otherwise it returns false, whatever the input.
        /// </summary>
        public static bool CheckHochrechnungsAuswertungExist(MRConfiguration configuration, bool wwwBWACheckState)
        {
            Auswertung auswertung = GetHochrechnungAuswertung(configuration);
            if (auswertung != null)
            {
                return wwwBWACheckState;
            }
            return false;
        }

        /// <summary>
        /// Starts from "mit" and switches to "ohne" when a deselected key from either fixed group
        /// is also the UUID of an evaluation in this configuration. Only the first such key per
        /// group is tested. Example: a pair keyed by an Entnahmen UUID that exists in Auswertungen
        /// gives "ohne".
        /// </summary>
        public static string GetCheckState(MRConfiguration configuration, List<KeyValuePair<string, string>> notSelectetedIds)
        {
            string selectedProfileType = "mit";
            string withoutEntnahmenID = GetNotSelectedEntnahmeID(notSelectetedIds);
            if (withoutEntnahmenID != null)
            {
                if (configuration.MonatsReportingData.Auswertungen.Count > 0)
                {
                    foreach (var a in configuration.MonatsReportingData.Auswertungen)
                    {
                        if (withoutEntnahmenID.Equals(a.UUID))
                        {
                            selectedProfileType = "ohne";
                            break;
                        }
                    }
                }
            }
            string withoutErfolgrechnungID = GetNotSelectedErfolgrechnungID(notSelectetedIds);
            if (withoutErfolgrechnungID != null)
            {
                if (configuration.MonatsReportingData.Auswertungen.Count > 0)
                {
                    foreach (var a in configuration.MonatsReportingData.Auswertungen)
                    {
                        if (withoutErfolgrechnungID.Equals(a.UUID))
                        {
                            selectedProfileType = "ohne";
                            break;
                        }
                    }
                }
            }
            return selectedProfileType;
        }

        /// <summary>
        /// Walks the deselected pairs in order and returns the first key that is one of the
        /// Entnahmen UUIDs, or null if there is none. The pair values (hash strings) are ignored.
        /// </summary>
        private static string GetNotSelectedEntnahmeID(List<KeyValuePair<string, string>> notSelectedIDs)
        {
            foreach (KeyValuePair<string, string> selectedProfile in notSelectedIDs)
            {
                foreach (string s in GetEntnahmenIDs())
                {
                    if (s.Equals(selectedProfile.Key))
                    {
                        return s;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as GetNotSelectedEntnahmeID, but against the two Erfolgsrechnung UUIDs.
        /// </summary>
        private static string GetNotSelectedErfolgrechnungID(List<KeyValuePair<string, string>> notSelectedIDs)
        {
            foreach (KeyValuePair<string, string> selectedProfile in notSelectedIDs)
            {
                foreach (string s in GetErfolgsrechnungIDs())
                {
                    if (s.Equals(selectedProfile.Key))
                    {
                        return s;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Deep copy through XML. Only members that XmlSerializer writes, meaning public read/write
        /// fields and properties, reach the copy. Anything else takes the default value of a newly
        /// constructed object.
        /// </summary>
        public static MRConfiguration CopyConfiguration(MRConfiguration configuration)
        {
            return (MRConfiguration)DeserializeXMLObject<MRConfiguration>(SerializeObjectXML<MRConfiguration>(configuration));
        }

        /// <summary>
        /// Metadata is checked first, and any difference there returns true before evaluations are
        /// compared. KopfDaten and metadata must be non-null on both sides.
        /// </summary>
        public static bool ConfigurationHasChanged(MRConfiguration oldConfiguration, MRConfiguration newConfiguration)
        {
            if (CheckMetadataChanged(oldConfiguration.MonatsReportingData.KopfDaten.metadata, newConfiguration.MonatsReportingData.KopfDaten.metadata))
            {
                return true;
            }
            if (CheckAuswertungChanged(oldConfiguration.MonatsReportingData.Auswertungen, newConfiguration.MonatsReportingData.Auswertungen))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when variante, the vorbehaltText flag, wwwBWA and vorbehaltTextString
        /// all match, and two null texts count as equal. Example: a null text on one side and "" on
        /// the other counts as a change. A null old variante throws.
        /// </summary>
        private static bool CheckMetadataChanged(Model.Metadata oldMetadata, Model.Metadata newMetadata)
        {
            if (oldMetadata.variante.Equals(newMetadata.variante))
            {
                if (oldMetadata.vorbehaltText == newMetadata.vorbehaltText)
                {
                    if (oldMetadata.wwwBWA == newMetadata.wwwBWA)
                    {
                        if (oldMetadata.vorbehaltTextString != null && newMetadata.vorbehaltTextString != null)
                        {
                            if (!oldMetadata.vorbehaltTextString.Equals(newMetadata.vorbehaltTextString))
                            {
                                return true;
                            }
                            return false;
                        }
                        else if (oldMetadata.vorbehaltTextString == null && newMetadata.vorbehaltTextString == null)
                        {
                            { return false; }
                        }
                        else { return true; }
                    }
                    else { return true; }
                }
                else { return true; }
            }
            return true;
        }

        /// <summary>
        /// Only evaluations with equal UUIDs are compared with each other. Hochrechnung positions
        /// are compared only when both lists are non-null and non-empty, while normal position
        /// lists are passed on without a null check.
        /// </summary>
        private static bool CheckAuswertungChanged(List<Auswertung> oldAuswertungen, List<Auswertung> newAuswertungen)
        {
            foreach (Auswertung oldA in oldAuswertungen)
            {
                foreach (Auswertung newA in newAuswertungen)
                {
                    if (oldA.UUID.Equals(newA.UUID))
                    {
                        if (CheckPositionChanged(oldA.Positionen, newA.Positionen))
                        {
                            return true;
                        }
                        if (oldA.PositionenHochrechnung != null && newA.PositionenHochrechnung != null)
                        {
                            if (oldA.PositionenHochrechnung.Count > 0 && newA.PositionenHochrechnung.Count > 0)
                            {
                                if (CheckPositionChanged(oldA.PositionenHochrechnung, newA.PositionenHochrechnung))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Positions are paired by equal GetHashCode values. A pair counts as changed when Checked
        /// differs or CustomizeName differs; string != compares values, and null equals null.
        /// Positions without a partner on the other side are not considered.
        /// </summary>
        private static bool CheckPositionChanged(List<Auswertungsposition> oldAuswertungspositionen, List<Auswertungsposition> newAuswertungspositionen)
        {
            foreach (var oldAPos in oldAuswertungspositionen)
            {
                foreach (var newAPos in newAuswertungspositionen)
                {
                    if (oldAPos.GetHashCode() == newAPos.GetHashCode())
                    {
                        if (oldAPos.Checked != newAPos.Checked || oldAPos.CustomizeName != newAPos.CustomizeName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Overload for Hochrechnung positions with the same matching and comparison rules as the
        /// overload above.
        /// </summary>
        private static bool CheckPositionChanged(List<AuswertungspositionHochrechnung> oldAuswertungspositionen, List<AuswertungspositionHochrechnung> newAuswertungspositionen)
        {
            foreach (var oldAPos in oldAuswertungspositionen)
            {
                foreach (var newAPos in newAuswertungspositionen)
                {
                    if (oldAPos.GetHashCode() == newAPos.GetHashCode())
                    {
                        if (oldAPos.Checked != newAPos.Checked || oldAPos.CustomizeName != newAPos.CustomizeName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Every line becomes one Translation, including a header line such as the one
        /// WriteStringFromTranslations writes. A missing file gives an empty list. A line with
        /// fewer than five fields throws inside the loop, shows a message box and stops reading,
        /// and the translations parsed so far are returned.
        /// </summary>
        public static List<Translation> ReadCSVFile(string path)
        {
            List<Translation> translations = new List<Translation>();
            try
            {
                if (File.Exists(path))
                {
                    using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            Console.WriteLine(line);
                            translations.Add(GetTranlaltionFromCSV(line));
                        }
                    }
                }
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(string.Format("SecurityException: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(string.Format("Exception: {0}", ex.Message), "Error");
            }
            return translations;
        }

        /// <summary>
        /// Splits on ';' with no quoting, so a semicolon inside a value shifts all later fields.
        /// Fields 0 to 4 are required, and extra fields are ignored. The German term goes through a
        /// UTF-8 encode and decode, which leaves well-formed text unchanged.
        /// </summary>
        private static Translation GetTranlaltionFromCSV(string csvLine)
        {
            string[] param1Array = csvLine.Split(';');
            var translation = new Translation
            {
                Kennzahl = param1Array[0],
                Source = param1Array[1],
                Poeditor = param1Array[2]
            };

            translation.GermanTerm = ByteArrayToString(StringToByteArray(param1Array[3]));

            translation.EnglishTranslation = param1Array[4];
            return translation;
        }

        /// <summary>
        /// Applies saved settings to the given evaluations in place and returns the same list. For
        /// each line, the positions of the evaluation with UUID field 2 whose POID equals field 4
        /// get Checked and CustomizeName copied. A missing file leaves the list unchanged.
        /// </summary>
        public static List<Model.Auswertung> ReadSettingsCSVFile(string path, List<Model.Auswertung> ausgangAuswertungen)
        {
            try
            {
                if (File.Exists(path))
                {
                    using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            Console.WriteLine(line);
                            var auswertungUUid = GetAuswertungspositionFromCSV(line).Key;
                            var tempPosition = GetAuswertungspositionFromCSV(line).Value;

                            // A null UUID means parsing failed, and the line is skipped. An
                            // evaluation with a null Positionen list would throw here and end the
                            // whole import through the outer catch.
                            if (auswertungUUid != null)
                            {
                                foreach (var auswertung in ausgangAuswertungen)
                                {
                                    if (auswertung.UUID.Equals(auswertungUUid))
                                    {
                                        foreach (var pos in auswertung.Positionen)
                                        {
                                            if (pos.POID.Equals(tempPosition.POID))
                                            {
                                                pos.CustomizeName = tempPosition.CustomizeName;
                                                pos.Checked = tempPosition.Checked;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Security.SecurityException ex)
            {
                MessageBox.Show(string.Format("Sicherheitsfehler: {0}", ex.Message), "Error");
            }
            catch (Exception ex)
            {
                // Catch other exceptions.
                MessageBox.Show(string.Format("Fehler: {0}", ex.Message), "Error");
            }
            return ausgangAuswertungen;
        }

        /// <summary>
        /// Reads Checked from field 5 (true only for the exact text "True"), CustomizeName from
        /// field 7, POID from field 4 and the UUID from field 2. The UUID is assigned last, so a
        /// line with fewer than eight fields throws before it is set. Example: a six-field line
        /// shows the error and returns a null key, and the caller skips it.
        /// </summary>
        private static KeyValuePair<string, Auswertungsposition> GetAuswertungspositionFromCSV(string csvLine)
        {
            Auswertungsposition tempPosition = new Auswertungsposition();
            string auswertungsUUID = null;

            try
            {
                string[] param1Array = csvLine.Split(';');
                tempPosition.Checked = param1Array[5].Equals("True");
                tempPosition.CustomizeName = param1Array[7];
                tempPosition.POID = param1Array[4];
                auswertungsUUID = param1Array[2];
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Fehler: {0}", ex.Message), "Error");
            }

            return new KeyValuePair<string, Auswertungsposition>(auswertungsUUID, tempPosition);
        }

        /// <summary>
        /// Encodes with a new UTF8Encoding, which produces no byte-order mark in the returned
        /// bytes.
        /// </summary>
        private static byte[] StringToByteArray(string str)
        {
            return new UTF8Encoding().GetBytes(str);
        }

        private static string ByteArrayToString(byte[] arr)
        {
            return new UTF8Encoding().GetString(arr);
        }

        /// <summary>
        /// Writes the translations as English and German JSON files
        /// and as a CSV file into a chosen folder
        /// </summary>
        public static void ExtracTranslations(List<Translation> translations)
        {
            if (translations.Count > 0)
            {
                string jsonstringEN = "";
                jsonstringEN = jsonstringEN + "{" + Environment.NewLine;
                for (var i = 0; i < translations.Count; i++)
                {
                    jsonstringEN = jsonstringEN + string.Format("\"{0}\" : \"{1}\"", translations[i].Poeditor, translations[i].EnglishTranslation);
                    if (i == translations.Count - 1)
                    {
                        jsonstringEN += Environment.NewLine;
                    }
                    else
                    {
                        jsonstringEN = jsonstringEN + "," + Environment.NewLine;
                    }
                }

                jsonstringEN = jsonstringEN + "}" + Environment.NewLine;

                string jsonstringDE = "";
                jsonstringDE = jsonstringDE + "{" + Environment.NewLine;
                for (var i = 0; i < translations.Count; i++)
                {
                    jsonstringDE = jsonstringDE + "\"" + translations[i].Poeditor + "\" : \"" + translations[i].GermanTerm + "\"";
                    if (i == translations.Count - 1)
                    {
                        jsonstringDE += Environment.NewLine;
                    }
                    else
                    {
                        jsonstringDE = jsonstringDE + "," + Environment.NewLine;
                    }
                }
                jsonstringDE = jsonstringDE + "}" + Environment.NewLine;

                var openFolder = new FolderBrowserDialog();
                // If the folder dialog is cancelled, nothing is written. Otherwise the two JSON
                // files and PoeditMerge.csv are written into the chosen folder, replacing existing
                // files of the same name.
                if (openFolder.ShowDialog() == DialogResult.OK)
                {
                    string destPath = openFolder.SelectedPath;

                    WriteLineToFile(destPath + "\\en.json", jsonstringEN);
                    WriteLineToFile(destPath + "\\de.json", jsonstringDE);

                    WriteStringFromTranslations(translations, destPath + "\\PoeditMerge.csv");
                }
            }
        }

        /// <summary>
        /// The same file dialog opens twice: the first choice is read as the old translations and
        /// the second as the new ones. Cancelling either leaves that list empty. English texts then
        /// flow from old to new, gaps are filled by German term, and the result is deduplicated and
        /// exported.
        /// </summary>
        public static void MergeTranslation()
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "csv | *.csv";
            List<Translation> oldTranslations = new List<Translation>();
            List<Translation> newTranslations = new List<Translation>();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                oldTranslations = ReadCSVFile(dialog.FileName);
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                newTranslations = ReadCSVFile(dialog.FileName);
            }

            // English text is copied from old to new entries with the same Poeditor key. If
            // several old entries share that key, the last one wins, even if its English text is
            // empty.
            for (int i = 0; i < newTranslations.Count; i++)
            {
                foreach (var altTranslation in oldTranslations)
                {
                    if (newTranslations[i].Poeditor.Equals(altTranslation.Poeditor))
                    {
                        newTranslations[i].EnglishTranslation = altTranslation.EnglishTranslation;
                    }
                }
            }

            List<Translation> finalTranslations = new List<Translation>();
            for (int i = 0; i < newTranslations.Count; i++)
            {
                for (int n = 0; n < newTranslations.Count; n++)
                {
                    // Fills only entries whose English text is still empty, taking the first other
                    // new entry with the same German term and a non-empty translation. After that
                    // the entry is no longer empty, so later matches do not overwrite it. Example:
                    // new entries A (empty) and B (same German term, "Yes") make A "Yes".
                    if (newTranslations[i].GermanTerm.Equals(newTranslations[n].GermanTerm) && newTranslations[i].EnglishTranslation.Length < 1 && newTranslations[n].EnglishTranslation.Length > 0)
                    {
                        newTranslations[i].EnglishTranslation = newTranslations[n].EnglishTranslation;
                    }
                }
                // Old entries are a fallback only: they fill an entry that stayed empty after the
                // pass over the new entries, again by equal German term.
                foreach (var o in oldTranslations)
                {
                    if (newTranslations[i].GermanTerm.Equals(o.GermanTerm) && newTranslations[i].EnglishTranslation.Length < 1 && o.EnglishTranslation.Length > 0)
                    {
                        newTranslations[i].EnglishTranslation = o.EnglishTranslation;
                    }
                }
                finalTranslations.Add(newTranslations[i]);
            }

            ExtracTranslations(RemoveDuplicate(finalTranslations));
        }

        /// <summary>
        /// Keeps the first translation for each distinct Poeditor key. The output follows the
        /// HashSet's enumeration order, which .NET does not guarantee to match the input order.
        /// </summary>
        private static List<Translation> RemoveDuplicate(List<Translation> translations)
        {
            List<Translation> finList = new List<Translation>();
            HashSet<string> keyHash = new HashSet<string>();
            foreach (var translation in translations)
            {
                keyHash.Add(translation.Poeditor);
            }
            foreach (string key in keyHash)
            {
                foreach (Translation translation in translations)
                {
                    if (key.Equals(translation.Poeditor))
                    {
                        finList.Add(translation);
                        break;
                    }
                }
            }

            return finList;
        }

        /// <summary>
        /// Writes one header row and then six semicolon-separated fields per translation, the sixth
        /// being CustomizeTerm. Values are not quoted. The file is written through
        /// WriteStringToFile, so any old file is deleted and the new one starts with a UTF-8
        /// byte-order mark.
        /// </summary>
        private static void WriteStringFromTranslations(List<Translation> translations, string fileName)
        {
            string result = "";

            result = result + string.Format("Kennzahl;Quelle;Poeditor;German term;English tranlation;Indivuelle Beschriftung", new object[0]) + Environment.NewLine;
            foreach (Translation translation in translations)
            {
                result = result + string.Format("{0};{1};{2};{3};{4};{5}", new object[] { translation.Kennzahl, translation.Source, translation.Poeditor, translation.GermanTerm, translation.EnglishTranslation, translation.CustomizeTerm }) + Environment.NewLine;
            }
            ConfiguratorHelper.WriteStringToFile(fileName, result);
        }

        /// <summary>
        /// Returns the enumName of the operator's EnumToString attribute, or "" when the member has
        /// no such attribute.
        /// </summary>
        public static string GetSignString(Model.Constants.Operatoren sign)
        {
            string result = "";
            result = getValueFromEnum(sign);
            if (result == null)
            {
                return "";
            }
            return result;
        }

        /// <summary>
        /// Finds the enum field named by value.ToString() through reflection. A value that is not a
        /// single named member, such as an undefined number, has no such field, so GetField returns
        /// null and the next call throws. Returns null when the field has no EnumToString
        /// attribute.
        /// </summary>
        public static string getValueFromEnum(System.Enum value)
        {
            // Auslesen der EnumToString Attribute des Enum Values.
            Model.EnumToString[] attributes = (Model.EnumToString[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(Model.EnumToString), false);
            if (attributes.Length == 0)
            {
                return null;
            }
            // Zugriff auf das EnumToString Attribut (das erste und einzige).
            return attributes[0].enumName;
        }
    }
}
