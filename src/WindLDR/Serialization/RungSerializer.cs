/*
 * Turns one ladder rung into a flat byte record and rebuilds it again. Write sends the rung header
 * fields to a DataBuffer, hands the mnemonic list to MnemonicSerializer, counts the elements that
 * can be saved, and then has each one write itself through the serializer that
 * GetRungElementSerializer picks from its element code. Read mirrors this from a BinaryReader. It
 * builds a new rung, chooses each record's serializer from the Int32 code at the start of the
 * record, and then adjusts the element it gets back: communication defaults, continuation numbers,
 * rung size and end position. Every serializer created shares the instance's ladderFileVersion. A
 * Write after a Read on the same instance emits the mnemonic version that the Read found.
 */
using System;
using System.IO;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Serialization.Instructions.BoxElements;
using WindLDR.Serialization.Instructions;
using WindLDR.Serialization.Instructions.TwoInputElements;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using WindLDR.Serialization.Instructions.MacroInstructions;
using Serialization.Instructions.AdvancedInstructions.Pulse;
using Serialization.Instructions.AdvancedInstructions.TimerInstructions;
using System.Drawing;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Reads and writes one rung in a fixed field order: comment, start address, start line, start
    /// pixel, mnemonic version and list, comment line count, attributes, then the element count and
    /// elements. Read must consume fields in exactly the order Write emits them.
    /// </summary>
    public class RungSerializer
    {
        /// <summary>
        /// Passed unchanged to every element serializer and to MnemonicSerializer.Read. This class
        /// never writes it to the buffer itself.
        /// </summary>
        private int ladderFileVersion;
        /// <summary>
        /// Written ahead of the mnemonic list on save; Read overwrites this field with the value
        /// found in the file.
        /// </summary>
        private byte mnemonicFileVersion = 4;
        /// <summary>
        /// Consulted only in GetRungElementSerializer, to choose between the FT1A pulse serializer
        /// and PulseSerializer for four element codes.
        /// </summary>
        private IPLCTypeDependentFunctionality plcTypeDep;
        /// <summary>
        /// Given to the ERXD, ETXD, ANST and PIDFT1ATouch serializers. The code-1287 fix in Read
        /// does not use this field; it checks GlobalFunctions.PLCType instead.
        /// </summary>
        private EnumPLCTypes plcType;

        /// <summary>
        /// The controller type picks between serializer variants for codes 1268, 1269, 1270 and
        /// 1287 and is passed to some element serializers.
        /// </summary>
        public RungSerializer(int ladderFileVersion, EnumPLCTypes plcType)
        {
            this.ladderFileVersion = ladderFileVersion;
            // Looked up once here and reused for every dialog-style check made while this instance
            // serializes rungs.
            plcTypeDep = PLCTypeDependentFunctionality.GetInstance(plcType);
            this.plcType = plcType;

        }
        /// <summary>
        /// Leaves plcTypeDep null, so any rung holding code 1268, 1269, 1270 or 1287 would fail in
        /// GetRungElementSerializer on an instance built this way.
        /// </summary>
        public RungSerializer()
        {
        }
        /// <summary>
        /// Returns true on success; any failure is rethrown to the caller.
        /// </summary>
        public bool Write(DataBuffer buffer, IRung rung, ISymbolTable symbolTable)
        {
            // A failure part way through leaves in the buffer whatever fields were added before
            // it, since nothing is rolled back.
            try
            {
                // The comment is stored as a UTF-8 byte count followed by those bytes. A comment
                // of "é" writes a count of 2, not 1.
                buffer.Add(System.Text.Encoding.UTF8.GetByteCount(rung.RungComment));
                // GetBytes returns exactly the number of bytes that GetByteCount reported, so the
                // length written above matches the bytes that follow.
                buffer.Add(System.Text.Encoding.UTF8.GetBytes(rung.RungComment));

                // The start address is cut to 16 bits, so values above 65535 wrap on save.
                buffer.Add((ushort)(rung.StartAddress));
                // Read takes this field back with ReadUInt32, so four bytes must be emitted here.
                buffer.Add(rung.StartLineNumber);
                // The cast to uint matches the ReadUInt32 that Read uses for the start pixel.
                buffer.Add((uint)rung.GetStartPixel());
                // A single byte, read back with ReadByte just before the mnemonic list.
                buffer.Add(mnemonicFileVersion);
                IMnemonicList m = rung.GetMnemonicList();
                MnemonicSerializer mS = new MnemonicSerializer();
                // The whole mnemonic list is written here, ahead of the element section. Read
                // calls MnemonicSerializer.Read at the same point, so both sides must agree on its
                // layout.
                mS.Write(buffer, m, symbolTable);
                // This field and the next are each cut to 16 bits, matching the two ReadUInt16
                // calls in Read.
                buffer.Add((ushort)(rung.NoOfCommentLines));
                buffer.Add((ushort)(rung.Attributes));
                int i;
                int nElements = rung.GetRungElementCount();
                // Bookmarks and elements with no matching serializer are never saved, so only the
                // elements the loop below actually writes are counted.
                int nWritten = 0;
                // This pass only counts. It builds a serializer for each non-bookmark element just
                // to test it for null, so every written element gets two serializer instances per
                // Write.
                for (i = 0; i < nElements; i++)
                {
                    int coilType = rung.GetRungElement(i).GetCoilType();
                    if (coilType != EnumInstructionSetElements.BOOKMARK && GetRungElementSerializer(coilType, symbolTable) != null)
                    {
                        nWritten++;
                    }
                }
                // Read takes this count back with ReadInt32 and then expects exactly this many
                // element records.
                buffer.Add(nWritten);
                for (i = 0; i < nElements; i++)
                {
                    IRungElement ele = rung.GetRungElement(i);
                    if (ele.GetCoilType() != EnumInstructionSetElements.BOOKMARK)
                    {
                        // This loop must apply the same two filters as the counting loop. If they
                        // differed, Read would look for a different number of records than were
                        // written and lose its place in the stream.
                        RungElementSerializer eleS = GetRungElementSerializer(ele.GetCoilType(), symbolTable);
                        // An element with no matching serializer is skipped without a record, and
                        // it is also left out of the count written above.
                        if (eleS != null)
                        {
                            // Read reads an Int32 element code before it picks a serializer, so
                            // each record written here has to begin with that code.
                            eleS.Write(ele, buffer);
                        }

                    }

                }

                // The result is never false; any failure leaves through the catch instead.
                return true;
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }

        }
        /// <summary>
        /// Reads the rung information from the file
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="symbolTable"></param>
        /// <param name="importingFileVersion"> file format version of importing file</param>
        /// <param name="imported">whether the file is being imported or not</param>
        /// <returns></returns>
        public IRung Read(BinaryReader binaryReader, ISymbolTable symbolTable, int importingFileVersion, bool imported)
        {
            // Returns null if any element code has no serializer. The rung read so far is
            // discarded.
            IRung rung = null;
            try
            {
                // Every field set below comes from the stream in the order Write emitted it.
                rung = new WindLDR.DataClasses.Rung(0);
                // This is the UTF-8 byte count that Write stored, not a character count.
                int commentLength = binaryReader.ReadInt32();
                rung.RungComment = LadderSerialiser.ReadString(binaryReader, commentLength);
                rung.StartAddress = binaryReader.ReadUInt16();
                rung.StartLineNumber = binaryReader.ReadUInt32();
                rung.SetStartPixel(binaryReader.ReadUInt32());
                // Overwrites the instance field, so a later Write on this instance emits this
                // value again.
                mnemonicFileVersion = binaryReader.ReadByte();
                MnemonicSerializer mnS = new MnemonicSerializer();
                // Both the constructor's file version and the caller's importing version are
                // handed on, and MnemonicSerializer decides how to use them.
                rung.SetMnemonicList(mnS.Read(binaryReader, symbolTable, ladderFileVersion, importingFileVersion));
                rung.NoOfCommentLines = binaryReader.ReadUInt16();
                rung.Attributes = binaryReader.ReadUInt16();
                // Number of element records that follow. Each record starts with its Int32 element
                // code, which selects the serializer used to read the rest of the record.
                int j = binaryReader.ReadInt32();
                int nextCont = 0; // number of the next continuation line
                int prevCont = 0; // number of the prev continuation line
                // If the stored count is higher than the number of records present, ReadInt32
                // reaches the end of the stream and throws an EndOfStreamException. A count of
                // zero or below reads no elements.
                for (int i = 0; i < j; i++)
                {
                    int tempCoilType;
                    // The code has to be read before a serializer exists, because it is the code
                    // that picks the serializer.
                    tempCoilType = binaryReader.ReadInt32();
                    RungElementSerializer eleS = GetRungElementSerializer(tempCoilType, symbolTable);
                    if (eleS == null)
                    {
                        // The reader is left just after this record's code with the rest of the
                        // record unread, so the stream position no longer lines up with any record
                        // boundary.
                        return null;
                    }
                    // The serializer receives the code it was chosen for and reads the remainder
                    // of the record.
                    IRungElement ele = eleS.Read(tempCoilType, binaryReader);
                    // On import the code from the file is stamped onto the element. Otherwise the
                    // element's own code is trusted from here on, and it drives the fixes below.
                    if (imported)
                    {
                        ele.SetCoilType(tempCoilType);
                    }
                    else
                    {
                        tempCoilType = ele.GetCoilType();
                    }
                    // For code 1287, default values in the communication data are replaced. For
                    // FC6A, item 2 goes from "-1" to "100". For FT1A, item 3 goes from "0" to
                    // "100". The count checks prevent indexing past the array.
                    if (tempCoilType == 1287)
                    {
                        // This count guards the array indexing below. A container with no items
                        // skips the fix entirely.
                        int numberOfCommunicationItemsInContainer = ele.GetCommunicationDataItemsInContainer();
                        if (numberOfCommunicationItemsInContainer > 0)
                        {
                            string[] items = ele.GetCommunicationData();
                            // The controller check here uses the global GlobalFunctions.PLCType,
                            // not the plcType given to this instance.
                            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            {
                                if (numberOfCommunicationItemsInContainer >= 3 && items[2] == "-1")
                                {
                                    ele.SetCommunicationData(2, "100");
                                }
                            }
                            else if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
                            {
                                if (numberOfCommunicationItemsInContainer >= 4 && items[3] == "0")
                                {
                                    ele.SetCommunicationData(3, "100");
                                }
                            }
                        }
                        

                    }
                    // Elements with codes 1018 and 1017 each get a running number from their own
                    // counter, starting at 1 in file order. One 1018 and one 1017 therefore both
                    // get 1, which pairs them up.
                    if (tempCoilType == 1018)
                    {
                        // For example, elements in the order 1018, 1017, 1018 get the numbers 1, 1
                        // and 2. The second 1018 therefore has no 1017 partner numbered 2 in this
                        // rung.
                        ele.NextContinuationNo = ele.PrevContinuationNo = ++nextCont;
                    }
                    if (tempCoilType == 1017)
                    {
                        ele.NextContinuationNo = ele.PrevContinuationNo = ++prevCont;
                    }
                    // The element is added before the size and width adjustments below are applied
                    // to it.
                    rung.AddElement(ele);
                    // Code 1036 sets the rung height from its end Y, with a floor of 1. Code 1037
                    // sets the rung width from its start X, with a floor of 2.
                    if (tempCoilType == 1036)
                    {
                        // Size is a struct, so it is copied, changed and assigned back; a
                        // property's Height cannot be set in place. An end Y of 0 gives a height
                        // of 1, and an end Y of 7 gives 7.
                        Size sz = rung.RungSize;
                        sz.Height = Math.Max(1, ele.EndPosition.Y);
                        rung.RungSize = sz;
                    }
                    if (tempCoilType == 1037)
                    {
                        // For example, a start X of 1 gives a width of 2, and a start X of 10
                        // gives 10.
                        System.Drawing.Size sz = rung.RungSize;
                        sz.Width = Math.Max(2, ele.StartPosition.X);
                        rung.RungSize = sz;
                    }
                    // fix the width of instructions if necessary..
                    if (tempCoilType != 1036 && tempCoilType != 1037 && tempCoilType != 1035)
                    {
                        // Codes 1035, 1036 and 1037 belong to the line-element group, so their
                        // stored end points are kept as read.
                        Point newEnd = ele.EndPosition;
                        Point start = ele.StartPosition;

                        Size elementSize = ele.GetRungElementSize();


                        // The end X is rebuilt from the start X plus the element's own width, and
                        // Y is kept. A start of (3,2) with width 4 and a stored end of (5,2)
                        // becomes (7,2). An end that already matches is left alone.
                        if (newEnd.X != start.X + elementSize.Width)
                        {
                            ele.EndPosition = new Point(start.X + elementSize.Width, newEnd.Y);
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                // This rethrows whatever the reader or an element serializer raised.
                throw ex;
            }
            // The rung is only returned after every record has been read and adjusted. The single
            // null result comes from an unknown code.
            return rung;
        }

        /// <summary>
        /// Maps an element code to a new serializer instance, or returns null for an unlisted code.
        /// Write drops elements that return null here, and Read aborts on them.
        /// </summary>
        private RungElementSerializer GetRungElementSerializer(int coilType, ISymbolTable symbolTable)
        {
            // The switch has no default branch, so any code not listed leaves this null.
            RungElementSerializer eleS = null;
            // Each call creates a fresh serializer, and no instance is cached or shared between
            // elements.
            switch (coilType)
            {
                case 1016:
                case 1017:
                case 1018:
                case 1035:
                case 1036:
                case 1037:
                    // These six codes are the ones Read treats specially for continuation
                    // numbering (1017, 1018) and for rung size (1036, 1037).
                    eleS = new LineElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1005:
                case 1006:
                case 1009:
                case 1010:
                case 1014:
                case 1051:
                case 1133:
                case 1315:
                    // Eight unrelated codes share the box-element serializer, which receives the
                    // code on Read to tell them apart.
                    eleS = new BoxElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1013:
                    eleS = new SingleOutPutDownSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1012:
                    eleS = new SingleOutputUpSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1001:
                case 1002:
                case 1003:
                case 1004:
                case 1007:
                case 1008:
                case 1038:
                case 1039:
                    eleS = new SingleInputElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1026:
                case 1027:
                case 1092:
                case 1093:
                case 1094:
                case 1095:
                case 1320:
                case 1321:
                case 1322:
                case 1323:
                    eleS = new TwoInputElementSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1023:
                case 1024:
                case 1025:
                case 1033:
                case 1034:
                case 1324:
                case 1325:
                case 1326:
                    eleS = new CounterSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1103:
                case 1104:
                case 1105:
                case 1343:
                    eleS = new BinaryArithmeticSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1106:
                case 1348:
                    eleS = new SumSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1066:
                case 1067:
                case 1068:
                case 1107:
                    eleS = new BooleanComputationSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1129:
                case 1130:
                case 1131:
                case 1132:
                case 1271:
                case 1283:
                case 1284:
                case 1309:
                case 1314:
                    eleS = new BranchingInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1345:
                case 1346:
                case 1347:
                case 1349:
                case 1350:
                    eleS = new ClockSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1351:
                case 1352:
                    eleS = new EthernetInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1137:
                    eleS = new AverageSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1134:
                case 1135:
                case 1136:
                    eleS = new CoordinateConversionInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1056:
                case 1057:
                case 1058:
                case 1059:
                case 1060:
                case 1061:
                case 1102:
                case 1327:
                case 1328:
                case 1329:
                case 1330:
                case 1331:
                case 1332:
                    eleS = new DataComparisonSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1334:
                case 1335:
                case 1336:
                case 1337:
                case 1338:
                case 1339:
                    eleS = new FC5ACompareSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1111:
                case 1112:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1117:
                case 1118:
                case 1275:
                case 1276:
                case 1277:
                case 1278:
                case 1319:
                    eleS = new DataConversionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1296:
                    eleS = new CVDTSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1279:
                case 1280:
                case 1281:
                case 1282:
                case 1285:
                    eleS = new DualTeachingTimerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1340:
                case 1341:
                case 1342:
                case 1344:
                    eleS = new FileDataProcessingSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1288:
                case 1289:
                    eleS = new IntelligentModuleSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1078:
                    eleS = new DisplaySerializer(symbolTable, ladderFileVersion);
                    break;
                case 1121:
                    eleS = new CharacterDisplaySerializer(symbolTable, ladderFileVersion);
                    break;
                case 1079:
                    eleS = new DGRDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1305:
                case 1306:
                case 1307:
                case 1308:
                    eleS = new LogarithmPowerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1052:
                case 1053:
                case 1054:
                case 1055:
                case 1096:
                case 1097:
                case 1098:
                case 1099:
                case 1100:
                case 1101:
                case 1273:
                case 1274:
                case 1333:
                    eleS = new MoveInstructionsSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1260:
                    eleS = new PIDControlSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1310:
                    eleS = new PIDControlExSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1268:
                    // The serializer chosen here depends on the controller's dialog style, so the
                    // same file can only be read back with the controller type it was written for.
                    if (plcTypeDep.GetDialogBoxStyleForPULSInstruction() != EnumPULSDialogBoxStyleTypes.FC5A_PULS && plcTypeDep.GetDialogBoxStyleForPULSInstruction() != EnumPULSDialogBoxStyleTypes.NONE)
                    {
                        eleS = new FT1APulseInstructionSerlization(symbolTable, ladderFileVersion);
                    }
                    else
                    {
                        eleS = new PulseSerializer(symbolTable, ladderFileVersion);
                    }

                    break;
                case 1269:
                    // Same rule as code 1268, but the choice comes from the PWM dialog style. The
                    // FT1A serializer is used when the style is neither FC5A_PWM nor NONE.
                    if (plcTypeDep.GetDialogBoxStyleForPWMInstruction() != EnumPWMDialogBoxStyleTypes.FC5A_PWM && plcTypeDep.GetDialogBoxStyleForPWMInstruction() != EnumPWMDialogBoxStyleTypes.NONE)
                    {
                        eleS = new FT1APulseInstructionSerlization(symbolTable, ladderFileVersion);
                    }
                    else
                    {
                        eleS = new PulseSerializer(symbolTable, ladderFileVersion);
                    }

                    break;
                case 1287:
                    // Code 1287 follows the same rule using the ZRN dialog style. This is the code
                    // whose communication defaults Read adjusts afterwards.
                    if (plcTypeDep.GetDialogBoxStyleForZRNInstruction() != EnumZRNDialogBoxStyleTypes.FC5A_ZRN && plcTypeDep.GetDialogBoxStyleForZRNInstruction() != EnumZRNDialogBoxStyleTypes.NONE)
                    {
                        eleS = new FT1APulseInstructionSerlization(symbolTable, ladderFileVersion);
                    }
                    else
                    {
                        eleS = new PulseSerializer(symbolTable, ladderFileVersion);
                    }

                    break;
                case 1270:
                    // Code 1270 follows the same rule using the RAMP dialog style.
                    if (plcTypeDep.GetDialogBoxStyleForRAMPInstruction() != EnumRAMPDialogBoxStyleTypes.FC5A_RAMP && plcTypeDep.GetDialogBoxStyleForRAMPInstruction() != EnumRAMPDialogBoxStyleTypes.NONE)
                    {
                        eleS = new FT1APulseInstructionSerlization(symbolTable, ladderFileVersion);
                    }
                    else
                    {
                        eleS = new PulseSerializer(symbolTable, ladderFileVersion);
                    }

                    break;
                case 1600:
                    // Code 1600 always maps to the FT1A serializer without consulting plcTypeDep,
                    // so it also works on an instance built with the parameterless constructor.
                    eleS = new FT1APulseInstructionSerlization(symbolTable, ladderFileVersion);
                    break;
                case 1069:
                case 1070:
                case 1071:
                case 1072:
                case 1108:
                case 1109:
                case 1110:
                case 1272:
                case 1286:
                case 1312:
                case 1313:
                    eleS = new ShiftRotateInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1297:
                case 1298:
                case 1299:
                case 1300:
                case 1301:
                case 1302:
                case 1303:
                case 1304:
                    eleS = new TrigonometricFunctionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1091:
                    eleS = new RXDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1090:
                    eleS = new TXDSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1356:
                    // On an instance built without a controller type, plcType keeps the enum's
                    // default value and that value is what is passed here.
                    eleS = new ERXDSerializer(symbolTable, ladderFileVersion, plcType);
                    break;
                case 1355:
                    eleS = new ETXDSerializer(symbolTable, ladderFileVersion, plcType);
                    break;

                case 1120:
                    eleS = new WeekTableSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1119:
                case 1267:
                    eleS = new WeekProgrammerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1358:
                    eleS = new ScriptInstructionSerlization(symbolTable, ladderFileVersion);
                    break;
                case 1361:
                    eleS = new YearlyTimerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1362:
                    eleS = new WeeklyTimerSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1290:
                    // ANST is another serializer that receives the controller type, alongside
                    // ERXD, ETXD and PIDFT1ATouch.
                    eleS = new ANSTSerializer(symbolTable, ladderFileVersion, plcType);
                    break;
                case 1050:
                    eleS = new MacroSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1261:
                    eleS = new CMacroSerialization(symbolTable, ladderFileVersion);
                    break;
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                case 1295:
                    eleS = new MacroInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1359:
                case 1360:
                    // The global:: prefix is required here. Inside namespace
                    // WindLDR.Serialization, a bare Serialization would resolve to
                    // WindLDR.Serialization rather than the root namespace.
                    eleS = new global::Serialization.Instructions.AdvancedInstructions.Logging.DataLogInstructionSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1363:
                    eleS = new ArampSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1366:
                    eleS = new MSGSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1459:
                    // Codes 1459 and 1375 both map to this same serializer, each time with the
                    // controller type.
                    eleS = new PIDFT1ATouchSerializer(symbolTable, ladderFileVersion, plcType);
                    break;
                case 1368:
                    eleS = new ScaleSeralizer(symbolTable, ladderFileVersion);
                    break;
                case 1369:
                    eleS = new AnalogFlowTotalSeralizer(symbolTable, ladderFileVersion);
                    break;
                case 1370:
                    eleS = new PulseFlowTotalSeralizer(symbolTable, ladderFileVersion);
                    break;
                case 1371:
                    eleS = new ABSSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1372:
                    eleS = new JOGSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1375:
                    eleS = new PIDFT1ATouchSerializer(symbolTable, ladderFileVersion, plcType);
                    break;
                case 1500:
                    eleS = new UmacroSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1378:
                    eleS = new PIDDControlSerializer(symbolTable, ladderFileVersion);
                    break;
                case 1382:
                    eleS = new MOVCSerializer(symbolTable, ladderFileVersion);
                    break;
            }
            // Callers rely on null meaning that the code is unknown. Write skips such an element,
            // and Read stops and returns null.
            return eleS;
        }
    }

}
