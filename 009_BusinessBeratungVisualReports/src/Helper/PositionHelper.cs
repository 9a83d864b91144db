/*
 * Helpers for assembling and presenting evaluation positions. They choose a colour code for a
 * deviation, filter detail entries to those present in a position list, attach a sub-position to a
 * parent position, merge two position lists and strip sign characters from labels. The filter and
 * attach helpers match positions by the pair of schema and position number, while the merge relies
 * on Auswertungsposition's own equality. AddPositionToUnterposition changes the list it receives
 * and returns it, while the filter and merge helpers build new lists.
 */
using Business.Beratung.VisualReports.Jahresabschlusspraesentation.Model;
using Business.Beratung.VisualReports.Model;
using static Business.Beratung.VisualReports.Model.Constants;
using System.Collections.Generic;
using System.Linq;

namespace Business.Beratung.VisualReports.Helper
{
    public static class PositionHelper
    {
        /// <summary>
        /// gibt die Farbe der Abweichungen zurück
        /// </summary>
        /// <param name="wert"></param>
        /// <param name="tendenz"></param>
        /// <returns></returns>
        public static int PositionRenderer(decimal? wert, Operatoren tendenz)
        {
            // Returns a colour code as an int. With tendency Plus, a rise is green and a fall red;
            // with Minus it is the reverse, so -5 under Minus gives green. Zero, null and any
            // other tendency give Standard.
            int result = (int)AbweichungFarbe.Standard;
            if (wert == null)
            {
                return (int)AbweichungFarbe.Standard;
            }
            if (tendenz == Operatoren.Plus)
            {
                if (wert > 0)
                {
                    result = (int)AbweichungFarbe.Gruen;
                }
                else if (wert < 0)
                {
                    result = (int)AbweichungFarbe.Rot;
                }
            }
            else if (tendenz == Operatoren.Minus)
            {
                if (wert > 0)
                {
                    result = (int)AbweichungFarbe.Rot;
                }
                else if (wert < 0)
                {
                    result = (int)AbweichungFarbe.Gruen;
                }
            }
            return result;
        }

        /// <summary>
        /// filtert die Liste details aus den übergebenen Auswertungspositionen
        /// </summary>
        /// <param name="sourceList"></param>
        /// <param name="detailsList"></param>
        /// <returns></returns>
        public static List<Details> GetAvailableFromSource(this List<Auswertungsposition> sourceList, List<Details> detailsList)
        {
            // Keeps each detail whose Schema and Positionsnummer both match some source position,
            // in the order of detailsList. The break adds a detail at most once however many
            // positions match, but duplicate entries in detailsList are all kept.
            List<Details> list = new List<Details>();
            for (int i = 0; i < detailsList.Count; i++)
            {
                foreach (Auswertungsposition item in sourceList)
                {
                    if (detailsList[i].Schema.Equals(item.Schema))
                    {
                        if (detailsList[i].Positionsnummer.Equals(item.PositionNr))
                        {
                            list.Add(detailsList[i]);
                            break;
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Fügt die Position einer Detailposition hinzu
        /// </summary>
        /// <param name="hauptPositionsSchema"></param>
        /// <param name="hauptPositionNummer"></param>
        /// <param name="listeAuswertungsposition"></param>
        /// <param name="auswertungsposition"></param>
        /// <returns></returns>
        public static List<Auswertungsposition> AddPositionToUnterposition(int hauptPositionsSchema, int hauptPositionNummer, List<Auswertungsposition> listeAuswertungsposition, Auswertungsposition auswertungsposition)
        {
            // Only the first parent whose Schema and PositionNr match receives the position, and
            // only top-level entries are searched. With no match, the list comes back unchanged.
            // The UnterPositionen list is created on first use.
            foreach (Auswertungsposition item in listeAuswertungsposition)
            {
                if (item.Schema.Equals(hauptPositionsSchema) && item.PositionNr.Equals(hauptPositionNummer))
                {
                    if (item.UnterPositionen != null)
                    {
                        item.UnterPositionen.Add(auswertungsposition);
                    }
                    else
                    {
                        List<Auswertungsposition> unterPositionen = new List<Auswertungsposition>();
                        unterPositionen.Add(auswertungsposition);
                        item.UnterPositionen = unterPositionen;
                    }
                    break;
                }
            }
            return listeAuswertungsposition;
        }
        
        /// <summary>
        /// Mergen von 2 Listen. 
        /// </summary>
        /// <param name="inList1"></param>
        /// <param name="inList2"></param>
        /// <returns>Merged List</returns>

        public static List<Auswertungsposition> MergePositions(List<Auswertungsposition> inList1, List<Auswertungsposition> inList2)
        {
            // The result is the distinct entries of inList1 in first-seen order, followed by the
            // entries of inList2 that are not in inList1; Except also drops repeats within
            // inList2. Both steps use Auswertungsposition's Equals and GetHashCode.
            List<Auswertungsposition> listAuswertungspositionOne = inList1.Distinct().ToList();
            List<Auswertungsposition> listAuswertungspositionSecond = inList2.Except(inList1).ToList();

            listAuswertungspositionOne.AddRange(listAuswertungspositionSecond);
            return listAuswertungspositionOne;
        }

        /// <summary>
        /// filtert die Schilder + und - aus den Namen raus
        /// </summary>
        /// <param name="name"></param>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static string GetStringWithoutSign(this string name, string sign)
        {
            // A null name yields an empty string. The given sign is removed only when name and
            // sign are both non-empty, while = and - are always removed, even inside words. For
            // example, "+ Umsatz =" with sign "+" gives " Umsatz " with its spaces kept, and
            // "Roh-Ertrag" gives "RohErtrag".
            string nameOhneSign = "";
            if (name != null)
            {
                nameOhneSign = name;
                if (name.Length > 0 && sign.Length > 0)
                {
                     nameOhneSign = name.Replace(sign, "").Replace("=", "");
                }
                nameOhneSign = nameOhneSign.Replace("=", "").Replace("-", "");
            }

            return nameOhneSign;
        }
    }
}
