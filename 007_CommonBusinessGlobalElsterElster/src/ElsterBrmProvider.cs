/*
 * Sends authorization records and data-pickup requests through the EricMt wrapper. Every public
 * method first writes Verfahren, Datenart and DatenartVersion into the shared header object _thd.
 * It then calls a helper that opens a certificate handle from CertInfo's keystore path, builds
 * encryption parameters, wraps the generated XML in a transfer header with CreateTH and sends it
 * with BearbeiteVorgang. Because BearbeiteVorgang and GetTestkenner read _thd at send time, a
 * second call started on the same instance before the first ends would change the header the first
 * one sends. Failures are appended as text to the caller's fehlerList instead of being thrown, and
 * the bool or tuple result reports success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dorrinex.Business.Global.EricMtApiWrapper;
using Dorrinex.Configuration;
using Dorrinex.ModelSystem.Contracts.Elster;
using Common.Business.Global.Elster.ElsterVdb.Contracts;
using WeldeVia.Definitions;
using NutzdatenCType_Datenabholung = Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19.NutzdatenCType_Datenabholung;
using static Common.Business.Global.Elster.Common.Extensions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Holds no EricMt between calls. Each operation creates its own wrapper in a using block and
    /// disposes it before returning, so the only state kept across calls is _thd and the supplier
    /// name.
    /// </summary>
    internal class ElsterBrmProvider : IElsterBrmProvider, IDisposable
    {
        /// <summary>
        /// The raw supplier name as passed in. It is used inside payload XML
        /// (DatenabholungAbholung, DatenabholungBestaetigung), while _thd carries the copy
        /// formatted by ElsterValue.
        /// </summary>
        private readonly string _DatenLieferant;
        /// <summary>
        /// The shared transfer header. Vorgang and HerstellerId are fixed in the constructor, and
        /// the Verfahren, Datenart and DatenartVersion fields are overwritten by each operation.
        /// Testmerker is set by some methods, but the send helpers compute the test flag themselves
        /// through GetTestkenner.
        /// </summary>
        private TransferHeaderData _thd;

        public ElsterBrmProvider(string datenLieferant, string logDir)
        {
            _DatenLieferant = datenLieferant;
            // The log directory is passed to the static EricInstanceManager.Instance at
            // construction, before this object sends anything.
            EricInstanceManager.Instance.SetLogDir(logDir);
            // DatenLieferant is stored after passing through ElsterFormatHelper.ElsterValue with
            // 256. The unformatted value stays in _DatenLieferant.
            _thd = new TransferHeaderData
            {
                DatenLieferant = ElsterFormatHelper.ElsterValue(datenLieferant, 256),
                HerstellerId = "00000",
                Vorgang = "send-Auth"
            };
        }

        /// <summary>
        /// Sends one create request per record. Each record whose send succeeds is set to Beantragt
        /// and stored. The version string is built by appending a suffix, giving
        /// "VMoVMVStBAnlage_10" here.
        /// </summary>
        public bool VMoVmvStBAnlage(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "VMoVMVStBAnlage";
            _thd.DatenartVersion = _thd.Datenart + "_10";
            // IntPtr.Zero is passed as the transfer handle, so no per-call buffer is handed to the
            // send. The same applies to every method that uses VollmachtBearbeiten.
            return VollmachtBearbeiten(rechte, recht => new VollmachtDatensatzAnlage(recht).XmlAsString, fehlerList,
                certInfo, IntPtr.Zero, recht => UpdateStatus(recht, AntragsStatus.Beantragt));
        }

        /// <summary>
        /// Update requests leave each record's status untouched, because the callback is a no-op.
        /// </summary>
        public bool VMoVmvStBUpdate(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "VMoVMVStBUpdate";
            _thd.DatenartVersion = _thd.Datenart + "_10";
            return VollmachtBearbeiten(rechte, recht => new VollmachtDatensatzUpdate(recht).XmlAsString, fehlerList,
                certInfo, IntPtr.Zero, _ => { });
        }

        /// <summary>
        /// A successful unlock request marks the record AktivGueltig and stores it. This one uses
        /// version suffix "_1" instead of "_10".
        /// </summary>
        public bool VMoVmvFreischaltung(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "VMoVMVFreischaltung";
            _thd.DatenartVersion = _thd.Datenart + "_1";
            return VollmachtBearbeiten(rechte, recht => new VollmachtDatensatzFreischaltung(recht).XmlAsString,
                fehlerList, certInfo, IntPtr.Zero, recht => UpdateStatus(recht, AntragsStatus.AktivGueltig));
        }

        /// <summary>
        /// Works like VMoVmvStBAnlage with the Abrufvollmacht payload and suffix "_1". Each success
        /// marks the record Beantragt.
        /// </summary>
        public bool AbrufvollmachtAnlage(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "AbrufvollmachtAnlage";
            _thd.DatenartVersion = _thd.Datenart + "_1";
            return VollmachtBearbeiten(rechte, recht => new AbrufvollmachtAnlage(recht).XmlAsString, fehlerList,
                certInfo, IntPtr.Zero, recht => UpdateStatus(recht, AntragsStatus.Beantragt));
        }

        /// <summary>
        /// Sends the Abrufvollmacht update payload with suffix "_1". Record status is not changed.
        /// </summary>
        public bool AbrufvollmachtUpdate(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "AbrufvollmachtUpdate";
            _thd.DatenartVersion = _thd.Datenart + "_1";
            return VollmachtBearbeiten(rechte, recht => new AbrufvollmachtUpdate(recht).XmlAsString, fehlerList, certInfo,
                IntPtr.Zero, _ => { });
        }

        public bool StorniereRecht(IEnumerable<IVollmacht> rechte, IList<string> fehlerList, CertInfo certInfo)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "SpezRechtStorno";
            _thd.DatenartVersion = _thd.Datenart + "_4";
            // A revoked record moves to Storniert.
            return VollmachtBearbeiten(rechte, recht => new VollmachtDatensatzStorno(recht).XmlAsString, fehlerList,
                certInfo, IntPtr.Zero, recht => UpdateStatus(recht, AntragsStatus.Storniert));
        }

        /// <summary>
        /// Fetches assessments in two round trips on one certificate handle. A query
        /// (DatenabholungAnfrage) lists the IDs that are ready, then an Abholung request built from
        /// that answer retrieves them, and each attachment is decoded with the same token and PIN.
        /// The result is (true, list) on success, (true, null) with a message in fehlerList when
        /// nothing is pending, and (false, null) on any failure.
        /// </summary>
        internal Tuple<bool, IList<DivaBescheid>> GetDivaDaten(CertInfo certInfo, IList<string> fehlerList)
        {
            byte[] anhangInhaltBin = null;

            _thd.Verfahren = "ElsterDatenabholung";
            _thd.Datenart = "ElsterDIVADaten";
            _thd.DatenartVersion = _thd.Datenart + "_19";
            // Testmerker is filled here, but BearbeiteVorgang calls GetTestkenner again with the
            // same Datenart, so both values match.
            _thd.Testmerker = GetTestkenner(_thd.Datenart);

            var hToken = 0u;
            // A zeroed 4-byte unmanaged block is used as the transfer handle for both sends of
            // this method, instead of IntPtr.Zero.
            var hPuffer = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(hPuffer, 0);

            using (var eric = new EricMt())
            {
                // The try/finally closes the certificate handle on every return inside the nested
                // switches, including the early returns for an empty list and for decode errors.
                try
                {
                    //Userschnittstelle --> Alle 
                    var error = eric.GetHandleToCertificate(out hToken, out _, certInfo.PathToKeystore);
                    if (error != eric_fehlercode.ERIC_OK)
                    {
                        fehlerList.Add(eric.HoleFehlerText(error));
                        return new Tuple<bool, IList<DivaBescheid>>(false, null);
                    }

                    var evp = CreateEricVerschluesselungsParameter(certInfo, hToken);

                    // Datenabholung
                    var xmlAsString = new DatenabholungAnfrage().XmlAsString;
                    Static.Trace.TraceInformation("DatenabholungAnfrage Xml:" + xmlAsString);
                    // First round trip: send the query. rueckgabeXml and serverantwortBuf are null
                    // when CreateTH fails, and GetFehlertext then leaves those sections out.
                    error = BearbeiteVorgang(eric, xmlAsString, evp, hPuffer, out var rueckgabeXml, out var serverantwortBuf);

                    Static.Trace.TraceInformation($"BearbeiteVorgang-Anfrage - Ergebnis:{error}");
                    Static.Trace.TraceInformation("RueckgabeXml:" + rueckgabeXml + " - ServerXml:" + serverantwortBuf);

                    // Both ERIC_OK and CHECK_WARNING count as success here and in every other
                    // result check of this file.
                    switch (error)
                    {
                        case eric_fehlercode.ERIC_OK:
                        case eric_fehlercode.CHECK_WARNING:
                            // Takes the first Nutzdaten element anywhere in the server answer and
                            // deserialises it as the pickup payload that carries the available
                            // IDs.
                            var antwortXml = GetNutzdatenBlock(serverantwortBuf);
                            // An empty Id list is reported as success with a null list. Callers
                            // must treat a null second item as "nothing to fetch" and not as an
                            // error, even though a message was added to fehlerList.
                            if (!antwortXml.Datenabholung.Anfrage.Id.Any())
                            {
                                fehlerList.Add("Es stehen keine neuen Bescheide zur Abholung bereit.");
                                return new Tuple<bool, IList<DivaBescheid>>(true, null);
                            }

                            // Reads Elster/DontUsePublicKey from the configuration with default 0.
                            // Any nonzero value skips the public-key lookup, and the Abholung
                            // request is then built with whatever PublicKey CertInfo already
                            // holds.
                            var dontUsePublicKey =
                                IniAccess.GetKonfigurationsWert(
                                    "Elster", "DontUsePublicKey", 0);
                            Static.Trace.TraceInformation($"dontUsePublicKey is {dontUsePublicKey}");
                            if (dontUsePublicKey == 0)
                            {
                                // The keystore path is lowercased before the substring test, so
                                // the DLL name matches in any case. The key is only fetched when
                                // this DLL is the keystore and CertInfo has no key yet.
                                var usingK_VDB = certInfo.PathToKeystore.ToLower().Contains("dvccsap11002.dll");
                                Static.Trace.TraceInformation($"certInfo.PublicKey is {certInfo.PublicKey == null}");
                                Static.Trace.TraceInformation(
                                    $"certInfo.PathToKeystore contains dvccsap11002 is {usingK_VDB}");
                                if (certInfo.PublicKey == null)
                                {
                                    if (usingK_VDB)
                                    {
                                        // K-VDB braucht einen PublicKey, der hier geholt wird (nur wenn es ein Minidriver ist - also im K-VDB-Fall)
                                        var returned = string.Empty;
                                        // If GetPublicKey fails, PublicKey stays null and the
                                        // fetch goes on anyway. The error is only traced, and the
                                        // next BearbeiteVorgang overwrites it.
                                        error = eric.GetPublicKey(ref returned, evp);
                                        if (error == eric_fehlercode.ERIC_OK)
                                        {
                                            // The key is cached on the caller's CertInfo, so later
                                            // calls with the same object skip this lookup.
                                            certInfo.PublicKey = returned;
                                        }

                                        Static.Trace.TraceInformation($"K-VDB GetPublicKey() - Ergebnis:{error}");
                                    }
                                }
                            }

                            // Second round trip: the request is built from the IDs in antwortXml,
                            // the raw supplier name and a public key that may be null.
                            var bereitstellung = new DatenabholungAbholung(antwortXml, _DatenLieferant,
                                certInfo.PublicKey);
                            xmlAsString = bereitstellung.XmlAsString;
                            Static.Trace.TraceInformation("DatenabholungAbholung Xml:" + xmlAsString);
                            error = BearbeiteVorgang(eric, xmlAsString, evp, hPuffer, out rueckgabeXml, out serverantwortBuf);

                            Static.Trace.TraceInformation($"BearbeiteVorgang-Abholung - Ergebnis:{error}");
                            Static.Trace.TraceInformation("RueckgabeXml:" + rueckgabeXml + " - ServerXml:" + serverantwortBuf);

                            // When DumpVastBRM in todebug.ini is 1, both response buffers are
                            // written as UTF-8 to fixed file names in the temp folder, overwriting
                            // the files of the previous fetch.
                            var dumpVast = IniAccess.GetLokalenWert("debug", "DumpVastBRM", 0, "todebug.ini", false);
                            if (dumpVast == 1)
                            {
                                byte[] bytes = new UTF8Encoding().GetBytes(serverantwortBuf);
                                var bytesRueck = new UTF8Encoding().GetBytes(rueckgabeXml);
                                var path = Path.Combine(Path.GetTempPath(), "ElsterDivaDaten_Serverantwort.xml");
                                var path2 = Path.Combine(Path.GetTempPath(), "ElsterDivaDaten_Rueckgabe.xml");
                                File.WriteAllBytes(path, bytes);
                                File.WriteAllBytes(path2, bytesRueck);
                            }
                            
                            switch (error)
                            {
                                case eric_fehlercode.ERIC_OK:
                                case eric_fehlercode.CHECK_WARNING:
                                    // Each Nutzdatenblock element of the answer yields one
                                    // deserialised payload and, from that, one assessment
                                    // candidate.
                                    var bescheideXml = GetNutzdatenBloecke(serverantwortBuf);

                                    var bescheide = new List<DivaBescheid>();

                                    foreach (var bescheid in bescheideXml)
                                    {
                                        var abholung = bescheid.Datenabholung.Abholung;

                                        // ReturnCode starts as Unknown.
                                        // SetDivaEmpfangsbestaetigung only contacts the server
                                        // when at least one entry has been set to OK.
                                        var bescheidObj = new DivaBescheid
                                        {
                                            IdAbholung = abholung.Id,
                                            Bereitstellungsticket = abholung.Bereitstellungsticket,
                                            Steuerart = abholung.Steuerart,
                                            ReturnCode = DivaBescheidReturnCode.Unknown,
                                            MetaInformationen = new Dictionary<string, string>()
                                        };

                                        foreach (var meta in abholung.MetaInformationen.Meta)
                                        {
                                            // Dictionary.Add throws ArgumentException if the
                                            // server sends the same meta name twice for one
                                            // assessment.
                                            bescheidObj.MetaInformationen.Add(meta.Name, meta.Value);
                                        }

                                        // When a "steuernummer" entry exists, its value is
                                        // converted by the wrapper and stored under the extra key
                                        // "bescheidsteuernummer", so both forms are available to
                                        // the caller.
                                        if (bescheidObj.MetaInformationen.TryGetValue("steuernummer", out var stnr))
                                        {
                                            var steuernummer = eric.MakeBescheidStNr(stnr);
                                            bescheidObj.MetaInformationen.Add("bescheidsteuernummer", steuernummer);
                                            Static.Trace.TraceInformation("BescheidSteuernummer:" + steuernummer);
                                        }

                                        if (abholung.Anhaenge != null)
                                        {
                                            foreach (var anhang in abholung.Anhaenge.Anhang)
                                            {
                                                // anhangInhaltBin is passed by ref and holds the
                                                // decoded bytes of the current attachment, which are
                                                // then assigned to that attachment's DivaAnhang.
                                                error = eric.DekodiereDaten(
                                                    hToken,
                                                    evp.pin,
                                                    anhang.Dateiinhalt, 
                                                    ref anhangInhaltBin);
                                                Static.Trace.TraceInformation(
                                                    "BearbeiteVorgang-Dekodiere - Ergebnis:{0}".With(error));
                                                switch (error)
                                                {
                                                    case eric_fehlercode.ERIC_OK:
                                                    case eric_fehlercode.CHECK_WARNING:
                                                        break;
                                                    // One failed decode aborts the whole fetch.
                                                    // Assessments already built are dropped, and the
                                                    // result is (false, null) with an error text that
                                                    // has no XML sections.
                                                    default:
                                                        var dekodierBuilder = new StringBuilder();
                                                        dekodierBuilder.AppendLine(GetFehlertext(error,
                                                            eric.HoleFehlerText(error), string.Empty, string.Empty));
                                                        fehlerList.Add(dekodierBuilder.ToString());
                                                        return new Tuple<bool, IList<DivaBescheid>>(false, null);
                                                }

                                                // The attachment list is created lazily on the first
                                                // attachment.
                                                if (bescheidObj.Anhaenge == null)
                                                {
                                                    bescheidObj.Anhaenge = new List<DivaAnhang>();
                                                }

                                                var anhangObj = new DivaAnhang
                                                {
                                                    DateiBezeichnung = anhang.Dateibezeichnung,
                                                    Dateiinhalt = anhangInhaltBin,
                                                    Dateityp = anhang.Dateityp,
                                                };
                                                foreach (var meta in anhang.MetadatenAnhang)
                                                {
                                                    // Attachment metadata is also created lazily, so
                                                    // MetaInformationen stays null for an attachment
                                                    // without metadata entries. A duplicate
                                                    // SchluesselAnhang would make Add throw.
                                                    if (anhangObj.MetaInformationen == null)
                                                    {
                                                        anhangObj.MetaInformationen = new Dictionary<string, string>();
                                                    }
                                                    anhangObj.MetaInformationen.Add(meta.SchluesselAnhang, meta.WertAnhang);
                                                }

                                                bescheidObj.Anhaenge.Add(anhangObj);
                                            }
                                            bescheide.Add(bescheidObj);
                                        }
                                    }

                                    return new Tuple<bool, IList<DivaBescheid>>(true, bescheide);
                                // Failure of the Abholung send. The error text includes both
                                // returned XML buffers when they are non-empty.
                                default:
                                    var builder = new StringBuilder();
                                    builder.AppendLine(GetFehlertext(error, eric.HoleFehlerText(error), rueckgabeXml,
                                        serverantwortBuf));
                                    fehlerList.Add(builder.ToString());
                                    return new Tuple<bool, IList<DivaBescheid>>(false, null);
                            }
                        // Failure of the first query send. It is reported the same way, and the
                        // Abholung is never sent.
                        default:
                            var builder2 = new StringBuilder();
                            builder2.AppendLine(GetFehlertext(error, eric.HoleFehlerText(error), rueckgabeXml,
                                serverantwortBuf));
                            fehlerList.Add(builder2.ToString());
                            return new Tuple<bool, IList<DivaBescheid>>(false, null);
                    }
                }
                finally
                {
                    // Closes the certificate handle whatever the outcome, including after an
                    // exception.
                    eric.CloseHandleToCertificate(hToken);
                }
            }
        }

        /// <summary>
        /// Sends the receipt confirmation for fetched assessments; returns true without contacting
        /// the server when none is marked OK.
        /// </summary>
        internal bool SetDivaEmpfangsbestaetigung(CertInfo certInfo, IList<string> fehlerList,
            IList<DivaBescheid> bescheide)
        {
            // With no entry marked OK, nothing is confirmed and no certificate handle is opened.
            // An empty list also takes this path and returns true.
            if (!bescheide.Any(b => b.ReturnCode == DivaBescheidReturnCode.OK))
            {
                return true;
            }

            // Uses the same Verfahren, Datenart and version as GetDivaDaten. Only the payload
            // differs.
            _thd.Verfahren = "ElsterDatenabholung";
            _thd.Datenart = "ElsterDIVADaten";
            _thd.DatenartVersion = _thd.Datenart + "_19";
            _thd.Testmerker = GetTestkenner(_thd.Datenart);

            var hToken = 0u;
            var hPuffer = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(hPuffer, 0);

            using (var eric = new EricMt())
            {
                try
                {
                    //Userschnittstelle --> Alle 
                    var error = eric.GetHandleToCertificate(out hToken, out _, certInfo.PathToKeystore);
                    if (error != eric_fehlercode.ERIC_OK)
                    {
                        fehlerList.Add(eric.HoleFehlerText(error));
                        return false;
                    }

                    var evp = CreateEricVerschluesselungsParameter(certInfo, hToken);
                    // The confirmation payload is built from the whole list.
                    var xmlAsString = new DatenabholungBestaetigung(bescheide, _DatenLieferant).XmlAsString;
                    Static.Trace.TraceInformation("XmlAsString:" + xmlAsString);
                    error = BearbeiteVorgang(eric, xmlAsString, evp, hPuffer, out var rueckgabeXml, out var serverantwortBuf);
                    Static.Trace.TraceInformation($"BearbeiteVorgang-Anfrage - Ergebnis:{error}");
                    Static.Trace.TraceInformation("RueckgabeXml:" + rueckgabeXml + " - ServerXml:" + serverantwortBuf);

                    // With no default branch, every result other than OK or CHECK_WARNING falls
                    // through to the error handling below.
                    switch (error)
                    {
                        case eric_fehlercode.ERIC_OK:
                        case eric_fehlercode.CHECK_WARNING:
                            return true;
                    }

                    var builder = new StringBuilder();
                    builder.AppendLine(GetFehlertext(error, eric.HoleFehlerText(error), rueckgabeXml,
                        serverantwortBuf));
                    // On failure the server response is deserialised as a full Elster document; a
                    // null or non-XML response is only traced and false is still returned.
                    try
                    {
                        var ser = new XmlSerializer(typeof(global::Dorrinex.ModelSystem.Contracts.Elster.Elster));
                        var nutzdaten =
                            (global::Dorrinex.ModelSystem.Contracts.Elster.Elster)ser.Deserialize(
                                new StringReader(serverantwortBuf));
                        foreach (var block in nutzdaten.DatenTeil.Nutzdatenblock)
                        {
                        }
                    }
                    catch (Exception e)
                    {
                        Static.Trace.TraceInformation(e.Message + " - " + e.StackTrace);
                    }

                    fehlerList.Add(builder.ToString());
                    return false;
                }
                finally
                {
                    // Runs for the success return, the failure return and after exceptions alike.
                    eric.CloseHandleToCertificate(hToken);
                }
            }
        }

        /// <summary>
        /// Returns the raw server response of the result-list request, or an empty string after
        /// adding an error text. It repeats the CreateTH and send steps inline instead of calling
        /// the private BearbeiteVorgang helper, and it passes its own zeroed buffer as the transfer
        /// handle.
        /// </summary>
        public string GetVMErgebnisListeVNSicht(CertInfo certInfo, IList<string> fehlerList)
        {
            _thd.Verfahren = "ElsterVollmachtDB";
            _thd.Datenart = "VMErgebnisListeVNSicht";
            _thd.DatenartVersion = _thd.Datenart + "_10";

            var hPuffer = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(hPuffer, 0);

            using (var eric = new EricMt())
            {
                //Userschnittstelle --> Alle 
                var error = eric.GetHandleToCertificate(out var hToken, out _, certInfo.PathToKeystore);
                if (error != eric_fehlercode.ERIC_OK)
                {
                    fehlerList.Add(eric.HoleFehlerText(error));
                    return string.Empty;
                }

                // Built with the same field values as CreateEricVerschluesselungsParameter.
                var evp = new EricMt.Eric_Verschluesselungs_Parameter
                {
                    abrufCode = certInfo.Abrufcode,
                    pin = certInfo.Pin,
                    version = 2,
                    zertifikatHandle = hToken
                };

                var xmlAsString = new VMErgebnisListeVNSicht().XmlAsString;
                // THDaten, XML im Arbeitspuffer


                error = eric.CreateTH(xmlAsString, _thd.Verfahren, _thd.Datenart, _thd.Vorgang, GetTestkenner(_thd.Datenart),
                    _thd.HerstellerId, _thd.DatenLieferant, _thd.VersionClient, _thd.PublicKey, out var arbeitspuffer);
                if (error != eric_fehlercode.ERIC_OK)
                {
                    fehlerList.Add(eric.HoleFehlerText(error));
                    return string.Empty;
                }

                error = eric.BearbeiteVorgang(arbeitspuffer, _thd.DatenartVersion,
                    EricMt.Eric_Bearbeitung_Flag.ERIC_SEND, null, evp, hPuffer, out var rueckgabeXml,
                    out var serverantworBuf);
                switch (error)
                {
                    case eric_fehlercode.ERIC_OK:
                    case eric_fehlercode.CHECK_WARNING:
                        // On this path the certificate handle is closed explicitly before the
                        // response is returned, because this method has no try/finally.
                        eric.CloseHandleToCertificate(hToken);
                        return serverantworBuf;
                }

                fehlerList.Add(GetFehlertext(error, eric.HoleFehlerText(error), rueckgabeXml, serverantworBuf));
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a VollmachtDetails request for each record and leaves their status unchanged. The
        /// result comes only from VollmachtBearbeiten.
        /// </summary>
        private bool GetVollmachtDetails(IEnumerable<IVollmacht> rechte, CertInfo certInfo, IList<string> fehlerList)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "VollmachtDetails";
            _thd.DatenartVersion = _thd.Datenart + "_10";
            var hPuffer = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(hPuffer, 0);
            return VollmachtBearbeiten(rechte, recht => new VollmachtDetails(recht).XmlAsString, fehlerList,
                certInfo, IntPtr.Zero, _ => { });
        }

        /// <summary>
        /// Liefert die Vollmachten, die in der Diva-Ergebnisliste zurückgegeben werden
        /// </summary>
        /// <param name="rechte">Rechte, die jeweils einzeln angefragt werden</param>
        public bool GetDivaErgebnisliste(IEnumerable<IVollmacht> rechte, CertInfo certInfo, IList<string> fehlerList)
        {
            _thd.Verfahren = "ElsterBRM";
            _thd.Datenart = "DivaErgebnisliste";
            _thd.DatenartVersion = _thd.Datenart + "_1";
            // Testmerker is cleared, but the test flag actually sent still comes from
            // GetTestkenner inside BearbeiteVorgang.
            _thd.Testmerker = string.Empty;

            var hPuffer = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(hPuffer, 0);

            return VollmachtBearbeiten(rechte, recht => new DivaErgebnisliste(recht).XmlAsString, fehlerList, 
                certInfo, IntPtr.Zero, _ => { });
        }

        /// <summary>
        /// der aus dem Zertifikat ermittelte PIN-Support
        /// </summary>
        public int GetCertInfoPinSupport(CertInfo certInfo)
        {
            using (var eric = new EricMt())
            {
                //Userschnittstelle --> Alle 
                var error = eric.GetHandleToCertificate(out _, out var pinSupport, certInfo.PathToKeystore);
                if (error != eric_fehlercode.ERIC_OK)
                {
                    return 0; //ist der Wert der deutet, das kein PIN-Support
                }

                return pinSupport;
            }
        }

        /// <summary>
        /// Converts a tax number through the wrapper. Any exception is traced and turns into a null
        /// return, so callers must handle null.
        /// </summary>
        public string MakeBescheidStNr(string elsterSteuernummer)
        {
            string steuernummer = null;
            Static.Trace.TraceInformation("ElsterStNr:" + elsterSteuernummer);
            try
            {
                using (var eric = new EricMt())
                {
                    steuernummer = eric.MakeBescheidStNr(elsterSteuernummer);
                }
            }
            catch (Exception e)
            {
                Static.Trace.TraceInformation("ElsterStNr:" + elsterSteuernummer +
                                       " konnte nicht konvertiert werden. Es ist ein Fehler aufgetreten");
                Static.Trace.TraceInformation(e.Message + " - " + e.StackTrace);
            }

            return steuernummer;
        }

        /// <summary>
        /// Nothing to release, because every method creates and disposes its own EricMt.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Sends one request per record in enumeration order and calls UpdateRecht right after each
        /// successful send. The first failure stops the loop. For example, with records A, B and C
        /// where B fails, A is sent and updated, B adds an error text headed by its
        /// Ordnungsbegriff, C is never sent, and the method returns false. A failure to open the
        /// certificate returns false before anything is sent.
        /// </summary>
        protected bool VollmachtBearbeiten(IEnumerable<IVollmacht> rechte, Func<IVollmacht, string> GetxmlAsString,
            IList<string> fehlerList, CertInfo certInfo, IntPtr transferhandle, Action<IVollmacht> UpdateRecht)
        {
            bool returnOk = true;
            using (var eric = new EricMt())
            {
                //Userschnittstelle --> Alle 
                var error = eric.GetHandleToCertificate(out var hToken, out _, certInfo.PathToKeystore);
                if (error != eric_fehlercode.ERIC_OK)
                {
                    fehlerList.Add(eric.HoleFehlerText(error));
                    return false;
                }

                var evp = CreateEricVerschluesselungsParameter(certInfo, hToken);
                foreach (var recht in rechte)
                {
                    // The payload factory is invoked lazily per record, so an exception thrown
                    // while building one record's XML leaves the earlier records already sent and
                    // updated.
                    string xmlAsString = GetxmlAsString(recht);
                    error = BearbeiteVorgang(eric, xmlAsString, evp, transferhandle, out var rueckgabeXml,
                        out var serverantwortBuf);

                    if (error != eric_fehlercode.ERIC_OK && error != eric_fehlercode.CHECK_WARNING)
                    {
                        var builder = new StringBuilder();
                        builder.AppendLine("Ordnungsbegriff:" + recht.Ordnungsbegriff);
                        builder.AppendLine(GetFehlertext(error, eric.HoleFehlerText(error), rueckgabeXml,
                            serverantwortBuf));
                        fehlerList.Add(builder.ToString());
                        returnOk = false;
                        break;
                    }

                    // Runs only after a successful send, so a record's status is never changed for
                    // a failed request.
                    UpdateRecht(recht);
                }

                // Reached after the loop ends normally or via break. The early return above
                // happens before any handle is open.
                eric.CloseHandleToCertificate(hToken);
            }

            return returnOk;
        }

        /// <summary>
        /// Creates the transfer header from the current _thd fields and the test flag for
        /// _thd.Datenart, then sends the working buffer with the ERIC_SEND flag. If CreateTH fails,
        /// both outputs are set to null and that error is returned without sending.
        /// </summary>
        private eric_fehlercode BearbeiteVorgang(EricMt eric, string xmlAsString,
            EricMt.Eric_Verschluesselungs_Parameter evp, IntPtr transferhandle, out string rueckgabeXml, out string serverantwortBuf)
        {
            var testkenner = GetTestkenner(_thd.Datenart);

            var error = eric.CreateTH(xmlAsString, _thd.Verfahren, _thd.Datenart, _thd.Vorgang, testkenner,
                _thd.HerstellerId, _thd.DatenLieferant, _thd.VersionClient, _thd.PublicKey, out var arbeitspuffer);
            if (error != eric_fehlercode.ERIC_OK)
            {
                rueckgabeXml = null;
                serverantwortBuf = null;
                return error;
            }

            error = eric.BearbeiteVorgang(arbeitspuffer, _thd.DatenartVersion, EricMt.Eric_Bearbeitung_Flag.ERIC_SEND,
                null, evp, transferhandle, out rueckgabeXml, out serverantwortBuf);
            return error;
        }

        /// <summary>
        /// Bundles the retrieval code, the PIN and the open certificate handle into the wrapper's
        /// encryption-parameter structure, with version set to 2.
        /// </summary>
        private static EricMt.Eric_Verschluesselungs_Parameter CreateEricVerschluesselungsParameter(CertInfo certInfo,
            uint hToken)
        {
            return new EricMt.Eric_Verschluesselungs_Parameter
            {
                abrufCode = certInfo.Abrufcode,
                pin = certInfo.Pin,
                version = 2,
                zertifikatHandle = hToken
            };
        }

        /// <summary>
        /// Builds a multi-line error text. The first line is "Ergebnis:{error} - {fehlertext}", and
        /// the return-XML and server-response sections are added only when the matching string is
        /// non-empty. For example, for a CreateTH failure both buffers are null, so only the first
        /// line appears.
        /// </summary>
        private string GetFehlertext(eric_fehlercode error, string fehlertext, string returnXml, string serverantwort)
        {
            var builder = new StringBuilder();
            builder.AppendLine($"Ergebnis:{error} - {fehlertext}");
            if (!string.IsNullOrEmpty(returnXml))
            {
                builder.AppendLine("RückgabeXml:" + returnXml);
                builder.AppendLine(returnXml ?? "");
            }

            if (!string.IsNullOrEmpty(serverantwort))
            {
                builder.AppendLine("Serverantwort:");
                builder.AppendLine(serverantwort ?? "");
            }

            return builder.ToString();
        }

        /// <summary>
        /// When the Testkenner setting is on, returns one literal for ElsterDIVADaten and another
        /// for every other Datenart. When it is off, it returns null, and that null is handed to
        /// CreateTH.
        /// </summary>
        private string GetTestkenner(string datenart)
        {
            if (Properties.Settings.Default.Testkenner)
            {
                if (datenart == "ElsterDIVADaten")
                {
                    return "700000004";
                }

                return "370000001";
            }

            return null;
        }

        /// <summary>
        /// Parses the whole answer, takes the first descendant whose local name is Nutzdaten
        /// (ignoring namespaces), and deserialises its serialised text. Returns null when no such
        /// element exists. XElement.Parse throws on a null or non-XML answer.
        /// </summary>
        private NutzdatenCType_Datenabholung GetNutzdatenBlock(string serverantwortBuf)
        {
            XmlSerializer ser = new XmlSerializer(typeof(NutzdatenCType_Datenabholung));
            var startNode = XElement.Parse(serverantwortBuf).Descendants().FirstOrDefault(p => p.Name.LocalName == "Nutzdaten");
            if (startNode == null)
            {
                return null;
            }
            return (NutzdatenCType_Datenabholung) ser.Deserialize(new StringReader(startNode.ToString()));
        }

        /// <summary>
        /// Collects one payload per Nutzdatenblock, each from that block's first Nutzdaten
        /// descendant. Blocks without one are skipped, so the list can be shorter than the number
        /// of blocks or empty.
        /// </summary>
        private List<NutzdatenCType_Datenabholung> GetNutzdatenBloecke(string serverantwortBuf)
        {
            XmlSerializer ser = new XmlSerializer(typeof(NutzdatenCType_Datenabholung));
            var startNodes = XElement.Parse(serverantwortBuf).Descendants()
                .Where(p => p.Name.LocalName == "Nutzdatenblock");
            var datenAbholungen = new List<NutzdatenCType_Datenabholung>();
            foreach (var xElement in startNodes)
            {
                var daten = xElement.Descendants().FirstOrDefault(p => p.Name.LocalName == "Nutzdaten");
                if (daten != null)
                {
                    var nutzdaten =
                        (NutzdatenCType_Datenabholung) ser.Deserialize(new StringReader(daten.ToString()));
                    datenAbholungen.Add(nutzdaten);
                }
            }

            return datenAbholungen;
        }
        
        /// <summary>
        /// Sets the new status on the record and persists it at once through Store, one record at a
        /// time as each send succeeds.
        /// </summary>
        private void UpdateStatus(IVollmacht recht, AntragsStatus antragsStatus)
        {
            recht.Status = antragsStatus;
            recht.Store();
        }
    }
}
