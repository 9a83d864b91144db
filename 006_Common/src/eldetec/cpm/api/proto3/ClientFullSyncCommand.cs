/*
 * Batches a Header with repeated lists of clients, contacts, client team members, relationships
 * and employees into one protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class ClientFullSyncCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// Every list is get-only and starts empty, so an absent field reads back as an empty list
		/// rather than null.
		/// </summary>
		[ProtoMember(2, Name = @"clients")]
		public List<Client> Clients { get; } = new List<Client>();

		[ProtoMember(3, Name = @"contacts")]
		public List<Contact> Contacts { get; } = new List<Contact>();

		[ProtoMember(4, Name = @"client_team_members")]
		public List<ClientTeamMember> ClientTeamMembers { get; } = new List<ClientTeamMember>();

		/// <summary>
		/// The schema name is the capitalised Relationship. Only tag 5 reaches the wire.
		/// </summary>
		[ProtoMember(5, Name = @"Relationship")]
		public List<Relationship> Relationships { get; } = new List<Relationship>();

		[ProtoMember(6, Name = @"employees")]
		public List<Employee> Employees { get; } = new List<Employee>();
	}
}
