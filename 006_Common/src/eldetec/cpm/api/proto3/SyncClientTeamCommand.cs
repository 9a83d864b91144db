/*
 * Sends a Header, one client id and a list of team members in a single protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class SyncClientTeamCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// This member is declared before tag 2, but tags define the wire layout, not declaration
		/// order. Moving members around changes nothing for peers.
		/// </summary>
		[ProtoMember(3, Name = @"client_id")]
		public Uuid ClientId { get; set; }

		[ProtoMember(2, Name = @"client_team_member")]
		public List<ClientTeamMember> ClientTeamMembers { get; } = new List<ClientTeamMember>();
	}
}
