using System;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has Ladder Information properties
	/// </summary>
    public interface ILadderInfo
    {
        string Title{ get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue, not null.
        /// </summary>
        DateTime CreatedOn{ get; set; }
        DateTime DeliveredOn { get; set; }
        string ControlNo { get; set; }
        string Version{ get; set; }
    }
}
