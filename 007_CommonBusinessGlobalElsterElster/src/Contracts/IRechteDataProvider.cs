using Common.Business.Global.Elster.Common;
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;

namespace Common.Business.Global.Elster.ElsterVdb.Contracts
{
	/// <summary>
	/// Schnittstelle über DataStore (Elster für Steuerberater)
	/// </summary>
	public interface IRechteDataProvider : IDisposable
	{
		/// <summary>
		/// Gets the elster brm provider.
		/// </summary>
		/// <value>The elster brm provider.</value>
		IElsterBrmProvider ElsterBrmProvider { get; }

		/// <summary>
		/// Gibt eine Auflistung von Rechten anhand des Status zurück.
		/// </summary>
		/// <param name="variablen">Die Variablen für die Abfrage.</param>
		/// <returns>Die gesuchten Rechte.</returns>
		IEnumerable<IVollmacht> LoadBerechtigungen(Dictionary<string, string> variablen);

		/// <summary>
		/// Erstellt ein neues Recht.
		/// </summary>
		/// <returns>Das erstellte Recht.</returns>
		IVollmacht AddNewRecht();

		/// <summary>
		/// Löschen eines Rechtes.
		/// </summary>
		/// <param name="recht">Recht welches gelöscht werden soll.</param>
		/// <returns>Anzahl der bearbeitetetn Rechte.</returns>
		/// <exception cref="ArgumentNullException"></exception>
		int DeleteRecht(IVollmacht recht);

		/// <summary>
		/// Speichern eines Rechtes.
		/// </summary>
		/// <param name="recht">Recht welches gepeichert werden soll.</param>
		/// <returns>Anzahl der bearbeitetetn Rechte.</returns>
		int SaveRecht(IVollmacht recht);

		/// <summary>
		/// Erstellt ein ENTITY von Recht und speichert es.
		/// </summary>
		/// <param name="personenListe">Liste von Personen für die neue Rechte erstellt werden.</param>
		/// <param name="ignoreList">Liste von Ausnahmen, enthält eine Liste von Steuerzeichen.</param>
		/// <param name="isKanzlei">Kanzleibenutzung</param>
		/// <returns>Das erstellt Recht wird zurückgegeben.</returns>
		IList<IVollmacht> AddNewRechte(IEnumerable<PersonDataViewModel> personenListe, IEnumerable<IVollmacht> ignoreList, bool isKanzlei);

		/// <summary>
		/// Anhand eine Rechtes wird die Liste von SteuernummerFinanzamt ausgegeben
		/// </summary>
		/// <param name="recht">Das Recht</param>
		/// <returns>Liste mit <see cref="SteuernummerFinanzamt"/></returns>
		/// <exception cref="ArgumentNullException"></exception>
		IEnumerable<SteuernummerFinanzamt> GetSteuernummerFinanzamtListe(IVollmacht recht);

		/// <summary>
		/// Lädt/Berechnet die Systemmeldungen für die Steuernummer des vorhanden Rechtes
		/// </summary>
		/// <returns>Eine Liste von Meldungen.</returns>
		IList<string> GetSystemMessages();

		/// <summary>
		/// Selects the cert.
		/// </summary>
		/// <param name="userName">Name of the user.</param>
		/// <param name="scope">The scope.</param>
		/// <returns>IList&lt;CertInfo&gt;.</returns>
		IList<CertInfo> SelectCert(string userName, CertScope scope);

		/// <summary>
		/// Get Mandant.
		/// </summary>
		/// <param name="mandantNr">MandantNr.</param>
		/// <param name="steuerId">SteuerId.</param>
		/// <param name="isKanzlei">IsKanzlei.</param>
		/// <returns>IMandant.</returns>
		IMandant GetMandantByNr(uint mandantNr, string steuerId, bool isKanzlei);

		/// <summary>
		/// Get Mandant.
		/// </summary>
		/// <param name="steuerId">SteuerId.</param>
		/// <param name="isKanzlei">IsKanzlei.</param>
		/// <returns>IMandant.</returns>
		IMandant GetMandantBySteuerId(string steuerId, bool isKanzlei);

		/// <summary>
		/// Get Mandant.
		/// </summary>
		/// <param name="bescheidSteuernummer">Bescheid-Steuernummer.</param>
		/// <param name="isKanzlei">IsKanzlei.</param>
		/// <returns>IMandant.</returns>
		IMandant GetMandantBySteuerNummer(string bescheidSteuernummer, bool isKanzlei);

		/// <summary>
		/// Get DIVA-Data for Status.
		/// </summary>
		/// <param name="certInfo">ZertifikatInfo</param>
		/// <param name="fehlerList">FehlerListe</param>
		/// <param name="notifyAction">Action for notify.</param>
		/// <returns>IList an DivaBescheid.</returns>
		IList<DivaBescheid> GetDivaDaten(CertInfo certInfo, IList<string> fehlerList, Action<string> notifyAction);
	}
}
