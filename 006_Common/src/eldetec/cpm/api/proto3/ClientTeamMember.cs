/*
 * Links a client, an employee and a role through their Uuid ids. The protobuf-net contract marks
 * each of the three tagged members IsRequired, and they are ordered client, employee, role under
 * tags 1 to 3.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace eldetec.cpm.api.proto3 
{
	[ProtoContract()]
	public class ClientTeamMember : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, IsRequired = true, Name = @"client_id")]
		public Uuid ClientId { get; set; }

		[ProtoMember(2, IsRequired = true, Name = @"employee_id")]
		public Uuid EmployeeId { get; set; }

		[ProtoMember(3, IsRequired = true, Name = @"role_id")]
		public Uuid RoleId { get; set; }
	}
}
