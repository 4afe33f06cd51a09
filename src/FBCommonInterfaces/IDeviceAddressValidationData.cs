/*
 * Pairs an allocation number string with a read-write IsUsedByFunctionBlock flag.
 */
namespace FBCommonInterfaces
{
	public interface IDeviceAddressValidationData
	{
		string AllocationNumber { get; set; }
		bool IsUsedByFunctionBlock { get; set; }
	}
}
