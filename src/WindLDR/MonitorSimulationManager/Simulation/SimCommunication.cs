/*
 * Holds the user communication parameters passed in with the base Parameter, together with error
 * code constants, received-data type codes and a BCC length mask.
 */
using System;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimCommunication : InstructionImpl
	{
		#region Local Variables
		UserCommunicationParam userCommParam;

		internal UInt16 USER_COM_ERR_1 = 0x0001;
		internal UInt16 USER_COM_ERR_3 = 0x0003;
		internal UInt16 USER_COM_ERR_4 = 0x0004;
		internal UInt16 USER_COM_ERR_5 = 0x0005;
		internal UInt16 USER_COM_ERR_7 = 0x0007;
		internal UInt16 USER_COM_ERR_8 = 0x0008;
		internal UInt16 USER_COM_ERR_9 = 0x0009;
		internal UInt16 USER_COM_ERR_10 = 0x000A;
		internal UInt16 USER_COM_ERR_11 = 0x000B;
		internal UInt16 USER_COM_ERR_15 = 0x000F;
		internal UInt16 USER_COM_ERR_RXD_CANCEL = 0x0080;		
		#endregion

		#region Enums and Structure
		/// <summary>
		/// RXD_SKIP (0x30) shares bits with RXD_CONSTANT and RXD_BCC, so these are whole codes to
		/// compare, not flags to test bit by bit.
		/// </summary>
		internal enum ReceivedDataType
		{
			RXD_CONSTANT	= 0x0010,
			RXD_BCC			= 0x0020,
			RXD_SKIP		= 0x0030,
			RXD_DR			= 0x0080
		};

		/// <summary>
		/// Keeps the low two bits, which none of the ReceivedDataType codes use.
		/// </summary>
		internal UInt16 BCC_LENGTH_MASK	= 0x3;
		#endregion

		#region Constructor
		/// <summary>
		/// Leaves userCommParam null, so UserCommParam then returns null.
		/// </summary>
		public SimCommunication()
		{
			;
		}

		public SimCommunication(Parameter parameter, UserCommunicationParam userCommParam)
			: base(parameter)
		{
			this.userCommParam = userCommParam;
		}
		#endregion

		#region Public Properties
		internal UserCommunicationParam UserCommParam
		{
			get { return userCommParam; }
		}
		#endregion
	}
}
