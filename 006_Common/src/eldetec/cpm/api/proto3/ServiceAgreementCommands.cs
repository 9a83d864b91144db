/*
 * Declares the commands that restart or stop a process of a service agreement, delete a service
 * agreement, and create one from a template, together with their payloads. Each command nests the
 * shared Header at tag 1 and one payload message at tag 2. The create command adds a FramesUpdate
 * at tag 3, so the client's frames travel in the same message. ServiceAgreementFromTemplate lists
 * the processes to start as nested ProcessStart entries, each with its own start and delivery
 * dates.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace eldetec.cpm.api.proto3
{
	[ProtoContract()]
	public class ServiceAgreementRestartProcessCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		/// <summary>
		/// Despite the plural name, this holds a single RestartProcess, so one command restarts one
		/// process of one agreement.
		/// </summary>
		[ProtoMember(2, Name = @"processes_to_restart")]
		public RestartProcess ProcessesToRestart { get; set; }
	}

	[ProtoContract()]
	public class ServiceAgreementStopProcessCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"processes_to_stop")]
		public StopProcess ProcessesToStop { get; set; }
	}

	[ProtoContract()]
	public class ServiceAgreementWithProcessesDeleteCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"service_agreement_delete")]
		public ServiceAgreementDelete ServiceAgreementDelete { get; set; }
	}

	/// <summary>
	/// Creates a service agreement from a template and brings the client's frames up to date.
	/// </summary>
	[ProtoContract()]
	public class CreateServiceAgreementFromTemplateCommand : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"header")]
		public Header Header { get; set; }

		[ProtoMember(2, Name = @"service_agreement")]
		public ServiceAgreementFromTemplate ServiceAgreement { get; set; }

		[ProtoMember(3, Name = @"frames_update")]
		public FramesUpdate FramesUpdate { get; set; }
	}

	[ProtoContract()]
	public class ServiceAgreementFromTemplate : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"client_id")]
		public Uuid ClientId { get; set; }

		[ProtoMember(2, Name = @"service_agreement_id")]
		public Uuid ServiceAgreementId { get; set; }

		[ProtoMember(3, Name = @"template_id")]
		public Uuid TemplateId { get; set; }

		[ProtoMember(4, Name = @"business_unit_id")]
		public Uuid BusinessUnitId { get; set; }

		/// <summary>
		/// Get-only list filled by appending; with no entries nothing is written for tag 5 and the
		/// receiver gets an empty list.
		/// </summary>
		[ProtoMember(5, Name = @"process_starts")]
		public List<ProcessStart> ProcessStarts { get; } = new List<ProcessStart>();

		/// <summary>
		/// Nested inside ServiceAgreementFromTemplate, so its full type name includes the outer
		/// class; each entry names a process by id and name and carries three optional dates.
		/// </summary>
		[ProtoContract()]
		public class ProcessStart : IExtensible
		{
			private IExtension __pbn__extensionData;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

			[ProtoMember(1, Name = @"process_id")]
			public Uuid ProcessId { get; set; }

			[DefaultValue("")]
			[ProtoMember(2, Name = @"process_name")]
			public string ProcessName { get; set; } = "";

			/// <summary>
			/// These three members have no Name, so their schema names are the camelCase property
			/// names; a LocalDate left null is simply not written.
			/// </summary>
			[ProtoMember(3)]
			public LocalDate startDate { get; set; }

			[ProtoMember(4)]
			public LocalDate firmDeliveryDate { get; set; }

			[ProtoMember(5)]
			public LocalDate clientDeliveryDate { get; set; }
		}
	}

	[ProtoContract()]
	public class RestartProcess : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// RestartProcess and StopProcess use different tag orders (agreement id at 1 here, at 3 in
		/// StopProcess), so reading one as the other would put the fields in the wrong places even
		/// though both carry the agreement id.
		/// </summary>
		[ProtoMember(1, Name = @"service_agreement_id")]
		public Uuid ServiceAgreementId { get; set; }

		[ProtoMember(2, Name = @"process_id")]
		public Uuid ProcessId { get; set; }

		[ProtoMember(3, Name = @"restart_date")]
		public LocalDate RestartDate { get; set; }
	}

	[ProtoContract()]
	public class StopProcess : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, Name = @"effective_date")]
		public LocalDate EffectiveDate { get; set; }

		/// <summary>
		/// Identifies the process by a process master id, whereas RestartProcess uses a process id;
		/// these are different fields with different tags.
		/// </summary>
		[ProtoMember(2, Name = @"process_master_id")]
		public Uuid ProcessMasterId { get; set; }

		[ProtoMember(3, Name = @"service_agreement_id")]
		public Uuid ServiceAgreementId { get; set; }
	}

	[ProtoContract()]
	public class ServiceAgreementDelete : IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// Tags 1 and 2 match client_id and service_agreement_id in ServiceAgreementFromTemplate,
		/// so both messages lay out this pair of ids the same way.
		/// </summary>
		[ProtoMember(1, Name = @"client_id")]
		public Uuid ClientId { get; set; }

		[ProtoMember(2, Name = @"service_agreement_id")]
		public Uuid ServiceAgreementId { get; set; }
	}
}
