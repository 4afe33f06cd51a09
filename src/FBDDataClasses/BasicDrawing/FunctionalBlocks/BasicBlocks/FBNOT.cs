/*
 * Implements a NOT function block. The constructor marks the first output connector as inverted.
 * The block reports the symbol "1" and reserves two bytes of data. Its single input is named "IN"
 * and its output "OUT". Each input connector gets the same localized "INPUT_0" display string.
 */
#region Using Directives
using System;
using System.Drawing;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDConfigurationManagement;
using FBDDataClasses.BasicDrawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
#endregion
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    [Serializable()]
    public class FBNOT : FunctionBlock
    {
        public FBNOT(Point startPos, IFunctionBlockInfo fbInfo): base(startPos, fbInfo)
        {
            // Inverting the output at construction is what turns the base block into a NOT, so a
            // block built here always starts with its output negated.
            this.OutputConnectors[0].IsInverted = true;
        }

        public override string BlockSymbol
        {
            get { return "1"; }
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new Byte[2];
        }
		
		/// <summary>
		/// The index is ignored, so every input connector maps to the same parameter name.
		/// </summary>
		public override string GetParameterNameForInputConnector(int index)
        {
            return "IN";
        }

        /// <summary>
        /// parameter at output connector
        /// </summary>
        /// <returns></returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("INPUT_0");
        }
    }
}
