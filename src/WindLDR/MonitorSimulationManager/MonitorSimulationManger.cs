/*
 * Groups the operands that the monitor reads from the PLC into blocks that can each be fetched in
 * one read. An OperandToMonitor starts from one IItemToUpdate, whose ItemToUpdate works out how
 * many bytes it needs. It then grows as further items or whole groups are offered to Add, and each
 * offer goes through Join. Join accepts the offer only when the types match, the pair stays on one
 * side of the model-specific boundaries, the PLC range check passes, and the gap and total size
 * stay within limits. On success the block keeps the lower operand as its base and takes the
 * combined byte count. MonitorItem separately ties a MonitorOperand and its operand index to the
 * rung element or function block where it appears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.TagManager;

namespace WindLDR.MonitorSimulationManager
{
    /// <summary>
    /// One read block: a base operand where the read begins, the number of bytes to read from it,
    /// and the items whose values come from that block.
    /// </summary>
    class OperandToMonitor : IOperandToMonitor
    {
        /// <summary>
        /// Base operand of the block. Join replaces it when an operand with a lower start joins, so
        /// the read begins at the lowest joined range.
        /// </summary>
        private IMonitorOperand operand = null;
        private int numberOfBytes;
        private List<IItemToUpdate> itemsToUpdate = null;
        private IPlc plc = null;
        /// <summary>
        /// Start and end are taken from the first item's own, unaligned operand, so they can differ
        /// from the aligned base operand. Only the end moves as items join.
        /// </summary>
        private int startAllocationNumber = 0;
        private int endAllocationNumber = 0;
        private EnumEditorMode editorMode;

        public OperandToMonitor(IItemToUpdate itemToUpdate, IPlc plc, EnumEditorMode editorMode)
        {
            this.editorMode = editorMode;
            this.operand = itemToUpdate.Operand;
            this.numberOfBytes = itemToUpdate.GetNBytesToRead();

            // By default, Function Blocks are single drag and so when added to be monitored we will retrieve the base function block name and use that to monitor.
            if (this.operand.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK ||
                this.operand.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT)
            {
                // Only the part before the first dot is kept, so the block is monitored through
                // the base function block name. Its size becomes two bytes per operand, replacing
                // what GetNBytesToRead returned.
                MonitorOperand monOperand = new MonitorOperand(operand.OperandString.Split('.')[0]);
                this.operand = monOperand;
                this.numberOfBytes = itemToUpdate.NumberOfOperands * 2;
            }
            else if (itemToUpdate.Operand.MonitorType == 1)
            {
                //only for special register and indirection
                if (this.operand.OperandType == EnumOperandTypes.SPECIAL_RELAY_REGISTER)
                {
                    // An indirect special register is read as a single byte.
                    this.numberOfBytes = 1;

                    string indexOperand;
                    string specialRelay;
                    // Splits the operand string into the index operand, whose allocation number is
                    // aligned below, and the special relay part, which is appended again after a
                    // colon when the operand is rebuilt.
                    GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(this.operand.OperandString, out indexOperand, out specialRelay);

                    MonitorOperand operand = new MonitorOperand(indexOperand);
                    int allocationNumber = operand.AllocationNumber;

                    if (operand.ShouldBeInTalviniaOctalFormat())
                    {
                        // Talvinia/octal numbers are aligned down to a multiple of ten, for
                        // example 27 becomes 20. Other numbers are aligned to a multiple of 8, for
                        // example 13 becomes 8. Monitor type 1 thus reads from the start of a
                        // whole byte.
                        allocationNumber = (allocationNumber / 10) * 10;
                    }
                    else
                    {
                        allocationNumber = (allocationNumber / 8) * 8;
                    }

                    if (operand.AllocationNumber != allocationNumber)
                    {
                        // The rebuilt string keeps the first character of the index operand as its
                        // prefix. For example, an index at 13 becomes that prefix, then 8, a colon
                        // and the relay part.
                        MonitorOperand monOperand =
                            new MonitorOperand(operand.OperandString[0] + allocationNumber.ToString() + ":" + specialRelay);
                        this.operand = monOperand;
                    }
                }
                else
                {
                    // Same byte alignment for other monitor type 1 operands, for example 13
                    // becomes 8. The operand is rebuilt from its first character and the aligned
                    // number only when the number actually changed.
                    int allocationNumber = this.operand.AllocationNumber;
                    if (this.operand.ShouldBeInTalviniaOctalFormat())
                    {
                        allocationNumber = (allocationNumber / 10) * 10;
                    }
                    else
                    {
                        allocationNumber = (allocationNumber / 8) * 8;
                    }
                    if (this.operand.AllocationNumber != allocationNumber)
                    {
                        MonitorOperand monOperand =
                            new MonitorOperand(this.operand.OperandString[0] + allocationNumber.ToString());
                        this.operand = monOperand;
                    }
                }
            }
            itemsToUpdate = new List<IItemToUpdate>();
            itemsToUpdate.Add(itemToUpdate);
            this.plc = plc;
            // Uses the item's original allocation number, so after alignment these can be higher
            // than Operand.AllocationNumber.
            endAllocationNumber = startAllocationNumber = itemToUpdate.Operand.AllocationNumber;
        }

        /// <summary>
        /// Offers a single item to the block. On success the item is recorded and the end
        /// allocation number grows. On failure Join has changed nothing, so the block is left as it
        /// was.
        /// </summary>
        public bool Add(IItemToUpdate item)
        {
            //for FT1A bit Operands are not supported
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                // On an FT1A display bit operands never join an existing block, although the
                // constructor can still build a block around one.
                if (item.Operand.OperandType == EnumOperandTypes.BITINPUT || item.Operand.OperandType == EnumOperandTypes.Bit)
                {
                    return false;
                }
            }
            IMonitorOperand operandToJoin = item.Operand;
            int numberOfBytesToJoin = item.GetNBytesToRead();
            //for indirection modelling

            // Only add in the new code when NOT Function Blocks.
            if (item.Operand.MonitorType == 1 &&
                item.Operand.OperandType != EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK &&
                item.Operand.OperandType != EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT)
            {
                // Aligns the joining operand down to a byte boundary just as the constructor does,
                // so both ranges start on whole bytes. numberOfBytesToJoin is still the unaligned
                // item's size.
                int allocationNumber = operandToJoin.AllocationNumber;
                if (operandToJoin.ShouldBeInTalviniaOctalFormat())
                {
                    allocationNumber = (allocationNumber / 10) * 10;
                }
                else
                {
                    allocationNumber = (allocationNumber / 8) * 8;
                }
                if (operandToJoin.AllocationNumber != allocationNumber)
                {
                    operandToJoin = new MonitorOperand(operandToJoin.OperandString[0] + allocationNumber.ToString());
                }
            }
            if (Join(operandToJoin, numberOfBytesToJoin))
            {
                itemsToUpdate.Add(item);
                // The maximum is taken with the aligned allocation number, so the end can stay
                // below the joined item's own number.
                endAllocationNumber = Math.Max(
                operandToJoin.AllocationNumber, endAllocationNumber);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Merges a whole group into this one, treating its base operand and byte count as a single
        /// range.
        /// </summary>
        public bool Add(IOperandToMonitor operandToMonitor)
        {
            IMonitorOperand operandToJoin = operandToMonitor.Operand;
            int numberOfBytesToJoin = operandToMonitor.NumberOfBytes;
            if (Join(operandToJoin, numberOfBytesToJoin))
            {
                // Each item of the other group is cast to ItemToUpdate, so any other IItemToUpdate
                // implementation there throws InvalidCastException. The other group keeps its own
                // list.
                foreach (ItemToUpdate itemToUpdate in operandToMonitor.ItemsToUpdate)
                {
                    itemsToUpdate.Add(itemToUpdate);
                }
                endAllocationNumber = Math.Max(operandToJoin.AllocationNumber, endAllocationNumber);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether the block, widened to cover the joining range, can still be read at
        /// once, and on success widens it. Ranges are compared in bits for bit operands, in
        /// four-byte units for high-speed control, and in words for other data, with Talvinia/octal
        /// numbers first converted to plain integers. Operand and numberOfBytes change only when it
        /// returns true.
        /// </summary>
        private bool Join(IMonitorOperand operandToJoin, int numberOfBytesToJoin)
        {
            // Fetched on every call but used only by the FT1A boundary test below.
            TagRangeList tagRanges = ConfigurationManager.Instance.GetTagRange();

            // An empty operand string on either side never joins.
            if (operand.OperandString.Equals(string.Empty) || operandToJoin.OperandString.Equals(string.Empty))
                return false;

            //Keeps a data tag in the Data Register editor from being monitored along with other contacts
            if (operand.OperandType != operandToJoin.OperandType)
            {
                // Only these mixed pairs may join, and any other pair of different types is
                // rejected. When the joining side is the extensible kind its byte count is doubled
                // before the ranges are worked out, for example 4 bytes become 8.
                if (operand.OperandType == EnumOperandTypes.BOOLEAN &&
                       operandToJoin.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK
                       || (operand.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK &&
                       operandToJoin.OperandType == EnumOperandTypes.BOOLEAN)
                       || (operand.OperandType == EnumOperandTypes.FUNCTION_BLOCK_DATA_CONTACT &&
                       operandToJoin.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT)
                       || (operand.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT &&
                       operandToJoin.OperandType == EnumOperandTypes.FUNCTION_BLOCK_DATA_CONTACT))
                {
                    if (operandToJoin.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK ||
                        operandToJoin.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT)
                    {
                        numberOfBytesToJoin *= 2;
                    }
                }
                else
                {
                    return false;
                }
            }
            uint startAddressToJoin;
            uint endAddressToJoin;
            uint startAddress;
            uint endAddress;
            uint startAddressToJoinTemp;
            uint startAddressTemp;

            int maxGaps;
            int maxBytes;
            uint numberOfGapsFound;
            int numberOfBytesJoined;

            // Each boundary test rejects a pair whose lower allocation lies below the boundary and
            // whose higher one lies at or above it. For example, 7990 and 8005 are refused around
            // 8000, while 8000 and 8005 may join.
            if (operand.OperandType == EnumOperandTypes.BOOLEAN)  // 8000 to 8999 are internal outputs
            {
                int operandAlloc = operandToJoin.AllocationNumber;
                int currentOperand = operand.AllocationNumber;

                if (Math.Min(operandAlloc, currentOperand) < 8000 && 8000 <= Math.Max(operandAlloc, currentOperand))
                    return false;

                if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))    // 2000 to 2999 are internal outputs
                {
                    if (Math.Min(operandAlloc, currentOperand) < 2000 && 2000 <= Math.Max(operandAlloc, currentOperand))
                        return false;
                }

                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))       // In FT1A, Control Relay outputs are 0 -> 127 (we don't use F206)
                {
                    // For FT1A the boundary is the end of the first data register tag range. The
                    // pair is refused when one number is at or below that end and the other is
                    // above it.
                    if (Math.Min(operandAlloc, currentOperand) <= tagRanges.DataRegister[0].EndRange && tagRanges.DataRegister[0].EndRange < Math.Max(operandAlloc, currentOperand))
                    {
                        return false;
                    }
                }
            }

            // The same straddle test is applied to IO operands, at 1300 on FC4A and at 8000 on
            // FC6A.
            if (plc.IsFc4a() && operand.OperandType == EnumOperandTypes.IO)  // 1300 to 1399 are internal registers
            {
                int operandAlloc = operandToJoin.AllocationNumber;
                int currentOperand = operand.AllocationNumber;

                if (Math.Min(operandAlloc, currentOperand) < 1300 && 1300 <= Math.Max(operandAlloc, currentOperand))
                    return false;
            }

            if (plc.IsFc6a() && operand.OperandType == EnumOperandTypes.IO)  //EnumOperandTypes.IO == Boolean operand type. 8000 to 8999 are internal outputs
            {
                int operandAlloc = operandToJoin.AllocationNumber;
                int currentOperand = operand.AllocationNumber;

                if (Math.Min(operandAlloc, currentOperand) < 8000 && 8000 <= Math.Max(operandAlloc, currentOperand))
                    return false;
            }

            if (operand.OperandType == EnumOperandTypes.Data)   // Data can only be joined if it's in the same pack
            {
                int operandAlloc = operandToJoin.AllocationNumber;
                int currentOperand = operand.AllocationNumber;

                // Integer division by ten groups numbers in tens. For example, 23 and 27 share
                // pack 2, but 27 and 31 do not.
                if (operandAlloc / 10 != currentOperand / 10)
                    return false;        // If the digits before the decimal pt are not the same, they are not in the same pack.
            }

            if (GlobalFunctions.IsBitTypeOperand(operandToJoin.OperandType))
            {
                // Moves a copy of the joining operand past its last bit (bytes times 8) and checks
                // the result against the PLC's range. A result other than 1 rejects the join,
                // except for the monitor type 3 IO operand at 21240, whose end is also capped to
                // eight bits further down.
                MonitorOperand operandIncrement = new MonitorOperand(operandToJoin.OperandString);
                operandIncrement.IncrementOperand((uint)numberOfBytesToJoin * 8);
                string incrementedOperandString = operandIncrement.OperandString;
                int result = TagValidator.Instance.ValidateAllocationNumberByPLCRange(
                    GlobalFunctions.CurrentPLC, ref incrementedOperandString);
                if (result != 1)
                {
                    if (!(operandToJoin.MonitorType == 3 && operandToJoin.OperandType == EnumOperandTypes.IO &&
                                    operandToJoin.AllocationNumber == 21240))
                        return false;
                }
            }
            startAddressToJoinTemp = (uint)operandToJoin.AllocationNumber;
            startAddressTemp = (uint)operand.AllocationNumber;

            if (operand.ShouldBeInTalviniaOctalFormat() && operand.IsBitTypeOperand())     // We're dealing with 3x, 4x, or Qxxxxx .Xx
            {
                // Talvinia/octal numbers are converted to plain integers first, so that start,
                // end, gap and size are all counted on one contiguous scale.
                startAddressToJoin = GlobalFunctions.TalviniaOctalToInteger(startAddressToJoinTemp);
                // End addresses are inclusive and counted in bits. A 2-byte range starting at
                // integer 16 ends at 16 + 16 - 1 = 31.
                endAddressToJoin = (uint)(GlobalFunctions.TalviniaOctalToInteger(startAddressToJoinTemp) + numberOfBytesToJoin * 8 - 1);
                startAddress = GlobalFunctions.TalviniaOctalToInteger(startAddressTemp);
                endAddress = (uint)(GlobalFunctions.TalviniaOctalToInteger(startAddressTemp) + numberOfBytes * 8 - 1);
                if (operandToJoin.MonitorType == 3 && operandToJoin.OperandType == EnumOperandTypes.IO &&
                                    operandToJoin.AllocationNumber == 21240)
                {
                    endAddressToJoin = GlobalFunctions.TalviniaOctalToInteger(startAddressToJoinTemp) + 8 - 1;
                }
                // Bit ranges may lie up to 88 bits apart.
                maxGaps = 88;
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    maxBytes = 128;
                else
                    maxBytes = 200;
            }
            else if (!(operand.OperandType == EnumOperandTypes.FUNCTION_BLOCK_DATA_CONTACT &&
                this.editorMode == EnumEditorMode.REGMONITOR) &&
                operand.ShouldBeInTalviniaOctalFormat())       // The item being added is an talvinia/octal output, internal, etc
            {
                startAddressToJoin = GlobalFunctions.TalviniaOctalToInteger(startAddressToJoinTemp);
                // Words take two bytes each, so a 4-byte range starting at integer 20 covers 20 to
                // 21, and neighbours may be up to 5 words apart.
                endAddressToJoin = (uint)(GlobalFunctions.TalviniaOctalToInteger(startAddressToJoinTemp) + numberOfBytesToJoin / 2 - 1);
                startAddress = GlobalFunctions.TalviniaOctalToInteger(startAddressTemp);
                endAddress = (uint)(GlobalFunctions.TalviniaOctalToInteger(startAddressTemp) + numberOfBytes / 2 - 1);
                maxGaps = 5;
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    maxBytes = 128;
                else
                    maxBytes = 200;
            }
            else                    // The item being added is a data register, timer preset, counter preset, counter current value, etc
            {
                if (operand.IsBitTypeOperand())
                {
                    // Bit operands with plain numbering use the same bit-based counting, without
                    // any conversion.
                    startAddressToJoin = startAddressToJoinTemp;
                    endAddressToJoin = (uint)(startAddressToJoinTemp + numberOfBytesToJoin * 8 - 1);
                    startAddress = startAddressTemp;
                    endAddress = (uint)(startAddressTemp + numberOfBytes * 8 - 1);
                    maxGaps = 88;
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        maxBytes = 128;
                    else
                        maxBytes = 200;
                }
                else if (operandToJoin.OperandType == EnumOperandTypes.HIGHSPEEDCONTROL)
                {
                    startAddressToJoin = startAddressToJoinTemp;
                    // High-speed control entries count four bytes each, so an 8-byte range at 3
                    // covers 3 to 4. Neighbours may be at most one entry apart, and the byte limit
                    // drops to 100 over Modbus TCP maintenance communication.
                    endAddressToJoin = (uint)(startAddressToJoinTemp + numberOfBytesToJoin / 4 - 1);
                    startAddress = startAddressTemp;
                    endAddress = (uint)(startAddressTemp + numberOfBytes / 4 - 1);
                    maxGaps = 1;
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                        maxBytes = 128;
                    else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                            GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
                        maxBytes = 100;
                    else
                        maxBytes = 200;
                }
                else
                {
                    startAddressToJoin = startAddressToJoinTemp;
                    endAddressToJoin = (uint)(startAddressToJoinTemp + numberOfBytesToJoin / 2 - 1);
                    startAddress = startAddressTemp;
                    endAddress = (uint)(startAddressTemp + numberOfBytes / 2 - 1);

                    // Timers and counters get tighter limits: a gap of two units, with 96 bytes on
                    // OpenNet controllers and 40 bytes otherwise.
                    if (operand.OperandType == EnumOperandTypes.Timer ||
                        operand.OperandType == EnumOperandTypes.Counter)
                    {
                        if (plc.IsOpenNet())
                        {
                            maxGaps = 2;
                            maxBytes = 96;
                        }
                        else
                        {
                            maxGaps = 2;
                            // The timer/counter bytes read supported by the functionality was increased from 20 to 40 bytes
                            maxBytes = 40;
                        }
                    }
                    else
                    {
                        maxGaps = 5;
                        if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                            maxBytes = 128;
                        else if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet &&
                            GlobalObjects.CommSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP)
                            maxBytes = 100;
                        else
                            maxBytes = 200;
                    }
                }
            }

            //If the items overlap, join them.
            int size = (int)(Math.Max(endAddress, endAddressToJoin) - Math.Min(startAddressToJoin, startAddress) + 1);

            // The gap is the later start minus the earlier end minus one, worked out in uint.
            // Ranges 0–7 and 8–15 give 0, and 0–7 and 20–27 give 12. Overlapping ranges 0–15 and
            // 8–23 wrap around to a huge value that the int cast below turns back into -8, so
            // overlaps pass the gap test.
            numberOfGapsFound = (Math.Max(startAddressToJoin, startAddress) - Math.Min(endAddress, endAddressToJoin) - 1);

            if (operand.IsBitTypeOperand())
            {
                // Converts the joined span back to bytes. Bits round up to whole bytes (for
                // example, 20 bits give 3), high-speed units give four bytes each and words two.
                numberOfBytesJoined = (size / 8);
                if ((size % 8) != 0)
                    numberOfBytesJoined++;
            }
            else if (operandToJoin.OperandType == EnumOperandTypes.HIGHSPEEDCONTROL)
            {
                numberOfBytesJoined = (size * 4);
            }
            else
            {
                numberOfBytesJoined = (size * 2);
            }
            // Example: word registers at 0 and 3, 2 bytes each, span 0 to 3. That gives size 4,
            // gap 3 - 0 - 1 = 2 and 8 bytes, so with limits of 5 gaps and 200 bytes they join and
            // the block reads 8 bytes.
            if (((int)numberOfGapsFound <= maxGaps) && (numberOfBytesJoined <= maxBytes))
            {
                //Attach which allocation number should have the lower allocation number.
                if (startAddressToJoin < startAddress)
                {
                    // A joining operand with a lower start becomes the new base. An extensible
                    // function block name is cut back to the part before the dot, as in the
                    // constructor.
                    IMonitorOperand indirectOperand = operandToJoin;
                    if (operandToJoin.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK ||
                        operandToJoin.OperandType == EnumOperandTypes.EXTENSIBLE_FUNCTION_BLOCK_DATA_CONTACT)
                    {
                        indirectOperand = new MonitorOperand(
                            indirectOperand.OperandString.Split('.')[0]);
                    }

                    operand = indirectOperand;
                }
                // The byte count is replaced by the combined span rather than added to, so
                // overlapping bytes are counted once.
                numberOfBytes = numberOfBytesJoined;
                return true;
            }
            return false;
        }

        public IMonitorOperand Operand
        {
            get { return operand; }
            set { operand = value; }
        }

        public int NumberOfBytes
        {
            get { return numberOfBytes; }
            set { numberOfBytes = value; }
        }

        public List<IItemToUpdate> ItemsToUpdate
        {
            get { return itemsToUpdate; }
            set { itemsToUpdate = value; }
        }

        public int StartAllocationNumber
        {
            get { return startAllocationNumber; }
        }

        public int EndAllocationNumber
        {
            get { return endAllocationNumber; }
        }
    }
    /// <summary>
    /// One monitored operand, together with how many consecutive operands are read from it.
    /// </summary>
    class ItemToUpdate : IItemToUpdate
    {
        IMonitorOperand operand = null;
        int numberOfOperands;
        public ItemToUpdate(IMonitorOperand operand, int numberOfOperands)
        {
            // The operand is cast to MonitorOperand, so any other IMonitorOperand implementation
            // throws InvalidCastException here.
            this.operand = (MonitorOperand)operand;
            this.numberOfOperands = numberOfOperands;
        }

        /// <summary>
        /// Bit operands are packed eight to a byte and rounded up, for example 10 bits need 2
        /// bytes. Every other operand takes two bytes, for example 3 registers need 6.
        /// </summary>
        public int GetNBytesToRead()
        {
            int numberOfBytes = 0;
            if (operand.IsBitTypeOperand())
            {
                numberOfBytes += numberOfOperands / 8;
                if (numberOfOperands % 8 != 0) // if a bit is left over we need the extra byte
                    numberOfBytes++;
            }
            else
            {
                numberOfBytes = numberOfOperands * 2;
            }
            return numberOfBytes;
        }

        public IMonitorOperand Operand
        {
            get { return operand; }
            set { operand = value; }
        }
        public int NumberOfOperands
        {
            get { return numberOfOperands; }
            set { numberOfOperands = value; }
        }
    }

    /// <summary>
    /// Links a monitored operand and its index to where it appears. One constructor sets a rung
    /// element and the other a function block.
    /// </summary>
    public class MonitorItem
    {
        IRungElement rungElement = null;
        MonitorOperand monitorOperand = null;
        int operandIndex = 0;
        private FBCommonInterfaces.IFunctionBlock block;

        /// <summary>
        /// Leaves MonitorOperand null, so reading or setting MonitorType throws
        /// NullReferenceException until MonitorOperand is assigned.
        /// </summary>
        public MonitorItem()
        {
            rungElement = null;
        }

        public MonitorItem(int operandIndex, MonitorOperand monitorOperand, IRungElement rungElement)
        {
            this.operandIndex = operandIndex;
            MonitorOperand = monitorOperand;
            RungElement = rungElement;
            MonitorType = monitorOperand.MonitorType;
        }

        public MonitorItem(int operandIndex, MonitorOperand monitorOperand, FBCommonInterfaces.IFunctionBlock functionBlock)
        {
            this.operandIndex = operandIndex;
            MonitorOperand = monitorOperand;
            FunctionBlock = functionBlock;
            MonitorType = monitorOperand.MonitorType;
        }

        public MonitorOperand MonitorOperand
        {
            get { return monitorOperand; }
            set { monitorOperand = value; }
        }
        public IRungElement RungElement
        {
            get { return rungElement; }
            set { rungElement = value; }
        }
        /// <summary>
        /// Stored on the MonitorOperand rather than on this item, so items sharing one
        /// MonitorOperand also share one monitor type.
        /// </summary>
        public int MonitorType
        {
            get { return MonitorOperand.MonitorType; }
            set { MonitorOperand.MonitorType = value; }
        }
        public int OperandIndex
        {
            get { return operandIndex; }
        }

        public FBCommonInterfaces.IFunctionBlock FunctionBlock
        {
            get { return block; }
            set { block = value; }
        }
    }
}
