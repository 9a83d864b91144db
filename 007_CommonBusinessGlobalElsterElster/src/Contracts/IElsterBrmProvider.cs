using WeldeVia.Definitions;
using System.Collections.Generic;

namespace Common.Business.Global.Elster.ElsterVdb.Contracts
{
	/// <summary>
	/// Schnittstelle, Service-Verhalten
	/// </summary>
	public interface IElsterBrmProvider : System.IDisposable
	{
		/// <summary>
		/// Datenabholberechtigungsverfahren – Anlage (VMoVMvStB10) für Steuerberater
		/// </summary>
		/// <param name="rechte">Rechte aus der Anwendung</param>
		/// <param name="fehlerList">Fehlerliste</param>
		/// <param name="certInfo">Zertifikat für elster</param>
		/// <returns>Ergebnis</returns>
		bool VMoVmvStBAnlage(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo);

		/// <summary>
		/// Datenabholberechtigungsverfahren – Update (VMoVMvStB10) für Steuerberater
		/// </summary>
		/// <param name="rechte">Rechte aus der Anwendung</param>
		/// <param name="fehlerList">Fehlerliste</param>
		/// <param name="certInfo">Zertifikat für elster</param>
		/// <returns>Ergebnis</returns>
		bool VMoVmvStBUpdate(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo);

		/// <summary>
		/// Datenabholberechtigungsverfahren – Freischaltung (VMoVMvStB10) für Steuerberater
		/// </summary>
		/// <param name="rechte">Rechte aus der Anwendung</param>
		/// <param name="fehlerList">Fehlerliste</param>
		/// <param name="certInfo">Zertifikat für elster</param>
		/// <returns>Ergebnis</returns>
		bool VMoVmvFreischaltung(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo);

		/// <summary>
		/// Datenabholberechtigungsverfahren – Anlage (VMoAbrufvoll1) für Steuerberater
		/// </summary>
		/// <param name="rechte">Rechte aus der Anwendung</param>
		/// <param name="fehlerList">Fehlerliste</param>
		/// <param name="certInfo">Zertifikat für elster</param>
		/// <returns>Ergebnis</returns>
		bool AbrufvollmachtAnlage(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo);

		/// <summary>
		/// Datenabholberechtigungsverfahren – Update (VMoAbrufvoll1) für Steuerberater
		/// </summary>
		/// <param name="rechte">Rechte aus der Anwendung</param>
		/// <param name="fehlerList">Fehlerliste</param>
		/// <param name="certInfo">Zertifikat für elster</param>
		/// <returns>Ergebnis</returns>
		bool AbrufvollmachtUpdate(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo);

		/// <summary>
		/// Storniere Das Recht
		/// </summary>
		/// <param name="rechte">Rechte aus der ApplikationsDatenbank</param>
		/// <param name="fehlerList">Liste der Fehler</param>
		/// <param name="certInfo">Zertifikat</param>
		/// <returns>Liefert wahr wenn keine Fehler sonst false.</returns>
		bool StorniereRecht(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo);

		/// <summary>
		/// GetVMErgebnisListeVNSicht
		/// </summary>
		/// <param name="certInfo">Zertifikat für Elster</param>
		/// <param name="fehlerList">Liste der Fehler</param>
		/// <returns>gibt die Bestätigung von ELSTER für die Anfrage zurück.</returns>
		string GetVMErgebnisListeVNSicht(CertInfo certInfo, IList<string> fehlerList);

		/// <summary>
		/// Tries to determine the PIN support type by checking card type
		/// </summary>
		/// <param name="certInfo">Zertifikat für Elster</param>
		/// <returns>PIN support type</returns>
		int GetCertInfoPinSupport(CertInfo certInfo);

		/// <summary>
		/// Anbieter der Metodik in VerfahrensSicht in VerfahrensElemente
		/// Es besteht aus Steuernummer Finanzamt 4-Stellig plus 9-Stellige Steuernummer
		/// </summary>
		/// <param name="elsterSteuernummer">Bescheid-Steuernummer</param>
		/// <returns>Zusammengesetzte Bescheid-Steuernummer</returns>
		string MakeBescheidStNr(string elsterSteuernummer);
	}
}
