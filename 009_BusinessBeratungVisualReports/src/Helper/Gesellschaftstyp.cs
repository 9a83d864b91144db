/*
 * Maps a legal-form value (Rechtsform) to the company type of the balance-sheet schema
 * (BilanzSchemaGesellschaftstyp) through a single switch. Only five schema types occur as results:
 * Generisch, Personengesellschaften, Kapitalgesellschaften, Sonstige and OeffentlicheUnternehmen.
 * The mapping is set case by case and does not follow matching names, so it must be read from the
 * switch rather than inferred.
 */
using WeldeVia.Definitions.Fibu;

using WeldeVia.Definitions.Enums;

namespace Business.Beratung.VisualReports.Helper
{
	public static class Gesellschaftstyp
	{
		/// <summary>
		/// Pure function of its argument: nothing is read from or written to shared state, so it
		/// can be called at any time and in any order.
		/// </summary>
		public static BilanzSchemaGesellschaftstyp GetGesellschaftsTyp(Rechtsform rechtsform)
		{
			BilanzSchemaGesellschaftstyp result;
			switch (rechtsform)
			{
				// Kanton and Keine map to Generisch, the same result as the default branch.
				case Rechtsform.Kanton: result = BilanzSchemaGesellschaftstyp.Generisch; break;
				case Rechtsform.Personengesellschaften: result = BilanzSchemaGesellschaftstyp.Personengesellschaften; break;
				case Rechtsform.Einzelunternehmen: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.Kollektivgesellschaft: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.EinfacheGesellschaft: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.StaatlicheAnstalt: result = BilanzSchemaGesellschaftstyp.Sonstige; break;
				case Rechtsform.Anstalt: result = BilanzSchemaGesellschaftstyp.Sonstige; break;
				// The Aktiengesellschaft variants from here through AktienGesellschaftSonstiges
				// all map to OeffentlicheUnternehmen.
				case Rechtsform.AktiengesellschaftEinzelunternehmung: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AktiengesellschaftStaat: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AktiengesellschaftRegionalverband: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AktiengesellschaftMehrereAktionaere: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AktiengesellschaftDerenOffentlielicherHand: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AktiengesellschaftBundAktionaer: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AktienGesellschaftSonstiges: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.Kommanditgesellschaft: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.Partnerschaft: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.BesondereHaftung: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.Genossenschaft: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.Gemeinschaft: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.Genossenschaften: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.MitGesellschaftsstellung: result = BilanzSchemaGesellschaftstyp.Personengesellschaften; break;
				case Rechtsform.OeffentlicheRechtlicheAnstalt: result = BilanzSchemaGesellschaftstyp.Personengesellschaften; break;
				case Rechtsform.Kolonat: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.Gemeinden: result = BilanzSchemaGesellschaftstyp.Sonstige; break;
				case Rechtsform.RechtlichSelbstaendig: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.Gesellschaft: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.Verein: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				// Equal names do not imply equal results: Rechtsform.Kapitalgesellschaften maps to
				// Kapitalgesellschaften, but Rechtsform.OeffentlicheUnternehmen maps to Sonstige.
				case Rechtsform.Kapitalgesellschaften: result = BilanzSchemaGesellschaftstyp.Kapitalgesellschaften; break;
				case Rechtsform.EingetrageneGenossenschaft: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.OeffentlicheUnternehmen: result = BilanzSchemaGesellschaftstyp.Sonstige; break;
				case Rechtsform.Keine: result = BilanzSchemaGesellschaftstyp.Generisch; break;
				case Rechtsform.Partnerschaftsgesellschaft: result = BilanzSchemaGesellschaftstyp.Personengesellschaften; break;
				case Rechtsform.Stiftung: result = BilanzSchemaGesellschaftstyp.Sonstige; break;
				case Rechtsform.Eigenbetrieb: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.Zweckverband: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.AnstaltDesOeffentlichenRechts: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.KoerperschaftDesOeffentlichenRechts: result = BilanzSchemaGesellschaftstyp.OeffentlicheUnternehmen; break;
				case Rechtsform.GesellschaftBuergerlichenRechts: result = BilanzSchemaGesellschaftstyp.Personengesellschaften; break;
				// Catches every Rechtsform value not listed above, including integers cast to the
				// enum that match no defined member. The method therefore never throws and returns
				// Generisch for them.
				default: result = BilanzSchemaGesellschaftstyp.Generisch; break;
			}
			return result;
		}
	}
}
