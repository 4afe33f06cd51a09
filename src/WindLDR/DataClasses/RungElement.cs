using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DataClasses
{
    /// <summary>
    ///     <c>RungElement</c> is the base class for all the elements in a <b>Rung</b>.
    /// </summary>
    [Serializable]
    [Guid("3D1EF8C2-75FE-4AE6-9647-863AB8E291E3")]
    public class RungElement : IRungElement, IDisposable
    {
        #region Member variables

        private bool disposedValue;

        /// <summary>
        /// Stores '16' bit integer ,'32' bit integer or 'word' or 'DByte' or
        /// Don't care type of operand
        /// </summary>
        protected EnumDataTypes dataType;

        /// <summary>
        /// Bit flags: LSD = 1, LSU = 2, RSD = 4, RSU = 8. The Set methods OR bits in, so flags
        /// accumulate. Only SetLSRSIndicator and ClearLSRSIndicator remove them; for example SetLSU
        /// then SetRSD gives 6.
        /// </summary>
        private int LSRSIndicator;

        /// <summary>
        /// Stays -1 until an address is calculated.
        /// </summary>
        private int mnemonicAddress = -1;

        /// <summary>
        /// Stores how many times this instruction needs to be repeated.
        /// For eg. MKOR takes 4 repeats means it will read 4 TMP values and OR it.
        /// </summary>
        private int repeatCount;

        private bool counterPush;

        /// <summary>
        /// No of lines the comment can span
        /// </summary>
        protected int rungCommentLineCount;

        /// <summary>
        /// No of lines the mnemonic display can span.
        /// If 0, single line
        /// </summary>
        protected int rungMnemonicLineCount;

        /// <summary>
        /// Coordinate of top left corner of element
        /// </summary>
        protected Point startPosition;

        /// <summary>
        /// Coordinate of next empty location on the rung available for other elements to be placed.
        /// </summary>
        protected Point endPosition;

        /// <summary>
        /// This contains the indexing information of the operands.
        /// <see cref="IIndexList"/>
        /// </summary>
        private IIndexList indexList;

        /// <summary>
        /// This contains the value of the operands (most recently fetched from PLC)
        /// UINT4 to support 32bit devices.
        /// </summary>
        protected uint[] currentOperandValues;

        protected int nextContinuationNumber;

        protected int previousContinuationNumber;

        /// <summary>
        /// This attribute helps in the behaviour of RPR instruction. When this flag is set in RPR then the column number will be fixed to the user given and cannot be edited only attribute (Not operand pane attributes)
        /// </summary>
        protected bool isRPRFixed;

        protected bool canShowContinuousRung;

        /// <summary>
        /// Stores the type of coil, 'ld', 'rc', 'zrst' etc.
        /// </summary>
        protected int coilType;

        /// <summary>
        /// Stores the symbol for that particular coil type
        /// </summary>
        protected string mnemonicSymbol;

        /// <summary>
        /// Stores the name of symbol for that particular coil type
        /// </summary>
        protected string symbolName;

        /// <summary>
        /// Used as a flag, to check whether the operand is a source or destination
        /// </summary>
        protected int macroReadWrite;

        /// <summary>
        /// Used as a flag  to check whether the opearnd is a starting operand or incremental operand
        /// </summary>
        protected int macroStartingType;

        /// <summary>
        /// Stores the configuration of the operands by the user.
        /// <see cref="IRungElementConfiguration"/>
        /// </summary>
        protected IRungElementConfiguration rungElementConfiguration;

        /// <summary>
        /// The help id for this instruction
        /// </summary>
        protected int helpID;

        /// <summary>
        /// info to know whether rung is printed by DC XML Printer or not
        /// </summary>
        private bool isPrinted;

        /// <summary>
        /// Member to hold cross reference info of Rung Element
        /// </summary>
        [NonSerialized]
        protected ICrossReferenceInformation crossReferenceInfo;

        /// <summary>
        /// This is a special Internal relay in M area. Will be used for special instructions like RTC, Receive-acknowledge etc.
        /// </summary>
        protected string specialInternalRelayM8003 = "M8003";

        /// <summary>
        /// Flag to specify whether simulation is supported by this element
        /// </summary>
        private bool simulationSupported = true;

        /// <summary>
        /// Specifies the row number of RPR instruction. The value is set when dc ladder is saved after edit
        /// or when row number changes (down below one of the element for example, after inserting a row of
        /// rungs in the same file). Used in Simulate symbol in RPR.
        /// </summary>
        protected int RPRColumnNumber = 6;

        /// <summary>
        /// Unique identifier for the instruction
        /// </summary>
        [NonSerialized]
        private uint identifier;

        /// <summary>
        /// specifies whether an element is modified (saved) or not. Used for Undo
        /// </summary>
        private bool isModified = true;

        /// <summary>
        /// The operands of this instruction
        /// </summary>
        protected List<OperandStruct> operandList = new List<OperandStruct>();

        /// <summary>
        /// Extra information stored on a per instruction basis
        /// </summary>
        protected List<string> communicationData = new List<string>();

        #endregion Member variables

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RungElement()
        {
            // A new element occupies one cell. End X is exclusive and names the next free column,
            // so it is start X + 1.
            startPosition.X = 0;
            startPosition.Y = 0;
            endPosition.X = 1;
            endPosition.Y = 0;

            this.dataType = EnumDataTypes.NoDataType;
            counterPush = false;

            coilType = 0;
            mnemonicSymbol = String.Empty;
            symbolName = String.Empty;
            indexList = new IndexList();
            operandList = new List<OperandStruct>();
            this.macroReadWrite = 0;
            this.macroStartingType = 0;
            this.repeatCount = 1;
            crossReferenceInfo = new CrossReferenceInformation();
            // Every element built through this constructor draws a new ID. ID is NonSerialized, so
            // a deserialized element reads 0.
            this.identifier = GlobalIDGenerator.NextID;
        }

        /// <summary>
        /// Constructor used to get our new <c>RungElement</c> instance stores a copy of
        /// <paramref name="newStartPosition"/> parameter and assigns endPoint.X to be
        /// start point.X  + 1 and endPoint.Y to be start point.Y.
        /// </summary>
        public RungElement(Point newStartPosition)
            : this()
        {
            this.startPosition = newStartPosition;
            this.endPosition = new Point(newStartPosition.X + 1, newStartPosition.Y);
        }

        /// <summary>
        /// Constructor used to create <c>RungElement</c> instance. stores a copy of
        /// <paramref name="newStartPosition"/> and assigns endPoint.X to be
        /// start point.X  + 1 and endPoint.Y to be start point.Y.
        /// The <paramref name="firstOperand"/> will also be added.
        /// </summary>
        public RungElement(Point newStartPosition, OperandStruct firstOperand)
            : this(newStartPosition)
        {
            this.operandList.Add(firstOperand);
        }

        /// <summary>
        /// Constructor used to get our new <c>RungElement</c> instance stores a copy of
        /// <paramref name="newStartPosition"/> parameter and assigns endPoint.X to be
        /// start point.X  + 1 and endPoint.Y to be start point.Y.
        /// The <paramref name="firstOperand"/> and <paramref name="secondOperand"/> will also be
        /// added.
        /// </summary>
        public RungElement(Point newStartPosition, OperandStruct firstOperand, OperandStruct secondOperand)
            : this(newStartPosition, firstOperand)
        {
            this.operandList.Add(secondOperand);
        }

        /// <summary>
        /// Constructor used to return instance of the <c>RungElement</c> from
        /// the <paramref name="rungElement"/> specified with in the parameter.
        /// </summary>
        /// <param name="rungElement">an instance of <c>RungElements</c></param>
        public RungElement(IRungElement rungElement)
        {
            // set starting points for all input locations (eg rst downcoil)
            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                // The base SetStartPosition ignores the index, and every input takes the source's
                // position 0. Because end is still (0,0) at this point, the width it preserves is
                // zero, so end is overwritten on the next line. Keep that order.
                this.SetStartPosition(i, new Point(rungElement.GetStartPosition(0).X, rungElement.GetStartPosition(0).Y));
            }
            this.endPosition = new Point(rungElement.EndPosition.X, rungElement.EndPosition.Y);

            this.dataType = rungElement.DataType;
            counterPush = false;
            this.rungCommentLineCount = rungElement.RungCommentLineCount;
            this.RungMnemonicLineCount = rungElement.RungMnemonicLineCount;

            coilType = rungElement.GetCoilType();
            mnemonicSymbol = String.Empty;
            symbolName = String.Empty;
            indexList = new IndexList();
            // Index entries are copied into a new list, so the two elements do not share one.
            for (int i = 0; i < rungElement.GetIndexList().GetIndexCount(); i++)
            {
                indexList.AddIndex(rungElement.GetIndexList().GetIndex(i));
            }
            operandList = new List<OperandStruct>();
            for (int i = 0; i < rungElement.GetNoOfOperands(); i++)
            {
                // The operand objects themselves are shared with the source. OperandStruct is a
                // reference type, as the property assignment on the foreach variable in
                // SetOperandList shows.
                operandList.Add(rungElement.GetOperand(i));
            }
            this.repeatCount = 1;
            crossReferenceInfo = new CrossReferenceInformation();
        }

        #endregion Constructors

        #region IDisposable Members
        /// <summary>
        /// After disposal the operand list, index list, cross-reference info and communication data
        /// are all null. SetOperand and RemoveOperand return quietly, but members that read
        /// operandList directly will throw.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.indexList != null)
                    {
                        this.indexList.ClearIndexList();
                        this.indexList = null;
                    }

                    if (this.operandList != null)
                    {
                        this.operandList.Clear();
                        this.operandList = null;
                    }

                    if (this.crossReferenceInfo != null)
                    {
                        this.crossReferenceInfo.Clear();
                        this.crossReferenceInfo = null;
                    }

                    if (communicationData != null)
                    {
                        communicationData.Clear();
                        communicationData = null;
                    }
                }
            }

            // The flag is set even when disposing is false, so a later Dispose(true) skips the
            // cleanup.
            disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IRungElement Members

        int IRungElement.GetLSRSIndicator()
        {
            return this.LSRSIndicator;
        }

        void IRungElement.SetLSRSIndicator(int lsrsIndicator)
        {
            this.LSRSIndicator = lsrsIndicator;
        }

        void IRungElement.SetLSUIndicator()
        {
            this.LSRSIndicator = (LSRSIndicator | 2);
        }

        bool IRungElement.GetLSUIndicator()
        {
            return ((LSRSIndicator & 2) >= 1);
        }

        void IRungElement.SetLSDIndicator()
        {
            this.LSRSIndicator = (LSRSIndicator | 1);
        }

        bool IRungElement.GetLSDIndicator()
        {
            return ((LSRSIndicator & 1) >= 1);
        }

        void IRungElement.SetRSUIndicator()
        {
            this.LSRSIndicator = (LSRSIndicator | 8);
        }

        bool IRungElement.GetRSUIndicator()
        {
            return ((LSRSIndicator & 8) >= 1);
        }

        void IRungElement.SetRSDIndicator()
        {
            this.LSRSIndicator = (LSRSIndicator | 4);
        }

        bool IRungElement.GetRSDIndicator()
        {
            return ((LSRSIndicator & 4) >= 1);
        }

        public virtual int GetRepeatCount(int operandIndex)
        {
            return repeatCount;
        }

        public void SetRepeatCount(int repeatCount)
        {
            this.repeatCount = repeatCount;
        }

        public int GetRepeatCount()
        {
            return this.repeatCount;
        }

        public virtual void SetOutputFlag(bool outputFlag)
        {
        }

        public virtual string DisplaySearchResult(ISymbolTable symbolTable)
        {
            return string.Empty;
        }

        int IRungElement.ClearLSRSIndicator()
        {
            this.LSRSIndicator = 0;
            // Always returns 0 after clearing every flag.
            return 0;
        }

        /// <summary>
        /// Gets or Sets the Mnemonic starting address. This address is calculated before generating an offline or online xml.
        /// This is the linear address assigned to this instruction. 0 based.
        /// </summary>
        public int MnemonicAddress
        {
            get
            {
                return this.mnemonicAddress;
            }

            set
            {
                this.mnemonicAddress = value;
            }
        }

        /// <summary>
        /// DataType of instruction. This will be bool, word, int, Dbyte/dint/float or don't care
        /// </summary>
        public virtual EnumDataTypes DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        /// <summary>
        /// The upper left corner of a rung element
        /// <see cref="Point"/>
        /// </summary>
        public Point StartPosition
        {
            get
            {
                return this.startPosition;
            }
            set
            {
                // Moving the start keeps the element's size. Start (2,3) with end (5,3), moved to
                // (7,1), gives end (10,1).
                int dx = endPosition.X - startPosition.X; // This is width
                int dy = endPosition.Y - startPosition.Y; //This is height of the instruction

                this.startPosition = value;
                this.endPosition = new Point(startPosition.X + dx, startPosition.Y + dy);
            }
        }

        /// <summary>
        /// The lower right corner of a rung element
        /// Note : endPosition points away from the rung element as it **marks the next free position on the rung after this rung element**
        /// <see cref="Point"/>
        /// </summary>
        public Point EndPosition
        {
            get
            {
                return this.endPosition;
            }
            set
            {
                this.endPosition = value;
            }
        }

        /// <summary>
        /// Next Continuation Number is the Mnemonic address of the last element on the line since there
        /// can only be one of such element per line attached to the right bus bar.
        /// -1 if there is no other element after in the line
        /// </summary>
        public int NextContinuationNo
        {
            get
            {
                return this.nextContinuationNumber;
            }
            set
            {
                this.nextContinuationNumber = value;
            }
        }

        /// <summary>
        /// Previous Continuation Number is the Mnemonic address of the first element on the line since there
        /// can only be one of such element per line attached to the left bus bar
        /// -1 if there is no other element before in the line
        /// </summary>
        public int PrevContinuationNo
        {
            get
            {
                return this.previousContinuationNumber;
            }
            set
            {
                this.previousContinuationNumber = value;
            }
        }

        /// <summary>
        /// Gets the current value of the element
        /// </summary>
        /// <param name="operandIndex">super constant singlerow instruction - index passed ->operand for which current value is desired
        /// constant multirow instruction - index pasesd ignored
        /// single row instruction (all) - index passed ignored
        /// multi-v11x instructions(djnz,fors(enabled)), index passed ->operand for which current value is required
        /// 	output, index passed ->operand for which current value is required
        /// output-v11x (pls-v11x , pwm-v11x), index passed ignored (value returned same as v10.x)
        /// </param>
        /// <returns></returns>
        public uint GetCurrentValue(int operandIndex)
        {
            if (operandIndex < 0)
            {
                new Exception(String.Format("GetCurrentValue error, index:{0}, size:{1} ", operandIndex, currentOperandValues.Length));
            }
            // The array is sized from the operand count at first use. Operands added later are not
            // reflected until an index past the end grows it.
            if (currentOperandValues == null)
            {
                currentOperandValues = new uint[this.operandList.Count];
            }
            // Reading or writing past the end grows the array to index + 1, keeps existing values
            // and fills new slots with 0. Length 2 followed by GetCurrentValue(4) gives length 5
            // and returns 0.
            if (operandIndex >= currentOperandValues.Length)
            {
                // Resize the array so that the index fits
                this.ResizeArrayCurrentValue(operandIndex + 1);
            }
            return currentOperandValues[operandIndex];
        }

        /// <summary>
        /// Sets the current value of the element
        /// </summary>
        /// <param name="operandIndex">super constant singlerow instruction - index passed ->operand for which current value is to be set
        /// constant multirow instruction - index pasesd ignored
        /// single row instruction (all) - index passed ignored
        /// multi-v11x instructions(djnz,fors(enabled)), index passed ->operand for which current value is to be set
        /// 	output, index passed ->operand for which current value is to be set
        /// output-v11x (pls-v11x , pwm-v11x), index passed ignored (value returned same as v10.x)
        /// </param>
        public void SetCurrentValue(int operandIndex, uint value)
        {
            if (operandIndex < 0)
            {
                new Exception(String.Format("SetCurrentValue error, index:{0}, size:{1} ", operandIndex, currentOperandValues.Length));
            }
            if (currentOperandValues == null)
            {
                currentOperandValues = new uint[this.operandList.Count];
            }
            if (operandIndex >= currentOperandValues.Length)
            {
                // Resize the array so that the index fits
                this.ResizeArrayCurrentValue(operandIndex + 1);
            }
            currentOperandValues[operandIndex] = value;
        }

        /// <summary>
        /// Resizes the array currentOperandValues
        /// </summary>
        /// <param name="newSize"></param>
        private void ResizeArrayCurrentValue(int newSize)
        {
            // Copies the smaller of the old and new lengths. Both callers only ever grow the
            // array.
            uint[] tmpArray = new uint[newSize];
            int min = 0;
            if (newSize >= currentOperandValues.Length)
                min = currentOperandValues.Length;
            else
                min = newSize;
            Array.Copy(this.currentOperandValues, tmpArray, min);
            this.currentOperandValues = tmpArray;
        }

        /// <summary>
        /// This function returns the size of the CurrentValue
        /// </summary>
        /// <returns></returns>
        public int GetCurrentValueLength()
        {
            if (currentOperandValues == null)
            {
                return 0;
            }
            return currentOperandValues.Length;
        }

        /// <summary>
        /// Flag must be set when 4th operand is push
        /// </summary>
        public bool CounterPush
        {
            get { return this.counterPush; }
            set { this.counterPush = value; }
        }

        /// <summary>
        /// The Property to read and set the type of macro read write
        /// </summary>
        public int MacroReadWrite
        {
            get
            {
                return this.macroReadWrite;
            }

            set
            {
                this.macroReadWrite = value;
            }
        }

        /// <summary>
        /// The Property to read and set the type of macro starting types
        /// </summary>
        public int MacroStartingType
        {
            get
            {
                return this.macroStartingType;
            }

            set
            {
                this.macroStartingType = value;
            }
        }

        public int RungCommentLineCount
        {
            get { return this.rungCommentLineCount; }
            set { this.rungCommentLineCount = value; }
        }

        public int RungMnemonicLineCount
        {
            get { return this.rungMnemonicLineCount; }
            set { this.rungMnemonicLineCount = value; }
        }

        public bool SimulationSupported
        {
            get { return this.simulationSupported; }
            set { this.simulationSupported = value; }
        }

        /// <summary>
        /// Helpdidd for this instruction
        /// </summary>
        public virtual int HelpID
        {
            get
            {
                return this.helpID;
            }
        }

        /// <summary>
        /// Indicates if this instruction is modified or not - used for Undo/Redo function
        /// </summary>
        public bool IsModified
        {
            get
            {
                return this.isModified;
            }
            set
            {
                this.isModified = value;
            }
        }

        public bool IsPrinted
        {
            get
            {
                return isPrinted;
            }
            set
            {
                isPrinted = value;
            }
        }

        /// <summary>
        /// Unique identifier for the instruction
        /// </summary>
        public uint ID
        {
            get
            {
                return this.identifier;
            }
            internal set
            {
                this.identifier = value;
            }
        }

        /// <summary>
        /// Returns the repeat count of the instruction
        /// </summary>
        public int RepeatCount
        {
            get
            {
                return this.repeatCount;
            }
        }

        /// <summary>
        /// User specified values pertaining to this rung element
        /// </summary>
        public IRungElementConfiguration RungElementConfiguration
        {
            get
            {
                return this.rungElementConfiguration;
            }
            set
            {
                this.rungElementConfiguration = value;
            }
        }

        #endregion IRungElement Members

        #region Class Members

        /// <summary>
        /// Used in various overloads.
        /// </summary>
        /// <param name="indexList"></param>
        void IRungElement.SetIndexList(IIndexList indexList)
        {
            this.indexList = indexList;
        }

        /// <summary>
        /// Used in various overloads.
        /// </summary>
        IIndexList IRungElement.GetIndexList()
        {
            return this.indexList;
        }

        /// <summary>
        /// Used in various overloads.
        /// </summary>
        void IRungElement.ClearIndexList()
        {
            if (this.indexList != null)
            {
                this.indexList.ClearIndexList();
            }
        }

        /// <summary>
        /// Gets start position of repeat instructions.Also we need to check whether the row has few
        /// empty element due to the length of instruction
        /// </summary>
        /// <param name="operandNumber"></param>
        /// <returns></returns>
        public virtual Point GetStartPosition(int operandNumber)
        {
            return this.startPosition;
        }

        /// <summary>
        /// Sets start position of instruction. The coordinates are relative to the current window.
        /// </summary>
        /// <param name="operandNumber"></param>
        /// <param name="newPosition"></param>
        public virtual void SetStartPosition(int operandNumber, Point newPosition)
        {
            // Same size-preserving move as the StartPosition setter. operandNumber is ignored in
            // this base class.
            int dx = endPosition.X - startPosition.X; //This is width of the instruction
            int dy = endPosition.Y - startPosition.Y; //This is height of the instruction

            startPosition = newPosition;
            endPosition = new Point(startPosition.X + dx, startPosition.Y + dy);
        }

        /// <summary>
        /// Gets end position of the element such that it marks the next free location on the rung after this instruction
        /// This function must be called while placing/editing an instruction on the rung. While loading xml/while compiling online this need not be
        /// function called etc
        /// </summary>
        /// <param name="operandNumber"></param>
        /// <returns></returns>
        public Point GetEndPosition(int operandNumber)
        {
            return this.endPosition;
        }

        /// <summary>
        /// Sets end position of the instruction.
        /// </summary>
        /// <param name="newValue">new value for endsposition</param>
        public void SetEndPosition(Point newValue)
        {
            this.endPosition = newValue;
        }

        /// <summary>
        /// Returns the number of positions for the operand - just a parameter. Doesnt depend no of operands or instruction width/height
        /// </summary>
        /// <returns></returns>
        public virtual int GetNoOfInputPositions()
        {
            // Returns 1 in this class whatever the operand count or size. Subclasses with several
            // inputs override it.
            return 1;
        }

        /// <summary>
        /// This is the actual number of operands for the instruction. Number of operands doesnt have to be equal to instruction width depending on the instruction
        /// For eg, iLD will have 48 operands and width of 1
        /// Also, equality will not hold because of multirow instructions
        /// </summary>
        /// <returns></returns>
        public virtual int GetNoOfOperands()
        {
            return this.operandList.Count;
        }

        /// <summary>
        /// Gets the entire list of operands for this instruction
        /// </summary>
        /// <returns></returns>
        public List<OperandStruct> GetOperandList()
        {
            return this.operandList;
        }

        /// <summary>
        /// Sets the entire list of operands for this instruction
        /// </summary>
        public void SetOperandList(List<OperandStruct> operandStructList)
        {
            // Renumbers every operand's Index to its position, then adopts the caller's list
            // itself rather than a copy.
            int index = 0;
            foreach (OperandStruct os in operandStructList)
            {
                os.Index = index;
                index++;
            }
            this.operandList = operandStructList;
        }

        /// <summary>
        /// Properly retrieve operand for the given index.
        /// </summary>
        /// <param name="operandNumber">Defines the index of the operand for which the value needs to be retrieved</param>
        /// <returns></returns>
        public virtual OperandStruct GetOperand(int operandNumber)
        {
            // An in-range index returns the stored object, so changes made through it reach this
            // element. An out-of-range index returns a new empty operand carrying the requested
            // Index, which is not stored.
            OperandStruct Operand = new OperandStruct();
            try
            {
                if ((operandNumber < this.operandList.Count) && (this.operandList.Count > 0))
                {
                    Operand = this.operandList[operandNumber];
                }
                Operand.Index = operandNumber;
                return Operand;
            }
            catch
            {
                return Operand;
            }
        }

        /// <summary>
        /// Properly retrieve operand for the given index.
        /// </summary>
        /// <param name="operandNumber">Defines the index of the operand for which the value needs to be retrieved</param>
        /// <returns></returns>
        public virtual OperandSetting GetOperandSetting(int operandNumber)
        {
            OperandSetting Operand = new OperandSetting(EnumOperandFieldType.Direct, false, operandNumber.ToString(), EnumOperandSettingDataType.Custom);
            try
            {
                if ((operandNumber < this.operandList.Count) && (this.operandList.Count > 0))
                {
                    Operand = (OperandSetting)this.operandList[operandNumber];
                }
                Operand.OperandDataType = ((OperandSetting)this.operandList[operandNumber]).OperandDataType;
                Operand.Index = operandNumber;
                return Operand;
            }
            catch
            {
                return Operand;
            }
        }

        public virtual EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            //This function is a virtual function for the below reason when the need arises to handle changing FieldType according to Plc Details
            return EnumOperandFieldType.Direct;
        }

        /// <summary>
        /// To retrieve the OperandFieldDataType of OperandSetting Class
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public virtual EnumDataTypes GetOperandFieldDataType(int operandIndex)
        {
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Properly sets the operand to the position value specified by <paramref name="operandNumber"/>.
        /// </summary>
        /// <param name="operandNumber">Defines the position where you need to place the operand</param>
        /// <param name="value">Operand to be placed in the specified position</param>
        public void SetOperand(int operandNumber, OperandStruct value)
        {
            if (this.operandList == null)
            {
                return;
            }
            // An index at or past the end appends at the end rather than at that index, and Index
            // is set to where the operand landed: with 2 operands, SetOperand(5, x) stores x at 2
            // with Index 2.
            if ((this.operandList.Count <= 0) || (operandNumber >= this.operandList.Count))
            {
                this.operandList.Add(value);
                value.Index = this.operandList.IndexOf(value);
            }
            else
            {
                value.Index = operandNumber;
                this.operandList[operandNumber] = value;
            }
        }

        public void SetOperandSetting(int operandNumber, OperandSetting value)
        {
            if (this.operandList == null)
            {
                return;
            }
            if ((this.operandList.Count <= 0) || (operandNumber >= this.operandList.Count))
            {
                this.operandList.Add(value);
                value.Index = this.operandList.IndexOf(value);
            }
            else
            {
                value.Index = operandNumber;
                this.operandList[operandNumber] = value;
            }
        }

        /// <summary>
        /// Removes the operand at given index. If index doesnt exist or is out of bounds, nothing happens
        /// </summary>
        /// <param name="index"></param>
        public void RemoveOperand(int index)
        {
            if ((this.operandList != null) && (index < this.operandList.Count))
            {
                this.operandList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Checks whether a particular operand requires 16 bits display or not
        /// required in cases like TOD, IMOV
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public bool GetRepeatFlag(int operandIndex)
        {
            // An index past the end reads as false.
            if (operandIndex < this.operandList.Count)
            {
                return this.operandList[operandIndex].RepeatFlag;
            }
            return false;
        }

        /// <summary>
        /// To get Cursor-Type of Selected instruction
        /// </summary>
        /// <returns></returns>
        public int GetCursorType()
        {
            // Returns -1 when the configuration has no instruction for this coil type.
            // GetInstructionName passes this value straight on.
            InstructionListInstruction instruction = ConfigurationManager.Instance.GetInstruction(coilType);

            if (instruction == null)
            {
                return -1;
            }

            return instruction.CursorId;
        }

        /// <summary>
        /// Gets the prompt for a given operand
        /// </summary>
        /// <param name="operandIndex">Index of the operand for which tooltip is required </param>
        /// <returns></returns>
        public virtual string GetOperandPrompt(int operandIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Sets the RepeatFlag attribute on repeat operands. This is initially assigned in dc_ConfigInstruction.xml.
        /// Override in subclasses if necessary.
        /// <seealso cref="OperandStruct"/>
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="newValue"></param>
        public void SetRepeatFlag(int operandIndex, bool newValue)
        {
            if (operandIndex < this.operandList.Count)
            {
                this.operandList[operandIndex].RepeatFlag = newValue;
            }
        }

        /// <summary>
        /// Called on an rung element to get its size
        /// </summary>
        /// <returns></returns>
        public virtual Size GetRungElementSize()
        {
            int w;
            int h;
            w = endPosition.X - startPosition.X;

            // A single-row element has equal start and end Y, so height is never reported below 1.
            // Width is not clamped.
            if (endPosition.Y - startPosition.Y > 0)
            {
                h = endPosition.Y - startPosition.Y + 1;
            }
            else
            {
                h = 1;
            }
            return new Size(w, h);
        }

        /// <summary>
        /// Only used in MKOR
        /// </summary>
        /// <param name="addIndex"></param>
        public void AddToIndexList(int addIndex)
        {
            if (this.indexList != null)
            {
                this.indexList.AddIndex(addIndex);
            }
        }

        /// <summary>
        /// This function builds this instruction and appends it to the IMnemonicList provided.
        /// </summary>
        /// <param name="mnemonicList">List to append to</param>
        /// <param name="LODInstruction">The output LOD instruction to be used by this element</param>
        /// <returns>Returns true if the entire instruction was replaced by the LODInstruction</returns>
        public virtual bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            return false;
        }

        /// <summary>
        /// This function builds this instruction(symbols) and appends it to the IMnemonicList provided.
        /// </summary>
        /// <param name="mnemonicList">List to append to</param>
        /// <param name="LODInstruction">The output LOD instruction to be used by this element</param>
        /// <returns>Returns true if the entire instruction was replaced by the LODInstruction</returns>
        public virtual bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration)
        {
            return false;
        }

        /// <summary>
        /// Returns the type of the instruction. From Instruction.xml
        /// </summary>
        /// <returns></returns>
        public virtual int GetCoilType()
        {
            return this.coilType;
        }

        /// <summary>
        /// Sets the type of the instruction. Override in subclasses if necessary.
        /// </summary>
        public virtual void SetCoilType(int coilType)
        {
            this.coilType = coilType;
        }

        /// <summary>
        /// Returns the mnemonic symbol of the instruction. From Instruction.xml
        /// </summary>
        /// <returns></returns>
        public virtual string GetMnemonicSymbol()
        {
            return this.mnemonicSymbol;
        }

        /// <summary>
        /// Returns the mnemonic symbol name of the instruction. From Instruction.xml
        /// </summary>
        /// <returns></returns>
        public virtual string GetSymbolName()
        {
            InstructionListInstruction instruction = ConfigurationManager.Instance.GetInstruction(coilType);
            this.symbolName = instruction.SymbolName;
            return this.symbolName;
        }

        /// <summary>
        /// Returns the instruction name of the instruction. From Instruction.xml
        /// </summary>
        /// <returns></returns>
        public virtual string GetInstructionName()
        {
            IConfigurationManager configurationManager = ConfigurationManager.Instance;
            string instructionName = String.Empty;
            ArrayList instructionAttributes = configurationManager.GetInstructionName(this.GetCursorType());
            if (instructionAttributes.Count > 0)
            {
                instructionName = instructionAttributes[0].ToString();
            }
            return instructionName;
        }

        /// <summary>
        /// Gets the symbol name, mnemonic symbol and help id for the instruction from the configuration manager.
        /// </summary>
        public void RetrieveMnemonicSymbolNameInfo()
        {
            // Any exception is swallowed, and the fields stay unchanged when no instruction is
            // found.
            try
            {
                InstructionListInstruction instruction = ConfigurationManager.Instance.GetInstruction(coilType);
                if (instruction != null)
                {
                    switch (coilType)
                    {
                        // Macro instructions
                        case 1016:
                        case 1017:
                        case 1018:
                        case 1035:
                        case 1036:
                        case 1037:
                            // Macro coil types get null, not empty, symbol and symbol name, and
                            // help ID 0. GetSymbolName still fills symbolName from the
                            // configuration when it is called.
                            this.mnemonicSymbol = null;
                            this.symbolName = null;
                            this.helpID = 0;
                            break;

                        default:
                            this.symbolName = instruction.SymbolName;
                            this.mnemonicSymbol = instruction.MnemonicSymbol;
                            this.helpID = instruction.HelpID;
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the symbol associated to a device type.
        /// </summary>
        /// <returns></returns>
        public string GetDataTypeSymbol()
        {
            switch (DataType)
            {
                case EnumDataTypes.Word:
                    return "(W)";

                case EnumDataTypes.Integer:
                    return "(I)";

                case EnumDataTypes.Double:
                    return "(D)";

                case EnumDataTypes.Long:
                    return "(L)";

                case EnumDataTypes.Float:
                    return "(F)";

                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// virtual function to find if an instruction has a repeat flag set. Set true in class if required.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public virtual bool HasRepeatFlag(int operandIndex)
        {
            return false;
        }

        /// <summary>
        /// Called after changing the instruction in edit dialog.
        /// </summary>
        /// <remarks>Currently called after the edit dialog is run and and Ok is pressed. </remarks>
        /// <returns></returns>
        public virtual bool ReformElement()
        {
            int originalEndPositionX = endPosition.X;
            int originalEndPositionY = endPosition.Y;

            // Width is forced to at least 1. End Y is start Y + height - 1, so unlike end X it
            // names the last occupied row. Start (3,0) with end (3,0) becomes end (4,0) and
            // returns true.
            endPosition.X = startPosition.X + Math.Max(GetRungElementSize().Width, 1);
            endPosition.Y = startPosition.Y + GetRungElementSize().Height - 1;

            return ((originalEndPositionX != endPosition.X) || (originalEndPositionY != endPosition.Y));
        }

        /// <summary>
        /// When using some Instructions, the output needs to be connected. Eg. MC, MCE, EnD
        ///
        /// 0---------[ MC N0100  --- , 0000 , 0000
        ///               |
        ///               R0010
        /// !!!0---------[ N0100  END ---
        /// 0-------| ED  ---------[ LIM        0000 , 0000 , 0000
        /// !!!0--------| ED
        /// !!!0---------[  DI     --- , 0000 , 0000
        ///       NP          NOT MC
        /// 0---------[  EI     --- , 0000 , 0000
        ///       NP
        /// </summary>
        /// <returns></returns>
        public virtual bool OutputMustBeConnected()
        {
            return true;
        }

        /// <summary>
        /// Used by Le and Lx to determine the NextNoConnectionType Rung's NextAntiFunctional Status
        /// </summary>
        /// <returns></returns>
        public virtual bool IsLODEquivalent()
        {
            return false;
        }

        /// <summary>
        /// Used by CoilElement, CoilElement, CToA, CToAoctal, YlCoil, SettableCoil(s)
        /// </summary>
        /// <returns></returns>
        public virtual bool IsStandAloneCoil()
        {
            return false;
        }

        /// <summary>
        /// Used by all Compare instructions to determine the PreviousNoConnectionType Rung's PreviousAntiFunctional Status
        /// </summary>
        /// <returns></returns>
        public virtual bool IsLODNot()
        {
            return false;
        }

        /// <summary>
        /// Used to determine the instructions that can be ANDed
        /// </summary>
        /// <returns></returns>
        public virtual bool IsANDable()
        {
            return true;
        }

        /// <summary>
        /// Used by all Special Contacts which do not need Load Previous InputRow Instruction to be prefixed
        /// </summary>
        /// <returns></returns>
        public virtual bool MustNotFollowLOD()
        {
            return false;
        }

        public virtual bool IsOutputEquivalent()
        {
            return false;
        }

        public virtual bool IsTimerEquivalent()
        {
            return false;
        }

        /// <summary>
        /// Used to to determine which instruction should be placed next to the RPR instruction.
        /// These instructions should come immediately after the RPR instruction
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldPlaceNextToRPR()
        {
            // True when either check is true. Both are false in this class, so only subclasses
            // that override one of them are placed next to RPR.
            if ((IsOutputEquivalent() == false) && (IsStandAloneCoil() == false))
            {
                // Not an Output Equivalent Instruction or Stand Alone coil
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// This function passed the extra rung info to the respective instructions.
        /// </summary>
        /// <param name="isRPRFixed"></param>
        /// <param name="RPRColumnNumber"></param>
        /// <param name="canShowContinuousRung"></param>
        public void SetRPRInfo(bool isRPRFixed, int RPRColumnNumber, bool canShowContinuousRung)
        {
            this.isRPRFixed = isRPRFixed;
            this.RPRColumnNumber = RPRColumnNumber;
            this.canShowContinuousRung = canShowContinuousRung;
        }

        /// <summary>
        /// Returns the monitor type as per the setting made.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public virtual byte GetMonitorType(int operandIndex, string allocationNumber)
        {
            // Checks stop at the first match. Constants and empty operands use 0, word and float
            // types 6, signed decimal 3, and everything else goes to the overridable
            // GetRawMonitorType.
            if (allocationNumber.Length == 0)
            {
                return 0; // default is bool BOTH on and off
            }

            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.DECIMALCONSTANT)
            {
                return 0; // bool (both on and off) if its a constant. No other can be used
            }
            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.BINARYCONSTANT)
            {
                return 0; // bool (both on and off) if its a constant. No other can be used
            }

            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.UNSIGNEDBINARY || GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.HEXADECIMALCONSTANT
            || GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.FLOATING || GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.FLOATINGCONSTANT)
            {
                return 6; // unsigned DEC default for all word operands
            }
            if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.SignedDecimal)
            {
                return 3;
            }

            //For double-words, this which will allow changing the default (DEC) to UDEC
            return (byte)this.GetRawMonitorType(operandIndex, allocationNumber);
        }

        public virtual int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            return 1;
        }

        /// <summary>
        /// An instruction may need to store information such as the range of operands
        /// Such attributes are stored in the vairable communicationData.
        /// The index and contents are defined on a per instruction basis. Please see
        /// the specific instruction overload of this function on how the particular data is used and set
        /// Examples for use of this function are GET, SEND instructions
        /// </summary>
        /// <param name="index">
        /// casted to necessary types by the instruction.
        /// </param>
        /// <returns>The communication data</returns>
        public string GetCommunicationData(int index)
        {
            // An index at or past the count returns an empty string rather than throwing.
            if ((communicationData != null) && (communicationData.Count > 0)
                && communicationData.Count > index)
            {
                return communicationData[index];
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the communication data as a list
        /// </summary>
        /// <returns></returns>
        public string[] GetCommunicationData()
        {
            // Returns a copy, so changes to the array do not reach this element.
            return communicationData.ToArray();
        }

        /// <summary>
        /// Returns the number of items in the communication data contrainer
        /// </summary>
        /// <returns></returns>
        public int GetCommunicationDataItemsInContainer()
        {
            if (communicationData != null)
            {
                return communicationData.Count;
            }
            return 0;
        }

        /// <summary>
        /// Clears the communication data
        /// </summary>
        public void DestroyCommunicationDataContents()
        {
            communicationData.Clear();
        }

        /// <summary>
        /// See comment for <see cref="GetCommunicationData(int) "/>
        /// </summary>
        /// <param name="index">
        /// casted to necessary types by the instruction.
        /// </param>
        /// <param name="newValue"></param>
        public virtual void SetCommunicationData(int index, String newValue)
        {
            // An index at or past the count appends at the end rather than at that index: with
            // count 1, SetCommunicationData(3, v) stores v at 1.
            if (index < communicationData.Count)
            {
                communicationData[index] = newValue;
            }
            else
            {
                communicationData.Add(newValue);
            }
        }

        /// <summary>
        /// Sets the length of the communication data
        /// </summary>
        /// <param name="length"></param>
        public void SetCommunicationDataSize(int length)
        {
            // Discards all existing entries. length only sets the capacity, so the count is 0
            // afterwards.
            this.communicationData = new List<string>(length);
        }

        /// <summary>
        /// Compiling -appendMnemonic help
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="LODInstruction"></param>
        /// <param name="symbolTable"></param>
        /// <param name="restoration"></param>
        /// <returns></returns>
        public virtual bool AppendMnemonicEx(IMnemonicList mnemonicList, string LODInstruction, ISymbolTable symbolTable, int restoration)
        {
            // The base version ignores symbolTable and restoration and calls the two-argument
            // AppendMnemonic.
            return this.AppendMnemonic(mnemonicList, LODInstruction);
        }

        /// <summary>
        /// FInding dataType of each rung-operands for repeat op including case where dc and dt defined
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public virtual EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // NoDataTypeSelected is reported as UnSignedBinary, so callers of this base version
            // never see "no type".
            if (this.dataType == EnumDataTypes.NoDataType)
                return EnumDataTypes.UnSignedBinary;
            else
                return this.dataType;
        }

        public virtual EnumDataTypes GetDataTypeOfEachOperand(int operandIndex, string[] communicationData)
        {
            if (this.dataType == EnumDataTypes.NoDataType)
            {
                return EnumDataTypes.UnSignedBinary;
            }
            else
            {
                return this.dataType;
            }
        }

        /// <summary>
        /// Gets the operand index to be shown in the cross reference.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        protected virtual int GetOperandIndexForCrossRef(int operandIndex)
        {
            return operandIndex;
        }

        public virtual int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            return 1;
        }

        public virtual int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable, string[] communicationData)
        {
            return 1;
        }

        /// <summary>
        ///  inline function to process a single operand of an instruction
        /// </summary>
        /// <param name="operandNumber"></param>
        /// <param name="occupiedOperands"></param>
        /// <param name="repeats"></param>
        /// <param name="dataType"></param>
        /// <param name="operand"></param>
        /// <param name="symbolTable"></param>
        protected void ProcessOperand(int operandNumber, int occupiedOperands, int repeats, EnumDataTypes dataType,
            string operand, ISymbolTable symbolTable)
        {
            // Adds one cross-reference entry for every device address this operand reaches. It
            // first works out how many addresses one repeat spans, then walks them in order,
            // stepping the address after each one. Addresses carry on across repeats and never
            // restart. Example: a DWORDBinary operand on a word device with occupiedOperands 1 and
            // 3 repeats covers 6 consecutive addresses, two per repeat.
            TagValidator tagValidator = TagValidator.Instance;

            // A negative operandNumber skips the operand lookup, so the symbol-tag and
            // empty-allocation exits below do not apply. AddData later maps a negative index
            // through GetOperandIndexForCrossRef.
            OperandStruct eOperand = (operandNumber < 0 ? null : operandList[operandNumber]);

            if (eOperand != null)
            {
                // Symbol-tag operands, and direct operands with no allocation number, produce no
                // entries at all.
                if ((eOperand.EnumOperandFieldType == EnumOperandFieldType.SymbolTag)
                    || (eOperand.EnumOperandFieldType == EnumOperandFieldType.Direct
                        && eOperand.AllocationNumber == String.Empty))
                    return;
            }

            // The converted form is the text that gets parsed, stepped and recorded in every
            // entry.
            operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);

            MonitorOperand monitorOperand = new MonitorOperand(operand);
            // Any operand whose trimmed text starts with "U" is treated as unit memory, whatever
            // type MonitorOperand detected.
            if (operand.Trim().StartsWith("U"))
            {
                monitorOperand.OperandType = EnumOperandTypes.UNIT_MEMORY;
            }

            ITagValidator tagValidat = TagValidator.Instance;

            int _32_Bit_Occupied_operands = occupiedOperands;
            // This check runs after the conversion above. A zero count or zero repeats adds
            // nothing.
            if ((occupiedOperands == 0) || (repeats == 0))
            {
                return;
            }
            if (monitorOperand.OperandType == EnumOperandTypes.DECIMALCONSTANT)
            {
                return;
            }

            bool isBitDevice = GlobalFunctions.IsBitDevice(operand);

            // Converts the occupied count into the number of addresses to walk. Bit devices hold
            // one bit per address, so 16-bit types multiply by 16 and 32-bit types by 32. A 32-bit
            // type on a word device takes 2 words. For DontCare on a word device the count is
            // taken as bits and rounded up to whole words: 20 becomes 1 with remainder 4, so 2.
            switch (dataType)
            {
                case EnumDataTypes.UnSignedBinary:
                    {
                        // An instruction with no data type gets UnSignedBinary from GetDataTypeOfEachOperand;
                        // its bit operand is one device.
                        if (isBitDevice && this.dataType != EnumDataTypes.NoDataType)
                        {
                            _32_Bit_Occupied_operands *= 16;
                        }
                        break;
                    }
                case EnumDataTypes.SignedBinary:
                    {
                        if (isBitDevice)
                            _32_Bit_Occupied_operands = _32_Bit_Occupied_operands *
                                                        16;
                        break;
                    }
                case EnumDataTypes.DWORDBinary:
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.LWORDBinary:
                case EnumDataTypes.Float:
                    {
                        if (isBitDevice)
                        {
                            _32_Bit_Occupied_operands *= 32;
                        }
                        else
                        {
                            _32_Bit_Occupied_operands *= 2;
                        }
                    }
                    break;

                case EnumDataTypes.DontCare:
                    {
                        if (!isBitDevice)
                        {
                            _32_Bit_Occupied_operands = occupiedOperands / 16;
                            if (occupiedOperands % 16 != 0)
                            {
                                _32_Bit_Occupied_operands++;
                            }
                        }
                    }
                    break;
            }

            // The first address is recorded without validation. Each later stepped address must
            // pass ValidateAllocationNumber. The first failure ends the whole walk, including any
            // repeats not yet reached.
            bool isFirst = true;

            EnumOperandTypes operandType;
            String currentMonitorOperandValue = string.Empty;
            int nVal = 1;

            for (int i = 0; i < repeats; i++)
            {
                for (int j = 0; j < _32_Bit_Occupied_operands; j++)
                {
                    operandType =
                        monitorOperand.GetOperandTypeDetail(monitorOperand.OperandType, monitorOperand.AllocationNumber,
                            GlobalFunctions.PLCType);

                    if (!isFirst)
                    {
                        if (tagValidat.ValidateAllocationNumber(operandType, monitorOperand.OperandType, monitorOperand.AllocationNumber) == false)
                            return;
                    }

                    // An entry is added only when stepping actually changed the address. When a
                    // step leaves the text unchanged, no duplicate entry is made, and nVal grows
                    // so that the next attempt steps by 2, then 3, and so on from the same
                    // address. nVal returns to 1 once the text changes.
                    if (currentMonitorOperandValue != monitorOperand.OperandString)
                    {
                        // The offset j is passed only when one operand occupies more than one
                        // unit. The repeat index i is passed only when there is more than one
                        // repeat; otherwise -1 tells AddData that no repeat number applies.
                        if (repeats == 1)
                        {
                            if (occupiedOperands > 1)
                            {
                                this.AddData(operandNumber, j, -1, monitorOperand.OperandString, symbolTable);
                            }
                            else
                            {
                                this.AddData(operandNumber, 0, -1, monitorOperand.OperandString, symbolTable);
                            }
                        }
                        else
                        {
                            if (occupiedOperands > 1)
                            {
                                this.AddData(operandNumber, j, i, monitorOperand.OperandString, symbolTable);
                            }
                            else
                            {
                                this.AddData(operandNumber, 0, i, monitorOperand.OperandString, symbolTable);
                            }
                        }
                    }

                    isFirst = false;
                    // Real constants, and operands whose allocation number value is not above -1,
                    // are never stepped. Every further pass therefore sees the same text and adds
                    // nothing.
                    if (monitorOperand.OperandType != EnumOperandTypes.RealConstant && GlobalFunctions.GetAllocationNumberValue(monitorOperand.OperandString) > -1)
                    {
                        // Index-modifier operands step through MonitorOperand itself and leave
                        // currentMonitorOperandValue as it was.
                        if (monitorOperand.OperandType == EnumOperandTypes.INDEX_MODIFIER_CHARACTER)
                        {
                            monitorOperand.IncrementOperand(1);
                        }
                        else
                        {
                            currentMonitorOperandValue = monitorOperand.OperandString;
                            monitorOperand.OperandString = tagValidator.GetNewAllocNumberForIncrementDecrement(monitorOperand.OperandString, nVal);
                            if (currentMonitorOperandValue == monitorOperand.OperandString)
                                nVal++;
                            else
                                nVal = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one cross-reference row. repeatCount here is the 0-based repeat index, or -1 when
        /// the operand is not repeated. offsetbase is the unit offset inside a multi-unit operand.
        /// </summary>
        private void AddData(int operandNumber, int offsetbase, int repeatCount, string operand,
            ISymbolTable symbolTable)
        {
            ICrossReferenceData crossReferenceData = new CrossReferenceData();

            // An empty prompt is shown as "-" and the offset is dropped. Otherwise "+offset" is
            // appended, but only when the offset is not zero: prompt P with offset 3 gives "P+3".
            StringBuilder sb = new StringBuilder(this.GetOperandPrompt(operandNumber));
            if (sb.Length == 0)
            {
                sb.Append("-");
            }
            else if (offsetbase != 0)
            {
                sb.Append("+");
                sb.Append(offsetbase.ToString());
            }

            crossReferenceData.OperandPrompt = sb.ToString();

            bool bDataTypeNone = false;

            // PID set process variable group instructions
            if ((this.GetCoilType().Equals(1359)
            || this.GetCoilType().Equals(1360)) && operandNumber > 4)
            {
                // For these coil types the data-type column is blanked only for symbol-tag
                // operands.
                bDataTypeNone = (this.GetOperandFieldType(operandNumber) == EnumOperandFieldType.SymbolTag);
                crossReferenceData.RepeatCount = repeatCount < 0 ? "1" : Convert.ToString(repeatCount + 1);
            }
            // Data transfer instruction
            else if (this.GetCoilType().Equals(1368))
            {
                bDataTypeNone = false;
                crossReferenceData.RepeatCount = repeatCount < 0 ? "-" : Convert.ToString(repeatCount + 1);
            }
            // Group data transfer instruction
            else if (this.GetCoilType().Equals(1370))
            {
                bDataTypeNone = false;
                crossReferenceData.RepeatCount = repeatCount < 0 ? "-" : Convert.ToString(repeatCount + 1);
            }
            else
            {
                // The base GetDataTypeOfEachOperand never returns NoDataTypeSelected, so this is
                // true only when a subclass override returns it.
                bDataTypeNone = (this.GetDataTypeOfEachOperand(operandNumber) == EnumDataTypes.NoDataType);
                crossReferenceData.RepeatCount = repeatCount < 0 ? "-" : Convert.ToString(repeatCount + 1);
            }
            if (bDataTypeNone)
            {
                crossReferenceData.DataType = "-";
            }
            else
            {
                if ((this.GetCoilType().Equals(1359)
                    || this.GetCoilType().Equals(1360)) && operandNumber > 4)
                {
                    crossReferenceData.DataType = this.GetOperandFieldDataType(operandNumber).ToString();
                }
                else if (this.GetCoilType().Equals(1368) && (operandNumber == 1 || operandNumber == 2))
                {
                    // Operands 1 and 2 take their type from communication data slot 0. "0" means
                    // UnSignedBinary; any other value means SignedBinary.
                    crossReferenceData.DataType = this.GetCommunicationData(0) == "0" ? EnumDataTypes.UnSignedBinary.ToString() : EnumDataTypes.SignedBinary.ToString();
                }
                else if (this.GetCoilType().Equals(1370) && operandNumber == 1)
                {
                    // Operand 1 takes its type from communication data slot 4. "0" means
                    // UnSignedBinary; any other value means DWORDBinary.
                    crossReferenceData.DataType = this.GetCommunicationData(4) == "0" ? EnumDataTypes.UnSignedBinary.ToString() : EnumDataTypes.DWORDBinary.ToString();
                }
                else
                {
                    crossReferenceData.DataType = this.GetDataTypeOfEachOperand(operandNumber).ToString();
                }
            }
            crossReferenceData.Symbol = this.GetMnemonicSymbol();
            crossReferenceData.Commented = "-";
            // Real constants are recorded with an empty symbol name.
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.RealConstant)
            {
                crossReferenceData.SymbolName = string.Empty;
            }
            else
            {
                crossReferenceData.SymbolName = operand;
            }

            string strComment;
            // When no symbol matches the address, the tag name falls back to the address itself
            // and the comment stays empty.
            crossReferenceData.TagName = this.FindTagNameAndComment(operand, symbolTable, out strComment);
            crossReferenceData.Comment = strComment;

            // Only negative indices are remapped, through the overridable
            // GetOperandIndexForCrossRef. Normal indices are stored as they are.
            if (operandNumber < 0)
            {
                operandNumber = GetOperandIndexForCrossRef(operandNumber);
            }
            crossReferenceData.OperandIndex = operandNumber;
            crossReferenceInfo.Add(crossReferenceData);
        }

        /// <summary>
        /// Rebuilds this element's cross-reference entries from scratch on every call and returns
        /// the same shared list object each time.
        /// </summary>
        public virtual ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            // crossReferenceInfo is marked NonSerialized, so it is null after deserialization
            // until rebuilt here.
            if (crossReferenceInfo == null)
            {
                crossReferenceInfo = new CrossReferenceInformation();
            }

            // Entries from the previous run must be cleared first, because AddData only appends.
            crossReferenceInfo.Clear();

            if (GetNoOfOperands() < 1)
                return crossReferenceInfo;

            string allocationNumber = string.Empty;
            // i is advanced before any filtering, so it stays equal to the operand's position in
            // operandList, symbol-tag operands included.
            int i = -1;
            foreach (OperandStruct opStruct in this.operandList)
            {
                i++;
                if (opStruct.EnumOperandFieldType != EnumOperandFieldType.SymbolTag)
                {
                    if (String.IsNullOrEmpty(opStruct.AllocationNumber))
                    {
                        ISymbol symbol = symbolTable.Find(opStruct.AllocationNumber,
                                                          EnumOperandFieldType.Direct,
                                                          false);
                        if (symbol != null)
                        {
                            allocationNumber = symbol.GetAllocationNumber();
                            if ((allocationNumber == null) || (allocationNumber == string.Empty))
                                allocationNumber = symbol.GetTagName(false);
                        }
                    }
                    else
                    {
                        allocationNumber = opStruct.AllocationNumber;
                    }

                    // Repeat operands use GetRepeatCount(i), which subclasses may vary per
                    // operand. All other operands are walked exactly once.
                    if (!opStruct.RepeatFlag)
                    {
                        ProcessOperand(i, GetNumberOfOcupiedOperands(i, symbolTable), 1,
                                       GetDataTypeOfEachOperand(i), allocationNumber, symbolTable);
                    }
                    else
                    {
                        int repeatCount = GetRepeatCount(i);
                        ProcessOperand(i, GetNumberOfOcupiedOperands(i, symbolTable), repeatCount,
                                       GetDataTypeOfEachOperand(i), allocationNumber, symbolTable);
                    }
                }
            }

            return crossReferenceInfo;
        }

        private string FindTagNameAndComment(string allocationNumber, ISymbolTable symbolTable, out string strComment)
        {
            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);
            strComment = string.Empty;
            if (symbol != null)
            {
                strComment = symbol.GetComment();
                return symbol.GetTagName(false);
            }
            return allocationNumber;
        }

        public virtual bool CanEditWithoutEditDialog(int operandIndex)
        {
            return true;
        }

        /// <summary>
        /// DeepClone of an instruction
        /// </summary>
        /// <returns></returns>
        public RungElement DeepClone()
        {
            return this.DeepClone(false);
        }

        /// <summary>
        /// DeepClone of an instruction
        /// </summary>
        /// <param name="retainIdentifier">if true, the clone keeps the identifier of this instruction</param>
        /// <returns></returns>
        public RungElement DeepClone(bool retainIdentifier)
        {
            // Create a new instruction object
            IRungElement element = Rung.NewRungElementFromCoilType(this.GetCoilType(), this.startPosition, new SymbolTable(1));

            // The clone shares this reference after MemberwiseClone. Creating it here keeps both
            // from holding null.
            if (this.crossReferenceInfo == null)
            {
                this.crossReferenceInfo = new CrossReferenceInformation();
            }

            // The fresh ID must be read before element is reassigned, or it is lost.
            uint newInstrID = element.ID;

            // Shallow copy this instruction
            element = (IRungElement)this.MemberwiseClone();

            // A new list is needed, because the shallow copy still points at this element's
            // operand list. SetOperand on an empty list appends, so the loop below rebuilds the
            // operands at the same indexes.
            element.SetOperandList(new List<OperandStruct>());

            for (int i = 0; i < operandList.Count; i++)
            {
                // OperandSetting is tested first so the copy keeps its operand data type. A plain
                // OperandStruct copy would drop it.
                if (operandList[i] is OperandSetting)
                {
                    OperandSetting operand = new OperandSetting(operandList[i].EnumOperandFieldType, operandList[i].RepeatFlag, operandList[i].AllocationNumber, ((OperandSetting)operandList[i]).OperandDataType);
                    element.SetOperand(i, operand);
                }
                else
                {
                    OperandStruct operand = new OperandStruct(operandList[i].EnumOperandFieldType, operandList[i].RepeatFlag, operandList[i].AllocationNumber);
                    element.SetOperand(i, operand);
                }
            }

            //Creating a deep copy of the indexlist
            element.SetIndexList(this.indexList.Clone());

            // Update additional info set form dc_configinstruction above
            element.SetRPRInfo(this.isRPRFixed, this.RPRColumnNumber, this.canShowContinuousRung);

            //For Communication data
            element.SetCommunicationDataSize(this.communicationData.Count);
            // SetCommunicationDataSize has just replaced the shared list with an empty one. Each
            // SetCommunicationData call therefore appends, keeping the original order.
            for (int i = 0; i < this.communicationData.Count; i++)
            {
                element.SetCommunicationData(i, this.communicationData[i]);
            }

            //Setting rungconfiguration
            if (element.RungElementConfiguration != null)
            {
                element.RungElementConfiguration = element.RungElementConfiguration.DeepClone();
            }

            // Cross reference info need not be cloned since it is rebuilt during cross reference.

            RungElement element1 = element as RungElement;
            // Keeping the ID makes the clone indistinguishable by ID from this element. Otherwise
            // it gets the newly generated one.
            if (retainIdentifier)
            {
                element1.ID = this.ID;
            }
            else
            {
                element1.ID = newInstrID;
            }

            return element1;
        }

        /// <summary>
        /// Checks whether this element contains the operand under the given point
        /// </summary>
        /// <param name="givenPoint"></param>
        /// <returns></returns>
        public OperandStruct GetSelectedOperand(Point givenPoint)
        {
            int operandCount = 0;

            int xMax = startPosition.X + GetRungElementSize().Width;

            int yMax = startPosition.Y + GetRungElementSize().Height;

            // Operands fill the element's cells row by row: the operand index is (y - startY) *
            // width + (x - startX). With width 3, the cell one right and one down from the start
            // is operand 4. Cells past the last operand return null.
            for (int i = startPosition.Y; i < yMax; i++)
            {
                for (int j = startPosition.X; j < xMax; j++)
                {
                    if (operandCount > (operandList.Count - 1))
                        return null;

                    if (givenPoint.X == j && givenPoint.Y == i)
                        return operandList[operandCount];

                    operandCount++;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same cell walk, but a hit returns the whole operand list instead of one
        /// operand.
        /// </summary>
        public List<OperandStruct> GetSelectedOperandForSingleColumnMultiOperandInstruction(Point givenPoint)
        {
            int operandCount = 0;
            int xMax = startPosition.X + GetRungElementSize().Width;
            int yMax = startPosition.Y + GetRungElementSize().Height;
            for (int i = startPosition.Y; i < yMax; i++)
            {
                for (int j = startPosition.X; j < xMax; j++)
                {
                    if (operandCount > (operandList.Count - 1))
                        return null;

                    if (givenPoint.X == j && givenPoint.Y == i)
                        return operandList;

                    operandCount++;
                }
            }
            return null;
        }

        /// <summary>
        /// Determines if a particular operand is editable. The operand index begins at 1.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public virtual bool IsOperandEditable(int operandIndex)
        {
            return true;
        }

        /// <summary>
        /// This function increments or decrements all the operands of the current rung element with the given value.
        /// </summary>
        /// <param name="incrementValue"></param>
        /// <param name="symbolTable"></param>
        /// <param name="validateInstruction"></param>
        /// <param name="ladder"></param>
        public void IncrementDecrementOperands(int incrementValue, ISymbolTable symbolTable, bool validateInstruction, ILadder ladder)
        {
            // Does nothing without a symbol table. Otherwise every operand goes through the
            // per-operand overload, which may skip some.
            if (symbolTable == null) return;
            int operandCount = GetNoOfOperands();
            for (int i = 0; i < operandCount; i++)
            {
                IncrementDecrementOperands(i, incrementValue, symbolTable, validateInstruction, ladder);
            }
        }

        /// <summary>
        /// This function increments or decrements the operand of the given index with the supplied increment or decrement value.
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="incrementValue"></param>
        /// <param name="symbolTable"></param>
        /// <param name="validateInstruction"></param>
        /// <param name="ladder"></param>
        public virtual void IncrementDecrementOperands(int operandIndex, int incrementValue, ISymbolTable symbolTable, bool validateInstruction, ILadder ladder)
        {
            IConfigurationManager cfgMgrInstance = ConfigurationManager.Instance;
            int cursorID = GlobalFunctions.GetCursorIDFromCoilType(this.coilType);
            // Check for 'OperandList index count' limitation for the instructions
            int tagIndex = GlobalFunctions.GetTagIndexFromOperandIndex(cursorID, operandIndex, operandList.Count);
            if (symbolTable == null || !cfgMgrInstance.ValidateCoil(GlobalFunctions.CurrentPLC, this.coilType)
                || !IsOperandEditable(operandIndex) || tagIndex == -1)
                return;

            IRungElement element = this;
            OperandStruct op = GetOperand(operandIndex);

            switch (cursorID)
            {
                case 1251:
                case 1252:
                    // For these cursor IDs, a literal first operand moves operand 1's validation
                    // to the next tag slot.
                    if (tagIndex == 1 && this.operandList[0].EnumOperandFieldType == EnumOperandFieldType.Literal)
                        tagIndex++;
                    break;

                // Handling for Float-Exponentiation instruction
                case 1193:
                    {
                        if ((GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) ||
                            GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                            GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                            && operandList[0].AllocationNumber.Equals("XOR"))
                        {
                            tagIndex += 3;
                        }
                        break;
                    }

                // Handling for Mathematical-Process instruction
                case 1292:
                case 1293:
                    {
                        // The first operand's allocation number must parse as an integer, or
                        // Convert.ToInt32 throws here.
                        if (System.Convert.ToInt32(operandList[0].AllocationNumber).Equals(1))
                        {
                            tagIndex += 3;
                        }

                        break;
                    }
            }

            string allocationNumber = string.Empty;
            TagValidator tagValidator = TagValidator.Instance;
            string currentAllocationNumber = op.AllocationNumber;

            // Direct operands step through TagValidator. Other field types step through
            // GlobalFunctions using the magnitude as uint: -2 becomes DecrementOperand(x, 2).
            if (op.EnumOperandFieldType == EnumOperandFieldType.Direct)
            {
                allocationNumber = tagValidator.GetNewAllocNumberForIncrementDecrement(currentAllocationNumber, incrementValue);
            }
            else
            {
                if (incrementValue < 0)
                {
                    // it is decrementing
                    allocationNumber = GlobalFunctions.DecrementOperand(currentAllocationNumber,
                                                        (uint)-incrementValue);
                }
                else
                {
                    allocationNumber = GlobalFunctions.IncrementOperand(currentAllocationNumber,
                                                        (uint)incrementValue);
                }
            }

            int repeatCount = element.GetRepeatCount(operandIndex);
            bool repeatFlag = op.RepeatFlag;

            // The new address is applied only when validation returns 0. Otherwise the operand
            // stays as it was, with no error reported.
            if (tagValidator.ValidateOperand(cursorID.ToString(), allocationNumber, tagIndex, this.dataType, repeatFlag, repeatCount) == 0)
            {
                this.SetAllocNumberToSymbolTable(symbolTable, allocationNumber, op, operandIndex);
            }
        }

        public void SetAllocNumberToSymbolTable(ISymbolTable symbolTable, string allocationNumber, OperandStruct operandStruct, int operandIndex)
        {
            // An address not yet in the table is added as a new symbol whose tag name is the
            // address itself. The operand then takes the symbol's allocation number, which may be
            // written differently from the text passed in.
            ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(allocationNumber);

            if (symbol == null)
            {
                symbol = new Symbol(allocationNumber, String.Empty, allocationNumber, true, -1);
                symbol.SetSymbolType(operandStruct.EnumOperandFieldType);

                symbolTable.Add(symbol);
            }
            operandStruct.AllocationNumber = symbol.GetAllocationNumber();

            SetOperand(operandIndex, operandStruct);
        }

        public virtual Point GetOperandPosition(int operandIndex)
        {
            // The inverse of the cell walk above. A row past the element's height resets only Y to
            // the start row; X keeps the column. With width 2 and height 1, operand 3 maps to X =
            // start + 1, Y = start.
            Point position = new Point((StartPosition.X + (operandIndex % GetRungElementSize().Width)),
                                       (StartPosition.Y + (operandIndex / GetRungElementSize().Width)));

            if ((position.Y - StartPosition.Y) > (GetRungElementSize().Height - 1))
            {
                position.Y = StartPosition.Y;
            }

            return position;
        }

        public void SetOperandSetting(int operandNumber, OperandStruct value)
        {
            if (this.operandList == null)
            {
                return;
            }
            if ((this.operandList.Count <= 0) || (operandNumber >= this.operandList.Count))
            {
                this.operandList.Add(value);
                value.Index = this.operandList.IndexOf(value);
            }
            else
            {
                value.Index = operandNumber;
                this.operandList[operandNumber] = value;
            }
        }

        #endregion Class Members
    }
}
