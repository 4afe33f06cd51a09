/*
 * Holds a program tab's name, rung and line ranges, current rung and line, and subroutine number.
 */
namespace WindLDR.CommonInterfaces
{
    public interface ITabInformation
	{
        string ProgramName { get; set; }
	    int StartRungNo{ get; set; }
	    int EndRungNo{ get; set; }
	    int StartLineNo{ get; set; }
	    int EndLineNo{ get; set; }  
		int CurrentLineNo{ get; set; }
		int CurrentRungNo{ get; set; }
        int SubroutineNo { get; set; }
    }
}
