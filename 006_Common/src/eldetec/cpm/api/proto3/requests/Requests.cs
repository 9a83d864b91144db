/*
 * Defines request messages and their shared Header. A FullSyncRequest lists the data subsets it
 * wants, and a CpmVersionChangeRequest carries a version string. Both lead with a Header that
 * holds tenant and organization ids plus a free-form string map.
 */
#region Imports

using ProtoBuf;
using System.Collections.Generic;

#endregion

namespace eldetec.cpm.api.proto3.requests
{
  [ProtoContract]
  public class FullSyncRequest: IExtensible
  {
    [ProtoMember(1, Name = "header")]
    public Header Header { get; set; }

    /// <summary>
    /// Packed repeated enum: the subsets go out as varints in one block, so [Employees, Roles] is
    /// written as the bytes 02 04 under field 2. The list is get-only and filled in place on read.
    /// </summary>
    [ProtoMember(2, Name = "subsets", IsPacked = true)]
    public List<FullSyncRequest.Subset> Subsets { get; } = new List<FullSyncRequest.Subset>();

    [ProtoContract]
    public enum Subset
    {
      /// <summary>
      /// Clients is 0, which protobuf treats as the default enum value. In this packed list each
      /// entry is still written explicitly, so Clients is not lost.
      /// </summary>
      [ProtoEnum(Name = "clients")] Clients = 0,
      [ProtoEnum(Name = "contacts")] Contacts = 1,
      [ProtoEnum(Name = "employees")] Employees = 2,
      [ProtoEnum(Name = "client_team_members")] ClientTeamMembers = 3,
      [ProtoEnum(Name = "roles")] Roles = 4,
      [ProtoEnum(Name = "companion_configuration")] CompanionConfiguration = 5,
      [ProtoEnum(Name = "free_fields")] FreeFields = 6,
      [ProtoEnum(Name = "relationships")] Relationships = 7,
      [ProtoEnum(Name = "tax_advisor_firm")] TaxAdvisorFirm = 8,
    }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class CpmVersionChangeRequest: IExtensible
  {
    [ProtoMember(1, Name = "header")]
    public Header Header { get; set; }

    [ProtoMember(2, Name = "version"), System.ComponentModel.DefaultValue("")]
    public string Version { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class Header: IExtensible
  {
    [ProtoMember(1, Name = "tenant_id")]
    public eldetec.cpm.api.proto3.Uuid TenantId { get; set; }

    [ProtoMember(2, Name = "organization_id")]
    public eldetec.cpm.api.proto3.Uuid OrganizationId { get; set; }

    /// <summary>
    /// [ProtoMap] encodes the dictionary as repeated key/value entry messages under field 3. The
    /// dictionary is get-only and filled in place on read.
    /// </summary>
    [ProtoMember(3, Name = "params")]
    [ProtoMap]
    public Dictionary<string, string> Params { get; } = new Dictionary<string, string>();

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
