/*
 * Protobuf error categories for responses; Validation, being zero, is the proto3 default.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE0079, IDE1006
namespace eldetec.cpm.api.proto3.response
{
  [global::ProtoBuf.ProtoContract()]
  public enum ErrorType
  {
    [global::ProtoBuf.ProtoEnum(Name = @"validation")]
    Validation = 0,
  }
}
