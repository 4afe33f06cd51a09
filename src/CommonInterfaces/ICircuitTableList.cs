/*
 * Contract for a cloneable table of circuits that takes entries as objects, as line number and
 * offset pairs, or by count, and exposes generated code as a byte list.
 */
using System.Collections.Generic;

namespace CommonInterfaces
{
    public interface ICircuitTableList 
    {
        ICircuitTableList DeepClone();
        bool AddCircuit(ICircuit circuit);
        bool AddCircuit(int ladderLineNumber, long offset);
        void AddCircuit(int circuitCount);
        void GenerateBinaryCodes();
        int TotalCircuit { get; set; }
        List<byte> BinaryCodes { get; }
        int GetTotalNumberOfCircuit();
        ICircuit GetCircuit(int index);
    }
}
