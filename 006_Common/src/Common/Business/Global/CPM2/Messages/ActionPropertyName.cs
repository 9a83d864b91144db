/*
 * Keys for the action properties that the scheduler actions read; each member's ToString() name is
 * passed to TryGetProperty.
 */
namespace Common.Business.Global.CPM2.Messages
{
	internal enum ActionPropertyName
	{
		TenantId,
		MandantId,
		OperationId,
		KanzleiId,
		MitarbeiterId,
		OperationTags,
        ServiceAgreementId,
		MandantOrgId,
		VorgangsId,
        EndeDatum,
        LicenseId,
        LicenseValue,
        FileNames,
		IsKanzlei,
		BusinessUnitGuid,
		BusinessUnitGroupGuid,
		ProcessStartDate,
		CompanionInfo,
		DorrinexUser
	}
}
