/*
 * Stands in for the rights data provider behind IRechteDataProvider without any data source. Every
 * listed operation throws NotImplementedException, so the only usable things are construction and
 * reading the two properties. Code that is handed this type must not call any of its methods,
 * including Dispose, which means wrapping it in a using block throws when the block ends.
 */
using Common.Business.Global.Elster.Common;
using Common.Business.Global.Elster.ElsterVdb.Contracts;
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;

namespace Common.Business.Global.Elster.ElsterVdb.Mock
{
    /// <summary>
    /// Holds no state of its own; the two properties are get-only auto-properties that nothing
    /// assigns, so both always read as null.
    /// </summary>
    public class RechteDataProviderTest : IRechteDataProvider
    {
        #region Public Constructors

        /// <summary>
        /// Does nothing; construction is the one step of this type that never throws.
        /// </summary>
        public RechteDataProviderTest()
        {
        }

        #endregion Public Constructors

        #region Implementation of IRechteDataProvider

        /// <summary>
        /// Throws on every call whatever variablen holds, so a caller never receives a list, not
        /// even an empty one.
        /// </summary>
        public IList<IVollmacht> LoadRechteListe(Dictionary<string, string> variablen)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Never assigned; any member access through the null it returns raises
        /// NullReferenceException.
        /// </summary>
        public IElsterBrmProvider ElsterBrmProvider { get; }

        /// <summary>
        /// Reads as null for the same reason as ElsterBrmProvider.
        /// </summary>
        public IVollmachtContainer VollmachtContainer { get; }

        public IEnumerable<IVollmacht> LoadBerechtigungen(Dictionary<string, string> variablen)
        {
            throw new NotImplementedException();
        }

        public IVollmacht AddNewRecht()
        {
            throw new NotImplementedException();
        }

        public int DeleteRecht(IVollmacht recht)
        {
            throw new NotImplementedException();
        }

        public int SaveRecht(IVollmacht vastRecht)
        {
            throw new NotImplementedException();
        }

        public IList<IVollmacht> AddNewRechte(IEnumerable<PersonDataViewModel> personenListe, IEnumerable<IVollmacht> ignoreList, bool isKanzlei)
        {
            throw new NotImplementedException();
        }

        public IList<IVollmacht> AddNewVastRechte(IEnumerable<PersonDataViewModel> mandantNrListe, IEnumerable<IVollmacht> ignoreList)
        {
            throw new NotImplementedException();
        }

        public IList<string> GetSystemMessages()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Like the other lookups, throws before examining mandantNr, steuerId or isKanzlei, so no
        /// Mandant is ever returned.
        /// </summary>
        public IMandant GetMandantByNr(uint mandantNr, string steuerId, bool isKanzlei)
        {
            throw new NotImplementedException();
        }

        public IMandant GetMandantBySteuerId(string steuerId, bool isKanzlei)
        {
            throw new NotImplementedException();
        }

        public IMandant GetMandantBySteuerNummer(string bescheidSteuernummer, bool isKanzlei)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws without touching fehlerList or invoking notifyAction, so callers see neither
        /// error entries nor notifications.
        /// </summary>
        public IList<DivaBescheid> GetDivaDaten(CertInfo certInfo, IList<string> fehlerList, Action<string> notifyAction)
        {
            throw new NotImplementedException();
        }

        public int UpdateRecht(IVollmacht recht)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The VMoVmv and Abrufvollmacht operations throw instead of returning false, so fehlerList
        /// stays unchanged and a caller's false branch is never reached through this type.
        /// </summary>
        public bool VMoVmvStBAnlage(IEnumerable<IVollmacht> rechte, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public bool VMoVmvStBUpdate(IVollmacht recht, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public bool VMoVmvFreischaltung(IEnumerable<IVollmacht> recht, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public bool VMoVmvFreischaltung(IVollmacht recht, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public bool AbrufvollmachtAnlage(List<IVollmacht> rechte, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public bool AbrufvollmachtUpdate(IVollmacht rechte, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public bool StorniereRecht(IEnumerable<IVollmacht> rechte, IList<string> fehlerList)
        {
            throw new NotImplementedException();
        }

        public string GetStatusRechteListe()
        {
            throw new NotImplementedException();
        }

        public IEnumerable<SteuernummerFinanzamt> GetSteuernummerFinanzamtListe(IVollmacht recht)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws as well, so disposal through IDisposable, whether explicit or by a using block,
        /// fails with NotImplementedException.
        /// </summary>
        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public IList<CertInfo> SelectCert(string userName, CertScope scope)
        {
            throw new NotImplementedException();
        }

        #endregion Implementation of IRechteDataProvider
    }
}
