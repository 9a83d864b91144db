/*
 * Gives serialized access to a business-object library for authorization records (IVollmacht),
 * client lookups, certificate selection and retrieval of notices through a lazily built provider.
 * Almost every operation follows one pattern: connect to the library, take the static lock, get or
 * re-get the context held in _Context, do the work, then call UnLock in a finally block. Client
 * lists and per-client data are cached in instance fields and reused by the lookup methods. The
 * provider is created on first use; its factory calls GetDatenlieferant, which itself connects and
 * takes the same lock. Dispose re-gets and disposes the context, and disposes the provider only if
 * it was created.
 */
using Dorrinex.ModelSystem.Contracts;
using Dorrinex.ModelSystem.Contracts.Elster;
using Common.Business.Global.Elster.ElsterVdb.Contracts;
using Common.Business.Global.Elster.Common;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Dorrinex.Framework.Base;
using Dorrinex.Configuration;

namespace Common.Business.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Holds a library context and possibly a provider across calls, so callers should dispose
    /// instances when finished with them.
    /// </summary>
    public class RechteDataProvider : IRechteDataProvider, IDisposable
    {
        /// <summary>
        /// Static, so operations on different instances are serialized against each other, while
        /// each instance keeps its own _Context. Monitor locks are reentrant, so a thread that
        /// already holds the lock can take it again.
        /// </summary>
        private static object _lockObject = new object();

        /// <summary>
        /// Null until the first operation calls Lock. Later operations pass the held value to
        /// ReLock and store what it returns. A null result means no lock was obtained, and the
        /// operation then skips its work.
        /// </summary>
        private IContext _Context = null;
        /// <summary>
        /// Lazy defers the provider's constructor, which calls GetDatenlieferant and therefore
        /// connects to the library, until ElsterBrmProvider or GetDivaDaten first reads Value.
        /// </summary>
        private Lazy<ElsterBrmProvider> _ElsterBrmProvider = null;
        /// <summary>
        /// Detected once here and used for every connection this instance makes, except in Dispose,
        /// which detects it again.
        /// </summary>
        private WeldeVia.Definitions.ResourceConnection.ConnectionType _ConnectionType;
        /// <summary>
        /// Filled by GetAllMandanten on the first call with isKanzlei false, and never reset in
        /// this class. Clients added later are not seen by this instance.
        /// </summary>
        private IMandanten _MandantenCache;
        /// <summary>
        /// Same as _MandantenCache, but for the set loaded with isKanzlei true.
        /// </summary>
        private IMandanten _KanzleienCache;
        /// <summary>
        /// Keyed by MandantId. LookupSteuerId and GetMandantBySteuerNummer add entries, and nothing
        /// in this class removes them. Each client's data interface is therefore fetched once per
        /// instance.
        /// </summary>
        private Dictionary<int, IMandantenDaten> _Mandantendaten = new Dictionary<int, IMandantenDaten>();

        public RechteDataProvider()
        {
            // Done eagerly so every later method can connect without detecting the type again.
            _ConnectionType = ResourceConnection.DetectConnectionType();

            _ElsterBrmProvider = new Lazy<ElsterBrmProvider>(() =>
            {
                // Runs on the thread that first reads Value. The data-supplier string and the log
                // folder are fixed at that moment for the provider's lifetime.
                return new ElsterBrmProvider(GetDatenlieferant(), GetElsterLog());
            });
        }

        /// <summary>
        /// Releases the context only if an operation ever obtained one. It must be re-acquired with
        /// ReLock on a fresh connection before it can be disposed.
        /// </summary>
        public void Dispose()
        {
            if (_Context != null)
            {
                using (IBOLibrary boLibrary = ResourceConnection.ConnectToLibrary(ResourceConnection.DetectConnectionType(), "", ""))
                {
                    _Context = boLibrary.ReLock(_Context);
                    _Context.Dispose();
                }
            }

            // Checking IsValueCreated avoids running the factory, which would connect to the
            // library and build a provider only to dispose it.
            if (_ElsterBrmProvider.IsValueCreated)
                _ElsterBrmProvider.Value.Dispose();
        }

        /// <summary>
        /// The first read creates the provider, which includes a library round trip in
        /// GetDatenlieferant.
        /// </summary>
        public IElsterBrmProvider ElsterBrmProvider
        {
            get { return _ElsterBrmProvider.Value; }
        }


        /// <summary>
        /// Returns null if no context could be obtained. Otherwise the container's result for the
        /// given variables is returned. Here the connection is opened before the lock is taken.
        /// </summary>
        public IEnumerable<IVollmacht> LoadBerechtigungen(Dictionary<string, string> variablen)
        {
            Static.Trace.TraceInformation("Start {0}", MethodBase.GetCurrentMethod());
            IList<IVollmacht> result = null;
            using (IBOLibrary boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
            {
                lock (_lockObject)
                {
                    // Get the context on first use, otherwise re-get the one already held; the
                    // value ReLock returns replaces the field.
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            using (IVollmachtContainer rechte = boLibrary.GetGlobalDataFactory().GetRechtContainer())
                            {
                                // The container is initialized with the current library before it
                                // is queried.
                                rechte.Initialize(boLibrary);
                                result = rechte.GetRechte(variablen);
                            }
                        }
                        finally
                        {
                            // Runs even when loading throws, so the library lock is released. The
                            // context object is kept in _Context for the next ReLock.
                            boLibrary.UnLock();
                        }
                    }
                }
            }
            Static.Trace.TraceInformation("Ende {0}", MethodBase.GetCurrentMethod().ToString());
            return result;
        }

        /// <summary>
        /// Creates one empty record through a temporary container and returns it, or null when no
        /// context is available. The container is disposed before the method returns.
        /// </summary>
        public IVollmacht AddNewRecht()
        {
            IVollmacht result = null;

            // Unlike LoadBerechtigungen, this method takes the lock before it connects.
            lock (_lockObject)
            {
                using (IBOLibrary boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            using (IVollmachtContainer rechte = boLibrary.GetGlobalDataFactory().GetRechtContainer())
                            {
                                result = rechte.AddNewRecht();
                            }
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds new authorization records for each listed person's client: one each for the
        /// taxpayer and the spouse, and one for the company where it applies. A candidate that
        /// fails validation gets a line in the library's system messages instead of a record. Those
        /// lines can be read later through GetSystemMessages. Returns an empty list, never null,
        /// when no context is available.
        /// </summary>
        public IList<IVollmacht> AddNewRechte(IEnumerable<PersonDataViewModel> personenListe, IEnumerable<IVollmacht> ignoreList, bool isKanzlei)
        {
            var result = new List<IVollmacht>();

            lock (_lockObject)
            {
                using (IBOLibrary boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    // This return happens before the try block, so UnLock is skipped here because
                    // no lock was obtained. The using still disposes the connection.
                    if (_Context == null)
                        return result;

                    try
                    {
                        // Validation messages collected here go into the library's message store
                        // rather than into the return value.
                        var systemMessages = boLibrary.GetSystemMessages();
                        // Set whenever a taxpayer person is read, and kept across loop iterations.
                        // It supplies the spouse's surname in messages when the spouse record has
                        // none.
                        var name = string.Empty;

                        // One container holds all records created in this call.
                        using (var newRechte = boLibrary.GetGlobalDataFactory().GetRechtContainer())
                        {
                            foreach (var person in personenListe)
                            {
                                // The client number is cast to uint. isKanzlei chooses which
                                // client set the number refers to.
                                using (var mandant = boLibrary.GetMandant((uint)person.MandantNr, isKanzlei))
                                {
                                            var mandantenDaten = mandant.GetMandantenInterface();

                                            // Non-office clients may yield a taxpayer, a spouse
                                            // and a company record. The office branch below yields
                                            // only a company record through GetNewAntragFirma.
                                            if (mandantenDaten.MandantTyp != MandantenType.Kanzlei)
                                            {
                                                // This using has no braces, so it covers only the if
                                                // statement that follows.
                                                using (var stpflKontakt = mandantenDaten.GetKontaktInterface(KontaktType.Steuerpflichtiger))

                                                    if (stpflKontakt != null && stpflKontakt.IsPerson)
                                                    {
                                                        using (var stpflPerson = stpflKontakt.PersonDaten)
                                                        {
                                                            name = stpflPerson.Name;

                                                            // If the caller supplied a tax id, only a person
                                                            // with exactly that id qualifies. An empty or null
                                                            // id accepts any taxpayer.
                                                            if (string.IsNullOrEmpty(person.SteuerIdentnummer) || stpflPerson.SteuerIdentnummer == person.SteuerIdentnummer)
                                                            {
                                                                // Persons whose tax id already appears in ignoreList
                                                                // are skipped without a message.
                                                                if (ignoreList == null || !ignoreList.Any(x => x.SteuerId == stpflPerson.SteuerIdentnummer))
                                                                {
                                                                    // Checks run in order: tax id, then birth date, then
                                                                    // tax office. Only the first failure is reported.
                                                                    // For example, a person with a tax id, a birth year
                                                                    // of 1899 and no tax office gets only the birth-date
                                                                    // message.
                                                                    if (stpflPerson.SteuerIdentnummer.Length == 0)
                                                                    {
                                                                        systemMessages.AddLine("Der Steuerpflichtige " + stpflPerson.Name + ", " + stpflPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat keine Steueridentnummer und kann nicht hinzugefügt werden.");
                                                                    }
                                                                    else if (stpflPerson.Geburtstag == null || stpflPerson.Geburtstag.Value.Year < 1900)
                                                                    {
                                                                        systemMessages.AddLine("Der Steuerpflichtige " + stpflPerson.Name + ", " + stpflPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat kein Geburtsdatum und kann nicht hinzugefügt werden.");
                                                                    }
                                                                    else if (mandantenDaten.SteuernummerFinanzamtListe.Count == 0)
                                                                    {
                                                                        systemMessages.AddLine("Der Steuerpflichtige " + stpflPerson.Name + ", " + stpflPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                                                                    }
                                                                    else
                                                                    {
                                                                        // The record is created inside the shared container
                                                                        // first and then filled in field by field.
                                                                        var vollmacht = newRechte.AddNewRecht();
                                                                        vollmacht.SteuerId = stpflPerson.SteuerIdentnummer;
                                                                        vollmacht.MandantNr = (uint)person.MandantNr;
                                                                        vollmacht.IsKanzlei = isKanzlei;
                                                                        vollmacht.MandantenType = MandantenType.Steuerpflichtiger;
                                                                        vollmacht.VdbVersion = VDBVersion.Version101;

                                                                        vollmacht.Titel = stpflPerson.Titel;
                                                                        // A title is put in front of the surname. For
                                                                        // example, Titel "Dr." and Name "Muster" give "Dr.
                                                                        // Muster"; an empty title leaves the name unchanged.
                                                                        vollmacht.Name = !string.IsNullOrEmpty(stpflPerson.Titel) ? stpflPerson.Titel + " " + stpflPerson.Name : stpflPerson.Name;
                                                                        vollmacht.Vorname = stpflPerson.Vorname;
                                                                        if (stpflPerson.Geburtstag != null)
                                                                            vollmacht.Geburtstag = stpflPerson.Geburtstag.Value;
                                                                        if (vollmacht.MandantenType == MandantenType.Kanzlei)
                                                                            vollmacht.Ordnungsbegriff = vollmacht.MandantNr.ToString() + " " + vollmacht.MandantNr.ToString();
                                                                        else
                                                                            vollmacht.Ordnungsbegriff = vollmacht.MandantNr.ToString() + " " + vollmacht.Name + ", " + vollmacht.Vorname;

                                                                        if (mandantenDaten.SteuernummerFinanzamtListe.Count == 0)
                                                                        {
                                                                            systemMessages.AddLine("Der Steuerpflichtige " + stpflPerson.Name + ", " + stpflPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                                                                        }
                                                                        else
                                                                        {
                                                                            result.Add(vollmacht);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                // This using also has no braces and covers only the
                                                // if statement that follows. The spouse is checked
                                                // after the taxpayer, so one client can yield two
                                                // person records.
                                                using (var ehefrauKontakt = mandantenDaten.GetKontaktInterface(KontaktType.Ehegatte))

                                                    if (ehefrauKontakt != null && ehefrauKontakt.IsPerson)
                                                    {

                                                        using (var ehefrauPerson = ehefrauKontakt.PersonDaten)
                                                        {
                                                            // Finanzämter aus Ehemann und Ehefrau vereinen, sonst wird der Ehemann ignoriert
                                                            var hatSteuernummerFinanzamt = mandantenDaten.SteuernummerFinanzamtListe.Any();

                                                            // When the client has no tax office entries, the
                                                            // spouse contact's own list is used, so a spouse
                                                            // with their own tax number can still qualify.
                                                            if (!hatSteuernummerFinanzamt)
                                                            {
                                                                if (ehefrauKontakt.SteuernummerFinanzamtListe != null)
                                                                    hatSteuernummerFinanzamt = ehefrauKontakt.SteuernummerFinanzamtListe.Any();
                                                            }

                                                            // Besides the tax-id filter and the ignore list, a
                                                            // spouse with a blank first name is skipped without
                                                            // any message.
                                                            if ((string.IsNullOrEmpty(person.SteuerIdentnummer) || ehefrauPerson.SteuerIdentnummer == person.SteuerIdentnummer)
                                                                && (ignoreList == null || !ignoreList.Any(x => x.SteuerId == ehefrauPerson.SteuerIdentnummer))
                                                                && !string.IsNullOrWhiteSpace(ehefrauPerson.Vorname))
                                                            {
                                                                if (ehefrauPerson.SteuerIdentnummer.Length == 0)
                                                                {
                                                                    // The surname falls back to the taxpayer name kept
                                                                    // in name when the spouse record has none.
                                                                    systemMessages.AddLine("Der Ehegatte " + (string.IsNullOrEmpty(ehefrauPerson.Name) ? name : ehefrauPerson.Name) + ", " + ehefrauPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat keine Steueridentnummer und kann nicht hinzugefügt werden.");
                                                                }
                                                                else if (ehefrauPerson.Geburtstag == null || ehefrauPerson.Geburtstag.Value.Year < 1900)
                                                                {
                                                                    systemMessages.AddLine("Der Ehegatte " + (string.IsNullOrEmpty(ehefrauPerson.Name) ? name : ehefrauPerson.Name) + ", " + ehefrauPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat kein Geburtdatum und kann nicht hinzugefügt werden.");
                                                                }
                                                                else if (!hatSteuernummerFinanzamt)
                                                                {
                                                                    // Unlike the two messages above, this one does not
                                                                    // fall back to the taxpayer name when the spouse's
                                                                    // surname is empty.
                                                                    systemMessages.AddLine("Der Ehegatte " + ehefrauPerson.Name + ", " + ehefrauPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                                                                }
                                                                else
                                                                {
                                                                    var vollmacht = newRechte.AddNewRecht();
                                                                    vollmacht.SteuerId = ehefrauPerson.SteuerIdentnummer;
                                                                    vollmacht.MandantNr = (uint)person.MandantNr;
                                                                    vollmacht.IsKanzlei = isKanzlei;
                                                                    vollmacht.MandantenType = MandantenType.Steuerpflichtiger;
                                                                    vollmacht.VdbVersion = VDBVersion.Version101;

                                                                    vollmacht.Titel = ehefrauPerson.Titel;
                                                                    vollmacht.Name = !string.IsNullOrEmpty(ehefrauPerson.Titel) ? ehefrauPerson.Titel + " " + ehefrauPerson.Name : ehefrauPerson.Name;
                                                                    vollmacht.Vorname = ehefrauPerson.Vorname;
                                                                    if (ehefrauPerson.Geburtstag != null)
                                                                        vollmacht.Geburtstag = ehefrauPerson.Geburtstag.Value;

                                                                    // Built the same way as the taxpayer's: number, then
                                                                    // titled surname, comma, first name.
                                                                    vollmacht.Ordnungsbegriff = vollmacht.MandantNr.ToString() + " " + vollmacht.Name + ", " + vollmacht.Vorname;

                                                                    // The client's tax office entries are combined with
                                                                    // the spouse contact's. The record is returned only
                                                                    // if the combined list is not empty.
                                                                    var finanzamtList = mandantenDaten.SteuernummerFinanzamtListe;
                                                                    if (ehefrauKontakt.SteuernummerFinanzamtListe != null)
                                                                        finanzamtList.AddRange(ehefrauKontakt.SteuernummerFinanzamtListe);

                                                                    if (finanzamtList.Count() == 0)
                                                                    {
                                                                        systemMessages.AddLine("Der Ehegatte " + ehefrauPerson.Name + ", " + ehefrauPerson.Vorname + " der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                                                                    }
                                                                    else
                                                                    {
                                                                        result.Add(vollmacht);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }


                                                // A company record is considered only for ZmE
                                                // clients whose legal form is none of the nine forms
                                                // excluded here.
                                                if (mandantenDaten.MandantTyp == MandantenType.ZmE &&
                                                    mandantenDaten.Rechtsform != Rechtsform.EU &&
                                                    mandantenDaten.Rechtsform != Rechtsform.Einzelunternehmen &&
                                                    mandantenDaten.Rechtsform != Rechtsform.FreiberuflicheTätigkeit &&
                                                    mandantenDaten.Rechtsform != Rechtsform.FreiberuflicheTätigkeitIPG &&
                                                    mandantenDaten.Rechtsform != Rechtsform.Vermietung &&
                                                    mandantenDaten.Rechtsform != Rechtsform.Gelegenheitsveranlagung &&
                                                    mandantenDaten.Rechtsform != Rechtsform.Land_Forstwirte &&
                                                    mandantenDaten.Rechtsform != Rechtsform.Land_ForstWirtschaftGesellschaft &&
                                                    mandantenDaten.Rechtsform != Rechtsform.Land_ForstwirtBrutto)
                                                {
                                                    using (var firmaKontakt = mandantenDaten.GetKontaktInterface(KontaktType.Unternehmen))
                                                    {
                                                        if (firmaKontakt != null && firmaKontakt.IsFirma)
                                                        {
                                                            using (var firmenDaten = firmaKontakt.FirmenDaten)
                                                            {
                                                                // continue moves to the next person and disposes
                                                                // firmenDaten, firmaKontakt and mandant on the way
                                                                // out. The company step is the last one per person,
                                                                // so nothing else for this person is skipped.
                                                                if (ignoreList != null && ignoreList.Any(x => x.Firmenname == firmenDaten.Bezeichnung))
                                                                    continue;

                                                                // A missing tax office is reported before an unknown
                                                                // legal form, so only one of the two messages
                                                                // appears.
                                                                if (mandantenDaten.SteuernummerFinanzamtListe.Count == 0)
                                                                {
                                                                    systemMessages.AddLine("Das Unternehmen " + firmenDaten.Bezeichnung + " mit der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                                                                    continue;
                                                                }
                                                                else if (mandantenDaten.Rechtsform == Rechtsform.Unbekannt)
                                                                {
                                                                    systemMessages.AddLine("Das Unternehmen " + firmenDaten.Bezeichnung + " mit der Mandantennummer " + person.MandantNr.ToString() + " hat keine Rechtsform und kann nicht hinzugefügt werden.");
                                                                    continue;
                                                                }


                                                                // Company records carry no tax id. Ignore lists
                                                                // match them by Firmenname.
                                                                var vollmacht = newRechte.AddNewRecht();
                                                                vollmacht.MandantNr = (uint)person.MandantNr;
                                                                vollmacht.IsKanzlei = isKanzlei;
                                                                vollmacht.MandantenType = MandantenType.Unternehmen;
                                                                vollmacht.VdbVersion = VDBVersion.Version101;
                                                                vollmacht.Firmenname = firmenDaten.Bezeichnung;

                                                                if (mandantenDaten.SteuernummerFinanzamtListe.Count == 0)
                                                                {
                                                                    systemMessages.AddLine("Das Unternehmen " + firmenDaten.Bezeichnung + " mit der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                                                                    continue;
                                                                }

                                                                result.Add(vollmacht);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else //Kanzlei
                                            {
                                                using (var firmaKontakt = mandantenDaten.GetKontaktInterface(KontaktType.Unternehmen))
                                                {
                                                    if (firmaKontakt != null && firmaKontakt.IsFirma)
                                                    {
                                                        // Returns null when the company is in ignoreList or
                                                        // has no tax office. In that case nothing is added.
                                                        IVollmacht vollmacht = GetNewAntragFirma(ignoreList, isKanzlei, firmaKontakt, mandantenDaten, systemMessages, person, newRechte);
                                                        if (vollmacht != null)
                                                        {
                                                            result.Add(vollmacht);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                            }

                        }
                    }
                    finally
                    {
                        // Releases the library lock after all persons are processed, even if one
                        // of them threw.
                        boLibrary.UnLock();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The record builds its own list while the context is held. Returns null when no context
        /// could be obtained.
        /// </summary>
        public IEnumerable<SteuernummerFinanzamt> GetSteuernummerFinanzamtListe(IVollmacht recht)
        {
            Static.Trace.TraceInformation("Start {0}", MethodBase.GetCurrentMethod());
            List<SteuernummerFinanzamt> result = null;
            using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
            {
                lock (_lockObject)
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            result = recht.SteuernummerFinanzamtListe();
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }
            Static.Trace.TraceInformation("Ende {0}", MethodBase.GetCurrentMethod().ToString());
            return result;
        }

        /// <summary>
        /// Called from AddNewRechte while that method holds the lock and the context, and adds the
        /// new record to the caller's container. Returns null when the company is ignored by name
        /// or has no tax office entries; the latter also writes a message.
        /// </summary>
        private IVollmacht GetNewAntragFirma(IEnumerable<IVollmacht> ignoreList, bool isKanzlei, IKontakt firma, IMandantenDaten mandantenDaten,
            ISystemMessages systemMessages, PersonDataViewModel person, IVollmachtContainer vollmachtContainer)
        {
            IVollmacht vollmacht = null;

            using (var firmenDaten = firma.FirmenDaten)
            {
                if (ignoreList != null && ignoreList.Any(x => x.Firmenname == firmenDaten.Bezeichnung))
                    return null;

                if (mandantenDaten.SteuernummerFinanzamtListe.Count == 0)
                {
                    systemMessages.AddLine("Das Unternehmen " + firmenDaten.Bezeichnung + " mit der Mandantennummer " + person.MandantNr.ToString() + " hat kein Finanzamt und Steuernummer und kann nicht hinzugefügt werden.");
                    return null;
                }

                vollmacht = vollmachtContainer.AddNewRecht();
                vollmacht.MandantNr = (uint)person.MandantNr;
                vollmacht.IsKanzlei = isKanzlei;
                vollmacht.MandantenType = MandantenType.Unternehmen;
                vollmacht.VdbVersion = VDBVersion.Version101;

                // Firmenname and Name are set here only for ADOConnect connections. For other
                // connection types this method does not set them.
                if (_ConnectionType == ResourceConnection.ConnectionType.ADOConnect)
                {
                    vollmacht.Firmenname = firmenDaten.Bezeichnung;
                    vollmacht.Name = firmenDaten.Bezeichnung;
                }
            }

            return vollmacht;

        }

        /// <summary>
        /// Stores the record under the static lock only. No connection or context is taken, and the
        /// result of Store is returned unchanged.
        /// </summary>
        public int SaveRecht(IVollmacht recht)
        {
            int result = -1;
            lock (_lockObject)
            {
                result = recht.Store();
            }
            Static.Trace.TraceInformation("Ende {0}", MethodBase.GetCurrentMethod().ToString());
            return result;
        }

        /// <summary>
        /// Deletes the record and returns the result of Delete. Only a result of 0 leads to the
        /// record being disposed, under a re-acquired context. Any other result leaves the record
        /// undisposed.
        /// </summary>
        public int DeleteRecht(IVollmacht recht)
        {
            int result = -1;
            lock (_lockObject)
            {
                result = recht.Delete();

                if (result == 0)
                {
                    using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                    {
                        if (_Context == null)
                            _Context = boLibrary.Lock();
                        else
                            _Context = boLibrary.ReLock(_Context);

                        if (_Context != null)
                        {
                            try
                            {
                                recht.Dispose();
                            }
                            finally
                            {
                                boLibrary.UnLock();
                            }
                        }
                    }
                }
            }
            Static.Trace.TraceInformation("Ende {0}", MethodBase.GetCurrentMethod().ToString());
            return result;
        }

        /// <summary>
        /// Returns the messages gathered in the library's message store, for example those written
        /// by AddNewRechte. Returns null when no context is available or the library has no message
        /// store.
        /// </summary>
        public IList<string> GetSystemMessages()
        {
            IList<string> result = null;
            lock (_lockObject)
            {
                using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            var systemMessages = boLibrary.GetSystemMessages();
                            if (systemMessages != null)
                            {
                                result = systemMessages.GetMessageList();
                            }
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }
            Static.Trace.TraceInformation("Ende {0}", MethodBase.GetCurrentMethod());
            return result;
        }

        /// <summary>
        /// Asks for certificate data with the parameter ElsterVdb set to "1". A certificate is kept
        /// if its Scope contains every flag in scope, and it is unprotected (BBSSchutz 0), owned by
        /// userName, or the current user is an admin. For example, with scope 3, a certificate
        /// scope of 7 passes (7 &amp; 3 = 3) and a scope of 1 fails (1 &amp; 3 = 1).
        /// </summary>
        public IList<CertInfo> SelectCert(string userName, CertScope scope)
        {
            IEnumerable<CertInfo> result = null;
            lock (_lockObject)
            {
                using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            var parameter = new Dictionary<string, string>();
                            parameter.Add("ElsterVdb", "1");

                            // Where is deferred, so the filter runs only when ToList is called
                            // below. That happens after UnLock and outside the lock.
                            result = boLibrary.GetGlobalDataFactory().GetCertInfos(parameter).Where
                                (c => (c.Scope & scope) == scope && (c.BBSSchutz == 0 || c.Owner == userName || ApplicationFactory.Application.IsUserAdmin));
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }
            return result.ToList();
        }

        /// <summary>
        /// Finds the client with this number in the cached list for the isKanzlei set. The client
        /// is returned only if steuerId also matches its taxpayer or spouse; otherwise the result
        /// is null. A return inside try still runs the finally block, so UnLock always happens.
        /// </summary>
        public IMandant GetMandantByNr(uint mandantNr, string steuerId, bool isKanzlei)
        {
            lock (_lockObject)
            {
                using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            var mandanten = GetAllMandanten(isKanzlei, boLibrary);

                            IMandant mandant = null;

                            // The first client with a matching number is taken. A tax-id mismatch
                            // does not lead to a search for another client with the same number.
                            foreach (IMandant item in mandanten)
                            {
                                if (item.MandantNr == mandantNr)
                                {
                                    mandant = item;
                                    break;
                                }
                            }

                            if (mandant != null && LookupSteuerId(mandant, steuerId))
                            {
                                return mandant;
                            }
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Compares steuerId with the tax id of the taxpayer and then of the spouse, using ordinal
        /// string equality; either match returns true. The client's data interface is cached in
        /// _Mandantendaten on first use. Callers in this class call it while holding the lock and
        /// context.
        /// </summary>
        public bool LookupSteuerId(IMandant mandant, string steuerId)
        {
            if (!_Mandantendaten.ContainsKey(mandant.MandantId))
            {
                _Mandantendaten.Add(mandant.MandantId, mandant.GetMandantenInterface());
            }
            var mandantenDaten = _Mandantendaten[mandant.MandantId];

            using (var stpflKontakt = mandantenDaten.GetKontaktInterface(KontaktType.Steuerpflichtiger))
            {
                if (stpflKontakt != null && stpflKontakt.IsPerson)
                {
                    using (var stpflPerson = stpflKontakt.PersonDaten)
                    {
                        if (steuerId == stpflPerson.SteuerIdentnummer)
                        {
                            return true;
                        }
                    }
                }
            }

            // Reached when the taxpayer is missing, is not a person, or has a different tax id.
            using (var ehefrauKontakt = mandantenDaten.GetKontaktInterface(KontaktType.Ehegatte))
            {
                if (ehefrauKontakt != null && ehefrauKontakt.IsPerson)
                {
                    using (var ehefrauPerson = ehefrauKontakt.PersonDaten)
                    {
                        if (steuerId == ehefrauPerson.SteuerIdentnummer)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Keeps one cache per isKanzlei value. The first call loads from the given library, and
        /// later calls return the cached collection whatever library is passed in.
        /// </summary>
        IMandanten GetAllMandanten(bool isKanzlei, IBOLibrary boLibrary)
        {
            IMandanten mandanten;
            if (isKanzlei)
            {
                if (_KanzleienCache == null)
                {
                    _KanzleienCache = boLibrary.GetMandanten(isKanzlei);
                }
                mandanten = _KanzleienCache;
            }
            else
            {
                if (_MandantenCache == null)
                {
                    _MandantenCache = boLibrary.GetMandanten(isKanzlei);
                }
                mandanten = _MandantenCache;
            }
            return mandanten;
        }

        /// <summary>
        /// Scans the cached client list in its iteration order and returns the first client whose
        /// taxpayer or spouse has this tax id, or null if none does. As a side effect, the data of
        /// every client it checks is cached.
        /// </summary>
        public IMandant GetMandantBySteuerId(string steuerId, bool isKanzlei)
        {
            lock (_lockObject)
            {
                using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            var mandanten = GetAllMandanten(isKanzlei, boLibrary);

                            foreach (IMandant mandant in mandanten)
                            {
                                if (LookupSteuerId(mandant, steuerId))
                                {
                                    return mandant;
                                }
                            }
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first client that has an entry in its tax office list with exactly this tax
        /// number, or null. Each client's data is cached before its list is read.
        /// </summary>
        public IMandant GetMandantBySteuerNummer(string bescheidSteuernummer, bool isKanzlei)
        {
            lock (_lockObject)
            {
                using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            var mandanten = GetAllMandanten(isKanzlei, boLibrary);

                            foreach (IMandant mandant in mandanten)
                            {
                                if (!_Mandantendaten.ContainsKey(mandant.MandantId))
                                {
                                    _Mandantendaten.Add(mandant.MandantId, mandant.GetMandantenInterface());
                                }
                                foreach (var steuernummer in _Mandantendaten[mandant.MandantId].SteuernummerFinanzamtListe)
                                {
                                    if (steuernummer.Steuernummer == bescheidSteuernummer)
                                    {
                                        return mandant;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the data-supplier text from the main office's name and address. For example,
        /// "Kanzlei X", 12345, "Stadt", "Weg", "1" give "Kanzlei X 12345 Stadt, Weg 1". A null
        /// address leaves only the name followed by the separators. Returns an empty string when no
        /// context or no main office is available.
        /// </summary>
        private string GetDatenlieferant()
        {
            var result = "";

            using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
            {
                lock (_lockObject)
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            using (var kanzlei = boLibrary.GetHauptkanzlei())
                            {
                                if (kanzlei != null)

                                {
                                    var adresse = kanzlei.GetAdresse();
                                    // The null-conditional operators turn missing address parts
                                    // into empty strings in the concatenation, so no exception is
                                    // thrown for a null address.
                                    result = kanzlei.KanzleiName + " " + adresse?.Plz + " " + adresse?.Ort + ", " + adresse?.Strasse + " " + adresse?.Hausnummer;
                                }
                            }
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a folder named DORRINEX under the current user's roaming application data
        /// folder. The folder is not created here.
        /// </summary>
        private string GetElsterLog()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DORRINEX");
        }

        /// <summary>
        /// Fetches notices through the provider without holding the lock, and returns null if the
        /// fetch reports failure or gives no list. Under the context, the notices go to the handler
        /// and then a receipt is sent for them. If no context can be obtained, the fetched list is
        /// still returned, but unprocessed and unconfirmed.
        /// </summary>
        public IList<DivaBescheid> GetDivaDaten(CertInfo certInfo, IList<string> fehlerList, Action<string> notifyAction)
        {
            // notifyAction is called directly with status texts, so it must not be null.
            notifyAction("Rufe Bescheide ab...");

            // Reading Value here may create the provider, which runs GetDatenlieferant and takes
            // the lock before this method does.
            var divaBescheide = _ElsterBrmProvider.Value.GetDivaDaten(certInfo, fehlerList);

            if (divaBescheide.Item1 == false || divaBescheide.Item2 == null)
                return null;

            using (var boLibrary = ResourceConnection.ConnectToLibrary(_ConnectionType, "", ""))
            {
                lock (_lockObject)
                {
                    if (_Context == null)
                        _Context = boLibrary.Lock();
                    else
                        _Context = boLibrary.ReLock(_Context);

                    if (_Context != null)
                    {
                        try
                        {
                            IList<DivaBescheid> bescheide = divaBescheide.Item2;

                            using (var divaHandler = boLibrary.GetGlobalDataFactory().GetDivaHandler())
                            {
                                // When the factory provides no handler, processing is skipped but
                                // the receipt below is still sent.
                                if (divaHandler != null)
                                {
                                    notifyAction("Verarbeite Bescheide...");
                                    divaHandler.BescheideVerarbeiten(bescheide);
                                }
                            }

                            notifyAction("Sende Empfangsbestätigung...");
                            // Sent only after processing has finished. If BescheideVerarbeiten
                            // throws, no receipt is sent and the finally block still unlocks.
                            _ElsterBrmProvider.Value.SetDivaEmpfangsbestaetigung(certInfo, fehlerList, bescheide);
                        }
                        finally
                        {
                            boLibrary.UnLock();
                        }
                    }

                    // Returned whether or not a context was obtained, because this line lies
                    // outside the context check.
                    return divaBescheide.Item2;

                }
            }
        }
    }
}
