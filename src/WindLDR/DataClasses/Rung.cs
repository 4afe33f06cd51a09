using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Instructions.BoxElements;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.DataClasses.Instructions.TwoInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// One rung of a ladder program: a grid of ladder lines and columns holding rung elements.
    /// Every element runs from its start node to its end node of the grid; a vertical line has the
    /// same column at both ends, any other element (contact, coil, horizontal line, box) stays on
    /// the line of its start node.
    /// </summary>
    public class Rung : IRung
    {
        #region Member variables

        private List<IRungElement> rungElementList = new List<IRungElement>();
        private Size rungSize = new Size(1, 1);
        private long startPixel;
        private IMnemonicList mnemonicList = new MnemonicList();
        private bool isRungSelected;
        private bool isRungPartSelected;
        private bool isRungCommented;
        private bool isRPRFixed;
        private int rprColumnNo;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an empty rung of one ladder line with the given index in its program.
        /// </summary>
        public Rung(int rungIndex)
        {
            this.RungIndex = rungIndex;
            this.RungComment = string.Empty;
            this.IsModified = true;
        }

        #endregion

        #region Factory

        /// <summary>
        /// Builds a new rung element of the given coil type at the given cell. Its width comes from
        /// the coil type's instruction definition when the element is placed.
        /// </summary>
        public static IRungElement NewRungElementFromCoilType(int coilType, Point startPosition, ISymbolTable symbolTable)
        {
            switch (coilType)
            {
                case 1001: return new NormallyOpen(startPosition);
                case 1002: return new NormallyClosed(startPosition);
                case 1003: return new Output(startPosition);
                case 1004: return new OutputNot(startPosition);
                case 1005: return new MasterControlSet(startPosition);
                case 1006: return new MasterControlReset(startPosition);
                case 1007: return new Set(startPosition);
                case 1008: return new Reset(startPosition);
                case 1009: return new Jump(startPosition);
                case 1010: return new JumpEnd(startPosition);
                case 1012: return new SingleOutputUp(startPosition);
                case 1013: return new SingleOutputDown(startPosition);
                case 1014: return new Stop(startPosition);
                case 1016: return new HorizontalLine(startPosition);
                case 1017: return new ContinuationLineNext(startPosition);
                case 1018: return new ContinuationLinePrev(startPosition);
                case 1019: return new Timer100MSec(startPosition);
                case 1020: return new Timer10MSec(startPosition);
                case 1021: return new Timer1MSec(startPosition);
                case 1022: return new Timer1Sec(startPosition);
                case 1023: return new CounterAdding(startPosition);
                case 1024: return new ForwardShiftRegister(startPosition);
                case 1025: return new ReverseShiftRegister(startPosition);
                case 1026: return new CounterEqual(startPosition);
                case 1027: return new CounterGreaterThan(startPosition);
                case 1033: return new CounterDualPulse(startPosition);
                case 1034: return new CounterUpDown(startPosition);
                case 1035: return new VerticalLine(startPosition, 1);
                case 1036: return new LeftPowerRail(startPosition, 1);
                case 1037: return new RightPowerRail(startPosition, 1);
                case 1051: return new NoOperation(startPosition);
                case 1052: return new Move(startPosition);
                case 1053: return new MoveNot(startPosition);
                case 1056: return new CompareEqual(startPosition);
                case 1057: return new CompareEqualNot(startPosition);
                case 1058: return new CompareLessThan(startPosition);
                case 1059: return new CompareGreaterThan(startPosition);
                case 1060: return new CompareLessThanOrEqual(startPosition);
                case 1061: return new CompareGreaterThanOrEqual(startPosition);
                case 1062: return new Addition(startPosition);
                case 1063: return new Subtraction(startPosition);
                case 1064: return new Multiplication(startPosition);
                case 1065: return new Division(startPosition);
                case 1066: return new ANDWord(startPosition);
                case 1067: return new ORWord(startPosition);
                case 1068: return new XORWord(startPosition);
                case 1069: return new ShiftLeft(startPosition);
                case 1070: return new ShiftRight(startPosition);
                case 1071: return new RotateLeft(startPosition);
                case 1072: return new RotateRight(startPosition);
                case 1078: return new Display(startPosition);
                case 1079: return new DigitalRead(startPosition);
                case 1090: return new Transmit(startPosition);
                case 1091: return new Receive(startPosition);
                case 1092: return new DataRegisterEqual(startPosition);
                case 1093: return new DataRegisterGreaterThan(startPosition);
                case 1094: return new TimerEqual(startPosition);
                case 1095: return new TimerGreaterThan(startPosition);
                case 1096: return new BlockMove(startPosition);
                case 1098: return new NDataRepeatSet(startPosition);
                case 1099: return new IndirectBitMove(startPosition);
                case 1100: return new IndirectBitMoveNot(startPosition);
                case 1101: return new Exchange(startPosition);
                case 1102: return new IntervalCompareGreaterThanOrEqual(startPosition);
                case 1103: return new Increment(startPosition);
                case 1104: return new Decrement(startPosition);
                case 1105: return new Root(startPosition);
                case 1106: return new FC5ASum(startPosition);
                case 1107: return new Negate(startPosition);
                case 1108: return new RotateLeftWithCarry(startPosition);
                case 1109: return new RotateRightWithCarry(startPosition);
                case 1111: return new HexToBCD(startPosition);
                case 1112: return new BCDToHex(startPosition);
                case 1113: return new HexToAscii(startPosition);
                case 1114: return new AsciiToHex(startPosition);
                case 1115: return new BCDToAscii(startPosition);
                case 1116: return new AsciiToBCD(startPosition);
                case 1117: return new DataDivide(startPosition);
                case 1118: return new DataCombine(startPosition);
                case 1119: return new WeekCompare(startPosition);
                case 1120: return new WeekTable(startPosition);
                case 1121: return new CharacterDisplay(startPosition);
                case 1129: return new LabelJump(startPosition);
                case 1130: return new LabelCall(startPosition);
                case 1131: return new DecrementJumpNonzero(startPosition);
                case 1132: return new Label(startPosition);
                case 1133: return new LabelReturn(startPosition);
                case 1134: return new XYFormatSet(startPosition);
                case 1135: return new ConvertXToY(startPosition);
                case 1136: return new ConvertYToX(startPosition);
                case 1260: return new PIDControl(startPosition);
                case 1261: return new CommunicationMacro(startPosition);
                case 1267: return new WeekTimer(startPosition);
                case 1270: return new global::CommonClasses.DataClasses.Instructions.MacroInstructions.FT1ARAMP(startPosition);
                case 1272: return new WordShift(startPosition);
                case 1275: return new Encode(startPosition);
                case 1276: return new Decode(startPosition);
                case 1277: return new BitCount(startPosition);
                case 1278: return new AlternateOutput(startPosition);
                case 1279: return new DualTimer100MSec(startPosition);
                case 1280: return new DualTimer10MSec(startPosition);
                case 1281: return new DualTimer1MSec(startPosition);
                case 1282: return new DualTimer1Sec(startPosition);
                case 1283: return new EI(startPosition);
                case 1284: return new DI(startPosition);
                case 1285: return new TeachingTimer(startPosition);
                case 1286: return new BCDLeftShift(startPosition);
                case 1288:
                case 1289:
                    // A book type's NODE (operand 7) starts at 0, registered as the sheet registers the slot.
                    IRungElement access = coilType == 1288 ? (IRungElement)new RunAccess(startPosition) : new StopAccess(startPosition);
                    if (symbolTable != null && access.GetNoOfOperands() > 7) access.SetOperand(7, ValterenAnalogModule.GetOperandStruct("0", symbolTable));
                    return access;
                case 1290: return new ANST(startPosition);
                case 1295: return new PIDST(startPosition);
                case 1297: return new Radian(startPosition);
                case 1298: return new Degree(startPosition);
                case 1299: return new Sin(startPosition);
                case 1300: return new Cos(startPosition);
                case 1301: return new Tan(startPosition);
                case 1302: return new ASin(startPosition);
                case 1303: return new ACos(startPosition);
                case 1304: return new ATan(startPosition);
                case 1305: return new LOG10(startPosition);
                case 1306: return new Exponent(startPosition);
                case 1307: return new LOGE(startPosition);
                case 1308: return new Power(startPosition);
                case 1309: return new HighSpeedCounterRefresh(startPosition);
                case 1310: return new PIDControlEx(startPosition);
                case 1315: return new CommunicationRefresh(startPosition);
                case 1319: return new Swap(startPosition);
                case 1320: return new Timer1SecOffDelay(startPosition);
                case 1321: return new Timer100MSecOffDelay(startPosition);
                case 1322: return new Timer10MSecOffDelay(startPosition);
                case 1323: return new Timer1MSecOffDelay(startPosition);
                case 1324: return new CounterAddingDoubleWord(startPosition);
                case 1325: return new CounterDualPulseDoubleWord(startPosition);
                case 1326: return new CounterUpDownDoubleWord(startPosition);
                case 1333: return new TCCST(startPosition);
                case 1334: return new FC5ACompareEqual(startPosition);
                case 1335: return new FC5ACompareEqualNot(startPosition);
                case 1336: return new FC5ACompareLessThan(startPosition);
                case 1337: return new FC5ACompareGreaterThan(startPosition);
                case 1338: return new FC5ACompareLessThanOrEqual(startPosition);
                case 1339: return new FC5ACompareGreaterThanOrEqual(startPosition);
                case 1340: return new FC5AFirstInFirstOutFormat(startPosition);
                case 1341: return new FC5AFirstInExecution(startPosition);
                case 1342: return new FC5AFirstOutExecution(startPosition);
                case 1343: return new RNDM(startPosition);
                case 1348: return new Sum(startPosition);
                case 1356: return new EthernetReceive(startPosition);
                case 1358: return new ScriptInstruction(startPosition);
                case 1359: case 1360: return new Logging(startPosition, coilType);
                case 1361: return new YearlyTimer(startPosition);
                case 1362: return new WeeklyTimer(startPosition);
                case 1363: return new ARAMP(startPosition);
                case 1368: return new ScaleInstruction(startPosition);
                case 1369: return new AnalogFlowTotalizerInstruction(startPosition);
                case 1370: return new PluseFlowTotalizerInstruction(startPosition);
                case 1375: case 1459: return new PIDTouch(startPosition, coilType);
                case 1372: return new JOGControl(startPosition);
                case 1378: return new PIDDControl(startPosition);
                case 1500: return new Umacro(startPosition);
                case 1600: return new RampPulseOutputWithLinerInterpolation(startPosition);
            }

            // A coil type with no element class of its own yet: a plain element of that type.
            RungElement rungElement = new RungElement(startPosition);
            rungElement.SetCoilType(coilType);
            return rungElement;
        }

        /// <summary>
        /// Builds an operand of the given field type for the given text (a constant, a device or a
        /// fixed word), adding a symbol of that type to the table when it has none yet.
        /// </summary>
        public static OperandStruct GetNewOperand(string operandString, ISymbolTable symbolTable, EnumOperandFieldType operandFieldType)
        {
            OperandStruct operand = new OperandStruct();
            operand.AllocationNumber = operandString;
            operand.EnumOperandFieldType = operandFieldType;
            if (symbolTable.Find(operandString, operandFieldType, false) == null)
            {
                ISymbol symbol = new WindLDR.TagManager.Symbol(operandString, string.Empty, operandString, true);
                symbol.SetSymbolType(operandFieldType);
                symbolTable.Add(symbol);
            }
            return operand;
        }

        /// <summary>
        /// Builds a numeric constant operand of the given value.
        /// </summary>
        public static OperandStruct GetNewConstantOperand(int value, ISymbolTable symbolTable)
        {
            return GetNewOperand(value.ToString(), symbolTable, EnumOperandFieldType.NUMERIC);
        }

        #endregion

        #region Rung info

        public string RungComment { get; set; }

        public List<IRungElement> RungElementList
        {
            get { return this.rungElementList; }
            set { this.rungElementList = value ?? new List<IRungElement>(); }
        }

        public bool IsModified { get; set; }

        public int RungIndex { get; set; }

        public int StartAddress { get; set; }

        public int Attributes { get; set; }

        public bool IsSelected { get; set; }

        public Point RungStartPostion { get; set; }

        public int NoOfCommentLines { get; set; }

        public uint StartLineNumber { get; set; }

        public Point UpperLeft { get; set; }

        public Point LowerRight { get; set; }

        public int StartAdressByte { get; set; }

        /// <summary>
        /// Width in columns, height in ladder lines.
        /// </summary>
        public Size RungSize
        {
            get { return this.rungSize; }
            set { this.rungSize = value; }
        }

        #endregion

        #region Elements

        /// <summary>
        /// Places an instruction with its start node at the given cell.
        /// </summary>
        public void SetInstruction(int ladderLine, int column, IInstruction instruction)
        {
            instruction.StartPosition = new Point(column, ladderLine);
            this.AddRungElement(instruction);
        }

        /// <summary>
        /// Adds the element, widening or deepening the rung so that it fits, and keeps the list in
        /// grid order.
        /// </summary>
        public bool AddRungElement(IRungElement rungElementToAdd)
        {
            if (!this.AddElement(rungElementToAdd))
            {
                return false;
            }
            this.SortRungElements();
            return true;
        }

        /// <summary>
        /// Adds the element at the end of the list; the rung grows to hold it (and the lines of its inputs).
        /// </summary>
        public bool AddElement(IRungElement rungElementToAdd)
        {
            if (rungElementToAdd == null)
            {
                return false;
            }
            Point end = rungElementToAdd.EndPosition;
            Point start = rungElementToAdd.StartPosition;
            int columns = Math.Max(this.rungSize.Width, Math.Max(start.X, end.X));
            int lastInput = rungElementToAdd.GetStartPosition(Math.Max(0, rungElementToAdd.GetNoOfInputPositions() - 1)).Y;
            int lines = Math.Max(this.rungSize.Height, Math.Max(lastInput, Math.Max(start.Y, end.Y)) + 1);
            this.rungSize = new Size(columns, lines);
            this.rungElementList.Add(rungElementToAdd);
            this.IsModified = true;
            return true;
        }

        /// <summary>
        /// Removes the element of the given coil type that starts at the position.
        /// </summary>
        public bool DeleteRungElement(Point currentStartPosition, int coilType)
        {
            int index = this.rungElementList.FindIndex(e => e.StartPosition == currentStartPosition && e.GetCoilType() == coilType);
            if (index < 0)
            {
                return false;
            }
            this.rungElementList.RemoveAt(index);
            this.IsModified = true;
            return true;
        }

        public bool DeleteVerticalLineAtPosition(Point position, IStack undoStack)
        {
            int index = this.FindVerticalLineStartingAt(position);
            if (index < 0)
            {
                return false;
            }
            IRungElement line = this.rungElementList[index];
            if (undoStack != null)
            {
                undoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungElementDelete, this.RungIndex, position, line, line.GetCoilType(), this.GetLadderLines()));
            }
            this.rungElementList.RemoveAt(index);
            this.IsModified = true;
            return true;
        }

        public bool DeleteVerticalLineAtPosition(Point position)
        {
            return this.DeleteVerticalLineAtPosition(position, null);
        }

        public bool DeleteNonVerticalLineAtPosition(Point position)
        {
            int index = this.FindNonVerticalLineStartingAt(position);
            if (index < 0)
            {
                return false;
            }
            this.rungElementList.RemoveAt(index);
            this.IsModified = true;
            return true;
        }

        public IRungElement GetNonVerticalLineAt(Point location)
        {
            int index = this.FindNonVerticalLineStartingAt(location);
            return index < 0 ? null : this.rungElementList[index];
        }

        /// <summary>
        /// The non-vertical element whose span covers the cell, start and end node included.
        /// </summary>
        public IRungElement GetNonVerticalLineCovering2(Point position)
        {
            return this.rungElementList.FirstOrDefault(e => !IsVertical(e) && e.StartPosition.Y == position.Y
                && e.StartPosition.X <= position.X && position.X <= e.EndPosition.X);
        }

        /// <summary>
        /// The non-vertical element that occupies the cell (from its start node up to, not
        /// including, its end node).
        /// </summary>
        public IRungElement GetNonVerticalLineCovering(Point position)
        {
            return this.rungElementList.FirstOrDefault(e => !IsVertical(e) && e.StartPosition.Y == position.Y
                && e.StartPosition.X <= position.X && position.X < Math.Max(e.EndPosition.X, e.StartPosition.X + 1));
        }

        /// <summary>
        /// Orders the elements line by line, left to right, vertical lines after the element that
        /// starts at the same node.
        /// </summary>
        public void SortRungElements()
        {
            this.rungElementList = this.rungElementList
                .OrderBy(e => e.StartPosition.Y)
                .ThenBy(e => e.StartPosition.X)
                .ThenBy(e => IsVertical(e) ? 1 : 0)
                .ToList();
        }

        public IRungElement GetRungElement(int rungElementIndex)
        {
            return this.rungElementList[rungElementIndex];
        }

        public int GetRungElementCount()
        {
            return this.rungElementList.Count;
        }

        public bool IsEmpty()
        {
            return this.rungElementList.Count == 0;
        }

        public IMnemonicList GetMnemonicList()
        {
            return this.mnemonicList;
        }

        public void SetMnemonicList(IMnemonicList newMnemonicList)
        {
            this.mnemonicList = newMnemonicList;
        }

        #endregion

        #region Geometry

        private static bool IsVertical(IRungElement element)
        {
            return element.StartPosition.X == element.EndPosition.X && element.StartPosition.Y != element.EndPosition.Y;
        }

        /// <summary>
        /// The right power rail stands after the last column of the rung.
        /// </summary>
        public Point GetRightPowerRailPosition()
        {
            return new Point(this.rungSize.Width, 0);
        }

        /// <summary>
        /// The index of the right power rail while it stands in the rung as an element (the
        /// compiler puts it there to trace the circuit), else the rung's width.
        /// </summary>
        public int GetRightPowerRailIndex()
        {
            int index = this.rungElementList.FindIndex(e => e.GetCoilType() == 1037);
            return index >= 0 ? index : this.rungSize.Width;
        }

        public long GetStartPixel()
        {
            return this.startPixel;
        }

        public void SetStartPixel(long startPixel)
        {
            this.startPixel = startPixel;
        }

        public Size GetRungSize()
        {
            return this.rungSize;
        }

        /// <summary>
        /// The height of the rung on screen: its comment lines, its ladder lines and, when shown,
        /// its mnemonic lines.
        /// </summary>
        public long GetRungSizeInPixels(int programID)
        {
            long characterHeight = (long)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
            long lineHeight = (long)WindLDROptionsData.LadderPreferences.GetRungElementHeight(programID);
            return (this.GetNumberOfRungCommentLinesToDisplay() + this.GetNumberOfMnemonicLinesToDisplay()) * characterHeight
                + this.GetNumberOfLadderLinesToDisplay() * lineHeight;
        }

        /// <summary>
        /// Pixels between the top of the rung and its first ladder line (the rung comment).
        /// </summary>
        public int GetOffsetToLadderArea()
        {
            return this.GetNumberOfRungCommentLinesToDisplay() * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
        }

        public int GetLadderLines()
        {
            return this.rungSize.Height;
        }

        public void SetLadderLines(int value)
        {
            this.rungSize = new Size(this.rungSize.Width, value);
        }

        public int GetLadderColumns()
        {
            return this.rungSize.Width;
        }

        public void SetLadderColumns(int value)
        {
            this.rungSize = new Size(value, this.rungSize.Height);
        }

        public int GetNumberOfRungCommentLinesToDisplay()
        {
            if (!WindLDROptionsData.LadderPreferences.CanDisplayRungComment || string.IsNullOrEmpty(this.RungComment))
            {
                return 0;
            }
            return this.RungComment.Split('\n').Length;
        }

        public int GetNumberOfLadderLinesToDisplay()
        {
            return this.isRungCommented ? 1 : this.rungSize.Height;
        }

        public int GetNumberOfMnemonicLinesToDisplay()
        {
            return WindLDROptionsData.LadderPreferences.CanDisplayMnemonics ? this.mnemonicList.GetMnemonicCount() : 0;
        }

        #endregion

        #region Selection

        public bool IsRungSelected()
        {
            return this.isRungSelected;
        }

        public void SetIsRungSelected(bool newValue)
        {
            this.isRungSelected = newValue;
        }

        public bool IsRungPartSelected()
        {
            return this.isRungPartSelected;
        }

        public void SetIsRungPartSelected(bool newValue, Point upperLeftPosition, Point lowerRightPosition)
        {
            this.isRungPartSelected = newValue;
            this.UpperLeft = upperLeftPosition;
            this.LowerRight = lowerRightPosition;
        }

        public bool IsRungCommented()
        {
            return this.isRungCommented;
        }

        public void SetIsRungCommented(bool newValue)
        {
            this.isRungCommented = newValue;
            this.IsModified = true;
        }

        /// <summary>
        /// The selected cells: the whole rung when it is selected, else the part selection.
        /// </summary>
        public Rectangle GetSelectedRungArea()
        {
            if (this.isRungSelected)
            {
                return new Rectangle(0, 0, this.rungSize.Width, this.rungSize.Height);
            }
            if (this.isRungPartSelected)
            {
                return Rectangle.FromLTRB(Math.Min(this.UpperLeft.X, this.LowerRight.X), Math.Min(this.UpperLeft.Y, this.LowerRight.Y),
                    Math.Max(this.UpperLeft.X, this.LowerRight.X) + 1, Math.Max(this.UpperLeft.Y, this.LowerRight.Y) + 1);
            }
            return Rectangle.Empty;
        }

        public IEnumerable<IRungElement> GetSelectedRungElements()
        {
            return this.GetSelectedRungElementsList();
        }

        public List<IRungElement> GetSelectedRungElementsList()
        {
            return this.GetSelectedRungElementsList(this.GetSelectedRungArea());
        }

        /// <summary>
        /// The elements whose start node lies inside the area.
        /// </summary>
        public List<IRungElement> GetSelectedRungElementsList(Rectangle selectedRungArea)
        {
            return this.rungElementList.Where(e => selectedRungArea.Contains(e.StartPosition)).ToList();
        }

        public void DeleteSelection(IStack undoStack)
        {
            List<IRungElement> selected = this.GetSelectedRungElementsList();
            foreach (IRungElement element in selected)
            {
                if (undoStack != null)
                {
                    undoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungElementDelete, this.RungIndex, element.StartPosition, element, element.GetCoilType(), this.GetLadderLines()));
                }
                this.rungElementList.Remove(element);
            }
            if (selected.Count > 0)
            {
                this.IsModified = true;
            }
        }

        public List<OperandStruct> GetSelectedOperands()
        {
            return this.GetSelectedRungElementsList().SelectMany(e => e.GetOperandList() ?? new List<OperandStruct>()).ToList();
        }

        #endregion

        #region Element search by position

        public IRungElement GetVerticalLineAt(Point location)
        {
            int index = this.FindVerticalLineStartingAt(location);
            return index < 0 ? null : this.rungElementList[index];
        }

        /// <summary>
        /// True when no vertical line starts on the ladder line or ends on it.
        /// </summary>
        public bool CheckNoVerticalLine(int line)
        {
            return !this.rungElementList.Any(e => IsVertical(e) && (e.StartPosition.Y == line || e.EndPosition.Y == line));
        }

        public int FindVerticalLineEndingAt(Point location)
        {
            return this.rungElementList.FindIndex(e => IsVertical(e) && e.EndPosition == location);
        }

        public int FindSomethingStartingAt(Point location)
        {
            return this.rungElementList.FindIndex(e => e.StartPosition == location);
        }

        public int FindNonVerticalLineStartingAt(Point location)
        {
            return this.rungElementList.FindIndex(e => !IsVertical(e) && e.StartPosition == location);
        }

        public int FindNonVerticalLineEndingAt(Point location)
        {
            return this.rungElementList.FindIndex(e => !IsVertical(e) && e.EndPosition == location);
        }

        public int FindVerticalLineStartingAt(Point location)
        {
            return this.rungElementList.FindIndex(e => IsVertical(e) && e.StartPosition == location);
        }

        /// <summary>
        /// The non-vertical element whose span passes the node without starting or ending there.
        /// </summary>
        public int FindHorizontalLinePassingThrough(Point location)
        {
            return this.rungElementList.FindIndex(e => !IsVertical(e) && e.StartPosition.Y == location.Y
                && e.StartPosition.X < location.X && location.X < e.EndPosition.X);
        }

        /// <summary>
        /// The element that starts where the rightmost member of the group ends.
        /// </summary>
        public int FindHorizontalLineOnRHS(IIndexList indexList)
        {
            int rightmost = -1;
            for (int i = 0; i < indexList.GetIndexCount(); i++)
            {
                int member = indexList.GetIndex(i);
                if (rightmost < 0 || this.rungElementList[member].EndPosition.X > this.rungElementList[rightmost].EndPosition.X)
                {
                    rightmost = member;
                }
            }
            if (rightmost < 0)
            {
                return -1;
            }
            return this.FindNonVerticalLineStartingAt(this.rungElementList[rightmost].EndPosition);
        }

        /// <summary>
        /// Follows the vertical lines that end at the position up to the top of the chain and
        /// returns the element that ends there (the upper branch the lower one joins), or -1.
        /// </summary>
        public int TraceVerticalLineUpFrom(Point position)
        {
            Point top = position;
            int line;
            while ((line = this.FindVerticalLineEndingAt(top)) >= 0)
            {
                top = this.rungElementList[line].StartPosition;
            }
            return this.FindNonVerticalLineEndingAt(top);
        }

        /// <summary>
        /// True when a member of the group (or, recursively, a member left of it) has another
        /// member ending at its start node.
        /// </summary>
        public bool HasMemberOnLeft(IIndexList indexList, int member, bool isRecursive = false)
        {
            Point start = this.rungElementList[member].StartPosition;
            for (int i = 0; i < indexList.GetIndexCount(); i++)
            {
                int other = indexList.GetIndex(i);
                if (other != member && this.rungElementList[other].EndPosition == start)
                {
                    return true;
                }
            }
            if (isRecursive)
            {
                for (int i = 0; i < indexList.GetIndexCount(); i++)
                {
                    int other = indexList.GetIndex(i);
                    if (other != member && this.rungElementList[other].EndPosition.X <= start.X && this.rungElementList[other].StartPosition.Y == start.Y)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void CopyAdjListEntryFromTo(int fromIndex, int toIndex)
        {
            this.rungElementList[toIndex].SetIndexList(this.rungElementList[fromIndex].GetIndexList().Clone());
        }

        /// <summary>
        /// Puts the members of the element's index list where indexToReplace stood in the index
        /// lists of the other elements.
        /// </summary>
        public void ReplaceIndexWithIndexList(IRungElement rungElement, int indexToReplace)
        {
            IIndexList replacement = rungElement.GetIndexList();
            foreach (IRungElement element in this.rungElementList)
            {
                IIndexList list = element.GetIndexList();
                if (element == rungElement || list == null || !list.HasMember(indexToReplace))
                {
                    continue;
                }
                IIndexList old = list.Clone();
                element.ClearIndexList();
                for (int i = 0; i < old.GetIndexCount(); i++)
                {
                    int index = old.GetIndex(i);
                    if (index != indexToReplace)
                    {
                        element.AddToIndexList(index);
                    }
                }
                for (int i = 0; replacement != null && i < replacement.GetIndexCount(); i++)
                {
                    element.AddToIndexList(replacement.GetIndex(i));
                }
            }
        }

        #endregion

        #region Structure editing

        /// <summary>
        /// Inserts a ladder line below the line of the position; elements below move down. Returns
        /// the rung's new number of ladder lines.
        /// </summary>
        public int AddLadderLine(Point currentStartPostion)
        {
            int newLine = currentStartPostion.Y + 1;
            foreach (IRungElement element in this.rungElementList)
            {
                if (element.StartPosition.Y >= newLine)
                {
                    element.StartPosition = new Point(element.StartPosition.X, element.StartPosition.Y + 1);
                }
                else if (IsVertical(element) && element.EndPosition.Y >= newLine)
                {
                    element.EndPosition = new Point(element.EndPosition.X, element.EndPosition.Y + 1);
                }
            }
            this.rungSize = new Size(this.rungSize.Width, this.rungSize.Height + 1);
            this.IsModified = true;
            return this.rungSize.Height;
        }

        /// <summary>
        /// Inserts a column at the column of the position; elements from there on, and those standing
        /// at the right power rail, move right, and a horizontal line fills each cell they leave where
        /// a line comes in from the left or a vertical line meets it. The caller sets the rung's new number of columns.
        /// </summary>
        public void AddLadderColumn(Point currentStartPostion)
        {
            List<Point> leftCells = new List<Point>();
            foreach (IRungElement element in this.rungElementList)
            {
                if (element.StartPosition.X >= currentStartPostion.X || (element.ShouldPlaceNextToRPR() && element.EndPosition.X >= this.rungSize.Width))
                {
                    leftCells.AddRange(Enumerable.Range(element.StartPosition.Y, Math.Max(0, element.EndPosition.Y - element.StartPosition.Y) + 1).Select(y => new Point(element.StartPosition.X, y)));
                    element.StartPosition = new Point(element.StartPosition.X + 1, element.StartPosition.Y);
                }
                else if (element.EndPosition.X > currentStartPostion.X)
                {
                    element.EndPosition = new Point(element.EndPosition.X + 1, element.EndPosition.Y);
                }
            }
            // A line joined at a cell (from the left or by a vertical line) that an element moved out of goes on through it.
            foreach (Point cell in leftCells.Distinct().Where(p => (p.X == 0 || this.FindNonVerticalLineEndingAt(p) >= 0
                || this.rungElementList.Any(e => IsVertical(e) && e.StartPosition.X == p.X && e.StartPosition.Y <= p.Y && p.Y <= e.EndPosition.Y)) && this.FindNonVerticalLineStartingAt(p) < 0).ToList())
            {
                this.AddRungElement(new HorizontalLine(cell));
            }
            this.IsModified = true;
        }

        /// <summary>
        /// Deletes the output element at the position unless it is the only element of the rung.
        /// </summary>
        public void DeleteCoil(Point currentStartPostion, IStack currentUndoStack)
        {
            int index = this.FindNonVerticalLineStartingAt(currentStartPostion);
            if (index < 0 || this.rungElementList.Count <= 1)
            {
                return;
            }
            if (currentUndoStack != null)
            {
                currentUndoStack.PushItem(new ActionDataItem(UndoRedoActionType.RungElementDelete, this.RungIndex, currentStartPostion, this.rungElementList[index], this.rungElementList[index].GetCoilType(), this.GetLadderLines()));
            }
            this.rungElementList.RemoveAt(index);
            this.IsModified = true;
        }

        /// <summary>
        /// Removes the ladder line of the position with its elements; lines below move up.
        /// </summary>
        public void DeleteLadderLine(Point currentStartPostion)
        {
            int line = currentStartPostion.Y;
            if (this.rungSize.Height <= 1)
            {
                return;
            }
            this.rungElementList.RemoveAll(e => e.StartPosition.Y == line && !IsVertical(e));
            foreach (IRungElement element in this.rungElementList)
            {
                if (element.StartPosition.Y > line)
                {
                    element.StartPosition = new Point(element.StartPosition.X, element.StartPosition.Y - 1);
                }
                else if (IsVertical(element) && element.EndPosition.Y >= line)
                {
                    element.EndPosition = new Point(element.EndPosition.X, element.EndPosition.Y - 1);
                }
            }
            this.rungElementList.RemoveAll(e => IsVertical(e) ? e.EndPosition.Y <= e.StartPosition.Y : false);
            this.rungSize = new Size(this.rungSize.Width, this.rungSize.Height - 1);
            this.IsModified = true;
        }

        /// <summary>
        /// Removes the column of the position with the elements starting in it; columns to the
        /// right move left. The caller sets the rung's new number of columns.
        /// </summary>
        public void DeteteLadderColumn(Point currentStartPostion)
        {
            int column = currentStartPostion.X;
            if (this.rungSize.Width <= 1)
            {
                return;
            }
            this.rungElementList.RemoveAll(e => e.StartPosition.X == column && !IsVertical(e));
            foreach (IRungElement element in this.rungElementList)
            {
                if (element.StartPosition.X > column)
                {
                    element.StartPosition = new Point(element.StartPosition.X - 1, element.StartPosition.Y);
                }
                else if (element.EndPosition.X > column)
                {
                    element.EndPosition = new Point(element.EndPosition.X - 1, element.EndPosition.Y);
                }
            }
            this.IsModified = true;
        }

        /// <summary>
        /// Widens the rung to the given number of columns; elements standing at the right power
        /// rail move with it.
        /// </summary>
        public void IncreaseLadderWidth(int columns, Point rprPosition)
        {
            if (columns <= this.rungSize.Width)
            {
                return;
            }
            int shift = columns - this.rungSize.Width;
            foreach (IRungElement element in this.rungElementList)
            {
                if (element.ShouldPlaceNextToRPR() && element.EndPosition.X >= rprPosition.X)
                {
                    element.StartPosition = new Point(element.StartPosition.X + shift, element.StartPosition.Y);
                }
            }
            this.rungSize = new Size(columns, this.rungSize.Height);
            this.IsModified = true;
        }

        /// <summary>
        /// Brings the rung to the new size; the power rails stand at its first and last node.
        /// </summary>
        public void AddPowerRails(Size newRungSize)
        {
            this.rungSize = new Size(Math.Max(1, newRungSize.Width), Math.Max(1, newRungSize.Height));
        }

        /// <summary>
        /// Drops the right power rail position: the rung shrinks to the columns its elements use.
        /// </summary>
        public void DeletePowerRails()
        {
            int used = this.rungElementList.Count == 0 ? 1 : this.rungElementList.Max(e => Math.Max(e.StartPosition.X, e.EndPosition.X));
            this.rungSize = new Size(Math.Max(1, used), this.rungSize.Height);
        }

        /// <summary>
        /// Copies the elements of the other rung that this rung does not yet hold at the same place.
        /// </summary>
        public void AddConnectingLines(IRung newRungElementList)
        {
            for (int i = 0; i < newRungElementList.GetRungElementCount(); i++)
            {
                IRungElement element = newRungElementList.GetRungElement(i);
                if (this.FindSomethingStartingAt(element.StartPosition) < 0 || IsVertical(element) && this.FindVerticalLineStartingAt(element.StartPosition) < 0)
                {
                    this.AddElement(element);
                }
            }
            this.SortRungElements();
        }

        /// <summary>
        /// Removes horizontal lines (elements without operands) that only join the node of one
        /// element to the start of the next on the same line; returns how many were removed.
        /// </summary>
        public int RemoveHorizontalLines()
        {
            int removed = this.rungElementList.RemoveAll(e => !IsVertical(e) && e.GetNoOfOperands() == 0
                && e.StartPosition.X >= this.rungSize.Width);
            if (removed > 0)
            {
                this.IsModified = true;
            }
            return removed;
        }

        /// <summary>
        /// Removes the one horizontal line beyond the minimum width and moves the cursor back
        /// into the rung.
        /// </summary>
        public bool RemoveHorizontalLine(int minimumRungWidth, ref Point current)
        {
            int index = this.rungElementList.FindLastIndex(e => !IsVertical(e) && e.GetNoOfOperands() == 0 && e.StartPosition.X >= minimumRungWidth);
            if (index < 0)
            {
                return false;
            }
            this.rungElementList.RemoveAt(index);
            if (current.X >= this.rungSize.Width)
            {
                current = new Point(Math.Max(0, this.rungSize.Width - 1), current.Y);
            }
            this.IsModified = true;
            return true;
        }

        /// <summary>
        /// Shrinks the rung to the columns its elements use, but not below minimumRungWidth.
        /// </summary>
        public void RemoveContinuationLines(int minimumRungWidth, ref Point current)
        {
            int used = this.rungElementList.Count == 0 ? 0 : this.rungElementList.Max(e => Math.Max(e.StartPosition.X, e.EndPosition.X));
            int width = Math.Max(minimumRungWidth, used);
            this.rungSize = new Size(Math.Max(1, width), this.rungSize.Height);
            if (current.X >= this.rungSize.Width)
            {
                current = new Point(this.rungSize.Width - 1, current.Y);
            }
        }

        /// <summary>
        /// Widens the rung to the given number of columns so the outputs stand at the right power
        /// rail.
        /// </summary>
        public void RungAddContinuationLines(Size newRungSize, int columns, ref Point current, LadderEditorOperations op)
        {
            int width = Math.Max(newRungSize.Width, columns);
            this.IncreaseLadderWidth(width, this.GetRightPowerRailPosition());
            if (current.X >= this.rungSize.Width)
            {
                current = new Point(this.rungSize.Width - 1, current.Y);
            }
        }

        /// <summary>
        /// Removes vertical lines that join nothing and shrinks the rung to the lines in use;
        /// returns whether anything changed.
        /// </summary>
        public bool CleanupRung()
        {
            int removed = this.rungElementList.RemoveAll(e => IsVertical(e)
                && this.FindSomethingStartingAt(e.StartPosition) == this.rungElementList.IndexOf(e)
                && this.FindNonVerticalLineEndingAt(e.StartPosition) < 0
                && this.FindNonVerticalLineEndingAt(e.EndPosition) < 0
                && this.rungElementList.FindIndex(o => !IsVertical(o) && o.StartPosition == e.EndPosition) < 0);
            int lines = this.rungElementList.Count == 0 ? 1 : this.rungElementList.Max(e => Math.Max(e.StartPosition.Y, e.EndPosition.Y)) + 1;
            bool changed = removed > 0 || lines != this.rungSize.Height;
            this.rungSize = new Size(this.rungSize.Width, lines);
            if (changed)
            {
                this.IsModified = true;
            }
            return changed;
        }

        /// <summary>
        /// Hands each element the right power rail settings of the options.
        /// </summary>
        public void SetRPRInfo()
        {
            this.isRPRFixed = WindLDROptionsData.LadderPreferences.IsRPRFixed;
            this.rprColumnNo = WindLDROptionsData.LadderPreferences.RPRColumnNo;
            bool canShowContinuousRung = WindLDROptionsData.LadderPreferences.CanShowContinuousRung;
            foreach (IRungElement element in this.rungElementList)
            {
                element.SetRPRInfo(this.isRPRFixed, this.rprColumnNo, canShowContinuousRung);
            }
        }

        /// <summary>
        /// Moves each element so its end node lies to the right of its start node by the element's
        /// width, and lets each element form itself again.
        /// </summary>
        public void RelocateElements()
        {
            foreach (IRungElement element in this.rungElementList)
            {
                element.ReformElement();
            }
            this.SortRungElements();
        }

        #endregion

        #region Rules

        /// <summary>
        /// True when the element is an output standing at the right power rail.
        /// </summary>
        public bool IsTimerOutputEquivalent(IRungElement elementToCheck)
        {
            return elementToCheck != null && elementToCheck.EndPosition.X >= this.rungSize.Width;
        }

        /// <summary>
        /// True when every output of the rung is reached from the left power rail: each output's
        /// line holds elements that join column 0 to the output's start. An output that is not
        /// gives an error in the message list.
        /// </summary>
        public bool IsConnected(string programName, int programID)
        {
            foreach (IRungElement output in this.rungElementList.Where(e => e.OutputMustBeConnected()))
            {
                if (!this.IsReachedFromLeft(output.StartPosition, new HashSet<Point>()))
                {
                    MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(new MessageHandler.Error()
                    {
                        ProgramName = programName, ProgramID = programID, RungIndex = this.RungIndex, RungElementID = output.ID,
                        ErrorPositionOnRung = output.StartPosition, SeverityType = CommonExceptions.Severity.Error,
                        ErrorMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("CONVERSION_ERROR_009", "The output is not connected to the left power rail.")
                    });
                    return false;
                }
            }
            return true;
        }

        private bool IsReachedFromLeft(Point node, HashSet<Point> visited)
        {
            if (node.X == 0)
            {
                return true;
            }
            if (!visited.Add(node))
            {
                return false;
            }
            foreach (IRungElement element in this.rungElementList)
            {
                if (!IsVertical(element) && element.EndPosition == node && this.IsReachedFromLeft(element.StartPosition, visited))
                {
                    return true;
                }
                if (IsVertical(element) && element.StartPosition.X == node.X
                    && (element.StartPosition == node && this.IsReachedFromLeft(element.EndPosition, visited)
                        || element.EndPosition == node && this.IsReachedFromLeft(element.StartPosition, visited)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a vertical line starts or ends at the input node of the element, so it may
        /// not be placed in parallel.
        /// </summary>
        public bool IsDisableParallel(string programName, int programID, IRungElement rungElement)
        {
            Point start = rungElement.StartPosition;
            return this.IsPlacementError(this.rungElementList.Any(e => IsVertical(e) && (e.StartPosition == start || e.EndPosition == start)), programName, programID, rungElement,
                "CONVERSION_ERROR_010", "The instruction {0} cannot be placed where a connecting line starts or ends at its input.");
        }

        /// <summary>
        /// True when a vertical line stands between the element's start and end columns on its
        /// line.
        /// </summary>
        public bool IsTimerPlacedBetweenVerticalLine(string programName, int programID, IRungElement rungElement)
        {
            return this.IsPlacementError(this.rungElementList.Any(e => IsVertical(e) && e.StartPosition.X > rungElement.StartPosition.X && e.StartPosition.X < rungElement.EndPosition.X
                && e.StartPosition.Y <= rungElement.StartPosition.Y && rungElement.StartPosition.Y <= e.EndPosition.Y), programName, programID, rungElement,
                "CONVERSION_ERROR_011", "A connecting line crosses the instruction {0}.");
        }

        /// <summary>
        /// An END-like element must stand alone on the first line of its rung.
        /// </summary>
        public bool IsEndEquivalentProper(string programName, int programID, IRungElement rungElement)
        {
            return !this.IsPlacementError(!(rungElement.StartPosition.Y == 0 && this.rungElementList.Count(e => !IsVertical(e) && (e == rungElement || e.GetNoOfOperands() > 0)) <= 1), programName, programID, rungElement,
                "CONVERSION_ERROR_012", "The instruction {0} must stand alone on the first line of its rung.");
        }

        /// <summary>
        /// An output must end at the right power rail and nothing may follow it on its line.
        /// </summary>
        public bool IsOutputEquivalentStrict(string programName, int programID, IRungElement rungElement)
        {
            return !this.IsPlacementError(this.rungElementList.Any(e => e != rungElement && !IsVertical(e) && e.StartPosition.Y == rungElement.StartPosition.Y
                && e.StartPosition.X >= rungElement.EndPosition.X && e.GetNoOfOperands() > 0), programName, programID, rungElement,
                "CONVERSION_ERROR_013", "No instruction may follow the instruction {0} on its line.");
        }

        /// <summary>
        /// A placement found wrong gives an error on the element in the message list, as
        /// IsConnected does.
        /// </summary>
        private bool IsPlacementError(bool isWrong, string programName, int programID, IRungElement rungElement, string key, string text)
        {
            if (isWrong)
            {
                MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(new MessageHandler.Error()
                {
                    ProgramName = programName, ProgramID = programID, RungIndex = this.RungIndex, RungElementID = rungElement.ID,
                    ErrorPositionOnRung = rungElement.StartPosition, SeverityType = CommonExceptions.Severity.Error,
                    ErrorMessage = string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key, text), rungElement.GetMnemonicSymbol())
                });
            }
            return isWrong;
        }

        /// <summary>
        /// Every element must be supported by the controller's system version.
        /// </summary>
        public bool CheckPlcSystemVersion(IPlc plc, ISymbolTable symbolTable, int systemVersion)
        {
            foreach (IRungElement element in this.rungElementList)
            {
                string errorMessage = string.Empty;
                if (!plc.IsPlcSystemVersionValid(element, symbolTable, systemVersion, ref errorMessage))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Search

        /// <summary>
        /// Looks for the text in the operands (by allocation number, tag name or comment, as the
        /// search flags say) after the given position; on success the position is the element's.
        /// </summary>
        public bool FindString(string stringToFind, Search searchParameters, ISymbolTable symbolTable, ref Point logicalPosition)
        {
            int pointToReplace = 0;
            return this.FindStringToReplace(stringToFind, searchParameters, symbolTable, ref logicalPosition, ref pointToReplace, false);
        }

        public bool FindInstruction(string instructionName, Search searchParameters, ref Point logicalPosition)
        {
            foreach (IRungElement element in this.OrderedFrom(logicalPosition, searchParameters))
            {
                string name = element.GetInstructionName();
                if (!string.IsNullOrEmpty(name) && string.Equals(name, instructionName, StringComparison.OrdinalIgnoreCase))
                {
                    logicalPosition = element.StartPosition;
                    return true;
                }
            }
            return false;
        }

        public bool FindStringToReplace(string stringToFind, Search searchParameter, ISymbolTable symbolTable, ref Point logicalPosition, ref int pointToReplace,
            bool searchForInvert)
        {
            foreach (IRungElement element in this.OrderedFrom(logicalPosition, searchParameter))
            {
                List<OperandStruct> operands = element.GetOperandList();
                if (operands == null)
                {
                    continue;
                }
                for (int i = 0; i < operands.Count; i++)
                {
                    string allocationNumber = operands[i].AllocationNumber;
                    if (string.IsNullOrEmpty(allocationNumber))
                    {
                        continue;
                    }
                    bool found = (searchParameter & Search.AllocationNumber) != 0 && string.Equals(allocationNumber, stringToFind, StringComparison.OrdinalIgnoreCase);
                    if (!found && symbolTable != null && (searchParameter & Search.TagName) != 0)
                    {
                        found = string.Equals(symbolTable.GetTagName(allocationNumber), stringToFind, StringComparison.OrdinalIgnoreCase);
                    }
                    if (!found && symbolTable != null && (searchParameter & Search.Comment) != 0)
                    {
                        string comment = symbolTable.GetCommentUsingAllocationNumber(allocationNumber);
                        found = !string.IsNullOrEmpty(comment) && comment.IndexOf(stringToFind, StringComparison.OrdinalIgnoreCase) >= 0;
                    }
                    if (found)
                    {
                        logicalPosition = element.StartPosition;
                        pointToReplace = i;
                        return true;
                    }
                }
            }
            if ((searchParameter & Search.RungComment) != 0 && !string.IsNullOrEmpty(this.RungComment)
                && this.RungComment.IndexOf(stringToFind, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                logicalPosition = new Point(0, 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The elements from the position on in the search direction, the one at the position
        /// included (all of them from the top): Program's searches start each further rung at
        /// its first cell, and step past an element found to go on.
        /// </summary>
        private IEnumerable<IRungElement> OrderedFrom(Point position, Search searchParameters)
        {
            List<IRungElement> ordered = this.rungElementList.OrderBy(e => e.StartPosition.Y).ThenBy(e => e.StartPosition.X).ToList();
            if ((searchParameters & Search.Backward) != 0)
            {
                ordered.Reverse();
                return ordered.Where(e => e.StartPosition.Y < position.Y || e.StartPosition.Y == position.Y && e.StartPosition.X <= position.X);
            }
            if ((searchParameters & Search.FromTop) != 0)
            {
                return ordered;
            }
            return ordered.Where(e => e.StartPosition.Y > position.Y || e.StartPosition.Y == position.Y && e.StartPosition.X >= position.X);
        }

        #endregion

        #region Bookmarks

        public void CreateBookmark(uint bookmarkIndex, Point xyPosition)
        {
            this.DeleteBookmark(xyPosition);
            Bookmark bookmark = new Bookmark(xyPosition);
            bookmark.BookmarkIndex = bookmarkIndex;
            this.rungElementList.Add(bookmark);
        }

        public void DeleteBookmark(uint bookmarkIndex)
        {
            this.rungElementList.RemoveAll(e => e is Bookmark && ((Bookmark)e).BookmarkIndex == bookmarkIndex);
        }

        public void DeleteBookmark(Point xyPosition)
        {
            this.rungElementList.RemoveAll(e => e is Bookmark && e.StartPosition == xyPosition);
        }

        public void DeleteAllBookmarks()
        {
            this.rungElementList.RemoveAll(e => e is Bookmark);
        }

        public IRungElement FindBookmark(uint bookmarkIndex)
        {
            return this.rungElementList.FirstOrDefault(e => e is Bookmark && ((Bookmark)e).BookmarkIndex == bookmarkIndex);
        }

        public IRungElement FindBookmark(Point xyPosition)
        {
            return this.rungElementList.FirstOrDefault(e => e is Bookmark && e.StartPosition == xyPosition);
        }

        public int GetBookmarkCount()
        {
            return this.rungElementList.Count(e => e is Bookmark);
        }

        #endregion

        #region Copy & Paste

        /// <summary>
        /// Copies of the selected elements, moved so the selection starts at cell (0,0).
        /// </summary>
        public List<IRungElement> CopySelection()
        {
            Rectangle area = this.GetSelectedRungArea();
            List<IRungElement> copies = new List<IRungElement>();
            foreach (IRungElement element in this.GetSelectedRungElementsList(area))
            {
                IRungElement copy = CopyElement(element);
                copy.StartPosition = new Point(copy.StartPosition.X - area.X, copy.StartPosition.Y - area.Y);
                copies.Add(copy);
            }
            return copies;
        }

        public List<IRungElement> RetriveSelectedRungElements()
        {
            return this.GetSelectedRungElementsList();
        }

        public IRung CreateDeepCopy()
        {
            Rung copy = (Rung)this.MemberwiseClone();
            copy.rungElementList = this.rungElementList.Select(CopyElement).ToList();
            copy.mnemonicList = new MnemonicList();
            for (int i = 0; i < this.mnemonicList.GetMnemonicCount(); i++)
            {
                copy.mnemonicList.AddMnemonic(this.mnemonicList.GetMnemonic(i));
            }
            return copy;
        }

        private static IRungElement CopyElement(IRungElement element)
        {
            RungElement rungElement = element as RungElement;
            return rungElement != null ? rungElement.DeepClone(true) : element;
        }

        #endregion
    }
}
