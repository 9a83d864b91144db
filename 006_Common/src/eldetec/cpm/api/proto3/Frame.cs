/*
 * Declares Frame, which is an id with start and end LocalDate values plus a FrameDe part from the
 * frameDe namespace, and FramesUpdate, which carries a list of frames to create or update.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	/// <summary>
	/// A time frame of a client (fiscal or calendar year) with the German settings in FrameDe.
	/// </summary>
	[ProtoContract()]
	public class Frame : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"id")]
		public Uuid Id { get; set; }

		[ProtoMember(2, Name = @"start")]
		public LocalDate Start { get; set; }

		[ProtoMember(3, Name = @"end")]
		public LocalDate End { get; set; }

		[ProtoMember(4, Name = @"frame_de")]
		public frameDe.FrameDe FrameDe { get; set; }
	}

	[ProtoContract()]
	public class FramesUpdate : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The property name ends in Updates, but the schema name frames_to_create_or_update comes
		/// from Name; renaming the property does not change the wire format.
		/// </summary>
		[ProtoMember(1, Name = @"frames_to_create_or_update")]
		public List<Frame> FramesToCreateOrUpdates { get; } = new List<Frame>();
	}
}
