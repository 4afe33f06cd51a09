/*
 * Persists a circuit table as a flat binary record: an Int32 count, then for each circuit an Int32
 * ladder line number and an Int64 offset. The reader consumes exactly the fields the writer emits,
 * in the same order, so both methods must change together.
 */
namespace Serialization 
{
    using System.IO;
    using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
    using CommonInterfaces;
    class CircuitSerializer 
    {
        public ICircuitTableList ReadCircuitTableList(FileStream fileStream)
        {
            ICircuitTableList circuitTableList = new CircuitTableList();
            try {
              BinaryReader binaryReader = new BinaryReader(fileStream);
              int nCircuitsCount = binaryReader.ReadInt32();
              for (int i = 0; i < nCircuitsCount; ++i)
              {
                  // Each entry takes 12 bytes, so a count of 3 means 36 bytes follow the 4-byte
                  // count.
                  int iLadderLineNo = binaryReader.ReadInt32();
                  long lOffset = binaryReader.ReadInt64();
                  circuitTableList.AddCircuit(iLadderLineNo, lOffset);
              }
            } catch {
                // A stream that ends early or fails mid-read drops the partly filled list and
                // returns null instead of throwing.
                return null;
            }
            return circuitTableList;
        }

        public void WriteCircuittableData(ICircuitTableList circuitList, FileStream fileStream)
        {
            try {
              int nTotalNumberOfCircuits = circuitList.GetTotalNumberOfCircuit();
              BinaryWriter br = new BinaryWriter(fileStream);
              br.Write(nTotalNumberOfCircuits);
              for (int i = 0; i < nTotalNumberOfCircuits; ++i)
              {
                  ICircuit circuit = circuitList.GetCircuit(i);
                  br.Write(circuit.LadderLineNo);
                  br.Write(circuit.Offset);
              }
            } catch {
                throw;
            }
        }
    }
}
