/*
 * Describes one backup item: an operand type, start and end numbers, a data type, and the
 * backed-up values as longs. For the grid, GetRowAndColumnCount gives the counts, GetRowHeaders
 * and GetColumnHeaders build headers for given counts, and GetOperandAtCell takes those header
 * lists to name the operand in a cell.
 */
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Object representation of Operand Data Backup item
    /// </summary>
   public interface IOperandDataBackup
    {
        #region Properties

        List<long> BackupData { get; set; }

        string DataName { get; set; }

        EnumMonitorDataType DataType { get; set; }

        bool Enabled { get; set; }

        uint EndNumber { get; set; }

        EnumOperandTypes OperandType { get; set; }

        bool Selected { get; set; }

        uint StartNumber { get; set; }

        #endregion

        #region Methods
        bool CheckOperandRange(bool showError);

        uint GetNoOfDataCols(bool isComment);

        Size GetRowAndColumnCount(bool isComment);

        List<string> GetRowHeaders(int rowCount);

        List<string> GetColumnHeaders(int colCount);

        string GetOperandAtCell(int col, int row, List<string> colHeaders, List<string> rowHeaders);

        bool IsInRange(IMonitorOperand monitorOperand, bool isLongDataType);

        #endregion
    }
}
