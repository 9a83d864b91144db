using System.Linq;

namespace Dorrinex.Steuern.Types
{
	/// <summary>
	/// Die bundeseinheitliche 13-stellige Steuernummer (ELSTER-Format): vierstellige
	/// Finanzamtsnummer, eine 0, dann Bezirk, Unterscheidungsnummer und Prüfziffer (8 Stellen).
	/// </summary>
	public static class ElsterSteuernummer
	{
		/// <summary>
		/// Aus Finanzamtsnummer und Steuernummer im Format des Landes, z.B. "9181" und
		/// "181/815/08155", wird "9181081508155". Eine schon 13-stellige Nummer bleibt wie sie ist.
		/// </summary>
		public static string BuildElsterSteuernummer(string finanzamtsNr, string steuernummer)
		{
			var ziffern = new string((steuernummer ?? "").Where(char.IsDigit).ToArray());
			if (ziffern.Length == 13)
				return ziffern;
			if (ziffern.Length > 8)
				ziffern = ziffern.Substring(ziffern.Length - 8);
			return (finanzamtsNr ?? "").Trim().PadLeft(4, '0') + "0" + ziffern.PadLeft(8, '0');
		}
	}
}
