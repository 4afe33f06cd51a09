/*
 * Fixes the data table sizes and supported item counts for one FT1A controller variant by
 * overriding the FBDCodeFile sizing method; the constructor only passes the diagram and PLC to the
 * base.
 */
using WindLDR.CommonInterfaces.RungManagement;
using FBCommonInterfaces;

namespace FBDCompilationDeCompilation.CodeFile
{
	public class FBDFT1AController12CodeFile : FBDCodeFile
	{
		public FBDFT1AController12CodeFile(ICircuitDiagram diagram, IPlc plc) : base(diagram, plc)
		{
		}

		#region Defines the size of specific data table of FT1A CC OLD
		public override void InitDataStructureSizeSpecificToPLC()
		{
			hearderAreaSize					= 48;
			functionalAreaSettingSize		= 320;
			timerTableSize					= 200;
			counterTableSize				= 200;
			analogInputSettingsSize			= 8;
			fbAddressTableSize				= 800;
			fbExecuationTableSize			= 800;
			outPutFBSize					= 8;
			internalRealySize				= 512;
			fBBlocksSize					= 10000;

			// Capacity counts are set the same for every PLC model, unlike the Others variant,
			// which chooses its analog input count by type.
			totalFunctonBlockSupported		= 200;
			totalCountersSuported			= 100; 
			totalTimersSupported			= 100;
			totalOutputsSupported			= 4;
			totalInternalRelaySupported		= 256;
			totalAnalogInputSupported		= 2;
		}
		#endregion
	}
}
