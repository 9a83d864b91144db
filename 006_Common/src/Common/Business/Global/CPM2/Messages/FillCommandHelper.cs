/*
 * Converts client, address, bank, communication, business unit and role data from the
 * application's own records into message objects of the CPM proto3 API, from which outgoing
 * commands are built. Each helper takes source records, picks or filters entries, and maps them
 * onto new message objects with fixed tag identifiers. It either returns those objects or appends
 * them to a list the caller owns. Required target fields that would stay empty get a "---"
 * placeholder, and entries that are blank or fail a check are skipped; invalid IBANs and e-mail
 * addresses are logged through Static.Logger. GetCommandHeader builds a command's header from
 * action properties and adds the command type to the operation tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Common.Foundation.SDNFileUpload;
using Microsoft.Extensions.Logging;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using eldetec.cpm.api.proto3;
using Address = eldetec.cpm.api.proto3.Address;
using AdressTyp = WeldeVia.Definitions.Enums.AdressTyp;
using Bankverbindung = WeldeVia.Definitions.Bankverbindung;
using CPMBusinessUnit = WeldeVia.Definitions.CPMBusinessUnit;
using CPMBusinessUnitGroup = WeldeVia.Definitions.CPMBusinessUnitGroup;
using Geschlecht = WeldeVia.Definitions.Enums.Geschlecht;
using IBOLibrary = WeldeVia.Definitions.IBOLibrary;
using IMandant = WeldeVia.Definitions.IMandant;
using Kommunikation = WeldeVia.Definitions.Kommunikation;
using KommunikationsTyp = WeldeVia.Definitions.Enums.KommunikationsTyp;
using Rechtsform = WeldeVia.Definitions.Enums.Rechtsform;
using TaggedValue = eldetec.cpm.api.proto3.TaggedValue;

namespace Common.Business.Global.CPM2.Messages
{
    /// <summary>
    /// Has no fields; all state lives in the arguments and in the message objects that are returned
    /// or appended.
    /// </summary>
    internal static class FillCommandHelper
    {
        /// <summary>
        /// Returns the tax number of the first entry whose Steuerart equals the primary one, else
        /// of the first entry with Steuerart Undefiniert, else of the first entry of any kind; an
        /// empty list yields null.
        /// </summary>
        internal static string GetDefaultSteuernummer(List<SteuernummerFinanzamt> finanzaemter, WeldeVia.Definitions.Enums.Steuerart steuerartPrimaer)
        {
            var steuernummer = finanzaemter.Find(f => f.Steuerart == steuerartPrimaer) ??
                               finanzaemter.Find(f => f.Steuerart == WeldeVia.Definitions.Enums.Steuerart.Undefiniert) ??
                               finanzaemter.FirstOrDefault();

            // The null-conditional returns null when no entry was found; a chosen number is
            // trimmed of surrounding whitespace.
            return steuernummer?.Steuernummer.Trim();
        }

        /// <summary>
        /// Filters bank connections by kontoart: Unternehmen keeps non-private ones, Privat keeps
        /// private ones, and any other value keeps all. Each kept entry whose IBAN passes CheckIBAN
        /// becomes a BankAccount; loggerInfo only prefixes the log lines for rejected IBANs.
        /// </summary>
        internal static BankAccounts GetBankAccounts(List<Bankverbindung> rcBankverbindungen, string loggerInfo,
            Kontoart kontoart = Kontoart.Alle)
        {
            var bankAccounts = new BankAccounts();
            // Counts accepted accounts only, so skipped or invalid entries do not change which
            // account counts as the first.
            var i = 0;

            foreach (var bv in rcBankverbindungen)
            {
                var isTakeAble = kontoart switch
                {
                    Kontoart.Unternehmen => !bv.Privat,
                    Kontoart.Privat => bv.Privat,
                    _ => true
                };

                if (!isTakeAble)
                    continue;

                if (bv.CheckIBAN())
                {
                    var bankaccount = new BankAccount();
                    i++;

                    // The first accepted account gets one fixed tag and every later one gets the
                    // other; with three valid entries, the first gets the first tag and the second
                    // and third share the second.
                    bankaccount.Tag = new Uuid
                    {
                        Value = i == 1
                            ? "0b25b240-5996-4259-80c0-a04a70be42e3" // Geschäftlich
                            : "3099b4e7-73f4-4b8b-81d9-ebe3936dc899" // Privat
                    };
                    // The account id is the source record's GUID in string form.
                    bankaccount.Id = new Uuid { Value = bv.GUID.ToString() };
                    bankaccount.Owner = bv.KontoInhaber;
                    bankaccount.Bank = bv.Bankbezeichnung;
                    // BIC and IBAN are trimmed; both are dereferenced here, so an accepted entry
                    // must have non-null values for them.
                    bankaccount.Bic = bv.SwiftBIC.Trim();
                    bankaccount.Iban = bv.IBAN.Trim();

                    // Bankname ist Pflichtfeld
                    if (string.IsNullOrEmpty(bankaccount.Bank))
                    {
                        bankaccount.Bank = "---";
                    }

                    bankAccounts.bank_accounts.Add(bankaccount);
                }
                else
                {
                    // A blank IBAN is dropped without a log entry; only a non-blank one that fails
                    // the check is logged.
                    if (!string.IsNullOrWhiteSpace(bv.IBAN))
                        Static.Logger.LogInformation(loggerInfo + " -- Ungültige IBAN: " + bv.IBAN);
                }
            }

            return bankAccounts;
        }

        /// <summary>
        /// Uses the portal organization id when one is returned; otherwise it generates an SDN
        /// client id on the record and reads that back. GetSDNMandantId is read only after
        /// GenerateSDNMandantId has run.
        /// </summary>
        internal static Uuid GetMandantUuid(IMandant rcMandant)
        {
            var portalOrganizationId = rcMandant.GetPortalOrganizationId(true);

            if (portalOrganizationId == null)
            {
                rcMandant.GenerateSDNMandantId(); 
                portalOrganizationId = rcMandant.GetSDNMandantId();
            }

            return new Uuid
                { Value = portalOrganizationId.ToString() };
        }


        /// <summary>
        /// Builds at most two addresses: a main one chosen by type priority Privat, then
        /// Geschaeftlich, then DienstlichePrivat, and a Nebenadresse as the second one.
        /// </summary>
        internal static Addresses GetAddressesMandant(List<WeldeVia.Definitions.Adresse> rcAdressen)
        {
            var addresses = new Addresses();
            var firstAddress = rcAdressen.Find(a => a.AdressTyp == AdressTyp.Privat)
                ?? rcAdressen.Find(a => a.AdressTyp == AdressTyp.Geschaeftlich)
                ?? rcAdressen.Find(a => a.AdressTyp == AdressTyp.DienstlichePrivat);
            var secondAddress = rcAdressen.Find(a => a.AdressTyp == AdressTyp.Nebenadresse);

            // Either slot may be null when no address of that type exists; CheckUsefulAddress
            // rejects null as well as addresses with no street, postal code and city, so such
            // slots add nothing.
            var rcAddresses = new List<WeldeVia.Definitions.Adresse> { firstAddress, secondAddress };

            foreach (var address in rcAddresses)
            {
                if (!CheckUsefulAddress(address))
                    continue;

                // The Nebenadresse gets its own tag, and any type in the first slot uses the other
                // tag. Because the address already passed the check, FillAddress returns a
                // non-null value here.
                var tag = address.AdressTyp == AdressTyp.Nebenadresse ? "332be567-6127-443a-84ed-3d49343cd59e" : "70396cb8-ee9a-42a7-af44-a954dc3786a1";
                addresses.addresses.Add(FillAddress(address, tag));
            }

            return addresses;
        }

        /// <summary>
        /// Fills the mandatory surname with the person surname if set, else the client name, else a
        /// generated text; for mandantNr 42 with both empty the result is "Mandant 42". A null
        /// anywhere along Contact, Person and BaseData counts as empty.
        /// </summary>
        internal static string GetPflichtfeldNachname(Client cpmClient, string mandantName, uint mandantNr)
        {
            var pflichtfeld = cpmClient.Contact?.Person?.BaseData?.Surname;

            if (string.IsNullOrEmpty(pflichtfeld))
                pflichtfeld = mandantName;
            if (string.IsNullOrEmpty(pflichtfeld))
                pflichtfeld = $"Mandant {mandantNr}";

            return pflichtfeld;
        }

        /// <summary>
        /// Maps a source address onto an API address and returns null for a null or unusable
        /// address, so callers must handle a null result.
        /// </summary>
        internal static Address FillAddress(WeldeVia.Definitions.Adresse rcAdresse, string cpmTag)
        {
            if (rcAdresse == null)
            {
                return null; 
            }

            if (!CheckUsefulAddress(rcAdresse))
            {
                return null;
            }

            var cpmAdresse = new Address();
            cpmAdresse.Id = new Uuid { Value = rcAdresse.GUID.ToString() };
            cpmAdresse.Tag = new Uuid { Value = cpmTag };
            cpmAdresse.AddressLine1 = rcAdresse.Strasse;
            // The second and third address lines have no source field and are always sent as empty
            // strings.
            cpmAdresse.AddressLine2 = "";
            cpmAdresse.AddressLine3 = "";
            cpmAdresse.PostalCode = rcAdresse.Plz;
            cpmAdresse.City = rcAdresse.Ort;
            // Country takes the two-letter ISO code of the source address.
            cpmAdresse.Country =
                rcAdresse.LandIso2;
            cpmAdresse.State = rcAdresse.Bundesland;
            cpmAdresse.Attention = rcAdresse.Adressergaenzung;

            // Pflichtfeld Addresszeile 1
            if (string.IsNullOrEmpty(cpmAdresse.AddressLine1))
            {
                // After the usefulness check at least one of street, postal code and city is set,
                // but any of the three may still be empty; each empty one gets the "---"
                // placeholder.
                cpmAdresse.AddressLine1 = "---";
            }

            // Pflichtfeld Postleitzahl
            if (string.IsNullOrEmpty(cpmAdresse.PostalCode))
            {
                cpmAdresse.PostalCode = "---";
            }

            // Pflichtfeld Stadt
            if (string.IsNullOrEmpty(cpmAdresse.City))
            {
                cpmAdresse.City = "---";
            }

            return cpmAdresse;
        }

        /// <summary>
        /// Reuses FillAddress with a fixed tag and copies only country, the three address lines,
        /// postal code and city into a BusinessUnitAddress; id, tag, state and attention are not
        /// carried over. A null from FillAddress is passed on as null.
        /// </summary>
        internal static BusinessUnitAddress FillBuCommunication(WeldeVia.Definitions.Adresse rcAdresse)
        {
            var add = FillAddress(rcAdresse, "516d5c2c-5adb-402d-80e9-e35b298f7f50");
            if (add == null)
            {
                return null;
            }

            var adresse = new BusinessUnitAddress
            {
                Country = add.Country,
                AddressLine1 = add.AddressLine1,
                AddressLine2 = add.AddressLine2,
                AddressLine3 = add.AddressLine3,
                PostalCode = add.PostalCode,
                Town = add.City
            };

            return adresse;
        }

        /// <summary>
        /// Operator precedence groups this as null OR (street AND postal code AND city all empty);
        /// an address with only a city, for example, counts as useful.
        /// </summary>
        internal static bool CheckUsefulAddress(WeldeVia.Definitions.Adresse rcAdresse)
        {
            if (rcAdresse == null || 
                string.IsNullOrEmpty(rcAdresse.Strasse) && 
                string.IsNullOrEmpty(rcAdresse.Plz) && 
                string.IsNullOrEmpty(rcAdresse.Ort))
            {
                
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when the tenant id value is null; tenantId itself must not be null, as its
        /// Value is read. The tenant id is parsed as a GUID, which throws FormatException on
        /// malformed text, and is rewritten in the lowercase hyphenated form that Guid.ToString
        /// produces.
        /// </summary>
        internal static Header GetCommandHeader(ActionProperty tenantId, ActionProperty operationId,
            ActionProperty operationTags, string commandType)
        {
            if (tenantId.Value != null)  
            {
                var cpmHeader = new Header()
                {
                    TenantId = new Uuid { Value = Guid.Parse(tenantId.Value).ToString() },
                    TenantType = TenantType.CpmDe,
                    OperationId = GetOperationId(operationId),
                };

                // The operation tags are completed before they are split into the header, so the
                // OriginalCommand entry is always present.
                var fullOperationTags = GetFullOperationTags(commandType, operationTags);
                SetOperationTagsInHeader(fullOperationTags, cpmHeader);

                return cpmHeader;
            }

            return null;


        }

        /// <summary>
        /// Always starts with OriginalCommand:commandType and appends the caller's tags after a
        /// comma; commandType "CreateClient" with tags "Source:Portal" gives
        /// "OriginalCommand:CreateClient,Source:Portal". Null or empty caller tags leave only the
        /// first entry.
        /// </summary>
        private static ActionProperty GetFullOperationTags(string commandType, ActionProperty operationTags)
        {
            var fullOperationTags = new ActionProperty
            {
                Name = ActionPropertyName.OperationTags.ToString(),
                Value = "OriginalCommand:" + commandType
            };

            if (operationTags != null && !string.IsNullOrEmpty(operationTags.Value))
            {
                fullOperationTags.Value += "," + operationTags.Value;
            }

            return fullOperationTags;
        }

        /// <summary>
        /// Splits the comma-separated list into key:value pairs and adds each one to the header.
        /// Every entry needs a colon; otherwise pair has one element and pair[1] throws
        /// IndexOutOfRangeException. A value holding a further colon keeps only the text before it,
        /// so "A:b:c" adds key A with value b.
        /// </summary>
        private static void SetOperationTagsInHeader(ActionProperty operationTags, Header header)
        {
            var tags = operationTags.Value.Split(',');

            foreach (var tag in tags)
            {
                var pair = tag.Split(':');
                header.OperationTags.Add(pair[0], pair[1]);
            }
        }

        /// <summary>
        /// A null operation id gives the header no operation id; a non-null one must hold GUID text
        /// and is normalized the same way as the tenant id.
        /// </summary>
        private static Uuid GetOperationId(ActionProperty operationId)
        {
            if (operationId != null)
            {
                return new Uuid { Value = Guid.Parse(operationId.Value).ToString() };
            }

            return null;
        }

        /// <summary>
        /// Prefers the operation id, normalized by Guid parsing, over the existing message id, so a
        /// command carrying an operation id uses it as its message id.
        /// </summary>
        internal static string GetMessageId(string existingMessageId, ActionProperty operationId)
        {
            if (operationId != null)
            {
                return Guid.Parse(operationId.Value).ToString();
            }

            return existingMessageId;
        }

        /// <summary>
        /// Sorts communication entries into phone numbers, e-mails and websites; a null list yields
        /// an empty Communication. Telefon, Fax, Mobiltelefon and DirektTelefon all go into
        /// phoneNumbers and differ only by their tags, and each type has one tag for business
        /// entries and one for private entries. Types without a case are ignored.
        /// </summary>
        internal static Communication GetCommunication(List<Kommunikation> kommunikation, bool isFirma, string loggerInfo)
        {
            var cpmCommunication = new Communication();

            if (kommunikation == null)
            {
                return cpmCommunication;
            }

            TaggedValue taggedValue;

            foreach (var komm in kommunikation)
            {
                switch (komm.Typ)
                {
                    case KommunikationsTyp.Telefon:
                        taggedValue = GetCommunicationTaggedValue(komm, "463d69a6-edf6-4526-8d71-66c536cb4c79",
                            "2eb90797-4289-4e10-a68a-be39183bbe61");
                        if (taggedValue != null)
                            cpmCommunication.phoneNumbers.Add(taggedValue);

                        break;

                    case KommunikationsTyp.Fax:
                        taggedValue = GetCommunicationTaggedValue(komm, "eeeaec51-fb64-48e1-9319-7fd9fa7aaf19",
                            "79438cd2-e05d-4599-9eaa-596e26b5d0d2");
                        if (taggedValue != null)
                            cpmCommunication.phoneNumbers.Add(taggedValue);

                        break;

                    case KommunikationsTyp.Mobiltelefon:
                        taggedValue = GetCommunicationTaggedValue(komm, "20fdd0c6-5bad-4814-ae8b-6bc855c857f6",
                            "06fefb79-0550-4a0c-9e70-c563c0f66480");
                        if (taggedValue != null)
                            cpmCommunication.phoneNumbers.Add(taggedValue);

                        break;

                    case KommunikationsTyp.DirektTelefon:
                        taggedValue = GetCommunicationTaggedValue(komm, "abe2c609-f8eb-459e-b0e7-ea5773a10b8d",
                            "63609ac0-8343-44a1-9e3c-e466fbbce034");

                        if (taggedValue != null)
                            cpmCommunication.phoneNumbers.Add(taggedValue);
                        break;

                    case KommunikationsTyp.Email:
                        taggedValue = GetCommunicationTaggedValue(komm, "0cc471c9-0fd7-4b38-af90-6b314f7ec6e6",
                            "c7bf7e83-1382-4979-b796-62ecaed0ab48");

                        // E-mails must also pass ValidateEmail, and the short-circuit keeps a null
                        // tagged value away from the regex. A null value from a blank entry also
                        // reaches the log branch, where taggedValue?.Value adds an empty text to
                        // the message.
                        if (taggedValue != null && ValidateEmail(taggedValue.Value))
                        {
                            cpmCommunication.Emails.Add(taggedValue);
                        }
                        else
                        {
                            Static.Logger.LogInformation(loggerInfo + " -- Ungültige E-Mail-Adresse: " + taggedValue?.Value);
                        }
                        break;

                    case KommunikationsTyp.Webseite:
                        taggedValue = GetCommunicationTaggedValue(komm, "47775036-9edc-43ad-aab6-a35e870f339f",
                            "38c8a37f-53c7-4a40-93ba-0b78b323e7bd");

                        if (taggedValue != null)
                            cpmCommunication.Websites.Add(taggedValue);
                        break;

                    default:
                        break;
                }
            }

            return cpmCommunication;
        }

        private static bool ValidateEmail(string value)
        {
            string pattern = @"^(([^<>()\[\]\\.,;:\s@""]+(\.[^<> ()\[\]\\.,;:\s@""]+)*)|("".+""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            return Regex.IsMatch(value, pattern);
        }

        /// <summary>
        /// Returns null for a blank number so callers can skip the entry. Otherwise it picks the
        /// private or business tag from IsPrivat, uses the entry's GUID as id and trims the number.
        /// </summary>
        private static TaggedValue GetCommunicationTaggedValue(Kommunikation komm, string tagGeschaeftlich,
            string tagPrivat)
        {
            if (string.IsNullOrWhiteSpace(komm.Nummer))
                return null;

            var cpmTag = komm.IsPrivat ? tagPrivat : tagGeschaeftlich;
            return new TaggedValue
            {
                Id = new Uuid { Value = komm.GUID.ToString() },
                Tag = new Uuid { Value = cpmTag },
                Value = komm.Nummer.Trim()
            };
        }

        /// <summary>
        /// Only Maennlich and Weiblich have their own value; every other Geschlecht maps to Other.
        /// </summary>
        internal static Gender GetGender(Geschlecht geschlecht)
        {
            switch (geschlecht)
            {
                case Geschlecht.Maennlich:
                    return Gender.Male;
                case Geschlecht.Weiblich:
                    return Gender.Female;

                default:
                    return Gender.Other;
            }
        }

        /// <summary>
        /// Null and DateTime.MinValue both count as no date and give a LocalDate with a null value.
        /// Any other date is written as four-digit year, two-digit month and two-digit day joined
        /// by hyphens, and the time of day is dropped.
        /// </summary>
        internal static LocalDate DateTimeToCPMDate(DateTime? datum)
        {
            var cpmDate = new LocalDate() { Value = null };
            if (datum.HasValue && datum.Value != DateTime.MinValue)
            {
                cpmDate.Value = datum.Value.ToString("yyyy-MM-dd");
            }

            return cpmDate;
        }

        /// <summary>
        /// Appends one team member per Zustaendigkeit to the caller's list, pairing the employee
        /// GUID with the Fachbereich GUID as role id; with no Zustaendigkeiten the list is left
        /// unchanged. Nothing is cleared first, so repeated calls append the same members again.
        /// </summary>
        internal static void GetClientTeamMembers(List<ClientTeamMember> clientTeamMembers, Uuid idClient, IMandantenDaten mandantenDaten)
        {
            var zustaendigkeiten = mandantenDaten.Zustaendigkeiten;
            if (zustaendigkeiten == null || zustaendigkeiten.Count == 0)
                return;
            foreach (var zustaendigkeit in zustaendigkeiten)
            {
                clientTeamMembers.Add(new ClientTeamMember()
                {
                    ClientId = idClient,
                    EmployeeId = new Uuid { Value = zustaendigkeit.GuidMitarbeiter.ToString() },
                    RoleId = new Uuid { Value = zustaendigkeit.GuidFachbereich.ToString() }
                });
            }
        }

        /// <summary>
        /// Reports the first Fachbereich flagged as main contact through the out parameter, or null
        /// if there is none, and appends a fixed set of seven roles to the caller's list.
        /// </summary>
        internal static void FillRolesList(IBOLibrary library, List<Role> roles, out Fachbereich hauptansprechpartner)
        {
            hauptansprechpartner = null;

            var tabLauflistung = library.GetGlobalDataFactory().GetFachbereiche();
            foreach (var fachbereich in tabLauflistung)
            {
                if (fachbereich.IsHauptansprechpartner)
                {
                    hauptansprechpartner = fachbereich;
                    break;
                }
            }

            // Each tuple holds a role id, a role name and a default description; the id and name
            // sent for a role always come from this table, and only the description may come from
            // stored data.
            var rollenGuidsUndNamen = new Tuple<string, string, string>[]
            {
                new("165ba909-ee9a-4a8f-b41e-aa29f46eae88", "Fibu", "Finanzbuchhaltung"),
                new("13b9dfce-a62c-4c1f-b9f6-13af04e7416a", "Lohn", "Lohn- und Gehaltsbuchhaltung"),
                new("ed43cc9f-86c9-4706-91ef-55059eaa5715", "Bilanz", "Jahresabschluss"),
                new("e19a13b9-59df-4894-a16f-0093f9d868d2", "Betriebliche Steuern", "Betriebliche Steuern"),
                new("23205794-d6c9-4917-bbe8-ad2b2cafa584", "Private Steuern", "Private Steuern"),
                new("6f1c3b65-73fc-4ced-8f5b-657a1032623e", "Steuerberatung", "Steuerberatung"),
                new("3bc3fa85-9f49-4334-8af1-cdd171d43a12", "Sonstige Beratung", "Sonstige Beratung"),
            };

            for (var i = 0; i < rollenGuidsUndNamen.Length; i++)
            {
                var fachbereich = rollenGuidsUndNamen[i];
                var beschreibung = fachbereich.Item3; 

                // A stored Fachbereich is looked up by GUID first and by name second; when both
                // lookups fail, the default description is kept. A stored entry named "Lohn" with
                // a different GUID, for example, still supplies its description to the Lohn role.
                var dbFachbereich = tabLauflistung.Find(f => f.GUID == new Guid(fachbereich.Item1));
                if (dbFachbereich != null)
                {
                    beschreibung = dbFachbereich.Beschreibung;
                }
                else
                {
                    dbFachbereich = tabLauflistung.Find(f => f.Name == fachbereich.Item2);
                    if (dbFachbereich != null)
                    {
                        beschreibung = dbFachbereich.Beschreibung;
                    }
                }

                roles.Add(
                    new Role
                    {
                        Id = new Uuid { Value = fachbereich.Item1 },
                        RoleDescription = beschreibung,
                        RoleName = fachbereich.Item2
                    });
            }
        }

        /// <summary>
        /// Returns null for a unit without a name. Id and ExternalId are set only when present, and
        /// the nullable's ToString gives the plain GUID text.
        /// </summary>
        internal static BusinessUnit GetBusinessUnit(CPMBusinessUnit rcBusinessUnit)
        {
            if (string.IsNullOrWhiteSpace(rcBusinessUnit.Name))
                return null;

            var bu = new BusinessUnit
            {
                Name = rcBusinessUnit.Name,
                Description = rcBusinessUnit.Description,
                LegalEntityType = new Uuid { Value = GetRechtsformGuid(rcBusinessUnit.Rechtsform) },
            };

            if (rcBusinessUnit.GUID.HasValue)
            {
                bu.Id = new Uuid { Value = rcBusinessUnit.GUID.ToString() };
            }
            if (rcBusinessUnit.ExternalId.HasValue)
            {
                bu.ExternalId = new Uuid { Value = rcBusinessUnit.ExternalId.ToString() };
            }

            // The communication wrapper is always created, even when FillBuCommunication returns
            // null for an unusable address, so phone, fax and e-mail can still be sent. Phone and
            // fax are copied as given when not blank; the e-mail is copied only when it also
            // passes ValidateEmail and is otherwise dropped without a log entry.
            bu.Address = new BusinessUnitCommunication { Address = FillBuCommunication(rcBusinessUnit.Adresse) };
            if (!string.IsNullOrWhiteSpace(rcBusinessUnit.Telefon))
            {
                bu.Address.phoneNumber = rcBusinessUnit.Telefon;
            }
            if (!string.IsNullOrWhiteSpace(rcBusinessUnit.Fax))
            {
                bu.Address.faxNumber = rcBusinessUnit.Fax;
            }
            if (!string.IsNullOrWhiteSpace(rcBusinessUnit.EMail) && ValidateEmail(rcBusinessUnit.EMail))
            {
                bu.Address.emailAddress = rcBusinessUnit.EMail;
            }

            return bu;
        }

        /// <summary>
        /// Works like GetBusinessUnit for a group and also lists each member unit by its id.
        /// </summary>
        internal static BusinessUnitGroup GetBusinessUnitGroup(CPMBusinessUnitGroup rcBusinessUnitGroup)
        {
            if (string.IsNullOrWhiteSpace(rcBusinessUnitGroup.Name))
                return null;

            var buGroup = new BusinessUnitGroup
            {
                Name = rcBusinessUnitGroup.Name,
                Description = rcBusinessUnitGroup.Description,
                LegalEntityType = new Uuid { Value = GetRechtsformGuid(rcBusinessUnitGroup.Rechtsform) },
            };

            if (rcBusinessUnitGroup.GUID.HasValue)
            {
                buGroup.Id = new Uuid { Value = rcBusinessUnitGroup.GUID.ToString() };
            }
            if (rcBusinessUnitGroup.ExternalId.HasValue)
            {
                buGroup.ExternalId = new Uuid { Value = rcBusinessUnitGroup.ExternalId.ToString() };
            }

            buGroup.Address = new BusinessUnitCommunication { Address = FillBuCommunication(rcBusinessUnitGroup.Adresse) };
            if (!string.IsNullOrWhiteSpace(rcBusinessUnitGroup.Telefon))
            {
                buGroup.Address.phoneNumber = rcBusinessUnitGroup.Telefon;
            }
            if (!string.IsNullOrWhiteSpace(rcBusinessUnitGroup.Fax))
            {
                buGroup.Address.faxNumber = rcBusinessUnitGroup.Fax;
            }
            if (!string.IsNullOrWhiteSpace(rcBusinessUnitGroup.EMail) && ValidateEmail(rcBusinessUnitGroup.EMail))
            {
                buGroup.Address.emailAddress = rcBusinessUnitGroup.EMail;
            }

            // BusinessUnits is enumerated directly, so it must not be null; an empty collection
            // gives a group with no members.
            foreach (var buId in rcBusinessUnitGroup.BusinessUnits)
            {
                buGroup.BusinessUnits.Add(new SelectedBusinessUnit
                {
                    BusinessUnitId = new Uuid { Value = buId.ToString() }
                });
            }

            return buGroup;
        }

        /// <summary>
        /// Maps a legal form to a fixed legal entity type id. Every value without its own case
        /// falls back to the default id, which several listed forms also return, so the result
        /// alone does not tell those forms apart.
        /// </summary>
        internal static string GetRechtsformGuid(Rechtsform rechtsform)
        {
            switch (rechtsform)
            {
                case Rechtsform.Unbekannt:
                    return "";
                case Rechtsform.EinzelunternehmenNatPerson:
                    return "5d39bb92-cfe9-4b57-b259-d72c9f1379ab";
                case Rechtsform.GbR:
                    return "515ba031-1eaf-4647-b744-a5c91484804c";
                case Rechtsform.OHG:
                    return "6d14c63a-1dda-43cc-9c0a-59a1b3fe6b74";
                case Rechtsform.PartG:
                    return "fa1a8cf0-a60c-44d6-b2c9-7db391876e97";
                case Rechtsform.KG:
                    return "54db8965-cd7f-48d3-81db-da6f6be5b0ed";
                case Rechtsform.GmbH:
                    return "4c60cd10-a6e1-4ac5-b8f6-52075174d47a";
                case Rechtsform.AG:
                    return "7c33b444-c4c9-44a0-8e86-6a8a6d462c24";
                case Rechtsform.GmbHAndCoKG:
                    return "211dd37d-38fd-4bfe-b877-9e76455b1090";
                case Rechtsform.AndereHandelsgesellschaft:
                    return "4e5dec34-ebbc-4924-9795-3cd7b95f67a2";
                case Rechtsform.EK:
                    return "8bf196cb-7f3e-4659-8f31-5cab466775cf";
                case Rechtsform.AndereHandelsgesellschaftKGaA:
                    return "ddb36457-9f6e-4ca1-b3ad-0d1230185f34";
                case Rechtsform.EinzelgewerbePerson:
                    return "6ff0f42c-ec63-4521-9bde-e934c5047aaa";
                case Rechtsform.UG:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
                case Rechtsform.AndereKollGesellschaft:
                    return "0d15e59b-5935-4273-b1cd-74c9f6889d8b";
                case Rechtsform.GmbHAndCoOHG:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
                case Rechtsform.UGAndCoAG:
                    return "b230dc56-1333-456e-9e74-0edbedc07a2c";
                case Rechtsform.LLP:
                    return "0d15e59b-5935-4273-b1cd-74c9f6889d8b";
                case Rechtsform.LLC:
                    return "54bfffb5-ee8c-450c-9fb6-3c7a306e3864";
                case Rechtsform.Organschaftsfall:
                    return "4806ac0d-3d64-4803-a994-d81b308d7435";
                case Rechtsform.PPP:
                    return "4d2c3fc2-f0ac-4da6-b794-ab696f1a7fe9";
                case Rechtsform.Kleinunternehmer:
                    return "f80c4022-5106-4a0e-9f26-230edfebb9fd";
                case Rechtsform.Unternehmensteil:
                    return "63d323e3-1040-4b02-8510-6196742bf113";
                case Rechtsform.UnternehmensteilOstZone:
                    return "f057b365-bf77-45e4-86a7-d9a31af6e637";
                case Rechtsform.FreieBerufe:
                    return "9d3e5b8d-c1d4-4a12-bcc1-9c037c65de54";
                case Rechtsform.SteuerpflBerliner:
                    return "de7682b6-bc99-42c7-baa8-3406217c5447";
                case Rechtsform.SteuerpflBerlinerOZ:
                    return "2051c67b-d066-4481-9c27-d97ef3a7ee24";
                case Rechtsform.LWUmsatzsteuersatz:
                    return "54bfffb5-ee8c-450c-9fb6-3c7a306e3864";
                case Rechtsform.LWUmsatzsteuersatzOstZone:
                    return "64865aee-6dcf-442d-9690-f798e6231491";
                case Rechtsform.OeffentlicheHand:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
                case Rechtsform.Stiftung:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
                case Rechtsform.GmbHSteuerpflchtigen:
                    return "d40eef26-6346-4a95-b55e-42e170f5a072";
                case Rechtsform.PrivatAnlage:
                    return "4d784e26-2b1f-447b-9268-c2f2dd5f6871";
                case Rechtsform.Bruchtteilsgemeinschaft:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
                case Rechtsform.Versicherungsvertreterverbund:
                    return "dff7b7ab-aa6e-4af7-9fdd-37937ee6645e";
                case Rechtsform.Organkreis:
                    return "a3efce2d-128a-4021-bbd7-0495b9a34c53";
                case Rechtsform.Genossenschaft:
                    return "e28404e3-d188-43b6-bc9d-d3d14ae73976";
                case Rechtsform.EingetragenerVerein:
                    return "f92c786e-fb83-4600-a8ce-67b0ed02824b";
                case Rechtsform.KGaA:
                    return "759ac346-e1b3-4a5f-b87a-98f352a16d90";
                case Rechtsform.SE:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
                case Rechtsform.Limited:
                    return "0819e5a7-259f-46ae-9fdd-c76de31c241b";
                case Rechtsform.Koerperschaft:
                    return "950ccb31-4c9b-45ed-bb22-21129ef9d9f3";
                case Rechtsform.AnstaltOeffentlichenRechts:
                    return "850cbbe5-e106-4e24-ab2b-383dd7fdac77";
                case Rechtsform.Erbengemeinschaft:
                    return "9aeab369-6f9e-4a1d-be47-56ba1a3c6da3";
                case Rechtsform.Wohnungseigentuemergemeinschaft:
                    return "42958ed9-e307-4c6b-855b-bbb799526528";
                case Rechtsform.Sonstige:
                    return "3bde3788-ac83-4b3b-8ccf-aad9fb1beb8d";

                default:
                    return "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3";
            }
        }
    }
}
