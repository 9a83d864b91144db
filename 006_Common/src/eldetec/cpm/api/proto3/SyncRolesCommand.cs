/*
 * Protobuf-net message with a header and a role list, plus equality members. Equals compares the
 * headers with == and compares the role lists item by item with SequenceEqual, which calls
 * Role.Equals on each pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
  [ProtoContract()]
  public class SyncRolesCommand : IExtensible
  {
    private IExtension __pbn__extensionData;

    [ProtoMember(1, Name = @"header")]
    public Header Header { get; set; }

    [ProtoMember(2, Name = @"roles")]
    public List<Role> Roles { get; } = new List<Role>();
    public SyncRolesCommand()
    {

    }

    public override bool Equals(object obj)
    {
      // The types must match exactly, so an instance of a subclass never compares equal.
      if (obj == null || !GetType().Equals(obj.GetType()))
      {
        return false;
      }

      var other = obj as SyncRolesCommand;
      return
        Header == other.Header &&
        Roles.SequenceEqual(other.Roles)
      ;
    }

    public override int GetHashCode()
    {
      int hash = base.GetHashCode();
      if (Header != null)
      {
        hash ^= Header.GetHashCode();
      }
      if (Roles != null)
      {
        hash ^= Roles.GetHashCode();
      }

      return hash;
    }

    /// <summary>
    /// Two nulls are equal through the reference check. If only one side is null, the result is
    /// false before Equals runs.
    /// </summary>
    public static bool operator  ==(SyncRolesCommand lhs, SyncRolesCommand rhs) {
        if (ReferenceEquals(lhs, rhs)) return true;

        if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null)) return false;

        return lhs.Equals(rhs);
    }
    public static bool operator !=(SyncRolesCommand lhs, SyncRolesCommand rhs) { return !(lhs == rhs); }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
