/*
 * Contract for a circuit entry: an integer ID, a ladder line number and a 64-bit offset.
 */
namespace CommonInterfaces
{
    public interface ICircuit 
    {
        int CircuitID { get; set; }
        int LadderLineNo { get; set; }
        long Offset { get; set; } 
    }
}
