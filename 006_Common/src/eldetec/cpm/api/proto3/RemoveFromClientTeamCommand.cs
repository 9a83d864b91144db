/*
 * Protobuf-net message that removes one team member link: the Header goes at tag 1 and the
 * ClientTeamMember at tag 2.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class RemoveFromClientTeamCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"client_team_member")]
		public ClientTeamMember ClientTeamMember { get; set; }
	}
}
