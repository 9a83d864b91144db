/*
 * Declares the companion app's configuration messages and two commands: CompanionInfoCommand sends
 * a string-to-string map, and SetCheckpointCommand sends checkpoint states for one application and
 * client. CompanionConfiguration nests ClientManager, CompanionApp and HelpUrls, and HelpUrls
 * wraps each link in a Url message holding a single string. Both commands put the shared Header at
 * tag 1.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	/// <summary>
	/// How the companion app presents the firm: the client manager role, the app, its name and
	/// the help links.
	/// </summary>
	[ProtoContract()]
	public class CompanionConfiguration : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"client_manager")]
		public ClientManager ClientManager { get; set; }

		[ProtoMember(2, Name = @"companion_app")]
		public CompanionApp CompanionApp { get; set; }

		[DefaultValue("")]
		[ProtoMember(3, Name = @"companion_name")]
		public string CompanionName { get; set; } = "";

		[ProtoMember(4, Name = @"help_urls")]
		public HelpUrls HelpUrls { get; set; }
	}

	[ProtoContract()]
	public class ClientManager : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		[DefaultValue("")]
		[ProtoMember(2, Name = @"name")]
		public string Name { get; set; } = "";

		[DefaultValue("")]
		[ProtoMember(3, Name = @"description")]
		public string Description { get; set; } = "";
	}

	[ProtoContract()]
	public class HelpUrls : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Each link is a Url message rather than a plain string, so an unset link stays null and
		/// is not written, which keeps it distinguishable from a present link whose Value is "".
		/// </summary>
		[ProtoMember(1, Name = @"read_only_roles")]
		public Url ReadOnlyRoles { get; set; }

		[ProtoMember(2, Name = @"read_only_client_team")]
		public Url ReadOnlyClientTeam { get; set; }
	}

	[ProtoContract()]
	public class Url : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[DefaultValue("")]
		[ProtoMember(1, Name = @"value")]
		public string Value { get; set; } = "";
	}

	/// <summary>
	/// Free key/value information for the companion app.
	/// </summary>
	[ProtoContract()]
	public class CompanionInfoCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// Marked ProtoMap, so it travels as a proto map of key/value entries; the get-only
		/// dictionary is created here, so an absent field leaves it empty rather than null.
		/// </summary>
		[ProtoMember(2, Name = @"companion_infos")]
		[ProtoMap]
		public Dictionary<string, string> CompanionInfos { get; } = new Dictionary<string, string>();
	}

	/// <summary>
	/// Marks checkpoints of a client in an application as done or open.
	/// </summary>
	[ProtoContract()]
	public class SetCheckpointCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"application_id")]
		public Uuid ApplicationId { get; set; }

		[ProtoMember(3, Name = @"client_id")]
		public Uuid ClientId { get; set; }

		/// <summary>
		/// Get-only list that the deserializer appends to; one command can carry any number of
		/// checkpoints, and an empty list is sent as no field at all.
		/// </summary>
		[ProtoMember(4, Name = @"checkpoints")]
		public List<Checkpoint> Checkpoints { get; } = new List<Checkpoint>();
	}

	[ProtoContract()]
	public class Checkpoint : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"checkpoint_id")]
		public Uuid CheckpointId { get; set; }

		/// <summary>
		/// False is the implicit zero default and is not written, so a missing field reads as
		/// false, the same as an open checkpoint.
		/// </summary>
		[ProtoMember(2, Name = @"done")]
		public bool Done { get; set; }

		[ProtoMember(3, Name = @"modification_date")]
		public LocalDate ModificationDate { get; set; }
	}
}
