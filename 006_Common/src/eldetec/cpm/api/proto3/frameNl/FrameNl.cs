/*
 * Holds one frame as a protobuf oneof. At most one of CalendarYear (field 4) and BusinessYear
 * (field 5) is active, and both share the single __pbn__frame_type slot, whose field number
 * records the active case.
 */
namespace eldetec.cpm.api.proto3.frameNl
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public partial class FrameNl : global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoMemberAttribute(4, Name = @"calendar_year")]
		public eldetec.cpm.api.proto3.frameNl.CalendarYearNl CalendarYear
		{
			// Returns the stored object only when the slot holds field 4. If BusinessYear was set
			// last, this reads as null.
			get => __pbn__frame_type.Is(4) ? ((eldetec.cpm.api.proto3.frameNl.CalendarYearNl)__pbn__frame_type.Object) : default;
			// Assigning replaces whatever the slot held, so setting CalendarYear discards a
			// BusinessYear.
			set => __pbn__frame_type = new global::ProtoBuf.DiscriminatedUnionObject(4, value);
		}
		/// <summary>
		/// protobuf-net calls this to decide whether to write field 4, which it does only when
		/// field 4 is the active case.
		/// </summary>
		public bool ShouldSerializeCalendarYear() => __pbn__frame_type.Is(4);
		/// <summary>
		/// Clears the slot only when it holds field 4, so a stored BusinessYear is left in place.
		/// </summary>
		public void ResetCalendarYear() => global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__frame_type, 4);

		[global::ProtoBuf.ProtoMemberAttribute(5, Name = @"business_year")]
		public eldetec.cpm.api.proto3.frameNl.BusinessYearNl BusinessYear
		{
			get => __pbn__frame_type.Is(5) ? ((eldetec.cpm.api.proto3.frameNl.BusinessYearNl)__pbn__frame_type.Object) : default;
			set => __pbn__frame_type = new global::ProtoBuf.DiscriminatedUnionObject(5, value);
		}
		public bool ShouldSerializeBusinessYear() => __pbn__frame_type.Is(5);
		public void ResetBusinessYear() => global::ProtoBuf.DiscriminatedUnionObject.Reset(ref __pbn__frame_type, 5);

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		/// <summary>
		/// Shared by both oneof properties. Only one value is kept at a time.
		/// </summary>
		private global::ProtoBuf.DiscriminatedUnionObject __pbn__frame_type;
	}
}
