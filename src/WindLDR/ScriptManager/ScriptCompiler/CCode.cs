using System;
using System.Collections.Generic;
using System.Globalization;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// Code emitter of the script compiler. Each opcode is an index into
    /// CVirtualMachine.InstructionNames; every emitted instruction is added to the script's
    /// mnemonic list (command and operand text) and to the byte code (16-bit instruction code,
    /// then the operand). Jumps to labels are filled in by SortLable once all code is emitted.
    /// </summary>
    public class CCode
    {
        public delegate bool DelIsHostBitDevice(byte DeviceId);
        public delegate bool DelIsHostWordDevice(byte DeviceId);

        private const byte OP_LOD = (byte)eOpcodes.E_LOD, OP_STR = (byte)eOpcodes.E_STR, OP_NOT = (byte)eOpcodes.E_NOT, OP_CMP_LAST = (byte)eOpcodes.E_CMP_EZ, OP_BF = (byte)eOpcodes.E_BF, OP_BT = (byte)eOpcodes.E_BT, OP_JMP = (byte)eOpcodes.E_JMP, OP_LABEL = (byte)eOpcodes.E_LABEL, OP_END = (byte)eOpcodes.E_END,
            OP_LODI = (byte)eOpcodes.E_LODI, OP_STRI = (byte)eOpcodes.E_STRI, OP_LODS = (byte)eOpcodes.E_LODS, OP_STRS = (byte)eOpcodes.E_STRS, OP_LODSI = (byte)eOpcodes.E_LODSI, OP_STRSI = (byte)eOpcodes.E_STRSI, OP_TYPESTART = (byte)eOpcodes.E_TYPESTART, OP_TYPEEND = (byte)eOpcodes.E_TYPEEND;

        /// <summary>
        /// Byte code of the last WNV script compiled.
        /// </summary>
        public static List<byte> ArrByteCode = new List<byte>();

        public eDataType m_eDataType;
        public eDeviceAddressFormat m_eDeviceAddressFormat = eDeviceAddressFormat.E_PLC_FORMAT;
        public DelIsHostBitDevice delIsHostBitDevice;
        public DelIsHostWordDevice delIsHostWordDevice;

        private ScriptLauncher launcher;
        private IScriptCode scriptCode;
        private bool isGenerateMnemonics;
        private List<byte> byteCode = new List<byte>();
        private Dictionary<string, Lable> labels = new Dictionary<string, Lable>();
        private int stackSize;
        private short noofArgumentsOnStack;
        private List<Action<CCode>> emitted = new List<Action<CCode>>();

        public CCode(eDataType dataType, ScriptLauncher launcher, IScriptCode scriptCode, bool isGenerateMnemonics)
        {
            m_eDataType = dataType;
            OriginalEDataType = dataType;
            NowEDataType = dataType;
            this.launcher = launcher;
            this.scriptCode = scriptCode;
            this.isGenerateMnemonics = isGenerateMnemonics;
        }

        /// <summary>
        /// Emitter for a nested block (a cast block, a case body): it keeps the address format and
        /// the data-type change state of the enclosing emitter.
        /// </summary>
        public CCode(eDataType dataType, eDeviceAddressFormat addressFormat, ScriptLauncher launcher, IScriptCode scriptCode, bool isGenerateMnemonics, bool isChangingDataType, eDataType originalDataType)
            : this(dataType, launcher, scriptCode, isGenerateMnemonics)
        {
            m_eDeviceAddressFormat = addressFormat;
            IsChangingDataType = isChangingDataType;
            OriginalEDataType = originalDataType;
        }

        /// <summary>
        /// True while a cast (asword{ … } etc.) changes the data type of the script.
        /// </summary>
        public bool IsChangingDataType { get; set; }

        /// <summary>
        /// Data type the script was compiled with.
        /// </summary>
        public eDataType OriginalEDataType { get; set; }

        /// <summary>
        /// Data type in effect at the current code position.
        /// </summary>
        public eDataType NowEDataType { get; set; }

        public int GetCurCodePos()
        {
            return byteCode.Count;
        }

        public int GetCurrentStackSize()
        {
            return stackSize;
        }

        public List<byte> GetBinCode()
        {
            return new List<byte>(byteCode);
        }

        public void SetNoofArgumentsOnStack(short count)
        {
            emitted.Add(c => c.SetNoofArgumentsOnStack(count));
            noofArgumentsOnStack = count;
        }

        /// <summary>
        /// A function that returns nothing leaves no result on the stack.
        /// </summary>
        public void UpdateStackForFunctionReturningNothing()
        {
            emitted.Add(c => c.UpdateStackForFunctionReturningNothing());
            if (stackSize > 0) stackSize--;
        }

        public void AddComment(string str)
        {
            emitted.Add(c => c.AddComment(str));
            if (isGenerateMnemonics && scriptCode != null)
            {
                scriptCode.ScriptMnemonicList.Add(new ScriptMnemonic("//", str));
            }
        }

        /// <summary>
        /// Records the label at the current code position.
        /// </summary>
        public void InsertLabel(ref string label)
        {
            string name = label;
            emitted.Add(c => c.InsertLabel(ref name));
            GetLable(label).m_iStartIndexInByteArray = byteCode.Count;
        }

        /// <summary>
        /// Writes a 16-bit code address into the byte code at the given position.
        /// </summary>
        public void SetAddress(int position, int address)
        {
            if (position >= 0 && position + 1 < byteCode.Count)
            {
                byteCode[position] = (byte)(address & 0xFF);
                byteCode[position + 1] = (byte)((address >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// Fills every jump with the position of its label.
        /// </summary>
        public void SortLable()
        {
            foreach (Lable lable in labels.Values)
            {
                foreach (int index in lable.m_ArrByteCodeIndex)
                {
                    SetAddress(index, lable.m_iStartIndexInByteArray);
                }
            }
        }

        public void GenerateCode(byte code)
        {
            emitted.Add(c => c.GenerateCode(code));
            Emit(code, null);
            AdjustStack(code);
        }

        public void GenerateCode(byte code, byte param)
        {
            emitted.Add(c => c.GenerateCode(code, param));
            Emit(code, null);
            byteCode.Add(param);
            AdjustStack(code);
        }

        /// <summary>
        /// A call of a script function: the word is the function code.
        /// </summary>
        public void GenerateCode(byte code, ushort wByteCode)
        {
            emitted.Add(c => c.GenerateCode(code, wByteCode));
            Emit(code, null);
            AddWord(wByteCode);
            AdjustStack(code);
        }

        /// <summary>
        /// An instruction on a constant (m_Info).
        /// </summary>
        public void GenerateCode(byte code, ref StackEntry param)
        {
            StackEntry entry = new StackEntry();
            entry.CopyFrom(ref param);
            emitted.Add(c => c.GenerateCode(code, ref entry));
            double value = param.m_Info;
            Emit(code, value.ToString(value == Math.Floor(value) ? "0" : "R", CultureInfo.InvariantCulture));
            byteCode.AddRange(BitConverter.GetBytes(value));
            AdjustStack(code);
        }

        /// <summary>
        /// A jump, label, data-type mark or instruction on a named operand; jumps to a label get
        /// their address from SortLable, other jumps take the given address.
        /// </summary>
        public void GenerateCode(byte code, uint address, ref string label)
        {
            string name = label;
            emitted.Add(c => c.GenerateCode(code, address, ref name));
            Emit(code, label);
            if (code == OP_BF || code == OP_BT || code == OP_JMP)
            {
                if (!string.IsNullOrEmpty(label)) GetLable(label).m_ArrByteCodeIndex.Add(byteCode.Count);
                AddWord((ushort)address);
            }
            else if (code != OP_LABEL && label != null)
            {
                AddString(label);
            }
            AdjustStack(code);
        }

        /// <summary>
        /// An instruction on a device; the device name goes to the operand and the byte code.
        /// </summary>
        public void GenerateCode(byte code, uint address, DeviceInfo deviceInfo)
        {
            emitted.Add(c => c.GenerateCode(code, address, deviceInfo));
            Emit(code, deviceInfo.m_sDevice);
            AddString(deviceInfo.m_sDevice);
            if (deviceInfo.m_uiDeviceCount > 1) AddWord((ushort)deviceInfo.m_uiDeviceCount);
            AdjustStack(code);
        }

        /// <summary>
        /// Number of emitting calls made on this emitter so far.
        /// </summary>
        public int EmittedCount
        {
            get { return emitted.Count; }
        }

        /// <summary>
        /// Repeats the emitting calls from start (inclusive) to end (exclusive) on another emitter.
        /// </summary>
        public void Replay(int start, int end, CCode target)
        {
            for (int i = start; i < end && i < emitted.Count; i++)
            {
                emitted[i](target);
            }
        }

        private Lable GetLable(string label)
        {
            Lable lable;
            if (!labels.TryGetValue(label, out lable))
            {
                lable = new Lable();
                labels.Add(label, lable);
            }
            return lable;
        }

        private void Emit(byte code, string operand)
        {
            if (isGenerateMnemonics && scriptCode != null && code < CVirtualMachine.InstructionNames.Length)
            {
                scriptCode.ScriptMnemonicList.Add(new ScriptMnemonic(CVirtualMachine.InstructionNames[code], operand ?? string.Empty));
            }
            if (code == OP_TYPESTART || code == OP_TYPEEND || code == OP_LABEL)
            {
                return;
            }
            AddWord((ushort)(code < CVirtualMachine.InstructionCodes.Length ? CVirtualMachine.InstructionCodes[code] : code));
        }

        private void AddWord(ushort value)
        {
            byteCode.Add((byte)(value & 0xFF));
            byteCode.Add((byte)(value >> 8));
        }

        private void AddString(string text)
        {
            byteCode.Add((byte)text.Length);
            foreach (char c in text) byteCode.Add((byte)c);
        }

        /// <summary>
        /// Loads push one value; stores, conditional jumps and two-operand operations pop one;
        /// a function call takes its arguments and leaves its result.
        /// </summary>
        private void AdjustStack(byte code)
        {
            if (code == OP_LOD || code == OP_LODI || code == OP_LODS || code == OP_LODSI)
            {
                stackSize++;
            }
            else if (code == OP_STR || code == OP_STRI || code == OP_STRS || code == OP_STRSI || code == OP_BF || code == OP_BT
                || (code > OP_NOT && code <= OP_CMP_LAST))
            {
                if (stackSize > 0) stackSize--;
            }
            else if (code > OP_END && code != OP_TYPESTART && code != OP_TYPEEND && noofArgumentsOnStack > 0)
            {
                stackSize = Math.Max(0, stackSize - noofArgumentsOnStack + 1);
                noofArgumentsOnStack = 0;
            }
        }
    }
}
