/*
 * Wraps an identifier string as the protobuf contract named UUID. It has value equality, so ids
 * from separate messages compare by content, and Value starts as an empty string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
  [ProtoContract(Name = @"UUID")]
  public class Uuid : IExtensible
  {
    private IExtension __pbn__extensionData;

    [DefaultValue("")]
    [ProtoMember(1, Name = @"value")]
    public string Value { get; set; } = "";
    public Uuid()
    {

    }

    public override bool Equals(object obj)
    {
      if (obj == null || !GetType().Equals(obj.GetType()))
      {
        return false;
      }

      var other = obj as Uuid;
      // Covers a Value set to null: two null values are equal, and a null never equals a non-null
      // value.
      return
        Value == null ? other.Value == null : Value.Equals(other.Value)
      ;
    }

    public override int GetHashCode()
    {
      // When Value is null, the hash stays 1.
      int hash = 1;
      if (Value != null)
      {
        hash ^= Value.GetHashCode();
      }

      return hash;
    }

    public static bool operator  ==(Uuid lhs, Uuid rhs) {
        if (ReferenceEquals(lhs, rhs)) return true;

        if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null)) return false;

        // String == is ordinal and case sensitive, so "ab" and "AB" count as different ids.
        return lhs.Value == rhs.Value;
    }
    public static bool operator !=(Uuid lhs, Uuid rhs) { return !(lhs == rhs); }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
