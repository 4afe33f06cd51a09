using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Structures;

namespace FBCommonInterfaces
{
	/// <summary>
	/// Common base of blocks, wires and connectors, so a single list can hold all of them.
	/// </summary>
	public interface IFBEntity
	{
		// functional block id
		FBType FunctionBlockType { get; }

		//added to support undo regarding the changes occured due to move operation
		IFBEntity ActiveDrawingEntity { get; set; }

		/// <summary>
		/// displacement is the move offset; tempPoint is passed alongside it for the
		/// implementation.
		/// </summary>
		void MoveTo(System.Drawing.Point displacement, System.Drawing.Point tempPoint);

		/******************************************************************
         * 
         *  Method : DeepClone
         * 
         *  Purpose: Method is used in FBD Editor copy paste
         *           to deep copy the entity.
         * 
         *  Output : IFBEntity 
         * 
         * ****************************************************************/

		IFBEntity DeepClone();

		/// <summary>
		/// Copies the geometry that moves with a wire into newwire.
		/// </summary>
		IWire DeepCloneWireMovement(IWire newwire);
	}
}
