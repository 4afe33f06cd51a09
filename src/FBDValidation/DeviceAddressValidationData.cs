/*
 * Holds one device address string and a flag saying whether a function block uses it; both are
 * plain read-write properties, and the address starts as an empty string.
 */
using FBCommonInterfaces;


namespace FBDValidation
{
    public class DeviceAddressValidationData : IDeviceAddressValidationData
    {
        private string allocationNumber = string.Empty;
        private bool isUsed;

        public string AllocationNumber
        {
            get { return allocationNumber; }
            set { allocationNumber = value; }
        }

        public bool IsUsedByFunctionBlock
        {
            get { return isUsed; }
            set { isUsed = value; }
        }
    }
}
