/*
 * Maps a protobuf message with a flag field and two mutually exclusive message fields that share
 * the union field at the end, so setting one case replaces the other.
 */
namespace eldetec.cpm.api.proto3.frameDe
{
	/// <summary>
	/// The German frame settings: a fiscal year or a calendar year, which share one oneof slot.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	public partial class FrameDe : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, Name = @"missing_in_on_premise")]
		public bool MissingInOnPremise { get; set; }

		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"fiscal_year")]
		public eldetec.cpm.api.proto3.frameDe.FiscalYear FiscalYear
		{
			// Yields null unless the union holds tag 2, so after CalendarYear is set this reads
			// null.
			get => __pbn__frame_type.Is(2) ? ((eldetec.cpm.api.proto3.frameDe.FiscalYear)__pbn__frame_type.Object) : default;
			// Assigning replaces the union with tag 2, which drops any CalendarYear held before.
			set => __pbn__frame_type = new global::ProtoBuf.DiscriminatedUnionObject(2, value);
		}
		/// <summary>
		/// protobuf-net calls ShouldSerialize&lt;Property&gt; before writing, so only the active
		/// case goes on the wire.
		/// </summary>
		public bool ShouldSerializeFiscalYear() => __pbn__frame_type.Is(2);

		[global::ProtoBuf.ProtoMemberAttribute(3, Name = @"calendar_year")]
		public eldetec.cpm.api.proto3.frameDe.CalendarYear CalendarYear
		{
			get => __pbn__frame_type.Is(3) ? ((eldetec.cpm.api.proto3.frameDe.CalendarYear)__pbn__frame_type.Object) : default;
			set => __pbn__frame_type = new global::ProtoBuf.DiscriminatedUnionObject(3, value);
		}
		public bool ShouldSerializeCalendarYear() => __pbn__frame_type.Is(3);

		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Fields unknown to this contract that are read during deserialisation are kept in
		/// __pbn__extensionData.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private global::ProtoBuf.DiscriminatedUnionObject __pbn__frame_type;
	}
}
