/*
 * Protobuf-net role record with an id, a name and a description. It adds value equality: Equals,
 * GetHashCode and the == and != operators compare these three fields rather than references. The
 * operators deal with null first and then defer to Equals.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
  [ProtoContract()]
  public class Role : IExtensible
  {
    private IExtension __pbn__extensionData;

    [ProtoMember(1, Name = @"id")]
    public Uuid Id { get; set; }

    [DefaultValue("")]
    [ProtoMember(2, Name = @"role_name")]
    public string RoleName { get; set; } = "";

    [DefaultValue("")]
    [ProtoMember(3, Name = @"role_description")]
    public string RoleDescription { get; set; } = "";
    public Role()
    {

    }

    public override bool Equals(object obj)
    {
      // The types must match exactly, so a subclass instance never equals a Role. After this check
      // the as cast cannot produce null.
      if (obj == null || !GetType().Equals(obj.GetType()))
      {
        return false;
      }

      var other = obj as Role;
      // Id goes through the Uuid == operator, so two separate Uuid objects with the same Value
      // match.
      return
        Id == other.Id &&
        RoleName == other.RoleName &&
        RoleDescription == other.RoleDescription
      ;
    }

    public override int GetHashCode()
    {
      // Starts at 1 and XORs in the hash of each non-null field. With all three fields null, the
      // result stays 1.
      int hash = 1;
      if (Id != null)
      {
        hash ^= Id.GetHashCode();
      }
      if (RoleName != null)
      {
        hash ^= RoleName.GetHashCode();
      }
      if (RoleDescription != null)
      {
        hash ^= RoleDescription.GetHashCode();
      }

      return hash;
    }

    public static bool operator  ==(Role lhs, Role rhs) {
        if (ReferenceEquals(lhs, rhs)) return true;

        if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null)) return false;

        return lhs.Equals(rhs);
    }
    public static bool operator !=(Role lhs, Role rhs) { return !(lhs == rhs); }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
