/*
 * Adds a client's spouse and children to the relationship list as private contacts.
 * FillContactsForClient handles the spouse first and then each child in list order. Each contact
 * with a GUID becomes a Person embedded in a Relationship whose source is the client id and whose
 * type is a fixed relationship-type uuid.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
  internal static class FillCpmClientContacts
  {
    /// <summary>
    /// Appends to relationships in a fixed order: the spouse, if found, first, then the children.
    /// </summary>
    internal static void FillContactsForClient(List<Contact> contacts, Uuid idClient, IMandantenDaten mandantenDaten, List<Relationship> relationships, string clientName)
    {
      GetEhegatte(contacts, idClient, mandantenDaten, relationships, clientName);
      GetKinder(contacts, idClient, mandantenDaten, relationships, clientName);
    }

    private static void GetEhegatte(List<Contact> contacts, Uuid idClient, IMandantenDaten mandantenDaten, List<Relationship> relationships, string clientName)
    {
      IKontakt rcKontakt = mandantenDaten.GetKontaktInterface(KontaktType.StammdatenEhepartner, KontaktInterfaceOptions.EhepartnerIndirect);
      // If no spouse contact is returned, nothing is added for the spouse.
      if (rcKontakt == null) return;

      FillContactAndRelationship(rcKontakt, contacts, idClient, relationships, "2943f585-e126-45f0-bce9-48c746e0cbe6", clientName, "Ehegatte");  // Enschprechende Definition in Relationships.cs im CPM, dort auch der Übersetzungstext
    }

    private static void GetKinder(List<Contact> contacts, Uuid idClient, IMandantenDaten mandantenDaten, List<Relationship> relationships, string clientName)
    {
      List<IKind> rcKinder = mandantenDaten.GetKinder();
      // A null or empty child list adds nothing.
      if (rcKinder == null || rcKinder.Count == 0) return;

      foreach (var rcKind in rcKinder)
      {
        // Children without a contact record are skipped.
        if (rcKind.Kontakt != null)
          FillContactAndRelationship(rcKind.Kontakt, contacts, idClient, relationships, "9ad363bf-2417-4121-bc69-467213f78b8a", clientName, "Kind");   // Enschprechende Definition in Relationships.cs im CPM, dort auch der Übersetzungstext
      }
    }

    /// <summary>
    /// A contact without a GUID is skipped entirely, because that GUID becomes the contact id.
    /// Otherwise the contact is built as a Person and wrapped in a single relationship.
    /// </summary>
    private static void FillContactAndRelationship(IKontakt rcKontakt, List<Contact> contacts, Uuid idClient, List<Relationship> relationships, string relationshipTypeId, string clientName, string loggerInfo)
    {
      if (!rcKontakt.GUID.HasValue) return;

      var cpmContact = new Contact { Id = new Uuid { Value = rcKontakt.GUID.ToString() }, Type = ContactType.Person };
      cpmContact.Person = new Person();

      cpmContact.Person.BaseData = new PersonBaseData();
      cpmContact.Person.BaseData.Birthday = FillCommandHelper.DateTimeToCPMDate(rcKontakt.PersonDaten.Geburtstag);
      cpmContact.Person.BaseData.FirstName = rcKontakt.PersonDaten.Vorname;
      cpmContact.Person.BaseData.Surname = rcKontakt.PersonDaten.Name;
      // An empty surname falls back to the client's name.
      if (String.IsNullOrEmpty(cpmContact.Person.BaseData.Surname)) cpmContact.Person.BaseData.Surname = clientName;
      cpmContact.Person.BaseData.Title = rcKontakt.PersonDaten.Titel;
      cpmContact.Person.BaseData.Profession = rcKontakt.PersonDaten.Beruf;
      cpmContact.Person.BaseData.TaxReferenceNumber = FillCommandHelper.GetDefaultSteuernummer(rcKontakt.SteuernummerFinanzamtListe, Steuerart.EStNrSteuerpfl);
      cpmContact.Person.BaseData.Gender = Gender.Other;

      // The log text grows by the person's name; for example, "Kind Anna Muster".
      loggerInfo += " " + cpmContact.Person.BaseData.FirstName + " " + cpmContact.Person.BaseData.Surname;
      cpmContact.Person.Communication = FillCommandHelper.GetCommunication(rcKontakt.Kommunikation, false, loggerInfo);
      // All account types are taken, since the Privat/Unternehmen split applies only to
      // communities.
      cpmContact.Person.BankAccounts = FillCommandHelper.GetBankAccounts(rcKontakt.Bankverbindungen, loggerInfo, Kontoart.Alle);
      cpmContact.Person.Addresses = FillCommandHelper.GetAddressesMandant(rcKontakt.Adresse);

      // The contact travels inside the relationship as PrivateContact, with the client id as the
      // source.
      var cpmRelationship = new Relationship { SourceContact = idClient, PrivateContact = cpmContact };
      cpmRelationship.RelationshipTypes.Add(new Uuid { Value = relationshipTypeId });

      relationships.Add(cpmRelationship);
    }
  }
}
