/*
 * Protobuf-net message that adds one team member link: the shared Header goes at tag 1 and the
 * ClientTeamMember at tag 2.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class AddToClientTeamCommand : IExtensible
	{
		/// <summary>
		/// Keeps fields that this contract does not know, so they are written back out when the
		/// message is serialized again.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"client_team_member")]
		public ClientTeamMember ClientTeamMember { get; set; }
	}
}
