/*
 * Holds ladder printout layout: four page margins, whether rungs print continuously and with
 * numbers, a zoom factor as a float, and a scaling option.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface that has Ladder Settings Properties
	/// </summary>
    public interface ILadderSettings
    {
		int LadderListMarginLeft { get; set; }
		int LadderListMarginRight { get; set; }
		int LadderListMarginTop { get; set; }
		int LadderListMarginBottom { get; set; }
		bool PrintRungContinously { get; set; }
		bool PrintRungNumbers { get; set; }
        float PrintZoomFactor { get; set; }
		ScalingOptions ScalingOptionSelected { get; set; }
    }
}
