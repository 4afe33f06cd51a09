/*
 * Defines the numeric type codes for the special pulse, PWM, return-to-zero and ramp blocks. It
 * also defines each block's zero-based output channel number, where names from different block
 * families share the same value.
 */
#region Using Directives
using System.Windows.Forms;
using FBCommonInterfaces;
using FBDConfigurationManagement;
using FBDDataClasses.Timers.DelayTimers;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
#endregion

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    public enum BlockTypeName
    {
        PULS = 31,
        PWM = 32,
        ZRN = 33,
        RAMP = 34,
        ARAMP = 35,
    }

    /// <summary>
    /// Names from different families, such as PULS1, PWM1, RAMP1 and ARAMP1, all equal 0.
    /// </summary>
    public enum OutputNumberEnum
    {
        PULS1 = 0x00,
        PWM1 = 0x00,
        RAMP1 = 0x00,
        ARAMP1 = 0x00,
        PULS2 = 0x01,
        PWM2 = 0x01,
        RAMP2 = 0x01,
        ARAMP2 = 0x01,
        PULS3 = 0x02,
        PWM3 = 0x02,
        PULS4 = 0x03,
        PWM4 = 0x03,
        ZRN1 = 0x00,
        ZRN2 = 0x01,
    }
    

}
