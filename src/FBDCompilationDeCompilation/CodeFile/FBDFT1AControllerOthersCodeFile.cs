/*
 * Sets the same kinds of table sizes and item limits as the other FT1A code files, with larger
 * tables, and takes the analog input count from the current PLC type; the constructor just
 * forwards the diagram and PLC to the base.
 */
using WindLDR.CommonInterfaces.RungManagement;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;

namespace FBDCompilationDeCompilation.CodeFile
{
	public class FBDFT1AControllerOthersCodeFile : FBDCodeFile
	{
		public FBDFT1AControllerOthersCodeFile(ICircuitDiagram diagram, IPlc plc) : base(diagram, plc)
		{
		}

		#region Defines the size of specific data table of FT1A CC NEW
		public override void InitDataStructureSizeSpecificToPLC()
		{
			hearderAreaSize					= 48;
			functionalAreaSettingSize		= 320;
			timerTableSize					= 400;
			counterTableSize				= 400;
			analogInputSettingsSize			= 128;
			fbAddressTableSize				= 2800;
			fbExecuationTableSize			= 2800;
			outPutFBSize					= 144;
			internalRealySize				= 2048;
			fBBlocksSize					= 38000;

			totalFunctonBlockSupported		= 1000;
			totalCountersSuported			= 200; 
			totalTimersSupported			= 200;
			totalOutputsSupported			= 72;
			totalInternalRelaySupported		= 1024;

			// Only three PLC types set an analog input count; for any other type,
			// totalAnalogInputSupported keeps whatever value it held before this call.
			switch(currentPLC.GetPLCType())
			{
				case EnumPLCTypes.wlAT1A1616:
					totalAnalogInputSupported = 28;  break;

				case EnumPLCTypes.wlAT1A1616E:
					totalAnalogInputSupported = 30;  break;
							
				case EnumPLCTypes.wlAT1A3232E:
					totalAnalogInputSupported = 32;  break;
			}
			
		}
		#endregion
	}
}
