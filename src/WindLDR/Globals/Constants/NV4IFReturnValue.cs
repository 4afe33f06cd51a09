/*
 * Integer result codes whose values repeat across meanings, 0 and -2 twice each and 1 three times,
 * so a code is read against the call that returned it; being static readonly, not const, they
 * cannot be switch case labels.
 */
namespace WindLDR.Globals.Constants
{
    public class NV4IFReturnValue
    {
        public static readonly int Success = 0;
        public static readonly int ArgumentError = -1;
        public static readonly int LadderCompileError = -3;

        public static readonly int UnknownError = -99;

        public static readonly int Warning = 1;

        //Module number exceeded
        public static readonly int ModuleNumberExceededError = -2;


        //WindLDR save error
        public static readonly int SaveError = -2;



        public static readonly int WindLDRDataChanged = 1;
        public static readonly int WindLDRDataNoChanged = 0;


        //Exit windLDR witout save
        public static readonly int ExitNoSave = 1;
    }
}
