/*
 * Declares protobuf-net message contracts for employees, persons, legal entities, members, free
 * fields and relationships, so they can be written and read in protocol-buffer wire format. Each
 * class is marked [ProtoContract], and each property's ProtoMember number is what identifies it on
 * the wire. The Name only labels the field, so renumbering a member breaks compatibility with
 * existing data while renaming it does not. Messages nest by reference: an Employee holds a
 * BaseData, a HiringStatus, a WorkingTimes wrapper and a Member, and each is encoded as an
 * embedded length-delimited message. Every class keeps fields it does not recognise in its own
 * extension slot, so they survive a read-and-write round trip.
 */
#region Imports

using ProtoBuf;
using System.Collections.Generic;

#endregion

namespace eldetec.cpm.api.proto3
{
  /// <summary>
  /// Nested message properties start as null and stay null after deserialization when the sender
  /// omits them, so a chain such as BaseData.FirstName needs a null check at each step.
  /// </summary>
  [ProtoContract]
  public class Employee: IExtensible
  {
    [ProtoMember(1, Name = "id")]
    public eldetec.cpm.api.proto3.Uuid Id { get; set; }

    [ProtoMember(2, Name = "base_data")]
    public eldetec.cpm.api.proto3.EmployeeBaseData BaseData { get; set; }

    [ProtoMember(3, Name = "hiring_status")]
    public eldetec.cpm.api.proto3.HiringStatus HiringStatus { get; set; }

    [ProtoMember(4, Name = "communication")]
    public eldetec.cpm.api.proto3.Communication Communication { get; set; }

    /// <summary>
    /// With no Name given, the member name itself labels field 6. The list sits in its own
    /// WorkingTimes message, so on the wire field 6 is an embedded message whose field 1 repeats
    /// once per WorkingTime.
    /// </summary>
    [ProtoMember(6)]
    public WorkingTimes workingTimes { get; set; }

    [ProtoMember(7, Name = "addresses")]
    public eldetec.cpm.api.proto3.Addresses Addresses { get; set; }

    [ProtoMember(8, Name = "bank_accounts")]
    public eldetec.cpm.api.proto3.BankAccounts BankAccounts { get; set; }

    [ProtoMember(9, Name = "free_field_values")]
    public eldetec.cpm.api.proto3.FreeFieldValues FreeFieldValues { get; set; }

    [ProtoMember(10, Name = "member")]
    public eldetec.cpm.api.proto3.Member Member { get; set; }

