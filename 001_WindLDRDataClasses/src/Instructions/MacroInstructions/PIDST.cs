using System;
using System.Drawing;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The PID settings macro (PIDST, coil type 1295): its 29 settings are the communication data
    /// the PID settings dialog writes.
    /// </summary>
    [Serializable]
    public class PIDST : MacroInstructions
    {
        public PIDST(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());

            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            this.coilType = 1295;
            RetrieveMnemonicSymbolNameInfo();
        }

        /// <summary>
        /// Each setting is a one-word constant, in the range the settings dialog gives its
        /// constants (-32768 to 65535).
        /// </summary>
        public bool ValidateValues(ref string errorMessage)
        {
            foreach (string setting in communicationData)
            {
                int value;
                if (!int.TryParse(setting, out value) || value < short.MinValue || value > ushort.MaxValue)
                {
                    errorMessage = string.Format(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_RANGE_FORMAT"), short.MinValue, ushort.MaxValue);
                    return false;
                }
            }
            return true;
        }
    }
}
