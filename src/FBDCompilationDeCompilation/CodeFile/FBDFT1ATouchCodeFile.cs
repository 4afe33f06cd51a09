/*
 * Sets table sizes and item limits for the FT1A Touch variant through the FBDCodeFile sizing
 * override, passing the diagram and PLC straight to the base.
 */
using WindLDR.CommonInterfaces.RungManagement;
using FBCommonInterfaces;

namespace FBDCompilationDeCompilation.CodeFile
{
	public class FBDFT1ATouchCodeFile : FBDCodeFile
	{
		public FBDFT1ATouchCodeFile(ICircuitDiagram diagram, IPlc plc) : base(diagram, plc)
		{
		}

		#region Defines the size of specific data table of FT1A Touch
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
			
			// This is fixed at 2 for any PLC model, although every other value here matches the
			// Others variant, which picks this count by PLC type.
			totalAnalogInputSupported		= 2;
		}
		#endregion

	}
}
