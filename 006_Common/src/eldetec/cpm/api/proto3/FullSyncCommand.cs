/*
 * The largest snapshot message. It holds a header, one TaxAdvisorFirm and one
 * CompanionConfiguration, plus repeated lists of clients, contacts, employees, team members,
 * roles, free field definitions, relationships, relationship types, time frames, business units
 * and business unit groups. Its layout resembles ClientFullSyncCommand, but the tags differ:
 * employees sit at 5 here and at 6 there, and team members at 6 here and at 4 there. The two
 * cannot be read as each other. All lists are get-only and start empty.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class FullSyncCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"tax_advisor_firm")]
		public TaxAdvisorFirm TaxAdvisorFirm { get; set; }

		[ProtoMember(3, Name = @"clients")]
		public List<Client> Clients { get; } = new List<Client>();

		[ProtoMember(4, Name = @"contacts")]
		public List<Contact> Contacts { get; } = new List<Contact>();

		[ProtoMember(5, Name = @"employees")]
		public List<Employee> Employees { get; } = new List<Employee>();

		[ProtoMember(6, Name = @"client_team_members")]
		public List<ClientTeamMember> ClientTeamMembers { get; } = new List<ClientTeamMember>();

		[ProtoMember(7, Name = @"roles")]
		public List<Role> Roles { get; } = new List<Role>();

		[ProtoMember(8, Name = @"companion_configuration")]
		public CompanionConfiguration CompanionConfiguration { get; set; }

		[ProtoMember(9, Name = @"free_field_definitions")]
		public List<FreeFieldDefinition> FreeFieldDefinitions { get; } = new List<FreeFieldDefinition>();

		[ProtoMember(10, Name = @"Relationship")]
		public List<Relationship> Relationships { get; } = new List<Relationship>();

		[ProtoMember(11, Name = @"relationship_types")]
		public List<RelationshipType> RelationshipTypes { get; } = new List<RelationshipType>();

		/// <summary>
		/// No Name is given, so timeFrames itself is the field name for tag 12.
		/// </summary>
		[ProtoMember(12)]
		public List<Frame> timeFrames { get; } = new List<Frame>();


		/// <summary>
		/// These plural members carry singular schema names, business_unit and business_unit_group.
		/// Only tags 13 and 14 go on the wire.
		/// </summary>
		[ProtoMember(13, Name = @"business_unit")]
		public List<BusinessUnit> BusinessUnits { get; } = new List<BusinessUnit>();

		[ProtoMember(14, Name = @"business_unit_group")]
		public List<BusinessUnitGroup> BusinessUnitGroups { get; } = new List<BusinessUnitGroup>();

	}
}
