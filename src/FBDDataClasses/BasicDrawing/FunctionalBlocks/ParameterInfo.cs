/*
 * Serializable holder that pairs an operand index, a display name and the operand structure. It
 * has no behaviour of its own.
 */
using FBCommonInterfaces;
using System;
using System.Reflection;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using FBDConfigurationManagement;
using WindLDR.Globals.Enums;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks
{
    [Serializable]
    public class ParameterInfo
    {
        public int OpenrandIndex { get; set; }

        public string ParameterDisplayName { get; set; }

        public OperandStruct Operand { get; set; }
    }
}
