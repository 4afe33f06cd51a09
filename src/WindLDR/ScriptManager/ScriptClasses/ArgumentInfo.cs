/*
 * Holds up to two device strings and two flags for one argument; the constructor starts both
 * strings empty and both flags false.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    //Represents argument information
    public class ArgumentInfo
    {
        public string device1, device2;
        public bool isInitialized, isOffset;

        public ArgumentInfo()
        {
            device1 = string.Empty;
            device2 = string.Empty;
            isInitialized = false;
            isOffset = false;
        }
    }
}
