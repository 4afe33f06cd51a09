/*
 * Limits for MOVC: a character size cap of 1024 and 4 operands.
 */
namespace WindLDR.Globals.Constants
{
    public class MOVCParameter
    {
        public const int MaxCharSize = 1024;

        //MOVC OPERAND NUMS
        public const int MovcOperands = 4;
    }
}
