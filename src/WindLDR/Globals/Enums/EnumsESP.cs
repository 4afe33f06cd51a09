/*
 * Two enums for digital I/O: point counts numbered 0–9 with inputs first, and the direction, with
 * Input 0, Output 1 and ComplexIO 2.
 */
namespace WindLDR.Globals.Enums
{
    public enum DigitalIOPoint
    {
        In8,
        In16,
        In32,
        Out8,
        Out16,
        Out32,
        In8Out8,
        In16Out8,
        In16Out16,
        In32Out32
    }

    public enum DigitalIOType
    {
        Input,
        Output,
        ComplexIO
    }
}
