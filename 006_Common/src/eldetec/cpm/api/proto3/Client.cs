/*
 * Protobuf-net contracts that describe a client. Client nests a Contact, an Authorization, Frames
 * and ApplicationConnections, and adds a client code, a firm flag and an orgStructure Uuid. Frames
 * wraps a repeated Frame list. Authorization holds start and end LocalDate values and a reason
 * text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class Client : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"contact")]
		public Contact Contact { get; set; }

		[DefaultValue("")]
		[ProtoMember(2, Name = @"client_code")]
		public string ClientCode { get; set; } = "";

		[ProtoMember(3, Name = @"authorization")]
		public Authorization Authorization { get; set; }

		[ProtoMember(4, Name = @"frames")]
		public Frames Frames { get; set; }

		/// <summary>
		/// Tags 5 and 6 set no Name, so the member names isFirm and orgStructure serve as field
		/// names. False is the implicit default for isFirm and is not written.
		/// </summary>
		[ProtoMember(5)]
		public bool isFirm { get; set; }

		[ProtoMember(6)]
		public Uuid orgStructure { get; set; }

		[ProtoMember(7, Name = @"application_connections")]
		public ApplicationConnections ApplicationConnections { get; set; }
	}

	[ProtoContract()]
	public class Frames : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// The only member uses tag 4. The tag, not the member's position, is what has to match the
		/// peers that read this message.
		/// </summary>
		[ProtoMember(4, Name = @"frames_list")]
		public List<Frame> FramesLists { get; } = new List<Frame>();
	}

	[ProtoContract()]
	public class Authorization : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"start")]
		public LocalDate Start { get; set; }

		[ProtoMember(2, Name = @"end")]
		public LocalDate End { get; set; }

		[DefaultValue("")]
		[ProtoMember(3, Name = @"reason_for_end")]
		public string ReasonForEnd { get; set; } = "";
	}
}
