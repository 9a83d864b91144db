/*
 * Command that names one employee by its Uuid under tag 2, with the Header at tag 1.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class DeactivateEmployeeCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"employee_id")]
		public Uuid EmployeeId { get; set; }

		/// <summary>
		/// The member name is the field name here. A false value is the default and is omitted on
		/// write.
		/// </summary>
		[ProtoMember(3)]
		public bool suppressMissingIdError { get; set; }
	}
}
