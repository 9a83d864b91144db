/*
 * Collects what is needed to open a certificate: device type, keystore path or smart-card driver
 * name, PIN, retrieval code and optional PKCS#12 content. Initialize fills the object from the XML
 * payload of a certificate order and, for PKCS#12 soft certificates, from its VerarbAuftragData,
 * setting the keystore per device type. Smart-card driver names come from a static map shared by
 * all instances and filled by the first constructor call. An instance must therefore be
 * constructed before SmartCardID is set. IsValid checks only the owner and the device type range.
 */
using System;
using System.IO;
using System.Xml.Linq;
using WeldeVia.Definitions.Enums;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Stellt Informationen über Zertifikate und Zertifikatsaufträge bereit.
    /// </summary>
    public class CertInfo
    {
        /// <summary>
        /// Maps each supported smart-card id to its driver library name, and several ids share one
        /// library. The map is filled once, on the first constructor call, and reused afterwards.
        /// </summary>
        private static Dictionary<SmartCardId, string> dictSmartCardDrivers;

        public CertInfo()
        {
            // New instances default to a soft certificate until Initialize or a caller changes the
            // type.
            this.DeviceType = (int)CertInfoDeviceType.CERTDEVICETYPE_SOFTCERT;
            if (dictSmartCardDrivers == null)
            {
                dictSmartCardDrivers = new Dictionary<SmartCardId, string>();

                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DORRINEX, "siqP11.dll");

                // Notarkammer, 21.07.2015
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_BND_NOTARKAMMER, "dvccsap11002.dll");

                // Deutsche Bank Signaturkarte seit ca. 2008
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DB_SIGNATURCARD, "aetpkss1.dll");

                // D-Trust 2048 Bit Key, Schlüsselspeichermedium, Notarkammer
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DTRUST_2048, "personal.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DTRUST, "SmartP11.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_MEDISIGN, "kpkcs11hash.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_SIGNTRUST, "siqP11.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_STRUST, "aetpkss1.dll");

                // Sparkassen-Chipkarten mit Signaturverfahren RTSA.
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_SPARKASSENCARD, "siqp11.dll");

                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DATEV_CLASSIC, "dvccsap11002.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DATEV_MIDENTITY, "dvccsap11002.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DATEV_ZERT, "siqp11.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_STB_KAMMER, "dvccsap11002.dll");

                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_TELESEC, "siqp11.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_TELESEC_PKS, "P11TCOS3Elster.dll");
                dictSmartCardDrivers.Add(SmartCardId.SMARTCARD_ID_DTRUST_INTARSYS, "pkcs11l.dll");
            }
        }

        /// <summary>
        /// Beim Pkcs12-Zertifikat gibt es eine BBS-Schutz-Einstellung: Entweder das Zertifikat ist per PW geschützt
        /// (BBSSchutz=false) oder nicht (BBSSchutz=true).
        /// </summary>
        public int BBSSchutz { get; set; }

        /// <summary>
        /// Zertifikats-Device-Typ
        /// </summary>
        public int DeviceType { get; set; }
        
        /// <summary>
        /// Gibt Auskunft, ob PIN- / Abrufcode-Eingabe bei Bedarf unterstützt wird.
        /// </summary>
        public int Info_Pin_Support { get; set; }

        public CertScope Scope { get; set; }

        public uint HandleToken { get; set; }

        /// <summary>
        /// ID des Zertifikates.
        /// </summary>
        public string Id { get; set; }

        public string Owner { get; set; }

        /// <summary>
        /// Bestimmt den Keystore des Zertifikats. Je nach Typ eine Datei oder ein Smartcard-Treiber.
        /// </summary>
        public string PathToKeystore { get; set; }

        /// <summary>
        /// Wird benötigt, falls der Zugriff auf das Zertifikat PIN-geschützt ist.
        /// </summary>
        public string Pin { get; set; }

        public string Abrufcode { get; set; }

        public string Notiz { get; set; }

        public string PublicKey { get; set; }

        /// <summary>
        /// Enthält PSE-Inhalt in Abhängigkeit vom Zertifikatstyp
        /// </summary>
        public byte[] PSE { get; set; }

        private SmartCardId _smartCardId;

        /// <summary>
        /// Gibt die ID des Zertifikat-Device-Typ Smartcard an.
        /// </summary>
        public SmartCardId SmartCardID
        {
            get
            {
                return this._smartCardId;
            }
            set
            {
                this._smartCardId = value;
                // Also replaces PathToKeystore with the mapped driver name. An id missing from the
                // map throws KeyNotFoundException and leaves PathToKeystore unchanged, although
                // _smartCardId has already been set.
                this.PathToKeystore = dictSmartCardDrivers[value];
            }
        }

        /// <summary>
        /// Gibt den Stick-Typ an, falls die Zertifikatsdatei auf einem Stick liegen sollte
        /// </summary>
        public StickId StickID
        {
            get
            {
                // Exact, case-sensitive match on the driver name; any other keystore, including
                // null or a soft-cert file path, reports the security stick.
                if (this.PathToKeystore == "aetpkss1.dll")
                {
                    return StickId.STICK_ID_CRYPTO;
                }
                else
                {
                    return StickId.STICK_ID_SICHERHEITSSTICK;
                }
            }
        }

        /// <summary>
        /// Belegt das CertInfo-Objekt mit den in der XML-Datei des Zertifikatsauftrags gespeicherten
        /// Informationen.
        /// </summary>
        /// <param name="certAuftrag"></param>
        /// <returns></returns>
        public void Initialize(IAuftrag certAuftrag)
        {
            // Malformed XML throws here. The Owner, DeviceType, Scope and BBSSchutz elements are
            // required below, and a missing one throws NullReferenceException.
            XDocument xmlDoc = XDocument.Load(
                new MemoryStream(certAuftrag.AuftragDat));
            if (xmlDoc != null)
            {
                if (xmlDoc.Root != null)
                {
                    XElement ownerElement = xmlDoc.Root.Element("Owner");
                    this.Owner = ownerElement.Value;
                    int resultInt;
                    // Non-numeric values leave the current DeviceType, Scope and BBSSchutz in
                    // place, so a reused instance keeps its earlier values.
                    if (Int32.TryParse(xmlDoc.Root.Element("DeviceType").Value, out resultInt))
                    {
                        this.DeviceType = resultInt;
                    }
                    if (Int32.TryParse(xmlDoc.Root.Element("Scope").Value, out resultInt))
                    {
                        this.Scope = (CertScope)resultInt;
                    }
                    if (Int32.TryParse(xmlDoc.Root.Element("BBSSchutz").Value, out resultInt))
                    {
                        this.BBSSchutz = resultInt;
                    }
                    // A device type outside these three cases leaves the keystore settings
                    // untouched.
                    switch (this.DeviceType)
                    {
                        case (int)CertInfoDeviceType.CERTDEVICETYPE_SOFTCERT:
                            {
                                #region Softcert
                                // The explicit cast yields null when Certfilename is missing,
                                // instead of throwing.
                                string certPfadZugriff = (string) xmlDoc.Root.Element("Certfilename");
                                this.PathToKeystore = certPfadZugriff;
                                Tuple<byte[], byte[]> dataTuple;
                                // A stored PKCS#12 blob takes precedence over the file name, so
                                // PathToKeystore is cleared. The bytes are copied into PSE only
                                // when PSE is still null and the blob is not empty, so an existing
                                // PSE is never overwritten.
                                if (certAuftrag.VerarbAuftragData.TryGetValue(
                                    (uint) CertificateData.SOFT_CERT_PKCS12, out dataTuple))
                                {
                                    this.PathToKeystore = String.Empty;
                                    if (this.PSE == null)
                                    {
                                        if (dataTuple.Item1.Length != 0)
                                        {
                                            this.PSE = new byte[dataTuple.Item1.Length];
                                            if (this.PSE.Length != 0)
                                            {
                                                Array.Copy(dataTuple.Item1, this.PSE, this.PSE.Length);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (File.Exists(this.PathToKeystore) == false)
                                    {
                                        break;
                                    }
                                }
                                #endregion
                            }
                            break;
                        case (int) CertInfoDeviceType.CERTDEVICETYPE_STICK:
                            {
                                #region Stick
                                int stickIndex = (int) StickId.STICK_ID_SICHERHEITSSTICK;
                                // Index list for the Stick value, where 0 is empty and 1 and 2 are
                                // driver names. Stick 1 gives aetpkss1.dll, which StickID reports
                                // as STICK_ID_CRYPTO, while Stick 0 or 2 reports the security
                                // stick. A value outside 0 to 2 throws
                                // ArgumentOutOfRangeException, and a non-numeric value leaves
                                // PathToKeystore as it was.
                                List<string> dictStickDrivers = new List<string>();
                                dictStickDrivers.Add(String.Empty);
                                dictStickDrivers.Add("aetpkss1.dll");
                                // Stick 2030 von Starcos, der die Bundesdruckerei Stick (DEBIT-TRUST)
                                dictStickDrivers.Add("starsignpkcs11_w32.dll");
                                if (Int32.TryParse(xmlDoc.Root.Element("Stick").Value, out stickIndex))
                                {
                                    this.PathToKeystore = dictStickDrivers[stickIndex];
                                }
                                break;
                                #endregion
                            }
                        case (int) CertInfoDeviceType.CERTDEVICETYPE_SMARTCARD:
                            {
                                #region Smartcard
                                int smc = (int) SmartCardId.SMARTCARD_ID_DORRINEX;
                                if (Int32.TryParse(xmlDoc.Root.Element("Smartcard").Value, out smc))
                                {
                                    // Zero or a negative value falls back to SMARTCARD_ID_DORRINEX.
                                    // A non-numeric value leaves SmartCardID and PathToKeystore
                                    // unchanged.
                                    if (smc > 0)
                                    {
                                        this.SmartCardID = (SmartCardId) smc;
                                    }
                                    else
                                    {
                                        this.SmartCardID = SmartCardId.SMARTCARD_ID_DORRINEX;
                                    }
                                }
                                break;
                                #endregion
                            }
                    }

                    // Pin is taken whenever the element exists, even if empty, while Abrufcode
                    // below is taken only when it has text; a missing element keeps the earlier
                    // value.
                    if (xmlDoc.Root.Element("Pin") != null)
                    {
                        this.Pin = xmlDoc.Root.Element("Pin").Value;
                    }

                    XElement abrufcode = xmlDoc.Root.Element("Abrufcode");
                    if (abrufcode != null)
                    {
                        if (String.IsNullOrEmpty(abrufcode.Value) == false)
                        {
                            this.Abrufcode = abrufcode.Value;
                        }
                    }

                    XElement notiz = xmlDoc.Root.Element("Notiz");
                    if (notiz != null)
                    {
                        this.Notiz = notiz.Value;
                    }
                }
            }

            // Id is copied from the order last, after all XML fields are read.
            this.Id = certAuftrag.Id;
        }

        public bool IsValid()
        {
            if (String.IsNullOrEmpty(this.Owner))
            {
                return false;
            }

            // DeviceType must lie between the soft-cert and smart-card enum values inclusive.
            // Keystore, PIN and PSE are not checked.
            if (DeviceType < (int) CertInfoDeviceType.CERTDEVICETYPE_SOFTCERT ||
                DeviceType > (int) CertInfoDeviceType.CERTDEVICETYPE_SMARTCARD)
            {
                return false;
            }

            return true;
        }
    }
}
