using System.Collections.Generic;

namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// The instructions of one controller (or of all controllers), built by the configuration
    /// manager from Instructions.xml, Cursor.xml, Icon.xml and the controller's instruction file.
    /// </summary>
    public class InstructionList
    {
        /// <summary>
        /// The instructions, in the order of the controller's instruction file.
        /// </summary>
        public List<InstructionListInstruction> Instruction;
    }

    /// <summary>
    /// One instruction: its id (the coil type), names, cursor and icon, and what the controller
    /// allows for it (ports, outputs, maximum quantity, data types).
    /// </summary>
    public class InstructionListInstruction
    {
        public short InstructionId;
        public string InstructionName;
        public string InstructionType;
        public string InstructionCategory;
        public string ToolTip;
        public bool ShowInToolBar;
        public short CursorId;
        public short IconId;
        public string CursorName;
        public string IconName;
        public string MnemonicSymbol;
        public string SymbolName;
        public int HelpID;
        public short Ports;
        public short Outputs;
        public short MaxQuanity;

        /// <summary>
        /// The data type names the controller allows ("Word", "Integer", "Double", "Long", "Float").
        /// </summary>
        public List<string> DataTypes = new List<string>();
    }
}
