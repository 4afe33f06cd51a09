using System;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has connection information properties to Cloud Production System
	/// </summary>
    public interface ILadderInfoCPS
    {
		/// <summary>
		/// Uses the same member names as ILadderInfo, but each is a bool flag rather than the value
		/// itself.
		/// </summary>
		bool Title { get; set; }
		bool CreatedOn { get; set; }
		bool DeliveredOn { get; set; }
		bool ControlNo { get; set; }
		bool Version { get; set; }
    }
}
