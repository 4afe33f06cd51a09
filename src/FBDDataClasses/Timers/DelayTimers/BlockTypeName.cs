#region Using Directives
using FBCommonInterfaces;
using FBDConfigurationManagement;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals; 
#endregion

namespace FBDDataClasses.Timers.DelayTimers
{
    /// <summary>
    /// Delay-timer block-type codes; the numbers are not consecutive in member order and are
    /// written in the binary format.
    /// </summary>
    public enum BlockTypeName
    {
        /// <summary>
        ///  TIMOD Block
        /// </summary>
        TIMOD = 14,

        /// <summary>
        /// TIMOU block
        /// </summary>
        TIMOU = 29,

        /// <summary>
        /// TIMU Timer block
        /// </summary>
        TIMU = 28,

        /// <summary>
        /// TIMD Timer block
        /// </summary>
        TIMD = 13,
        /// <summary>
        /// TIMCU Timer block
        /// </summary>
        TIMCU = 15
    }
}
