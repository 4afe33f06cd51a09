#region Using and Namespace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonInterfaces;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.Wire;
using FBDValidation;
using Globals.FBD;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using Globals.FBD;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
#endregion

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks
{
    /// <summary>
    /// Instances are serialized, but the fields marked NonSerialized come back null after
    /// deserialization. They are recreated on demand: xmlResourceManager in
    /// GetProgramComparisonData, crossReferenceInfo in GetCrossReferenceData, and parameterInfoList
    /// and tagValidator in ValidateFunctionBlockData. inputInfoList is rebuilt by both
    /// connector-validation methods. Code that reads these fields must run after the method that
    /// recreates them.
    /// </summary>
    [Serializable]
    public class FunctionBlock : IFunctionBlock
    {
        #region Data Member
        /// <summary>
        /// Only read and written through FunctionBlockHeight. GetBlockRectangle uses
        /// ScreenConstants.FunctionBlockHeight instead, so changing this value does not change the
        /// drawn or hit-tested block size.
        /// </summary>
        private int functionBlockHeight;
        /// <summary>
        /// Anchor of the block on the canvas. The block rectangle sits BlockOffset to the right of
        /// it and three grid units below it, and all connector rectangles are derived from that
        /// rectangle.
        /// </summary>
        protected Point startPosition;
        /// <summary>
        /// Set once by a constructor. SetInputs does not update it, yet Inputs reports it and
        /// GetInputConnectorPosition divides the block height by it. A caller that passes a
        /// different count to SetInputs also has to keep this value consistent.
        /// </summary>
        private int totalInputs;
        private int totalOutputs;
        /// <summary>
        /// Rebuilt as a whole by SetInputs. Each connector receives its 0-based index and the
        /// block's allocation number as it stands at creation time. Later changes to the allocation
        /// number reach the connectors only through the OperandStructure setter.
        /// </summary>
        private InputConnector[] inputConnectors;
        /// <summary>
        /// One entry per output, rebuilt by SetOutputs. AllignConnectorPosition gives every entry
        /// the same rectangle, so several outputs would overlap on screen.
        /// </summary>
        private OutputConnector[] outputConnector;
        /// <summary>
        /// Fallback value for BlockNumber. The getter returns it for PLUG and SOCKET blocks and for
        /// blocks without an allocation number; otherwise it derives the number from the allocation
        /// number and ignores this field.
        /// </summary>
        private int blockNumber;
        /// <summary>
        /// Written as the first byte of the four-byte header built by
        /// GetBinaryDataForTypeOptionAndBlockNumber. It is also compared with the range 2 to 5 in
        /// ValidateAnalogInputFbForDataType.
        /// </summary>
        private byte functionBlockID;
        /// <summary>
        /// Returned by BlockSymbol. The info-based constructor fills it from
        /// fbInfo.FunctionBlockName, while fbInfo.BlockSymbol goes into operandSymbol.
        /// </summary>
        string blockSymbol = String.Empty;
        /// <summary>
        /// Returned by OperandSymBol and used as the BlockType label in self cross-reference rows
        /// when the own operand is a terminal-type device other than system memory.
        /// </summary>
        string operandSymbol = String.Empty;
        protected ushort binaryCodeTotalCodeBytes;
        protected FBType fbType;
        /// <summary>
        /// The block's own device operand. Replacing it through OperandStructure pushes the new
        /// allocation number to every connector's ParentFBAllocationNum. The connectors use that
        /// value to name their parent.
        /// </summary>
        private OperandStruct oprandStruct = new OperandStruct();
        protected string displayString = String.Empty;
        /// <summary>
        /// Cached block rectangle. Every GetBlockRectangle call overwrites it, and
        /// AllignConnectorPosition reaches GetBlockRectangle through the connector-position
        /// methods. A value stored by SetBlockRectangle therefore lasts only until the next move or
        /// alignment.
        /// </summary>
        private Rectangle updatedblockRect;
        private bool isElementSelected;
        /// <summary>
        /// Cleared by the validation methods when the block or a connected analog input cannot be
        /// simulated. ValidateFunctionBlockData sets it back to true at the start of every run.
        /// </summary>
        private bool isValidParameterInSimulation = true;

        /// <summary>
        /// Null means the block itself is the active entity. The getter substitutes this object, so
        /// callers never receive null.
        /// </summary>
        private IFBEntity activeDrawinEntity;

        /// <summary>
        /// Monitored values. InitalizeCurrentValueList fills it with 100 zeros, and
        /// IsFunctionBlockBitOn reads indexes 0 and 1 from it.
        /// </summary>
        private List<uint> currentValue = new List<uint>();
        /// <summary>
        /// NoDataType unless a subclass or caller sets another type. The value decides the symbol
        /// suffix, whether a data-type comparison row is shown, and how many addresses
        /// ProcessOperand walks per operand.
        /// </summary>
        protected EnumDataTypes dataType = EnumDataTypes.NoDataType;
        string functionBlockName = string.Empty;
        /// <summary>
        /// Reused across calls of GetCrossReferenceData, which clears it before each fill. The
        /// returned object is the same instance each time, so a previously returned result is
        /// emptied by the next call.
        /// </summary>
        [NonSerialized]
        protected ICrossReferenceInformation crossReferenceInfo;
        bool compareBlock = true;
        /// <summary>
        /// Parameter operands addressed by position. The comparison code indexes this list and the
        /// uploaded block's ListOfSecondryOperands with the same index, so both blocks must hold at
        /// least as many operands as the loop bounds use.
        /// </summary>
        protected List<OperandStruct> secondryOperandList = new List<OperandStruct>();

        private int helpID;
        private int cursorID;
        /// <summary>
        /// Per-block configuration object. For SetEnhancedCounter the comparison casts it to
        /// MSGParameters and reads Acknowledgement from it, so that block type needs a non-null
        /// configuration of that type.
        /// </summary>
        protected IRungElementConfiguration fbElementConfiguration;
        /// <summary>
        /// Read from the global ladder preferences when the object is constructed, through the
        /// field initializer. Changing the preference afterwards does not update blocks that
        /// already exist.
        /// </summary>
        float connectorLineWidth = (float)WindLDR.Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth;
        [NonSerialized]
        protected List<UnconnectedStateInfo> inputInfoList;

        private const int digitalLineWidth = 1;

        private List<string> communicationdata = new List<string>();
        [NonSerialized]
        protected XMLResourceManager xmlResourceManager;
        [NonSerialized]
        protected List<ParameterInfo> parameterInfoList;
        /// <summary>
        /// Shared error tally for one validation run. ValidateFunctionBlockData zeroes it, then
        /// each check and SetErrorCount add to it, and the run's return value depends only on
        /// whether it stays at zero.
        /// </summary>
        protected int errorCount;
        /// <summary>
        /// Last code returned by TagValidator.ValidateOperand. Zero means the operand passed, and
        /// ValidateOperand turns any other code into an error message.
        /// </summary>
        protected int result;
        /// <summary>
        /// Set from the FBType by ValidateFBDeviceAddress and passed to the validator as a string.
        /// Parameter checks that use it have to run after the device-address check within
        /// ValidateFunctionBlockData.
        /// </summary>
        protected int FBtypeID;
        [NonSerialized]
        protected TagValidator tagValidator;
        /// <summary>
        /// Passed unchanged as the repeat argument of every TagValidator.ValidateOperand call made
        /// here.
        /// </summary>
        protected int repeatCount = -1;
        protected string errorMessageText = string.Empty;
        /// <summary>
        /// Used as a format template by AddErrorToErrorMessageHandler, with {0} for the block
        /// description, {1} for the property name and {2} for the message. ValidateOperand may
        /// strip its commas for result code 1.
        /// </summary>
        protected string errorMessagetype = XMLResourceManager.Default.GetMLString("FB_ERROR");
        protected string errorMessage = string.Empty;
        protected string propertyName = string.Empty;
        private bool isPLCNull = true;
        /// <summary>
        /// True means the editor column of comparison rows is filled. It is set to false for
        /// comparisons that are not circuit comparisons, and the row builders then write empty
        /// strings into that column.
        /// </summary>
        private bool isCircuitNull = true;

        #endregion
        #region Constructor

        /// <summary>
        /// Creates a minimal block with one input and one output. fbType is assigned before
        /// SetInputs and SetOutputs because each new connector is created with FunctionBlockType.
        /// </summary>
        public FunctionBlock(FBType fbID, Point startPosition)
        {
            this.startPosition = startPosition;
            this.fbType = fbID;
            this.totalInputs = 1;
            this.totalOutputs = 1;
            // The arrays must exist before AllignConnectorPosition runs, because alignment walks
            // both arrays and places each connector.
            SetInputs(totalInputs);
            SetOutputs(totalOutputs);
            AllignConnectorPosition();
            // IsFunctionBlockBitOn reads indexes 0 and 1 of this list, so it needs to be populated
            // before any monitoring.
            InitalizeCurrentValueList();
        }

        /// <summary>
        /// Copies type, connector counts, names, code size, IDs and display text from the
        /// registry's block info, then builds and aligns the connectors exactly as the other
        /// constructor does.
        /// </summary>
        public FunctionBlock(Point startPosition, IFunctionBlockInfo fbInfo)
        {
            this.startPosition = startPosition;
            this.fbType = fbInfo.FunctionBlockType;
            this.totalInputs = fbInfo.TotalInputs;
            this.totalOutputs = fbInfo.TotalOutputs;
            // blockSymbol receives the info's FunctionBlockName and operandSymbol receives the
            // info's BlockSymbol, so BlockSymbol and OperandSymBol report those values
            // respectively.
            this.blockSymbol = fbInfo.FunctionBlockName;
            this.operandSymbol = fbInfo.BlockSymbol;
            this.binaryCodeTotalCodeBytes = fbInfo.BinaryCodeTotalBytes;
            this.functionBlockID = fbInfo.FunctionBlockID;
            this.helpID = fbInfo.HelpID;
            this.cursorID = fbInfo.CursorID;
            this.functionBlockName = fbInfo.FunctionBlockName;
            // Assigned through the property, which only stores the value into displayString.
            this.FunctionBlockDisplayText = fbInfo.FunctionBlockDisplayText;
            this.CanCompareFunctionBlock = fbInfo.CanCompareFunctionBlock;
            SetInputs(totalInputs);
            SetOutputs(totalOutputs);
            AllignConnectorPosition();
            InitalizeCurrentValueList();
            GetBlockRectangle();

        }

        #endregion
        #region public Methods
        /// <summary>
        /// Replaces the whole input array, so the old connectors and the wire lists they held are
        /// dropped. It neither realigns the connectors nor changes totalInputs; call
        /// AllignConnectorPosition afterwards. DeepClone calls it to give a clone its own array
        /// before it stores the cloned connectors.
        /// </summary>
        public void SetInputs(int noOfInputs)
        {
            inputConnectors = new InputConnector[noOfInputs];
            for (int i = 0; i < noOfInputs; i++)
            {
                // The connector index equals the array position, and the comparison and
                // cross-reference code relies on that to index lists built per connector.
                inputConnectors[i] =
                    new InputConnector(i, OperandStructure.AllocationNumber, this.FunctionBlockType);
            }

        }

        /// <summary>
        /// Replaces the output array. Output connectors get no index argument, only the current
        /// allocation number and the block type, and the method does not realign them.
        /// </summary>
        public void SetOutputs(int noOfOutputs)
        {
            outputConnector = new OutputConnector[noOfOutputs];
            for (int i = 0; i < noOfOutputs; i++)
            {
                outputConnector[i] =
                    new OutputConnector(OperandStructure.AllocationNumber, this.FunctionBlockType);
            }

        }

        #endregion

        #region Property

        public Point StartPosition
        {
            get
            {
                return startPosition;
            }
            set
            {
                startPosition = value;
            }
        }

        public int FunctionBlockHeight
        {
            get
            {
                return functionBlockHeight;
            }
            set
            {
                functionBlockHeight = value;
            }
        }

        /// <summary>
        /// Property IsValidParameterInSimulation - indicates simulation is possible for this block or not
        /// False => Simulation is not possible
        /// </summary>
        public bool IsValidParameterInSimulation
        {
            get
            {
                return isValidParameterInSimulation;
            }
            set
            {
                isValidParameterInSimulation = value;
            }
        }

        /// <summary>
        /// Number of inputs fixed by a constructor. It is not the live array length, and
        /// GetInputRectangle and GetInputConnectorPosition both rely on it.
        /// </summary>
        public int Inputs
        {
            get
            {
                return totalInputs;
            }
        }

        public int Outputs
        {
            get
            {
                return totalOutputs;
            }
        }

        /// <summary>
        /// Recomputes the block rectangle from startPosition and the screen constants and caches
        /// it. For example, with BlockOffset 10 and DefaultGridUnit 8, a start of (100, 50) gives a
        /// rectangle at (110, 74) with the constant width and height.
        /// </summary>
        public Rectangle GetBlockRectangle()
        {
            updatedblockRect = new Rectangle(startPosition.X + ScreenConstants.BlockOffset,
                                             startPosition.Y + (3 * ScreenConstants.DefaultGridUnit),
                                             ScreenConstants.FunctionalBlockWidth,
                                             ScreenConstants.FunctionBlockHeight);
            return updatedblockRect;
        }

        /// <summary>
        /// Applies the same offsets as GetBlockRectangle to the rectangle that is passed in, so
        /// passing a result of GetBlockRectangle shifts it a second time. Width and height are
        /// taken from the argument rather than from the constants. The next GetBlockRectangle call
        /// replaces the stored value.
        /// </summary>
        public void SetBlockRectangle(Rectangle rect)
        {
            updatedblockRect = new Rectangle(rect.X + ScreenConstants.BlockOffset,
                                             rect.Y + (3 * ScreenConstants.DefaultGridUnit),
                                             rect.Width,
                                             rect.Height);
        }

        /// <summary>
        /// Places input connector index (0-based) on the block's left edge. The block height is
        /// split into 2 × Inputs slices and the connector goes to odd slice 2·index+1. For example,
        /// height 60 and 3 inputs give a slice of 10, so indexes 0, 1 and 2 land at top+10, top+30
        /// and top+50. Integer division truncates the slice size, and Inputs = 0 would divide by
        /// zero.
        /// </summary>
        public Rectangle GetInputConnectorPosition(int index)
        {
            Rectangle containerRectangle = this.GetBlockRectangle();
            Rectangle connectorposition;
            int offset = 16;
            // Output terminals and PLUG blocks draw their input 16 pixels higher than the slice
            // centre.
            if ((IsOutputTypeTerminal(this.FunctionBlockType)) || this.FunctionBlockType == FBType.PLUG)
            {
                connectorposition = new Rectangle(
                new Point(containerRectangle.Left - ScreenConstants.BlockOffset,
                containerRectangle.Top + (((containerRectangle.Height / (2 * this.Inputs)) * ((2 * index) + 1)) - offset)),
                new Size(ScreenConstants.BlockOffset, ScreenConstants.BlockOffset));
                // A PLUG's connector is moved a further 4 pixels to the right.
                if (this.FunctionBlockType == FBType.PLUG)
                {
                    connectorposition = new Rectangle(connectorposition.X + 4, connectorposition.Y, connectorposition.Width, connectorposition.Height);
                }
            }
            else
            {
                connectorposition = new Rectangle(
                new Point(containerRectangle.Left - ScreenConstants.BlockOffset,
                containerRectangle.Top + ((containerRectangle.Height / (2 * this.Inputs)) * ((2 * index) + 1))),
                new Size(ScreenConstants.BlockOffset, ScreenConstants.BlockOffset));
            }

            return connectorposition;
        }

        /// <summary>
        /// Every output connector gets this one position: just past the block's right edge at half
        /// its height. Input and output terminals and SOCKET blocks are raised by 16 pixels, and a
        /// SOCKET is also pulled 5 pixels left. The width adds the pen width to BlockOffset.
        /// </summary>
        public Rectangle GetOutputConnectorPosition()
        {
            Rectangle containerRectangle = this.GetBlockRectangle();            
            int ofset = 0;
            int offset = 16;
            if ((this.IsInputTypeTerminal(this.FunctionBlockType)) || (this.IsOutputTypeTerminal(this.FunctionBlockType)) || FunctionBlockType == FBType.SOCKET)
            {
                if (FunctionBlockType == FBType.SOCKET)
                {
                    offset = 16;                    
                    ofset = 5;
                    return new Rectangle(
                    new Point(containerRectangle.Right - ofset, containerRectangle.Top + ((containerRectangle.Bottom - containerRectangle.Top) / 2) - offset),
                    new Size(ScreenConstants.BlockOffset + (int)ScreenConstants.PenWidth, ScreenConstants.BlockOffset));
                }
                return new Rectangle(
                new Point(containerRectangle.Right - ofset, containerRectangle.Top + ((containerRectangle.Bottom - containerRectangle.Top) / 2) - offset),
                new Size(ScreenConstants.BlockOffset + (int)ScreenConstants.PenWidth, ScreenConstants.BlockOffset));
            }
            else 
            {
                // Ordinary blocks place the output at the right edge, vertically centred without
                // the 16-pixel lift.
                return new Rectangle(
                new Point(containerRectangle.Right, containerRectangle.Top + ((containerRectangle.Bottom - containerRectangle.Top) / 2)),
                new Size(ScreenConstants.BlockOffset + (int)ScreenConstants.PenWidth, ScreenConstants.BlockOffset));
            }
        }

        /// <summary>
        /// Returns the InputConnector array itself through array covariance, so writes go straight
        /// into inputConnectors. Any value stored through it must be an InputConnector instance, or
        /// the runtime throws ArrayTypeMismatchException.
        /// </summary>
        public IFBConnector[] InputConnectors
        {
            get
            {
                IFBConnector[] connectors = inputConnectors;
                return connectors;
            }
        }

        /// <summary>
        /// Likewise returns the live OutputConnector array; stored values must be OutputConnector
        /// instances.
        /// </summary>
        public IFBConnector[] OutputConnectors
        {
            get
            {
                return outputConnector;
            }
        }

        public int BlockNumber
        {
            get
            {

                // PLUG and SOCKET blocks always report the stored number. Other blocks report the
                // value GlobalFunctions.GetAllocationNumberValue derives from their allocation
                // number, and fall back to the stored number only while the allocation number is
                // empty.
                if (this.FunctionBlockType == FBType.PLUG || this.FunctionBlockType == FBType.SOCKET)
                {
                    return blockNumber;
                }
                else if (this.OperandStructure.AllocationNumber != string.Empty)
                    return GlobalFunctions.GetAllocationNumberValue(this.OperandStructure.AllocationNumber);
                else
                    return blockNumber;
            }
            // Stores the fallback number only. For a non-plug block with an allocation number, the
            // getter keeps returning the derived value, so a value set here is not read back.
            set
            {
                blockNumber = value;
            }
        }

        #endregion
        /// <summary>
        /// Mover the location of the function by specifies amount.
        /// </summary>
        /// <param name="displacement">Amount to be displaced</param>
        public void MoveTo(Point displacement, Point tempPoint)
        {
            // The printable canvas is the page print area times the page counts. The limits keep
            // two block widths and two block heights free at the right and bottom. The
            // displacement is a Point value, so zeroing a component changes only the local copy.
            int printabletotalwidth = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaWidth* Globals.FBD.FBDGlobalSettings.Settings.HorizontalPages;
            int printabletotalheight = Globals.FBD.FBDGlobalSettings.Settings.PagePrintAreaHeight* Globals.FBD.FBDGlobalSettings.Settings.VerticlePages;
            int maxX = printabletotalwidth - (ScreenConstants.FunctionalBlockWidth * 2);
            int maxY = printabletotalheight - (ScreenConstants.FunctionBlockHeight * 2);
            // A move to the right is dropped when it would pass maxX + 10. Without snap-to-grid it
            // is already dropped when it would reach maxX. For example, maxX 1800 and start X 1795
            // with dx 10 gives 1805: this is allowed with snap on and rejected with snap off.
            if (displacement.X > 0)
            {
                if (maxX + 10 < startPosition.X + displacement.X)
                    displacement.X = 0;
                else if (maxX <= startPosition.X + displacement.X && !Globals.FBD.FBDGlobalSettings.Settings.SnapToGrid)
                    displacement.X = 0;
            }
            else if (displacement.X < 0)
            {
                // A move to the left is dropped when the new X would fall below 14. There is no
                // matching lower bound on Y for upward moves.
                if (14 > startPosition.X + displacement.X)
                    displacement.X = 0;
            }

            // A downward move is dropped beyond maxY + 40 for input and output terminals and
            // beyond maxY + 20 for other blocks. Each axis is cleared on its own, so a diagonal
            // drag that hits one limit still slides along the other axis.
            if (displacement.Y > 0)
            {
                if (this.IsInputTypeTerminal(this.FunctionBlockType) || (this.IsOutputTypeTerminal(this.FunctionBlockType)))
                {
                    if (maxY + 40 < startPosition.Y + displacement.Y)
                        displacement.Y = 0;
                }
                else
                {
                    if (maxY + 20 < startPosition.Y + displacement.Y)
                        displacement.Y = 0;
                }
            }


            startPosition = new Point(startPosition.X + displacement.X,
                                     startPosition.Y + displacement.Y);
            
            // The connectors cache their rectangles and end points, so they must be recomputed
            // after every change of startPosition, or wires and hit tests keep the old positions.
            AllignConnectorPosition();
        }
        #region Data Point Related Area
        /// <summary>
        /// Sets X to the given absolute coordinate, not to an offset, and skips the bounds checks
        /// that MoveTo applies.
        /// </summary>
        public void MoveToLeftAndRigth(Point displacement)
        {
            startPosition.X = displacement.X;
            AllignConnectorPosition();

        }
        /// <summary>
        /// Sets Y to the given absolute coordinate, without bounds checks, and realigns the
        /// connectors.
        /// </summary>
        public void MoveToTopAndBottom(Point displacement)
        {
            startPosition.Y = displacement.Y;
            AllignConnectorPosition();
        }
        #endregion
        /// <summary>
        /// Get the Monitor Type of the function block. 
        /// </summary>
        /// <returns>0 for Allocation number monitor. 1 for Path Monitor. 2 for Stepping Monitor</returns>
        public virtual int GetActualMonitorTypeForFB()
        {
            // The base class reports 1, the path monitor according to the summary above;
            // subclasses return another mode where needed.
            return 1;
        }

        public Rectangle GetInputRectangle(int index)
        {
            // The index is checked against Inputs, not against the array length. A negative index
            // or an array shorter than Inputs still throws, while an index at or past Inputs
            // returns an empty rectangle.
            if (index < Inputs)
                return InputConnectors[index].ConnectorRectangle;
            else return new Rectangle();
        }

        public Rectangle GetOutputRectangle()
        {
            // Only the first output's rectangle is returned, because all outputs share the same
            // position.
            if (Outputs > 0)
                return OutputConnectors[0].ConnectorRectangle;
            else
                return new Rectangle();
        }
        /// <summary>
        /// Total number of byte function block consumes in the code file.
        /// </summary>
        public ushort BinaryCodeTotalBytes
        {
            get
            {
                return binaryCodeTotalCodeBytes;
            }
        }

        /// <summary>
        /// FunctionBlockID is the ID which identifies the function block.
        /// This is used while generating binary data of the function
        /// </summary>
        public byte FunctionBlockID
        {
            get
            {
                return functionBlockID;
            }
        }

        /// <summary>
        /// Symbol for the function block. This is being displayed in the palette.
        /// </summary>
        public virtual string BlockSymbol
        {
            get
            {
                return blockSymbol;
            }
        }

        public OperandStruct OperandStructure
        {
            get { return oprandStruct; }
            // Assigning a new OperandStruct is the only path shown that pushes the allocation
            // number to the connectors. Changing AllocationNumber on the existing struct in place
            // leaves each connector's ParentFBAllocationNum unchanged.
            set
            {
                string oldAllocationNumber = oprandStruct.AllocationNumber;
                oprandStruct = value;
                OnAllocationNumberChange(oldAllocationNumber);
            }
        }

        /// <summary>
        /// Copies the current allocation number into ParentFBAllocationNum of every input and
        /// output connector. Wire lookups and the plug check in ProcessOutputConnectorOperand
        /// resolve blocks by that value.
        /// </summary>
        void OnAllocationNumberChange(string oldAllocationNumber)
        {
            foreach (IFBConnector item in this.InputConnectors)
            {
                item.ParentFBAllocationNum = this.oprandStruct.AllocationNumber;
            }
            foreach (IFBConnector item in this.OutputConnectors)
            {
                item.ParentFBAllocationNum = this.oprandStruct.AllocationNumber;
            }
        }

        public virtual bool IsFunctionBlockBitOn
        {
            get
            {
                bool result = false;
                // In data mode the block counts as on when index 0 or index 1 holds exactly 1, so
                // the list needs at least two entries there. In edit mode any nonzero value at
                // index 0 counts. Every other editor mode, and an empty list, gives false.
                if (GlobalFunctions.EditorMode == EnumEditorMode.DataMode)
                {
                    if (currentValue.Count <= 0)
                        return result;

                    return ((currentValue[1] == 1) || (currentValue[0] == 1));
                }
                else if (GlobalFunctions.EditorMode == EnumEditorMode.Edit)
                {
                    if (currentValue.Count <= 0)
                        return result;

                    return (currentValue[0] != 0);
                }
                return result;
            }
        }

        /// <summary>
        /// Display String of the function block. This string can be customized through properties window.
        /// </summary>
        public string FunctionBlockDisplayText
        {
            get
            {
                return displayString;
            }
            set
            {
                displayString = value;
            }
        }

        public FBType FunctionBlockType
        {
            get { return fbType; }
        }

        public virtual string OperandSymBol
        {
            get
            {
                return operandSymbol;
            }

        }

        public Rectangle BlockRectangle
        {
            get { return updatedblockRect; }
            set
            {
                SetBlockRectangle(value);
            }
        }

        public bool IsElementSelected
        {
            get
            {
                return isElementSelected;
            }
            set
            {
                isElementSelected = value;
            }
        }

        public IFBEntity ActiveDrawingEntity
        {
            get
            {
                if (activeDrawinEntity == null)
                {                    
                    return this;
                }
                else
                    return activeDrawinEntity;

            }
            set
            {
                activeDrawinEntity = value;
            }
        }


        public List<uint> CurrentValue
        {
            get
            {
                return currentValue;
            }
            set
            {
                currentValue = value;
            }
        }


        public EnumDataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Maps the data type to its short suffix; for example Double gives "(D)". NoDataType and
        /// any type without a case give an empty string.
        /// </summary>
        public string GetDataTypeSymbol()
        {
            switch (dataType)
            {
                case EnumDataTypes.NoDataType:
                    break;
                case EnumDataTypes.Word:
                    {
                        return "(W)";
                    }
                case EnumDataTypes.Integer:
                    {
                        return "(I)";
                    }
                case EnumDataTypes.Double:
                    {
                        return "(D)";
                    }
                case EnumDataTypes.Long:
                    {
                        return "(L)";
                    }
                case EnumDataTypes.Float:
                    {
                        return "(F)";
                    }
                default:
                    break;
            }
            return String.Empty;
        }

        /// <summary>
        /// Used as the property name in the "not configured" and validator errors that
        /// ValidateFBDeviceAddress posts for the block's own address.
        /// </summary>
        public string BlockAddressDisplayPropertyName { get; set; }

        /// <summary>
        /// The block's own allocation number. The address-comparison lists and the first comparison
        /// column are built from this value.
        /// </summary>
        public string GetDeviceAddress()
        {
            return this.OperandStructure.AllocationNumber;
        }

        /// <summary>
        /// Builds one comparison row for this block and hangs child rows under it in a fixed order:
        /// data type, leading parameter rows, one row per input with an inversion child, output
        /// rows, then type-specific trailing rows. Column 1 is this editor block and column 2 is
        /// the uploaded block. Both blocks are assumed to be of the same type, because the code
        /// casts and indexes the uploaded block as if it were.
        /// </summary>
        public virtual ICompareResultRow
            GetProgramComparisonData(IFunctionBlock uplodedBlock, bool isCircuit, ICircuitDiagram currentCircuit, ICircuitDiagram uploadedCircuit)
        {
            // Restores the resource manager that deserialization leaves null.
            if (xmlResourceManager == null)
            {
                xmlResourceManager = XMLResourceManager.Default;
            }
            // These flags are fields, not locals, because the private row builders called below
            // read them to decide whether a column gets data or an empty string.
            isCircuitNull = true;
            isPLCNull = true;
            // With no uploaded block, a fresh block of the same type is created at the same
            // position so that every index into the uploaded side still works, and the PLC column
            // is then left blank.
            if (uplodedBlock == null)
            {
                uplodedBlock = FBProvider.Instance.GetFBFunctionBlock(this.FunctionBlockType, new Point(this.StartPosition.X, this.StartPosition.Y));
                isPLCNull = false;
            }

            // For comparisons that are not circuit comparisons, the editor column is left blank.
            if (this == null || !isCircuit)
            {
                isCircuitNull = false;
            }
            ICompareResultRow result = null;

            // Output, analog-input and internal-relay blocks compare their display text in the
            // header row; all other types compare the block name. The first column holds the
            // editor block's device address.
            switch (this.FunctionBlockType)
            {
                case FBType.OUTPUT:
                case FBType.ANALOGINPUT:
                case FBType.InternalRelay:
                    result = new CompareResultRow(GetDeviceAddress(),
                    this.displayString.ToString(),
                    uplodedBlock.FunctionBlockDisplayText.ToString());
                    break;
                default:
                    result = new CompareResultRow(GetDeviceAddress(),
                    this.FunctionBlockName,
                    uplodedBlock.FunctionBlockName);


                    break;
            }

            string isCircuitValue = string.Empty;
            string isPLCValue = string.Empty;

            // All four address lists come from this block's override but walk the given block's
            // connectors in the given circuit. Each list has one entry per connector, in connector
            // order, with empty strings for unconnected inputs or outputs.
            List<string> strCircuitList = this.DeviceAddressComparisonValuesForInputConnectors(this, currentCircuit);
            List<string> strUplodedList = this.DeviceAddressComparisonValuesForInputConnectors(uplodedBlock, uploadedCircuit);
            List<string> outputCircuitValue = this.DeviceAddressComparisonValuesForOutputConnectors(this, currentCircuit);
            List<string> outputIsPLCCurrentValue = this.DeviceAddressComparisonValuesForOutputConnectors(uplodedBlock, uploadedCircuit);
            // The inversion flags are read from each block's own connectors, again one entry per
            // connector.
            List<bool> circuitInverted = this.InvertedComparisonValuesForInputConnectors();
            List<bool> isPLCCurrentValue = uplodedBlock.InvertedComparisonValuesForInputConnectors();
            List<bool> InvertedCircuitValue = this.InvertedComparisonValuesForOutputConnectors();
            List<bool> InvertedIsPLCCurrentValue = uplodedBlock.InvertedComparisonValuesForOutputConnectors();
            string dataTypestr = string.Empty;
            string enabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string disabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            string inverted = XMLResourceManager.Default.GetMLString("INVERTED_0");

            // A data-type row appears only when the editor block has a data type, and it shows the
            // uploaded block's type beside it.
            if (dataType != EnumDataTypes.NoDataType)
            {
                string isCircuitstr = string.Empty;
                string isPLCstr = string.Empty;
                isCircuitstr = isCircuitNull == true ? GetMultilingualStringForDataType(dataType) : "";
                isPLCstr = isPLCNull == true ? GetMultilingualStringForDataType(uplodedBlock.DataType) : "";

                ICompareResultRow dataTypeRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("DATA_TYPE_0", "Data Type").ToString(), isCircuitstr, isPLCstr);
                result.AddChildNode(
                    dataTypeRow);
            }

            // For the five pulse-type blocks this first call, with isParameters false, adds only
            // the pulse output number row. Their full parameter comparison runs in the trailing
            // switch.
            if (FunctionBlockType == FBType.PULS || FunctionBlockType == FBType.ARAMP ||
                FunctionBlockType == FBType.PWM || FunctionBlockType == FBType.RAMP ||
                 FunctionBlockType == FBType.ZRN)
            {
                GetParameterDataForProgramComparison(uplodedBlock, result, false, currentCircuit, uploadedCircuit);
            }
            else if (FunctionBlockType != FBType.SetEnhancedCounter && FunctionBlockType != FBType.HOURMETER
                && FunctionBlockType != FBType.DelayTimerTBLastInput && FunctionBlockType != FBType.DelayTimerTBFirstOutput
                && FunctionBlockType != FBType.DelayTimerTB && FunctionBlockType != FBType.SetContinuousAlarm)
            {
                // Most other types get their parameter rows here, before the connector rows. The
                // six excluded types get them at the end instead, through the trailing switch.
                GetParameterDataForProgramComparison(uplodedBlock, result, true, currentCircuit, uploadedCircuit);
            }

            
            // The three comparison blocks skip the generic input loop; their inputs are shown
            // through the parameter helper and the secondary-operand rows in the trailing switch.
            if (this.FunctionBlockType != FBType.AndComparison && this.FunctionBlockType != FBType.OrComparison &&
              (this.FunctionBlockType != FBType.RegisterComparison))
            {
                // ConnectorNumber indexes all four per-connector lists, so the uploaded block must
                // have at least as many inputs as this block.
                foreach (IFBConnector item in this.InputConnectors)
                {
                    // The row label is taken from the uploaded block's connector name.
                    string val = uplodedBlock.GetConnectortDisplayString(item.ConnectorNumber);
                    isCircuitValue = isCircuitNull == true ? strCircuitList[item.ConnectorNumber] : string.Empty;
                    isPLCValue = isPLCNull == true ? strUplodedList[item.ConnectorNumber] : string.Empty;

                    // For the two delay-timer variants, an empty second input (ConnectorNumber 1)
                    // is shown as "-" on the side where it is empty.
                    if ((uplodedBlock.FunctionBlockType == FBType.DelayTimerTBFirstOutput || uplodedBlock.FunctionBlockType == FBType.DelayTimerTBLastInput))
                    {
                        if (item.ConnectorNumber == 1 && string.IsNullOrEmpty(isPLCValue))
                        {
                            isPLCValue = string.IsNullOrEmpty(isPLCValue) ? "-" : isPLCValue;

                        }
                    }
                    if (this.FunctionBlockType == FBType.DelayTimerTBFirstOutput || this.FunctionBlockType == FBType.DelayTimerTBLastInput)
                    {
                        if (item.ConnectorNumber == 1 && string.IsNullOrEmpty(isCircuitValue))
                        {
                            isCircuitValue = string.IsNullOrEmpty(isCircuitValue) ? "-" : isCircuitValue;

                        }
                    }

                    // The address row captures the current strings before the variables are reused
                    // for the inversion text below.
                    ICompareResultRow inputValue = new CompareResultRow(val, isCircuitValue, isPLCValue);
                    // A "-" placeholder stays as it is, so the inversion child repeats "-" on that
                    // side. Otherwise the value becomes the enabled or disabled text for that
                    // connector's inversion flag, or an empty string when the column is blanked.
                    if (isCircuitValue != "-")
                    {
                        isCircuitValue = isCircuitNull == true ? (circuitInverted[item.ConnectorNumber] == true ? enabled : disabled) : String.Empty;
                    }
                    if (isPLCValue != "-")
                    {
                        isPLCValue = isPLCNull == true ? (isPLCCurrentValue[item.ConnectorNumber] == true ? enabled : disabled) : String.Empty;
                    }

                    // Output, multiplication and internal-relay blocks omit the inversion child
                    // row under each input.
                    switch (FunctionBlockType)
                    {
                        case FBType.OUTPUT:
                        case FBType.Multiplication:
                        case FBType.InternalRelay:
                            break;
                        default:
                            inputValue.AddChildNode(
                                        new CompareResultRow(inverted, isCircuitValue, isPLCValue)
                                        );
                            break;

                    }

                    result.AddChildNode(
                        inputValue
                        );
                }
            }
            // Only the listed block types add output rows. Each row is labelled by the output's
            // connector number, but the inversion text always comes from output connector 0 of
            // each block.
            foreach (IFBConnector item in this.OutputConnectors)
            {
                switch (FunctionBlockType)
                {
                    case FBType.EncodeMWordData:
                    case FBType.AndComparison:
                    case FBType.DiffCheckDate2CTic:
                    case FBType.DiffCheckDateTime:
                    case FBType.OrComparison:
                    case FBType.RegisterComparison:
                        {
                            string val = uplodedBlock.GetOutputConnectortDisplayString(item.ConnectorNumber);
                            isCircuitValue = isCircuitNull == true ? (this.outputConnector[0].IsInverted ? enabled : disabled) : string.Empty;
                            isPLCValue = isPLCNull == true ? (uplodedBlock.OutputConnectors[0].IsInverted ? enabled : disabled) : string.Empty;
                            ICompareResultRow outputValue = new CompareResultRow(val, isCircuitValue, isPLCValue);

                            result.AddChildNode(
                                outputValue
                                );
                            break;
                        }
                    case FBType.ALT:
                    case FBType.Numeric:
                    case FBType.PULS:
                    case FBType.PWM:
                    case FBType.RAMP:
                    case FBType.ZRN:
                    case FBType.ARAMP:
                        {
                            string val = uplodedBlock.GetOutputConnectortDisplayString(item.ConnectorNumber);
                            isCircuitValue = isCircuitNull == true ? (this.outputConnector[0].IsInverted ? enabled : disabled) : string.Empty;
                            isPLCValue = isPLCNull == true ? (uplodedBlock.OutputConnectors[0].IsInverted ? enabled : disabled) : string.Empty;
                            ICompareResultRow outputValue = new CompareResultRow(val, isCircuitValue, isPLCValue);

                            result.AddChildNode(
                                outputValue
                                );
                            break;
                        }
                }

            }

            // Trailing rows that must follow the connector rows. Some types reach this point after
            // a parameter call above as well, so their rows appear twice in different forms.
            switch (this.FunctionBlockType)
            {
                case FBType.HOURMETER:
                case FBType.DelayTimerTB:
                case FBType.SetContinuousAlarm:
                case FBType.DelayTimerTBFirstOutput:
                case FBType.DelayTimerTBLastInput:
                case FBType.SetEnhancedCounter:
                    // These six types were excluded from the leading parameter call, so their only
                    // parameter rows are added here, after the connector rows.
                    GetParameterDataForProgramComparison(uplodedBlock, result, true, currentCircuit, uploadedCircuit);
                    break;
                case FBType.DiffCheckDate1CTic:                
                case FBType.DiffCheckDateCTic:
                    ICompareResultRow progRow = null;
                    // Both operand lists are indexed up to this block's count. Entries whose label
                    // matches one of the two resource strings show "-" for an empty allocation
                    // number, while other entries show the raw values.
                    for (int j = 0; j < secondryOperandList.Count; j++)
                    {
                        string text = uplodedBlock.GetParameterDisplayString(j);
                        if ((text != XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_DURATION")) && (text != XMLResourceManager.Default.GetMLString("RPULS_CYCLE")))
                        {
                            progRow =
                                new CompareResultRow
                              (text,
                               secondryOperandList[j].AllocationNumber,
                               uplodedBlock.ListOfSecondryOperands[j].AllocationNumber
                              );
                        }
                        else { 
                            progRow =
                                new CompareResultRow
                              (text,
                               String.IsNullOrEmpty(secondryOperandList[j].AllocationNumber) ? "-" : secondryOperandList[j].AllocationNumber,
                               String.IsNullOrEmpty(uplodedBlock.ListOfSecondryOperands[j].AllocationNumber) ? "-" : uplodedBlock.ListOfSecondryOperands[j].AllocationNumber
                              );
                        }
                        result.AddChildNode(
                                progRow
                                );
                    }
                    break;
                case FBType.AndComparison:
                case FBType.OrComparison:
                case FBType.RegisterComparison:
                    // Starts at index 1 because index 0 is shown by the parameter helper. Each
                    // side falls back to the address of the block wired to input j when its
                    // operand j is empty, so both blocks need more than j inputs.
                    for (int j = 1; j < secondryOperandList.Count; j++)
                    {

                        ICompareResultRow outputRow =
                            new CompareResultRow
                          (uplodedBlock.GetConnectortDisplayString(j),
                           secondryOperandList[j].AllocationNumber != string.Empty ? secondryOperandList[j].AllocationNumber : strCircuitList[j],
                           uplodedBlock.ListOfSecondryOperands[j].AllocationNumber != string.Empty ? uplodedBlock.ListOfSecondryOperands[j].AllocationNumber : strUplodedList[j]
                          );
                        result.AddChildNode(
                                outputRow
                                );
                    }
                    break;
                case FBType.PULS:
                case FBType.PWM:
                case FBType.RAMP:
                case FBType.ZRN:
                case FBType.ARAMP:
                    // One row per secondary operand, followed by the full parameter comparison.
                    // The earlier call has already added the pulse output number row for these
                    // types.
                    for (int j = 0; j < secondryOperandList.Count; j++)
                    {

                        ICompareResultRow outputRow =
                            new CompareResultRow
                          (uplodedBlock.GetParameterDisplayString(j),
                          isCircuitNull == true ? secondryOperandList[j].AllocationNumber : "",
                           isPLCNull == true ? uplodedBlock.ListOfSecondryOperands[j].AllocationNumber : ""
                          );
                        result.AddChildNode(
                                outputRow
                                );
                    }
                    GetParameterDataForProgramComparison(uplodedBlock, result, true, currentCircuit, uploadedCircuit);
                    break;
                default:
                    for (int j = 0; j < secondryOperandList.Count; j++)
                    {
                        // All other types get one row per secondary operand except Numeric,
                        // DiffCheckDate2CTic and ALT, whose operands appear only through their
                        // parameter rows.
                        if (this.FunctionBlockType != FBType.Numeric && this.FunctionBlockType != FBType.DiffCheckDate2CTic
                            && this.FunctionBlockType != FBType.ALT)
                        {
                            ICompareResultRow outputRow =
                                new CompareResultRow
                              (uplodedBlock.GetParameterDisplayString(j),
                               isCircuitNull == true ? secondryOperandList[j].AllocationNumber : "",
                               isPLCNull == true ? uplodedBlock.ListOfSecondryOperands[j].AllocationNumber : ""
                              );
                            result.AddChildNode(
                                    outputRow
                                    );
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Localized name of a data type for the comparison view. It covers the same cases as
        /// GetDataTypeSymbol, and NoDataType or an unlisted type gives an empty string.
        /// </summary>
        private string GetMultilingualStringForDataType(EnumDataTypes dataType)
        {
            switch (dataType)
            {
                case EnumDataTypes.NoDataType:
                    break;
                case EnumDataTypes.Word:
                    {
                        return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                    }
                case EnumDataTypes.Integer:
                    {
                        return XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                    }
                case EnumDataTypes.Double:
                    {
                        return XMLResourceManager.Default.GetMLString("DOUBLE");
                    }
                case EnumDataTypes.Long:
                    {
                        return XMLResourceManager.Default.GetMLString("LONG");
                    }
                case EnumDataTypes.Float:
                    {
                        return XMLResourceManager.Default.GetMLString("FLOAT");
                    }
                default:
                    break;
            }
            return String.Empty;
        }

        /// <summary>
        /// Adds parameter rows under parentRow according to the block type. For several types it
        /// asks this block's GetParameterDataSpecificToFB override for name and value lists for the
        /// uploaded block (first pair) and for itself (second pair) and passes them to a grouping
        /// helper. Types without a case add nothing.
        /// </summary>
        private void
            GetParameterDataForProgramComparison(IFunctionBlock uplodedBlock, ICompareResultRow parentRow, bool isParameters, ICircuitDiagram currentCircuit, ICircuitDiagram uploadedCircuit)
        {
            ICompareResultRow row = null;
            string enabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string disabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            string inverted = XMLResourceManager.Default.GetMLString("INVERTED_0");
            List<string> secondryOperandCompareColumnsNames = null;
            List<string> operandCompareColumnsNames = null;
            List<string> anotherSecondryOperandCompareColumnsNames = null;
            List<string> anotherOperandCompareColumnsNames = null;
            string strMode = string.Empty;
            string strTimeOut = string.Empty;

            switch (this.FunctionBlockType)
            {
                // Priority comes from operand index 1, so the list needs at least two operands on
                // both sides. Acknowledgement is read from each block's MSGParameters
                // configuration and the set-output state from output connector 0's inversion flag.
                case FBType.SetEnhancedCounter:
                    row =
                        new CompareResultRow
                      (XMLResourceManager.Default.GetMLString("PRIORITY_1").ToString(),
                       isCircuitNull == true ? secondryOperandList[1].AllocationNumber : "",
                       isPLCNull == true ? uplodedBlock.ListOfSecondryOperands[1].AllocationNumber : ""
                      );
                    parentRow.AddChildNode(row);

                    // The casts use as, so a block whose configuration is not MSGParameters gives
                    // null, and reading Acknowledgement from it then throws
                    // NullReferenceException.
                    MSGParameters parameters = (this.IElementConfiguration as MSGParameters);
                    MSGParameters uploadedParameters = (uplodedBlock.IElementConfiguration as MSGParameters);

                    row =
                       new CompareResultRow
                      (XMLResourceManager.Default.GetMLString("ACKNOWLEDGMENT_1").ToString(),
                       isCircuitNull == true ? (parameters.Acknowledgement ? enabled : disabled) : "",
                       isPLCNull == true ? (uploadedParameters.Acknowledgement ? enabled : disabled) : ""
                      );
                    parentRow.AddChildNode(row);

                    row =
                       new CompareResultRow
                      (XMLResourceManager.Default.GetMLString("SET_OUTPUT_1").ToString(),
                       isCircuitNull == true ? (this.OutputConnectors[0].IsInverted ? enabled : disabled) : "",
                       isPLCNull == true ? (uplodedBlock.OutputConnectors[0].IsInverted ? enabled : disabled) : ""
                      );
                    parentRow.AddChildNode(row);

                    GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames, ref operandCompareColumnsNames);
                    GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames, ref anotherOperandCompareColumnsNames);
                    // The MSG helper groups the remaining values under coordinate headers; see
                    // GetCompareResultRowDataMSG.
                    row = GetCompareResultRowDataMSG(parentRow, row, secondryOperandCompareColumnsNames, operandCompareColumnsNames, anotherSecondryOperandCompareColumnsNames, anotherOperandCompareColumnsNames);
                    break;
                case FBType.DelayTimerTB:
                case FBType.SetContinuousAlarm:
                    {
                        // The data-log and trace types share the helper that shows three fixed
                        // rows and then groups the rest under DATA_0 headers.
                        GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames, ref operandCompareColumnsNames);
                        GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames, ref anotherOperandCompareColumnsNames);
                        row = GetCompareResultRowDataDLOGAndTrace(parentRow, row, secondryOperandCompareColumnsNames, operandCompareColumnsNames, anotherSecondryOperandCompareColumnsNames, anotherOperandCompareColumnsNames);
                        break;
                    }
                case FBType.ANALOGINPUT:
                case FBType.DiffCheckDate1CTic:
                case FBType.ResetIfBothOn:
                case FBType.LeadingEdge:
                case FBType.TrailingEdge:
                case FBType.CountInputEdge:
                case FBType.SendCommand:
                case FBType.SingleInputReset:
                case FBType.DiffCheckDateCTic:
                case FBType.TIMU:
                case FBType.TIMD:
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMCU:
                    // Flat comparison: one row per name in the editor's list. The index is also
                    // used on the uploaded value list, so that list must be at least as long as
                    // the editor's name list.
                    GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames, ref operandCompareColumnsNames);
                    GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames, ref anotherOperandCompareColumnsNames);
                    for (int j = 0; j < anotherSecondryOperandCompareColumnsNames.Count(); j++)
                    {
                        row =
                              new CompareResultRow
                            (anotherSecondryOperandCompareColumnsNames[j].ToString(),
                             isCircuitNull == true ? anotherOperandCompareColumnsNames[j].ToString() : "",
                            isPLCNull == true ? operandCompareColumnsNames[j].ToString() : ""
                            );
                        parentRow.AddChildNode(row);
                    }
                    break;


                case FBType.DelayTimerTBFirstOutput:
                case FBType.DelayTimerTBLastInput:
                    GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames, ref operandCompareColumnsNames);
                    GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames, ref anotherOperandCompareColumnsNames);
                    row = GetCompareResultRowDataWeekYear(parentRow, row, secondryOperandCompareColumnsNames, operandCompareColumnsNames, anotherSecondryOperandCompareColumnsNames, anotherOperandCompareColumnsNames);
                    break;
                case FBType.PULS:
                case FBType.PWM:
                case FBType.RAMP:
                case FBType.ZRN:
                case FBType.ARAMP:
                    // With isParameters false only the pulse output number row is added; the full
                    // grouped comparison runs when the caller passes true.
                    if (isParameters)
                    {
                        GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames, ref operandCompareColumnsNames);
                        GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames, ref anotherOperandCompareColumnsNames);
                        row = GetCompareResultRowData(parentRow, row, secondryOperandCompareColumnsNames, operandCompareColumnsNames, anotherSecondryOperandCompareColumnsNames, anotherOperandCompareColumnsNames);
                    }
                    else
                    {
                        row = GetPulseOutputNumber(uplodedBlock, row);
                        parentRow.AddChildNode(row);
                    }
                    break;
                case FBType.AndComparison:
                case FBType.OrComparison:
                case FBType.RegisterComparison:
                    // For the comparison blocks only input 0 is shown here; inputs 1 and up are
                    // added by the trailing switch in GetProgramComparisonData. The per-connector
                    // lists for both sides are rebuilt for that purpose.
                    string currentValue = uplodedBlock.GetConnectortDisplayString(0);
                    List<string> _circuitDeviceAddressComparisonValuesForInputConnectors = this.DeviceAddressComparisonValuesForInputConnectors(this, currentCircuit);
                    List<string> _uploadedDeviceAddressComparisonValuesForInputConnectors = this.DeviceAddressComparisonValuesForInputConnectors(uplodedBlock, uploadedCircuit);
                    List<bool> _circuitBoolComparisonValuesForInputConnectors = this.InvertedComparisonValuesForInputConnectors();
                    List<bool> _uploadedBoolComparisonValuesForConnectors = uplodedBlock.InvertedComparisonValuesForInputConnectors();
                    // RegisterComparison first adds its first specific parameter row, then builds
                    // the input-0 row with an inversion child. That row is attached at the end of
                    // the case.
                    if (this.FunctionBlockType == FBType.RegisterComparison)
                    {
                        List<string> secondryOperandCompareColumnsNames1 = null;
                        List<string> operandCompareColumnsNames1 = null;
                        this.GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames1, ref operandCompareColumnsNames1);
                        List<string> anotherSecondryOperandCompareColumnsNames1 = null;
                        List<string> anotherOperandCompareColumnsNames1 = null;
                        this.GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames1, ref anotherOperandCompareColumnsNames1);
                        row = new CompareResultRow(anotherSecondryOperandCompareColumnsNames1[0], anotherOperandCompareColumnsNames1[0], operandCompareColumnsNames1[0]);
                        parentRow.AddChildNode(row);
                        row = new CompareResultRow(currentValue, _circuitDeviceAddressComparisonValuesForInputConnectors[0], _uploadedDeviceAddressComparisonValuesForInputConnectors[0]);
                        _circuitBoolComparisonValuesForInputConnectors = this.InvertedComparisonValuesForInputConnectors();
                        _uploadedBoolComparisonValuesForConnectors = uplodedBlock.InvertedComparisonValuesForInputConnectors();
                        row.AddChildNode(new CompareResultRow(inverted, _circuitBoolComparisonValuesForInputConnectors[0] ? enabled : disabled, _uploadedBoolComparisonValuesForConnectors[0] ? enabled : disabled));
                    }
                    // AndComparison shows operand 0 when it is set, otherwise the address of the
                    // block wired to input 0, and reads inversion directly from input connector 0
                    // on each side.
                    if (this.FunctionBlockType == FBType.AndComparison)
                    {
                        currentValue = uplodedBlock.GetConnectortDisplayString(0);
                        row = new CompareResultRow(currentValue, secondryOperandList[0].AllocationNumber != string.Empty ? secondryOperandList[0].AllocationNumber : _circuitDeviceAddressComparisonValuesForInputConnectors[0], uplodedBlock.ListOfSecondryOperands[0].AllocationNumber != string.Empty ? uplodedBlock.ListOfSecondryOperands[0].AllocationNumber : _uploadedDeviceAddressComparisonValuesForInputConnectors[0]);
                        row.AddChildNode(new CompareResultRow(inverted, inputConnectors[0].IsInverted ? enabled : disabled, uplodedBlock.InputConnectors[0].IsInverted ? enabled : disabled));
                    }
                    // OrComparison shows the address wired to input 0 and its inversion flag. Only
                    // the row assigned last is attached below, once per call.
                    if (this.FunctionBlockType == FBType.OrComparison)
                    {
                        row = new CompareResultRow(currentValue, _circuitDeviceAddressComparisonValuesForInputConnectors[0], _uploadedDeviceAddressComparisonValuesForInputConnectors[0]);
                        _circuitBoolComparisonValuesForInputConnectors = this.InvertedComparisonValuesForInputConnectors();
                        _uploadedBoolComparisonValuesForConnectors = uplodedBlock.InvertedComparisonValuesForInputConnectors();
                        row.AddChildNode(new CompareResultRow(inverted, _circuitBoolComparisonValuesForInputConnectors[0] ? enabled : disabled, _uploadedBoolComparisonValuesForConnectors[0] ? enabled : disabled));
                    }
                    parentRow.AddChildNode(row);
                    break;
                // The hour-meter casts both blocks to HourMeterCounter, so the uploaded block must
                // be that type. The keep setting is shown as the localized yes or no text.
                case FBType.HOURMETER:
                    string yes = XMLResourceManager.Default.GetMLString("YES_1");
                    string no = XMLResourceManager.Default.GetMLString("NO_4");
                    row = new CompareResultRow(XMLResourceManager.Default.GetMLString("KEEP_OUTPUT_0").ToString(), isCircuitNull == true ? ((HourMeterCounter)this).KeepSettings ? yes : no : "", isPLCNull == true ? ((HourMeterCounter)uplodedBlock).KeepSettings ? yes : no : "");
                    parentRow.AddChildNode(row);
                    string strPresetValue, strUploadedPresetValue;
                    // In data-register mode the preset is operand 0. Otherwise operands 1, 2 and 3
                    // are joined with colons; for example "10", "20" and "30" give "10:20:30", so
                    // the list needs at least four entries.
                    if (((HourMeterCounter)this).DataRegisterSetting)
                    {
                        strPresetValue = secondryOperandList[0].AllocationNumber;
                    }
                    else
                    {
                        strPresetValue = secondryOperandList[1].AllocationNumber + ":" + secondryOperandList[2].AllocationNumber + ":" + secondryOperandList[3].AllocationNumber;
                    }
                    if (((HourMeterCounter)uplodedBlock).DataRegisterSetting)
                    {
                        strUploadedPresetValue = uplodedBlock.ListOfSecondryOperands[0].AllocationNumber;
                    }
                    else
                    {
                        strUploadedPresetValue = uplodedBlock.ListOfSecondryOperands[1].AllocationNumber + ":" + uplodedBlock.ListOfSecondryOperands[2].AllocationNumber + ":" + uplodedBlock.ListOfSecondryOperands[3].AllocationNumber;
                    }
                    row = new CompareResultRow(XMLResourceManager.Default.GetMLString("PRESET_VALUE_1").ToString(), isCircuitNull == true ? strPresetValue : "", isPLCNull == true ? strUploadedPresetValue : "");
                    parentRow.AddChildNode(row);
                    break;
                // ALT compares only the operation mode: 0 shows the reset-preset text and any
                // other value the set-preset text. This case fills both columns regardless of
                // isCircuitNull and isPLCNull.
                case FBType.ALT:
                    AlternateSwitch altBlockInEditor = (AlternateSwitch)this;

                    AlternateSwitch altBlockInPLC = (AlternateSwitch)uplodedBlock;

                    string strResetPre = XMLResourceManager.Default.GetMLString("ALT_RESET_PRE_INPUT");
                    string strSetPre = XMLResourceManager.Default.GetMLString("ALT_SET_PRE_INPUT");

                    row = new CompareResultRow(XMLResourceManager.Default.GetMLString("PULSST_OPEMODE"), altBlockInEditor.OperationMode == 0 ? strResetPre : strSetPre, altBlockInPLC.OperationMode == 0 ? strResetPre : strSetPre);
                    parentRow.AddChildNode(row);
                    break;
                case FBType.Numeric:
                    GetParameterDataSpecificToFB(uplodedBlock, ref secondryOperandCompareColumnsNames, ref operandCompareColumnsNames);
                    GetParameterDataSpecificToFB(this, ref anotherSecondryOperandCompareColumnsNames, ref anotherOperandCompareColumnsNames);
                    row = GetCompareResultRowData(parentRow, row, secondryOperandCompareColumnsNames, operandCompareColumnsNames, anotherSecondryOperandCompareColumnsNames, anotherOperandCompareColumnsNames);
                    break;

            }
        }

        /// <summary>
        /// Shows the pulse output as a 1-based number, so an OutputNumber of 0 is displayed as "1".
        /// Each branch casts both blocks to the same concrete class. For the five types the caller
        /// passes, exactly one branch applies; any other type gets the incoming row back unchanged.
        /// </summary>
        private ICompareResultRow GetPulseOutputNumber(IFunctionBlock uplodedBlock, ICompareResultRow inputRow)
        {
            if (this.FunctionBlockType == FBType.PULS)
            {
                FBPulseOutput currentioFB = (FBPulseOutput)(this);
                FBPulseOutput uploadedFB = (FBPulseOutput)(uplodedBlock);
                int currentOutputNumber = currentioFB.OutputNumber + 1;
                int uploadedOutputNumber = uploadedFB.OutputNumber + 1;
                inputRow = new CompareResultRow
                              (XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"),
                               isCircuitNull == true ? currentOutputNumber.ToString() : "",
                               isPLCNull == true ? uploadedOutputNumber.ToString() : ""
                              );
            }

            if (this.FunctionBlockType == FBType.PWM)
            {
                FBPWM currentioFB = (FBPWM)(this);
                FBPWM uploadedFB = (FBPWM)(uplodedBlock);
                int currentOutputNumber = currentioFB.OutputNumber + 1;
                int uploadedOutputNumber = uploadedFB.OutputNumber + 1;
                inputRow = new CompareResultRow
                              (XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"),
                               isCircuitNull == true ? currentOutputNumber.ToString() : "",
                               isPLCNull == true ? uploadedOutputNumber.ToString() : ""
                              );
            }

            if (this.FunctionBlockType == FBType.RAMP)
            {
                FBRAMP currentioFB = (FBRAMP)(this);
                FBRAMP uploadedFB = (FBRAMP)(uplodedBlock);
                int currentOutputNumber = currentioFB.OutputNumber + 1;
                int uploadedOutputNumber = uploadedFB.OutputNumber + 1;
                inputRow = new CompareResultRow
                              (XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"),
                               isCircuitNull == true ? currentOutputNumber.ToString() : "",
                               isPLCNull == true ? uploadedOutputNumber.ToString() : ""
                              );
            }

            if (this.FunctionBlockType == FBType.ZRN)
            {
                FBZRN currentioFB = (FBZRN)(this);
                FBZRN uploadedFB = (FBZRN)(uplodedBlock);
                int currentOutputNumber = currentioFB.OutputNumber + 1;
                int uploadedOutputNumber = uploadedFB.OutputNumber + 1;
                inputRow = new CompareResultRow
                              (XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"),
                               isCircuitNull == true ? currentOutputNumber.ToString() : "",
                               isPLCNull == true ? uploadedOutputNumber.ToString() : ""
                              );
            }

            if (this.FunctionBlockType == FBType.ARAMP)
            {
                FBARAMP currentioFB = (FBARAMP)(this);
                FBARAMP uploadedFB = (FBARAMP)(uplodedBlock);
                int currentOutputNumber = currentioFB.OutputNumber + 1;
                int uploadedOutputNumber = uploadedFB.OutputNumber + 1;
                inputRow = new CompareResultRow
                              (XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_02"),
                               isCircuitNull == true ? currentOutputNumber.ToString() : "",
                               isPLCNull == true ? uploadedOutputNumber.ToString() : ""
                              );
            }
            return inputRow;

        }

        /// <summary>
        /// Adds the first three rows flat, then groups the following rows: a name that starts with
        /// the DATA_0 prefix opens a new group row on parentRow, and the names that follow become
        /// its children. When the name lists differ in length, the shorter value list is padded so
        /// that both columns can be indexed up to the longer list.
        /// </summary>
        private ICompareResultRow
            GetCompareResultRowDataDLOGAndTrace(
            ICompareResultRow parentRow,
            ICompareResultRow inputRow,
            List<string> uploadedCompareColumnsNames,
            List<string> uploadedCompareData,
            List<string> fbdCompareColumnsNames,
            List<string> fbdCompareData
            )
        {
            int minimum;
            int max;
            // minimum and max are the counts of the two name lists. For example, 6 uploaded names
            // and 8 editor names give 6 and 8.
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);

            ICompareResultRow coordinateRow = new CompareResultRow();
            List<string> longestDataColumnRow = new List<string>();
            // The three flat rows read indexes 0 to 2 of the editor names and of both value lists,
            // so each of those lists needs at least three entries.
            inputRow = CompareResult(parentRow, inputRow, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
            // Equal value counts: every row is labelled from the editor's names. The headers are
            // attached when they are met, and the rows after each header collect under it.
            if (fbdCompareData.Count == uploadedCompareData.Count)
            {
                for (int i = 3; i < fbdCompareColumnsNames.Count; i++)
                {

                    inputRow =
                        new CompareResultRow
                      (fbdCompareColumnsNames[i].ToString(),
                       isCircuitNull == true ? fbdCompareData[i].ToString() : "",
                       isPLCNull == true ? uploadedCompareData[i].ToString() : ""
                      );
                    // The prefix comes from GetCompareValeForIndentation. An empty prefix would
                    // make StartsWith true for every name, but this helper is only used for the
                    // two types that map to DATA_0.
                    if (fbdCompareColumnsNames[i].ToString().StartsWith(GetCompareValeForIndentation(fbType)) == false)
                    {
                        coordinateRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        coordinateRow = inputRow;
                        if (i != 0)
                        {
                            parentRow.AddChildNode(coordinateRow);
                        }
                    }

                }
            }
            else
            {
                // Unequal counts with one side empty: nothing more is added and the last flat row
                // is returned.
                if (fbdCompareData.Count == 0 || uploadedCompareData.Count == 0)
                {
                    return inputRow;
                }

                // The shared range starts at 3, past the flat rows. Labels come from the longer
                // name list; when the lists are equal in length, the uploaded names are used.
                for (int i = 3; i < minimum; i++)
                {
                    inputRow =
                       new CompareResultRow
                     (fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(),
                      fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(),
                      uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString()
                     );
                    // longestDataColumnRow compares the uploaded name count with the editor value
                    // count, not with the editor name count, when it chooses which list decides
                    // group headers.
                    longestDataColumnRow = uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames;
                    if (longestDataColumnRow[i].ToString().StartsWith(GetCompareValeForIndentation(fbType)) == false)
                    {
                        coordinateRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        coordinateRow = inputRow;
                        if (i != 0)
                        {
                            parentRow.AddChildNode(coordinateRow);
                        }
                    }

                }

                bool isMinFBDComapareData;
                bool isMinPLCComapareData;
                // Decides which value list is short by comparing the value counts with the smaller
                // name count. Only one side is padded, with the editor side taking precedence when
                // both match.
                CheckMinMaxData(uploadedCompareData, fbdCompareData, minimum, out isMinFBDComapareData, out isMinPLCComapareData);
                // Each step appends "" to the short list; these are the caller's lists, so they
                // grow in place. For example, 6 uploaded values against 8 editor names adds two
                // blanks, and indexes 6 and 7 then read "".
                for (int i = minimum; i < max; i++)
                {
                    if (isMinFBDComapareData)
                    {
                        fbdCompareData.Add("");
                    }
                    else if (isMinPLCComapareData)
                    {
                        uploadedCompareData.Add("");
                    }



                    inputRow =
                        new CompareResultRow
                      (fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(),
                       fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(),
                       uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString()
                      );
                    longestDataColumnRow = uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames;
                    if (longestDataColumnRow[i].ToString().StartsWith(GetCompareValeForIndentation(fbType)) == false)
                    {
                        coordinateRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        // In this tail section a finished group is attached only when the next
                        // header arrives, except at the first tail index, and the last group is
                        // attached after the loop.
                        if (i != minimum)
                        {
                            parentRow.AddChildNode(coordinateRow);
                        }
                        coordinateRow = inputRow;
                    }
                }
                parentRow.AddChildNode(coordinateRow);
            }
            return inputRow;
        }

        /// <summary>
        /// Adds rows for indexes 0, 1 and 2 directly under parentRow and returns the last one. All
        /// three lists must hold at least three entries.
        /// </summary>
        private ICompareResultRow CompareResult(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData)
        {
            for (int i = 0; i < 3; i++)
            {
                inputRow =
                       new CompareResultRow
                     (fbdCompareColumnsNames[i].ToString(),
                      isCircuitNull == true ? fbdCompareData[i].ToString() : "",
                      isPLCNull == true ? uploadedCompareData[i].ToString() : ""
                     );
                parentRow.AddChildNode(inputRow);
            }
            return inputRow;
        }

        /// <summary>
        /// Groups the MSG values by coordinate. Each side's names and values become a map from
        /// coordinate value to its settings, and the coordinates are then walked by position and
        /// matched by key, so each coordinate is listed once. Returns parentRow.
        /// </summary>
        private ICompareResultRow
            GetCompareResultRowDataMSG(
            ICompareResultRow parentRow,
            ICompareResultRow inputRow,
            List<string> uploadedCompareColumnsNames,
            List<string> uploadedCompareData,
            List<string> fbdCompareColumnsNames,
            List<string> fbdCompareData
            )
        {
            bool isMSGDataEqual = false;
            int minimum;
            int max;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);

            ICompareResultRow coordinateRow = new CompareResultRow();
            List<string> longestDataColumnRow = new List<string>();
            // The helpers used here add values to dictionaries, so a repeated coordinate value, or
            // a repeated setting name within one coordinate, throws ArgumentException.
            isMSGDataEqual = GetMSGData(uploadedCompareColumnsNames, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData, isMSGDataEqual);
            Dictionary<string, Dictionary<string, string>> UploadListMsgData = GetMSGListDataCoordinateWise(uploadedCompareColumnsNames, uploadedCompareData);
            Dictionary<string, Dictionary<string, string>> FBDListMSGData = GetMSGListDataCoordinateWise(fbdCompareColumnsNames, fbdCompareData);
            List<string> compareListCoordinate = new List<string>();
            // The walk runs to the longer coordinate count, and positions missing on one side read
            // as an empty key.
            int compareListCoordinateCount = UploadListMsgData.Count >= FBDListMSGData.Count ? UploadListMsgData.Count : FBDListMSGData.Count;
            for (int i = 0; i < compareListCoordinateCount; i++)
            {
                string fbdListCoordinateKey = string.Empty;
                if (FBDListMSGData.Keys.Count > i)
                {
                    fbdListCoordinateKey = FBDListMSGData.Keys.ElementAt<string>(i);
                }
                string uploadListCoordinateKey = string.Empty;
                if (UploadListMsgData.Keys.Count > i)
                {
                    uploadListCoordinateKey = UploadListMsgData.Keys.ElementAt<string>(i);
                }
                // Same coordinate at the same position: a header row with both keys, followed by
                // the first setting. The remaining settings are listed only when the first
                // settings match, so a differing first value hides the rest of that group. The
                // other side must have at least as many settings as this one.
                if (fbdListCoordinateKey == uploadListCoordinateKey)
                {
                    // compareListCoordinate records the coordinates already shown, so a key that
                    // was matched out of position earlier is not repeated.
                    if (compareListCoordinate.Contains(fbdListCoordinateKey) == false)
                    {
                        coordinateRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), fbdListCoordinateKey, uploadListCoordinateKey);
                        parentRow.AddChildNode(coordinateRow);

                        Dictionary<string, string> fbdListCoordinateValue = FBDListMSGData.Values.ElementAt<Dictionary<string, string>>(i);
                        Dictionary<string, string> uploadListCoordinateValue = UploadListMsgData.Values.ElementAt<Dictionary<string, string>>(i);
                        ICompareResultRow row1 = new CompareResultRow(fbdListCoordinateValue.Keys.ElementAt<string>(0), fbdListCoordinateValue.Values.ElementAt<string>(0), uploadListCoordinateValue.Values.ElementAt<string>(0));
                        coordinateRow.AddChildNode(row1);
                        if (fbdListCoordinateValue.Values.ElementAt<string>(0) == uploadListCoordinateValue.Values.ElementAt<string>(0))
                        {
                            for (int msgCnt = 1; msgCnt < fbdListCoordinateValue.Values.Count; msgCnt++)
                            {
                                row1 = new CompareResultRow(fbdListCoordinateValue.Keys.ElementAt<string>(msgCnt), fbdListCoordinateValue.Values.ElementAt<string>(msgCnt), uploadListCoordinateValue.Values.ElementAt<string>(msgCnt));
                                coordinateRow.AddChildNode(row1);
                            }
                        }
                        compareListCoordinate.Add(fbdListCoordinateKey);
                    }
                }
                else
                {
                    // Different keys at this position: the editor key is looked up anywhere in the
                    // uploaded map. If it exists there it is shown paired; otherwise it is shown
                    // with an empty PLC column.
                    if (fbdListCoordinateKey != string.Empty)
                    {
                        // The paired row takes the uploaded settings found by key, whatever their
                        // position, and applies the same first-setting rule as the aligned case.
                        if (UploadListMsgData.Keys.Contains(fbdListCoordinateKey) == true && compareListCoordinate.Contains(fbdListCoordinateKey) == false)
                        {
                            Dictionary<string, string> fbdListCoordinateValue = FBDListMSGData.Values.ElementAt<Dictionary<string, string>>(i);
                            coordinateRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), fbdListCoordinateKey, fbdListCoordinateKey);
                            parentRow.AddChildNode(coordinateRow);

                            Dictionary<string, string> uploadCoordinateData = UploadListMsgData.Where(p => p.Key == fbdListCoordinateKey).ToDictionary(result => result.Key, result => result.Value).Values.ElementAt<Dictionary<string, string>>(0);
                            ICompareResultRow row1 = new CompareResultRow(fbdListCoordinateValue.Keys.ElementAt<string>(0), fbdListCoordinateValue.Values.ElementAt<string>(0), uploadCoordinateData.Values.ElementAt<string>(0));
                            coordinateRow.AddChildNode(row1);
                            if (fbdListCoordinateValue.Values.ElementAt<string>(0) == uploadCoordinateData.Values.ElementAt<string>(0))
                            {
                                for (int msgCnt = 1; msgCnt < fbdListCoordinateValue.Values.Count; msgCnt++)
                                {
                                    row1 = new CompareResultRow(fbdListCoordinateValue.Keys.ElementAt<string>(msgCnt), fbdListCoordinateValue.Values.ElementAt<string>(msgCnt), uploadCoordinateData.Values.ElementAt<string>(msgCnt));
                                    coordinateRow.AddChildNode(row1);
                                }
                            }
                            compareListCoordinate.Add(fbdListCoordinateKey);
                        }
                        else if (compareListCoordinate.Contains(fbdListCoordinateKey) == false)
                        {
                            coordinateRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), fbdListCoordinateKey, "");
                            parentRow.AddChildNode(coordinateRow);
                            Dictionary<string, string> fbdListCoordinateValue = FBDListMSGData.Values.ElementAt<Dictionary<string, string>>(i);
                            ICompareResultRow row1 = new CompareResultRow(fbdListCoordinateValue.Keys.ElementAt<string>(0), fbdListCoordinateValue.Values.ElementAt<string>(0), "");
                            coordinateRow.AddChildNode(row1);
                            for (int msgCnt = 1; msgCnt < fbdListCoordinateValue.Values.Count; msgCnt++)
                            {
                                row1 = new CompareResultRow(fbdListCoordinateValue.Keys.ElementAt<string>(msgCnt), fbdListCoordinateValue.Values.ElementAt<string>(msgCnt), "");
                                coordinateRow.AddChildNode(row1);
                            }
                            compareListCoordinate.Add(fbdListCoordinateKey);
                        }
                    }

                    // The uploaded key is handled the same way in the other direction. For
                    // example, editor keys [A, B] and uploaded keys [A, C] give A paired, then B
                    // with an empty PLC column and C with an empty editor column.
                    if (uploadListCoordinateKey != string.Empty)
                    {
                        if (FBDListMSGData.Keys.Contains(uploadListCoordinateKey) == true && compareListCoordinate.Contains(uploadListCoordinateKey) == false)
                        {
                            Dictionary<string, string> uploadListCoordinateValue = UploadListMsgData.Values.ElementAt<Dictionary<string, string>>(i);
                            coordinateRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), uploadListCoordinateKey, uploadListCoordinateKey);
                            parentRow.AddChildNode(coordinateRow);
                            Dictionary<string, string> fbdCoordinateData = FBDListMSGData.Where(p => p.Key == uploadListCoordinateKey).ToDictionary(result => result.Key, result => result.Value).Values.ElementAt<Dictionary<string, string>>(0);
                            ICompareResultRow row1 = new CompareResultRow(uploadListCoordinateValue.Keys.ElementAt<string>(0), uploadListCoordinateValue.Values.ElementAt<string>(0), fbdCoordinateData.Values.ElementAt<string>(0));
                            coordinateRow.AddChildNode(row1);
                            if (uploadListCoordinateValue.Values.ElementAt<string>(0) == fbdCoordinateData.Values.ElementAt<string>(0))
                            {
                                for (int msgCnt = 1; msgCnt < uploadListCoordinateValue.Values.Count; msgCnt++)
                                {
                                    row1 = new CompareResultRow(uploadListCoordinateValue.Keys.ElementAt<string>(msgCnt), uploadListCoordinateValue.Values.ElementAt<string>(msgCnt), fbdCoordinateData.Values.ElementAt<string>(msgCnt));
                                    coordinateRow.AddChildNode(row1);
                                }
                            }
                            compareListCoordinate.Add(uploadListCoordinateKey);
                        }
                        else if (compareListCoordinate.Contains(uploadListCoordinateKey) == false)
                        {
                            coordinateRow = new CompareResultRow(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"), "", uploadListCoordinateKey);
                            parentRow.AddChildNode(coordinateRow);
                            Dictionary<string, string> uploadListCoordinateValue = UploadListMsgData.Values.ElementAt<Dictionary<string, string>>(i);
                            ICompareResultRow row1 = new CompareResultRow(uploadListCoordinateValue.Keys.ElementAt<string>(0), "", uploadListCoordinateValue.Values.ElementAt<string>(0));
                            coordinateRow.AddChildNode(row1);
                            for (int msgCnt = 1; msgCnt < uploadListCoordinateValue.Values.Count; msgCnt++)
                            {
                                row1 = new CompareResultRow(uploadListCoordinateValue.Keys.ElementAt<string>(msgCnt), "", uploadListCoordinateValue.Values.ElementAt<string>(msgCnt));
                                coordinateRow.AddChildNode(row1);
                            }
                            compareListCoordinate.Add(uploadListCoordinateKey);
                        }
                    }
                }
            }
            return parentRow;
        }

        /// <summary>
        /// Adds to each map the coordinates present only in the other map. The added entries share
        /// the same inner dictionary instance as the source map, so later changes to one side's
        /// settings show on both sides.
        /// </summary>
        private void FillMSGData(ref Dictionary<string, Dictionary<string, string>> lstDataFBD, ref Dictionary<string, Dictionary<string, string>> lstDataPLC)
        {
            Dictionary<string, Dictionary<string, string>> tempFBDData = lstDataFBD;
            Dictionary<string, Dictionary<string, string>> tempPLCData = lstDataPLC;

            foreach (var item in (tempPLCData.Where(c => !tempFBDData.Any(f => f.Key == c.Key))))
            {
                tempFBDData.Add(item.Key, item.Value);
            }

            foreach (var item in (tempFBDData.Where(c => !tempPLCData.Any(f => f.Key == c.Key))))
            {
                tempPLCData.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Builds a map from coordinate value to the value right after it for each side. It returns
        /// true when the maps have the same size and every editor coordinate has the same next
        /// value on the uploaded side; with different sizes it returns true only when no coordinate
        /// matches at all.
        /// </summary>
        private static bool GetMSGData(List<string> uploadedCompareColumnsNames, List<string> uploadedCompareData, List<string> fbdCompareColumnsNames, List<string> fbdCompareData, bool isEqual)
        {
            Dictionary<string, string> uploadlstMSGData = new Dictionary<string, string>();
            Dictionary<string, string> fbdlstMSGData = new Dictionary<string, string>();
            for (int i = 0; i < uploadedCompareColumnsNames.Count; i++)
            {
                if (uploadedCompareColumnsNames[i].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                {
                    // The entry after a coordinate must exist, so a coordinate name at the last
                    // index throws ArgumentOutOfRangeException, and a repeated coordinate value
                    // throws ArgumentException from Add.
                    uploadlstMSGData.Add(uploadedCompareData[i], uploadedCompareData[i + 1]);
                }
            }
            for (int K = 0; K < fbdCompareColumnsNames.Count; K++)
            {
                if (fbdCompareColumnsNames[K].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                {
                    fbdlstMSGData.Add(fbdCompareData[K], fbdCompareData[K + 1]);
                }
            }
            fbdlstMSGData.All(x => uploadlstMSGData.Any(y => y.Value == x.Value));
            int samecount = fbdlstMSGData.Keys.Where(k => uploadlstMSGData.ContainsKey(k) && uploadlstMSGData[k] == fbdlstMSGData[k]).Count();
            // Different sizes force count to 0. For example, sizes 2 and 3 with two matching keys
            // give 0 against 2 and return false.
            int count = uploadlstMSGData.Count == fbdlstMSGData.Count ? uploadlstMSGData.Count : 0;
            if (count == samecount)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Splits parallel name and value lists into groups that start at each SET_COORDINATE_1
        /// name. Each group is keyed by the coordinate's value and maps the names that follow it to
        /// their values. The loop index moves only past a coordinate header, so the list must start
        /// with a coordinate entry.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> GetMSGListDataCoordinateWise(List<string> CompareColumnsNames, List<string> CompareData)
        {
            Dictionary<string, Dictionary<string, string>> complteListData = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> subListData = new Dictionary<string, string>();
            int progressiveIndex = 0;

            for (int postion = 0; postion < CompareColumnsNames.Count;)
            {
                subListData = new Dictionary<string, string>();
                if (CompareColumnsNames[postion].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                {
                    progressiveIndex = postion + 1;
                    // Collects name and value pairs until the next coordinate name or the end of
                    // the list; that stopping index becomes the next start.
                    for (; progressiveIndex < CompareColumnsNames.Count; progressiveIndex++)
                    {
                        if (CompareColumnsNames[progressiveIndex].Contains(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1")))
                        {
                            break;
                        }
                        else
                        {
                            subListData.Add(CompareColumnsNames[progressiveIndex], CompareData[progressiveIndex]);
                        }
                    }
                    complteListData.Add(CompareData[postion], subListData);
                    postion = progressiveIndex;
                }
            }
            return complteListData;
        }

        /// <summary>
        /// Grouping used for Numeric and the pulse types. A name equal to the type's header string
        /// (GROUP_NUMBER or DATA_SETTINGS_01) or starting with the ARAMP_STEP prefix opens a new
        /// group, and other rows collect under the current group. Unlike the DLOG helper, no rows
        /// are kept flat at the top.
        /// </summary>
        private ICompareResultRow
                      GetCompareResultRowData(
                      ICompareResultRow parentRow,
                      ICompareResultRow inputRow,
                      List<string> uploadedCompareColumnsNames,
                      List<string> uploadedCompareData,
                      List<string> fbdCompareColumnsNames,
                      List<string> fbdCompareData)
        {
            int minimum;
            int max;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);
            ICompareResultRow coordinateRow = new CompareResultRow();
            List<string> longestDataColumnRow = new List<string>();
            // Equal value counts: rows are labelled from the editor's names and the final group is
            // attached after the loop.
            if (fbdCompareData.Count == uploadedCompareData.Count)
            {
                for (int i = 0; i < fbdCompareColumnsNames.Count; i++)
                {
                    inputRow =
                        new CompareResultRow
                      (fbdCompareColumnsNames[i].ToString(),
                       isCircuitNull == true ? fbdCompareData[i].ToString() : "",
                       isPLCNull == true ? uploadedCompareData[i].ToString() : ""
                      );
                    // A name that starts with the step text followed by a space becomes a group
                    // header. A name equal to the step text with no space, and not equal to the
                    // header string, stays a plain child.
                    if ((fbdCompareColumnsNames[i].ToString() != GetCompareValeForIndentation(fbType)) && (!fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " ")))
                    {
                        coordinateRow.AddChildNode(inputRow);
                    }
                    else if (fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP")))
                    {
                        // A step header always attaches the current group first, even at index 0,
                        // where that group is still the empty row created above.
                        parentRow.AddChildNode(coordinateRow);
                        coordinateRow = inputRow;

                    }
                    else
                    {
                        // A regular header at index 0 replaces the empty starting row without
                        // attaching it, so no blank group appears first.
                        if (i != 0)
                        {
                            parentRow.AddChildNode(coordinateRow);
                        }
                        coordinateRow = inputRow;
                    }

                }
                parentRow.AddChildNode(coordinateRow);
            }
            else
            {
                // Unequal counts with one side empty: nothing is added.
                if (fbdCompareData.Count == 0 || uploadedCompareData.Count == 0)
                {
                    return parentRow;
                }
                for (int i = 0; i < minimum; i++)
                {
                    inputRow =
                       new CompareResultRow
                     (fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(),
                      fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(),
                      uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString()
                     );
                    longestDataColumnRow = uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames;
                    if ((longestDataColumnRow[i].ToString() != GetCompareValeForIndentation(fbType)) && (!fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " ")))
                    {
                        coordinateRow.AddChildNode(inputRow);
                    }
                    else
                    {
                        if (fbdCompareColumnsNames[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP")))
                        {
                            parentRow.AddChildNode(coordinateRow);
                            coordinateRow = inputRow;
                        }
                        else if (i != 0)
                        {
                            parentRow.AddChildNode(coordinateRow);
                        }
                        coordinateRow = inputRow;
                    }

                }
                // For ARAMP the last group of the shared range is left open so that the padded
                // tail can keep adding to it; other types attach it here.
                if (fbType != FBType.ARAMP)
                {
                    parentRow.AddChildNode(coordinateRow);
                }

                bool isMinFBDComapareData;
                bool isMinPLCComapareData;
                CheckMinMaxData(uploadedCompareData, fbdCompareData, minimum, out isMinFBDComapareData, out isMinPLCComapareData);
                // Pads the shorter value list in place with empty strings up to the longer name
                // count, as in the DLOG helper, and keeps grouping by the longer list's labels.
                for (int i = minimum; i < max; i++)
                {
                    if (isMinFBDComapareData)
                    {
                        fbdCompareData.Add("");
                    }
                    else if (isMinPLCComapareData)
                    {
                        uploadedCompareData.Add("");
                    }
                    inputRow =
                        new CompareResultRow
                      (fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(),
                       fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(),
                       uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString()
                      );
                    longestDataColumnRow = uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames;
                    if ((longestDataColumnRow[i].ToString() != GetCompareValeForIndentation(fbType)) && (!longestDataColumnRow[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " ")))
                    {
                        coordinateRow.AddChildNode(inputRow);
                    }
                    else if (longestDataColumnRow[i].ToString().StartsWith(XMLResourceManager.Default.GetMLString("ARAMP_STEP")))
                    {
                        parentRow.AddChildNode(coordinateRow);
                        coordinateRow = inputRow;
                    }
                    else
                    {
                        // For ARAMP a header in the tail always attaches the open group, including
                        // at the first tail index, because that group was not attached after the
                        // shared range.
                        if (i != minimum || fbType == FBType.ARAMP)
                        {
                            parentRow.AddChildNode(coordinateRow);
                        }
                        coordinateRow = inputRow;
                    }
                }
                // Attaches whatever group is open when the loop ends.
                parentRow.AddChildNode(coordinateRow);
            }
            return parentRow;
        }

        /// <summary>
        /// Returns the smaller and the larger count of the two name lists. The callers use the
        /// smaller one for the shared indexes and the larger one for the padded tail.
        /// </summary>
        private static void GetMinMaxValue(List<string> uploadedCompareColumnsNames, List<string> fbdCompareColumnsNames, out int minimum, out int max)
        {
            minimum = (Math.Min(fbdCompareColumnsNames.Count, uploadedCompareColumnsNames.Count));
            max = (Math.Max(fbdCompareColumnsNames.Count, uploadedCompareColumnsNames.Count));
        }

        /// <summary>
        /// Returns the localized header text that opens a group for this block type. Types not
        /// listed get an empty string, for which StartsWith matches every name.
        /// </summary>
        private string GetCompareValeForIndentation(FBType fbType)
        {
            string compStr = string.Empty;
            if (fbType == FBType.Numeric)
            {
                compStr = XMLResourceManager.Default.GetMLString("GROUP_NUMBER");
            }
            else if (
                  fbType == FBType.DelayTimerTB
               || fbType == FBType.SetContinuousAlarm)
            {
                compStr = XMLResourceManager.Default.GetMLString("DATA_0");
            }
            else if (fbType == FBType.SetEnhancedCounter)
            {
                compStr = XMLResourceManager.Default.GetMLString("SET_COORDINATE_1");
            }
            else if (
                  fbType == FBType.PULS
               || fbType == FBType.PWM
               || fbType == FBType.RAMP
               || fbType == FBType.ZRN
               || fbType == FBType.ARAMP)
            {
                compStr = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01");
            }

            return compStr;
        }

        /// <summary>
        /// Week and year layout for the two delay-timer variants. Three flat rows come first, then
        /// tab headers open outer groups, ON/OFF settings rows open inner groups, and other rows
        /// fill the inner group. An inner group is attached to its outer group only when it has
        /// exactly settingsRowCount children.
        /// </summary>
        private ICompareResultRow
           GetCompareResultRowDataWeekYear(
           ICompareResultRow parentRow,
           ICompareResultRow inputRow,
           List<string> uploadedCompareColumnsNames,
           List<string> uploadedCompareData,
           List<string> fbdCompareColumnsNames,
           List<string> fbdCompareData)
        {
            int minimum;
            int max;
            GetMinMaxValue(uploadedCompareColumnsNames, fbdCompareColumnsNames, out minimum, out max);
            ICompareResultRow outerCoordinateRow = new CompareResultRow();
            ICompareResultRow innerCoordinateRow = new CompareResultRow();
            List<string> longestDataColumnRow = new List<string>();
            inputRow = CompareResult(parentRow, inputRow, uploadedCompareData, fbdCompareColumnsNames, fbdCompareData);
            // The last-input variant expects two rows under each ON/OFF settings row, while the
            // first-output variant expects three.
            int settingsRowCount = fbType == FBType.DelayTimerTBLastInput ? 2 : 3;
            // Tab headers are matched by the PARAMETER_TABS_01 text formatted with this running
            // number, starting at 1. GetYearData advances it, so tabs must appear in order 1, 2, 3
            // and so on.
            int nextTabNumber = 1;
            if (fbdCompareData.Count == uploadedCompareData.Count)
            {
                if (fbType == FBType.DelayTimerTBFirstOutput)
                {
                    for (int i = 3; i < fbdCompareColumnsNames.Count; i++)
                    {
                        inputRow =
                            new CompareResultRow
                          (fbdCompareColumnsNames[i].ToString(),
                           isCircuitNull == true ? fbdCompareData[i].ToString() : "",
                           isPLCNull == true ? uploadedCompareData[i].ToString() : ""
                          );
                        // For the first-output variant, YEARLY_0 and MONTHLY_0 rows go straight
                        // under the current outer tab row, not into an inner group.
                        if (fbdCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("YEARLY_0") || fbdCompareColumnsNames[i].ToString() == XMLResourceManager.Default.GetMLString("MONTHLY_0"))
                        {
                            outerCoordinateRow.AddChildNode(inputRow);

                            continue;
                        }
                        else
                        {
                            GetYearData(parentRow, inputRow, ref outerCoordinateRow, ref innerCoordinateRow, fbdCompareColumnsNames, ref nextTabNumber, i);

                        }
                    }
                }
                else
                {
                    for (int i = 3; i < fbdCompareColumnsNames.Count; i++)
                    {
                        inputRow =
                            new CompareResultRow
                          (fbdCompareColumnsNames[i].ToString(),
                           isCircuitNull == true ? fbdCompareData[i].ToString() : "",
                           isPLCNull == true ? uploadedCompareData[i].ToString() : ""
                          );
                        GetYearData(parentRow, inputRow, ref outerCoordinateRow, ref innerCoordinateRow, fbdCompareColumnsNames, ref nextTabNumber, i);
                    }
                }
                // After the loop the last inner group is attached when it is complete, and the
                // last outer group is added to parentRow only in that case.
                if (innerCoordinateRow.ChildRows.Count == settingsRowCount)
                {
                    outerCoordinateRow.AddChildNode(innerCoordinateRow);
                    innerCoordinateRow = new CompareResultRow();
                    parentRow.AddChildNode(outerCoordinateRow);
                }
            }

            else
            {
                // Unequal counts with one side empty return early, after the three flat rows.
                if (fbdCompareData.Count == 0 || uploadedCompareData.Count == 0)
                {
                    return inputRow;
                }
                // The shared range from index 3 uses the same routing as the equal case, with
                // labels taken from the longer name list. Only the two delay-timer types route
                // rows; others build rows that are dropped.
                for (int i = 3; i < minimum; i++)
                {
                    inputRow =
                       new CompareResultRow
                     (fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(),
                      fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(),
                      uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString()
                     );
                    longestDataColumnRow = uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames;
                    if (fbType == FBType.DelayTimerTBFirstOutput)
                    {
                        if (longestDataColumnRow[i].ToString() == XMLResourceManager.Default.GetMLString("YEARLY_0") || longestDataColumnRow[i].ToString() == XMLResourceManager.Default.GetMLString("MONTHLY_0"))
                        {
                            outerCoordinateRow.AddChildNode(inputRow);
                            continue;
                        }
                        else
                        {
                            GetYearData(parentRow, inputRow, ref outerCoordinateRow, ref innerCoordinateRow, longestDataColumnRow, ref nextTabNumber, i);
                        }
                    }
                    if (fbType == FBType.DelayTimerTBLastInput)
                    {
                        GetYearData(parentRow, inputRow, ref outerCoordinateRow, ref innerCoordinateRow, longestDataColumnRow, ref nextTabNumber, i);

                    }
                }
                bool isMinFBDComapareData;
                bool isMinPLCComapareData;
                // The shorter value list is padded in place, then the tail rows follow the same
                // routing rules.
                CheckMinMaxData(uploadedCompareData, fbdCompareData, minimum, out isMinFBDComapareData, out isMinPLCComapareData);
                for (int i = minimum; i < max; i++)
                {
                    if (isMinFBDComapareData)
                    {
                        fbdCompareData.Add("");
                    }
                    else if (isMinPLCComapareData)
                    {
                        uploadedCompareData.Add("");
                    }
                    inputRow =
                        new CompareResultRow
                      (fbdCompareColumnsNames.Count > uploadedCompareColumnsNames.Count ? fbdCompareColumnsNames[i].ToString() : uploadedCompareColumnsNames[i].ToString(),
                       fbdCompareData.Count == 0 ? "" : fbdCompareData[i].ToString(),
                       uploadedCompareData.Count == 0 ? "" : uploadedCompareData[i].ToString()
                      );
                    longestDataColumnRow = uploadedCompareColumnsNames.Count < fbdCompareData.Count ? fbdCompareColumnsNames : uploadedCompareColumnsNames;
                    if (fbType == FBType.DelayTimerTBFirstOutput)
                    {
                        if (longestDataColumnRow[i].ToString() == XMLResourceManager.Default.GetMLString("YEARLY_0") || longestDataColumnRow[i].ToString() == XMLResourceManager.Default.GetMLString("MONTHLY_0"))
                        {
                            outerCoordinateRow.AddChildNode(inputRow);
                        }
                        else
                        {
                            GetYearData(parentRow, inputRow, ref outerCoordinateRow, ref innerCoordinateRow, longestDataColumnRow, ref nextTabNumber, i);
                        }
                    }
                    else if (fbType == FBType.DelayTimerTBLastInput)
                    {
                        GetYearData(parentRow, inputRow, ref outerCoordinateRow, ref innerCoordinateRow, longestDataColumnRow, ref nextTabNumber, i);

                    }
                }
                if (innerCoordinateRow.ChildRows.Count == settingsRowCount)
                {
                    outerCoordinateRow.AddChildNode(innerCoordinateRow);
                    innerCoordinateRow = new CompareResultRow();
                    parentRow.AddChildNode(outerCoordinateRow);
                }
            }
            return inputRow;
        }

        /// <summary>
        /// Routes one row by its name and updates the caller's outer and inner rows through ref. A
        /// tab header whose number matches num opens a new outer group; an ON/OFF settings row
        /// opens a new inner group; any other row, including a tab header with the wrong number,
        /// becomes a child of the current inner group.
        /// </summary>
        private void GetYearData(ICompareResultRow parentRow, ICompareResultRow inputRow, ref ICompareResultRow outerCoordinateRow, ref ICompareResultRow innerCoordinateRow, List<string> tempCompareColumnsNames, ref int num, int j)
        {
            int settingsRowCount = fbType == FBType.DelayTimerTBLastInput ? 2 : 3;
            if (tempCompareColumnsNames[j].ToString() != XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1") && tempCompareColumnsNames[j].ToString() != XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1") && (tempCompareColumnsNames[j].ToString() == string.Format(XMLResourceManager.Default.GetMLString("PARAMETER_TABS_01"), num)))
            {
                // The first tab just becomes the outer row. From the second tab on, the complete
                // inner group is attached to the old outer row, which is added to parentRow before
                // the new tab replaces it.
                if (num == 1)
                {
                    outerCoordinateRow = inputRow;
                }
                else
                {
                    // An inner group with any other child count is not attached and is discarded
                    // when the next group replaces it.
                    if (innerCoordinateRow.ChildRows.Count == settingsRowCount)
                    {
                        outerCoordinateRow.AddChildNode(innerCoordinateRow);
                        innerCoordinateRow = new CompareResultRow();
                    }
                    parentRow.AddChildNode(outerCoordinateRow);
                    outerCoordinateRow = inputRow;
                }
                num++;
                return;

            }

            else if (tempCompareColumnsNames[j].ToString() == XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1") || tempCompareColumnsNames[j].ToString() == XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1"))
            {
                // A new ON/OFF settings row first attaches the previous inner group when it is
                // complete, then becomes the inner row itself; the rows that follow are its
                // children.
                if (innerCoordinateRow.ChildRows.Count == settingsRowCount)
                {
                    outerCoordinateRow.AddChildNode(innerCoordinateRow);
                    innerCoordinateRow = new CompareResultRow();
                }
                innerCoordinateRow = inputRow;
                return;
            }
            else
            {
                innerCoordinateRow.AddChildNode(inputRow);
            }
            return;
        }

        /// <summary>
        /// Marks a value list as short when its count equals the smaller name count. For example, 6
        /// editor values with a minimum of 6 marks the editor side, and the callers then pad only
        /// that side.
        /// </summary>
        private static void CheckMinMaxData(List<string> uploadedCompareData, List<string> fbdCompareData, int minimum, out bool isMinFBDComapareData, out bool isMinPLCComapareData)
        {
            isMinFBDComapareData = fbdCompareData.Count == minimum;
            isMinPLCComapareData = uploadedCompareData.Count == minimum;
        }

        /// <summary>
        /// Makes the given row the current group, attaches it to parentRow right away, and advances
        /// num when the row's name is the expected tab header.
        /// </summary>
        private static void AddData(ICompareResultRow parentRow, ICompareResultRow inputRow, List<string> fbdCompareColumnsNames, ref ICompareResultRow coordinateRow, ref int num, int i)
        {
            coordinateRow = inputRow;
            parentRow.AddChildNode(coordinateRow);
            if (fbdCompareColumnsNames[i].ToString() != XMLResourceManager.Default.GetMLString("SET_ON_SETTINGS_1") && fbdCompareColumnsNames[i].ToString() != XMLResourceManager.Default.GetMLString("SET_OFF_SETTINGS_1") && fbdCompareColumnsNames[i].ToString() == string.Format(XMLResourceManager.Default.GetMLString("PARAMETER_TABS_01"), num))

            {
                num++;
            }
        }

        /// <summary>
        /// The base leaves both lists null. The comparison paths that call it then call Count() on
        /// the result or index it, so every block type that reaches those paths must override this
        /// method and assign both lists with names and values in the same order.
        /// </summary>
        public virtual void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {

        }
        /// <summary>
        /// The base returns an empty label. The comparison code uses the uploaded block's override
        /// to label secondary-operand rows by index.
        /// </summary>
        public virtual string GetParameterDisplayString(int index)
        {
            return "";
        }
        /// <summary>
        /// Returns one address per input connector of the given block: the allocation number of the
        /// block wired to it, or an empty string when it has no wire or no circuit is given. The
        /// list is indexed by connector number.
        /// </summary>
        public virtual List<string> DeviceAddressComparisonValuesForInputConnectors(IFunctionBlock functionBlock, ICircuitDiagram circuit)
        {
            List<string> list = new List<string>();
            foreach (IFBConnector connector in functionBlock.InputConnectors)
            {
                IFunctionBlock ifb = this.ConnectedFunctionBlockAtInputConnector(connector, circuit);
                if (ifb != null)
                {
                    list.Add(ifb.GetDeviceAddress());
                }
                else
                {
                    list.Add(string.Empty);
                }
            }
            return list;
        }

        /// <summary>
        /// Same for outputs, but only the first wire of each output is examined, so an output that
        /// drives several blocks reports one address.
        /// </summary>
        public virtual List<string> DeviceAddressComparisonValuesForOutputConnectors(IFunctionBlock functionBlock, ICircuitDiagram circuit)
        {
            List<string> list = new List<string>();
            foreach (IFBConnector connector in functionBlock.OutputConnectors)
            {
                IFunctionBlock ifb = this.ConnectedFunctionBlockAtOutputConnector(connector, circuit);
                if (ifb != null)
                {
                    list.Add(ifb.GetDeviceAddress());
                }
                else
                {
                    list.Add(string.Empty);
                }
            }
            return list;
        }

        /// <summary>
        /// One flag per input connector, in connector order, from this block's own connectors.
        /// </summary>
        public virtual List<bool> InvertedComparisonValuesForInputConnectors()
        {
            List<bool> list = new List<bool>();
            foreach (IFBConnector iFBConnector in this.InputConnectors)
            {
                list.Add(iFBConnector.IsInverted);
            }
            return list;
        }

        public virtual List<bool> InvertedComparisonValuesForOutputConnectors()
        {
            List<bool> list = new List<bool>();
            foreach (IFBConnector iFBConnector in this.OutputConnectors)
            {
                list.Add(iFBConnector.IsInverted);
            }
            return list;
        }

        /// <summary>
        /// Builds the resource key from the 1-based connector number, so connector 0 looks up
        /// "INPUT_1". Subclasses override it for block-specific labels.
        /// </summary>
        public virtual string GetConnectortDisplayString(int connectorNumber)
        {
            string val = string.Empty;
            val = string.Format("INPUT_{0}", (connectorNumber + 1).ToString());
            val = XMLResourceManager.Default.GetMLString(val);
            return val;

        }
        /// <summary>
        /// Every output uses the same SET_OUTPUT_1 label unless a subclass overrides this method.
        /// </summary>
        public virtual string GetOutputConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("SET_OUTPUT_1");
        }

        public List<OperandStruct> ListOfSecondryOperands
        {
            get { return secondryOperandList; }
            set { secondryOperandList = value; }
        }

        public List<string> CommunicationData
        {
            get { return communicationdata; }
            set { communicationdata = value; }
        }

        /// <summary>
        /// An empty list makes this a no-op. Otherwise the index is not checked, so an out-of-range
        /// index throws. The field type is derived from the value: hexadecimal fields keep their
        /// type, an empty value becomes None and is skipped by cross-referencing, a constant
        /// becomes DoublenDataTypeOperandField and anything else NormalOnlyDataTypeField.
        /// </summary>
        public void SetOperandStructValue(int operandIndex, string value)
        {
            if (secondryOperandList.Count == 0)
            {
                return;
            }
            secondryOperandList[operandIndex].AllocationNumber = value;

            if (secondryOperandList[operandIndex].EnumOperandFieldType == EnumOperandFieldType.HexaDecimalOperandField)
                return;

            if (string.IsNullOrEmpty(value))
                secondryOperandList[operandIndex].EnumOperandFieldType = EnumOperandFieldType.None;
            else
            {
                secondryOperandList[operandIndex].EnumOperandFieldType =
                    (GlobalFunctions.GetOperandType(value) == EnumOperandTypes.Constant ?
                    EnumOperandFieldType.DoublenDataTypeOperandField : EnumOperandFieldType.NormalOnlyDataTypeField);
            }
        }
        /// <summary>
        /// Get the operands struct for operand index. Returns null if operand index is not valid.
        /// </summary>
        public OperandStruct GetOperandStruct(int operandIndex)
        {
            // Only -1 and indexes past the end return null; other negative values reach the
            // indexer and throw ArgumentOutOfRangeException.
            if (secondryOperandList.Count == 0
                || operandIndex == -1
                || operandIndex > (secondryOperandList.Count - 1))
            {
                return null;
            }
            return secondryOperandList[operandIndex];
        }


        /// <summary>
        /// Returns the first two bytes of operandData. When invert is true, the value 32 is ORed
        /// into operandData[1] before the copy, which also changes the caller's array; for example
        /// 0x05 becomes 0x25. operandData needs at least two bytes.
        /// </summary>
        public virtual byte[] GetBinarydataForInputConnector(int number, bool invert, byte[] operandData)
        {
            byte[] messageSet = new byte[2];

            if (invert)
            {
                operandData[1] = (byte)(operandData[1] | 32);
            }

            messageSet[0] = operandData[0];
            messageSet[1] = operandData[1];
            return messageSet;
        }

        public virtual float GetDrawingLineWidthOfInputConnector(int conenctor)
        {
            return 1;
        }

        public virtual float GetDrawingLineWidthOfOutConnenctor()
        {
            return 1;
        }

        #region Validation

        /// <summary>
        /// Update all the devices used in the function block to used state. isUsed 
        /// if True set to used state, false set to unused state. Time/Counter device 
        /// will be updated as 2 devices
        /// </summary>
        /// <param name="isUsed">True for used , false for unused</param>
        public void UpdateDeviceAddressUsedInformation(string deviceAddress, bool isUsed)
        {
            // An empty address means this block's own allocation number. Timer/counter contact and
            // current-value types are refined through GetTimerCounterType before each consecutive
            // address is marked used or unused.
            if (deviceAddress.Equals(string.Empty))
            {
                deviceAddress = this.OperandStructure.AllocationNumber;
            }

            List<string> rangeList = new List<string>();
            EnumOperandTypes operandType = FBDDeviceValidation.Instance.GetOperandType(deviceAddress);
            if (operandType == EnumOperandTypes.TimerCounterContact ||
                operandType == EnumOperandTypes.TimerCounterCurrentValue)
            {
                operandType = WindLDR.Globals.Functions.GlobalFunctions.GetTimerCounterType(deviceAddress);
            }
            foreach (string allocationNumber in GetConsectiveDeviceAddressList(deviceAddress))
            {
                FBDDeviceValidation.Instance.UpdateDeviceAddressUsedInformation(operandType, allocationNumber, isUsed);
            }
        }

        /// <summary>
        /// Checks every consecutive address for validity on the selected PLC and for being in use.
        /// It stops at the first failure, shows a modal error box naming that address and returns
        /// false; this makes it a UI call, not a silent check.
        /// </summary>
        public bool IsConsecutiveDeviceAddressIsValidForBlock(string deviceAddress)
        {
            if (deviceAddress.Equals(string.Empty))
            {
                deviceAddress = this.OperandStructure.AllocationNumber;
            }
            foreach (string allocationNumber in GetConsectiveDeviceAddressList(deviceAddress))
            {
                if (!FBDDeviceValidation.Instance.IsDeviceAddreesValid(allocationNumber))
                {
                    String strcaption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("IDS_ALLOCATION_NUMBER_IS_NOT_VALID_FOR_SELECTED_PLC"), allocationNumber),
                    strcaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if ( FBDDeviceValidation.Instance.IsDeviceAddressInUsed(allocationNumber)) 
                {
                    String strcaption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("DEVICEADDRESS_ALREADY_USED_ERROR"), allocationNumber),
                    strcaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


            }
            return true;

        }

        /// <summary>
        /// Get the List of Consecutive Device Address list depending on the FunctionBlock
        /// eg: DevicetAddress = T22 2 Consective list will return both T22 and T23
        /// </summary>
        /// <returns></returns>
        public List<string> GetConsectiveDeviceAddressList(string deviceAddress)
        {
            // The count comes from the virtual GetConsecutiveDeviceAddressCount, 1 in the base
            // class. Only the two timer/counter operand types produce several entries.
            int deviceAddressValue = GlobalFunctions.GetAllocationNumberValue(deviceAddress);
            int numberOfConsecutiveDeviceAddress = GetConsecutiveDeviceAddressCount();

            List<string> rangeList = new List<string>();

            EnumOperandTypes operandType = FBDDeviceValidation.Instance.GetOperandType(deviceAddress);


            // Current-value operands are listed with the "C" prefix and contact operands with "T",
            // each at increasing numbers starting from the parsed value.
            if (operandType == EnumOperandTypes.TimerCounterCurrentValue)
            {
                for (int index = 0; index < numberOfConsecutiveDeviceAddress; index++)
                {
                    rangeList.Add(GetConsecutiveDeviceAdress("C", deviceAddressValue));
                    deviceAddressValue++;
                }
            }
            else if (operandType == EnumOperandTypes.TimerCounterContact)
            {
                for (int index = 0; index < numberOfConsecutiveDeviceAddress; index++)
                {
                    rangeList.Add(GetConsecutiveDeviceAdress("T", deviceAddressValue));
                    deviceAddressValue++;
                }
            }
            else
            {
                // Every other operand type yields exactly one entry, rebuilt from its type prefix,
                // even when the consecutive count is larger.
                rangeList.Add(GetConsecutiveDeviceAdress(WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypePrefix(operandType), deviceAddressValue));
            }

            return rangeList;
        }

        #region Function Block Specific Validations

        /// <summary>
        /// Layout: byte 0 is FunctionBlockID, byte 1 the type option with 128 set when output 0 is
        /// inverted, and bytes 2 and 3 the allocation number value as a ushort in BitConverter
        /// order. For example, ID 7, inverted, value 300 gives [7, 0x80, 0x2C, 0x01] on a
        /// little-endian host. ReadBinaryDataForOptionAndBlockNumberFromCodFile reads the same
        /// option and number back.
        /// </summary>
        public virtual byte[] GetBinaryDataForTypeOptionAndBlockNumber()
        {
            byte[] numberSet = new byte[4] { FunctionBlockID, 0, 0, 0 };

            bool invert = OutputConnectors[0].IsInverted ? true : false;

            byte typeOption = 0;

            if (invert == true)
            {
                typeOption = (byte)(typeOption | 128);
            }



            numberSet[1] = typeOption;

            // The cast to ushort keeps only the low 16 bits of the parsed value.
            byte[] blockNumber = BitConverter.GetBytes
                ((ushort)GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));


            numberSet[2] = blockNumber[0];
            numberSet[3] = blockNumber[1];

            return numberSet;
        }

        /// <summary>
        /// An unconnected input is encoded as the two bytes of 8191, or of 16383 when the input is
        /// inverted, in BitConverter byte order. connectorNumber does not change the result in the
        /// base class.
        /// </summary>
        public virtual byte[] GetBinaryDataForNotConnectedInput(int connectorNumber, bool isInputInverted)
        {
            ushort number = 8191;

            if (isInputInverted)
            {
                number = 16383;
            }

            return BitConverter.GetBytes(number);
        }

        /// <summary>
        /// Some function blocks require to get 2 byte reserve data toadded. This function depends on that. 
        /// By default this will give empty array.
        /// </summary>
        /// <returns></returns>
        public virtual byte[] GetReserveDataForFunctionBlock()
        {
            // The base adds no reserve bytes; subclasses that need the two-byte reserve return it.
            return new byte[0];
        }

        #endregion
        #endregion

        /// <summary>
        /// This function returns the cross reference data associated with this
        /// element.
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public virtual ICrossReferenceInformation GetCrossReferenceData(ISymbolTable symbolTable, ICircuitDiagram circuitDiagram)
        {
            // Creates the reusable container on first use, which also covers deserialized blocks,
            // and empties it before each fill.
            if (crossReferenceInfo == null)
            {
                this.crossReferenceInfo = new CrossReferenceInformation();
            }
            crossReferenceInfo.Clear();
            String strAllocationNumber = String.Empty;
            EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(oprandStruct.AllocationNumber);
            bool isTimerCounterType = false;
            // Timer and counter blocks list their consecutive devices as self references; other
            // blocks list one self reference.
            if (operandType == EnumOperandTypes.TimerCounterContact || operandType == EnumOperandTypes.TimerCounterCurrentValue)
            {
                isTimerCounterType = true;
            }
            // Order of rows: one per wired input, one per block fed by each output, then self
            // references, then secondary operands.
            foreach (InputConnector item in this.inputConnectors)
            {
                this.ProcessInputConenctorOperand(item, circuitDiagram);                
            }
            foreach (OutputConnector item in this.outputConnector)
            {
                this.ProcessOutputConnectorOperand(item, circuitDiagram);
            }
            if (isTimerCounterType)
            {
                this.AddConsecutiveSelfReference(symbolTable, operandType);
            }
            else
            {
                this.AddSelfReference(symbolTable, circuitDiagram);
            }            
            this.ProcessSecondaryOperandList(symbolTable);
            return crossReferenceInfo;            
        }

        /// <summary>
        /// Get the data type of each operand which was assigned in functional
        /// block parameter list.
        /// </summary>
        /// <param name="operandIndex">index of the operand in the parameter list</param>
        /// <returns>enum values such as "Word/Modbus" "Double Word/Integer 
        /// "8Bit Data/Double Float" "8Bit Data/Double Word"</returns>
        public virtual EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // NoDataType is reported as Word, so with this base behaviour the "-" data-type branch
            // in AddDataForSecondaryOperand is reached only through an override.
            if (DataType == EnumDataTypes.NoDataType)
                return EnumDataTypes.Word;
           
            return DataType;
        }

        /// <summary>
        /// Get the number of operands which was ocupied by the each operand which 
        /// was assigned in functional block parameter list. UP to 16 bits are
        /// allocated, then the occupied operands will be 1. If 33 it will 
        /// return 2.
        /// </summary>
        /// <param name="operandIndex">index of the operand in the parameter list</param>
        /// <returns>number of operands that can be assigned in that secondary operand 
        /// place</returns>
        public virtual int GetNumberOfOcupiedOperands(int operandIndex)
        {
            // The base class treats every operand as occupying one address; ProcessOperand scales
            // this count by the data type.
            return 1;
        }

        public virtual EnumDataTypes GetOperandFieldDataType(int operandIndex)
        {
            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        /// Walk through the all operands and update to the EnumOperandField 
        /// wise cross reference data.
        /// </summary>
        /// <param name="symbolTable">symbol table for getting the tag name and comment</param>
        public virtual void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            // operandIndex is advanced before the None check, so it always equals the operand's
            // position in the list, even when entries are skipped. The base passes a repeat count
            // of 1.
            String strAllocationNumber = String.Empty;
            int operandIndex = -1;
            int numberOfRepeats = 1;
            foreach (OperandStruct operandStruct in this.ListOfSecondryOperands)
            {
                operandIndex++;
                if (operandStruct.EnumOperandFieldType == EnumOperandFieldType.None)
                    continue;                
                strAllocationNumber = operandStruct.AllocationNumber;
                
                ProcessOperand(operandIndex,
                    GetNumberOfOcupiedOperands(operandIndex),
                    numberOfRepeats,
                    GetDataTypeOfEachOperand(operandIndex), 
                    strAllocationNumber,
                    symbolTable);                
               
            }
        }

        /// <summary>
        /// it walk through the operand list created from the operand string
        /// and add each item as a cross reference data
        /// </summary>
        /// <param name="operand">operand string to be </param>
        /// <param name="symbolTable">symbol table used to get the table & com</param>
        protected void
            ProcessOperand(
            int operandNumber,
            int occupiedOperands,
            int repeats,
            EnumDataTypes dataType,
            String operand,
            ISymbolTable symbolTable)
        {

            // A negative operandNumber skips the field-type check; a non-negative one must lie
            // inside secondryOperandList.
            OperandStruct os = operandNumber >= 0 ? secondryOperandList[operandNumber] : null;

            if (os != null)
            {
                // Empty fields and normal fields without an address produce no rows.
                if (os.EnumOperandFieldType == EnumOperandFieldType.None ||
                    (os.EnumOperandFieldType == EnumOperandFieldType.NormalOnlyDataTypeField && os.AllocationNumber == string.Empty))
                {
                    return;
                }
            }

            // The operand is converted to its language-specific spelling before it is walked, so
            // the rows show that spelling.
            operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);

            MonitorOperand operandWalker = new MonitorOperand(operand);
            ITagValidator tv = TagValidator.Instance;


            int numberOfOperands = occupiedOperands;
            // Zero occupied operands or zero repeats add nothing, and constants never produce
            // cross-reference rows.
            if (occupiedOperands == 0 || repeats == 0)
                return;
            if (operandWalker.OperandType == EnumOperandTypes.Constant)          
                return;                       

            bool isBit = WindLDR.Globals.Functions.GlobalFunctions.IsBitDevice(operand);
            // Scales the address count by data type. For example, a Double on a word device walks
            // 2 addresses, on a bit device 32, and a Word on a bit device 16. ModbusCharacter on a
            // word device rounds up by 16, so 33 characters walk 3 addresses.
            switch (dataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    if (isBit)
                        numberOfOperands *= 16;
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    if (isBit)
                        numberOfOperands *= 32;
                    else
                        numberOfOperands *= 2;
                    break;
                case EnumDataTypes.ModbusCharacter:
                    {
                        if (!isBit)
                        {
                            numberOfOperands = occupiedOperands / 16;
                            if (occupiedOperands % 16 != 0)
                                numberOfOperands++;
                        }
                        break;
                    }
                default:
                    break;
            }
            // The first address is taken as given. Each later address, after incrementing, is
            // validated and the walk stops at the first invalid one, so a range that runs past the
            // device area is cut short.
            bool firstInstance = true;
            for (int repeatCount = 0; repeatCount < repeats; repeatCount++)
            {
                for (int counter = 0; counter < numberOfOperands; counter++)
                {
                    EnumOperandTypes type = operandWalker.GetOperandTypeDetail(operandWalker.OperandType, operandWalker.AllocationNumber, WindLDR.Globals.Functions.GlobalFunctions.PLCType);
                    if (!firstInstance)
                    {
                        string operandString = operandWalker.OperandString;
                        if (!tv.ValidateAllocationNumber(type, operandWalker.OperandType, operandWalker.AllocationNumber))
                        {
                            return;
                        }
                    }
                    // The "+n" offset comes from the counter only when occupiedOperands is above
                    // 1. A single Double operand scaled to two addresses therefore lists both
                    // without an offset. The repeat argument is -1 when there is only one repeat.
                    if (repeats == 1)
                    {
                        if (occupiedOperands > 1)
                        {
                            AddDataForSecondaryOperand(operandNumber,
                                                       counter,
                                                       -1,
                                                       operandWalker.OperandString,
                                                       symbolTable);
                        }
                        else
                        {
                            AddDataForSecondaryOperand(operandNumber,
                                                       0,
                                                       -1,
                                                       operandWalker.OperandString,
                                                      symbolTable);
                        }
                    }
                    else
                    {
                        if (occupiedOperands > 1)
                        {
                            AddDataForSecondaryOperand(operandNumber,
                                                       counter,
                                                       repeatCount,
                                                       operandWalker.OperandString,
                                                       symbolTable);
                        }
                        else
                        {
                            AddDataForSecondaryOperand(operandNumber,
                                                       0,
                                                       repeatCount,
                                                       operandWalker.OperandString,
                                                      symbolTable);
                        }
                    }
                    firstInstance = false;
                    // Timer/counter preset operands are not incremented, so every row repeats the
                    // same address. Other operands advance by one only when their number parses to
                    // -1 or above.
                    if (operandWalker.OperandType != EnumOperandTypes.TimerCounterPresetValue)
                    {
                        if (GlobalFunctions.GetAllocationNumberValue(operandWalker.OperandString) > -1)
                        {
                            operandWalker.IncrementOperand(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add data related to the secondary operand to the cross reference list
        /// </summary>
        /// <param name="offsetbase">offset value from the base address eg: DB00 offset 0</param>
        private void AddDataForSecondaryOperand(int operandNumber,
            int offsetbase, int repeat,
            String operand, ISymbolTable symbolTable)
        {
            // Fills one cross-reference row for a secondary operand: a data-type label, the block
            // name, the parameter name with "+offset" when offset is nonzero, the block's own
            // address as DeviceAddress, and the tag name and comment looked up from the symbol
            // table.
            ICrossReferenceData data = new CrossReferenceData();

            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand);
            if (operandType == EnumOperandTypes.TimerCounterContact
                || operandType == EnumOperandTypes.TimerCounterCurrentValue)
            {
                operandType = GlobalFunctions.GetTimerCounterType(operand);
            }
            // Bit devices are labelled as bits and analog inputs as integers whatever the
            // operand's data type; other devices take the label of their data type, with Word as
            // the default.
            if (GetDataTypeOfEachOperand(operandNumber) == EnumDataTypes.NoDataType)
            {
                data.FBDDataType = "-";
            }
            else if (IsBitTypeOperand(operandType))
            {

                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
            }
            else if (operandType == EnumOperandTypes.AnalogInput)
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");

            }
            else
            {
                EnumDataTypes dataType = GetDataTypeOfEachOperand(operandNumber);
                switch (dataType)
                {
                    case EnumDataTypes.Word:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");

                            break;
                        }
                    case EnumDataTypes.Integer:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                            break;
                        }
                    case EnumDataTypes.Double:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("DOUBLE");
                            break;
                        }
                    case EnumDataTypes.Long:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("LONG");
                            break;
                        }
                    case EnumDataTypes.Float:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("FLOAT");
                            break;
                        }
                    default:
                        {

                            data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                            break;
                        }
                }
            }

            data.BlockType = this.FunctionBlockName;
            data.Parameter = this.GetParameterNameForSecondaryOperands(operandNumber);
            // For example, parameter "Preset" with offset 2 becomes "Preset+2".
            if (offsetbase != 0)
                data.Parameter += "+" + offsetbase.ToString();
            data.DeviceAddress = OperandStructure.AllocationNumber;
            data.OperandPrompt = operand;
            data.SymbolName = operand;
            data.Point = this.BlockRectangle.Location;
            data.TagName = symbolTable.GetTagName(operand);
            data.Comment = symbolTable.GetComment(data.TagName);
            crossReferenceInfo.Add(data);
        }


        /// <summary>
        /// Get Block connected to the input connector in the FBD.
        /// </summary>
        /// <param name="connector"></param>
        /// <param name="circuitDiagram"></param>
        /// <returns></returns>
        public IFunctionBlock ConnectedFunctionBlockAtInputConnector(IFBConnector connector, ICircuitDiagram circuitDiagram)
        {
            // Uses only the first wire. The wire's key is the source block's device address, and a
            // SOCKET is replaced by the block its SourceFB address resolves to. Returns null when
            // there is no wire or no diagram; the lookup itself is expected to find a block.
            IFunctionBlock fb=null ;
            if (connector.ConnectedWireList.Count > 0 && circuitDiagram!=null)
            {
                KeyValuePair<string, int> connectedWireData = connector.ConnectedWireList[0];
                IFunctionBlock tmpFB = circuitDiagram.GetFunctionBlockForDeviceAddress(connectedWireData.Key);
                if (tmpFB.FunctionBlockType.Equals (FBType.SOCKET))
                {
                    tmpFB = circuitDiagram.GetFunctionBlockForDeviceAddress(((PlugSocketEntity)tmpFB).SourceFB.OperandStructure.AllocationNumber);
                }
                fb = tmpFB;
            }
            return fb;
        }
        /// <summary>
        /// Returns the block on the first wire of the output, without plug resolution; use
        /// GetListOfFunctionBlockConnectedToOutputConnector for all wires.
        /// </summary>
        public IFunctionBlock ConnectedFunctionBlockAtOutputConnector(IFBConnector connector, ICircuitDiagram circuitDiagram)
        {
            IFunctionBlock fb = null;
            if (connector.ConnectedWireList.Count > 0 && circuitDiagram != null)
            {
                KeyValuePair<string, int> connectedWireData = connector.ConnectedWireList[0];
                fb = circuitDiagram.GetFunctionBlockForDeviceAddress(connectedWireData.Key);
            }
            return fb;
        }

        /// <summary>
        /// Adds one row per wired input, seen from the source block: DeviceAddress is the source's
        /// address and the symbol and prompt are this block's address. Unwired inputs add nothing.
        /// </summary>
        private void ProcessInputConenctorOperand(IFBConnector conenctor, ICircuitDiagram circuitDiagram)
        {
            ICrossReferenceData data = new CrossReferenceData();
            IFunctionBlock block = this.ConnectedFunctionBlockAtInputConnector(conenctor, circuitDiagram);
            if (block != null)
            {
                EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(block.OperandStructure.AllocationNumber);

                // For analog inputs 2 to 5 with the enhanced touch-analog option, the source
                // block's DataType is recomputed, which changes that block, and only Word or
                // Integer is labelled. Any other type leaves FBDDataType unset.
                if ((operandType == EnumOperandTypes.AnalogInput) &&
                    GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected && (block.BlockNumber >= 2) && (block.BlockNumber <= 5))
                {
                    UpdateDataTypeOfAnalogInput(circuitDiagram, block);

                    switch (block.DataType)
                    {
                        case EnumDataTypes.Word:
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                            break;

                        case EnumDataTypes.Integer:
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                            break;
                    }
                }
                else
                    data.FBDDataType = SetDataTypeOfInputConnector(operandType, data);

                SetBlockType(block, data, operandType);

                // The parameter is the source block's output name, because the row describes where
                // that output goes.
                data.Parameter = block.GetParameterNameForOutPutConnector();
                data.SymbolName = this.OperandStructure.AllocationNumber;
                data.DeviceAddress = block.OperandStructure.AllocationNumber;
                data.OperandPrompt = this.OperandStructure.AllocationNumber;

                data.Point = block.BlockRectangle.Location;
                crossReferenceInfo.Add(data);
            }
        }

        /// <summary>
        /// Decodes one operand from the start of bytArray with a new binary code generator each
        /// call; addSize is updated by the decoder.
        /// </summary>
        protected virtual string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
        {
            WindLDR.DataClasses.PLCs.BinaryCodeGenerator binaryCodeGenerator = new WindLDR.DataClasses.PLCs.BinaryCodeGenerator(new WindLDR.DataClasses.PLCs.FT1ABinaryCodeGenerator());
            return binaryCodeGenerator.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
        }

        /// <summary>
        /// Lists every wire on the output, not only the first. A PLUG is replaced by its
        /// DestinationFB, and the wire's value indexes that block's input connectors.
        /// </summary>
        public List<KeyValuePair<IFunctionBlock, IFBConnector>> GetListOfFunctionBlockConnectedToOutputConnector(IFBConnector conenctor, ICircuitDiagram circuitDiagram)
        {
            var connectedFB = new List<KeyValuePair<IFunctionBlock, IFBConnector>>();
            foreach (KeyValuePair<string, int> connectedWireData in conenctor.ConnectedWireList)
            {
                IFunctionBlock fb = circuitDiagram.GetFunctionBlockForDeviceAddress(connectedWireData.Key);
                if (fb.FunctionBlockType.Equals(FBType.PLUG))
                {
                    fb = ((PlugSocketEntity)circuitDiagram.GetFunctionBlockForDeviceAddress(connectedWireData.Key)).DestinationFB;
                }

                connectedFB.Add(new KeyValuePair<IFunctionBlock, IFBConnector>(fb, fb.InputConnectors[connectedWireData.Value]));
            }
            return connectedFB;
        }

        /// <summary>
        /// One row per block fed by this output. The bit or word label comes from this block's own
        /// operand type, and for word operands from the receiving block's DataType.
        /// </summary>
        private void ProcessOutputConnectorOperand(IFBConnector conenctor, ICircuitDiagram circuitDiagram)
        {
            foreach (KeyValuePair<IFunctionBlock, IFBConnector> fbKeyPairValue in this.GetListOfFunctionBlockConnectedToOutputConnector(conenctor, circuitDiagram))
            {
                IFunctionBlock block = fbKeyPairValue.Key;
                ICrossReferenceData data = new CrossReferenceData();


                EnumOperandTypes operandType =
                    WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(this.OperandStructure.AllocationNumber);

                if (IsBitTypeOperand(operandType))
                {
                    data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");
                }
                else
                {
                    EnumDataTypes dataType = block.DataType;
                    switch (dataType)
                    {
                        case EnumDataTypes.Word:
                            {
                                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                                break;
                            }
                        case EnumDataTypes.Integer:
                            {
                                data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                                break;
                            }
                        case EnumDataTypes.Double:
                            {
                                data.FBDDataType = XMLResourceManager.Default.GetMLString("DOUBLE");
                                break;
                            }
                        case EnumDataTypes.Long:
                            {
                                data.FBDDataType = XMLResourceManager.Default.GetMLString("LONG");
                                break;
                            }
                        case EnumDataTypes.Float:
                            {
                                data.FBDDataType = XMLResourceManager.Default.GetMLString("FLOAT");
                                break;
                            }
                        default:
                            {
                                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                                break;
                            }
                    }

                }
                data.BlockType = block.FunctionBlockName;
                // When the receiving connector's parent resolves to a PLUG, the parameter is named
                // from the plug's connector number. Parameter names are 1-based, so connector 0 is
                // named with index 1.
                if (circuitDiagram.GetFunctionBlockForDeviceAddress(fbKeyPairValue.Value.ParentFBAllocationNum).FunctionBlockType.Equals(FBType.PLUG))
                {
                    data.Parameter = block.GetParameterNameForInputConnector((circuitDiagram.GetFunctionBlockForDeviceAddress(fbKeyPairValue.Value.ParentFBAllocationNum) as PlugSocketEntity).ConnectorNumber + 1);
                }
                else
                {
                    data.Parameter = block.GetParameterNameForInputConnector(fbKeyPairValue.Value.ConnectorNumber + 1);
                }
                data.DeviceAddress = block.OperandStructure.AllocationNumber;
                data.OperandPrompt = this.OperandStructure.AllocationNumber;
                data.SymbolName = this.OperandStructure.AllocationNumber;
                data.Point = block.BlockRectangle.Location;
                crossReferenceInfo.Add(data);
            }

        }


        /// <summary>
        /// Labels a wired input as a bit when the source operand is a bit type, otherwise as a
        /// word.
        /// </summary>
        public virtual string SetDataTypeOfInputConnector(EnumOperandTypes operandType, ICrossReferenceData data)
        {
            if (IsBitTypeOperand(operandType))
            {
                return XMLResourceManager.Default.GetMLString("IDS_BIT");
                 
            }
            else
            {
                return XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                 
            }
        }

        /// <summary>
        /// The five terminal operand types get short fixed labels; every other source is labelled
        /// with its block name.
        /// </summary>
        private static void SetBlockType(IFunctionBlock block, ICrossReferenceData data, EnumOperandTypes operandType)
        {
            if (operandType == EnumOperandTypes.BitDataTypeDigitalInput)
            {
                data.BlockType = "I";
            }
            else if (operandType == EnumOperandTypes.BitDataTypeOutputRelay)
            {
                data.BlockType = "Q";
            }
            else if (operandType == EnumOperandTypes.BitDataTypeOperationMemory)
            {
                data.BlockType = "M";
            }
            else if (operandType == EnumOperandTypes.SystemMemory)
            {
                data.BlockType = "SM";
            }
            else if (operandType == EnumOperandTypes.RSControl)
            {
                data.BlockType = "R";
            }
            else
                data.BlockType = block.FunctionBlockName;
        }

        /// <summary>
        /// The same five operand types that SetBlockType labels with a letter.
        /// </summary>
        private bool IsTerminalTypeOperand(EnumOperandTypes operand)
        {
            bool isTerminalType = false;
            if (operand == EnumOperandTypes.BitDataTypeDigitalInput ||
                operand == EnumOperandTypes.BitDataTypeOutputRelay ||
                operand == EnumOperandTypes.BitDataTypeOperationMemory ||
                operand == EnumOperandTypes.SystemMemory ||
                operand == EnumOperandTypes.RSControl)
                isTerminalType = true;

            return isTerminalType;
        }

        /// <summary>
        /// Builds the block's own cross-reference row. The data type comes from the operand kind,
        /// and then from the block's DataType, with Word as the default. The block-type label is
        /// "SM" or operandSymbol for terminals and the block name otherwise. The parameter is "-".
        /// </summary>
        private void AddSelfReference(ISymbolTable symbolTable, ICircuitDiagram circuitDiagram)
        {
            ICrossReferenceData data = new CrossReferenceData();

            EnumOperandTypes operandType =
                WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(this.OperandStructure.AllocationNumber);

            if (IsBitTypeOperand(operandType))
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");                 
            }
            else if (operandType == EnumOperandTypes.AnalogInput)
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                 
            }
            else
            {
                EnumDataTypes dataType = this.DataType;
                switch (dataType)
                {
                    case EnumDataTypes.Word:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                            break;
                        }
                    case EnumDataTypes.Integer:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                            break;
                        }
                    case EnumDataTypes.Double:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("DOUBLE");
                            break;
                        }
                    case EnumDataTypes.Long:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("LONG");
                            break;
                        }
                    case EnumDataTypes.Float:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("FLOAT");
                            break;
                        }
                    default:
                        {
                            data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                            break;
                        }
                }
            }

            // For analog inputs 2 to 5 with the touch-analog option, DataType is recomputed from
            // the cartridge range first and the label replaced when the result is Integer or Word.
            if ((operandType == EnumOperandTypes.AnalogInput) &&
                GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected && (this.BlockNumber >= 2) && (this.BlockNumber <= 5))
            {
                UpdateDataTypeOfAnalogInput(circuitDiagram, this);

                switch (this.DataType)
                {
                    case EnumDataTypes.Integer:
                        data.FBDDataType = XMLResourceManager.Default.GetMLString("DATATYPE_INTEGER");
                        break;

                    case EnumDataTypes.Word:
                        data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                        break;
                }
            }

            if (IsTerminalTypeOperand(operandType))
            {
                data.BlockType = (operandType == EnumOperandTypes.SystemMemory) ? "SM" : operandSymbol;
            }
            else
            {
                data.BlockType = functionBlockName;
            }

            data.Parameter = "-";
            data.DeviceAddress = OperandStructure.AllocationNumber;
            data.OperandPrompt = this.OperandStructure.AllocationNumber;
            data.SymbolName = this.OperandStructure.AllocationNumber;
            data.Point = this.BlockRectangle.Location;
            data.TagName = symbolTable.GetTagName(OperandStructure.AllocationNumber);
            data.Comment = symbolTable.GetComment(data.TagName);
            crossReferenceInfo.Add(data);
        }

        /// <summary>
        /// Sets block.DataType from the analog cartridge range for inputs 2 to 5. If the cartridge
        /// is not configured for that input, the type is still set, to Integer, and false is
        /// returned. Other block numbers always get Integer and return true. The diagram's PLC
        /// settings must be FAS_FT1A, or the cast throws.
        /// </summary>
        private bool UpdateDataTypeOfAnalogInput(ICircuitDiagram circuitDiagram, IFunctionBlock block)
        {
            IFunctionAreaSettings fasSettings = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)circuitDiagram.GetPlc().GetFunctionAreaSettings();

            EnumDataTypes newDateType = EnumDataTypes.Integer;
            bool isSuccessUpdateDataRegister = false;

            // Each of inputs 2 to 5 reads its signal type, cartridge data type and two range
            // limits from fixed settings indexes. The minimum is read with the Int16_32767to32767
            // enum value and no signal type, the maximum with the cartridge's own type and signal
            // type. Convert.ToInt32 throws FormatException if a limit string is not an integer.
            switch (block.BlockNumber)
            {
                case 2:
                    if (CheckIfAnalogInputSettingDoneOnFAS(2, circuitDiagram))
                    {
                        string signaltype = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(290);
                        EnumAnalogCartridgeDataType cartridgeDatatype1 = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum(290);

                        int minAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(292, EnumAnalogCartridgeDataType.Int16_32767to32767, string.Empty));
                        int maxAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(294, cartridgeDatatype1, signaltype));

                        newDateType = CheckForRangeAnddecideDataType(minAnalogCartridgeValue, maxAnalogCartridgeValue);
                        isSuccessUpdateDataRegister = true;
                    }
                    break;

                case 3:
                    if (CheckIfAnalogInputSettingDoneOnFAS(3, circuitDiagram))
                    {
                        string signaltype = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(291);
                        EnumAnalogCartridgeDataType cartridgeDatatype2 = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum(291);

                        int minAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(298, EnumAnalogCartridgeDataType.Int16_32767to32767, string.Empty));
                        int maxAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(300, cartridgeDatatype2, signaltype));

                        newDateType = CheckForRangeAnddecideDataType(minAnalogCartridgeValue, maxAnalogCartridgeValue);
                        isSuccessUpdateDataRegister = true;
                    }
                    break;

                case 4:
                    if (CheckIfAnalogInputSettingDoneOnFAS(4, circuitDiagram))
                    {
                        string signaltype = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(306);
                        EnumAnalogCartridgeDataType cartridgeDatatype3 = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum(306);

                        int minAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(308, EnumAnalogCartridgeDataType.Int16_32767to32767, string.Empty));
                        int maxAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(310, cartridgeDatatype3, signaltype));

                        newDateType = CheckForRangeAnddecideDataType(minAnalogCartridgeValue, maxAnalogCartridgeValue);
                        isSuccessUpdateDataRegister = true;
                    }
                    break;

                case 5:
                    if (CheckIfAnalogInputSettingDoneOnFAS(5, circuitDiagram))
                    {
                        string signaltype = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeSignalTypeAsString(307);
                        EnumAnalogCartridgeDataType cartridgeDatatype4 = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeDataTypeAsEnum(307);

                        int minAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(314, EnumAnalogCartridgeDataType.Int16_32767to32767, string.Empty));
                        int maxAnalogCartridgeValue = Convert.ToInt32((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgefilterMinMaxValueAsString(316, cartridgeDatatype4, signaltype));

                        newDateType = CheckForRangeAnddecideDataType(minAnalogCartridgeValue, maxAnalogCartridgeValue);
                        isSuccessUpdateDataRegister = true;
                    }
                    break;

                default:
                    {
                        newDateType = EnumDataTypes.Integer;
                        isSuccessUpdateDataRegister = true;
                    }
                    break;
            }

            // The block's DataType is overwritten on every call, with Integer when the input is
            // unconfigured or when no range check applies.
            block.DataType = newDateType;
            return isSuccessUpdateDataRegister;
        }
        #region Show Monitor Type
        /// <summary>
        /// Gives the value of what should be the monitor refresh mode to draw values in
        /// ladder monitoring.
        /// </summary>
        /// <param name="operandIndex">the index of the operand to be logged into this field</param>
        /// <param name="allocationNumber">The allocation number of the data device</param>
        /// <returns>returns 0 for no valid area,
        /// 1 for bit 6 digit
        /// 2 for bit 8 digit
        /// 3 for word 6 digit
        /// 4 for word 8 digit
        /// 5 for word 12 digit
        /// 6 for word Open type double word
        /// 7 for double word
        /// 8 for long word
        ///</returns>
        public virtual int GetBlockMonitorType(int operandIndex, String allocationNumber)
        {
            // An empty address gives 0, and constants and coil relays give 0. Timer/counter
            // contacts, current values and timer or counter contacts give 6, and data registers
            // and analog inputs give 3. Any other operand keeps the value of
            // GetBlockMonitorType(), which is 1 in the base class.
            int monitortype = GetBlockMonitorType();
            if (allocationNumber.Length == 0)
            {
                monitortype = 0;
            }
            else
            {
                EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(allocationNumber);
                if (
                    operandType == EnumOperandTypes.Constant ||
                    operandType == EnumOperandTypes.BitDataTypeCoilRelay
                   )
                {
                    monitortype = 0;

                }
                else if (
                    operandType == EnumOperandTypes.TimerCounterContact ||
                    operandType == EnumOperandTypes.TimerCounterCurrentValue ||
                    operandType == EnumOperandTypes.TimerContact ||
                    operandType == EnumOperandTypes.CounterContact
                    )
                {
                    monitortype = 6;
                }
                else if (
                    operandType == EnumOperandTypes.DataRegister ||
                    operandType == EnumOperandTypes.AnalogInput
                    )
                {
                    monitortype = 3;
                }

            }



            return monitortype;
        }

        /// <summary>
        /// Gives the value of what should be the monitor refresh mode to draw values in
        /// ladder monitoring.
        /// </summary>
        /// <returns>returns 0 for no valid area,
        /// 1 for bit 6 digit,
        /// 2 for bit 8 digit,
        /// 3 for word 6 digit,
        /// 4 for word 8 digit,
        /// 5 for word 12 digit,
        /// 6 for word Open type double word,
        /// 7 for double word , 
        /// 8 for long word</returns>
        public virtual int GetBlockMonitorType()
        {
            // The base class reports 1, a 6-digit bit display according to the list above.
            return 1;
        }
        #endregion
        #region Parameter and operator related

        /// <summary>
        /// Gets the parameter name of operands to be displayed in the monitor output window a
        /// and the data report.
        /// This function should be over ridden base on the perameters handled
        /// </summary>
        /// <param name="index">1 based index</param>
        /// <returns></returns>
        public virtual string GetParameterNameForInputConnector(int index)
        {
            // Not localized; index 2 gives "Input 2". Callers pass ConnectorNumber + 1.
            return string.Format("Input {0}", index.ToString());
        }


        public virtual string GetParameterNameForOutPutConnector()
        {
            return "Output";
        }

        /// <summary>
        /// Gets the parameter name of operands to be displayed in the monitor output window a
        /// and the data report.
        /// This function should be over ridden base on the perameters handled
        /// </summary>
        /// <param name="index">0 based index</param>
        /// <returns></returns>
        public virtual string GetParameterNameForSecondaryOperands(int index)
        {
            // The base names every secondary operand "-"; AddDataForSecondaryOperand uses this as
            // the parameter column.
            return "-";
        }
        #endregion
        public int HelpID
        {
            get { return helpID; }
        }

        public int CursorID
        {
            get { return cursorID; }
        }

        public string FunctionBlockName
        {
            get { return functionBlockName; }
        }

        public virtual byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            return new byte[] { };
        }

        /// <summary>
        /// Always 100 zero entries. IsFunctionBlockBitOn reads indexes 0 and 1, so the list must be
        /// initialized before monitoring starts.
        /// </summary>
        public void InitalizeCurrentValueList()
        {
            currentValue.Clear();
            for (int index = 0; index < 100; index++)
            {
                currentValue.Add(0);
            }
        }

        /// <summary>
        /// Gets or sets the flag whether this block can be compared while program comparision
        /// </summary>
        public bool CanCompareFunctionBlock
        {
            // When false, the block is meant to be left out of program comparison; the comparison
            // code in this class does not read it.
            get
            {
                return this.compareBlock;
            }
            set
            {
                this.compareBlock = value;
            }
        }
        /// <summary>
        /// Reads the option and block number from the code file byte array.
        /// This should be overridden depending on the type option set in 
        /// the code file.
        /// </summary>
        /// <param name="codeFileData">byte array</param>
        public virtual void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
        {
            // Byte 0 is the type option. Bit 128 marks output 0 as inverted and is then cleared in
            // the caller's array. The flag is never reset here, so a block that is already
            // inverted stays inverted.
            byte typeOption = codeFileData[0];

            if ((typeOption & 128) > 0)
            {
                OutputConnectors[0].IsInverted = true;
                codeFileData[0] = (byte)(typeOption ^ 128);
            }

            // Bytes 1 and 2 are read as a signed Int16 in BitConverter order. For example, [0x80,
            // 0x2C, 0x01] gives an inverted output and block number 300, and values of 0x8000 or
            // more come out negative.
            byte[] messageSet = new byte[2];
            messageSet[0] = codeFileData[1];
            messageSet[1] = codeFileData[2];

            BlockNumber = BitConverter.ToInt16(messageSet, 0);
        }

        /// <summary>
        /// Function is used to read the additional function block data from the code
        /// file data. This needs to be overridden when there are additonal function 
        /// block specific binary data in the code file.
        /// </summary>
        /// <param name="codeFileData">The code file data which will have the entire binay data block</param>
        public virtual void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
        {
        }

        /// <summary>
        /// Function is used to read the additional function block data from the code
        /// file data. This needs to be overridden when there are additonal function 
        /// block specific binary data in the code file.
        /// </summary>
        /// <param name="codeFileData">The code file data which will have the entire binay data block</param>
        public virtual void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable, ICircuitDiagram circuitDiagram)
        {
        }
        /// <summary>
        /// Gets the list of operands in the functional block.
        /// </summary>
        /// <returns>List of Operand objects holding operand and its data types</returns>
        public List<OperandStruct> GetOperandList()
        {
            // Returns the live list, not a copy, so changes by the caller affect the block.
            return secondryOperandList;
        }

        /// <summary>
        /// Cell data in the functional block properties window. In the functional 
        /// block properties window the cell will have the delployer options and 
        /// the combo box based on the operand index. this can be combo type or 
        /// delployer type or none. Look for the return types of 
        /// EnumOperandFieldType.
        /// </summary>
        /// <param name="operandIndex">0 based index</param>
        /// <returns>the type of the field, this can be none, combo or depsloyer</returns>
        public virtual EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // The base treats every operand field as a normal data-type field.
            return EnumOperandFieldType.NormalOnlyDataTypeField;
        }


        public bool GetRepeatFlag(int operandIndex)
        {
            // An index past the end reads as false; a negative index throws.
            return (operandIndex >= secondryOperandList.Count) ? false
                : secondryOperandList[operandIndex].RepeatFlag;
        }

        public void SetRepeatFlag(int operandIndex, bool newValue)
        {
            // An index past the end is ignored; a negative index throws.
            if (operandIndex >= secondryOperandList.Count)
                return;
            secondryOperandList[operandIndex].RepeatFlag = newValue;
        }

        public void SetFBElementConfiguration(IRungElementConfiguration aElementConfiguration)
        {
            IElementConfiguration = aElementConfiguration;
        }

        public IRungElementConfiguration GetFBElementConfiguration()
        {
            return IElementConfiguration;
        }

        public IRungElementConfiguration IElementConfiguration
        {
            set
            {
                fbElementConfiguration = value;
            }
            get { return fbElementConfiguration; }
        }
        #region Inital Value

        /// <summary>
        /// Recomputes every connector rectangle and its start and end points from the current block
        /// rectangle. Input end points sit half an offset left of the rectangle's right edge,
        /// output end points half an offset to the right of it. It must run after construction,
        /// after each move, and after SetInputs or SetOutputs.
        /// </summary>
        public void AllignConnectorPosition()
        {
            foreach (InputConnector connector in inputConnectors)
            {
                connector.ConnectorRectangle = GetInputConnectorPosition(connector.ConnectorNumber);
                connector.StartPosition = new Point(connector.ConnectorRectangle.Left - ScreenConstants.BlockOffset / 2, connector.ConnectorRectangle.Top);
                connector.EndPosition = new Point(connector.ConnectorRectangle.Right - ScreenConstants.BlockOffset / 2, connector.ConnectorRectangle.Top);
            }
            foreach (OutputConnector connector in outputConnector)
            {
                connector.ConnectorRectangle = GetOutputConnectorPosition();
                connector.StartPosition = new Point(connector.ConnectorRectangle.Left - ScreenConstants.BlockOffset / 2, connector.ConnectorRectangle.Top);
                connector.EndPosition = new Point(connector.ConnectorRectangle.Right + ScreenConstants.BlockOffset / 2, connector.ConnectorRectangle.Top);
            }
        }
        #endregion

        #region ValidationFunctionBlock

        /// <summary>
        /// Input terminals only need a connected output. Output terminals fail only when both sides
        /// are unconnected and then post a single error. Other blocks fail if either side fails,
        /// and each side posts its own errors.
        /// </summary>
        public bool ValidateFBConnectors()
        {
            bool result = true;
            inputInfoList = new List<UnconnectedStateInfo>();       
            int countToCheckUnconnectedState = 0;
            if (IsInputTypeTerminal(this.FunctionBlockType))
            {
                if (!IsOutputTerminalConnected(this))
                    result = false;
            }
            else if (IsOutputTypeTerminal(this.FunctionBlockType))
            {
                if (!IsInputTerminalConnected(this) && !IsOutputTerminalConnected(this))
                {
                    ConnectionError(this, XMLResourceManager.Default.GetMLString("ERROR_OUTPUTTERMINAL_ATLEASTONECONNECTORS"));
                    result = false;
                }
            }
            else
            {
                // result is overwritten by the output check, so the counter is what records an
                // input failure.
                result = IsInputTerminalConnected(this);
                if (!result)
                    countToCheckUnconnectedState++;
                result = IsOutputTerminalConnected(this);
                if (!result)
                    countToCheckUnconnectedState++;
            }
            if (countToCheckUnconnectedState > 0)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Counts unconnected inputs. An ordinary block fails only when all its inputs are
        /// unconnected and then gets one error; for example, 3 inputs with 1 wired passes. A block
        /// with no inputs also fails, since 0 ≥ 0. For output terminals any unconnected input
        /// returns false without an error here.
        /// </summary>
        public virtual bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool result = true;
            int connectedState = 0;
            int inputCount = block.Inputs;
            Dictionary<int, string> unConnectedInputIndex = new Dictionary<int, string>();
            int index = 1;
            foreach (IFBConnector connector in block.InputConnectors)
            {
                if (!((InputConnector)connector).IsConnectedToBlock)
                {
                    unConnectedInputIndex.Add(index, block.GetParameterNameForInputConnector(index));
                    index++;
                    connectedState++;

                    if (IsOutputTypeTerminal(block.FunctionBlockType))
                    {
                        result = false;
                    }
                }
            }
            // Addition, subtraction and multiplication get a dedicated message; every other type
            // gets the general input-connector message.
            if ((!IsOutputTypeTerminal(block.FunctionBlockType) && connectedState >= inputCount))
            {
                result = false;
                switch (block.FunctionBlockType)
                {
                    case FBType.Addition:
                    case FBType.Subtraction:
                    case FBType.Multiplication:                   
                         ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_INPUT_CONNECTOR_MUST_BE_CONNECTED"));
                        break;
                    case FBType.DecodeWordData:
                    case FBType.DecodeMWordData:
                    case FBType.DecodeFloatWordData:
                    case FBType.DecodeDoubleWordData:
                    case FBType.DecodeLongWordData:
                    case FBType.EncodeWordData:
                    case FBType.EncodeMWordData:
               
                         ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_INPUT_CONNECTORS"));
                        break;
                    default:
                         ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_INPUT_CONNECTORS"));
                        break;


                }

            }
            return result;
        }

        /// <summary>
        /// Each unconnected output posts its own error unless the block is an output terminal, so a
        /// block with two unconnected outputs posts two errors.
        /// </summary>
        public virtual bool IsOutputTerminalConnected(IFunctionBlock block)
        {

            bool result = true;
            foreach (IFBConnector connector in block.OutputConnectors)
            {
                if (!((OutputConnector)connector).IsConnectedToBlock)
                {
                    if (!IsOutputTypeTerminal(block.FunctionBlockType))
                    {
                        ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_OUTPUT_CONNECTORS"));
                    }
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// This function validate FB and its data
        /// </summary>
        /// <param name="circuitDiagram"></param>
        /// <returns></returns>
        public bool ValidateFunctionBlockData(ICircuitDiagram circuitDiagram)
        {
            // The NonSerialized helpers and the error state are reset here because
            // ValidateFBDeviceAddress and the parameter checks read them. The checks run in a
            // fixed order: device address, connectors, parameters, analog-input data type.
            IsValidParameterInSimulation = true;
            bool result = true;

            errorCount = 0;
            parameterInfoList = new List<ParameterInfo>();
            xmlResourceManager = XMLResourceManager.Default;
            tagValidator = TagValidator.Instance;
            bool returnValue = true;
            // SetErrorCount adds one per failed check, except in data mode, where it resets the
            // count to zero.
            if(!ValidateFBDeviceAddress())
            {
                result = false;
                SetErrorCount();
            }
            if (!ValidateFBConnectors())
            {
                result = false;
                SetErrorCount();
            }
            if (!ValidateFBParameters(circuitDiagram))
            {
                result = false;
                SetErrorCount();
            }
            if (!ValidateAnalogInputFbForDataType(circuitDiagram))
            {
                result = false;
                SetErrorCount();
            }

            // Comparison blocks check whether an analog input wired to them has a different data
            // type or an unconfigured cartridge. The check stops at the first mismatch, and
            // recomputing the analog type updates that analog block's DataType.
            if (this is FBDDataClasses.SpecialFunctionBlocks.ComparisonFB)
            {
                bool incorrectInDataTYpe = false;

                foreach (InputConnector connector in InputConnectors)
                {
                    if (connector.ConnectedWireList.Count > 0)
                    {
                        if (!(incorrectInDataTYpe) && (this.ConnectedFunctionBlockAtInputConnector(connector, circuitDiagram).FunctionBlockType == FBType.ANALOGINPUT))
                        {
                            incorrectInDataTYpe = (this.ConnectedFunctionBlockAtInputConnector(connector, circuitDiagram).DataType != this.DataType);

                            if (!incorrectInDataTYpe)
                            {
                                incorrectInDataTYpe = (!this.UpdateDataTypeOfAnalogInput(circuitDiagram, this.ConnectedFunctionBlockAtInputConnector(connector, circuitDiagram)));
                            }
                        }
                        if (incorrectInDataTYpe)
                            break;
                    }

                    if (incorrectInDataTYpe)
                        break;
                }

                // On a mismatch the comparison block is marked as not simulatable. The analog
                // block wired to input 0 is marked too, whichever input held the mismatch.
                if (incorrectInDataTYpe)
                {
                    this.isValidParameterInSimulation = false;

                    int index = 0;

                    if (InputConnectors[index].ConnectedWireList.Count > 0)
                        this.ConnectedFunctionBlockAtInputConnector(InputConnectors[0], circuitDiagram).IsValidParameterInSimulation = false;
                }

            }
            // Any failed check clears the simulation flag, but the return value depends only on
            // errorCount. In data mode the count is zeroed, so the method can return true even
            // after failures.
            if (!result)
                IsValidParameterInSimulation = false;
            if (errorCount > 0)
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// This function validate the datatype of analog input with other FBs which are connected to its output connector
        /// </summary>
        /// <returns></returns>
        private bool ValidateAnalogInputFbForDataType(ICircuitDiagram circuitDiagram)
        {
            // Applies only to analog-input blocks. It recomputes their data type, then checks
            // every wire from their outputs, through plugs, to a comparison block. A type mismatch
            // or an unconfigured cartridge posts an error at the comparison block and sets its
            // IsDataTypeDifferent flag.
            bool result = true;
            if (this.fbType == FBType.ANALOGINPUT)
            {
                WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A fasSettings;
                fasSettings = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)circuitDiagram.GetPlc().GetFunctionAreaSettings();
                string signaltype = string.Empty;
                bool isSuccessUpdateDataRegister = false;
                isSuccessUpdateDataRegister = UpdateDataTypeOfAnalogInput(circuitDiagram, this);

                foreach (OutputConnector connector in this.OutputConnectors)
                {
                    foreach (KeyValuePair<string, int> connectedWireData in connector.ConnectedWireList)
                    {
                        bool isValueAssigneddToComprasionFB = false;
                        EnumDataTypes dataType = EnumDataTypes.Integer;

                        IFunctionBlock tmpFB = circuitDiagram.GetFunctionBlockForDeviceAddress(connectedWireData.Key);

                        // For a PLUG, both the type check and the reported block use the plug's
                        // destination block.
                        FBType type = tmpFB.FunctionBlockType == FBType.PLUG ? (tmpFB as PlugSocketEntity).DestinationFB.FunctionBlockType : tmpFB.FunctionBlockType;

                        if (tmpFB.FunctionBlockType == FBType.PLUG)
                        {
                            tmpFB = circuitDiagram.GetFunctionBlockForDeviceAddress((tmpFB as PlugSocketEntity).DestinationFB.OperandStructure.AllocationNumber);
                        }

                        if (type == FBType.AndComparison || type == FBType.OrComparison || type == FBType.RegisterComparison)
                        {
                            isValueAssigneddToComprasionFB = true;
                            dataType = ((FBDDataClasses.SpecialFunctionBlocks.ComparisonFB)tmpFB).DataType;
                        }
                        if (isValueAssigneddToComprasionFB)
                        {
                            // The error is reported with the comparison block's address, name,
                            // position and number, not the analog block's, so it appears on the
                            // comparison block.
                            if ((!(this.DataType == dataType)) || (!isSuccessUpdateDataRegister))
                            {
                                
                                string allocationNumber = string.IsNullOrEmpty(tmpFB.OperandStructure.AllocationNumber) ? string.Empty : "[" + tmpFB.OperandStructure.AllocationNumber + "]";
                                string fbDisplayName = tmpFB.FunctionBlockName + " (" + tmpFB.FunctionBlockDisplayText + ")" + allocationNumber;
                                Point location = tmpFB.BlockRectangle.Location;
                                uint blockNumber = (uint)(tmpFB.BlockNumber);
                                string errorMessage = string.Format(this.xmlResourceManager.GetMLString("IDS_DATATYPE_DIFFERENT_FOR_AI_DATACOMPARE"), tmpFB.BlockSymbol);
                               
                                AddErrorToErrorMessageHandler(allocationNumber, fbDisplayName, location, blockNumber, this.errorMessagetype, errorMessage, string.Empty);
                                result = false;                                
                                ((FBDDataClasses.SpecialFunctionBlocks.ComparisonFB)tmpFB).IsDataTypeDifferent = true;
                              
                            }
                            else if (((this.FunctionBlockID >= 2) && (this.FunctionBlockID <= 5)))
                            {                                
                                    ((FBDDataClasses.SpecialFunctionBlocks.ComparisonFB)tmpFB).IsDataTypeDifferent = false;
                            }
                           
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This function Decides the Analog input datatype is Word or Integer according to min and max range of analog cartridge
        /// </summary>
        /// <param name="minAnalogCartridgeValue"></param>
        /// <param name="maxAnalogCartridgeValue"></param>
        /// <returns></returns>
        private EnumDataTypes CheckForRangeAnddecideDataType(int minAnalogCartridgeValue, int maxAnalogCartridgeValue)
        {
            EnumDataTypes datatype = EnumDataTypes.Integer;

            // Integer when the range fits a signed 16-bit value; otherwise Word when the minimum
            // is at least 0 or the maximum at most 65535; otherwise Integer. For example, (0,
            // 4000) gives Integer, (0, 50000) gives Word and (-100, 40000) gives Word.
            if (minAnalogCartridgeValue >= (-32768) && maxAnalogCartridgeValue <= 32767)
            {
                datatype = EnumDataTypes.Integer; 
            }
            else if (minAnalogCartridgeValue >= 0 || maxAnalogCartridgeValue <= 65535)
            {
                datatype = EnumDataTypes.Word;
            }
            return datatype;
        }

        /// <summary>
        ///  This function check wether the user has done the configuration for analog input settingss
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool CheckIfAnalogInputSettingDoneOnFAS(int index, ICircuitDiagram circuitDiagram)
        {
            // The diagram's PLC settings are cast to the concrete function-area settings type,
            // which throws InvalidCastException for other settings objects.
            IFunctionAreaSettings fasSettings;
            fasSettings = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)circuitDiagram.GetPlc().GetFunctionAreaSettings();
            bool isSettingsDone = false;
            string cartriageType = string.Empty;
            switch (index)
            {
                case 0:
                    // Inputs 0 and 1 count as configured when their selection is 0x0 or 0x40.
                    // Inputs 2 and 3 check the cartridge type at settings index 288, inputs 4 and
                    // 5 the one at 304, and count as configured only for one of the two listed
                    // cartridge types. Any other index is false.
                    if ((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).AnalogDigitalSetting[0].selection == 0x0
                        || (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).AnalogDigitalSetting[0].selection == 0x40)
                        isSettingsDone = true;
                    break;
                case 1:
                    if ((fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).AnalogDigitalSetting[1].selection == 0x40
                         || (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).AnalogDigitalSetting[1].selection == 0)
                        isSettingsDone = true;

                    break;
                case 2:
                case 3:
                    cartriageType = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeType(288);
                    if (cartriageType == "FC6A-PJ2A" || cartriageType == "FC6A-PJ2CP")
                        isSettingsDone = true;

                    break;
                case 4:
                case 5:
                    cartriageType = (fasSettings as WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A).GetAnalogCartridgeType(304);
                    if (cartriageType == "FC6A-PJ2A" || cartriageType == "FC6A-PJ2CP")
                        isSettingsDone = true;

                    break;
                default:
                    isSettingsDone = false;
                    break;
            }

            return isSettingsDone;
        }

        private void SetErrorCount()
        {
            // In data mode the count is reset instead of incremented, so validation errors do not
            // make data-mode validation fail.
            if (GlobalFunctions.EditorMode != EnumEditorMode.DataMode)
            {
                errorCount = errorCount + 1;
            }
            else
            {
                errorCount = 0;
            }
        }
        /// <summary>
        /// This function validates FB parameters
        /// </summary>
        /// <param name="circuitDiagram"></param>
        /// <returns></returns>
        public virtual bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            // The base always returns true and only updates the simulation flag from the connector
            // check, which posts connection errors again. Terminal and interlock types skip it.
            // Subclasses override this method to validate their parameters.
            if (FBType.INPUT != this.FunctionBlockType && FBType.InternalRelay != this.FunctionBlockType && FBType.OUTPUT != this.FunctionBlockType && FBType.ANALOGINPUT != this.FunctionBlockType
                && FBType.IL != this.FunctionBlockType && FBType.IL1F != this.FunctionBlockType)
            {
                IsValidParameterInSimulation = ValidateFBConnectorsIfNotConnected();
            }
            return true;
        }
        /// <summary>
        /// This function validate FB Connectors if connected
        /// </summary>
        /// <returns></returns>
        public bool ValidateFBConnectorsIfNotConnected()
        {
            // Same result as the general branch of ValidateFBConnectors: false when either the
            // input check or the output check fails.
            bool result = true;
            inputInfoList = new List<UnconnectedStateInfo>();
            int countToCheckUnconnectedState = 0;
            result = IsInputTerminalConnected(this);
            if (!result)
                countToCheckUnconnectedState++;
            result = IsOutputTerminalConnected(this);
            if (!result)
                countToCheckUnconnectedState++;
            if (countToCheckUnconnectedState > 0)
            {
                result = false;
            }
            return result;
        }
        #region FB Configuration Validation

        /// <summary>
        /// Only the first extra argument is formatted into the message. The block description comes
        /// from this block, while the position and element ID come from the block argument.
        /// </summary>
        protected void ConnectionError(IFunctionBlock block, String errorMessage, params object[] additionalInfo)
        {
            IError errorMsg = new WindLDR.MessageHandler.Error();
            if (additionalInfo.Length > 0)
                errorMessage = string.Format(errorMessage, additionalInfo[0].ToString());
            string prependText = XMLResourceManager.Default.GetMLString("WIRE_CONNECTION_ERROR");
            // The address is shown in brackets only when it is set; for example, a display of "N
            // (T)" becomes "N (T)[D10]" for address D10.
            string blockDescription = String.IsNullOrEmpty(this.OperandStructure.AllocationNumber) ? string.Empty : "[" + OperandStructure.AllocationNumber + "]";
            string fbDetails = this.FunctionBlockName + " (" + this.FunctionBlockDisplayText + ")" + blockDescription;
            prependText = string.Format(prependText,fbDetails,errorMessage);
            errorMsg.ErrorPositionOnRung = block.BlockRectangle.Location;
            errorMsg.RungElementID = (uint)block.BlockNumber;
            errorMsg.ErrorMessage = prependText;
            // ValidateFBParameters checks the connectors again: a block's error is listed once.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(errorMsg, false);
        }

        /// <summary>
        /// For each unconnected input, looks up its entry by 1-based index with First(), which
        /// throws InvalidOperationException when inputInfoList has no entry for it. For blocks that
        /// are not output terminals, every input whose entry does not allow being unconnected gets
        /// its own error and sets result to false; result is never set to true here.
        /// </summary>
        protected void ValidateInputConnectorsUnconnectedState(IFunctionBlock block, ref bool result, List<UnconnectedStateInfo> inputInfoList)
        {
            List<string> unconnectedWarningData = new List<string>();
            int inputIndex = 0;
            int index = 0;
            int inputCount = block.Inputs;
            foreach (InputConnector connector in block.InputConnectors)
            {
                inputIndex = connector.ConnectorNumber + 1;
                if (connector.IsConnectedToBlock == false)
                {
                    UnconnectedStateInfo statevalue = inputInfoList.Where(a => a.InputIndex.Equals(inputIndex)).First();
                    if (statevalue.UnconnectedAllowed == false)
                        unconnectedWarningData.Add(statevalue.DisplayLabel);

                    index++;
                }
            }
            if (!IsOutputTypeTerminal(block.FunctionBlockType))
            {
                if (unconnectedWarningData.Count > 0)
                {
                    result = false;

                    foreach (string val in unconnectedWarningData)
                    {
                        ConnectionError(block, XMLResourceManager.Default.GetMLString("ERROR_SPECIALINPUTFB_CONNECTORS"), val);
                    }
                }
            }
        }

        /// <summary>
        /// Bundles the operand index, display name and operand for IsFBParameterDataValid, which
        /// iterates parameterInfoList.
        /// </summary>
        protected ParameterInfo CreateParameterInfo(int operandIndex, string parameterName, OperandStruct operandToValidate)
        {
            ParameterInfo _parameterinfo = new ParameterInfo();
            _parameterinfo.OpenrandIndex = operandIndex;
            _parameterinfo.ParameterDisplayName = parameterName;
            _parameterinfo.Operand = operandToValidate;
            return _parameterinfo;
        }
        /// <summary>
        /// Validate the each parameter of the function block.
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsFBParameterDataValid()
        {
            // An empty operand gives a "not configured" error; a set operand goes through
            // ValidateOperand. The return value reflects the shared errorCount, so errors counted
            // earlier in the same validation run also make it return false.
            int operandIndex = 2;
            bool returnValue = true;

            foreach (ParameterInfo parameter in parameterInfoList)
            {
                operandIndex = parameter.OpenrandIndex;
                propertyName = parameter.ParameterDisplayName;

                if (string.IsNullOrEmpty(parameter.Operand.AllocationNumber))
                {
                    errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);

                    AddErrorToErrorMessageHandler
                       (errorMessagetype, errorMessage, string.Empty);
                    errorCount++;
                }
                else
                {
                    ValidateOperand(dataType, FBtypeID, ref errorCount, operandIndex, repeatCount, ref result, ref errorMessagetype, ref errorMessage, propertyName, parameter.Operand.AllocationNumber);
                }
            }
            if (errorCount > 0)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// The validator returns 0 for a valid operand. Codes 1, 3 and 17 choose a specific
        /// message; any other nonzero code reuses the message text left over from the previous
        /// error. Every nonzero code adds one error to the count.
        /// </summary>
        protected void ValidateOperand(EnumDataTypes eDataType, int FBtypeID, ref int errorCount, int operandIndex, int repeatCount, ref int result, ref string errorMessagetype, ref string errorMessage, string propertyName, string allocationNumber)
        {
            result = tagValidator.ValidateOperand
                    (FBtypeID.ToString(), allocationNumber, operandIndex, eDataType, false, repeatCount);
            if (!result.Equals(0))
            {
                switch (result)
                {
                    case 1:
                        errorMessage = xmlResourceManager.GetMLString("IDS_INSTRUCTION_ALLOCATION_NUMBER");
                        // Code 1 removes commas from the error template and removes the "%s"
                        // placeholder from the message. Code 3 puts the address in place of "%s".
                        errorMessagetype = errorMessagetype.Replace(",", string.Empty);
                        errorMessage = errorMessage.Replace("%s", string.Empty);
                        break;
                    case 3:
                        errorMessage = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
                        errorMessage = errorMessage.Replace("%s", allocationNumber);
                        break;
                    case 17:
                        errorMessage = xmlResourceManager.GetMLString("CONVERSION_ERROR_024");
                        break;
                }
                errorCount = errorCount + 1;
                AddErrorToErrorMessageHandler(errorMessagetype, propertyName, errorMessage);
            }
        }

        /// <summary>
        /// InputIndex has to be the 1-based input number, because that is the value
        /// ValidateInputConnectorsUnconnectedState looks up.
        /// </summary>
        protected UnconnectedStateInfo CreateInputInfoList(string displayLabel, int inputIndex, bool unconnectedAllowed)
        {
            UnconnectedStateInfo ioInfo = new UnconnectedStateInfo();
            ioInfo.DisplayLabel = displayLabel;
            ioInfo.InputIndex = inputIndex;
            ioInfo.UnconnectedAllowed = unconnectedAllowed;
            return ioInfo;
        }

        /// <summary>
        /// Validates the block's own address as operand index 1. FBtypeID and the error template
        /// are set here and reused by the parameter checks that follow.
        /// </summary>
        private bool ValidateFBDeviceAddress()
        {
            bool returnValue = true;

            int tempErrorCount = errorCount;
            FBtypeID = (int)FunctionBlockType;


            errorMessagetype = string.Empty;
            errorMessage = string.Empty;
            result = 0;
            propertyName = this.BlockAddressDisplayPropertyName;
            errorMessagetype = xmlResourceManager.GetMLString("FB_ERROR");

            // An empty address posts a "not configured" error, and ValidateOperand still runs on
            // the empty string afterwards.
            if (string.IsNullOrEmpty(OperandStructure.AllocationNumber))
            {
                errorMessage = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), propertyName);

                AddErrorToErrorMessageHandler
                   (errorMessagetype, errorMessage, string.Empty);
                errorCount++;
            }
            ValidateOperand(dataType, FBtypeID, ref errorCount, 1, repeatCount, ref result, ref errorMessagetype, ref errorMessage, propertyName, OperandStructure.AllocationNumber);

            if (errorCount > 0)
            {
                returnValue = false;
                // In data mode the count is restored to its value on entry, so errors found here
                // are posted but not counted.
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.DataMode)
                {
                    errorCount = tempErrorCount;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// To Add Cross Reference Data if input connector connected
        /// </summary>
        /// <param name="conenctor"></param>
        private void AddCRWDataForInputConnector(IFBConnector conenctor, ICrossReferenceData crwData, IFunctionBlock block, string newAllocationNumber)
        {
            // Builds a row for a wired input: bit or word from the source block's operand, the
            // input's 1-based parameter name, and the given address as symbol and prompt.
            EnumOperandTypes operandType =
            WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(block.OperandStructure.AllocationNumber);

            if (IsBitTypeOperand(operandType))
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");                 
            }
            else
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");                 
            }

            SetBlockType(block, crwData, operandType);
            crwData.Parameter = GetParameterNameForInputConnector(conenctor.ConnectorNumber + 1);
            crwData.SymbolName = newAllocationNumber;
            crwData.DeviceAddress = block.OperandStructure.AllocationNumber;
            crwData.OperandPrompt = newAllocationNumber;
            crwData.Point = block.BlockRectangle.Location;
            crossReferenceInfo.Add(crwData);
             
        }

        /// <summary>
        /// To Add Cross Reference Data if output connector connected
        /// </summary>
        private void AddCRWDataForOutPutConnector(ICrossReferenceData crwData, IFunctionBlock block, string newAllocationNumber)
        {

            // Builds a row for an output connection, named with this block's output parameter name
            // and the given address as symbol and prompt.
            EnumOperandTypes operandType =
                WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(block.OperandStructure.AllocationNumber);

            if (IsBitTypeOperand(operandType))
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");                 
            }
            else
            {
                crwData.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");                 
            }
            SetBlockType(block, crwData, operandType);

            crwData.Parameter = GetParameterNameForOutPutConnector();
            crwData.DeviceAddress = block.OperandStructure.AllocationNumber;
            crwData.OperandPrompt = newAllocationNumber;
            crwData.SymbolName = newAllocationNumber;
            crwData.Point = block.BlockRectangle.Location;
            crossReferenceInfo.Add(crwData);
        }

        /// <summary>
        /// Add consecutive self reference
        /// eg: If DevicetAddress = T22 2 Consecutive list will return both T22 and T23
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <param name="operandType"></param>
        public void AddConsecutiveSelfReference(ISymbolTable symbolTable, EnumOperandTypes operandType)
        {
            // Starts at BlockNumber and adds three self-reference rows per consecutive number. For
            // example, a contact block with count 2 and number 22 adds T, TC and TP for 22 and
            // then for 23, each formatted through IncrementOperand. Other operand types add
            // nothing.
            ICrossReferenceData data = new CrossReferenceData();
            String _blockNumber = string.Empty;
            int numberOfConseqDeviceAdd = GetConsecutiveDeviceAddressCount();

            int deviceAddressValue = BlockNumber;
            for (int index = 0; index < numberOfConseqDeviceAdd; index++)
            {
                if (operandType == EnumOperandTypes.TimerCounterContact)
                {
                    data = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, data, GetConsecutiveDeviceAdress("T", deviceAddressValue));
                    data = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, data, GetConsecutiveDeviceAdress("TC", deviceAddressValue));
                    data = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, data, GetConsecutiveDeviceAdress("TP", deviceAddressValue));
                    deviceAddressValue++;
                }
                else if (operandType == EnumOperandTypes.TimerCounterCurrentValue)
                {
                    data = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, data, GetConsecutiveDeviceAdress("C", deviceAddressValue));
                    data = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, data, GetConsecutiveDeviceAdress("CC", deviceAddressValue));
                    data = new CrossReferenceData();
                    AddCRWDataForSelfReference(symbolTable, data, GetConsecutiveDeviceAdress("CP", deviceAddressValue));
                    deviceAddressValue++;
                }
            }
        }

        /// <summary>
        /// Adds cross reference data to a given data as self reference
        /// </summary>
        /// <param name="symbolTable"></param>
        /// <param name="data"></param>
        /// <param name="allocationNumber"></param>
        private void AddCRWDataForSelfReference(ISymbolTable symbolTable, ICrossReferenceData data, string allocationNumber)
        {
            // The operand type is taken from the address prefix. Timer/counter contacts are
            // labelled as bits, analog inputs with IDS_Integer and everything else as word.
            EnumOperandTypes enumptype = WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
            enumptype = WindLDR.Globals.Functions.GlobalFunctions.GetOperandTypeFromPrefix(allocationNumber);
            if (IsBitTypeOperand(enumptype) || enumptype.Equals(EnumOperandTypes.TimerCounterContact))
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_BIT");                 
            }
            else if (enumptype == EnumOperandTypes.AnalogInput)
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_Integer");
                 
            }
            else
            {
                data.FBDDataType = XMLResourceManager.Default.GetMLString("IDS_WORD_Modbus");
                 
            }

            // Terminal devices use the operand symbol, or "SM" for system memory, as block type;
            // other devices use the block name.
            if (IsTerminalTypeOperand(enumptype))
            {

                data.BlockType = (enumptype == EnumOperandTypes.SystemMemory) ? "SM" : OperandSymBol;
            }
            else
            {
                data.BlockType = functionBlockName;
            }

            data.Parameter = "-";
            data.DeviceAddress = allocationNumber;
            data.OperandPrompt = allocationNumber;
            data.SymbolName = allocationNumber;
            data.Point = this.BlockRectangle.Location;
            data.TagName = symbolTable.GetTagName(allocationNumber);
            data.Comment = symbolTable.GetComment(data.TagName);
            crossReferenceInfo.Add(data);
        }
        /// <summary>
        /// Get each consecutive device addresses
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="blockNumber"></param>
        /// <returns></returns>
        private string GetConsecutiveDeviceAdress(string prefix, int blockNumber)
        {
            // Joins prefix and number, for example "T" and 23 into "T23", and passes the result
            // through GlobalFunctions.IncrementOperand with a step of 0.
            string deviceAdd = GlobalFunctions.IncrementOperand(string.Format("{0}{1}", prefix, blockNumber.ToString()), 0);
            return deviceAdd;
        }

        #endregion

        /// <summary>
        /// The base class occupies one device; subclasses that use several consecutive timers or
        /// counters return more.
        /// </summary>
        public virtual int GetConsecutiveDeviceAddressCount()
        {
            return 1;
        }

        /// <summary>
        /// Check for whether this is a bit type or word type
        /// Reads memory updation is required if this returns true.
        /// </summary>
        /// <returns>true if it is bit type false otherwise</returns>
        public bool IsBitTypeOperand(EnumOperandTypes operandType)
        {
            // Timer/counter contact and current-value operands count as bit types here, along with
            // the input, output, memory and relay kinds.
            bool result = false;
            if ((operandType == EnumOperandTypes.BitDataTypeDigitalInput) ||
                (operandType == EnumOperandTypes.BitDataTypeOutputRelay) ||
                (operandType == EnumOperandTypes.BitDataTypeOperationMemory) ||
                (operandType == EnumOperandTypes.SystemMemory) ||
                (operandType == EnumOperandTypes.TimerCounterContact) ||
                (operandType == EnumOperandTypes.TimerCounterCurrentValue) ||
                (operandType == EnumOperandTypes.RSControl) ||
                (operandType == EnumOperandTypes.BitDataTypeCommDigitalInput) ||
                (operandType == EnumOperandTypes.BitDataTypeCommOutputRelay) ||
                (operandType == EnumOperandTypes.BitDataTypeLinkRelay) ||
                (operandType == EnumOperandTypes.BitDataTypeExpansionInput) ||
                (operandType == EnumOperandTypes.BitDataTypeExpansionOutput))
            {
                result = true;
            }
            return result;
        }
        #endregion
        public virtual void ReadBinaryDataForFunctionBlockSpecificDataFromCodFile(DataBuffer codeFileData, params object[] addtionalByteArray)
        {
        }


        #region Editor and PLC Comparision
        public IFBEntity DeepClone()
        {
            
            // The clone is based on MemberwiseClone, so every field not replaced below, such as
            // the currentValue list, the configuration object and the communication data, is
            // shared with the original.
            IFunctionBlock newFunctionBlock = FBCreator.Instance.GetFBInstance(FunctionBlockType, this.startPosition);
            
            newFunctionBlock = (IFunctionBlock)this.MemberwiseClone();
            // The clone gets its own copy of the main operand. Assigning it through the setter
            // also writes its allocation number into the connectors still shared with the original
            // at this point, which already hold that value.
            newFunctionBlock.OperandStructure = this.OperandStructure.Clone();
            int countvalue = newFunctionBlock.ListOfSecondryOperands.Count;
            // The secondary operands are rebuilt from the allocation numbers alone. Field types
            // are derived again by SetOperandStructValue, and other OperandStruct members such as
            // RepeatFlag are not copied.
            newFunctionBlock.ListOfSecondryOperands = new List<OperandStruct>();
            for (int i = 0; i < countvalue; i++)
            {
                newFunctionBlock.ListOfSecondryOperands.Add(new OperandStruct());
                newFunctionBlock.SetOperandStructValue(i, this.GetOperandStruct(i).AllocationNumber);
            }
            // SetInputs gives the clone its own array before the cloned connectors are stored in
            // it, so the original's array is never written. The stored clones must be
            // InputConnector instances.
            newFunctionBlock.SetInputs(newFunctionBlock.Inputs);
            foreach (IFBConnector connector in InputConnectors)
            {
                IFBConnector clonelinkedWire = newFunctionBlock.InputConnectors[connector.ConnectorNumber];
                clonelinkedWire = ((IFBConnector)connector.DeepClone());
                newFunctionBlock.InputConnectors[connector.ConnectorNumber] =
                     clonelinkedWire;
            }

            newFunctionBlock.SetOutputs(newFunctionBlock.Outputs);
            foreach (IFBConnector connector in OutputConnectors)
            {
                IFBConnector cloneconnectedWire = newFunctionBlock.OutputConnectors[connector.ConnectorNumber];
                cloneconnectedWire = ((IFBConnector)connector.DeepClone());
                newFunctionBlock.OutputConnectors[connector.ConnectorNumber] =
                     cloneconnectedWire;
            }
            // Subclasses copy their extra parameters here, before the connectors are realigned to
            // the clone's position.
            newFunctionBlock = DeepCloneParameterAndAddtionalProperties(newFunctionBlock);
            newFunctionBlock.AllignConnectorPosition();
            return newFunctionBlock;
        }

        public virtual IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            return newFunctionBlock;
        }

        /// <summary>
        /// Deep clone wires while drag wire from one fb to another
        /// </summary>
        /// <param name="newwire"></param>
        /// <returns></returns>
        public virtual IWire DeepCloneWireMovement(IWire newwire)
        {
            // The base returns the wire unchanged; subclasses that change wires while they are
            // dragged override this method.
            return newwire;
        }
        /// <summary>
        /// this function used to set the value of operand i.e to say parameter based on its index (0 based)
        /// </summary>
        /// <param name="operandNumber">operand number</param>
        /// <param name="value">value of the operand</param>
        public void SetOperand(int operandNumber, OperandStruct value)
        {
            // A null list is ignored. An empty list or an index at or past the end appends the
            // value and sets its Index to its real position; for example, operand 5 on a list of 2
            // ends up at index 2. A negative index throws.
            if (secondryOperandList == null)
                return;
            if (secondryOperandList.Count <= 0 || operandNumber >= secondryOperandList.Count)
            {
                secondryOperandList.Add(value);
                value.Index = secondryOperandList.IndexOf(value);
                return;
            }
            value.Index = operandNumber;
            secondryOperandList[operandNumber] = value;
        }

        /// <summary>
        /// to get the value of the operand (0 based) index
        /// </summary>
        /// <param name="operandNumber">operand number</param>
        /// <returns>object of type OperandStruct containing value of the operand .if failure returns the default OperandStruct object</returns>
        public virtual OperandStruct GetOperand(int operandNumber)
        {
            OperandStruct operand = new OperandStruct();

            try
            {
                // An out-of-range index returns a new OperandStruct whose Index is the requested
                // number. An in-range index returns the stored struct and sets its Index to
                // operandNumber.
                if (operandNumber < secondryOperandList.Count && secondryOperandList.Count > 0)
                {
                    operand = secondryOperandList[operandNumber];

                }
                operand.Index = operandNumber;
                return operand;
            }
            catch
            {
                return operand;
            }
        }

        /// <summary>
        /// This gets the number of parameters allowed
        /// </summary>
        /// <returns>Exact number of operands </returns>
        public virtual int GetNoOfOperands()
        {
            // The count of the operands currently in the list, which can grow through SetOperand
            // appends.
            return secondryOperandList.Count;
        }

        /// <summary>
        /// errorType is the format template, with {0} the block description with its bracketed
        /// address, {1} the property name and {2} the message. The error is placed at this block's
        /// position and number.
        /// </summary>
        protected void AddErrorToErrorMessageHandler(string errorType, string propertyName, string errorMessage)
        {
            IError errorMsg = new WindLDR.MessageHandler.Error();
            string allocationNumber = String.IsNullOrEmpty(OperandStructure.AllocationNumber) ? string.Empty : "[" + OperandStructure.AllocationNumber + "]";
            string fbDisplayName = this.FunctionBlockName + " (" + this.FunctionBlockDisplayText + ")" + allocationNumber;
            errorType = string.Format(errorType, fbDisplayName, propertyName, errorMessage);
            errorMsg.ErrorPositionOnRung = BlockRectangle.Location;
            errorMsg.RungElementID = (uint)BlockNumber;
            errorMsg.ErrorMessage = errorType;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(errorMsg);
        }

        /// <summary>
        /// Same as the overload above, but for reporting on another block: its address text,
        /// display name, position and number are passed in, and blockAddress itself is not used in
        /// the message.
        /// </summary>
        protected void AddErrorToErrorMessageHandler(string blockAddress, string fbDisplayName,Point location,uint blockNumber, string errorType, string propertyName, string errorMessage)
        {
            IError errorMsg = new WindLDR.MessageHandler.Error();
            errorType = string.Format(errorType,  fbDisplayName, propertyName, errorMessage);
            errorMsg.ErrorPositionOnRung = location;
            errorMsg.RungElementID = blockNumber;
            errorMsg.ErrorMessage = errorType;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(errorMsg);
        }
        /// <summary>
        /// Init secondry operand list.
        /// </summary>
        protected void InitSecondryOperandList(int numberOfOperands)
        {
            // Replaces the list with a new one holding numberOfOperands default structs, so code
            // still holding the old list no longer sees the block's operands.
            secondryOperandList = new List<OperandStruct>();
            for (int i = 0; i < numberOfOperands; i++)
            {
                secondryOperandList.Add(new OperandStruct());
            }
        }

        #region Function block validation functions
        /// <summary>
        /// Input, analog-input and the two interlock types count as input terminals. They need only
        /// a connected output and are placed differently on screen.
        /// </summary>
        protected bool IsInputTypeTerminal(FBType type)
        {
            bool result = false;
            switch (type)
            {
                case FBType.INPUT:
                case FBType.ANALOGINPUT:
                case FBType.IL:
                case FBType.IL1F:
                    result = true;
                    break;

            }

            return result;
        }
        /// <summary>
        /// Output and internal-relay blocks count as output terminals. They may leave one side
        /// unconnected, and their connectors are drawn raised.
        /// </summary>
        protected bool IsOutputTypeTerminal(FBType type)
        {
            bool result = false;

            if (type == FBType.OUTPUT || type == FBType.InternalRelay)
                result = true;

            return result;
        }


        #endregion
        #endregion
    }
}
