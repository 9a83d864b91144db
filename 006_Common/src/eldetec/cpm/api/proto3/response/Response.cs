/*
 * Defines the response messages sent back for requests: acceptance, success and error. Each
 * carries a response Header and a message string, and ErrorResponse adds an error type. Its Header
 * extends the request header with operation fields.
 */
#region Imports

using ProtoBuf;
using System.Collections.Generic;

#endregion

namespace eldetec.cpm.api.proto3.response
{
  [ProtoContract]
  public class AcceptanceResponse: IExtensible
  {
    [ProtoMember(1, Name = "header")]
    public Header Header { get; set; }

    [ProtoMember(2, Name = "message"), System.ComponentModel.DefaultValue("")]
    public string Message { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class SuccessResponse: IExtensible
  {
    [ProtoMember(1, Name = "header")]
    public Header Header { get; set; }

    [ProtoMember(2, Name = "message"), System.ComponentModel.DefaultValue("")]
    public string Message { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  [ProtoContract]
  public class ErrorResponse: IExtensible
  {
    [ProtoMember(1, Name = "header")]
    public Header Header { get; set; }

    /// <summary>
    /// An enum field; when the sender omits it, the reader gets the enum's zero value.
    /// </summary>
    [ProtoMember(2, Name = "error_type")]
    public eldetec.cpm.api.proto3.response.ErrorType ErrorType { get; set; }

    [ProtoMember(3, Name = "message"), System.ComponentModel.DefaultValue("")]
    public string Message { get; set; } = "";

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }

  /// <summary>
  /// Fields 1 to 3 share numbers and types with the request Header, so request-header bytes read
  /// into this type keep the tenant, organization and params, and leave the operation fields empty.
  /// Fields 4 to 6 exist only here.
  /// </summary>
  [ProtoContract]
  public class Header: IExtensible
  {
    [ProtoMember(1, Name = "tenant_id")]
    public eldetec.cpm.api.proto3.Uuid TenantId { get; set; }

    [ProtoMember(2, Name = "organization_id")]
    public eldetec.cpm.api.proto3.Uuid OrganizationId { get; set; }

    [ProtoMember(3, Name = "params")]
    [ProtoMap]
    public Dictionary<string, string> Params { get; } = new Dictionary<string, string>();

    [ProtoMember(4, Name = "operation_id")]
    public eldetec.cpm.api.proto3.Uuid OperationId { get; set; }

    [ProtoMember(5, Name = "operation_tags")]
    [ProtoMap]
    public Dictionary<string, string> OperationTags { get; } = new Dictionary<string, string>();

    /// <summary>
    /// A well-known Any message that pairs a type URL with the serialized bytes of some other
    /// message. A reader must check the type URL before unpacking, and the property is null when
    /// absent.
    /// </summary>
    [ProtoMember(6, Name = "operation_command")]
    public Google.Protobuf.WellKnownTypes.Any OperationCommand { get; set; }

    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
      Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