    /// <summary>
    /// Holds unrecognised fields read from the wire; Extensible.GetExtensionObject creates it
    /// lazily only when createIfMissing is true. The interface is implemented explicitly, so this
    /// is reachable only through IExtensible, which is how protobuf-net uses it.
    /// </summary>
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class EmployeeBaseData: IExtensible
  {
    [ProtoMember(1, Name = "gender")]
    public eldetec.cpm.api.proto3.Gender Gender { get; set; }

    /// <summary>
    /// The DefaultValue("") attribute and the "" initializer work as a pair: an empty string equals
    /// the declared default, so it is not written, and when the field is absent on read the
    /// initializer leaves "" in place rather than null. The same pairing is used for every string
    /// field in these contracts.
    /// </summary>
    [ProtoMember(2, Name = "title"), System.ComponentModel.DefaultValue("")]
    public string Title { get; set; } = "";

    [ProtoMember(3, Name = "first_name"), System.ComponentModel.DefaultValue("")]
    public string FirstName { get; set; } = "";

    [ProtoMember(4, Name = "surname"), System.ComponentModel.DefaultValue("")]
    public string Surname { get; set; } = "";

    [ProtoMember(5, Name = "birthday")]
    public eldetec.cpm.api.proto3.LocalDate Birthday { get; set; }

    [ProtoMember(6, Name = "tax_reference_number"), System.ComponentModel.DefaultValue("")]
    public string TaxReferenceNumber { get; set; } = "";

    [ProtoMember(7, Name = "social_security_no"), System.ComponentModel.DefaultValue("")]
    public string SocialSecurityNo { get; set; } = "";

    [ProtoMember(8, Name = "number"), System.ComponentModel.DefaultValue("")]
    public string Number { get; set; } = "";

    [ProtoMember(9, Name = "alias"), System.ComponentModel.DefaultValue("")]
    public string Alias { get; set; } = "";

    /// <summary>
    /// chatAccess (10) and isChatDisabled (11) are separate fields that default to false, and
    /// nothing here ties one to the other. Member carries a pair with the same names under the
    /// different numbers 5 and 6.
    /// </summary>
    [ProtoMember(10)]
    public bool chatAccess { get; set; }

    [ProtoMember(11)]
    public bool isChatDisabled { get; set; }

    [ProtoMember(12, Name = "surname_prefix"), System.ComponentModel.DefaultValue("")]
    public string SurnamePrefix { get; set; } = "";

    /// <summary>
    /// A Uuid reference held as an embedded message; it is null when absent, not an empty id.
    /// </summary>
    [ProtoMember(13)]
    public eldetec.cpm.api.proto3.Uuid businessUnit { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Both dates are optional messages. A null TerminationDate is simply not written, so a reader
  /// sees absence instead of a placeholder date.
  /// </summary>
  [ProtoContract]
  public class HiringStatus: IExtensible
  {
    [ProtoMember(1, Name = "hiring_date")]
    public eldetec.cpm.api.proto3.LocalDate HiringDate { get; set; }

    [ProtoMember(2, Name = "termination_date")]
    public eldetec.cpm.api.proto3.LocalDate TerminationDate { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class WorkingTimes: IExtensible
  {
    /// <summary>
    /// The list is get-only: protobuf-net adds decoded entries to this existing instance, writing
    /// each WorkingTime as a separate field-1 entry in list order. An empty list writes nothing and
    /// reads back as empty, not null.
    /// </summary>
    [ProtoMember(1)]
    public List<WorkingTime> working_times { get; } = new List<WorkingTime>();

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// One weekly schedule that starts at ValidFrom, with Monday through Sunday mapped to fields 3 to
  /// 9 in order. Values are minutes as doubles, so eight hours on Monday is MinutesMonday = 480.0.
  /// Each value travels as a 64-bit fixed field, and a day left at 0 reads back as 0 whether or not
  /// it was written.
  /// </summary>
  [ProtoContract]
  public class WorkingTime: IExtensible
  {
    [ProtoMember(1, Name = "id")]
    public eldetec.cpm.api.proto3.Uuid Id { get; set; }

    [ProtoMember(2, Name = "valid_from")]
    public eldetec.cpm.api.proto3.LocalDate ValidFrom { get; set; }

    [ProtoMember(3, Name = "minutes_monday")]
    public double MinutesMonday { get; set; }

    [ProtoMember(4, Name = "minutes_tuesday")]
    public double MinutesTuesday { get; set; }

    [ProtoMember(5, Name = "minutes_wednesday")]
    public double MinutesWednesday { get; set; }

    [ProtoMember(6, Name = "minutes_thursday")]
    public double MinutesThursday { get; set; }

    [ProtoMember(7, Name = "minutes_friday")]
    public double MinutesFriday { get; set; }

    [ProtoMember(8, Name = "minutes_saturday")]
    public double MinutesSaturday { get; set; }

    [ProtoMember(9, Name = "minutes_sunday")]
    public double MinutesSunday { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class TaxAdvisorFirm: IExtensible
  {
    [ProtoMember(1, Name = "name"), System.ComponentModel.DefaultValue("")]
    public string Name { get; set; } = "";

    [ProtoMember(2, Name = "affix"), System.ComponentModel.DefaultValue("")]
    public string Affix { get; set; } = "";

    [ProtoMember(3, Name = "vat_id"), System.ComponentModel.DefaultValue("")]
    public string VatId { get; set; } = "";

    [ProtoMember(4, Name = "homepage"), System.ComponentModel.DefaultValue("")]
    public string Homepage { get; set; } = "";

    [ProtoMember(5, Name = "bank_accounts")]
    public eldetec.cpm.api.proto3.BankAccounts BankAccounts { get; set; }

    [ProtoMember(6, Name = "creditor"), System.ComponentModel.DefaultValue("")]
    public string Creditor { get; set; } = "";

    /// <summary>
    /// IsRequired = false is protobuf-net's default, so fields 7, 10 and 11 follow the same
    /// presence rules as the other members. An empty FormatClientCode is still omitted because of
    /// the DefaultValue pairing.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name = "format_client_code")]
    [System.ComponentModel.DefaultValue("")]
    public string FormatClientCode { get; set; } = "";

    [ProtoMember(10, IsRequired = false, Name = "addresses")]
    public Addresses Addresses { get; set; }

    /// <summary>
    /// Unlike the list properties, this array has no initializer and is null when no entries were
    /// read. Packed encoding puts all values in one length-delimited block: [1, 2] is written as
    /// tag 0x5A ((11 &lt;&lt; 3) | 2), length 2, then bytes 01 02.
    /// </summary>
    [ProtoMember(11, IsRequired = false, Name = "supported_client_language", IsPacked = true)]
    public int[] SupportedClientLanguages{ get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class FreeFieldValues: IExtensible
  {
    /// <summary>
    /// Get-only list that is filled in place on read; each FreeFieldValue is one field-1 entry.
    /// </summary>
    [ProtoMember(1, Name = "values")]
    public List<FreeFieldValue> Values { get; } = new List<FreeFieldValue>();

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Carries one free-field value as text under an ApiKey. FreeFieldDefinition has an ApiKey as
  /// well (field 8 there, field 1 here), and nothing in this code checks that the two match or that
  /// Value fits the definition's Type.
  /// </summary>
  [ProtoContract]
  public class FreeFieldValue: IExtensible
  {
    [ProtoMember(1, Name = "api_key"), System.ComponentModel.DefaultValue("")]
    public string ApiKey { get; set; } = "";

    [ProtoMember(2, Name = "value"), System.ComponentModel.DefaultValue("")]
    public string Value { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class FreeFieldDefinition : IExtensible
  {
    [ProtoMember(1, Name = "usage")]
    public eldetec.cpm.api.proto3.Usage Usage { get; set; }

    [ProtoMember(2, Name = "type")]
    public eldetec.cpm.api.proto3.FreeFieldType Type { get; set; }

    [ProtoMember(3, Name = "name"), System.ComponentModel.DefaultValue("")]
    public string Name { get; set; } = "";

    [ProtoMember(4, Name = "default_value"), System.ComponentModel.DefaultValue("")]
    public string DefaultValue { get; set; } = "";

    /// <summary>
    /// Repeated strings, kept in list order; the list is get-only and filled in place on read.
    /// </summary>
    [ProtoMember(5, Name = "allowed_values")]
    public List<string> AllowedValues { get; } = new List<string>();

    /// <summary>
    /// Order and Column are plain ints whose unset value is 0, so a reader cannot tell an explicit
    /// 0 from an absent field.
    /// </summary>
    [ProtoMember(6, Name = "order")]
    public int Order { get; set; }

    [ProtoMember(7, Name = "column")]
    public int Column { get; set; }

    [ProtoMember(8, Name = "api_key"), System.ComponentModel.DefaultValue("")]
    public string ApiKey { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Has the same shape as Person, with base data, communication, bank accounts and addresses at
  /// fields 1 to 4. Only the base-data message type differs.
  /// </summary>
  [ProtoContract]
  public class LegalEntity: IExtensible
  {
    [ProtoMember(1, Name = "base_data")]
    public eldetec.cpm.api.proto3.LegalEntityBaseData BaseData { get; set; }

    [ProtoMember(2, Name = "communication")]
    public eldetec.cpm.api.proto3.Communication Communication { get; set; }

    [ProtoMember(3, Name = "bank_accounts")]
    public eldetec.cpm.api.proto3.BankAccounts BankAccounts { get; set; }

    [ProtoMember(4, Name = "addresses")]
    public eldetec.cpm.api.proto3.Addresses Addresses { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class LegalEntityBaseData: IExtensible
  {
    [ProtoMember(1, Name = "name"), System.ComponentModel.DefaultValue("")]
    public string Name { get; set; } = "";

    [ProtoMember(2, Name = "affix"), System.ComponentModel.DefaultValue("")]
    public string Affix { get; set; } = "";

    [ProtoMember(3, Name = "founding_date")]
    public eldetec.cpm.api.proto3.LocalDate FoundingDate { get; set; }

    [ProtoMember(4, Name = "business_id"), System.ComponentModel.DefaultValue("")]
    public string BusinessId { get; set; } = "";

    [ProtoMember(5, Name = "business"), System.ComponentModel.DefaultValue("")]
    public string Business { get; set; } = "";

    [ProtoMember(6, Name = "vat_id"), System.ComponentModel.DefaultValue("")]
    public string VatId { get; set; } = "";

    [ProtoMember(7, Name = "tax_reference_number"), System.ComponentModel.DefaultValue("")]
    public string TaxReferenceNumber { get; set; } = "";

    /// <summary>
    /// LegalFormType is a Uuid reference, and CustomLegalFormType (field 9) is free text alongside
    /// it. Either, both or neither may be set; the contract enforces no choice between them.
    /// </summary>
    [ProtoMember(8, Name = "legal_form_type")]
    public Uuid LegalFormType { get; set; }

    [ProtoMember(9, Name = "custom_legal_form_type"), System.ComponentModel.DefaultValue("")]
    public string CustomLegalFormType { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class Member: IExtensible
  {
    [ProtoMember(1, Name = "id")]
    public eldetec.cpm.api.proto3.Uuid Id { get; set; }

    [ProtoMember(2, Name = "user_name"), System.ComponentModel.DefaultValue("")]
    public string UserName { get; set; } = "";

    [ProtoMember(3, Name = "organization_access")]
    public eldetec.cpm.api.proto3.OrganizationAccess OrganizationAccess { get; set; }

    [ProtoMember(4, Name = "admin")]
    public bool Admin { get; set; }

    [ProtoMember(5)]
    public bool chatAccess { get; set; }

    [ProtoMember(6)]
    public bool isChatDisabled { get; set; }

    /// <summary>
    /// aaaId and aaaTenantId have no Name, so the member names label fields 7 and 8. Both are null
    /// when absent.
    /// </summary>
    [ProtoMember(7)]
    public eldetec.cpm.api.proto3.Uuid aaaId { get; set; }

    [ProtoMember(8)]
    public eldetec.cpm.api.proto3.Uuid aaaTenantId { get; set; }

    /// <summary>
    /// Get-only list of access entries as repeated field 9, filled in place on read and empty
    /// rather than null when absent.
    /// </summary>
    [ProtoMember(9, Name = "app_access_list")]
    public List<AppAccessEntry> AppAccessLists { get; } = new List<AppAccessEntry>();

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class Person: IExtensible
  {
    [ProtoMember(1, Name = "base_data")]
    public eldetec.cpm.api.proto3.PersonBaseData BaseData { get; set; }

    [ProtoMember(2, Name = "communication")]
    public eldetec.cpm.api.proto3.Communication Communication { get; set; }

    [ProtoMember(3, Name = "bank_accounts")]
    public eldetec.cpm.api.proto3.BankAccounts BankAccounts { get; set; }

    [ProtoMember(4, Name = "addresses")]
    public eldetec.cpm.api.proto3.Addresses Addresses { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// The fields resemble EmployeeBaseData, but the numbering differs: Profession takes 5 here,
  /// Birthday moves to 6, and SurnamePrefix is 9 rather than 12. Bytes written from one type
  /// therefore cannot be read as the other.
  /// </summary>
  [ProtoContract]
  public class PersonBaseData: IExtensible
  {
    [ProtoMember(1, Name = "gender")]
    public eldetec.cpm.api.proto3.Gender Gender { get; set; }

    [ProtoMember(2, Name = "title"), System.ComponentModel.DefaultValue("")]
    public string Title { get; set; } = "";

    [ProtoMember(3, Name = "first_name"), System.ComponentModel.DefaultValue("")]
    public string FirstName { get; set; } = "";

    [ProtoMember(4, Name = "surname"), System.ComponentModel.DefaultValue("")]
    public string Surname { get; set; } = "";

    [ProtoMember(5, Name = "profession"), System.ComponentModel.DefaultValue("")]
    public string Profession { get; set; } = "";
    
    [ProtoMember(6, Name = "birthday")]
    public eldetec.cpm.api.proto3.LocalDate Birthday { get; set; }

    [ProtoMember(7, Name = "tax_reference_number"), System.ComponentModel.DefaultValue("")]
    public string TaxReferenceNumber { get; set; } = "";

    [ProtoMember(8, Name = "social_security_no"), System.ComponentModel.DefaultValue("")]
    public string SocialSecurityNo { get; set; } = "";

    [ProtoMember(9, Name = "surname_prefix"), System.ComponentModel.DefaultValue("")]
    public string SurnamePrefix { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Pairs a request Header with the single Uuid it asks about; both are null unless set.
  /// </summary>
  [ProtoContract]
  public class IdQuery: IExtensible
  {
    [ProtoMember(1, Name = "header")]
    public eldetec.cpm.api.proto3.Header Header { get; set; }

    [ProtoMember(2, Name = "id")]
    public eldetec.cpm.api.proto3.Uuid Id { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class Relationship: IExtensible
  {
    [ProtoMember(1, Name = "source_contact")]
    public eldetec.cpm.api.proto3.Uuid SourceContact { get; set; }

    [ProtoMember(2, Name = "target_contact")]
    public eldetec.cpm.api.proto3.Uuid TargetContact { get; set; }

    /// <summary>
    /// Repeated Uuid references, one embedded message per entry, in list order. The list is
    /// get-only and empty when none are sent.
    /// </summary>
    [ProtoMember(3, Name = "relationship_types")]
    public List<Uuid> RelationshipTypes { get; } = new List<Uuid>();

    [ProtoMember(4, Name = "is_primary")]
    public bool IsPrimary { get; set; }

    /// <summary>
    /// PrivateContact, SourceMember and TargetMember embed full messages alongside the Uuid
    /// references in fields 1 and 2. The contract does not require the embedded Member ids to match
    /// those Uuids.
    /// </summary>
    [ProtoMember(5, Name = "private_contact")]
    public eldetec.cpm.api.proto3.Contact PrivateContact { get; set; }

    [ProtoMember(6, Name = "source_member")]
    public eldetec.cpm.api.proto3.Member SourceMember { get; set; }

    [ProtoMember(7, Name = "target_member")]
    public eldetec.cpm.api.proto3.Member TargetMember { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class RelationshipType: IExtensible
  {
    [ProtoMember(1, Name = "name"), System.ComponentModel.DefaultValue("")]
    public string Name { get; set; } = "";

    [ProtoMember(2, Name = "description"), System.ComponentModel.DefaultValue("")]
    public string Description { get; set; } = "";

    [ProtoMember(3, Name = "group")]
    public eldetec.cpm.api.proto3.Uuid Group { get; set; }

    /// <summary>
    /// Id is field 4 even though it identifies the type; its place on the wire comes from this
    /// number, not from the order of declaration.
    /// </summary>
    [ProtoMember(4, Name = "id")]
    public eldetec.cpm.api.proto3.Uuid Id { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
