/*
 * Declares an empty class that has only a parameterless constructor and holds no state.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;
using FBCommonInterfaces;

namespace FBDValidation
{
    public class TimerDeviceAddressValidation
    {
        public TimerDeviceAddressValidation()
        {
        }
    }
}
