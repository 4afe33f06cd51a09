/*
 * Models a communication macro box on a ladder rung and expands it at compile time into ordinary
 * mnemonics. The box has seven operands: port, start bit S1, local data, repeat count, remote
 * address, D1 and D2. AppendMnemonicEx emits a CMACRO marker, a LOD of S1 and a SOTU, then a
 * transmit element built by AppendTxd and a receive element built by AppendRxd. In level-start
 * mode (MacroStartingType 1) it also adds an OR, resets and a set on bits derived from D1.
 * MacroReadWrite picks read or write framing, and AddSymbol registers derived addresses in the
 * symbol table before elements refer to them; the other overrides give each operand's size, data
 * type, prompt and editability.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Online;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// The macro code should generate one single output coil element.
    /// </summary>
    [Serializable]
    public class CommunicationMacro : MacroInstructions
    {
        /// <summary>
        /// Resets the operand list to exactly seven empty operands, indexed 0 port, 1 S1, 2 local
        /// data, 3 repeat count, 4 remote address, 5 D1, 6 D2; the index switches in the methods
        /// below rely on this layout.
        /// </summary>
        public CommunicationMacro(Point startPosition)
            : base(startPosition)
        {
            operandList.Clear();
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            operandList.Add(new OperandStruct());
            // No single data type applies to the box as a whole; per-operand types come from
            // GetDataTypeOfEachOperand instead.
            dataType = EnumDataTypes.NoDataType;

            // The box spans one element width horizontally and keeps the end row that the base
            // class computed.
            this.endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = 1261; // Macros need to show as coil type 1261
            RetrieveMnemonicSymbolNameInfo();

        }

        /// <summary>
        /// Prompts for operands 2 and 4 change with direction: any positive MacroReadWrite gives
        /// the write labels, zero or negative the read labels; any index above 5, or a negative
        /// one, falls through to D2.
        /// </summary>
        public override string GetOperandPrompt(int ithOperand)
        {
            switch (ithOperand)
            {
                case 0:
                    return " ";
                case 1:
                    return "S1";
                case 2:
                    if (MacroReadWrite > 0)
                        return "WriteFrom";
                    else
                        return "ReadTo";
                case 3:
                    return "Rep";
                case 4:
                    if (MacroReadWrite > 0)
                        return "To";
                    else
                        return "From";
                case 5:
                    return "D1";
                case 6:
                default:
                    return "D2";
            }
        }

        /// <summary>
        /// Return the allowable tags per operand.
        /// </summary>
        /// <param name="ithOperand">The operand index.</param>
        /// <returns></returns>
        public override EnumOperandFieldType GetOperandFieldType(int ithOperand)
        {

            // Only operand 0 takes a port or connection entry; every other index accepts tags.
            if (ithOperand == 0)
                return EnumOperandFieldType.Port;
            return EnumOperandFieldType.Tag;
        }

        /// <summary>
        /// Return the monitor type per operand.
        /// </summary>
        /// <param name="ithOperand">The operand index.</param>
        /// <returns>One of the following values: 
        /// 0 = BIT, 
        /// 1 = WORD
        /// 2 = DOUBLE WORD
        /// 3 = PORTION
        /// </returns>
        public override int GetRawMonitorType(int ithOperand, string allocationNumber)
        {
            // S1 is monitored with type 1, local data, D1 and D2 with type 3, and the port, repeat
            // count and remote address with type 0; allocationNumber is not consulted.
            switch (ithOperand)
            {
                case 1:
                    return 1;
                case 2:
                case 5:
                case 6:
                    return 3;
                default:
                    return 0;

            }
        }


        /// <summary>
        /// Return the mnemonic symbol text of this instruction.
        /// </summary>
        /// <returns></returns>
        public override string GetMnemonicSymbol()
        {
            // mnemonicSymbol must hold two names separated by '/': MacroReadWrite 0 takes the text
            // before the first slash, any other value the text after it, then (SOT) or (LEV) is
            // appended by starting type. E.g. with "A/B", read and starting type 0 yields
            // "A(SOT)", while write with starting type 1 yields "B(LEV)".
            if (operandList != null)
            {
                string readWrite;
                if (MacroReadWrite == 0)
                {
                    readWrite = mnemonicSymbol.Substring(0, mnemonicSymbol.IndexOf("/"));
                }
                else
                {
                    readWrite = mnemonicSymbol.Substring(mnemonicSymbol.IndexOf("/") + 1, mnemonicSymbol.Length - mnemonicSymbol.IndexOf("/") - 1);
                }

                if (MacroStartingType == 0)
                {
                    readWrite += "(SOT)";
                }
                else
                {
                    readWrite += "(LEV)";
                }


                return readWrite;
            }
            else
            {
                // Without an operand list the stored text is returned unsplit and without a
                // suffix.
                return mnemonicSymbol;
            }
        }

        /// <summary>
        /// Emits a LOD through a temporary NormallyOpen contact at startPoint, using a plain tag
        /// operand (no repeat) for the allocation the symbol table maps TagName to.
        /// </summary>
        private void AppendLod(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            NormallyOpen d_normalOpen = new NormallyOpen(startPoint);
            OperandStruct operand = new OperandStruct(EnumOperandFieldType.Tag, false, symbolTable.GetAllocationNumber(TagName));
            d_normalOpen.SetOperand(0, operand);
            d_normalOpen.AppendMnemonicEx(mnemonicList, "LOD", symbolTable, 0);
        }
        /// <summary>
        /// Emits the SOTU element at startPoint, copying this box's first communication data entry;
        /// TagName is not read here.
        /// </summary>
        private void AppendSotu(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            SingleOutputUp d_up = new SingleOutputUp(startPoint);
            d_up.SetCommunicationData(0, GetCommunicationData(0));
            d_up.AppendMnemonicEx(mnemonicList, "SOTU", symbolTable, 0);
        }
        /// <summary>
        /// Same as AppendLod but emitted with OR, so the contact sits in parallel with the
        /// preceding LOD.
        /// </summary>
        private void AppendOr(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            NormallyOpen d_normalOpen = new NormallyOpen(startPoint);
            OperandStruct operand = new OperandStruct(EnumOperandFieldType.Tag, false, symbolTable.GetAllocationNumber(TagName));
            d_normalOpen.SetOperand(0, operand);
            d_normalOpen.AppendMnemonicEx(mnemonicList, "OR", symbolTable, 0);
        }
        /// <summary>
        /// Emits a Reset element at startPoint on the bit that TagName resolves to through the
        /// symbol table.
        /// </summary>
        private void AppendRst(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            Reset d_reset = new Reset(startPoint);
            OperandStruct operand = new OperandStruct(EnumOperandFieldType.Tag, false, symbolTable.GetAllocationNumber(TagName));
            d_reset.SetOperand(0, operand);
            d_reset.AppendMnemonicEx(mnemonicList, "OR", symbolTable, 0);
        }

        /// <summary>
        /// Emits a Set element at startPoint on the bit that TagName resolves to through the symbol
        /// table.
        /// </summary>
        private void AppendSet(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            Set d_set = new Set(startPoint);
            OperandStruct operand = new OperandStruct(EnumOperandFieldType.Tag, false, symbolTable.GetAllocationNumber(TagName));
            d_set.SetOperand(0, operand);
            d_set.AppendMnemonicEx(mnemonicList, "OR", symbolTable, 0);
        }

        /// <summary>
        /// Builds the request element: the port, a byte count, D1 and D2 as operands, and the frame
        /// pieces as communication data entries in send order.
        /// </summary>
        private void AppendTxd(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            int repeatCount = 1;
            // get repetition first.
            if (GetOperand(3).EnumOperandFieldType != EnumOperandFieldType.Nothing)
            {
                // TryParse overwrites repeatCount with 0 when the text is not an integer, so only
                // an empty operand 3 keeps the default of 1.
                int.TryParse(GetOperand(3).AllocationNumber, out repeatCount);
            }

            // Constant operand that will carry the frame length in bytes as the transmit element's
            // operand 1.
            OperandStruct numberOfBytesOperand = new OperandStruct();
            numberOfBytesOperand.RepeatFlag = false;
            numberOfBytesOperand.EnumOperandFieldType = EnumOperandFieldType.ConstantType;

            // Create XMT command //0==read 1==write
            UserCommunication d_transmit;
            // A port allocation that parses as an Ethernet server or client connection string
            // selects EthernetTransmit; anything else uses the plain Transmit element.
            if(GlobalFunctions.IsValidServerConnectionString(GetOperand(0).AllocationNumber)
                 || GlobalFunctions.IsValidClientConnectionString(GetOperand(0).AllocationNumber))
            {
                d_transmit = new EthernetTransmit(startPoint);
            }
            else
            {
                d_transmit = new Transmit(startPoint);
            }

            d_transmit.SetOperand(0, GetOperand(0));
            // Read requests have a fixed 15-byte frame; writes add four bytes per repetition for
            // the data field, e.g. Rep 3 gives 15 + 12 = 27. The length is registered as a symbol
            // before operand 1 refers to it.
            if (MacroReadWrite == 0)
            {
                AddSymbol("15", symbolTable, false);
                numberOfBytesOperand.AllocationNumber = "15";//15 byte
                d_transmit.SetOperand(1, numberOfBytesOperand);
            }
            else
            {
                string temp = Convert.ToString(15 + 4 * repeatCount);
                AddSymbol(temp, symbolTable, false);
                numberOfBytesOperand.AllocationNumber = temp;
                d_transmit.SetOperand(1, numberOfBytesOperand);

            }
            // D1 and D2 are passed unchanged to the transmit element as its third and fourth
            // operands.
            d_transmit.SetOperand(2, GetOperand(5));
            d_transmit.SetOperand(3, GetOperand(6));
            int count = 0;

            string cmd = "\"FF0{0}\"";
            // The command field becomes "FF0R" only for MacroReadWrite 0; any other value gives
            // "FF0W".
            if (MacroReadWrite == 0)
            {
                cmd = string.Format(cmd, "R");  
            }
            else
            {
                cmd = string.Format(cmd, "W");
            }
            // count advances after each entry, so the frame pieces fill consecutive communication
            // data slots starting at 0.
            d_transmit.SetCommunicationData(count++, "'05'");
            d_transmit.SetCommunicationData(count++, cmd);

            string startingAddress = symbolTable.GetTagName(GetOperand(4).AllocationNumber);//M1,D0001
            // The remote address field is operand 4's allocation number, rewritten into the D form
            // only when it is a plain constant; other operand types are sent as they stand.
            string address = GetOperand(4).AllocationNumber;
            if (GlobalFunctions.GetOperandType(address) == EnumOperandTypes.Constant)
            {
                // Data-register addresses are sent as D plus four digits, so "12" becomes "D0012".
                // An allocation number that is not purely digits is read without its type prefix.
                address = GlobalFunctions.GetAllocationNumberValue(address).ToString("0000");
                address = "D" + address;
            }
            // Wraps the address in double quotes, as the command field is, e.g. "D0012".
            cmd = "\"{0}\"";
            cmd = string.Format(cmd, address);
            d_transmit.SetCommunicationData(count++, cmd);
            
            cmd = "\"{0}\"";
            // The count field is repeatCount × 2 in uppercase hex, zero-padded to two digits: Rep
            // 1 gives 2 → "02", Rep 10 gives 20 → "14"; results of 256 or more keep three digits.
            startingAddress = Convert.ToString(repeatCount * 2, 16).ToUpperInvariant();
            if (startingAddress.Length == 1)
            {
                startingAddress = "0" + startingAddress;
            }
            cmd = string.Format(cmd, startingAddress);
            d_transmit.SetCommunicationData(count++, cmd);

            // Only MacroReadWrite 1 adds the data field, naming operand 2 and the two-digit repeat
            // count, e.g. "<D0100 A4 03d>" for Rep 3.
            if (MacroReadWrite == 1)
            {
                string TxdDataSetting = GetOperand(2).AllocationNumber;
                cmd = "<{0} A4 {1}d>";
                cmd = string.Format(cmd, TxdDataSetting, repeatCount.ToString("00"));
                d_transmit.SetCommunicationData(count++, cmd);
            }

            // Both request forms close with the BCC entry and then the closing byte in the last
            // slot; the element's own AppendMnemonicEx then writes the mnemonics.
            d_transmit.SetCommunicationData(count++, "[BCC XA2 01]");
            d_transmit.SetCommunicationData(count, "'0D'");
            d_transmit.AppendMnemonicEx(mnemonicList, "LOD", symbolTable, 0);
        }

        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string a_sLODInstruction, ISymbolTable symbolTable, int nRestoration)
        {
            // A CMACRO marker goes in front of the expanded mnemonics: its code (the tables' 0x21 head
            // of kind 1) brings the box back on upload, where the rung rebuild (ProcessCommMacro) reads it.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), "CMACRO"));

            // D1 is read once here; in level mode its first character plus a four-digit offset
            // value names the extra bits, so D1 must be non-empty then.
            string heartBeat = GetOperand(5).AllocationNumber;
            string tagName;

            Point position = new Point();

            // Each step restarts from startPosition and offsets X for columns and Y for rows: LOD
            // at (0,0), SOTU at (1,0), transmit at (2,0), receive at (0,1).
            position = startPosition;
            // S1's tag name drives the initial LOD; later steps reassign tagName for the derived
            // bits.
            tagName = symbolTable.GetTagName(GetOperand(1).AllocationNumber);

            AppendLod(tagName, mnemonicList, symbolTable, position);

            //SOTU or SOT successful.
            position = startPosition;
            position.X++;
            AppendSotu(tagName, mnemonicList, symbolTable, position);

            // Level start ORs in D1+2 alongside S1: if GetAllocationNumberValue gives 100 for
            // "M0100", the OR bit is "M0102". The symbol is added first so AppendOr can resolve
            // it.
            if (MacroStartingType == 1)
            {
                position = startPosition;
                position.Y++;
                int heartBeatInt = GlobalFunctions.GetAllocationNumberValue(heartBeat) + 2;
                tagName = string.Concat(heartBeat[0].ToString(), heartBeatInt.ToString("0000").ToString());
                AddSymbol(tagName, symbolTable, false);
                AppendOr(tagName, mnemonicList, symbolTable, position);
            }

            // Transmit goes two columns right on the first row and receive on the row below; both
            // build their frames from the operands.
            position = startPosition;
            position.X = position.X + 2;
            AppendTxd(tagName, mnemonicList, symbolTable, position);

            position = startPosition;
            position.Y++;
            AppendRxd(tagName, mnemonicList, symbolTable, position);

            // Level mode adds housekeeping on D1-derived bits: reset D1+2 on row 2, then on row 3
            // LOD D1+1 AND S1, reset D1+1 and set D1+2.
            if (MacroStartingType == 1)
            {
                position = startPosition;
                position.Y = position.Y + 2;
                string heartBeat2 = GetOperand(5).AllocationNumber;
                int heartBeat2Int = GlobalFunctions.GetAllocationNumberValue(heartBeat2) + 2;
                heartBeat2 = string.Concat(heartBeat2[0].ToString(), heartBeat2Int.ToString("0000"));
                AddSymbol(heartBeat2, symbolTable, false);
                // The tag name is looked up after AddSymbol so the lookup finds the symbol just
                // registered.
                tagName = symbolTable.GetTagName(heartBeat2);
                AppendRst(tagName, mnemonicList, symbolTable, position);

                position = startPosition;
                position.Y = position.Y + 3;
                // heartBeat2 is rebuilt from D1 here, giving D1+1 for the LOD on row 3.
                heartBeat2 = GetOperand(5).AllocationNumber;
                heartBeat2Int = GlobalFunctions.GetAllocationNumberValue(heartBeat2) + 1;
                heartBeat2 = string.Concat(heartBeat2[0].ToString(), heartBeat2Int.ToString("0000"));
                AddSymbol(heartBeat2, symbolTable, false);
                tagName = symbolTable.GetTagName(heartBeat2);
                AppendLod(tagName, mnemonicList, symbolTable, position);

                position = startPosition;
                position.X = position.X + 1;
                position.Y = position.Y + 3;
                NormallyOpen d_normalOpen = new NormallyOpen(position);
                // S1 is ANDed with its operand struct directly, with no tag lookup.
                d_normalOpen.SetOperand(0, GetOperand(1));
                d_normalOpen.AppendMnemonicEx(mnemonicList, "AND", symbolTable, 0);

                position = startPosition;
                position.X = position.X + 2;
                position.Y = position.Y + 3;
                // tagName still names D1+1, so this reset targets the same bit loaded above, two
                // columns to the right.
                AppendRst(tagName, mnemonicList, symbolTable, position);

                position = startPosition;
                position.X = position.X + 4;
                position.Y = position.Y + 3;
                // Adding one to D1+1 yields D1+2 again for the Set at column 4.
                heartBeat2Int = GlobalFunctions.GetAllocationNumberValue(heartBeat2) + 1;
                heartBeat2 = string.Concat(heartBeat2[0].ToString(), heartBeat2Int.ToString("0000"));
                AddSymbol(heartBeat2, symbolTable, false);
                tagName = symbolTable.GetTagName(heartBeat2);
                AppendSet(tagName, mnemonicList, symbolTable, position);
            }
            // Returns true on every path.
            return true;
        }
        /// <summary>
        /// Builds the reply element: the port, the expected byte count, storage operands derived
        /// from D1 and D2, and the expected frame pieces.
        /// </summary>
        private void AppendRxd(string TagName, IMnemonicList mnemonicList, ISymbolTable symbolTable, Point startPoint)
        {
            int repeatCount = 1;
            string filler;
            OperandStruct numberOfBytesOperand = new OperandStruct();
            numberOfBytesOperand.RepeatFlag = false;
            numberOfBytesOperand.EnumOperandFieldType = EnumOperandFieldType.ConstantType;
            // As in AppendTxd, an empty operand 3 keeps 1 and a non-integer entry yields 0.
            if (GetOperand(3).EnumOperandFieldType != EnumOperandFieldType.Nothing)
            {
                int.TryParse(GetOperand(3).AllocationNumber, out repeatCount);
            }

            UserCommunication d_receive;
            // The port picks Ethernet or plain receive with the same test AppendTxd uses, so both
            // halves of the exchange use the same kind of element.
            if (GlobalFunctions.IsValidServerConnectionString(GetOperand(0).AllocationNumber)
                 || GlobalFunctions.IsValidClientConnectionString(GetOperand(0).AllocationNumber))
            {
                d_receive = new EthernetReceive(startPoint);
            }
            else
            {
                d_receive = new Receive(startPoint);
            }

            string temp = string.Empty;
            d_receive.SetOperand(0, GetOperand(0));
            // Reads expect 7 bytes plus 4 per repetition (Rep 3 gives 19), writes only the fixed
            // 7; the length is registered as a constant symbol.
            if (MacroReadWrite == 0)
            {
                temp = (7 + 4 * repeatCount).ToString();
            }
            else
            {
                temp = "7";
            }
            AddSymbol(temp, symbolTable, true);
            numberOfBytesOperand.AllocationNumber = temp;
            d_receive.SetOperand(1, numberOfBytesOperand);

            // The receive element's third operand is derived from D1 through MonitorOperand and
            // registered in the symbol table before it is set.
            string receiveDataStorage = GetOperand(5).AllocationNumber; 
            temp = string.Empty;
            int receiveDataStorageInt = GlobalFunctions.GetAllocationNumberValue(receiveDataStorage);
            MonitorOperand monitorOperand = new MonitorOperand(receiveDataStorage);
            
            if (EnumOperandTypes.RegisterInteger != GlobalFunctions.GetOperandType(receiveDataStorage)) monitorOperand.IncrementOperand(1);// Only increment when the operand is not a register.

            AddSymbol(monitorOperand.OperandString, symbolTable, false);
            temp = monitorOperand.OperandString;

            OperandStruct dOperand = new OperandStruct(EnumOperandFieldType.Tag, false, temp);
            dOperand.AllocationNumber = temp;
            d_receive.SetOperand(2, dOperand);

            // D2 becomes the fourth operand: an integer register is used as it stands, and any
            // other type is advanced by two with D2's first character and four digits, e.g. value
            // 50 under prefix M gives "M0052".
            string lastDataStorage = GetOperand(6).AllocationNumber;
            temp = string.Empty;
            if (!string.IsNullOrEmpty(lastDataStorage))
            {
                if (EnumOperandTypes.RegisterInteger == GlobalFunctions.GetOperandType(lastDataStorage))
                {
                    temp = lastDataStorage;
                }
                else
                {
                    int lastDataStorageInt = GlobalFunctions.GetAllocationNumberValue(lastDataStorage) + 2;
                    temp = lastDataStorage[0].ToString() +
                        lastDataStorageInt.ToString("0000");
                    AddSymbol(temp, symbolTable, false);
                }
            }
            else
            {
                AddSymbol(temp, symbolTable, false);
            }

            OperandStruct lastDataStorageOperand = new OperandStruct(EnumOperandFieldType.Tag, false, temp);
            lastDataStorageOperand.AllocationNumber = temp;
            d_receive.SetOperand(3, lastDataStorageOperand);

            int cmdCount = 0;
            // Expected reply: the leading byte, a SKIP 03 entry, for reads the data field with the
            // repeat count, then BCC and the closing byte.
            d_receive.SetCommunicationData(cmdCount++, "'06'");
            d_receive.SetCommunicationData(cmdCount++, "#SKIP 03#");
            // Only reads carry data back, e.g. "<D0100 A4 03>" for Rep 3; unlike the write request
            // field, it has no trailing d.
            if (MacroReadWrite == 0)
            {
                string dataString = GetOperand(2).AllocationNumber;
                filler = "<{0} A4 {1}>";
                filler = string.Format(filler, dataString, repeatCount.ToString("00"));
                d_receive.SetCommunicationData(cmdCount++, filler);
            }
            d_receive.SetCommunicationData(cmdCount++, "[BCC XA2 01]");
            d_receive.SetCommunicationData(cmdCount, "'0D'");
            d_receive.AppendMnemonicEx(mnemonicList, "LOD", symbolTable, 0);
        }

        /// <summary>
        /// Returns the id of an existing symbol with this allocation number. Otherwise it creates
        /// one typed as constant or tag, adds it and returns its id from Find, or -1 when the
        /// allocation number is empty, so repeated calls for an address already present reuse it.
        /// </summary>
        private int AddSymbol(string allocationNumber, ISymbolTable symbolTable, bool isConstant)
        {
            ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);

            if (newSymbol != null)
                return newSymbol.GetSymbolId();
            newSymbol = new WindLDR.TagManager.Symbol(allocationNumber, string.Empty,
                                                allocationNumber, false, -1);
            if (isConstant)
            {
                newSymbol.SetSymbolType(EnumOperandFieldType.ConstantType);
            }
            else
            {
                newSymbol.SetSymbolType(EnumOperandFieldType.Tag);
            }
            symbolTable.Add(newSymbol);
            if (!string.IsNullOrEmpty(allocationNumber))
            {
                return symbolTable.Find(allocationNumber).GetSymbolId();
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Whenever an instruction is like a macro, it will
        /// only have output coils. Output coils need not, and 
        /// cannot have a LOD.
        /// </summary>
        /// <returns></returns>
        public override bool IsStandAloneCoil()
        {
            return true;
        }

        /// <summary>
        /// Return true if this instruction must not follow a LOD instruction.
        /// </summary>
        /// <returns></returns>
        public override bool MustNotFollowLOD()
        {
            return true;
        }

        /// <summary>
        /// Return the number of occupied (written) operands. (For calculating memory)
        /// Use the symbol table to find the repetition count of the currently-selected operand.
        /// </summary>
        /// <param name="ithOperand"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
        {
            // Occupied counts feed the memory calculation: S1 one, local data as many as operand 3
            // gives, D1 two in SOT mode and three in LEV mode, D2 four, every other index none.
            int result = 0;
            switch (ithOperand)
            {
                case 1:
                    result = 1;
                    break;
                case 2:
                    // Operand 2's count comes from operand 3, the repeat count, so the data block
                    // grows with Rep: Rep 5 occupies 5, while a blank or non-natural entry counts
                    // as 1.
                    OperandStruct opStr = GetOperand(ithOperand + 1);
                    if (opStr.AllocationNumber != string.Empty && GlobalFunctions.IsNaturalNumber(opStr.AllocationNumber))
                    {
                        result = Convert.ToInt32(opStr.AllocationNumber);
                    }
                    else
                    {
                        result = 1;
                    }
                    break;
                // The D1 block matches the offsets the expansion uses: D1+1 as receive storage,
                // plus D1+2 in level mode.
                case 5:
                    int filler = 0;
                    if (macroStartingType == 0)
                    {
                        filler = 2;
                    }
                    else
                    {
                        filler = 3;
                    }
                    result = filler;
                    break;
                case 6:
                    result = 4;
                    break;
                default:
                    result = 0;
                    break;

            }

            return result;
        }

        /// <summary>
        /// Return the data type of each operand. Return EnumDataTypes.NoDataType to
        /// indicate that the operand does not need to be checked for matching operands and constants.
        /// </summary>
        /// <param name="ithOperand"></param>
        /// <returns></returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int ithOperand)
        {
            // S1 and D1 are checked as bits, local data and D2 as words; port, repeat count and
            // remote address are not type-checked.
            switch (ithOperand)
            {
                case 1:
                    return EnumDataTypes.Bit;
                case 2:
                    return EnumDataTypes.Word;
                case 5:
                    return EnumDataTypes.Bit;
                case 6:
                    return EnumDataTypes.Word;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        /// <summary>
        /// Override this if an operand is repeatable. (ULR, for example)
        /// </summary>
        /// <returns></returns>
        public override int GetRepeatCount(int operandIndex)
        {
            // Repeat counts: 1 for S1, D1 and D2, 0 for port, repeat and address operands, and
            // operand 3's value for local data.
            int result = 0;

            switch (operandIndex)
            {
                case 1:
                    result = 1;
                    break;
                case 2:
                    OperandStruct opStr = GetOperand(3);
                    if (opStr.AllocationNumber != string.Empty)
                    {
                        // A natural number outside the short range makes TryParse leave 0, e.g.
                        // 40000 gives 0; non-numeric text that is not empty stays 1.
                        short repetition = 1;
                        if (GlobalFunctions.IsNaturalNumber(opStr.AllocationNumber))
                        {
                            short.TryParse(opStr.AllocationNumber, out repetition);
                        }
                        result = repetition;
                    }
                    else
                    {
                        result = 1;
                    }
                    break;
                case 5:
                    result = 1;
                    break;
                case 6:
                    result = 1;
                    break;
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Default implementation is to process all operands as the tags
        /// are defined in the symbol table.
        /// NOTE: The repeat count below must remain as "1".
        /// </summary>
        /// <returns></returns>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // Cross-reference info is cleared and rebuilt on each call, passing every operand's
            // raw allocation number with its occupied count and data type.
            crossReferenceInfo.Clear();

            int numberOfOperands = GetNoOfOperands();
            string tagName;
            for (int ithOperand = 0; ithOperand < numberOfOperands; ++ithOperand)
            {
                OperandStruct os = GetOperand(ithOperand);
                tagName = string.Empty;
                tagName = GetOperand(ithOperand).AllocationNumber;
                ProcessOperand(ithOperand, GetNumberOfOcupiedOperands(ithOperand, symbolTable), 1,
                                GetDataTypeOfEachOperand(ithOperand), tagName, symbolTable);
            }

            return crossReferenceInfo;
        }

        /// <summary>
        /// Return true if the operand's defined type can be edited without
        /// going into the edit dialog.
        /// </summary>
        /// <param name="nthOperand"></param>
        /// <returns></returns>
        public override bool CanEditWithoutEditDialog(int nthOperand)
        {
            // Port and repeat count need the edit dialog; S1, local data, remote address, D1 and
            // D2 can be typed in place; any other index returns false.
            switch (nthOperand)
            {
                case 0:
                case 3:
                    return false;
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                    return true;
            }

            return false;
        }

        public override bool IsOperandEditable(int operandIndex)
        {
            // Only the port operand is locked against editing; every other index, including ones
            // out of range, reports editable.
            if (operandIndex == 0)
            {
                return false;
            }
            return true;
        }




    }
}
