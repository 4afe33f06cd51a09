/*
 * Keeps the parameter words of one temperature-control expansion module in fixed-size short arrays
 * keyed by block number, and maps each block to a fixed word offset from a configurable start data
 * register. ReadAllParameters and WriteAllParameters move these arrays to and from the module, and
 * optionally the PLC registers, over an IProtocol. Before any transfer they check the PLC type,
 * the firmware version and the module in the slot. CreateMnemonicList turns the same layout into
 * ladder mnemonics: NSET rungs that load the stored values into the registers, then RUNA rungs
 * gated by control relays and status bits. GenerateBinaryCodes then flattens that list into bytes.
 * Program mode, read from the CTRL_MODE words of blocks 4 and 5, decides the register and relay
 * counts, the status register and the Block50 offset, so those words must be final before any
 * layout-dependent call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;
using WindLDR.TagManager;
using WindLDR.UserControls;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// Holds one module's parameter blocks (1..5, 10..19, 30..39). It maps them onto a run of data
    /// registers starting at StartDataRegister and control relays starting at StartInternalRelay,
    /// and builds the RUNA ladder code that exchanges them with the module.
    /// </summary>
    [Serializable]
    public class TemperatureModuleBlocks : ITemperatureModuleBlocks
    {
        /// <summary>
        /// Passed as the repeat argument of AppendRUNA. SetParamaterOfRUNAForFC6A only tests zero
        /// against non-zero, and only for write-access RUNAs, so read rungs get repeatFalse without
        /// effect on that path.
        /// </summary>
        private const int repeatTrue = 1;
        private const int repeatFalse = 0;

        /// <summary>
        /// Instruction names used as the first text of each Mnemonic built by the Append helpers.
        /// DC= is followed by a separate entry holding the compared constant, and NSET(I) by one
        /// entry per value and then the destination register.
        /// </summary>
        private const string mnemonicLOD = "LOD";
        private const string mnemonicRST = "RST";
        private const string mnemonicSOTU = "SOTU";
        private const string mnemonicSOTD = "SOTD";
        private const string mnemonicORLOD = "ORLOD";
        private const string mnemonicDCEQ = "DC=";
        private const string mnemonicNSET_I = "NSET(I)";

        /// <summary>
        /// Operand texts for the instruction field of an FC6A RUNA. GetOperandStruct looks them up
        /// in the symbol table, or adds them, like any other operand, and the caller then forces
        /// the field type to READ_ACCESS or WRITE_ACCESS.
        /// </summary>
        private const string STR_READ_ACCESS = "READ";
        private const string STR_WRITE_ACCESS = "WRITE";

        /// <summary>
        /// Instruction modes compared in SetParamaterOfRUNAForFC6A: a value equal to ACCESS_READ
        /// builds a read, and any other value builds a write. CreateMnemonicList passes the
        /// BlockInstruction constants, which are compared against these.
        /// </summary>
        public const int ACCESS_READ = 0;
        public const int ACCESS_WRITE = 1;

        private const int REP_PLC_DATA = 0;

        /// <summary>
        /// Block numbers as RUNA and the protocol calls use them. Blocks 0 and 50 are moved by RUNA
        /// but have no stored array here. Block 50 is also read back by
        /// ReadConnectedModuleTypeNumber to tell module types apart.
        /// </summary>
        public const int Block0Num = 0;
        public const int Block1Num = 1;
        public const int Block2Num = 2;
        public const int Block3Num = 3;
        public const int Block4Num = 4;
        public const int Block5Num = 5;
        public const int Block10Num = 10;
        public const int Block11Num = 11;
        public const int Block12Num = 12;
        public const int Block13Num = 13;
        public const int Block14Num = 14;
        public const int Block15Num = 15;
        public const int Block16Num = 16;
        public const int Block17Num = 17;
        public const int Block18Num = 18;
        public const int Block19Num = 19;
        public const int Block30Num = 30;
        public const int Block31Num = 31;
        public const int Block32Num = 32;
        public const int Block33Num = 33;
        public const int Block34Num = 34;
        public const int Block35Num = 35;
        public const int Block36Num = 36;
        public const int Block37Num = 37;
        public const int Block38Num = 38;
        public const int Block39Num = 39;
        public const int Block50Num = 50;

        /// <summary>
        /// Sizes in 16-bit words. AppendRUNA doubles them into byte counts, so block 2 gives a RUNA
        /// size of 54 bytes, block 4 gives 100, and a channel 1 program block gives 38.
        /// </summary>
        public const int ReadBlockSize = 20;
        public const int WriteBlockSize = 6;
        public const int BasicBlockSizeCh0 = 27;
        public const int InitializeBlockSizeCh1 = 50;
        public const int ProgramBlockSizeCh0 = 21;
        public const int ProgramBlockSizeCh1 = 19;
        public const int Block50Size = 6;

        /// <summary>
        /// Registers and relays reserved from the two start addresses. 190 words cover the block
        /// data at offsets 0..185 and the status word at 189. In program mode 590 words cover
        /// 0..585 and the status word at 589.
        /// </summary>
        public const int NumOfOccupiedDR = 190;
        public const int NumOfOccupiedIR = 8;

        /// <summary>
        /// GetControlRelay uses relay offsets 0..6, and in program mode also 8..27. The counts 8
        /// and 32 reserve the remaining offsets as well.
        /// </summary>
        public const int NumOfOccupiedDRForProgramMode = 590;
        public const int NumOfOccupiedIRForProgramMode = 32;

        /// <summary>
        /// Ten steps per channel: blocks 10..19 belong to channel 0 and blocks 30..39 to channel 1.
        /// Both the RUNA loops and the single NSET per channel iterate this many blocks.
        /// </summary>
        public const int NumberOfProgramSteps = 10;

        /// <summary>
        /// Each array is allocated at its block size by these initializers and then filled by
        /// InitializeAllBlocks. block1 is sized with Block50Size, which is 6 like WriteBlockSize,
        /// so its length still agrees with the RUNA size GetBlockSize gives for block 1.
        /// </summary>
        private short[] block1 = new short[Block50Size];
        private short[] block2 = new short[BasicBlockSizeCh0];
        private short[] block3 = new short[BasicBlockSizeCh0];
        private short[] block4 = new short[InitializeBlockSizeCh1];
        private short[] block5 = new short[InitializeBlockSizeCh1];
        private short[] block10 = new short[ProgramBlockSizeCh0];
        private short[] block11 = new short[ProgramBlockSizeCh0];
        private short[] block12 = new short[ProgramBlockSizeCh0];
        private short[] block13 = new short[ProgramBlockSizeCh0];
        private short[] block14 = new short[ProgramBlockSizeCh0];
        private short[] block15 = new short[ProgramBlockSizeCh0];
        private short[] block16 = new short[ProgramBlockSizeCh0];
        private short[] block17 = new short[ProgramBlockSizeCh0];
        private short[] block18 = new short[ProgramBlockSizeCh0];
        private short[] block19 = new short[ProgramBlockSizeCh0];
        private short[] block30 = new short[ProgramBlockSizeCh1];
        private short[] block31 = new short[ProgramBlockSizeCh1];
        private short[] block32 = new short[ProgramBlockSizeCh1];
        private short[] block33 = new short[ProgramBlockSizeCh1];
        private short[] block34 = new short[ProgramBlockSizeCh1];
        private short[] block35 = new short[ProgramBlockSizeCh1];
        private short[] block36 = new short[ProgramBlockSizeCh1];
        private short[] block37 = new short[ProgramBlockSizeCh1];
        private short[] block38 = new short[ProgramBlockSizeCh1];
        private short[] block39 = new short[ProgramBlockSizeCh1];

        /// <summary>
        /// Output buffer of GenerateBinaryCodes. The same list object is returned there and through
        /// BinaryCode, so a caller holding it sees it cleared and refilled by the next generation.
        /// </summary>
        private List<byte> binaryCode = new List<byte>();

        /// <summary>
        /// Filled by CreateMnemonicList, which clears it first on every call. GenerateBinaryCodes
        /// and the Mnemonics property read it as it was last built.
        /// </summary>
        private IMnemonicList mnemonicList = new MnemonicList();

        /// <summary>
        /// Start addresses held as operand text. Every block register, status bit and control relay
        /// is an offset from one of these, so changing either one moves the whole layout.
        /// IsStartDRValid and IsStartIRValid check that the full reserved range fits.
        /// </summary>
        private string startDataRegister = "D0000";
        private string startInternalRelay = "M0000";

        /// <summary>
        /// Methods other than CreateMnemonicList read their localized strings through this field.
        /// CreateMnemonicList uses XMLResourceManager.Default directly.
        /// </summary>
        [NonSerialized]
        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

        #region Initialization methods.

        /// <summary>
        /// Fills defaults for the FC4A_L08T2AndFC4A_J08RTD2Type module type, which falls to the
        /// default case in InitializeBasicBlock, so both period words start at 3.
        /// </summary>
        public TemperatureModuleBlocks()
        {
            //Initialize block values for FC4A-L08T2.
            InitializeAllBlocks(MicroSmartExpansionModuleType.FC4A_L08T2AndFC4A_J08RTD2Type);
        }

        /// <summary>
        /// The module type only selects the P_PERIOD and COOL_P_PERIOD defaults of blocks 2 and 3;
        /// it is not stored on the object. Afterwards the blocks carry no record of which type set
        /// them.
        /// </summary>
        public TemperatureModuleBlocks(MicroSmartExpansionModuleType moduleType)
        {
            InitializeAllBlocks(moduleType);
        }

        #endregion

        #region Public common methods.

        /// <summary>
        /// Returns an independent copy. Block words are copied into the clone's own arrays, so
        /// later edits through GetBlockData or the Block properties of either object do not reach
        /// the other.
        /// </summary>
        public ITemperatureModuleBlocks DeepClone()
        {
            // The clone is built with the default type's defaults and then overwritten block by
            // block, so module-type defaults do not carry over except through the copied data.
            TemperatureModuleBlocks clone = new TemperatureModuleBlocks(MicroSmartExpansionModuleType.FC4A_L08T2AndFC4A_J08RTD2Type);
            // The three loops cover exactly the numbers GetBlockData maps. A number in a gap such
            // as 6..9 would get null from GetBlockData and make Array.Copy throw.
            for (int i = 1; i <= 5; i++)
            {
                short[] blockValue = this.GetBlockData(i);
                short[] cloneBlockValue = clone.GetBlockData(i);
                // Copy length is the source block's length. A source block longer than the clone's
                // default size would throw.
                Array.Copy(blockValue, cloneBlockValue, blockValue.Length);
            }

            for (int i = 10; i <= 19; i++)
            {
                short[] blockValue = this.GetBlockData(i);
                short[] cloneBlockValue = clone.GetBlockData(i);
                Array.Copy(blockValue, cloneBlockValue, blockValue.Length);
            }

            for (int i = 30; i <= 39; i++)
            {
                short[] blockValue = this.GetBlockData(i);
                short[] cloneBlockValue = clone.GetBlockData(i);
                Array.Copy(blockValue, cloneBlockValue, blockValue.Length);
            }

            // The mnemonic list and binary code are not copied. The clone must rebuild them with
            // CreateMnemonicList.
            clone.StartDataRegister = (string)this.startDataRegister.Clone();
            clone.StartInternalRelay = (string)this.startInternalRelay.Clone();
            // The resource manager is [NonSerialized] and comes back null after deserialization,
            // so it is set again here.
            clone.xmlResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;

            return clone;
        }

        /// <summary>
        /// Block 0 and block 50 have no stored data; they and any unlisted number return null.
        /// </summary>
        public short[] GetBlockData(int blockNo)
        {
            short[] block = null;
            // Returns the live array, not a copy. ReadAllParameters, the Initialize methods and
            // the NSET builders all read or write the stored block through this reference.
            switch (blockNo)
            {
                case 1:
                    block = this.block1;
                    break;
                case 2:
                    block = this.block2;
                    break;
                case 3:
                    block = this.block3;
                    break;
                case 4:
                    block = this.block4;
                    break;
                case 5:
                    block = this.block5;
                    break;
                case 10:
                    block = this.block10;
                    break;
                case 11:
                    block = this.block11;
                    break;
                case 12:
                    block = this.block12;
                    break;
                case 13:
                    block = this.block13;
                    break;
                case 14:
                    block = this.block14;
                    break;
                case 15:
                    block = this.block15;
                    break;
                case 16:
                    block = this.block16;
                    break;
                case 17:
                    block = this.block17;
                    break;
                case 18:
                    block = this.block18;
                    break;
                case 19:
                    block = this.block19;
                    break;
                case 30:
                    block = this.block30;
                    break;
                case 31:
                    block = this.block31;
                    break;
                case 32:
                    block = this.block32;
                    break;
                case 33:
                    block = this.block33;
                    break;
                case 34:
                    block = this.block34;
                    break;
                case 35:
                    block = this.block35;
                    break;
                case 36:
                    block = this.block36;
                    break;
                case 37:
                    block = this.block37;
                    break;
                case 38:
                    block = this.block38;
                    break;
                case 39:
                    block = this.block39;
                    break;
            }
            return block;
        }

        /// <summary>
        /// The array is stored by reference, not copied. An unlisted number is ignored.
        /// </summary>
        public void SetBlockData(int blockNo, short[] block)
        {
            // No length check is made here. A shorter or longer array changes the word count used
            // by NSET, by the module and register writes, and by the reads. The RUNA sizes and
            // register offsets stay fixed at the GetBlockSize values.
            switch (blockNo)
            {
                case 1:
                    this.block1 = block;
                    break;
                case 2:
                    this.block2 = block;
                    break;
                case 3:
                    this.block3 = block;
                    break;
                case 4:
                    this.block4 = block;
                    break;
                case 5:
                    this.block5 = block;
                    break;
                case 10:
                    this.block10 = block;
                    break;
                case 11:
                    this.block11 = block;
                    break;
                case 12:
                    this.block12 = block;
                    break;
                case 13:
                    this.block13 = block;
                    break;
                case 14:
                    this.block14 = block;
                    break;
                case 15:
                    this.block15 = block;
                    break;
                case 16:
                    this.block16 = block;
                    break;
                case 17:
                    this.block17 = block;
                    break;
                case 18:
                    this.block18 = block;
                    break;
                case 19:
                    this.block19 = block;
                    break;
                case 30:
                    this.block30 = block;
                    break;
                case 31:
                    this.block31 = block;
                    break;
                case 32:
                    this.block32 = block;
                    break;
                case 33:
                    this.block33 = block;
                    break;
                case 34:
                    this.block34 = block;
                    break;
                case 35:
                    this.block35 = block;
                    break;
                case 36:
                    this.block36 = block;
                    break;
                case 37:
                    this.block37 = block;
                    break;
                case 38:
                    this.block38 = block;
                    break;
                case 39:
                    this.block39 = block;
                    break;
            }
        }

        /// <summary>
        /// Sizes are in words. An unlisted number gives 0.
        /// </summary>
        public int GetBlockSize(int blockNo)
        {
            // Blocks 0 and 50 have a size here although GetBlockData holds no array for them,
            // because AppendRUNA still needs their byte counts: 40 for block 0 and 12 for block
            // 50.
            int size = 0;
            if ((blockNo == 0))
            {
                size = ReadBlockSize;
            }
            else if ((blockNo == 1))
            {
                size = WriteBlockSize;
            }
            else if ((blockNo == 2 || blockNo == 3))
            {
                size = BasicBlockSizeCh0;
            }
            else if ((blockNo == 4 || blockNo == 5))
            {
                size = InitializeBlockSizeCh1;
            }
            else if ((10 <= blockNo) && (blockNo <= 19))
            {
                size = ProgramBlockSizeCh0;
            }
            else if ((30 <= blockNo) && (blockNo <= 39))
            {
                size = ProgramBlockSizeCh1;
            }
            else if (50 == blockNo)
            {
                size = Block50Size;
            }
            return size;
        }

        /// <summary>
        /// Steps: connect, check the PLC type and firmware, check that the slot holds a temperature
        /// module, read the blocks into the stored arrays, then read the module type into
        /// moduleType. Any exception is reported as a read failure and returns false. The progress
        /// dialog is closed in finally on every path.
        /// </summary>
        public bool ReadAllParameters(int node, int slotNo, IProtocol protocol, string moduleName, ref MicroSmartExpansionModuleType moduleType, params string[] fc6aModule)
        {
            ProgressDialog progress = null;
            try
            {
                // Each early return happens before the progress dialog exists. The two checks
                // after the connection show their own error box; a failed connection gets no
                // message from this class.
                if (!protocol.MakeConnectionWithPLC(false, true))
                {
                    return false;
                }

                // The PLC check comes before the slot check, so the module type table is only read
                // from a PLC type this class accepts.
                if (!this.CheckTypeAndVersionOfPLC(protocol))
                {
                    return false;
                }

                if (!this.CheckConnectedModuleType(node, slotNo, protocol, moduleName))
                {
                    return false;
                }

                // Slots are 0-based up to here and 1-based from here on, for the dialog text, the
                // protocol block access and the messages. The type check above must run before
                // this increment.
                slotNo = slotNo + 1;
                progress = new ProgressDialog(moduleName + " (" + string.Format(this.xmlResourceManager.GetMLString("SLOT_N_0"), slotNo.ToString()) + ")");
                progress.PercentCompleted = 0;
                progress.Show();

                // 25 blocks times 4 percent gives 100, filling the progress bar over the three
                // loops.
                int percentCompleteIncrement = 4;
                bool result = true;

                // Read block1 ~ block5
                for (int i = 1; i <= 5; ++i)
                {
                    short[] blockData = this.GetBlockData(i);
                    // Each block is read into its existing array, so the array sizes set the
                    // lengths requested. Results are ANDed, so one failed block gives failure, yet
                    // the remaining blocks are still read.
                    result &= protocol.ReadNBytesFromExpansionModule(node, slotNo, i, blockData.Length, ref blockData, fc6aModule);
                    // Writing the array back keeps the field pointing at whatever array the
                    // protocol returned through ref, even if it replaced the one passed in.
                    this.SetBlockData(i, blockData);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // Read block10 ~ block19
                for (int i = 10; i <= 19; ++i)
                {
                    short[] blockData = this.GetBlockData(i);
                    result &= protocol.ReadNBytesFromExpansionModule(node, slotNo, i, blockData.Length, ref blockData, fc6aModule);
                    this.SetBlockData(i, blockData);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // Read block30 ~ block39
                for (int i = 30; i <= 39; ++i)
                {
                    short[] blockData = this.GetBlockData(i);
                    result &= protocol.ReadNBytesFromExpansionModule(node, slotNo, i, blockData.Length, ref blockData, fc6aModule);
                    this.SetBlockData(i, blockData);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // Its return value is ignored, so a failed type read does not change the overall
                // result. moduleType may still be overwritten.
                this.ReadConnectedModuleTypeNumber(node, slotNo, protocol, ref moduleType);

                // The success box needs every block read to succeed. The module type read just
                // before does not take part in the result.
                if (result)
                {
                    MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_READ_PARAM_SUCCESS"), slotNo, moduleName),
                        moduleName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_READ_PARAM_FAIL"), slotNo, moduleName),
                        moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return result;
            }
            catch
            {
                // slotNo is still 0-based if the exception came before the increment and 1-based
                // after it, so the slot number in this message depends on where the failure
                // happened.
                MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_READ_PARAM_FAIL"), slotNo, moduleName),
                    moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Close is skipped when the failure came before the dialog was created, or when
                // the dialog was already disposed.
                if (progress != null && progress.IsDisposed == false)
                {
                    progress.Close();
                }
            }
        }

        /// <summary>
        /// Uses the same connection, PLC and slot checks as ReadAllParameters, then pushes the
        /// blocks in a fixed order. Blocks 1 to 5 always go to both the PLC registers and the
        /// module. Program blocks go to the module, and to the registers only in program mode. Any
        /// exception is reported as a write failure.
        /// </summary>
        public bool WriteAllParameters(int node, int slotNo, IProtocol protocol, string moduleName, params string[] fc6aModule)
        {
            ProgressDialog progress = null;
            try
            {
                if (!protocol.MakeConnectionWithPLC(false, true))
                {
                    return false;
                }

                if (!this.CheckTypeAndVersionOfPLC(protocol))
                {
                    return false;
                }

                if (!this.CheckConnectedModuleType(node, slotNo, protocol, moduleName))
                {
                    return false;
                }

                // The same 0-to-1-based switch as in ReadAllParameters. The module type check
                // above still used the 0-based slot.
                slotNo = slotNo + 1;
                progress = new ProgressDialog(moduleName + " (" + string.Format(this.xmlResourceManager.GetMLString("SLOT_N_0"), slotNo.ToString()) + ")");
                progress.PercentCompleted = 0;
                progress.Show();

                int percentCompleteIncrement = 4;
                bool result = true;

                // Write block4 and block5 initialization with Write to T/C Data and Write to T/C Module.
                // Must write block4 and block5 first since these blocks affect the contents of all program buffers.
                for (int i = 4; i <= 5; ++i)
                {
                    // writeToBoth true also mirrors the block into the PLC data registers before
                    // it is sent to the module.
                    result &= this.WriteBlockToPLCAndTemperatureControlModule(node, slotNo, protocol, i, true, fc6aModule);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // Write block1 ~ block3 with Write to T/C Data and Write to T/C Module.
                for (int i = 1; i <= 3; ++i)
                {
                    result &= this.WriteBlockToPLCAndTemperatureControlModule(node, slotNo, protocol, i, true, fc6aModule);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // Write block10 ~ block19 with the given function.
                bool programMode = this.IsProgramModeEnabled();

                // programMode comes from the local CTRL_MODE words of blocks 4 and 5, read once
                // before these loops. Program blocks therefore reach the PLC registers only in
                // program mode, but reach the module in both modes.
                for (int i = 10; i <= 19; ++i)
                {
                    result &= this.WriteBlockToPLCAndTemperatureControlModule(node, slotNo, protocol, i, programMode, fc6aModule);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // Write block30 ~ block39 with the given function.
                for (int i = 30; i <= 39; ++i)
                {
                    result &= this.WriteBlockToPLCAndTemperatureControlModule(node, slotNo, protocol, i, programMode, fc6aModule);
                    progress.PercentCompleted += percentCompleteIncrement;
                }

                // 20 blocks at 4 percent reach only 80, so the bar is set to 100 here.
                progress.PercentCompleted = 100;

                if (result)
                {
                    MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_WRITE_PARAM_SUCCESS"), slotNo, moduleName),
                        moduleName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_WRITE_PARAM_FAIL"), slotNo, moduleName),
                        moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return result;
            }
            catch
            {
                MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_WRITE_PARAM_FAIL"), slotNo, moduleName),
                    moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (progress != null && progress.IsDisposed == false)
                {
                    progress.Close();
                }
            }
        }

        /// <summary>
        /// True only when the start relay parses as an internal relay with a valid allocation
        /// number and leaves room for the highest relay offset the layout reserves.
        /// CreateMnemonicList and GetUsedDeviceAddress both depend on this check.
        /// </summary>
        private bool IsStartIRValid()
        {
            bool isValid = false;

            MonitorOperand operand = new MonitorOperand(this.StartInternalRelay);
            // The detailed operand type is resolved for the current GlobalFunctions.PLCType, so
            // the same start relay text can give a different result after the PLC type changes.
            EnumOperandTypes detailOperandType = operand.GetOperandTypeDetail(operand.OperandType, operand.AllocationNumber, GlobalFunctions.PLCType);
            bool hasValidAllocationNumber = TagValidator.Instance.ValidateAllocationNumber(detailOperandType, operand.OperandType, operand.AllocationNumber);

            int maxOperandValue = 0;
            if (this.IsProgramModeEnabled())
            {
                // In program mode 32 relays (offsets 0..31) are used, so the start relay must
                // leave room for offset 31. Otherwise 8 relays, offsets 0..7, are used.
                maxOperandValue = Block31Num;
            }
            else
            {
                maxOperandValue = 7;
            }
            // All three conditions must hold. A start address of any operand type other than an
            // internal relay fails here even when its number is in range.
            if (hasValidAllocationNumber && (operand.OperandType == EnumOperandTypes.InternalRelay) && operand.IsValidOperandRange(EnumDataTypes.DT, maxOperandValue))
            {
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// Same pattern as IsStartIRValid, for the start data register, with a Word range check
        /// against the highest register offset the layout uses.
        /// </summary>
        private bool IsStartDRValid()
        {
            bool isValid = false;

            MonitorOperand operand = new MonitorOperand(this.StartDataRegister);
            EnumOperandTypes detailOperandType = operand.GetOperandTypeDetail(operand.OperandType, operand.AllocationNumber, GlobalFunctions.PLCType);
            bool hasValidAllocationNumber = TagValidator.Instance.ValidateAllocationNumber(detailOperandType, operand.OperandType, operand.AllocationNumber);

            int maxOperandValue = 0;
            if (this.IsProgramModeEnabled())
            {
                // 589 and 189 are the highest offsets used, one less than the occupied register
                // counts.
                maxOperandValue = 589;
            }
            else
            {
                maxOperandValue = 189;
            }
            // The range check covers the status word at the top offset, so a start register near
            // the end of the register area fails even though the block data alone would fit.
            if (hasValidAllocationNumber && (operand.OperandType == EnumOperandTypes.DataRegister) && operand.IsValidOperandRange(EnumDataTypes.Word, maxOperandValue))
            {
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// Rebuilds the whole mnemonic list from the current blocks and start addresses. The order
        /// is a header (slot, optional node, module type with mode flag, start numbers), then NSET
        /// initial-value rungs, then RUNA rungs. Block words are copied into the NSET entries, so
        /// the list must be rebuilt after blocks change. The symbol table gains entries for any
        /// RUNA operands it lacked.
        /// </summary>
        public void CreateMnemonicList(ISymbolTable symbolTable, int slotNo, MicroSmartExpansionModuleType type, int node = 0)
        {
            // Cleared before validation, so a rejected start address leaves an empty list rather
            // than the previous build.
            this.mnemonicList.ClearMnemonicList();

            // An invalid start address leaves the mnemonic list empty and logs an error instead of
            // throwing, so GenerateBinaryCodes then returns no bytes.
            if (!this.IsStartDRValid() || !this.IsStartIRValid())
            {
                IError error = new Error();
                error.SeverityType = Severity.Error;
                error.ModuleType = Facility.Logic;
                // %s in the localized message is replaced with the module's localized name before
                // the error is added to the current message list.
                string message = XMLResourceManager.Default.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER", "%s has an invalid device address.");
                error.ErrorMessage = message.Replace("%s", XMLResourceManager.Default.GetMLString("TEMP_MODULE", "PID Module"));
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                return;
            }

            // The NUL character marks the header with no program-mode flag.
            char programModeChar = (char)0;
            // 'P' is set only when CTRL_MODE in block 4 or in block 5 is non-zero. With both zero
            // the header keeps the NUL flag.
            if (this.IsProgramModeEnabled())
            {
                programModeChar = 'P';
            }

            // Header order: slot, then node (FC6A book standard only), then module type with the
            // mode flag, then start register and start relay numbers. Here slot is still 0-based.
            this.mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), "TEMPERATURE_MODULE", slotNo.ToString()));
            // for NODE
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), string.Empty, node.ToString()));
            }

            // The module type is written as its enum integer value, followed by the mode flag
            // character as a separate argument.
            this.mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, ((int)type).ToString(), programModeChar));

            int dataRegister = GlobalFunctions.GetAllocationNumberValue(this.StartDataRegister);
            this.mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, dataRegister.ToString()));

            int internalRelay = GlobalFunctions.GetAllocationNumberValue(this.StartInternalRelay);
            this.mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, internalRelay.ToString()));

            // The initial-value NSET rungs are placed before the RUNA rungs.
            this.AppendNSETInstructionsToStoreInitialValues(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCData));

            // RUNA operands take the 1-based slot. The header above used the 0-based one.
            slotNo = slotNo + 1; // PLC actual slot start from 1

            #region Start/Stop of RUNA instruction

            // Each LOD starts a new rung condition for the next RUNA or RST. LOD, SOTU, LOD, SOTU,
            // ORLOD fires on the rising edge of either relay.
            this.AppendLOD(this.mnemonicList, GetControlRelay(ControlRelayType.CtrlR_StopFlag));
            // The first rung reads the 20-word block 0 into offsets 0..19 when the fixed relay
            // M8125 is on. Rungs after it read that status word through AppendDC.
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, TemperatureModuleBlocks.Block0Num, node);
            // With StartDataRegister D0000, the falling edge of D0009.01 (ProgramModeFlag) resets
            // D0022.01 (WritePB). The next three lines likewise reset D0025.01 on the falling edge
            // of D0018.01.
            this.AppendLOD(this.mnemonicList, GetControlRelay(ControlRelayType.CtrlR_ProgramModeFlag));
            this.AppendSOTD(this.mnemonicList);
            this.AppendRST(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_WritePB));
            this.AppendLOD(this.mnemonicList, GetControlRelay(ControlRelayType.CtrlR_StatusErrFlag));
            this.AppendSOTD(this.mnemonicList);
            this.AppendRST(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCData2));
            // In program mode M8120 is loaded once and two RST entries follow it, so that one
            // condition resets bit 04 of both offset 22 and offset 25.
            if (this.IsProgramModeEnabled())
            {
                this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_CommErrFlag));
                this.AppendRST(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_WriteTCData3));
                this.AppendRST(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_WriteTCData4));
            }
            // DC= compares the module status word (block 0 start) with 1 and so gates the
            // repeating block-1 write.
            this.AppendDC(this.mnemonicList);
            // Block 1 is the only write rung with no relay edge. It is gated solely by the DC=
            // comparison built just before and carries the repeat flag.
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, TemperatureModuleBlocks.Block1Num, node);

            #endregion Start/Stop of RUNA instruction

            #region Data Block Read instructions

            // Offset 0 of the start relay (IrRomToRam) gates every read rung except block 0's. A
            // single rising edge of it reads blocks 4, 2, 5, 3 and 50, plus the step blocks in
            // program mode.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
            this.AppendSOTU(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, TemperatureModuleBlocks.Block4Num, node);
            // LOD SOTU, LOD SOTU, ORLOD merges two edges. Block 4 is written when relay offset 5
            // or relay offset 2 rises.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ModuleWriteFlag));
            this.AppendSOTU(this.mnemonicList);
            // Relay offset 2 (ReadTCModule) is ORed into every write rung except block 1's, so its
            // rising edge starts all those writes at once.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCModule));
            this.AppendSOTU(this.mnemonicList);
            this.AppendORLOD(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, TemperatureModuleBlocks.Block4Num, node);
            // Block 2 is read on the rising edge of offset 0 or on the falling edge of the
            // ProgramModeFlag bit at offset 9. Block 4's rungs come before block 2's, the same
            // order WriteAllParameters uses.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
            this.AppendSOTU(this.mnemonicList);
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ProgramModeFlag));
            this.AppendSOTD(this.mnemonicList);
            this.AppendORLOD(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, TemperatureModuleBlocks.Block2Num, node);
            // Block 2 is written with repeat when relay offset 3 (WriteTCData) or offset 2 rises.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_WriteTCData));
            this.AppendSOTU(this.mnemonicList);
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCModule));
            this.AppendSOTU(this.mnemonicList);
            this.AppendORLOD(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, TemperatureModuleBlocks.Block2Num, node);

            if (this.IsProgramModeEnabled())
            {
                // Same read condition as block 2, rebuilt for channel 0's step blocks. The RUNAs
                // in the loop below all hang on this one OR result.
                this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
                this.AppendSOTU(this.mnemonicList);
                this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ProgramModeFlag));
                this.AppendSOTD(this.mnemonicList);
                this.AppendORLOD(this.mnemonicList);
                // A single OR condition feeds all ten read RUNAs for channel 0's program steps.
                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    // Write to CH0 T/C Data
                    this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, Block10Num + i, node);
                }

                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    // Step relays for channel 0 are IR offsets 8..17, one per step.
                    this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ProgramModeStep, (uint)i));
                    this.AppendSOTU(this.mnemonicList);
                    this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCModule));
                    this.AppendSOTU(this.mnemonicList);
                    this.AppendORLOD(this.mnemonicList);
                    // Each channel 0 step block is written on the rising edge of its own step
                    // relay or of relay offset 2. For example, step 3 uses relay offset 11 and
                    // block 13 at register offset 243.
                    this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, Block10Num + i, node);
                }
            }
            // Block 5 mirrors block 4: it is read on offset 0's rising edge and written when relay
            // offset 6 (ModuleWriteFlag2) or offset 2 rises.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
            this.AppendSOTU(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, TemperatureModuleBlocks.Block5Num, node);
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ModuleWriteFlag2));
            this.AppendSOTU(this.mnemonicList);
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCModule));
            this.AppendSOTU(this.mnemonicList);
            this.AppendORLOD(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, TemperatureModuleBlocks.Block5Num, node);
            // Block 3's read uses the falling edge of the StatusErrFlag bit at offset 18, where
            // block 2 used the ProgramModeFlag bit at offset 9.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
            this.AppendSOTU(this.mnemonicList);
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_StatusErrFlag));
            this.AppendSOTD(this.mnemonicList);
            this.AppendORLOD(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, TemperatureModuleBlocks.Block3Num, node);
            // Block 3 is written with repeat when relay offset 4 (WriteTCModule) or offset 2
            // rises.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_WriteTCModule));
            this.AppendSOTU(this.mnemonicList);
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCModule));
            this.AppendSOTU(this.mnemonicList);
            this.AppendORLOD(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, TemperatureModuleBlocks.Block3Num, node);

            if (this.IsProgramModeEnabled())
            {
                // Channel 1 step blocks are read on the same condition as block 3: offset 0 rising
                // or the StatusErrFlag bit falling.
                this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
                this.AppendSOTU(this.mnemonicList);
                this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_StatusErrFlag));
                this.AppendSOTD(this.mnemonicList);
                this.AppendORLOD(this.mnemonicList);
                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    // Write to CH1 T/C Data
                    this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, Block30Num + i, node);
                }

                for (int i = 0; i < NumberOfProgramSteps; i++)
                {
                    // Step relays for channel 1 are IR offsets 18..27.
                    this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlT_PBStep, (uint)i));
                    this.AppendSOTU(this.mnemonicList);
                    this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_ReadTCModule));
                    this.AppendSOTU(this.mnemonicList);
                    this.AppendORLOD(this.mnemonicList);
                    // Channel 1 step writes use the step relays at offsets 18..27. For example,
                    // step 9 writes block 39 at register offset 561.
                    this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_WRITE, repeatTrue, slotNo, Block30Num + i, node);
                }
            }
            // Block 50 is only read, once, on offset 0's rising edge. The RUNA places it at 180
            // or, in program mode, at 580, and no stored array holds it here.
            this.AppendLOD(this.mnemonicList, this.GetControlRelay(ControlRelayType.CtrlR_IrRomToRam));
            this.AppendSOTU(this.mnemonicList);
            this.AppendRUNA(this.mnemonicList, symbolTable, BlockInstruction.ACCESS_READ, repeatFalse, slotNo, Block50Num, node);

            #endregion Data Block Read instructions
        }

        /// <summary>
        /// Flattens every mnemonic's machine code bytes in list order. The same list object is
        /// cleared and reused on each call.
        /// </summary>
        public List<byte> GenerateBinaryCodes()
        {
            this.binaryCode.Clear();

            // nSize is read once, so the mnemonic list must not change while the bytes are
            // gathered.
            if (this.mnemonicList.GetMnemonicCount() > 0)
            {
                int nSize = this.mnemonicList.GetMnemonicCount();
                for (int i = 0; i < nSize; ++i)
                {
                    IMnemonic mnemonic = this.mnemonicList.GetMnemonic(i);
                    // The byte count can differ from one mnemonic to the next. Each byte is
                    // fetched by index and appended in order, so the output follows list order
                    // exactly.
                    int nByteSize = mnemonic.MachineCodeBytes;

                    for (int j = 0; j < nByteSize; ++j)
                    {
                        this.binaryCode.Add(mnemonic.GetMachineCode(j));
                    }
                }
            }

            return this.binaryCode;
        }

        /// <summary>
        /// Lists one entry per occupied relay and register, labelled with the localized
        /// TEMP_MODULE_CONFIG text. In program mode that is 32 relays and 590 registers; otherwise
        /// 8 and 190. An invalid start address drops only its own group.
        /// </summary>
        public List<WindLDR.Globals.Structures.UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<WindLDR.Globals.Structures.UsedDeviceAddress> UsedDeviceAddressList = new List<WindLDR.Globals.Structures.UsedDeviceAddress>();

            // Relay and register entries are each listed only if their own start address is valid.
            if (this.IsStartIRValid())
            {
                // The mode is checked separately for relays and registers, but both checks read
                // the same CTRL_MODE words, so the two groups always agree on the mode.
                if (this.IsProgramModeEnabled())
                {
                    for (uint i = 0; i < NumOfOccupiedIRForProgramMode; ++i)
                    {
                        // The offset i runs from 0 upward, so the entries cover the start relay
                        // and every following relay without gaps.
                        UsedDeviceAddressList.Add(new WindLDR.Globals.Structures.UsedDeviceAddress(xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG"), WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(this.StartInternalRelay, i), EnumDataTypes.Bit, "-"));
                    }
                }
                else
                {
                    for (uint i = 0; i < NumOfOccupiedIR; ++i)
                    {
                        UsedDeviceAddressList.Add(new WindLDR.Globals.Structures.UsedDeviceAddress(xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG"), WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(this.StartInternalRelay, i), EnumDataTypes.Bit, "-"));
                    }
                }
            }

            if (this.IsStartDRValid())
            {
                if (this.IsProgramModeEnabled())
                {
                    for (uint i = 0; i < NumOfOccupiedDRForProgramMode; ++i)
                    {
                        // Data registers are reported here with the BIT data type.
                        UsedDeviceAddressList.Add(new WindLDR.Globals.Structures.UsedDeviceAddress(xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG"), WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(this.StartDataRegister, i), EnumDataTypes.Bit, "-"));
                    }
                }
                else
                {
                    for (uint i = 0; i < NumOfOccupiedDR; ++i)
                    {
                        UsedDeviceAddressList.Add(new WindLDR.Globals.Structures.UsedDeviceAddress(xmlResourceManager.GetMLString("TEMP_MODULE_CONFIG"), WindLDR.Globals.Functions.GlobalFunctions.IncrementOperand(this.StartDataRegister, i), EnumDataTypes.Bit, "-"));
                    }
                }
            }

            return UsedDeviceAddressList;
        }

        /// <summary>
        /// The address is the block-1 start (offset 20) plus the word offset into the write block.
        /// </summary>
        public string GetWriteBlockDataRegisterString(uint offset)
        {
            // Example: offset 3 (WriteBlock.CH1_SP) gives the register 23 words past the start,
            // since block 1 begins 20 words in.
            MonitorOperand writeBlockBase = new MonitorOperand(this.StartDataRegister);
            writeBlockBase.IncrementOperand((uint)this.GetOffsetToStartDataReigsterForBlock(TemperatureModuleBlocks.Block1Num));
            writeBlockBase.IncrementOperand(offset);

            return writeBlockBase.OperandString;
        }

        /// <summary>
        /// Offset 0 makes the step relay types return step 0's relay. The other types ignore the
        /// offset.
        /// </summary>
        public string GetControlRelay(ControlRelayType type)
        {
            return this.GetControlRelay(type, 0);
        }

        #endregion Public common methods.

        #region Public properties.

        /// <summary>
        /// The Block properties expose the live arrays, like GetBlockData and SetBlockData, with no
        /// copy or length check.
        /// </summary>
        public short[] Block1
        {
            get { return this.block1; }
            set { this.block1 = value; }
        }

        public short[] Block2
        {
            get { return this.block2; }
            set { this.block2 = value; }
        }

        public short[] Block3
        {
            get { return this.block3; }
            set { this.block3 = value; }
        }

        public short[] Block4
        {
            get { return this.block4; }
            set { this.block4 = value; }
        }

        public short[] Block5
        {
            get { return this.block5; }
            set { this.block5 = value; }
        }

        public short[] Block10
        {
            get { return this.block10; }
            set { this.block10 = value; }
        }

        public short[] Block11
        {
            get { return this.block11; }
            set { this.block11 = value; }
        }

        public short[] Block12
        {
            get { return this.block12; }
            set { this.block12 = value; }
        }

        public short[] Block13
        {
            get { return this.block13; }
            set { this.block13 = value; }
        }

        public short[] Block14
        {
            get { return this.block14; }
            set { this.block14 = value; }
        }

        public short[] Block15
        {
            get { return this.block15; }
            set { this.block15 = value; }
        }

        public short[] Block16
        {
            get { return this.block16; }
            set { this.block16 = value; }
        }

        public short[] Block17
        {
            get { return this.block17; }
            set { this.block17 = value; }
        }

        public short[] Block18
        {
            get { return this.block18; }
            set { this.block18 = value; }
        }

        public short[] Block19
        {
            get { return this.block19; }
            set { this.block19 = value; }
        }

        public short[] Block30
        {
            get { return this.block30; }
            set { this.block30 = value; }
        }

        public short[] Block31
        {
            get { return this.block31; }
            set { this.block31 = value; }
        }

        public short[] Block32
        {
            get { return this.block32; }
            set { this.block32 = value; }
        }

        public short[] Block33
        {
            get { return this.block33; }
            set { this.block33 = value; }
        }

        public short[] Block34
        {
            get { return this.block34; }
            set { this.block34 = value; }
        }

        public short[] Block35
        {
            get { return this.block35; }
            set { this.block35 = value; }
        }

        public short[] Block36
        {
            get { return this.block36; }
            set { this.block36 = value; }
        }

        public short[] Block37
        {
            get { return this.block37; }
            set { this.block37 = value; }
        }

        public short[] Block38
        {
            get { return this.block38; }
            set { this.block38 = value; }
        }

        public short[] Block39
        {
            get { return this.block39; }
            set { this.block39 = value; }
        }

        /// <summary>
        /// The setters do no validation. A new address takes effect at the next CreateMnemonicList,
        /// GetUsedDeviceAddress or relay lookup, which rebuild every address from this text.
        /// </summary>
        public string StartDataRegister
        {
            get { return this.startDataRegister; }
            set { this.startDataRegister = value; }
        }

        public string StartInternalRelay
        {
            get { return this.startInternalRelay; }
            set { this.startInternalRelay = value; }
        }

        /// <summary>
        /// Follows program mode at call time, so the value changes as soon as a CTRL_MODE word in
        /// block 4 or block 5 changes.
        /// </summary>
        public int DataRegisterQuantity
        {
            get
            {
                int numOfOccupiedDR = NumOfOccupiedDR;
                if (this.IsProgramModeEnabled())
                {
                    numOfOccupiedDR = NumOfOccupiedDRForProgramMode;
                }
                return numOfOccupiedDR;
            }
        }

        /// <summary>
        /// 8 or 32 relays, chosen by the same program mode test as the register count.
        /// </summary>
        public int InternalRelayQuantity
        {
            get
            {
                int numOfOccupiedIR = NumOfOccupiedIR;
                if (this.IsProgramModeEnabled())
                {
                    numOfOccupiedIR = NumOfOccupiedIRForProgramMode;
                }
                return numOfOccupiedIR;
            }
        }

        /// <summary>
        /// The buffer last filled by GenerateBinaryCodes. It is empty until the first generation.
        /// </summary>
        public List<byte> BinaryCode
        {
            get { return binaryCode; }
        }

        /// <summary>
        /// The live list from the last CreateMnemonicList call. After a rejected start address it
        /// is empty.
        /// </summary>
        public IMnemonicList Mnemonics
        {
            get { return this.mnemonicList; }
        }

        #endregion Public properties.

        #region Enumerations.

        /// <summary>
        /// Word indexes within block 1.
        /// </summary>
        [Serializable]
        public enum WriteBlock
        {
            /// <summary>
            /// Indexes into block1: the three channel 0 words come first, then the same three for
            /// channel 1. GetWriteBlockDataRegisterString adds these to offset 20.
            /// </summary>
            CH0_SP = 0,
            CH0_MANUAL_MV = 1,
            CH0_PARAMS = 2,
            CH1_SP = 3,
            CH1_MANUAL_MV = 4,
            CH1_PARAMS = 5
        }

        /// <summary>
        /// Word indexes within block 0, the 20-word read block.
        /// </summary>
        [Serializable]
        public enum ReadBlock
        {
            /// <summary>
            /// Indexes into the registers at offsets 0..19 filled by the block 0 RUNA.
            /// MODULE_STATUS is the word AppendDC compares with 1.
            /// </summary>
            MODULE_STATUS = 0,
            CH0_PV = 1,
            CH0_MV_HEAT = 2,
            CH0_MV_COOL = 3,
            CH0_SP = 4,
            CH0_REMAINING_TIME = 5,
            CH0_STEP = 6,
            CH0_REMAINING_REPEAT = 7,
            CH0_MONITOR_PV1 = 8,
            CH0_OPERATION_PARAMS = 9,
            CH0_STATUS_FLAGS = 10,
            CH1_PV = 11,
            CH1_MV = 12,
            CH1_SP = 13,
            CH1_REMAINING_TIME = 14,
            CH1_STEP = 15,
            CH1_REMAINING_REPEAT = 16,
            CH1_MONITOR_PV1 = 17,
            CH1_OPERATION_PARAMS = 18,
            CH1_STATUS_FLAGS = 19
        }

        /// <summary>
        /// Word indexes within blocks 2 and 3.
        /// </summary>
        [Serializable]
        public enum BasicBlock
        {
            /// <summary>
            /// Indexes 0..26 fill the 27-word BasicBlockSizeCh0 exactly, for both block 2 and block
            /// 3.
            /// </summary>
            PROPORTIONAL = 0,
            INTEGRAL = 1,
            DERIVATIVE = 2,
            ARW = 3,
            P_PERIOD = 4,
            RESET_SETTING = 5,
            OUT_RATE_LIMIT = 6,
            SP_INC_RATE = 7,
            SP_DEC_RATE = 8,
            LA_WARNING_TIME = 9,
            LA_WARNING_WIDTH = 10,
            Alarm1 = 11,
            Alarm2 = 12,
            Alarm3 = 13,
            Alarm4 = 14,
            Alarm5 = 15,
            Alarm6 = 16,
            Alarm7 = 17,
            Alarm8 = 18,
            HEATER_WARNING = 19,
            OUT_HIGH_LIMIT = 20,
            OUT_LOW_LIMIT = 21,
            COOL_P_BAND = 22,
            COOL_P_PERIOD = 23,
            OVERLAP = 24,
            COOL_OUT_HIGH_LIMIT = 25,
            COOL_OUT_LOW_LIMIT = 26,
        }

        /// <summary>
        /// Word indexes within one program-step block. Indexes 19 and 20 exist only for channel 0.
        /// </summary>
        [Serializable]
        public enum ProgramBlock
        {
            /// <summary>
            /// Indexes 0..18 fill a 19-word channel 1 block exactly. Channel 0 blocks add 19 and
            /// 20.
            /// </summary>
            SET_POINT = 0,
            TIME = 1,
            WAIT = 2,
            PROPORTIONAL = 3,
            INTEGRAL = 4,
            DERIVATIVE = 5,
            ARW = 6,
            OUT_RATE_LIMIT = 7,
            Alarm1 = 8,
            Alarm2 = 9,
            Alarm3 = 10,
            Alarm4 = 11,
            Alarm5 = 12,
            Alarm6 = 13,
            Alarm7 = 14,
            Alarm8 = 15,
            HEATER_WARNING = 16,
            OUT_HIGH_LIMIT = 17,
            OUT_LOW_LIMIT = 18,
            /// <summary>
            /// Writing index 19 or 20 into a 19-word channel 1 array throws
            /// IndexOutOfRangeException. InitializeProgramBlock therefore sets them only for blocks
            /// 10..19.
            /// </summary>
            COOL_P_BAND = 19,
            OVERLAP = 20
        }

        /// <summary>
        /// Word indexes within blocks 4 and 5.
        /// </summary>
        [Serializable]
        public enum InitializeBlock
        {
            /// <summary>
            /// Indexes 0..49 fill the 50-word InitializeBlockSizeCh1 exactly, for both block 4 and
            /// block 5.
            /// </summary>
            CTRL_ACTION = 0,
            HEAT_COOL_ACTION = 1,
            EXTERNAL_SP = 2,
            INPUT_BLOCK = 3,
            OUTPUT_BLOCK = 4,
            INPUT_TYPE = 5,
            SCALING_MAX = 6,
            SCALING_MIN = 7,
            OUT_ONOFF_FILTER = 8,
            SENSOR_ADJUSTMENT = 9,
            PV_FILTER = 10,
            ABNORMAL_IN_PV = 11,
            WARNING_TYPE_1 = 12,
            WARNING_TYPE_2 = 13,
            WARNING_TYPE_3 = 14,
            WARNING_TYPE_4 = 15,
            WARNING_TYPE_5 = 16,
            WARNING_TYPE_6 = 17,
            WARNING_TYPE_7 = 18,
            WARNING_TYPE_8 = 19,
            WARNING_FILTER_1 = 20,
            WARNING_FILTER_2 = 21,
            WARNING_FILTER_3 = 22,
            WARNING_FILTER_4 = 23,
            WARNING_FILTER_5 = 24,
            WARNING_FILTER_6 = 25,
            WARNING_FILTER_7 = 26,
            WARNING_FILTER_8 = 27,
            WARNING_TIMER_1 = 28,
            WARNING_TIMER_2 = 29,
            WARNING_TIMER_3 = 30,
            WARNING_TIMER_4 = 31,
            WARNING_TIMER_5 = 32,
            WARNING_TIMER_6 = 33,
            WARNING_TIMER_7 = 34,
            WARNING_TIMER_8 = 35,
            AT_BIAS = 36,
            /// <summary>
            /// IsProgramModeEnabled reads this word in both block 4 and block 5. A non-zero value
            /// in either one switches the whole register and relay layout.
            /// </summary>
            CTRL_MODE = 37,
            PRG_START_MOTHOD = 38,
            PRG_STEP_UNIT = 39,
            PRG_CONNECTION = 40,
            P_SELECTION = 41,
            COOL_METHOD = 42,
            PRG_START_SP = 43,
            PRG_REPEAT_CYCLE = 44,
            COOL_ONOFF_FILTER = 45,
            OUTPUT_TYPE = 46,
            REMOTE_BIAS = 47,
            SP_SCALING_HIGH = 48,
            SP_SCALING_LOW = 49
        }

        #endregion Enumerations.

        #region Private common methods.

        /// <summary>
        /// Only overwrites listed indexes of arrays that already exist, so it depends on the field
        /// initializers having allocated every block at full size. CTRL_MODE ends up 0 in blocks 4
        /// and 5, so a new object starts outside program mode.
        /// </summary>
        private void InitializeAllBlocks(MicroSmartExpansionModuleType moduleType)
        {
            this.InitializeWriteBlock();
            this.InitializeBasicBlock(TemperatureModuleBlocks.Block2Num, moduleType);
            this.InitializeBasicBlock(TemperatureModuleBlocks.Block3Num, moduleType);
            this.InitializeInitializeBlock(TemperatureModuleBlocks.Block4Num);
            this.InitializeInitializeBlock(TemperatureModuleBlocks.Block5Num);
            for (int i = 10; i <= 19; ++i)
            {
                this.InitializeProgramBlock(i);
            }
            for (int i = 30; i <= 39; ++i)
            {
                this.InitializeProgramBlock(i);
            }
        }

        /// <summary>
        /// All six words start at zero for both channels.
        /// </summary>
        private void InitializeWriteBlock()
        {
            this.block1[(int)WriteBlock.CH0_SP] = 0;
            this.block1[(int)WriteBlock.CH0_MANUAL_MV] = 0;
            this.block1[(int)WriteBlock.CH0_PARAMS] = 0;
            this.block1[(int)WriteBlock.CH1_SP] = 0;
            this.block1[(int)WriteBlock.CH1_MANUAL_MV] = 0;
            this.block1[(int)WriteBlock.CH1_PARAMS] = 0;
        }

        private void InitializeBasicBlock(int blockNumber, MicroSmartExpansionModuleType moduleType)
        {
            // The defaults are written into the stored array that GetBlockData returns, so no
            // SetBlockData call is needed afterwards.
            short[] blockData = this.GetBlockData(blockNumber);
            blockData[(int)BasicBlock.PROPORTIONAL] = 10;
            blockData[(int)BasicBlock.INTEGRAL] = 200;
            blockData[(int)BasicBlock.DERIVATIVE] = 50;
            blockData[(int)BasicBlock.ARW] = 50;
            // These module types default the period to 30; all others default to 3.
            switch (moduleType)
            {
                case MicroSmartExpansionModuleType.FC4A_L02T2AndFC4A_J02RTD2Type:
                case MicroSmartExpansionModuleType.FC4A_L06CContentsType:
                case MicroSmartExpansionModuleType.FC4A_L06C2Type:
                case MicroSmartExpansionModuleType.FC6A_L08T2Type:
                    blockData[(int)BasicBlock.P_PERIOD] = 30;
                    break;
                default:
                    blockData[(int)BasicBlock.P_PERIOD] = 3;
                    break;
            }
            blockData[(int)BasicBlock.RESET_SETTING] = 0;
            blockData[(int)BasicBlock.OUT_RATE_LIMIT] = 0;
            blockData[(int)BasicBlock.SP_INC_RATE] = 0;
            blockData[(int)BasicBlock.SP_DEC_RATE] = 0;
            blockData[(int)BasicBlock.LA_WARNING_TIME] = 0;
            blockData[(int)BasicBlock.LA_WARNING_WIDTH] = 0;
            blockData[(int)BasicBlock.Alarm1] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm2] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm3] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm4] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm5] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm6] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm7] = 0;      // OFF
            blockData[(int)BasicBlock.Alarm8] = 0;      // OFF
            blockData[(int)BasicBlock.HEATER_WARNING] = 0;
            blockData[(int)BasicBlock.OUT_HIGH_LIMIT] = 100;
            blockData[(int)BasicBlock.OUT_LOW_LIMIT] = 0;
            // Only channel 0 gets non-zero cooling defaults. Channel 1's cooling words are zeroed.
            if (blockNumber == TemperatureModuleBlocks.Block2Num)
            {
                blockData[(int)BasicBlock.COOL_P_BAND] = 10;
                switch (moduleType)
                {
                    case MicroSmartExpansionModuleType.FC4A_L02T2AndFC4A_J02RTD2Type:
                    case MicroSmartExpansionModuleType.FC4A_L06CContentsType:
                    case MicroSmartExpansionModuleType.FC4A_L06C2Type:
                    case MicroSmartExpansionModuleType.FC6A_L08T2Type:
                        blockData[(int)BasicBlock.COOL_P_PERIOD] = 30;
                        break;
                    default:
                        blockData[(int)BasicBlock.COOL_P_PERIOD] = 3;
                        break;
                }
                blockData[(int)BasicBlock.OVERLAP] = 0;
                blockData[(int)BasicBlock.COOL_OUT_HIGH_LIMIT] = 100;
                blockData[(int)BasicBlock.COOL_OUT_LOW_LIMIT] = 0;
            }
            else
            {
                blockData[(int)BasicBlock.COOL_P_BAND] = 0;
                blockData[(int)BasicBlock.COOL_P_PERIOD] = 0;
                blockData[(int)BasicBlock.OVERLAP] = 0;
                blockData[(int)BasicBlock.COOL_OUT_HIGH_LIMIT] = 0;
                blockData[(int)BasicBlock.COOL_OUT_LOW_LIMIT] = 0;
            }
        }

        /// <summary>
        /// Blocks 4 and 5 share every default except the last five words. Indexes not listed here
        /// keep whatever the array already held.
        /// </summary>
        private void InitializeInitializeBlock(int blockNumber)
        {
            short[] blockData = this.GetBlockData(blockNumber);
            blockData[(int)InitializeBlock.CTRL_ACTION] = 0;
            blockData[(int)InitializeBlock.HEAT_COOL_ACTION] = 0;
            blockData[(int)InitializeBlock.EXTERNAL_SP] = 0;
            blockData[(int)InitializeBlock.INPUT_BLOCK] = 0;
            blockData[(int)InitializeBlock.OUTPUT_BLOCK] = 0;
            blockData[(int)InitializeBlock.INPUT_TYPE] = 0;
            blockData[(int)InitializeBlock.SCALING_MAX] = 1370;
            blockData[(int)InitializeBlock.SCALING_MIN] = -200;
            blockData[(int)InitializeBlock.OUT_ONOFF_FILTER] = 10;
            blockData[(int)InitializeBlock.SENSOR_ADJUSTMENT] = 0;
            blockData[(int)InitializeBlock.PV_FILTER] = 0;
            blockData[(int)InitializeBlock.ABNORMAL_IN_PV] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_1] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_2] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_3] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_4] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_5] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_6] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_7] = 0;
            blockData[(int)InitializeBlock.WARNING_TYPE_8] = 0;
            blockData[(int)InitializeBlock.WARNING_FILTER_1] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_2] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_3] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_4] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_5] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_6] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_7] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_FILTER_8] = 10; // 10 being the default value.
            blockData[(int)InitializeBlock.WARNING_TIMER_1] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_2] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_3] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_4] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_5] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_6] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_7] = 0;
            blockData[(int)InitializeBlock.WARNING_TIMER_8] = 0;
            blockData[(int)InitializeBlock.AT_BIAS] = 20;
            blockData[(int)InitializeBlock.CTRL_MODE] = 0;
            blockData[(int)InitializeBlock.PRG_START_MOTHOD] = 0;
            blockData[(int)InitializeBlock.PRG_STEP_UNIT] = 0;
            blockData[(int)InitializeBlock.PRG_CONNECTION] = 0;
            blockData[(int)InitializeBlock.P_SELECTION] = 0;
            blockData[(int)InitializeBlock.PRG_START_SP] = 0;
            blockData[(int)InitializeBlock.PRG_REPEAT_CYCLE] = 0;
            blockData[(int)InitializeBlock.OUTPUT_TYPE] = 0;
            // The two blocks differ only in SP_SCALING_HIGH and SP_SCALING_LOW: block 4 gets 0 and
            // 0, block 5 gets 1370 and -200.
            if (blockNumber == Block4Num)
            {
                blockData[(int)InitializeBlock.COOL_METHOD] = 0;
                blockData[(int)InitializeBlock.COOL_ONOFF_FILTER] = 10;
                blockData[(int)InitializeBlock.REMOTE_BIAS] = 0;
                blockData[(int)InitializeBlock.SP_SCALING_HIGH] = 0;
                blockData[(int)InitializeBlock.SP_SCALING_LOW] = 0;
            }
            else
            {
                // This branch writes block5 directly instead of blockData, so it only matches when
                // called with Block5Num.
                block5[(int)InitializeBlock.COOL_METHOD] = 0;
                block5[(int)InitializeBlock.COOL_ONOFF_FILTER] = 10;
                block5[(int)InitializeBlock.REMOTE_BIAS] = 0;
                block5[(int)InitializeBlock.SP_SCALING_HIGH] = 1370;
                block5[(int)InitializeBlock.SP_SCALING_LOW] = -200;
            }
        }

        /// <summary>
        /// Step defaults repeat the basic block's control defaults (10, 200, 50, 50), with set
        /// point, time and wait all zero.
        /// </summary>
        private void InitializeProgramBlock(int blockNumber)
        {
            short[] blockData = this.GetBlockData(blockNumber);
            // Set for Single Setpoint Mode with all program setpoints = 0
            blockData[(int)ProgramBlock.SET_POINT] = 0;
            blockData[(int)ProgramBlock.TIME] = 0;
            blockData[(int)ProgramBlock.WAIT] = 0;
            // Every program block in both channels gets these same values, so all ten steps of a
            // fresh object are identical.
            blockData[(int)ProgramBlock.PROPORTIONAL] = 10;
            blockData[(int)ProgramBlock.INTEGRAL] = 200;
            blockData[(int)ProgramBlock.DERIVATIVE] = 50;
            blockData[(int)ProgramBlock.ARW] = 50;
            blockData[(int)ProgramBlock.OUT_RATE_LIMIT] = 0;
            blockData[(int)ProgramBlock.Alarm1] = 0;      // Off.
            blockData[(int)ProgramBlock.Alarm2] = 0;      // Off.
            blockData[(int)ProgramBlock.Alarm3] = 0;      // Off
            blockData[(int)ProgramBlock.Alarm4] = 0;      // Off
            blockData[(int)ProgramBlock.Alarm5] = 0;      // Off
            blockData[(int)ProgramBlock.Alarm6] = 0;      // Off
            blockData[(int)ProgramBlock.Alarm7] = 0;      // Off
            blockData[(int)ProgramBlock.Alarm8] = 0;      // Off
            blockData[(int)ProgramBlock.HEATER_WARNING] = 0;
            blockData[(int)ProgramBlock.OUT_HIGH_LIMIT] = 100;
            blockData[(int)ProgramBlock.OUT_LOW_LIMIT] = 0;
            // Channel 1 program blocks hold 19 words, so indexes 19 and 20 exist only in channel
            // 0's 21-word blocks.
            if ((10 <= blockNumber) && blockNumber <= 19)  // channel 0 only
            {
                blockData[(int)ProgramBlock.COOL_P_BAND] = 10;
                blockData[(int)ProgramBlock.OVERLAP] = 0;
            }
        }

        /// <summary>
        /// The short-to-ushort cast keeps the bit pattern; for example, -200 becomes 65336.
        /// </summary>
        private List<ushort> ConvertDataList(short[] data)
        {
            // Used only to pass block words to WriteNWordOperand when blocks are mirrored into the
            // PLC registers.
            List<ushort> list = new List<ushort>();
            for (int i = 0; i < data.Length; i++)
            {
                list.Add((ushort)data[i]);
            }
            return list;
        }

        /// <summary>
        /// Shows its own error box and returns false for a rejected PLC. Both Read and Write stop
        /// at that point, before any block transfer.
        /// </summary>
        private bool CheckTypeAndVersionOfPLC(IProtocol protocol)
        {
            // Through the "X3" format, the firmware version is read as hex digits taken as
            // decimal. For example, 0x230 formats as "230" and parses to 230, so the comparisons
            // below use the version as printed. A version of 0 or less is left unchanged.
            EnumPLCTypes plcType = protocol.GetPlcType();
            // The firmware version is read for every PLC type, even those accepted at any version.
            int version = protocol.ReadPlcFirmwareVersionWrapper();
            if (0 < version) { _ = int.TryParse(version.ToString("X3"), out version); }

            bool isValid = true;
            string errorMessage = String.Empty;

            // Example: a version read as 0x225 formats as "225" and gives 225, which is below 230,
            // so one of the first three types is rejected.
            switch (plcType)
            {
                case EnumPLCTypes.FC4A_T32CxType:
                case EnumPLCTypes.FC6A_T32CxType:
                case EnumPLCTypes.FC4A_C40RxType:
                    // These three PLC types need a version of at least 230. The types listed
                    // further down are accepted at any version, and all other types are rejected.
                    if (230 > version)
                    {
                        errorMessage = this.xmlResourceManager.GetMLString("TEMP_MODULE_VERSION_ERROR_0");
                        isValid = false;
                    }
                    break;
                case EnumPLCTypes.FC6A_C40RxType:
                case EnumPLCTypes.FC4A_C24RxType:
                case EnumPLCTypes.FC6A_C24RxType:
                case EnumPLCTypes.FC4A_C30RxType:
                case EnumPLCTypes.FC5A_D32S3Type:
                case EnumPLCTypes.FC6A_C30RxType:
                case EnumPLCTypes.FC4A_C24TxType:
                case EnumPLCTypes.FC6A_C24TxType:
                case EnumPLCTypes.FC4A_C40TxType:
                case EnumPLCTypes.FC6A_C40TxType:
                case EnumPLCTypes.FC4A_C24RxTETxTType:
                case EnumPLCTypes.FC6A_C24RxTETxTType:
                    break;
                default:
                    errorMessage = this.xmlResourceManager.GetMLString("TEMP_MODULE_PLC_TYPE_ERROR_0");
                    isValid = false;
                    break;
            }

            if (!isValid)
            {
                // The box uses the message chosen in the switch, so a type rejection and a version
                // rejection read differently.
                MessageBox.Show(errorMessage, this.xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isValid;
        }

        /// <summary>
        /// Returns false only when the module table is read and the entry at [node, slotNo] is not
        /// TEMPERATURE_MODULE. The error box is shown before returning.
        /// </summary>
        private bool CheckConnectedModuleType(int node, int slotNo, IProtocol protocol, string moduleName)
        {
            // Indexed [node, slotNo] with the 0-based slot. A node above 10 or a slot above 15
            // throws and is caught by the caller's catch. When the read itself fails, the check
            // passes.
            MicroSmartExpansionModuleID[,] moduleTypes = new MicroSmartExpansionModuleID[11, 16];
            bool result = true;

            // Check the connected module type.
            if (protocol.ReadModuleTypeOfExpansionModule(ref moduleTypes) && (MicroSmartExpansionModuleID.TEMPERATURE_MODULE != moduleTypes[node, slotNo]))
            {
                string error;
                if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    // Messages show the 1-based slot, while the table lookup above used the
                    // 0-based one. The FC6A book standard text also names the node.
                    error = string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_INVALID_MODULE_ERR_1"), slotNo + 1, moduleName, node);
                }
                else
                {
                    error = string.Format(this.xmlResourceManager.GetMLString("TEMP_MODULE_INVALID_MODULE_ERR"), slotNo + 1, moduleName);
                }
                MessageBox.Show(error, moduleName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// FC6A PLCs are identified from 60 bytes read at D8470; other PLCs from the module's block
        /// 50. On FC6A a failed read returns false and leaves moduleType unchanged.
        /// </summary>
        private bool ReadConnectedModuleTypeNumber(int node, int slotNo, IProtocol protocol, ref MicroSmartExpansionModuleType moduleType)
        {
            bool result = true;

            // The branch depends on the PLC type set in GlobalFunctions.PLCType, not on the PLC
            // just checked through the protocol.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                List<Byte> buffer = new List<Byte>();
                if (1 != protocol.ReadNBytesWrapper(new MonitorOperand("D8470"), 60, buffer)) // 1: read without error
                {
                    result = false;
                }
                else
                {
                    // The buffer holds 4 bytes per slot. Here slotNo is already 1-based (the
                    // caller added 1), so slot 1 reads byte 1, and slot 2 reads byte 5. A value
                    // other than 41 is taken as FC6A_L08T2Type.
                    if (buffer[(slotNo - 1) * 4 + 1] == 41)
                    {
                        moduleType = MicroSmartExpansionModuleType.FC6A_K08RTD2Type;
                    }
                    else
                    {
                        moduleType = MicroSmartExpansionModuleType.FC6A_L08T2Type;
                    }
                }
            }
            else
            {
                short[] block = new short[Block50Size];
                // The non-FC6A path identifies the module from Block50. Type stays OTHER_MODULES
                // when the read fails, when the first word does not match, or when neither bit
                // pattern of word 2 matches, and that value is still written back to moduleType.
                result = protocol.ReadNBytesFromExpansionModule(node, slotNo, Block50Num, Block50Size, ref block);

                MicroSmartExpansionModuleType type = MicroSmartExpansionModuleType.OTHER_MODULES;
                if (result && (block[0] == 2083))
                {
                    // (block[2] & 0xF0) == 0xA0 tests that bits 4..7 of word 2 equal 0xA. Example:
                    // word 2 = 0x00A5 passes; then word 1 = 0x0049 has bit 6 set and bits 0 and 3
                    // both set, giving FC4A_L16C2Type.
                    if ((block[2] & 0xF0) == 0xA0)
                    {
                        // Bit 6 of word 1 chooses between the C variants and
                        // FC4A_L08T2AndFC4A_J08RTD2Type. Inside the C variants, bits 0 and 3 must
                        // both be set for the C2 type.
                        if ((block[1] & 0x40) == 0x40)
                        {
                            if (((block[1] & 0x01) == 0x01) && ((block[1] & 0x08) == 0x08))
                            {
                                type = MicroSmartExpansionModuleType.FC4A_L16C2Type;
                            }
                            else
                            {
                                type = MicroSmartExpansionModuleType.FC4A_L16CContentsType;
                            }
                        }
                        else
                        {
                            type = MicroSmartExpansionModuleType.FC4A_L08T2AndFC4A_J08RTD2Type;
                        }
                    }
                    else if (((block[2] & 0x30) == 0x00) && ((block[2] & 0xC0) == 0x00))
                    {
                        // Reached when the 0x30 and 0xC0 masks are both clear, which means bits
                        // 4..7 of word 2 are zero. The same bit 6 and bits 0/3 tests as above then
                        // pick among three other types.
                        if ((block[1] & 0x40) == 0x40)
                        {
                            if (((block[1] & 0x01) == 0x01) && ((block[1] & 0x08) == 0x08))
                            {
                                type = MicroSmartExpansionModuleType.FC4A_L06C2Type;
                            }
                            else
                            {
                                type = MicroSmartExpansionModuleType.FC4A_L06CContentsType;
                            }
                        }
                        else
                        {
                            type = MicroSmartExpansionModuleType.FC4A_L02T2AndFC4A_J02RTD2Type;
                        }
                    }
                }
                moduleType = type;
            }

            return result;
        }

        /// <summary>
        /// Always writes the block to the module. With writeToBoth it first also copies the block
        /// to its registers from GetStartDataReigsterForBlock. Example: block 10 sends 21 words to
        /// offset 180 and then 21 words to the module.
        /// </summary>
        private bool WriteBlockToPLCAndTemperatureControlModule(int node, int slotNo, IProtocol protocol, int blockNumber, bool writeToBoth, params string[] fc6aModule)
        {
            short[] blockData = this.GetBlockData(blockNumber);

            if (writeToBoth)
            {
                // The result of the register write is not checked. Only the module write decides
                // this block's result.
                protocol.WriteNWordOperand(new MonitorOperand(this.GetStartDataReigsterForBlock(blockNumber)), ConvertDataList(blockData));
            }

            // The length sent is the stored array's length, not GetBlockSize, so an array replaced
            // through SetBlockData decides how many words are written.
            return protocol.WriteNBytesToExpansionModule(node, slotNo, blockNumber, blockData.Length, blockData, fc6aModule);
        }

        /// <summary>
        /// Both paths get the block's start register as source, the shared RUNA status register as
        /// destination, and the byte count GetBlockSize * 2. Only the FC6A path takes the node.
        /// </summary>
        private void AppendRUNA(IMnemonicList mnemonicList, ISymbolTable symbolTable, int instructionMode, int repeat, int slotNumber, int blockNumber, int node)
        {
            RungElement runa = new RunAccess(new Point(0, 0));

            // Example for a non-FC6A PLC: block 4 produces a RUNA with source at offset 53,
            // destination at offset 189 or 589, and size 100, built by ValterenAnalogModule.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                this.SetParamaterOfRUNAForFC6A(runa, instructionMode, EnumDataTypes.Word,
                    GetStartDataReigsterForBlock(blockNumber), GetRUNAStatusDataRegister(),
                    repeat, slotNumber, blockNumber, GetBlockSize(blockNumber) * 2, symbolTable, node);
            }
            else
            {
                ValterenAnalogModule.SetParamaterOfRUNA(runa, instructionMode, EnumDataTypes.Word,
                    GetStartDataReigsterForBlock(blockNumber), GetRUNAStatusDataRegister(),
                    repeat, slotNumber, blockNumber, GetBlockSize(blockNumber) * 2, symbolTable);
            }

            // The RUNA's mnemonics are appended right after the condition entries already in the
            // list, so it takes the condition built just before it.
            runa.AppendMnemonicEx(mnemonicList, String.Empty, null, 0);
        }

        /// <summary>
        /// Fills the RUNA fields by index. Example without book standard, reading block 2 at slot
        /// 1: field 3 gets "1", field 4 "2", field 5 "0" and field 6 "54". With book standard the
        /// node goes in field 4 and the rest move up by one.
        /// </summary>
        private void SetParamaterOfRUNAForFC6A(RungElement runa,
            int nInstMode,                // Instruction mode 0:Read (from expansion) 1:Write (to expansion)
            EnumDataTypes nDataType,
            string strS1Operand,          // Source (operand to copy from)
            string strD1Operand,          // Destination (operand to write to)
            int nRepeat,                  // Repeat flag.  Zero - off, Non-Zero - On
            int nSlotNo,                  // Slot number of expansion module
            int nDataBlock,               // Data block number to access on expansion module
            int nDataSize,                // Specify the number of byte to be read or written
            ISymbolTable symbolTable,
            int node)   // Node
        {
            // Field index
            int FIELD_INDEX_INSTRUCTION = 0;
            int FIELD_INDEX_SOURCE = 1;
            int FIELD_INDEX_DESTINATION = 2;
            int FIELD_INDEX_SLOT = 3;
            int FIELD_INDEX_NODE = 4;
            // On FC6A book standard the node field is added at index 4 and shifts data block,
            // reserved and size by one. Otherwise index 4 is the data block and node is never set.
            int FIELD_INDEX_DATABLOCK = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 5 : 4;
            int FIELD_INDEX_RESERVED = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 6 : 5;
            int FIELD_INDEX_DATASIZE = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 7 : 6;

            // Any mode value other than ACCESS_READ builds a write access, so only 0 produces a
            // read.
            if (nInstMode == ACCESS_READ) // Read Access
            {
                // The access text passes through the symbol table like other operands. The
                // lookup's field type is then overwritten with READ_ACCESS.
                OperandStruct operand = this.GetOperandStruct(STR_READ_ACCESS, symbolTable);
                operand.EnumOperandFieldType = EnumOperandFieldType.READ_ACCESS;
                runa.SetOperand(FIELD_INDEX_INSTRUCTION, operand);
            }
            else                         // Write Access
            {
                OperandStruct operand = this.GetOperandStruct(STR_WRITE_ACCESS, symbolTable);
                operand.EnumOperandFieldType = EnumOperandFieldType.WRITE_ACCESS;
                runa.SetOperand(FIELD_INDEX_INSTRUCTION, operand);
            }
            runa.SetOperand(FIELD_INDEX_SOURCE, this.GetOperandStruct(strS1Operand, symbolTable));

            if (nInstMode == ACCESS_WRITE) // Write Access
            {
                // The repeat flag is set only for write access; read RUNAs ignore the repeat
                // argument.
                runa.SetRepeatFlag(FIELD_INDEX_SOURCE, (nRepeat != 0));
            }

            runa.SetOperand(FIELD_INDEX_DESTINATION, this.GetOperandStruct(strD1Operand, symbolTable));
            // Slot, block, reserved and size go in as decimal text. Each one that is not yet a
            // symbol is added to the table by GetOperandStruct.
            runa.SetOperand(FIELD_INDEX_SLOT, this.GetOperandStruct(nSlotNo.ToString(), symbolTable));
            runa.SetOperand(FIELD_INDEX_DATABLOCK, this.GetOperandStruct(nDataBlock.ToString(), symbolTable));
            runa.SetOperand(FIELD_INDEX_RESERVED, this.GetOperandStruct("0", symbolTable));
            runa.SetOperand(FIELD_INDEX_DATASIZE, this.GetOperandStruct(nDataSize.ToString(), symbolTable));
            // The node field is set last, after the other fields; on other PLCs index 4 already
            // holds the data block.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                runa.SetOperand(FIELD_INDEX_NODE, this.GetOperandStruct(node.ToString(), symbolTable));
            }
            // The data type is set after every operand, to the value passed by AppendRUNA, which
            // is always Word here.
            runa.DataType = nDataType;
        }

        /// <summary>
        /// Null or empty text returns a default OperandStruct without touching the symbol table.
        /// </summary>
        private OperandStruct GetOperandStruct(string operandString, ISymbolTable symbolTable)
        {
            OperandStruct operandStruct = new OperandStruct();

            if (String.IsNullOrEmpty(operandString))
            {
                return operandStruct;
            }

            // An operand not yet in the symbol table is added as a new symbol using its own text,
            // so building RUNAs changes the shared table.
            ISymbol symbol = symbolTable.Find(operandString);
            if (symbol == null)
            {
                symbol = new Symbol(operandString, String.Empty, operandString, true);
                symbolTable.Add(symbol);

                operandStruct.AllocationNumber = operandString;
            }
            else
            {
                // An existing symbol supplies its own allocation number, which can differ from the
                // lookup text.
                operandStruct.AllocationNumber = symbol.GetAllocationNumber();
            }

            // The field type always comes from the symbol, either the found one or the one just
            // created.
            operandStruct.EnumOperandFieldType = symbol.GetSymbolType();

            return operandStruct;
        }

        /// <summary>
        /// The Append helpers add entries in call order, which is the order GenerateBinaryCodes
        /// later emits their bytes.
        /// </summary>
        private void AppendLOD(IMnemonicList mnemonicList, string device)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicLOD, device));
        }

        /// <summary>
        /// Adds no LOD of its own. The comparison's register follows StartDataRegister, so it moves
        /// with the layout.
        /// </summary>
        private void AppendDC(IMnemonicList mnemonicList)
        {
            // The compared register is block 0's start, the module status word.
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicDCEQ, this.GetStartDataReigsterForBlock(0)));
            // The constant 1 is a separate operand entry after the DC= entry.
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, "1"));
        }

        private void AppendRST(IMnemonicList mnemonicList, string device)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicRST, device));
        }

        /// <summary>
        /// SOTU and SOTD take no operand and are added as bare instruction entries.
        /// </summary>
        private void AppendSOTU(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicSOTU));
        }

        private void AppendSOTD(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicSOTD));
        }

        private void AppendORLOD(IMnemonicList mnemonicList)
        {
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicORLOD));
        }

        /// <summary>
        /// One rung: a rising edge of relay, then NSET(I), each block word as signed decimal text,
        /// and the destination register. Example: block 4 adds 50 values stored from offset 53; a
        /// word of -200 is written as "-200".
        /// </summary>
        private void AppendInitialValueBlock(string relay, IMnemonicList mnemonicList, int blockNumber)
        {
            this.AppendLOD(mnemonicList, relay);
            this.AppendSOTU(mnemonicList);
            // The word count comes from the stored array, so it follows any array replaced through
            // SetBlockData.
            short[] blockData = this.GetBlockData(blockNumber);
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicNSET_I));
            for (int i = 0; i < blockData.Length; i++)
            {
                mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, blockData[i].ToString()));
            }
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, this.GetStartDataReigsterForBlock(blockNumber)));
        }

        /// <summary>
        /// One rung for ten consecutive step blocks. The values are taken block after block, so the
        /// destination range only lines up because the step block offsets are contiguous.
        /// </summary>
        private void AppendInitialValueProgramBlock(string relay, IMnemonicList mnemonicList, int blockNumber)
        {
            this.AppendLOD(mnemonicList, relay);
            this.AppendSOTU(mnemonicList);
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), TemperatureModuleBlocks.mnemonicNSET_I));
            // One NSET covers all ten consecutive step blocks, written as one run from the first
            // block's register. For example, channel 0 gets 10*21 = 210 values starting at offset
            // 180, which matches the contiguous layout.
            for (int i = 0; i < NumberOfProgramSteps; i++)
            {
                // blockNumber + i walks 10..19 or 30..39. Starting from any other number would
                // reach numbers that GetBlockData maps to null.
                short[] blockData = this.GetBlockData(blockNumber + i);
                for (int j = 0; j < blockData.Length; j++)
                {
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, blockData[j].ToString()));
                }
            }
            mnemonicList.AddMnemonic(new Mnemonic(new Point(0, 0), String.Empty, this.GetStartDataReigsterForBlock(blockNumber)));
        }

        /// <summary>
        /// Every initial-value rung uses the relay passed in; CreateMnemonicList passes ReadTCData,
        /// relay offset 1. Blocks 1 to 5 get one rung each, and in program mode each channel's
        /// steps add one more.
        /// </summary>
        private void AppendNSETInstructionsToStoreInitialValues(IMnemonicList mnemonicList, string irRomToRam)
        {
            // Instructions to store initial values for block 1 to block 5.
            this.AppendInitialValueBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block1Num);
            this.AppendInitialValueBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block2Num);
            this.AppendInitialValueBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block3Num);
            this.AppendInitialValueBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block4Num);
            this.AppendInitialValueBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block5Num);

            // Step values go into registers only in program mode. Outside it, offsets 180..185
            // belong to Block50 instead.
            if (this.IsProgramModeEnabled())
            {
                this.AppendInitialValueProgramBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block10Num);
                this.AppendInitialValueProgramBlock(irRomToRam, mnemonicList, TemperatureModuleBlocks.Block30Num);
            }
        }

        /// <summary>
        /// Offsets are in words from StartDataRegister. Order of use: read block 0 (20 words) at 0,
        /// write block 1 (6) at 20, block2 (27) at 26, block4 (50) at 53, block3 (27) at 103,
        /// block5 (50) at 130, which ends at 179. Block 4 sits between the two basic blocks, so the
        /// offset is not the block number times a size.
        /// </summary>
        private int GetOffsetToStartDataReigsterForBlock(int blockNumber)
        {
            // Offsets are fixed per block number and do not look at array lengths, so a resized
            // block can overlap its neighbour.
            int offset = 0;
            if (TemperatureModuleBlocks.Block50Num == blockNumber)
            {
                // Without program mode, Block50 takes 180..185. In program mode the program
                // buffers fill 180..579, so Block50 moves by 400 to 580..585. The two cases share
                // the 180 base, so both cannot be active at once.
                offset = 180;
                if (this.IsProgramModeEnabled())
                {
                    offset = offset + 400;
                }
            }
            else if ((Block10Num <= blockNumber) && (blockNumber <= Block19Num))
            {
                // Channel 0 program steps follow block5, 21 words each. For example, block 12
                // starts at 180 + 21*2 = 222, and block 19 ends at 180 + 21*10 - 1 = 389.
                offset = 180 + ProgramBlockSizeCh0 * (blockNumber - Block10Num);
            }
            else if ((Block30Num <= blockNumber) && (blockNumber <= Block39Num))
            {
                // Channel 1 program steps start at 390, right after block 19, with 19 words each.
                // For example, block 39 starts at 390 + 19*9 = 561 and ends at 579.
                offset = 390 + ProgramBlockSizeCh1 * (blockNumber - Block30Num);
            }
            else
            {
                // A block number outside every listed range gets offset 0 and falls on block 0's
                // registers.
                switch (blockNumber)
                {
                    // The fixed offsets follow the block sizes: 26 = 20 + 6, 53 = 26 + 27, 103 =
                    // 53 + 50, 130 = 103 + 27, and 180 = 130 + 50. Changing a size means changing
                    // the offsets after it.
                    case TemperatureModuleBlocks.Block0Num:
                        offset = 0;
                        break;
                    case TemperatureModuleBlocks.Block1Num:
                        offset = 20;
                        break;
                    case TemperatureModuleBlocks.Block2Num:
                        offset = 26;
                        break;
                    case TemperatureModuleBlocks.Block3Num:
                        offset = 103;
                        break;
                    case TemperatureModuleBlocks.Block4Num:
                        offset = 53;
                        break;
                    case TemperatureModuleBlocks.Block5Num:
                        offset = 130;
                        break;
                }
            }
            return offset;
        }

        /// <summary>
        /// Example: block 5 gives the register 130 words past the start; block 50 gives 180 words
        /// past it, or 580 in program mode.
        /// </summary>
        private string GetStartDataReigsterForBlock(int blockNumber)
        {
            MonitorOperand dataRegisterBase = new MonitorOperand(this.StartDataRegister);
            dataRegisterBase.IncrementOperand((uint)GetOffsetToStartDataReigsterForBlock(blockNumber));

            return dataRegisterBase.OperandString;
        }

        /// <summary>
        /// Relays below offset 8 are fixed IR offsets. Flags written as "Dxxxx.nn" are bits of
        /// occupied data registers. M8120 and M8125 are absolute and ignore the start relay. An
        /// unlisted type returns an empty string.
        /// </summary>
        private string GetControlRelay(ControlRelayType type, uint offset)
        {
            string operand = String.Empty;
            // Both bases are rebuilt from the current start addresses on every call, so results
            // follow any change of StartInternalRelay or StartDataRegister.
            MonitorOperand baseIR = new MonitorOperand(this.StartInternalRelay);
            MonitorOperand baseDR = new MonitorOperand(this.StartDataRegister);

            switch (type)
            {
                case ControlRelayType.CtrlR_CommErrFlag:
                    operand = "M8120";
                    break;
                case ControlRelayType.CtrlR_StopFlag:
                    operand = "M8125";
                    break;
                case ControlRelayType.CtrlR_IrRomToRam:
                    // Offset 0 is the start relay itself, used as the main read trigger in
                    // CreateMnemonicList.
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_ReadTCData:
                    baseIR.IncrementOperand(1);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_ReadTCModule:
                    baseIR.IncrementOperand(2);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_WriteTCData:
                    baseIR.IncrementOperand(3);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_WriteTCModule:
                    baseIR.IncrementOperand(4);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_ModuleWriteFlag:
                    baseIR.IncrementOperand(5);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_ModuleWriteFlag2:
                    baseIR.IncrementOperand(6);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlR_ProgramModeStep:
                    // offset selects the step 0..9, giving relays 8..17.
                    baseIR.IncrementOperand(8 + offset);
                    operand = baseIR.OperandString;
                    break;
                case ControlRelayType.CtrlT_PBStep:
                    // offset selects the step 0..9, giving relays 18..27.
                    baseIR.IncrementOperand(18 + offset);
                    operand = baseIR.OperandString;
                    break;
                // The suffix is plain text appended to the register. With StartDataRegister D0000
                // this case gives "D0009.01".
                case ControlRelayType.CtrlR_ProgramModeFlag:
                    baseDR.IncrementOperand(9);
                    operand = baseDR.OperandString + ".01";
                    break;
                case ControlRelayType.CtrlR_WritePB:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".01";
                    break;
                case ControlRelayType.CtrlR_StatusErrFlag:
                    baseDR.IncrementOperand(18);
                    operand = baseDR.OperandString + ".01";
                    break;
                case ControlRelayType.CtrlR_ReadTCData2:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".01";
                    break;
                // The remaining cases name other bits of offsets 22 and 25. CreateMnemonicList
                // uses only WriteTCData3 (offset 22, bit 04) and WriteTCData4 (offset 25, bit 04)
                // from them.
                case ControlRelayType.CtrlR_WriteTCData2:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".00";
                    break;
                case ControlRelayType.CtrlR_CommErrFlag2:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".02";
                    break;
                case ControlRelayType.CtrlR_StatusErrFlag2:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".05";
                    break;
                case ControlRelayType.CtrlR_WriteTCModule2:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".03";
                    break;
                case ControlRelayType.CtrlR_WriteTCData3:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".04";
                    break;
                case ControlRelayType.CtrlR_WritePB2:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".06";
                    break;
                case ControlRelayType.CtrlR_ReadTCData3:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".07";
                    break;
                case ControlRelayType.CtrlR_ReadTCModule2:
                    baseDR.IncrementOperand(22);
                    operand = baseDR.OperandString + ".08";
                    break;
                case ControlRelayType.CtrlR_CommErrFlag3:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".00";
                    break;
                case ControlRelayType.CtrlR_StatusErrFlag3:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".02";
                    break;
                case ControlRelayType.CtrlR_WriteTCModule3:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".03";
                    break;
                case ControlRelayType.CtrlR_WriteTCData4:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".04";
                    break;
                case ControlRelayType.CtrlR_WritePB3:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".06";
                    break;
                case ControlRelayType.CtrlR_ReadTCData5:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".07";
                    break;
                case ControlRelayType.CtrlR_ReadTCModule3:
                    baseDR.IncrementOperand(25);
                    operand = baseDR.OperandString + ".08";
                    break;
            }
            // Callers pass the empty string for an unlisted type straight into a Mnemonic or a
            // RUNA condition.
            return operand;
        }

        /// <summary>
        /// The RUNA status word is the last occupied register: 189 = NumOfOccupiedDR - 1, or 589 =
        /// NumOfOccupiedDRForProgramMode - 1. Keep this in step with those counts and with the
        /// Block50 end (585).
        /// </summary>
        private string GetRUNAStatusDataRegister()
        {
            // Every RUNA gets this same destination, so all blocks share one status word.
            MonitorOperand  baseDR = new MonitorOperand(this.StartDataRegister);
            if (this.IsProgramModeEnabled())
            {
                baseDR.IncrementOperand(589);
            }
            else
            {
                baseDR.IncrementOperand(189);
            }

            return baseDR.OperandString;
        }

        /// <summary>
        /// Evaluated from the stored arrays on every call; nothing caches it. Blocks 4 and 5 must
        /// hold at least 38 words, or reading index 37 throws.
        /// </summary>
        private bool IsProgramModeEnabled()
        {
            bool isProgramModeEnabled = true;
            // Program mode is on when either channel's CTRL_MODE word is non-zero; only both zero
            // means off. This one flag switches the register count (190 or 590), the relay count
            // (8 or 32), the status register and the Block50 offset, so editing CTRL_MODE in
            // block4 or block5 moves the whole layout.
            if ((this.block4[(int)InitializeBlock.CTRL_MODE] == 0) && (this.block5[(int)InitializeBlock.CTRL_MODE] == 0))
            {
                isProgramModeEnabled = false;
            }

            return isProgramModeEnabled;
        }

        #endregion Private common methods.
    }
}
