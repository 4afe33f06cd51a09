namespace FBCommonInterfaces
{
	/// <summary>
	/// Factory to create entities.
	/// Implements the Factory Design Pattern
	/// </summary>
	public interface IFactoryFBEntities
	{
		/// <summary>
		/// Creates entities at a position, so the editor never constructs concrete block classes
		/// itself.
		/// </summary>
		IWire CreateWire(System.Drawing.Point startPoint);
		IFunctionBlock CreateFunctionBlock(FBD.CommonEnumerations.FBType fbID, System.Drawing.Point startPosition);
		/// <summary>
		/// Resets instruction information the current PLC does not support; isNew tells whether
		/// this happens for a new project.
		/// </summary>
		void ClearInstructionInfoForUnsupportedPLC(bool isNew);
	}
}
