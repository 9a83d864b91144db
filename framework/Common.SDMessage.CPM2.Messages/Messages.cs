/*
 * Protocol Buffers contracts, via protobuf-net, for commands sent to the CPM cloud. Each command
 * carries a Header as field 1. The access commands nest one entry per member, which holds
 * per-organization domain-group grants or app entries. Every class keeps unrecognized fields in
 * its extension object, so fields from a newer schema survive being read and written again.
 */
using System.Collections.Generic;
using ProtoBuf;
using eldetec.cpm.api.proto3;

namespace Common.SDMessage.CPM2.Messages
{
	/// <summary>
	/// Asks the CPM cloud to send a sync request (FullSyncRequest) back; carries only the header.
	/// </summary>
	[ProtoContract()]
	public class SendCpmSyncRequestCommand : IExtensible
	{
		/// <summary>
		/// protobuf-net fills this with fields whose tags no property here declares; the explicit
		/// interface method below creates it only when createIfMissing is true.
		/// </summary>
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Tag 1 and the snake_case name must match the other side's schema; renumbering a member
		/// stops already encoded messages from reading correctly.
		/// </summary>
		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }
	}

	/// <summary>
	/// Grants or denies members the work areas (domain groups) per organization.
	/// </summary>
	[ProtoContract()]
	public class DomainAccessCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// This is a repeated field: it is get-only and created up front, so deserialization
		/// appends to it, and a command with no entries writes none.
		/// </summary>
		[ProtoMember(2, Name = @"domain_access_list")]
		public List<DomainAccess> domainAccessLists { get; } = new List<DomainAccess>();
	}

	[ProtoContract()]
	public class DomainAccess : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"member_id")]
		public Uuid memberId { get; set; }

		[ProtoMember(2, Name = @"organization_access_list")]
		public List<OrganizationDomainAccess> organizationAccessLists { get; } = new List<OrganizationDomainAccess>();
	}

	[ProtoContract()]
	public class OrganizationDomainAccess : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"organization_id")]
		public Uuid organizationId { get; set; }

		[ProtoMember(2, Name = @"domain_group_id")]
		public Uuid domainGroupId { get; set; }

		/// <summary>
		/// Each row grants or denies one domain group in one organization, so a member with several
		/// needs several rows.
		/// </summary>
		[ProtoMember(3, Name = @"is_access_granted")]
		public bool isAccessGranted { get; set; }
	}

	/// <summary>
	/// Grants or denies members the apps.
	/// </summary>
	[ProtoContract()]
	public class MemberAppAccessCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"member_app_access_list")]
		public List<MemberAppAccess> MemberAppAccessLists { get; } = new List<MemberAppAccess>();
	}

	[ProtoContract()]
	public class MemberAppAccess : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"member_id")]
		public Uuid MemberId { get; set; }

		/// <summary>
		/// Like the other lists here it is never null.
		/// </summary>
		[ProtoMember(2, Name = @"app_access_list")]
		public List<AppAccessEntry> AppAccessLists { get; } = new List<AppAccessEntry>();
	}
}
