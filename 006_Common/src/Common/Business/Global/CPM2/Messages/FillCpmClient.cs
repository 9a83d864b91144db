/*
 * Builds a CPM Client message from a mandant and its data interface. GetCpmClient first decides
 * whether the mandant is sent at all. It then fills the client code, the firm flag, the org
 * structure, the authorization period, the contact and, on request, the frames. GetClientContact
 * picks the contact shape from MandantTyp and hands off to FillPerson, FillLegalEntity or both.
 * Each of those reads its own master-data contact and uses a substitute name when that contact or
 * its name is missing.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
  internal static class FillCpmClient
  {
    /// <summary>
    /// mandantenDaten is assigned before any early return, so callers get it even when the result
    /// is null. Null is returned for an internal group of the firm, or, with activeClientsOnly, for
    /// a mandate that ended before today.
    /// </summary>
    internal static Client GetCpmClient(IMandant rcMandant, bool activeClientsOnly, bool getClientsFrames, out IMandantenDaten mandantenDaten)
    {
      mandantenDaten = rcMandant.GetMandantenInterface();

      if (rcMandant.IsKanzlei() && mandantenDaten.MandantTyp == MandantenType.InterneGruppe)
        return null;

      // The comparison is strict, so a mandate ending today still counts as active. For example,
      // if MandatEnde is yesterday and activeClientsOnly is true, the result is null; if
      // MandatEnde is today, the client is kept.
      if (activeClientsOnly && mandantenDaten.MandatEnde.HasValue && mandantenDaten.MandatEnde.Value < DateTime.Today)
        return null;

      var cpmClient = new Client { ClientCode = rcMandant.MandantNr.ToString(), isFirm = rcMandant.IsKanzlei() };

      // orgStructure stays unset when the mandant has no business unit group id.
      Guid? guid = rcMandant.CpmBusinessUnitGroupId;
      if (guid.HasValue)
        cpmClient.orgStructure = new Uuid { Value = guid.ToString() };

      // The authorization period runs from MandatBeginn to MandatEnde, both converted through
      // DateTimeToCPMDate.
      cpmClient.Authorization = new Authorization
      {
        Start = FillCommandHelper.DateTimeToCPMDate(mandantenDaten.MandatBeginn),
        End = FillCommandHelper.DateTimeToCPMDate(mandantenDaten.MandatEnde),
      };

      cpmClient.Contact = GetClientContact(rcMandant, mandantenDaten);

      // Frames are built only on request; the false argument is passed through to GetClientFrames
      // unchanged.
      if (getClientsFrames)
        cpmClient.Frames = FillCpmClientFrames.GetClientFrames(rcMandant, mandantenDaten, false);

      return cpmClient;
    }

    /// <summary>
    /// Creates the empty extension objects up front, so the contact always carries them even though
    /// nothing here fills them. It then sets the id, alias and business unit, and lets the switch
    /// decide which of Person and LegalEntity exist.
    /// </summary>
    private static Contact GetClientContact(IMandant rcMandant, IMandantenDaten rcMandantenDaten)
    {
      var cpmContact = new Contact();
      cpmContact.Extension = new ContactExtensionData();
      cpmContact.Extension.De = new ContactExtensionDataDe();

      cpmContact.Id = FillCommandHelper.GetMandantUuid(rcMandant);
      cpmContact.Alias = rcMandant.GetKurzbezeichnung();
      Guid? guid = rcMandant.CpmBusinessUnitId;
      if (guid.HasValue)
        cpmContact.BusinessUnitId = new Uuid { Value = guid.ToString() };

      // For any MandantTyp outside these three cases, neither Person nor LegalEntity is created
      // and Type keeps its default. Both fill calls below are then skipped.
      switch (rcMandantenDaten.MandantTyp)
      {
        case MandantenType.NatuerlichePerson:
          cpmContact.Type = ContactType.Person;
          cpmContact.Person = new Person();
          break;
        case MandantenType.JuristischePerson:
          cpmContact.Type = ContactType.LegalEntity;
          cpmContact.LegalEntity = new LegalEntity();
          break;
        case MandantenType.Gemeinschaft:
          cpmContact.Type = ContactType.PersonLegalEntity;
          cpmContact.Person = new Person();
          cpmContact.LegalEntity = new LegalEntity();
          break;
      }

      // The fallback name is used when the short designation is empty; for example, mandant 1234
      // without an alias becomes "Mandant 1234".
      string name = cpmContact.Alias;
      if (String.IsNullOrEmpty(name)) name = $"Mandant {rcMandant.MandantNr}";

      // The log text uses the raw alias, even when empty, and gets a suffix per part; for example,
      // "Mandant ABC (1234) (privat)".
      string info = $"Mandant {cpmContact.Alias} ({rcMandant.MandantNr}) ";

      if (cpmContact.Person != null)
        FillPerson(cpmContact.Person, rcMandantenDaten, name, info + "(privat)");

      if (cpmContact.LegalEntity != null)
        FillLegalEntity(cpmContact.LegalEntity, rcMandantenDaten, name, info + "(Unternehmen)");

      return cpmContact;
    }

    /// <summary>
    /// Without a StammdatenPerson contact, only the surname is set, to the substitute name.
    /// Otherwise base data, communication, bank accounts and addresses all come from that contact
    /// and the mandant data.
    /// </summary>
    private static bool FillPerson(Person person, IMandantenDaten mandantenDaten, string ersatzName, string loggerInfo)
    {
      var rcKontakt = mandantenDaten.GetKontaktInterface(KontaktType.StammdatenPerson);
      if (rcKontakt == null)
      {
        person.BaseData = new PersonBaseData();
        person.BaseData.Surname = ersatzName;
        return true;
      }

      person.BaseData = new PersonBaseData();
      person.BaseData.Birthday = FillCommandHelper.DateTimeToCPMDate(rcKontakt.PersonDaten.Geburtstag);
      person.BaseData.FirstName = rcKontakt.PersonDaten.Vorname;
      person.BaseData.Surname = rcKontakt.PersonDaten.Name;
      // An empty surname from the contact is replaced by the substitute name, so the person always
      // has a surname.
      if (String.IsNullOrEmpty(person.BaseData.Surname)) person.BaseData.Surname = ersatzName;
      person.BaseData.Title = rcKontakt.PersonDaten.Titel;
      person.BaseData.Profession = mandantenDaten.Profession;
      // Uses the tax number of type EStNrSteuerpfl from the mandant's tax office list.
      person.BaseData.TaxReferenceNumber = FillCommandHelper.GetDefaultSteuernummer(mandantenDaten.SteuernummerFinanzamtListe, Steuerart.EStNrSteuerpfl);
      // Gender is always sent as Other here, whatever the source data holds.
      person.BaseData.Gender = Gender.Other;
      person.Communication = FillCommandHelper.GetCommunication(rcKontakt.Kommunikation, false, loggerInfo);

      // A community shares its bank accounts between both halves: the person part gets
      // private accounts, the company part business accounts, so no account is sent twice.
      Kontoart kontoart = (mandantenDaten.MandantTyp == MandantenType.Gemeinschaft ? Kontoart.Privat : Kontoart.Alle);
      person.BankAccounts = FillCommandHelper.GetBankAccounts(mandantenDaten.Bankverbindungen, loggerInfo, kontoart);

      person.Addresses = FillCommandHelper.GetAddressesMandant(rcKontakt.Adresse);


      return true;
    }

    /// <summary>
    /// Mirrors FillPerson but reads the StammdatenUnternehmen contact. It takes the trade tax
    /// number, the branch and the legal form, and for a community only the business bank accounts.
    /// </summary>
    private static bool FillLegalEntity(LegalEntity legalEntity, IMandantenDaten mandantenDaten, string ersatzName, string loggerInfo)
    {
      var rcKontakt = mandantenDaten.GetKontaktInterface(KontaktType.StammdatenUnternehmen);

      if (rcKontakt == null)
      {
        legalEntity.BaseData = new LegalEntityBaseData();
        legalEntity.BaseData.Name = ersatzName;
        return true;
      }

      legalEntity.BaseData = new LegalEntityBaseData();
      legalEntity.BaseData.Name = rcKontakt.Name;
      if (String.IsNullOrEmpty(legalEntity.BaseData.Name)) legalEntity.BaseData.Name = ersatzName;
      legalEntity.BaseData.Affix = rcKontakt.Name2;
      legalEntity.BaseData.FoundingDate = FillCommandHelper.DateTimeToCPMDate(mandantenDaten.Gruendungsdatum);
      // GetBranche yields both the branch id and its text, and both are sent.
      mandantenDaten.GetBranche(out string branchenId, out string branchenText);
      legalEntity.BaseData.Business = branchenText;  // Entsprechend CPM3 ist Business der Freitext; aber im CRM wird es hart gemappt: statt Business = Business wird BusinessId=Business gesetzt
      legalEntity.BaseData.BusinessId = branchenId;

      legalEntity.BaseData.VatId = mandantenDaten.UmsatzsteuerIdentnummer;
      legalEntity.BaseData.TaxReferenceNumber = FillCommandHelper.GetDefaultSteuernummer(mandantenDaten.SteuernummerFinanzamtListe, Steuerart.GewSt);
      legalEntity.BaseData.LegalFormType = new Uuid { Value = FillCommandHelper.GetRechtsformGuid(mandantenDaten.Rechtsform) };
      if (legalEntity.BaseData.LegalFormType.Value == "aed0d2c5-e933-45a1-84b2-9f89fc63d2d3")  // aed0d2c5-e933-45a1-84b2-9f89fc63d2d3 is Sonstige, which needs the free text description
        legalEntity.BaseData.CustomLegalFormType = mandantenDaten.RechtsformBezeichnung;

      legalEntity.Communication = FillCommandHelper.GetCommunication(rcKontakt.Kommunikation, true, loggerInfo);

      // Pairs with the Privat choice in FillPerson, so a community's accounts are split between
      // its two parts.
      Kontoart kontoart = (mandantenDaten.MandantTyp == MandantenType.Gemeinschaft ? Kontoart.Unternehmen : Kontoart.Alle);
      legalEntity.BankAccounts = FillCommandHelper.GetBankAccounts(mandantenDaten.Bankverbindungen, loggerInfo, kontoart);

      legalEntity.Addresses = FillCommandHelper.GetAddressesMandant(rcKontakt.Adresse);

      return true;
    }
  }
}
