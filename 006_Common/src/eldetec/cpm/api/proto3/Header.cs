/*
 * Declares small shared messages: the command Header, LocalDate, TaggedValue, and Communication,
 * whose three lists hold phone numbers, emails and websites as TaggedValue entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	/// <summary>
	/// The header of every command: tenant, operation id and the operation tags
	/// ("OriginalCommand" and the caller's tags).
	/// </summary>
	[ProtoContract()]
	public class Header : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"tenant_id")]
		public Uuid TenantId { get; set; }

		[ProtoMember(2, Name = @"tenant_type")]
		public TenantType TenantType { get; set; }

		[ProtoMember(3, Name = @"operation_id")]
		public Uuid OperationId { get; set; }

		/// <summary>
		/// Get-only and marked ProtoMap, so tags arrive as map entries added to the dictionary
		/// created here; with no tags it is empty, never null.
		/// </summary>
		[ProtoMember(4, Name = @"operation_tags")]
		[ProtoMap]
		public Dictionary<string, string> OperationTags { get; } = new Dictionary<string, string>();
	}

	/// <summary>
	/// A date as ISO text (yyyy-MM-dd); a null value is not written.
	/// </summary>
	[ProtoContract()]
	public class LocalDate : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Unlike the other strings in these types, it has no DefaultValue and no initializer, so a
		/// missing value reads back as null rather than "".
		/// </summary>
		[ProtoMember(1, Name = @"value")]
		public string Value { get; set; }
	}

	[ProtoContract()]
	public class TaggedValue : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		/// <summary>
		/// Id and Tag are both Uuid messages; the only text is Value, which reads as "" when
		/// absent.
		/// </summary>
		[ProtoMember(2, Name = @"tag")]
		public Uuid Tag { get; set; }

		[DefaultValue("")]
		[ProtoMember(3, Name = @"value")]
		public string Value { get; set; } = "";
	}

	[ProtoContract()]
	public class Communication : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// This member has no Name, so its schema field name is phoneNumbers, while the other two
		/// lists take lowercase names from Name.
		/// </summary>
		[ProtoMember(1)]
		public List<TaggedValue> phoneNumbers { get; } = new List<TaggedValue>();

		[ProtoMember(2, Name = @"emails")]
		public List<TaggedValue> Emails { get; } = new List<TaggedValue>();

		[ProtoMember(3, Name = @"websites")]
		public List<TaggedValue> Websites { get; } = new List<TaggedValue>();
	}
}
