using System;
using System.Collections.Generic;
using System.Text;

using CommonInterfaces;


namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
  /// <summary>
  /// This is internal, so callers outside the assembly reach circuits only through ICircuit.
  /// CircuitID is not set by the constructor and keeps its default of 0 until it is assigned.
  /// </summary>
  class Circuit : CommonInterfaces.ICircuit
  {
    #region ICircuit Members

    int circuitID;
    public int CircuitID
    {
      get
      {
        return circuitID;
      }
      set
      {
        this.circuitID = value;
      }
    }

    int ladderLineNumber;
    /// <summary>
    /// Property covering the ladder line number
    /// </summary>
    public int LadderLineNo
    {
      get
      {
        return this.ladderLineNumber;
      }
      set
      {
        this.ladderLineNumber = value;
      }
    }

    long ladderOffset;
    /// <summary>
    /// Property covering the Offset
    /// </summary>
    public long Offset
    {
      get
      {
        return this.ladderOffset;
      }
      set
      {
        this.ladderOffset = value;
      }
    }

    #endregion
    /// <summary>
    /// Creates an instance of circuit with the ladder line number and offset
    /// </summary>
    /// <param name="ladderLineNum">Ladder line number</param>
    /// <param name="offset">offset value</param>
    public Circuit(int ladderLineNum, long offset)
    {
      this.ladderLineNumber = ladderLineNum;
      this.ladderOffset = offset;
    }
  }

  /// <summary>
  /// Collects the monitored circuits and turns them into the binary request block returned by
  /// BinaryCodes. The list is capped at MAX_CIRCUIT_COUNT entries.
  /// </summary>
  public class CircuitTableList : ICircuitTableList
  {   
    /// <summary>
    /// The cap fits in a UInt16, so the count and block values written by GenerateBinaryCodes do
    /// not wrap. At 65000 circuits the block value is 65001, still below 65535.
    /// </summary>
    public const int MAX_CIRCUIT_COUNT = 65000;

    int count;
    int totalCircuitCount;

    List<ICircuit> circuitTableList = new List<ICircuit>();
    List<byte> binaryCodes = new List<byte>();



    #region ICircuitTableList Members

    public ICircuitTableList DeepClone()
    {
      return new CircuitTableList();
    }

    public int TotalCircuit
    {
      get
      {
        return totalCircuitCount;
      }
      set
      {
        totalCircuitCount = value;
      }
    }

    /// <summary>
    /// Generates the binary codes from the data read from the LDR file
    /// </summary>
    public void GenerateBinaryCodes()
    {
      // Clearing first lets repeated calls rebuild the block from the current list instead of
      // appending to the earlier output.
      binaryCodes.Clear();
      if (GetTotalNumberOfCircuit() < 0)
      {
        return;
      }

      //Generate WORD with value 157
      Byte[] byteCreate = BitConverter.GetBytes((UInt16)157);
      // BitConverter writes bytes in the machine's byte order, which is low byte first on the
      // little-endian Windows targets of .NET Framework. The same holds for every word below.
      binaryCodes.Add(byteCreate[0]);
      binaryCodes.Add(byteCreate[1]);
      //Generate total number of block
      UInt16 wBlockWord = (UInt16)((4 + 4 * GetTotalNumberOfCircuit()) / 4);
      byteCreate = BitConverter.GetBytes(wBlockWord);
      binaryCodes.Add(byteCreate[0]);
      binaryCodes.Add(byteCreate[1]);

      //Fixed code for differentiating header and data
      binaryCodes.Add(0);
      binaryCodes.Add(0);

      //generate total number of coil that are being monitored  
      byteCreate = BitConverter.GetBytes((UInt16)GetTotalNumberOfCircuit());
      binaryCodes.Add(byteCreate[0]);
      binaryCodes.Add(byteCreate[1]);

      List<Byte> monitoredData = new List<byte>();
      //Add ladder line number and physical number for each monitored coil
      foreach (ICircuit oCircuit in circuitTableList)
      {
        Byte bLowInt;
        Byte bHighInt;
        // Each circuit adds exactly 4 bytes: 2 for the line number and 2 for the offset. With 3
        // circuits the block is 8 + 12 = 20 bytes long.
        Byte[] byteCreator = BitConverter.GetBytes((Int16)oCircuit.LadderLineNo);
        bLowInt = byteCreator[0];
        bHighInt = byteCreator[1];

        monitoredData.Add(bLowInt);
        monitoredData.Add(bHighInt);

        // GetBytes(long) returns 8 bytes, and only the first two are kept. On a little-endian
        // machine these are the low 16 bits of the offset.
        byteCreator = BitConverter.GetBytes(oCircuit.Offset);
        bLowInt = byteCreator[0];
        bHighInt = byteCreator[1];
        
        monitoredData.Add(bLowInt);
        monitoredData.Add(bHighInt);        
      }

      binaryCodes.AddRange(monitoredData);
    }

    /// <summary>
    /// Returns the binary codes
    /// </summary>
    public List<byte> BinaryCodes
    {
      get { return this.binaryCodes; }
    }

    /// <summary>
    /// Gets the total number of monitored circuit
    /// </summary>
    public int GetTotalNumberOfCircuit()
    {
      return this.circuitTableList.Count;
    }

    /// <summary>
    /// Returns false and leaves the list unchanged once it holds MAX_CIRCUIT_COUNT entries.
    /// Duplicates and null entries are not checked for.
    /// </summary>
    public bool AddCircuit(ICircuit circuit)
    {
      bool bRet = false;

      if (this.circuitTableList.Count < MAX_CIRCUIT_COUNT)
      {
        this.circuitTableList.Add(circuit);
        bRet = true;
      }
      return bRet;
    }

    /// <summary>
    /// Count property of total circuit
    /// </summary>
    public int CircuitCount
    {
      set
      {
        this.count = value;
      }
    }
    /// <summary>
    /// Adds circuit to the list of monitored coils
    /// </summary>
    /// <param name="ladderLineNumber">Ladder line number</param>
    /// <param name="offset">offset value</param>
    public bool AddCircuit(int ladderLineNumber, long offset)
    {
      bool bRet = false;

      if (this.circuitTableList.Count < MAX_CIRCUIT_COUNT)
      {
        this.circuitTableList.Add(new Circuit(ladderLineNumber, offset));
        bRet = true;
      }
      return bRet;
    }

    public void AddCircuit(int circuitCount)
    {

    }
    ///<summary>
    ///Get the circuit from the list
    ///</summary>
    public ICircuit GetCircuit(int index)
    {
      // Out-of-range indexes, including negative ones, return null instead of throwing, so callers
      // must check the result.
      ICircuit circuit = null;

      if ((0 <= index) && (index < this.circuitTableList.Count))
      {
        circuit = this.circuitTableList[index];
      }

      return circuit;
    }
    #endregion
  }
}
