/*
 * Holds a function block diagram as one flat list of function blocks and wires, plus a separate
 * list of text objects. It keeps device addresses, connector wire lists and plug/socket pairings
 * in step as entities are added, deleted and replaced. AddEntity checks PLC block limits and
 * assigns device addresses before a block enters the list. DeleteFunctionalBlock and DeleteWire
 * unlink connector lists, clear dependent operands and release addresses before anything is
 * removed. Undo/redo history entries are built from deep clones, and each executed command is
 * routed back into actionDataObj_OnExecuteCommand, which finds the live counterparts of the cloned
 * entities by type, number, address or position and applies the change. Program comparison gathers
 * the device addresses used in this circuit and an uploaded one, pairs blocks by address, writes
 * one result row per address and then compares comments.
 */
namespace FBDDataClasses
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using CommonClasses.DataClasses;
    using FBCommonInterfaces;
    using FBCommonInterfaces.EventClasses;
    using FBDConfigurationManagement;
    using FBD.CommonEnumerations;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
    using FBDDataClasses.TextObject;
    using FBDDataClasses.UndoRedo;
    using FBDDataClasses.UndoRedo.UndoRedoCommand;
    using FBDDataClasses.Wire;
    using FBDValidation;
    using Globals.FBD;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses;
    using WindLDR.DataClasses.PLCs;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Structures;

    /// <summary>
    /// Circuit Diagram for FBD
    /// </summary>
    [Serializable]
    public class CircuitDiagram : CommonClasses.DataClasses.ProgramEditor, ICircuitDiagram, CommonInterfaces.IProgramEditor
    {
        #region Instance Variables

        // Instance variable which has collection of function block entities
        private List<IFBEntity> fbEntities = new List<IFBEntity>();

        // Instnace variable for symbol table obj
        private ISymbolTable symbolTable;

        // Instance variable for function block selection
        private Point selectionArea = new Point(0, 0);

        /// <summary>
        /// Execution order list exposed through FunctionBlockExecutionOrder. It starts empty here
        /// and is replaced as a whole by that property's setter.
        /// </summary>
        private List<IFunctionBlock> functionBlockExecutionOrder = new List<IFunctionBlock>();

        /// <summary>
        /// Undo/redo history of this circuit. Every command registered through the AddItem methods
        /// is stored here, and CompleteUndoRedo and ClearAllUndoRedoActions drive it.
        /// </summary>
        private IUndoRedo undoRedoObj;

        // Instance variable which has collection of text box entity 
        private List<ITextObject> textObjectEntities = new List<ITextObject>();

        /// <summary>
        /// Kind of the last undo/redo command executed (Add, Delete or Update). It is written at
        /// the end of actionDataObj_OnExecuteCommand and read through UndoRedoActionCommand.
        /// </summary>
        private UndoRedoCommandActionType undoRedoCommand;

        /// <summary>
        /// When true, AddEntity's Insert, Move and FromCodeFile path stores blocks without marking
        /// their device addresses as used.
        /// </summary>
        private bool isCircuitForProgramCompare;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CircuitDiagram class.
        /// </summary>
        public CircuitDiagram(ISymbolTable symbolTable)
        {
            // The symbol table turns symbol names into addresses in the lookup methods, and it
            // receives each newly assigned address in AssignOperandStructureToBlock.
            this.symbolTable = symbolTable;
            // Each circuit instance creates its own history object, so commands registered on one
            // diagram are replayed only against that diagram's handler.
            undoRedoObj = new FBDUndoRedo();
            // Hands this circuit to a new CommentDownloadData object, which is stored in the
            // commentDownloadData member.
            this.commentDownloadData = new CommentDownloadData(this);
        }

        #endregion

        #region Interface Implementation

        #region Properties

        /// <summary>
        /// Gets or sets FBP Elements
        /// </summary>
        public List<IFBEntity> FBPElements
        {
            get { return fbEntities; }
            // The setter replaces the list reference itself. Entities held only by the old list
            // are dropped without releasing their addresses or unlinking their wires.
            set { fbEntities = value; }
        }

        /// <summary>
        /// Gets value of Symboltable obj
        /// </summary>
        public ISymbolTable SymbolTable
        {
            get { return this.symbolTable; }
        }

        // ICircuitDiagram Members

        /// <summary>
        /// Retruns UndoRedo Action to be Perform
        /// </summary>
        public IUndoRedo UndoRedoObject
        {
            get { return undoRedoObj; }
        }

        /// <summary>
        /// To identify whether current circuit is uploaded or open exiting circuit
        /// </summary>
        public bool IsUploadedCircuitForProgramCompare
        {
            get { return isCircuitForProgramCompare; }
            set { isCircuitForProgramCompare = value; }
        }

        #endregion

        #region Methods

        #region NEW METHODS
        /// <summary>
        /// Add entity to the collection.
        /// </summary>
        /// <param name="fbEntity">Entity</param>
        /// <param name="action">Add actions</param>
        /// <param name="isAutoFBInsertion">parameters control add FB changes</param>
        /// <returns>True add entity to the collection</returns>
        public bool AddEntity(IFBEntity fbEntity, EnumEntityAddAction action, params bool[] isAutoFBInsertion)
        {
            // The limit check runs first and only for function blocks that are neither plugs,
            // sockets nor terminal types. Wires, plugs, sockets and the terminal types listed in
            // FunctionBlockEntityIsTerminal never count against PLC limits here.
            if (!this.IsEntityWireOrPlugSocket(fbEntity))
            {
                if (!this.FunctionBlockEntityIsTerminal(fbEntity))
                {
                    // If the PLC-wide count or the per-type count is already reached, the entity
                    // is rejected before any address is assigned and nothing is added.
                    if (this.IsFunctionBlockLimitExceedForPLC(fbEntity))
                    {
                        return false;
                    }
                }
            }

            // This action is used for creating a new entity.
            if (fbEntity != null && !fbEntities.Contains(fbEntity))
            {
                // Reached only for a non-null entity that is not yet in the list. A duplicate add
                // changes nothing and still returns true.
                switch (action)
                {
                    // Paste, Add and none go through address assignment unless an extra argument
                    // is passed in isAutoFBInsertion. Only whether an argument is present is
                    // checked; its true or false value is never read.
                    case EnumEntityAddAction.Paste:
                    case EnumEntityAddAction.Add:
                    case EnumEntityAddAction.none:
                        if (fbEntity is IFunctionBlock)
                        {
                            IFunctionBlock currentBlock = fbEntity as IFunctionBlock;
                            // Example: AddEntity(block, Add) assigns or checks an address.
                            // AddEntity(block, Add, true) or AddEntity(block, Add, false) skips
                            // that step and keeps the block's current operand structure as it is.
                            if (isAutoFBInsertion.Length == 0)
                            {
                                // Assignment fails when an address typed for Add is invalid, or
                                // when no free address of the block's operand type remains. The
                                // block then stays out of the list and the caller gets false.
                                if (AssignOperandStructureToBlock(currentBlock, action) == false)
                                {
                                    fbEntities.Remove(fbEntity);
                                    return false;
                                }
                            }
                            // The block enters the list only after its address is final, so later
                            // lookups by device address find it under the assigned value.
                            fbEntities.Add(fbEntity);

                            // Plugs and sockets are stored but do not mark an address as used.
                            // AssignOperandStructureToBlock gives them only a block number, not an
                            // allocated address.
                            if (currentBlock.FunctionBlockType != FBType.PLUG && currentBlock.FunctionBlockType != FBType.SOCKET)
                            {
                                currentBlock.UpdateDeviceAddressUsedInformation(currentBlock.OperandStructure.AllocationNumber, true);
                            }
                        }
                        else if (fbEntity is IWire)
                        {
                            // A wire carries no address of its own and is stored as it is.
                            // Entities that are neither function blocks nor wires fall through
                            // this branch without being added.
                            fbEntities.Add(fbEntity);
                        }
                        break;

                    case EnumEntityAddAction.Insert:
                    case EnumEntityAddAction.Move:
                    case EnumEntityAddAction.FromCodeFile:
                        // Insert and Move re-add a block with the address it already holds, as a
                        // block read from a code file comes; no new address is assigned.
                        fbEntities.Add(fbEntity);
                        // For a circuit flagged as an uploaded comparison circuit, blocks are
                        // stored but do not touch the address-usage bookkeeping. Unlike the Add
                        // branch, this path stores any entity type, wires included, without a type
                        // check.
                        if (!IsUploadedCircuitForProgramCompare)
                        {
                            if (fbEntity is IFunctionBlock)
                            {
                                IFunctionBlock currentBlock = fbEntity as IFunctionBlock;
                                // Plugs and sockets are again left out of address marking,
                                // matching the Add branch.
                                if (currentBlock.FunctionBlockType != FBType.PLUG && currentBlock.FunctionBlockType != FBType.SOCKET)
                                {
                                    currentBlock.UpdateDeviceAddressUsedInformation(currentBlock.OperandStructure.AllocationNumber, true);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // True is also returned for null, duplicate and unknown-action entities, which leave
            // the list unchanged. False comes only from the limit check or from a failed address
            // assignment.
            return true;
        }

        /// <summary>
        /// This method remove the entity from the collection
        /// </summary>
        /// <param name="fbEntity">Entity</param>
        public void RemoveEntity(IFBEntity fbEntity)
        {
            // A null entity is ignored.
            if (fbEntity != null)
            {
                // An entity that is not in the list but is a plug or socket causes the listed
                // block holding the same allocation number to be deleted through
                // DeleteFunctionalBlock, wires and all.
                if (!fbEntities.Contains(fbEntity))
                {

                    if (fbEntity.FunctionBlockType.Equals(FBType.PLUG) || fbEntity.FunctionBlockType.Equals(FBType.SOCKET))
                    {
                        // The cast to the FunctionBlock class requires the plug or socket to
                        // derive from it. The address goes through the symbol-table translation
                        // that every device-address lookup uses.
                        IFunctionBlock primaryBlock = this.GetFunctionBlockForDeviceAddress((fbEntity as FunctionBlock).OperandStructure.AllocationNumber);
                        if (primaryBlock != null)
                        {
                            if (fbEntities.Contains(primaryBlock))
                            {
                                this.DeleteFunctionalBlock(primaryBlock);
                            }
                        }
                    }
                }
                else if (fbEntities.Contains(fbEntity))
                {
                    // A listed entity is only taken out of the list. Wires, connector lists and
                    // address usage are not touched here, so callers unlink those first, as
                    // DeleteWire and DeleteFunctionalBlock do.
                    fbEntities.Remove(fbEntity);
                }
            }
        }

        /// <summary>
        /// This method is used to check if the entity to be added is either a wire or a socket/plug block.
        /// </summary>
        /// <returns>True for wires and socket/plugs</returns>
        private bool IsEntityWireOrPlugSocket(IFBEntity fbEntity)
        {
            //if entity is wire, return true
            if (fbEntity is IWire)
            {
                return true;
            }

            //if entity is socket/plug, return true
            if (fbEntity is IFunctionBlock)
            {
                // Any other function block type, terminal types included, gives false, so
                // AddEntity goes on to the terminal test.
                if ((fbEntity as IFunctionBlock).FunctionBlockType == FBType.SOCKET || (fbEntity as IFunctionBlock).FunctionBlockType == FBType.PLUG)
                {
                    return true;
                }
                return false;
            }

            //if not either of the above, return false
            return false;
        }

        /// <summary>
        /// This method will check whether the block can be added to the circuit after checking the PLC supported limits.
        /// </summary>
        /// <returns>True if the limit is exceeded</returns>
        private bool IsFunctionBlockLimitExceedForPLC(IFBEntity fbEntity)
        {
            // Without a PLC object no limit applies and the block is allowed.
            if (this.GetPlc() == null)
                return false;

            // The PLC object is cast to the concrete PLC class that supplies
            // TotalFunctionBlockSupported. A PLC object of another class makes this cast throw.
            PLCFT1A currentPLC = (PLCFT1A)this.GetPlc();

            //checking before exceeding limit in PLC configuration for various FB's.
            if (FBPElements.Where(element => element is IFunctionBlock && ((element as IFunctionBlock).OperandSymBol == "B" || (element as IFunctionBlock).OperandSymBol == "C" || (element as IFunctionBlock).OperandSymBol == "T" || (element as IFunctionBlock).OperandSymBol == "R" || (element as IFunctionBlock).OperandSymBol == "M")).Select(element => (IFunctionBlock)element).ToList().Count() == currentPLC.TotalFunctionBlockSupported())
            {
                // Counts every block whose operand symbol is B, C, T, R or M, whatever the new
                // block's own symbol, and compares with equality. With a supported total of 100
                // and exactly 100 such blocks the add is refused; with 99 the per-type check below
                // decides.
                return true;
            }

            // Logic to determine whether current instruction can be added to circuit depeding upon PLC type and configuration utility,
            // Required here because the decision based on control pens in table is not sufficient to determine the quantity 
            // of function blocks(as per our case) that can be added to circuit for current PLC.

            return MaxLimitOfFBTYpeForCurrentPLC(fbEntity);
        }

        /// <summary>
        /// This method is used to check if the entity to be added is a terminal or not.
        /// </summary>
        /// <returns>True for Start or End functional blocks.</returns>
        public bool FunctionBlockEntityIsTerminal(IFBEntity fbEntity)
        {
            // Reads FunctionBlockType from any entity, so a wire can be passed as well. Only the
            // six types listed return true; these are exempt from PLC limits in AddEntity and stop
            // the walk in IsWireRecursionCreated.
            switch (fbEntity.FunctionBlockType)
            {
                case FBType.StartBlock:
                case FBType.EndBlock:
                case FBType.HopBlockStart:
                case FBType.HopBlockEnd:
                case FBType.Comment:
                case FBType.LabelStart:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// This method will evaluate the instructions which can be added to a particular PLC   
        /// </summary>
        /// <param name="fbType"></param>
        /// <returns></returns>
        public bool IsFunctionBlockValidForSelectedPlc(FBType fbType)
        {

            // A type the configuration data handler has no instruction info for gives null and is
            // reported as not valid for the selected PLC. Any info returned counts as valid.
            if (FBConfigurationDataHandler.Instance.GetInstructionInfo(fbType) == null)// returns null if the instruction is not configured in PLC configuration utility
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// This method will evaluate the instructions against specific instruction for particular PLC configuration.
        /// </summary>
        /// <param name="fbEntity"></param>
        /// <returns>True if the maximum count of this block type is reached</returns>
        public bool MaxLimitOfFBTYpeForCurrentPLC(IFBEntity fbEntity)
        {
            // Zero means no per-type limit. Types without a case below, and PLC types matching
            // none of a case's conditions, keep zero.
            int maxAllowedInCurrentPLC = 0;
            int existingFBCountInCurrentPLC = 0;

            // The existing count covers the whole list for exactly the same FunctionBlockType and
            // is taken before the new block is added.
            existingFBCountInCurrentPLC = FBPElements.Where(element => element is IFunctionBlock && element.FunctionBlockType == fbEntity.FunctionBlockType).Select(element => (IFunctionBlock)element).ToList().Count;

            switch (fbEntity.FunctionBlockType)
            {
                // Move types get a limit only on the two PLC types tested in the condition. On
                // every other PLC type the value stays zero, which the final test treats as
                // unlimited.
                case FBType.Dint_Move:
                case FBType.Real_Move:
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_24_MRA1_AT) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_24_MRA1_ET))
                    {
                        maxAllowedInCurrentPLC = 2;
                    }
                    else
                    {
                        maxAllowedInCurrentPLC = 0;
                    }
                    break;
                case FBType.U32_Move:
                // The 32-bit and 64-bit unsigned moves allow four blocks on the same two PLC types
                // and are unlimited elsewhere.
                case FBType.U64_Move:
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_24_MRA1_AT) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_24_MRA1_ET))
                    {
                        maxAllowedInCurrentPLC = 4;
                    }
                    else
                    {
                        maxAllowedInCurrentPLC = 0;
                    }
                    break;
                case FBType.MSG:
                    // MSG allows 4 blocks on the one PLC type tested first and 6 on any other type
                    // the controller check accepts. It allows 5 on types the display check
                    // accepts, and a PLC type matching none of these keeps zero and is unlimited.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1_40_MR2C))
                    {
                        maxAllowedInCurrentPLC = 4;
                    }
                    else if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && GlobalFunctions.PLCType != EnumPLCTypes.FT1_40_MR2C)
                    {
                        maxAllowedInCurrentPLC = 6;
                    }
                    else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        maxAllowedInCurrentPLC = 5;
                    }

                    break;
                case FBType.Sin:
                    // Example: with 48 Sin blocks already present the count reaches the limit and
                    // a 49th is refused. With 47 present the new block is allowed.
                    maxAllowedInCurrentPLC = 48;
                    break;
                case FBType.Bin32toReal:
                    maxAllowedInCurrentPLC = 3;
                    break;
                case FBType.BinarytoBCD32:
                case FBType.BCDtoBinary32:
                    // Both BCD conversion directions share a limit of 10, but each type is counted
                    // on its own, because the count filters by the exact block type.
                    maxAllowedInCurrentPLC = 10;
                    break;
                case FBType.PDIDControl:
                    // PID control follows the same rule as the moves: two blocks on the two PLC
                    // types tested and no limit elsewhere.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_24_MRA1_AT) || GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_24_MRA1_ET))
                    {
                        maxAllowedInCurrentPLC = 2;
                    }
                    else
                    {
                        maxAllowedInCurrentPLC = 0;
                    }
                    break;
                case FBType.U32_Div:
                    // U32_Div is limited to 50 blocks on PLC types the controller check accepts
                    // and is unlimited on all others.
                    if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
                    {
                        maxAllowedInCurrentPLC = 50;
                    }
                    else
                    {
                        maxAllowedInCurrentPLC = 0;
                    }
                    break;

                default:
                    {
                        // Plugs and sockets return false at once. AddEntity never sends them here,
                        // but the method is public and may be called with them.
                        if (FBType.PLUG == fbEntity.FunctionBlockType || fbEntity.FunctionBlockType == FBType.SOCKET)
                        {
                            return false;
                        }
                    }
                    break;
            }

            // The limit counts as reached once the existing count is at or above the maximum.
            // Bin32toReal with 3 blocks present returns true; with 2 present it returns false.
            if (maxAllowedInCurrentPLC == 0 || (existingFBCountInCurrentPLC < maxAllowedInCurrentPLC))//No limit configured or limit not yet reached
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// The method will get the total function blocks in the circuit
        /// </summary>
        /// <returns>Return total function blocks count</returns>
        public int GetTotalFunctionalBlocks()
        {
            // Counts every function block, plugs, sockets and terminal types included; wires are
            // skipped.
            int count = 0;
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (fbEntity is IFunctionBlock)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Getting the total wire count
        /// </summary>
        /// <returns>Return total wires count</returns>
        public int GetWireCount()
        {
            int count = 0;
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (fbEntity is IWire)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// This method will return the function block obj from the collection
        /// </summary>
        /// <param name="blockType">Block type</param>
        /// <param name="blockNumber">Block number</param>
        /// <returns>return function block obj</returns>
        public IFunctionBlock GetFunctionBlock(FBType blockType, int blockNumber)
        {
            // Returns the first function block whose type and block number both match. Both values
            // are needed because blocks of different types can carry the same number.
            IFunctionBlock fb = null;
            foreach (IFBEntity fbEntity in fbEntities)
            {
                // Every list entry that is not a wire is treated as a function block, and the cast
                // result is used without a null check.
                if (!(fbEntity is IWire))
                {
                    fb = fbEntity as IFunctionBlock;
                    if (fb.BlockNumber == blockNumber && fb.FunctionBlockType == blockType)
                    {
                        return fb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method will return the function block obj from the collection
        /// </summary>
        /// <param name="deviceAddress">Device Address of function block</param>
        /// <returns>return function block obj</returns>
        public IFunctionBlock GetFunctionBlock(string deviceAddress)
        {
            // Compares the raw allocation number without any symbol-table translation, unlike
            // GetFunctionBlockForDeviceAddress.
            IFunctionBlock fb = null;
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IWire))
                {
                    fb = fbEntity as IFunctionBlock;
                    if (fb.OperandStructure.AllocationNumber == deviceAddress)
                    {
                        return fb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method will return the TextObject entity from the collection
        /// </summary>
        /// <param name="location">location</param>
        /// <param name="text">text</param>
        /// <param name="screenID">ID</param>
        /// <returns>returns text Object obj</returns>
        public ITextObject GetTextObject(int textLength, string text, int screenID, Point location, int width, int height)
        {
            ITextObject textObj;

            // Builds a new text object bound to this circuit from the given values. It is not
            // added to TextObjectElements here; callers do that through AddTextObjectEntity.
            textObj = new TextObjectInfo(location, this)
            {
                Height = height,
                ScreenID = screenID,
                Text = text,
                TextLength = textLength,
                Width = width
            };

            return textObj;
        }

        /// <summary>
        /// Updates the device address usage information for all function blocks
        /// </summary>
        public void UpdateResourceAllocationInformations()
        {
            // Marks the current address of every non-wire entry as used, plugs and sockets
            // included. AddEntity skips those two types when it marks addresses.
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IWire))
                {
                    (fbEntity as IFunctionBlock).UpdateDeviceAddressUsedInformation((fbEntity as IFunctionBlock).OperandStructure.AllocationNumber, true);
                }
            }
        }

        /// <summary>
        /// This method will handle the read and write process for circuit diagram
        /// </summary>
        /// <param name="uploadedCircuit">uploaded circuit</param>
        /// <param name="compareResult">Compare result</param>
        public void CompareUploadedCircuit(ICircuitDiagram uploadedCircuit, ICompareResult compareResult)
        {
            // Both sides are set before anything else, because CompareDownloadedComments reads
            // compareResult.UserProgram.
            compareResult.UserProgram = this;
            compareResult.PLCProgram = uploadedCircuit;
            // The order is: block rows first, then the function area settings in the base class,
            // then comments. The last line replaces whatever CompareUserProgram stored in
            // IsUserProgramEqual with the result object's own evaluation.
            this.CompareUserProgram(uploadedCircuit, compareResult);
            base.CompareFunctionAreaSettings(uploadedCircuit, compareResult);
            this.CompareDownloadedComments(uploadedCircuit, compareResult);
            compareResult.IsUserProgramEqual = compareResult.IsWindLDRandPLCCircuitEqual();
        }

        /// <summary>
        /// Gets the function blocks of the given circuit which take part in program comparison
        /// </summary>
        /// <param name="uploadedCircuit">circuit to be scanned</param>
        /// <returns>list of comparable function blocks</returns>
        public List<IFunctionBlock> GetFunctionBlocksForProgramComparison(ICircuitDiagram uploadedCircuit)
        {
            // Scans the circuit passed in, not necessarily this one, and keeps blocks whose
            // CanCompareFunctionBlock is true; wires are skipped.
            List<IFunctionBlock> comparableBlocks = new List<IFunctionBlock>();
            foreach (IFBEntity fbEntity in uploadedCircuit.FBPElements)
            {
                if (!(fbEntity is IWire))
                {
                    IFunctionBlock fb = fbEntity as IFunctionBlock;
                    if (fb.CanCompareFunctionBlock)
                    {
                        comparableBlocks.Add(fb);
                    }
                }
            }
            return comparableBlocks;
        }

        /// <summary>
        /// Compare the Function blocks
        /// </summary>
        /// <param name="uploadedCircuit">uploaded circuit</param>
        /// <param name="compareResult">compare result</param>
        private void CompareUserProgram(ICircuitDiagram uploadedCircuit, ICompareResult compareResult)
        {
            var isUserProgramEqual = true;

            IFunctionBlock windLDRBlock;

            IFunctionBlock uploadBlock;

            // Ordered list of device addresses used by either circuit, each one appearing once;
            // GetUsedFunctionBlockInCircuits builds it.
            var functionBlocks = this.GetUsedFunctionBlockInCircuits(uploadedCircuit);

            if (functionBlocks.Count() != 0)
            {
                foreach (var fun in functionBlocks)
                {
                    // Each address is looked up in both circuits, each circuit through its own
                    // symbol table. A block missing from one side gives null there, which picks
                    // the row shape below.
                    windLDRBlock = this.GetFunctionBlockForDeviceAddressForCompare(fun.ToString(), this);
                    uploadBlock = uploadedCircuit.GetFunctionBlockForDeviceAddressForCompare(fun.ToString(), uploadedCircuit);

                    if (windLDRBlock == null)
                    {
                        // A block found only in the uploaded circuit gives a row with an empty
                        // local name and the uploaded block's name.
                        compareResult.CompareCircuitDiagram.AddChildNode(new CompareResultRow(fun, string.Empty, GetFunctionBlockName(uploadBlock)));
                    }
                    else if (uploadBlock == null)
                    {
                        // The mirror case: a local block with no uploaded counterpart gives a row
                        // with an empty uploaded name.
                        compareResult.CompareCircuitDiagram.AddChildNode(new CompareResultRow(fun, GetFunctionBlockName(windLDRBlock), string.Empty));
                    }
                    else if (windLDRBlock.FunctionBlockType != uploadBlock.FunctionBlockType)
                    {
                        // Same address but different block types gives a row with both names and
                        // no operand-level comparison.
                        compareResult.CompareCircuitDiagram.AddChildNode(new CompareResultRow(fun, GetFunctionBlockName(windLDRBlock), GetFunctionBlockName(uploadBlock)));
                    }
                    else
                    {
                        // Same address and same type: the local block builds the detailed row
                        // against the uploaded block, with both circuits passed for its own
                        // lookups.
                        var comparedStatus = windLDRBlock.GetProgramComparisonData(uploadBlock, true, this, uploadedCircuit);
                        compareResult.CompareCircuitDiagram.AddChildNode(comparedStatus);
                    }
                }
            }
            compareResult.IsUserProgramEqual = isUserProgramEqual;
        }

        /// <summary>
        /// Get the funciotn block name
        /// </summary>
        /// <param name="windLDRBlock">WindLDR block</param>
        /// <returns>Function block name</returns>
        private string GetFunctionBlockName(IFunctionBlock windLDRBlock)
        {
            string fbName = string.Empty;

            // Start, comment and label blocks are named by their display text; all other types use
            // FunctionBlockName.
            switch (windLDRBlock.FunctionBlockType)
            {
                case FBType.StartBlock:
                case FBType.Comment:
                case FBType.LabelStart:
                    fbName = windLDRBlock.FunctionBlockDisplayText.ToString();
                    break;
                default:
                    fbName = windLDRBlock.FunctionBlockName;
                    break;
            }

            return fbName;
        }

        /// <summary>
        ///  this method will return the list of device / blocks which are getting used.
        /// </summary>
        /// <param name="uploadedCircuit">uploaded circuit</param>
        /// <returns>returns lsit of devices</returns>
        private List<string> GetUsedFunctionBlockInCircuits(ICircuitDiagram uploadedCircuit)
        {
            var listOfFunctionBlockSortedOrder = new List<string>();
            var functionblocklist = new List<string>();
            // Local blocks are processed first, then uploaded ones not already listed. The prefix
            // grouping below then fixes the final order.
            var windLDRCircuitList = this.GetFunctionBlocksForProgramComparison(this);
            var uploadedCircuitList = uploadedCircuit.GetFunctionBlocksForProgramComparison(uploadedCircuit);

            listOfFunctionBlockSortedOrder = this.GetCurrentCircuitSortedData(listOfFunctionBlockSortedOrder, windLDRCircuitList);
            listOfFunctionBlockSortedOrder = this.GetCurrentCircuitSortedData(listOfFunctionBlockSortedOrder, uploadedCircuitList);

            // Each prefix group is sorted as strings, so B10 comes before B2. Groups are appended
            // in the order B, T, C, AI, Q, M, and an address with none of these six prefixes is
            // not copied into the result.
            var subBlockList = listOfFunctionBlockSortedOrder.FindAll(item => item.StartsWith("B"));
            // FindAll returns an empty list when nothing matches, so an empty group appends
            // nothing.
            if (subBlockList != null)
            {
                subBlockList.Sort();
                functionblocklist.AddRange(subBlockList);
            }

            var timerBlockList = listOfFunctionBlockSortedOrder.FindAll(item => item.StartsWith("T"));
            if (timerBlockList != null)
            {
                timerBlockList.Sort();
                functionblocklist.AddRange(timerBlockList);
            }

            var counterBlockList = listOfFunctionBlockSortedOrder.FindAll(item => item.StartsWith("C"));
            if (counterBlockList != null)
            {
                counterBlockList.Sort();
                functionblocklist.AddRange(counterBlockList);
            }

            var analogContactBlockList = listOfFunctionBlockSortedOrder.FindAll(item => item.StartsWith("AI"));
            if (analogContactBlockList != null)
            {
                analogContactBlockList.Sort();
                functionblocklist.AddRange(analogContactBlockList);
            }

            var outputCoilBlockList = listOfFunctionBlockSortedOrder.FindAll(item => item.StartsWith("Q"));
            if (outputCoilBlockList != null)
            {
                outputCoilBlockList.Sort();
                functionblocklist.AddRange(outputCoilBlockList);
            }

            var internalRelayBlockList = listOfFunctionBlockSortedOrder.FindAll(item => item.StartsWith("M"));
            if (internalRelayBlockList != null)
            {
                internalRelayBlockList.Sort();
                functionblocklist.AddRange(internalRelayBlockList);
            }

            // Example: if the local blocks have device addresses T1 and B2 and the uploaded ones
            // B10 and Q1, the running list is B2, T1, B10, Q1, and the result is B10, B2, T1, Q1.
            return functionblocklist;
        }

        /// <summary>
        /// Getting the current circuit function blocks
        /// </summary>
        /// <param name="listOfFunctionBlockSortedOrder">Sorted order of function block list</param>
        /// <param name="listOfBlocksInCurrentCircuit">function blocks list</param>
        /// <returns>Retrun theh function block list</returns>
        private List<string> GetCurrentCircuitSortedData(List<string> listOfFunctionBlockSortedOrder, List<IFunctionBlock> listOfBlocksInCurrentCircuit)
        {
            // Scratch map from device address to block number; only its keys are used.
            // ListOfFunctionBlockSortedOrder clears it after each group, so groups do not mix.
            Dictionary<string, int> mapBlockNumber = new Dictionary<string, int>();
            // Blocks are grouped by operand symbol. Only the six symbols handled below contribute,
            // in the order B, T, C, AI, Q, M; blocks with any other symbol add nothing.
            var listOfFunction = listOfBlocksInCurrentCircuit.GroupBy(a => a.OperandSymBol).ToList();
            var subBlockSet = listOfFunction.Where(item => item.Key == "B").FirstOrDefault();
            if (subBlockSet != null)
            {
                // Collects the group's distinct addresses, then appends them sorted to the running
                // list, skipping any address already there.
                this.GetMapBlockNumberData(ref mapBlockNumber, subBlockSet);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            var timerBlockSet = listOfFunction.Where(item => item.Key == "T").FirstOrDefault();
            if (timerBlockSet != null)
            {
                this.GetMapBlockNumberData(ref mapBlockNumber, timerBlockSet);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            var counterBlockSet = listOfFunction.Where(item => item.Key == "C").FirstOrDefault();
            if (counterBlockSet != null)
            {
                this.GetMapBlockNumberData(ref mapBlockNumber, counterBlockSet);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            var analogContactBlockSet = listOfFunction.Where(item => item.Key == "AI").FirstOrDefault();
            if (analogContactBlockSet != null)
            {
                this.GetMapBlockNumberData(ref mapBlockNumber, analogContactBlockSet);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            var outputCoilBlockSet = listOfFunction.Where(item => item.Key == "Q").FirstOrDefault();
            if (outputCoilBlockSet != null)
            {
                this.GetMapBlockNumberData(ref mapBlockNumber, outputCoilBlockSet);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            var internalRelayBlockSet = listOfFunction.Where(item => item.Key == "M").FirstOrDefault();
            if (internalRelayBlockSet != null)
            {
                this.GetMapBlockNumberData(ref mapBlockNumber, internalRelayBlockSet);
                ListOfFunctionBlockSortedOrder(ref listOfFunctionBlockSortedOrder, mapBlockNumber, mapBlockNumber.Keys.ToList());
            }

            // The list passed in is extended in place and also returned; the caller stores the
            // return value.
            return listOfFunctionBlockSortedOrder;
        }

        /// <summary>
        /// List of funciton block sorted order
        /// </summary>
        /// <param name="listOfFunctionBlockSortedOrder">function block sorted order</param>
        /// <param name="mapBlockNumber">map block order</param>
        /// <param name="listdata">list of order</param>
        private static void ListOfFunctionBlockSortedOrder(ref List<string> listOfFunctionBlockSortedOrder, Dictionary<string, int> mapBlockNumber, List<string> listdata)
        {
            // Sorts the group's keys and clears the shared map for the next group. Each key not
            // already present is appended, so an address used in both circuits appears only once.
            listdata.Sort();
            mapBlockNumber.Clear();
            foreach (string item in listdata)
            {
                if (!listOfFunctionBlockSortedOrder.Contains(item))
                {
                    listOfFunctionBlockSortedOrder.Add(item);
                }
            }
        }

        /// <summary>
        /// Get block number
        /// </summary>
        /// <param name="mapBlockNumber">map block number</param>
        /// <param name="bvalue">block key value pair</param>
        private void GetMapBlockNumberData(ref Dictionary<string, int> mapBlockNumber, IGrouping<string, IFunctionBlock> bvalue)
        {
            foreach (IFunctionBlock item in bvalue)
            {
                // Within a group, a repeated address is kept once with the first block's number.
                if (!mapBlockNumber.ContainsKey(item.GetDeviceAddress()))
                {
                    mapBlockNumber.Add(item.GetDeviceAddress(), item.BlockNumber);
                }
            }
        }

        /// <summary>
        /// This method will compare the comments
        /// </summary>
        /// <param name="uploadedProgram">uploaded program</param>
        /// <param name="compareResult">Compare result</param>
        private void CompareDownloadedComments(CommonInterfaces.IProgramEditor uploadedProgram, ICompareResult compareResult)
        {
            // Both program objects must return a PLC, since their symbol tables are read here
            // before any other check.
            ISymbolTable plcSymbolTable = uploadedProgram.GetPlc().SymbolTable;
            ISymbolTable currentSymbolTable = GetPlc().SymbolTable;

            // If the uploaded program carries no comments, comment comparison is switched off and
            // IsCommentsEqual is left as it was. If it carries comments that overflowed, they are
            // reported as unequal without further checks.
            if (uploadedProgram.IsCommentUploaded())
            {
                if (uploadedProgram.IsCommentOverFlow)
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }
            else
            {
                compareResult.IsCommentsEnabled = false;
                return;
            }

            // symbol comments
            if (uploadedProgram.IsCommentUploaded(0) || compareResult.UserProgram.IsCommentUploaded(0))
            {
                // This will check whether symbol values are changed or not
                if (!currentSymbolTable.CompareTo(plcSymbolTable))
                {
                    // Reached when either side has index-0 comments uploaded and the two symbol
                    // tables differ. As in each section below, the first mismatch found ends the
                    // method.
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }

            // remote host list comments
            if (uploadedProgram.IsCommentUploaded(7) || compareResult.UserProgram.IsCommentUploaded(7))
            {
                // This will check whether remote host list values are changed or not
                if (!this.RemoteHostList.CompareTo(uploadedProgram.RemoteHostList))
                {
                    // Remote host lists are compared only when either side reports index-7
                    // comments uploaded.
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }

            // FBD text object comments
            if (uploadedProgram.IsCommentUploaded(9) || compareResult.UserProgram.IsCommentUploaded(9))
            {
               
                // This will check whether text object values are changed or not
                if (this.TextObjectElements.Count == ((CircuitDiagram)uploadedProgram).TextObjectElements.Count)
                {
                    // Text objects are matched by position, so identical objects in a different
                    // order count as different, and a count mismatch fails at once. The casts
                    // require the uploaded program to be a CircuitDiagram.
                    for (int entityCount = 0; entityCount < this.TextObjectElements.Count; entityCount++)
                    {
                        if (!this.TextObjectElements[entityCount].CompareTo(((CircuitDiagram)uploadedProgram).TextObjectElements[entityCount]))
                        {
                            compareResult.IsCommentsEqual = false;
                            return;
                        }
                    }
                }
                else
                {
                    compareResult.IsCommentsEqual = false;
                    return;
                }
            }

            // Reached only when every section that applied matched.
            compareResult.IsCommentsEqual = true;
        }
        /// <summary>
        /// Assign the device address to the function block according to the available count
        /// </summary>
        /// <param name="block">Function block</param>
        /// <param name="action">Entity Add Action</param>
        /// <returns>True if address present in PLC</returns>
        public bool AssignOperandStructureToBlock(IFunctionBlock block, EnumEntityAddAction action)
        {
            // The operand type comes from the block's operand symbol and decides which kind of
            // free address is searched for.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(block.OperandSymBol);
            string DeviceAddress = string.Empty;
            // Add keeps the address the block already carries if it is valid and unused. Paste,
            // Insert-like callers and none always look for a new address.
            if (action == EnumEntityAddAction.Add)
            {
                DeviceAddress = block.OperandStructure.AllocationNumber;
                if (FBType.PLUG == block.FunctionBlockType || FBType.SOCKET == block.FunctionBlockType)
                {
                    // Plugs and sockets get no device address here, only the next block number of
                    // their own type. With plugs numbered 1, 4 and 2, a new plug gets 5, and the
                    // first plug of its type gets 1.
                    var plugsockets = from a in fbEntities where a.FunctionBlockType.Equals(block.FunctionBlockType) select a;

                    if (plugsockets.Count() > 0)
                    {
                        // Ordering reads each entry through ActiveDrawingEntity, so that property
                        // must be a function block for every plug or socket in the list.
                        IOrderedEnumerable<IFBEntity> orderedPlugsockets = plugsockets.OrderBy(x => (x.ActiveDrawingEntity as IFunctionBlock).BlockNumber);
                        block.BlockNumber = ((IFunctionBlock)orderedPlugsockets.Last()).BlockNumber + 1;
                    }
                    else
                    {
                        block.BlockNumber = 1;
                    }
                    return true;
                }

                // An invalid address ends the add with false. A valid, unused address returns true
                // at once, leaving the operand structure, block number and symbol table untouched.
                // A valid address already in use is swapped for a free one of the same operand
                // type.
                if (FBDDeviceValidation.Instance.IsDeviceAddreesValid(DeviceAddress) == true)
                {
                    if (FBDDeviceValidation.Instance.IsDeviceAddressInUsed(DeviceAddress) == true)
                    {
                        // Timer and counter presets need a run of consecutive free addresses, as
                        // many as the block reports through GetConsecutiveDeviceAddressCount.
                        if (operandType == EnumOperandTypes.CounterPreset || operandType == EnumOperandTypes.TimerPreset)
                        {
                            DeviceAddress = FBDDeviceValidation.Instance.GetConsecutiveAvailableTimerCounterAddress(operandType, block.GetConsecutiveDeviceAddressCount());
                        }
                        else
                        {
                            DeviceAddress = FBDDeviceValidation.Instance.GetAvailableDeviceAddress(operandType);
                        }
                    }
                    else
                    {
                        //Device address assigned by User is available
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (operandType == EnumOperandTypes.CounterPreset || operandType == EnumOperandTypes.TimerPreset)
            {
                //This is applicable for Paste and Repeat Option
                DeviceAddress = FBDDeviceValidation.Instance.GetConsecutiveAvailableTimerCounterAddress(operandType, block.GetConsecutiveDeviceAddressCount());
            }
            else
            {
                //This is applicable to Copy Paste function
                DeviceAddress = FBDDeviceValidation.Instance.GetAvailableDeviceAddress(operandType);
            }

            // An empty result means no free address was found, and the method returns false.
            // Otherwise a fresh FirstField operand replaces the block's operand structure, the
            // address is registered with the symbol table, and the block number is derived from
            // the address by GetAllocationNumberValue.
            if (!DeviceAddress.Equals(string.Empty))
            {
                OperandStruct operand = new OperandStruct();
                operand.EnumOperandFieldType = EnumOperandFieldType.FirstField;
                operand.AllocationNumber = DeviceAddress;
                symbolTable.CheckAndAdd(operand.AllocationNumber);
                block.BlockNumber = GlobalFunctions.GetAllocationNumberValue(DeviceAddress);
                block.OperandStructure = operand;
                return true;
            }
            return false;
        }


        /// <summary>
        /// This method will verify the whether the device is already added
        /// </summary>
        /// <param name="currentFB">Current Function block obj</param>
        /// <param name="deviceAddress">Device Address</param>
        /// <returns></returns>
        public bool IsBasicOperandDeviceAddressInUsed(IFunctionBlock currentFB, string deviceAddress)
        {
            bool blockifoundoperandused = false;
            List<IFBEntity> fbvalues = new List<IFBEntity>();

            // Collects every non-wire entry; each must expose a function block through
            // ActiveDrawingEntity, which the query below casts.
            foreach (IFBEntity f in this.FBPElements)
            {
                if (!(f is IWire))
                {
                    fbvalues.Add(f);
                }
            }

            // True when any listed block with the same operand symbol as currentFB already holds
            // deviceAddress. This includes currentFB itself if it is in the list. The address is
            // compared raw, without symbol-table translation.
            if ((from b in fbvalues where ((b.ActiveDrawingEntity) as IFunctionBlock).OperandSymBol.Equals(currentFB.OperandSymBol) select b).Where(a => ((a.ActiveDrawingEntity) as IFunctionBlock).OperandStructure.AllocationNumber.Equals(deviceAddress)).Count() > 0)
            {
                blockifoundoperandused = true;
            }

            return blockifoundoperandused;
        }

        /// <summary>
        /// Device Used on FBD
        /// </summary>
        /// <param name="device">Device Address</param>
        /// <returns>Return TRUE if found device used in FBD</returns>
        public bool IsDeviceUsedOnFBD(string device)
        {
            bool isDeviceFound = false;
            List<IFBEntity> fbvalues = new List<IFBEntity>();

            foreach (IFBEntity f in this.FBPElements)
            {
                if (!(f is IWire))
                {
                    fbvalues.Add(f);
                }
            }

            // Same scan as IsBasicOperandDeviceAddressInUsed, but across all operand symbols; true
            // when any block's raw allocation number equals the given device.
            if ((from a in fbvalues where ((a.ActiveDrawingEntity) as IFunctionBlock).OperandStructure.AllocationNumber.Equals(device) select a).Count() > 0)
            {
                isDeviceFound = true;
            }

            return isDeviceFound;
        }

        /// <summary>
        ///  This method will verify the existing connection 
        /// </summary>
        /// <param name="fbToCheck">Function block to be Checked</param>
        /// <param name="startFB">Start function block</param>
        /// <returns>Return true if the wires create a recursion</returns>
        public bool IsWireRecursionCreated(IFunctionBlock fbToCheck, IFunctionBlock startFB)
        {
            // A terminal block on either side stops the walk with false, so paths through start,
            // end, hop, comment or label blocks are not reported.
            if (this.FunctionBlockEntityIsTerminal(fbToCheck) || this.FunctionBlockEntityIsTerminal(startFB))
                return false;

            // Walks upstream depth-first from fbToCheck through each input connector. Example:
            // with wires from A to B and from B to C, a call with C and A visits B, finds A on B's
            // input and returns true.
            if (fbToCheck.Equals(startFB))
                return true;

            foreach (IFBConnector connector in fbToCheck.InputConnectors)
            {
                // The upstream block is resolved against this circuit; a null result is skipped,
                // and that input adds nothing to the walk.
                IFunctionBlock upstreamBlock = fbToCheck.ConnectedFunctionBlockAtInputConnector(connector, this);

                if (upstreamBlock != null)
                {

                    if (upstreamBlock.Equals(startFB))
                        return true;

                    if (IsWireRecursionCreated(upstreamBlock, startFB))
                        return true;
                }
            }

            return false;
        }

        #endregion

        #region Undo Redo actions
        /// <summary>
        /// CompleteUndoRedo Action
        /// </summary>
        public void CompleteUndoRedo(ActionType undoRedoAction)
        {
            // Action types other than undo and redo are ignored.
            switch (undoRedoAction)
            {
                case ActionType.UndoAction:
                    undoRedoObj.UndoAction();
                    break;

                case ActionType.RedoAction:
                    undoRedoObj.RedoAction();
                    break;
            }
        }
        /// <summary>
        /// Add item for UndoRedo Action
        /// - Add History
        /// - Delete History
        /// - Move History
        /// - Nameplate Changes
        /// </summary>
        /// <param name="dataActionType">data action Type</param>
        /// <param name="entity">entity</param>
        public void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IFBEntity entity)
        {
            List<IFBEntity> listOfFBEntitiesForUndoRedo = new List<IFBEntity>();

            // A deep clone is stored, so later edits to the live entity do not change what the
            // history entry holds.
            IFBEntity entityObj = entity.DeepClone();

            listOfFBEntitiesForUndoRedo.Add(entityObj);

            IActionData actionData = new ActionData(listOfFBEntitiesForUndoRedo);

            this.AddItemForUndoRedoAction(dataActionType, actionData);
        }

        /// <summary>
        /// Add item for UndoRedo Action
        /// - Add History
        /// - Delete History
        /// - Move History
        /// - Nameplate Changes
        /// </summary>
        /// <param name="dataActionType">data action Type</param>
        /// <param name="data">data</param>
        public void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data)
        {
            IUndoRedoActionData undoRedoActionObj = null;

            // The data must be an ActionData; the cast throws for any other implementation.
            ActionData actionDataObj = (ActionData)data;

            // Plug and socket entries hold references to their source, destination and partner
            // blocks. These are replaced with deep clones so the history entry does not keep
            // pointing at blocks that later edits change. The same rewiring is repeated below for
            // ModifiedDrawingEntityObj.
            for (int cntr = 0; cntr < actionDataObj.FbEntities.Count; cntr++)
            {
                IFBEntity item = actionDataObj.FbEntities[cntr];
                if (item is IFunctionBlock)
                {
                    if (item.FunctionBlockType == FBType.SOCKET || item.FunctionBlockType == FBType.PLUG)
                    {
                        // The original source and destination are read before anything is
                        // overwritten, so the entry and its partner each get separate clones made
                        // from the same two blocks.
                        IFunctionBlock sourceRef = (item as PlugSocketEntity).SourceFB;
                        // The partner's source and destination are set before the partner
                        // reference itself is swapped for a clone. The object whose fields change
                        // there is therefore the partner the entry pointed to on entry, and the
                        // new partner clone then points back at a clone of the entry.
                        IFunctionBlock destinationRef = (item as PlugSocketEntity).DestinationFB;
                        (item as PlugSocketEntity).SourceFB = (IFunctionBlock)sourceRef.DeepClone();
                        (item as PlugSocketEntity).DestinationFB = (IFunctionBlock)destinationRef.DeepClone();
                        (((item as PlugSocketEntity).PartnerFB as PlugSocketEntity)).SourceFB = (IFunctionBlock)sourceRef.DeepClone();
                        (((item as PlugSocketEntity).PartnerFB as PlugSocketEntity)).DestinationFB = (IFunctionBlock)destinationRef.DeepClone();
                        (item as PlugSocketEntity).PartnerFB = (IFunctionBlock)((item as PlugSocketEntity).PartnerFB).DeepClone();
                        (((item as PlugSocketEntity).PartnerFB as PlugSocketEntity)).PartnerFB = (IFunctionBlock)item.DeepClone();
                    }
                }
            }

            // Same treatment for the modified-entity list, which holds the other state of a
            // property change.
            for (int cntr = 0; cntr < actionDataObj.ModifiedDrawingEntityObj.Count; cntr++)
            {
                IFBEntity item = actionDataObj.ModifiedDrawingEntityObj[cntr];
                if (item is IFunctionBlock)
                {
                    if (item.FunctionBlockType == FBType.SOCKET || item.FunctionBlockType == FBType.PLUG)
                    {
                        IFunctionBlock sourceRef = (item as PlugSocketEntity).SourceFB;
                        IFunctionBlock destinationRef = (item as PlugSocketEntity).DestinationFB;
                        (item as PlugSocketEntity).SourceFB = (IFunctionBlock)sourceRef.DeepClone();
                        (item as PlugSocketEntity).DestinationFB = (IFunctionBlock)destinationRef.DeepClone();
                        (((item as PlugSocketEntity).PartnerFB as PlugSocketEntity)).SourceFB = (IFunctionBlock)sourceRef.DeepClone();
                        (((item as PlugSocketEntity).PartnerFB as PlugSocketEntity)).DestinationFB = (IFunctionBlock)destinationRef.DeepClone();
                        (item as PlugSocketEntity).PartnerFB = (IFunctionBlock)((item as PlugSocketEntity).PartnerFB).DeepClone();
                        (((item as PlugSocketEntity).PartnerFB as PlugSocketEntity)).PartnerFB = (IFunctionBlock)item.DeepClone();
                    }
                }
            }

            // Add and array add map to the add command, delete and array delete to the delete
            // command, and the two move types to the move command. An unknown type registers
            // nothing and does not notify listeners.
            switch (dataActionType)
            {
                case FBDUndoRedoActionType.FBEntityAdd:
                case FBDUndoRedoActionType.FBEntityArrayAdd:
                    undoRedoActionObj = new CommandAddFBEntity(actionDataObj);
                    break;
                case FBDUndoRedoActionType.FBEntityDelete:
                case FBDUndoRedoActionType.FBEntityArrayDelete:
                    undoRedoActionObj = new CommandDeleteFBEntity(actionDataObj);
                    break;
                case FBDUndoRedoActionType.FBMoved:
                case FBDUndoRedoActionType.FBArrayMoved:
                    // Move commands are the only ones here that receive this circuit in their
                    // constructor.
                    undoRedoActionObj = new CommandMoveFunctionBlocks(actionDataObj, this);
                    break;
                case FBDUndoRedoActionType.FBEntityModified:
                    undoRedoActionObj = new CommandModifyProperties(actionDataObj);
                    break;
                case FBDUndoRedoActionType.WireEntityDivide:
                    undoRedoActionObj = new CommandDivideWire(actionDataObj);
                    break;
                case FBDUndoRedoActionType.WireEntityConnect:
                    undoRedoActionObj = new CommandConnectWire(actionDataObj);
                    break;

                default:
                    undoRedoActionObj = null;
                    break;
            }

            if (undoRedoActionObj != null)
            {
                // The command is stored in the history, then its execution event is wired to
                // actionDataObj_OnExecuteCommand, which applies every later undo and redo run to
                // this circuit.
                undoRedoObj.AddAction(undoRedoActionObj);
                undoRedoActionObj.OnExecuteCommand += new EventHandler<UndoRedoActionArgs>(actionDataObj_OnExecuteCommand);

                // Listeners are notified after each registration, as well as after each executed
                // command.
                this.RaiseUndoRedoActionForRefreshButton();
            }
        }
        /// <summary>
        /// Add item for UndoRedo Action
        /// - Add History
        /// - Delete History
        /// </summary>
        /// <param name="dataActionType">data action Type</param>
        /// <param name="txtobj">text object</param>
        public void AddItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, ITextObject txtobj)
        {
            List<ITextObject> listOfFBEntitiesForUndoRedo = new List<ITextObject>();

            // The text object is cloned for the same reason as entities in the overload above: the
            // history keeps its own copy.
            ITextObject entityObj = txtobj.DeepClone();

            listOfFBEntitiesForUndoRedo.Add(entityObj);

            IActionData actionData = new ActionData(listOfFBEntitiesForUndoRedo);

            // Routes to the text object command builder, not to the function block overload.
            this.AddTextObjectItemForUndoRedoAction(dataActionType, actionData);
        }
        /// <summary>
        /// Add item for UndoRedo Action
        /// - Add TextObject History
        /// - Delete TextObject History
        /// </summary>
        /// <param name="dataActionType">data action Type</param>
        /// <param name="data">data</param>
        public void AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data)
        {
            IUndoRedoActionData undoRedoActionObj = null;

            ActionData actionDataObj = (ActionData)data;

            // Move and modify both use CommandModifyTextObject, told apart by the flag.
            // actionDataObj_OnExecuteCommand later reads that flag back as Transformable.
            switch (dataActionType)
            {
                case FBDUndoRedoActionType.TextObjectEntityAdd:
                case FBDUndoRedoActionType.TextObjectEntityArrayAdd:
                    undoRedoActionObj = new CommandAddTextObjectEntity(actionDataObj);
                    break;
                case FBDUndoRedoActionType.TextObjectEntityDelete:
                case FBDUndoRedoActionType.TextObjectEntityArrayDelete:
                    undoRedoActionObj = new CommandDeleteTextObjectEntity(actionDataObj);
                    break;
                case FBDUndoRedoActionType.TextObjectMoved:
                    undoRedoActionObj = new CommandModifyTextObject(actionDataObj, true);
                    break;
                case FBDUndoRedoActionType.TextObjectEntityModified:
                    undoRedoActionObj = new CommandModifyTextObject(actionDataObj, false);
                    break;
                default:
                    undoRedoActionObj = null;
                    break;
            }

            if (undoRedoActionObj != null)
            {
                undoRedoObj.AddAction(undoRedoActionObj);
                undoRedoActionObj.OnExecuteCommand += new EventHandler<UndoRedoActionArgs>(actionDataObj_OnExecuteCommand);

                this.RaiseUndoRedoActionForRefreshButton();
            }
        }

        /// <summary>
        /// Add item for UndoRedo Action
        /// - Move TextObject with Function Block History
        /// - Add TextObject with Function Block History
        /// - Delete TextObject with Function Block History
        /// </summary>
        /// <param name="dataActionType">data action Type</param>
        /// <param name="data">data</param>
        public void AddTextObjectAndFBItemForUndoRedoAction(FBDUndoRedoActionType dataActionType, IActionData data)
        {
            IUndoRedoActionData undoRedoActionObj = null;

            ActionData actionDataObj = (ActionData)data;

            // Commands that cover text objects together with function blocks; only the move
            // command receives this circuit.
            switch (dataActionType)
            {
                case FBDUndoRedoActionType.FBTextObjectMoved:
                    undoRedoActionObj = new CommandMoveFunctionBlockTextObject(actionDataObj, this, true);
                    break;
                case FBDUndoRedoActionType.FBTextObjectAdd:
                    undoRedoActionObj = new CommandAddTextObjectAndFunctionBlock(actionDataObj);
                    break;
                case FBDUndoRedoActionType.FbTextObjectDelete:
                    undoRedoActionObj = new CommandDeleteTextObjectAndFunctionBlock(actionDataObj);
                    break;
                default:
                    undoRedoActionObj = null;
                    break;
            }

            if (undoRedoActionObj != null)
            {
                undoRedoObj.AddAction(undoRedoActionObj);
                undoRedoActionObj.OnExecuteCommand += new EventHandler<UndoRedoActionArgs>(actionDataObj_OnExecuteCommand);

                this.RaiseUndoRedoActionForRefreshButton();
            }
        }
        /// <summary>
        /// This method gets the function block for each block numner and type.
        /// </summary>
        /// <param name="blockNumber">Block number</param>
        /// <param name="blockType">Block Type</param>
        /// <returns></returns>
        public IFBEntity actionDataObj_OnReadyEntityFromCirucit(int blockNumber, FBType blockType)
        {
            // Looks the block up by type and number through GetFunctionBlock; returns null when no
            // block matches.
            return GetFunctionBlock(blockType, blockNumber);
        }
        /// <summary>
        /// ClearAll Undo Redo Actions
        /// </summary>
        public void ClearAllUndoRedoActions()
        {
            undoRedoObj.ClearAllActions();
        }

        /// <summary>
        /// event handler for undo redo command execution.
        /// </summary>
        /// <param name="sender">sender obj</param>
        /// <param name="e">event args</param>
        private void actionDataObj_OnExecuteCommand(object sender, UndoRedoActionArgs e)
        {
            // The event carries cloned entities. Each branch finds or rebuilds the matching live
            // entity in this circuit before changing anything.
            switch (e.UndoRedoExecuteCommandAction)
            {
                //For Add Action
                case UndoRedoCommandActionType.Add:

                    if (e.FBEntity != null)
                    {
                        if (e.FBEntity is IFunctionBlock)
                        {
                            // Insert re-adds the block under the address it carries, without
                            // assigning a new one; the PLC limit check in AddEntity still applies.
                            this.AddEntity(e.FBEntity, EnumEntityAddAction.Insert);

                        }
                        else if (e.FBEntity is IWire)
                        {
                            // A cloned wire points at cloned connectors, so it is rebuilt between
                            // the live blocks instead of being added directly.
                            this.UpdateConnectorWireInformation(e.FBEntity);
                        }
                    }

                    //Added for Text Object
                    if (e.TextObjEntity != null)
                    {
                        ITextObject tobj = e.TextObjEntity;
                        // Restored text objects go to the front of TextObjectElements, the same
                        // place new ones are added.
                        this.UpdateTextObjectInfo(UndoRedoCommandActionType.Add, tobj);
                    }
                    break;

                //For Delete Action
                case UndoRedoCommandActionType.Delete:

                    if (e.FBEntity != null)
                    {
                        IFBEntity entity = e.FBEntity;

                        if (e.FBEntity is IFunctionBlock)
                        {
                            IFunctionBlock currentBlock = e.FBEntity as IFunctionBlock;

                            // The clone itself is not in the list, so the live block is found by
                            // its type and block number.
                            entity = this.GetFunctionBlock(currentBlock.FunctionBlockType, currentBlock.BlockNumber);
                        }
                        else if (e.FBEntity is IWire)
                        {
                            IWire tempWire = e.FBEntity as IWire;

                            // A wire is first matched by its exact start and end positions. If no
                            // wire matches, it is found again through the device addresses and
                            // connector numbers at its two ends.
                            entity = this.GetWireFromPositions(tempWire.SourceConnector.StartPosition, tempWire.EndConnector.EndPosition);

                            if (entity == null)
                            {
                                IFunctionBlock sourceBlockForDelete = this.GetFunctionBlockForDeviceAddress(tempWire.SourceConnector.ParentFBAllocationNum);
                                IFunctionBlock endBlockForDelete = this.GetFunctionBlockForDeviceAddress(tempWire.EndConnector.ParentFBAllocationNum);

                                if (sourceBlockForDelete != null && endBlockForDelete != null)
                                {
                                    entity = this.GetWireFromBlockAndConnectorNumber(
                                        sourceBlockForDelete.FunctionBlockType,
                                        sourceBlockForDelete.BlockNumber,
                                        tempWire.SourceConnector.ConnectorNumber,
                                        endBlockForDelete.FunctionBlockType,
                                        endBlockForDelete.BlockNumber,
                                        tempWire.EndConnector.ConnectorNumber);
                                }
                            }
                        }

                        // When no live entity was found, entity is null and DeleteSelectedEntity
                        // returns without doing anything.
                        this.DeleteSelectedEntity(entity);
                    }

                    //Added for Text Object
                    if (e.TextObjEntity != null)
                    {
                        ITextObject tobj = e.TextObjEntity;
                        // The stored text object with the clone's ID is the one removed.
                        this.UpdateTextObjectInfo(UndoRedoCommandActionType.Delete, tobj);
                    }

                    break;

                case UndoRedoCommandActionType.Update:

                    // An update replaces a function block with the one carried in the event data;
                    // ModifyDrawingEntityProperty returns early when the data has none.
                    this.ModifyDrawingEntityProperty(e);

                    if (e.TextObjEntity != null)
                    {
                        ITextObject tobj = e.TextObjEntity;
                        // The cast requires the sender to be a CommandModifyTextObject whenever an
                        // update carries a text object. Its Transformable flag chooses the move
                        // lookup or the modify lookup.
                        this.UpdateTextObjectInfo(UndoRedoCommandActionType.Update, tobj, ((CommandModifyTextObject)sender).Transformable);
                    }

                    break;
            }
            // Stored after the change, so UndoRedoActionCommand reports the kind just executed
            // when the refresh event fires.
            undoRedoCommand = e.UndoRedoExecuteCommandAction;
            this.RaiseUndoRedoActionForRefreshButton();
        }

        /// <summary>
        /// For undo Redo Text obj changes
        /// </summary>
        /// <param name="undoRedoCommandActionType"></param>
        /// <param name="txtObj"></param>
        private void UpdateTextObjectInfo(UndoRedoCommandActionType undoRedoCommandActionType, ITextObject txtObj, params bool[] canMove)
        {
            switch (undoRedoCommandActionType)
            {
                //For add
                case UndoRedoCommandActionType.Add:
                    {
                        //inserting the ext obj at the begining of the list
                        if (textObjectEntities.Count() > 0)
                        {
                            // Both branches put the object at the front of the list, so the most
                            // recently added text object comes first.
                            textObjectEntities.Insert(0, txtObj);
                        }
                        else//in case of only 1 text obj is there.
                        {
                            textObjectEntities.Add(txtObj);
                        }
                        break;
                    }
                //For delete
                case UndoRedoCommandActionType.Delete:
                    {
                        //finding the text object from the list
                        txtObj = FindTextObject(txtObj, TextObjectCompareCondition.CompareEqual);
                        //removing the txt obj from the list
                        if (textObjectEntities.Contains(txtObj))
                        {
                            // FindTextObject returns the stored instance with the same ID when one
                            // exists, so Remove works on that reference. With no match the clone
                            // comes back, the Contains test fails and nothing is removed.
                            textObjectEntities.Remove(txtObj);
                        }
                        break;
                    }
                //For Modify-Move
                case UndoRedoCommandActionType.Update:
                    {
                        //finding and replacing the text obj in the list
                        if (canMove.Count() > 0 && canMove[0])
                        {
                            // Move and modify differ only in the condition passed; both replace
                            // the stored object with txtObj at the same index, keeping its drawing
                            // order.
                            txtObj = this.FindTextObject(txtObj, TextObjectCompareCondition.CompareForMove);
                        }
                        else
                        {
                            txtObj = this.FindTextObject(txtObj, TextObjectCompareCondition.CompareForModify);
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// for the undo redo Action
        /// Text object in the FBD/LD Textobj List
        /// </summary>
        /// <param name="txtObj"></param>
        /// <param name="compareCondition"></param>
        /// <returns></returns>
        private ITextObject FindTextObject(ITextObject txtObj, TextObjectCompareCondition compareCondition)
        {
            // The rectangle is rebuilt from location, width and height before any lookup, so the
            // object that ends up in the list carries bounds matching its current position.
            txtObj.TextObjectRect = default(Rectangle);
            txtObj.TextObjectRect = new Rectangle(txtObj.Location.X, txtObj.Location.Y, txtObj.Width, txtObj.Height);
            List<ITextObject> tobjList = new List<ITextObject>();
            switch (compareCondition)
            {
                case TextObjectCompareCondition.CompareEqual:
                    {
                        // The text length is reset from the text before the lookup; matching
                        // itself uses TextObjectID only.
                        txtObj.TextLength = txtObj.Text.Length;
                        var tempTextObj = (from a in this.textObjectEntities
                                           select a).Where(a => a.TextObjectID.Equals(txtObj.TextObjectID)).ToList();

                        if (tempTextObj.Count() > 0)
                        {
                            // Returns the stored instance. With no ID match, the passed object
                            // comes back unchanged apart from its rectangle and text length.
                            txtObj = tempTextObj.First();
                        }
                        break;
                    }
                case TextObjectCompareCondition.CompareForModify:
                    {
                        tobjList = (from a in this.textObjectEntities
                                    select a).Where(a => a.TextObjectID.Equals(txtObj.TextObjectID)).ToList();

                        if (tobjList.Count() > 0)
                        {
                            ITextObject temp = tobjList.First();
                            // Remove followed by Insert at the old index swaps the object without
                            // moving it. With three objects and a match at index 1, the new object
                            // ends up at index 1.
                            int index = this.textObjectEntities.IndexOf(temp);
                            this.textObjectEntities.Remove(temp);
                            this.textObjectEntities.Insert(index, txtObj);
                        }

                        break;
                    }
                case TextObjectCompareCondition.CompareForMove:
                    {
                        tobjList = (from a in this.textObjectEntities
                                    select a).Where(a => a.TextObjectID.Equals(txtObj.TextObjectID)).ToList();

                        if (tobjList.Count() > 0)
                        {
                            ITextObject temp = tobjList.First();
                            int index = this.textObjectEntities.IndexOf(temp);
                            // Same in-place swap as the modify case; the two conditions share this
                            // step.
                            this.textObjectEntities.Remove(temp);
                            this.textObjectEntities.Insert(index, txtObj);
                        }
                        break;
                    }
            }

            return txtObj;
        }

        /// <summary>
        /// This method will update the connector details
        /// </summary>
        /// <param name="entity">wire obj</param>
        public void UpdateConnectorWireInformation(IFBEntity entity)
        {
            // Any exception while rebuilding is caught, and the list is then left without the
            // wire.
            try
            {
                // Only wires are rebuilt; a function block argument returns at once.
                if (entity is IFunctionBlock)
                {
                    return;
                }

                // The argument must be the concrete Wire class. Its connectors are read only for
                // addresses, connector numbers and displacement and are not placed in the new
                // wire.
                Wire.Wire wireToBeRestored = entity as Wire.Wire;

                // restore source connector / output connector
                string deviceAddress = wireToBeRestored.SourceConnector.ParentFBAllocationNum;

                // Both ends are resolved through the allocation number stored on the cloned
                // connector. If either block is missing, no wire is added.
                IFunctionBlock sourceFB = this.GetFunctionBlockForDeviceAddress(deviceAddress);

                if (sourceFB != null)
                {

                    // Connectors are fetched from the live block by connector number, so the new
                    // wire links live connectors.
                    IFBConnector sourceConnector = this.GetSourceConnector(sourceFB.BlockNumber, wireToBeRestored.SourceConnector.ConnectorNumber, sourceFB.FunctionBlockType);

                    // restore end connector / input connector
                    deviceAddress = wireToBeRestored.EndConnector.ParentFBAllocationNum;

                    IFunctionBlock endFB = this.GetFunctionBlockForDeviceAddress(deviceAddress);

                    if (endFB != null)
                    {

                        IFBConnector endConnector = this.GetEndConnector(endFB.BlockNumber, wireToBeRestored.EndConnector.ConnectorNumber, endFB.FunctionBlockType);

                        IWire addingWire = new Wire.Wire(sourceConnector, endConnector);

                        // Displacement and bend points are copied from the clone, so the restored
                        // wire keeps its route.
                        addingWire.Displacement = wireToBeRestored.Displacement;
                        addingWire.DisplacementPoints = wireToBeRestored.DisplacementPoints;

                        // A plug source has its partner pointed back at the live plug, and its
                        // destination operand set to the end block's operand. A socket end gets
                        // the live source block. This way the pair references match the restored
                        // connection.
                        if (sourceFB.FunctionBlockType.Equals(FBType.PLUG))
                        {
                            (((sourceFB as PlugSocketEntity).PartnerFB) as PlugSocketEntity).PartnerFB = sourceFB;
                            (sourceFB as PlugSocketEntity).DestinationFB.OperandStructure = endFB.OperandStructure;
                        }

                        if (endFB.FunctionBlockType.Equals(FBType.SOCKET))
                        {
                            (((endFB as PlugSocketEntity).PartnerFB) as PlugSocketEntity).PartnerFB = endFB;
                            (endFB as PlugSocketEntity).SourceFB = sourceFB;
                        }

                        // The rebuilt wire goes straight into the list, bypassing AddEntity.
                        this.fbEntities.Add(addingWire);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This method gets the source connector from the blockNumber, sourceConnectorNumber and Block type.
        /// </summary>
        /// <param name="blockNumber">Block Number</param>
        /// <param name="sourceConnectorNumber">Source Connector Number</param>
        /// <param name="blockType">Function block type</param>
        /// <returns></returns>
        private IFBConnector GetSourceConnector(int blockNumber, int sourceConnectorNumber, FBType blockType)
        {
            // The block must exist and the connector number must be a valid index into
            // OutputConnectors. A missing block throws here, which UpdateConnectorWireInformation
            // catches.
            return this.GetFunctionBlock(blockType, blockNumber).OutputConnectors[sourceConnectorNumber];
        }

        /// <summary>
        /// This method gets the destination connector from the blockNumber, endConnectorNumber and Block type
        /// </summary>
        /// <param name="blockNumber">Block Number</param>
        /// <param name="endConnectorNumber">Destination Connector Number</param>
        /// <param name="blockType">Function blcok type</param>
        /// <returns></returns>
        private IFBConnector GetEndConnector(int blockNumber, int endConnectorNumber, FBType blockType)
        {
            // Same lookup on the input side, indexing InputConnectors by the end connector number.
            return this.GetFunctionBlock(blockType, blockNumber).InputConnectors[endConnectorNumber];
        }

        /// <summary>
        /// This method is called for deletion of any selected blocks or wire
        /// </summary>
        /// <param name="entity">Entity</param>
        /// <param name="canBlockDeletion">True if block can be deleted else false</param>
        public void DeleteSelectedEntity(IFBEntity entity, params bool[] canBlockDeletion)
        {
            if (entity == null)
            {
                return;
            }
            // Wires and blocks share the optional flag. When its first value is true, operands of
            // Store, Server and Client blocks are not cleared during deletion.
            if (entity is IWire)
            {
                DeleteWire(entity, canBlockDeletion);
            }
            else
            {
                DeleteFunctionalBlock(entity as IFunctionBlock, canBlockDeletion);
            }
        }

        /// <summary>
        /// This method will delete the wire.
        /// </summary>
        /// <param name="entity">Entity</param>
        private void DeleteWire(IFBEntity entity, params bool[] canBlockDeletion)
        {
            // The argument must be the concrete Wire class.
            IWire wire = entity as Wire.Wire;

            string sourceFbDeviceAddress = wire.SourceConnector.ParentFBAllocationNum;

            int soruceConnectorNumber = wire.SourceConnector.ConnectorNumber;

            string endFbDeviceAddress = wire.EndConnector.ParentFBAllocationNum;

            int endConnectorNumber = wire.EndConnector.ConnectorNumber;

            // Each connector lists its partners as (device address, connector number) pairs. A
            // wire from output 0 of T1 to input 2 of B3 removes (B3, 2) from T1's list and (T1, 0)
            // from B3's.
            wire.SourceConnector.ConnectedWireList.Remove(new KeyValuePair<string, int>(endFbDeviceAddress, endConnectorNumber));

            wire.EndConnector.ConnectedWireList.Remove(new KeyValuePair<string, int>(sourceFbDeviceAddress, soruceConnectorNumber));

            // The wire leaves the list after unlinking, but the wire object is still read below.
            this.RemoveEntity(wire);

            // remove the input value/tag empty when wire deleted.
            if ((wire.EndConnector != null) && (GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum) != null))
            {

                // When the end block is a Store, Server or Client block, the operand at the freed
                // input is cleared, unless the caller passed true as the first flag. The clear
                // happens only when that operand's current value is the allocation number of some
                // block in this circuit.
                if (((this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum)).FunctionBlockType == FBType.Store) ||
                   ((this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum)).FunctionBlockType == FBType.Server) ||
                   ((this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum)).FunctionBlockType == FBType.Client))
                {
                    if ((canBlockDeletion.Length == 0) || (!canBlockDeletion[0]))
                    {
                        if (FBPElements.Where(element => element is IFunctionBlock && (element as IFunctionBlock).OperandStructure.AllocationNumber == this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum).GetOperandStruct(wire.EndConnector.ConnectorNumber).AllocationNumber).Select(element => (IFunctionBlock)element).ToList().Count > 0)
                                GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum).SetOperandStructValue(wire.EndConnector.ConnectorNumber, string.Empty);

                    }
                }
            }
        }

        /// <summary>
        /// Delete the selected function block
        /// </summary>
        /// <param name="block">Function block selected</param>
        /// <returns>Return false if the deletion failed</returns>
        public bool DeleteFunctionalBlock(IFunctionBlock block, params bool[] canBlockDeletion)
        {
            // Any exception, a null block included, ends in the catch and returns false. Steps
            // already done by then stay done.
            try
            {
                // remove all input wires
                if (block != null && block.Inputs > 0)
                {
                    // Input side: only the first pair on each input connector is followed. After
                    // that wire is unlinked from its source, the whole input list is cleared.
                    foreach (IFBConnector connector in block.InputConnectors)
                    {
                        if ((connector as InputConnector).ConnectedWireList.Count > 0)
                        {
                            KeyValuePair<string, int> keyElement = (connector as InputConnector).ConnectedWireList[0];
                            IFunctionBlock sourceFB = this.GetFunctionBlockForDeviceAddress(keyElement.Key);
                            if (sourceFB != null)
                            {
                                // The wire is found through the source block's type, number and
                                // output connector, and this block's input connector.
                                IWire wire = this.GetWireFromBlockAndConnectorNumber(
                                sourceFB.FunctionBlockType,
                                sourceFB.BlockNumber,
                                keyElement.Value,
                                block.FunctionBlockType,
                                block.BlockNumber,
                                connector.ConnectorNumber);

                                // removing the from the source connector's connected wirelist
                                wire.SourceConnector.ConnectedWireList.Remove(new KeyValuePair<string, int>(wire.EndConnector.ParentFBAllocationNum, wire.EndConnector.ConnectorNumber));

                                // clear the connector's collection
                                (wire.EndConnector as InputConnector).ConnectedWireList.Clear();

                                this.RemoveEntity(wire);
                            }
                        }
                    }
                }

                // remove all outputs
                if (block != null && block.Outputs > 0)
                {
                    // Output side: only the first output connector is inspected, and only when
                    // IsConnectedToBlock is true.
                    OutputConnector outConnectors = (OutputConnector)block.OutputConnectors[0];
                    if (outConnectors.IsConnectedToBlock)
                    {
                        // Pairs are not removed from this list inside the loop; it is cleared once
                        // afterwards, so the enumeration is not disturbed.
                        foreach (var item in outConnectors.ConnectedWireList)
                        {
                            // get the destination function block 
                            IFunctionBlock destinationFB = this.GetFunctionBlockForDeviceAddress(item.Key);
                            if (destinationFB != null)
                            {
                                // get the wire obj
                                IWire wire = this.GetWireFromBlockAndConnectorNumber(
                                    block.FunctionBlockType,
                                    block.BlockNumber,
                                    outConnectors.ConnectorNumber,
                                    destinationFB.FunctionBlockType,
                                    destinationFB.BlockNumber,
                                    item.Value);

                                if (wire != null)
                                {

                                    // remove the input value/tag empty when wire deleted.
                                    if ((wire.EndConnector != null) && (GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum) != null))
                                    {
                                        if ((canBlockDeletion.Length == 0) || (!canBlockDeletion[0]))
                                        {
                                            // For a socket end, the block whose operand is cleared
                                            // is the socket's DestinationFB, the block the pair
                                            // finally feeds. For any other end it is the block at
                                            // the wire end.
                                            IFunctionBlock destblock = wire.EndConnector.FunctionBlockType == FBType.SOCKET ? (this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum) as PlugSocketEntity).DestinationFB : this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum);

                                            if (((destblock.FunctionBlockType == FBType.Store) ||
                                               (destblock.FunctionBlockType == FBType.Server) ||
                                               (destblock.FunctionBlockType == FBType.Client)))
                                            {
                                                //If desination Input Operand Connector Value is Empty and top morethan two operand in FBD have Same Value.
                                                //then At wire deletion Tag is cleared for Store and Server element.
                                                //Conditions maintained to avoid null reference and wire delete issue.

                                                int destinationInputOprIndex = -1;//Initialized with -1, since there may be the case where Input Operand may not be avalaible for the Destination FB

                                                // For a socket, the input index is the connector
                                                // number in the first pair of the partner's output
                                                // list, because the wire itself reaches only the
                                                // socket. The index stays -1 when the partner has no
                                                // outgoing pair, and then no operand is touched.
                                                if (wire.EndConnector.FunctionBlockType == FBType.SOCKET)
                                                {
                                                    var plugBlock = this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum);
                                                    var partnerPlugBlock = (this.GetFunctionBlockForDeviceAddress((plugBlock as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber));//the connection between the destination block and the Socket will be availabe only if the partner plug block is connected to the source block

                                                    if (partnerPlugBlock.OutputConnectors[0].ConnectedWireList.Count > 0)
                                                    {
                                                        destinationInputOprIndex = partnerPlugBlock.OutputConnectors[0].ConnectedWireList[0].Value; // get the Partner Plrc blocks Input Operand
                                                    }
                                                }
                                                else
                                                {
                                                    destinationInputOprIndex = wire.EndConnector.ConnectorNumber;
                                                }
                                                if (destinationInputOprIndex != -1)
                                                {
                                                    // An operand in the second field, or whose secondary
                                                    // value starts with D, is reset to that secondary
                                                    // value. Any other operand is cleared to an empty
                                                    // string.
                                                    if ((destblock.ListOfSecondryOperands[destinationInputOprIndex].EnumOperandFieldType == EnumOperandFieldType.SecondField) || destblock.ListOfSecondryOperands[destinationInputOprIndex].AllocationNumber.StartsWith("D"))
                                                    {
                                                        destblock.SetOperandStructValue(destinationInputOprIndex, destblock.ListOfSecondryOperands[destinationInputOprIndex].AllocationNumber);
                                                    }
                                                    else
                                                    {
                                                        destblock.SetOperandStructValue(destinationInputOprIndex, string.Empty);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // removing the from the source connector's connected wirelist
                                    (wire.EndConnector as InputConnector).ConnectedWireList.Remove(new KeyValuePair<string, int>(wire.SourceConnector.ParentFBAllocationNum, wire.SourceConnector.ConnectorNumber));

                                    this.RemoveEntity(wire);
                                }
                            }
                        }

                        // clear the connected connector list for output connector
                        outConnectors.ConnectedWireList.Clear();
                    }
                }

                // Plugs and sockets never mark an address as used in AddEntity, so only other
                // blocks release theirs here.
                if (block.FunctionBlockType != FBType.PLUG && block.FunctionBlockType != FBType.SOCKET)
                {
                    block.UpdateDeviceAddressUsedInformation(string.Empty, false);
                }

                // The block is removed last, after every wire to and from it is gone.
                this.RemoveEntity(block);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Modifying Entity Property
        /// </summary>
        /// <param name="e">event arg</param>
        private void ModifyDrawingEntityProperty(UndoRedoActionArgs e)
        {
            // Replaces the live block found by the address of ModifiedDrawingEntityObj[0] with the
            // block in FbEntities[0]. Missing data or no live match ends the method without
            // changes.
            if (e.ActionDataForUndoRedo == null)
            {
                return;
            }
            IFunctionBlock replacingFunctionBlock = null;
            IFBEntity existingFunctionBlock = null;

            if (e.ActionDataForUndoRedo.FbEntities == null)
            {
                return;
            }

            replacingFunctionBlock = e.ActionDataForUndoRedo.FbEntities[0] as IFunctionBlock;
            // ModifiedDrawingEntityObj must hold at least one function block; it is not
            // null-checked.
            existingFunctionBlock = GetFunctionBlockForDeviceAddress((e.ActionDataForUndoRedo.ModifiedDrawingEntityObj[0] as IFunctionBlock).OperandStructure.AllocationNumber);
            if (existingFunctionBlock == null)
            {
                return;
            }
            if (replacingFunctionBlock != null)
            {
                //  Changing the existing function block
                IFunctionBlock block = existingFunctionBlock as IFunctionBlock;

                #region Check for all the wires that have been connected to the end of the block
                // Before the old block goes, plugs feeding its inputs get addresses rebuilt from
                // the replacing block's address. Their connector lists and pair references are
                // then pointed at the replacing block.
                foreach (InputConnector ic in block.InputConnectors)
                {
                    foreach (KeyValuePair<string, int> wire in ic.ConnectedWireList)
                    {
                        IFunctionBlock srcFB = GetFunctionBlockForDeviceAddress(wire.Key);
                        IWire ew = GetWireFromBlockAndConnectorNumber(srcFB.FunctionBlockType, srcFB.BlockNumber, wire.Value, block.FunctionBlockType, block.BlockNumber, ic.ConnectorNumber);

                        if (GetFunctionBlockForDeviceAddress(ew.SourceConnector.ParentFBAllocationNum).FunctionBlockType.Equals(FBType.PLUG))
                        {
                            IFunctionBlock nextblock = GetFunctionBlockForDeviceAddress(ew.SourceConnector.ParentFBAllocationNum);

                            OperandStruct osTemp = new OperandStruct();
                            // A feeding plug's address becomes S, then the new address, then the
                            // plug's connector number. Replacing address B3 with connector 2 gives
                            // SB32.
                            osTemp.AllocationNumber = @"S" + replacingFunctionBlock.OperandStructure.AllocationNumber + (nextblock as PlugSocketEntity).ConnectorNumber.ToString();
                            if (nextblock.OperandStructure.AllocationNumber != osTemp.AllocationNumber)
                            {
                                nextblock.OperandStructure = osTemp;
                                IFunctionBlock partnerBlock = this.GetFunctionBlockForDeviceAddress(((nextblock as PlugSocketEntity)).PartnerFB.OperandStructure.AllocationNumber);

                                string oldDeviceAdd = partnerBlock.OperandStructure.AllocationNumber;

                                OperandStruct osTemp1 = new OperandStruct();
                                // The partner's address becomes P, then its source block's
                                // address, the connector number and the plug's new address. With
                                // source T1, this gives PT12SB32.
                                osTemp1.AllocationNumber = "P" + ((partnerBlock as PlugSocketEntity)).SourceFB.OperandStructure.AllocationNumber + (nextblock as PlugSocketEntity).ConnectorNumber.ToString();
                                osTemp1.AllocationNumber = osTemp1.AllocationNumber + osTemp.AllocationNumber;
                                partnerBlock.OperandStructure = osTemp1;


                                (nextblock as PlugSocketEntity).PartnerFB = partnerBlock;
                                IFunctionBlock sourceBlock = this.GetFunctionBlockForDeviceAddress(((partnerBlock as PlugSocketEntity)).SourceFB.OperandStructure.AllocationNumber);
                                // The source block's output list still names the partner by its
                                // old address. That pair is swapped in place for one with the new
                                // address and connector 0, so it keeps its position.
                                for (int indexOfConnectedWire = 0; indexOfConnectedWire < sourceBlock.OutputConnectors[0].ConnectedWireList.Count; indexOfConnectedWire++)
                                {
                                    if (sourceBlock.OutputConnectors[0].ConnectedWireList[indexOfConnectedWire].Key == oldDeviceAdd)
                                    {
                                        KeyValuePair<string, int> ss1 = new KeyValuePair<string, int>(partnerBlock.OperandStructure.AllocationNumber, 0);
                                        KeyValuePair<string, int> ss2 = sourceBlock.OutputConnectors[0].ConnectedWireList[indexOfConnectedWire];
                                        sourceBlock.OutputConnectors[0].ConnectedWireList.Insert(indexOfConnectedWire, ss1);
                                        sourceBlock.OutputConnectors[0].ConnectedWireList.Remove(ss2);

                                        (nextblock as PlugSocketEntity).SourceFB = sourceBlock;
                                        ((nextblock as PlugSocketEntity).PartnerFB as PlugSocketEntity).SourceFB = sourceBlock;
                                    }
                                }
                                // The old wire between plug and block is dropped from the list.
                                this.RemoveEntity(ew);


                                // Reads the first pair of the plug's output list, which must
                                // exist, before the list is cleared and refilled with one pair
                                // that names the replacing block.
                                KeyValuePair<string, int> ss = new KeyValuePair<string, int>(replacingFunctionBlock.OperandStructure.AllocationNumber, ((nextblock as PlugSocketEntity).OutputConnectors[0].ConnectedWireList[0]).Value);

                                (nextblock as PlugSocketEntity).OutputConnectors[0].ConnectedWireList.Clear();
                                (nextblock as PlugSocketEntity).OutputConnectors[0].ConnectedWireList.Add(ss);

                                (nextblock as PlugSocketEntity).DestinationFB = replacingFunctionBlock;
                                (((nextblock as PlugSocketEntity).PartnerFB as PlugSocketEntity)).DestinationFB = replacingFunctionBlock;




                                (nextblock as PlugSocketEntity).PartnerFB = (nextblock as PlugSocketEntity).PartnerFB;
                                ((nextblock as PlugSocketEntity).PartnerFB as PlugSocketEntity).PartnerFB = (nextblock as PlugSocketEntity);
                            }
                        }
                    }
                }

                #endregion
                #region Check for all wires that have been connected to the Output of the Function Block
                // Output side: each socket fed by the old block is renamed, and its input pair and
                // both pair entries' SourceFB are pointed at the replacing block.
                foreach (OutputConnector oc in block.OutputConnectors)
                {
                    foreach (KeyValuePair<string, int> wire in oc.ConnectedWireList)
                    {
                        IFunctionBlock srcFB = GetFunctionBlockForDeviceAddress(wire.Key);
                        IWire ew = GetWireFromBlockAndConnectorNumber(block.FunctionBlockType, block.BlockNumber, oc.ConnectorNumber, srcFB.FunctionBlockType, srcFB.BlockNumber, wire.Value);

                        if (GetFunctionBlockForDeviceAddress(ew.EndConnector.ParentFBAllocationNum).FunctionBlockType.Equals(FBType.SOCKET))
                        {
                            IFunctionBlock nextblock = GetFunctionBlockForDeviceAddress(ew.EndConnector.ParentFBAllocationNum);

                            // Starts from a clone of the socket's operand, so only the allocation
                            // number changes. For new address B3, connector 1 and a partner at
                            // address X, the socket becomes PB31 followed by X.
                            OperandStruct osTemp = nextblock.OperandStructure.Clone();
                            osTemp.AllocationNumber = @"P" + replacingFunctionBlock.OperandStructure.AllocationNumber + (nextblock as PlugSocketEntity).ConnectorNumber.ToString();

                            IFunctionBlock pairElement = GetFunctionBlockForDeviceAddress((nextblock as PlugSocketEntity).PartnerFB.OperandStructure.AllocationNumber);
                            osTemp.AllocationNumber = osTemp.AllocationNumber + pairElement.OperandStructure.AllocationNumber;

                            // A socket that already carries the computed address is left as it is.
                            if (nextblock.OperandStructure.AllocationNumber != osTemp.AllocationNumber)
                            {
                                nextblock.OperandStructure = osTemp;
                                this.RemoveEntity(ew);

                                // Reads the first pair of the socket's input list, which must
                                // exist, before the list is reset to one pair naming the replacing
                                // block.
                                KeyValuePair<string, int> ss = new KeyValuePair<string, int>(replacingFunctionBlock.OperandStructure.AllocationNumber, (nextblock as PlugSocketEntity).InputConnectors[0].ConnectedWireList[0].Value);

                                (nextblock as PlugSocketEntity).InputConnectors[0].ConnectedWireList.Clear();
                                (nextblock as PlugSocketEntity).InputConnectors[0].ConnectedWireList.Add(ss);

                                (nextblock as PlugSocketEntity).SourceFB = replacingFunctionBlock;
                                (pairElement as PlugSocketEntity).SourceFB = replacingFunctionBlock;



                                (pairElement as PlugSocketEntity).PartnerFB = (nextblock as PlugSocketEntity);
                                (nextblock as PlugSocketEntity).PartnerFB = (pairElement as PlugSocketEntity);
                            }
                        }
                    }
                }
                #endregion

                // Deleting the old block also removes its remaining wires, clears its connector
                // lists and releases its address, all before the replacement is added.
                this.DeleteFunctionalBlock(block);

                // Adding the new CircuitObject
                this.AddEntity(replacingFunctionBlock, EnumEntityAddAction.Insert);

                #region Update all wires for the input connector
                // Wires are rebuilt from the replacing block's own connector lists, read as they
                // arrived with it. Each input uses its first pair, and a pair naming a block no
                // longer present is discarded.
                foreach (var connector in replacingFunctionBlock.InputConnectors)
                {
                    if ((connector as InputConnector).ConnectedWireList.Count > 0)
                    {
                        KeyValuePair<string, int> keyElement = (connector as InputConnector).ConnectedWireList[0];

                        IFunctionBlock sourceFB = this.GetFunctionBlockForDeviceAddress(keyElement.Key);
                        if (sourceFB == null)
                        {
                            (connector as InputConnector).ConnectedWireList.Clear();
                            continue;
                        }

                        // get the wire points
                        List<Point> wireDisplacementPoints = (connector as InputConnector).WireDisplacementPoints;
                        // Displacement and bend points come from values stored on the connector,
                        // so the rebuilt wire keeps its previous route.
                        IWire wire = new Wire.Wire(sourceFB.OutputConnectors[keyElement.Value], connector as InputConnector);
                        wire.DisplacementPoints = wireDisplacementPoints;
                        wire.Displacement = (connector as InputConnector).WireDisplacement;

                        // Paste adds a wire without any address work, since AddEntity assigns
                        // addresses only to function blocks.
                        this.AddEntity(wire, EnumEntityAddAction.Paste);
                    }
                }
                #endregion

                #region Update all wires for the Output connector

                // Only the first output connector is rebuilt, matching the delete side.
                OutputConnector outputConnector = (OutputConnector)replacingFunctionBlock.OutputConnectors[0];
                if (outputConnector.ConnectedWireList.Count > 0)
                {

                    for (int index = 0; index < outputConnector.ConnectedWireList.Count; index++)
                    {
                        KeyValuePair<string, int> keyElement = outputConnector.ConnectedWireList[index];

                        IFunctionBlock destinationFB = this.GetFunctionBlockForDeviceAddress(keyElement.Key);

                        if (destinationFB == null)
                        {
                            // removing the invalid wire from the break point data
                            outputConnector.ConnectedWireList.RemoveAt(index);
                            // Stepping the index back after RemoveAt keeps the loop on the pair
                            // that moved into the freed slot.
                            index--;
                            continue;
                        }

                        // get the wire points
                        List<Point> wireDisplacementPoints = destinationFB.InputConnectors[keyElement.Value].WireDisplacementPoints;
                        IWire wire = new Wire.Wire(outputConnector, destinationFB.InputConnectors[keyElement.Value]);
                        wire.DisplacementPoints = wireDisplacementPoints;
                        wire.Displacement = destinationFB.InputConnectors[keyElement.Value].WireDisplacement;

                        this.AddEntity(wire, EnumEntityAddAction.Paste);
                    }
                }
                #endregion
                // SelectionArea is left at the top-left corner of the replacing block.
                this.SetSelectionArea(replacingFunctionBlock.BlockRectangle);
            }
        }

        /// <summary>
        /// This method sets the selected block location which will be used in some operations
        /// </summary>
        /// <param name="rect">co-ordinates of funciton block</param>
        private void SetSelectionArea(Rectangle rect)
        {
            selectionArea = new Point(rect.X, rect.Y);
        }

        /// <summary>
        /// This method will get the entity for the co ordinate passed in.
        /// </summary>
        /// <param name="blockRect">rectangle whose location is checked</param>
        /// <returns>Returns function block</returns>
        public IFBEntity GetEntityForCoOrdinate(Rectangle blockRect)
        {
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IWire))
                {
                    IFunctionBlock fb = fbEntity as IFunctionBlock;
                    // Only the rectangle's top-left point is tested, against each block's
                    // rectangle in list order; the first block containing it is returned.
                    if (this.IsInRectangle(fb.BlockRectangle, blockRect.X, blockRect.Y))
                    {
                        return fb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method will get the entity which intersects the rectangle passed in.
        /// </summary>
        /// <param name="blockRect">rectangle to be checked</param>
        /// <returns>Returns function block</returns>
        public IFBEntity GetIntersectedEntityForCoOrdinate(Rectangle blockRect)
        {
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IWire))
                {
                    IFunctionBlock fb = fbEntity as IFunctionBlock;
                    // Any overlap counts; the first overlapping block in list order is returned.
                    if (fb.BlockRectangle.IntersectsWith(blockRect))
                    {
                        return fb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method returns the FB for the device address asked.
        /// </summary>
        /// <param name="deviceAddress">Device address used by FB</param>
        /// <returns>returns the function block for the device address passed in</returns>
        public IFunctionBlock GetFunctionBlockForDeviceAddress(string deviceAddress)
        {
            string physicalAddr = deviceAddress;
            // The argument may be a symbol or an address. It is translated through the symbol
            // table, and when that gives null or empty, the argument is used unchanged.
            deviceAddress = this.symbolTable.GetAllocationNumber(deviceAddress);
            if (string.IsNullOrEmpty(deviceAddress))
            {
                deviceAddress = physicalAddr;
            }

            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IWire))
                {
                    IFunctionBlock fb = fbEntity as IFunctionBlock;
                    // The first block with an equal allocation number wins; wires are skipped.
                    if (fb.OperandStructure.AllocationNumber == deviceAddress)
                    {
                        return fb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method returns the FB for the device address asked.
        /// </summary>
        /// <param name="deviceAddress">Device address used by FB</param>
        /// <returns>returns the function block for the device address passed in</returns>
        public IFunctionBlock GetFunctionBlockForDeviceAddressForCompare(string deviceAddress, ICircuitDiagram uploadedCircuit)
        {
            string physicalAddr = deviceAddress;
            // Translates with this circuit's symbol table but searches uploadedCircuit's elements.
            // CompareUserProgram calls it on each circuit with that circuit as the argument, so
            // each side uses its own table.
            deviceAddress = this.symbolTable.GetAllocationNumber(deviceAddress);
            if (string.IsNullOrEmpty(deviceAddress))
            {
                deviceAddress = physicalAddr;
            }

            foreach (IFBEntity fbEntity in uploadedCircuit.FBPElements)
            {
                if (!(fbEntity is IWire))
                {
                    IFunctionBlock fb = fbEntity as IFunctionBlock;
                    if (fb.OperandStructure.AllocationNumber == deviceAddress)
                    {
                        return fb;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method gets a wire which has given input and output connector
        /// </summary>
        /// <param name="inputConnector">Input connector</param>
        /// <param name="outputConnector">Output connector</param>
        /// <returns>Returns the wire having the given input and output connector</returns>
        public IWire GetWireFromConnectors(IFBConnector inputConnector, IFBConnector outputConnector)
        {
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IFunctionBlock))
                {
                    IWire wire = fbEntity as IWire;
                    // The first argument is matched against the wire's SourceConnector and the
                    // second against its EndConnector, both by reference.
                    if ((wire.SourceConnector == inputConnector) && (wire.EndConnector == outputConnector))
                    {
                        return wire;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method will remove the text object entity
        /// </summary>
        /// <param name="textObjectEntity">Text Entity</param>
        public void RemoveTextObjectEntity(ITextObject textObjectEntity)
        {
            if ((textObjectEntity != null))
            {
                // Null or unknown text objects are ignored.
                if (textObjectEntities.Contains(textObjectEntity))
                {
                    textObjectEntities.Remove(textObjectEntity);
                }
            }
        }

        /// <summary>
        /// Add entity to the collection.
        /// </summary>
        /// <param name="fbEntity">Entity</param>
        /// <param name="action">Add actions</param>
        /// <returns>True add entity to the collection</returns>
        public bool AddTextObjectEntity(ITextObject fbEntity, EnumEntityAddAction action)
        {
            // condition used in case replacing the TextObj.
            if (fbEntity != null)
            {
                // Add, Paste, Insert and Move all put the object at the front of the list, the
                // same place undo/redo uses. Other actions store nothing, and true is returned in
                // every case, null included.
                switch (action)
                {
                    case EnumEntityAddAction.Paste:
                    case EnumEntityAddAction.Add:
                        if (textObjectEntities.Count() > 0)
                        {
                            textObjectEntities.Insert(0, fbEntity);
                        }
                        else
                        {
                            textObjectEntities.Add(fbEntity);
                        }
                        break;
                    case EnumEntityAddAction.Insert:
                    case EnumEntityAddAction.Move:
                        if (textObjectEntities.Count() > 0)
                        {
                            textObjectEntities.Insert(0, fbEntity);
                        }
                        else
                        {
                            textObjectEntities.Add(fbEntity);
                        }
                        break;
                    default:
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// This method returns the wire from from the start and end
        /// </summary>
        /// <param name="startPosition">Starting co-ordinates of wire</param>
        /// <param name="endPosition">Ending co-ordinates of wire</param>
        /// <returns></returns>
        private IWire GetWireFromPositions(Point startPosition, Point endPosition)
        {
            foreach (IFBEntity fbEntity in this.fbEntities)
            {
                if (!(fbEntity is IFunctionBlock))
                {
                    IWire wire = fbEntity as IWire;
                    // Positions are compared exactly, so a wire is found only if both end points
                    // are still where the caller expects.
                    if ((wire.SourceConnector.StartPosition == startPosition) && (wire.EndConnector.EndPosition == endPosition))
                    {
                        return wire;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method gets the wire connecting the two function blocks at the given input and output connectors
        /// </summary>
        /// <param name="sourceBlockType">Source function block type</param>
        /// <param name="sourcBlockNumber">Source Function block number</param>
        /// <param name="sourceConnector">Source connector number</param>
        /// <param name="endBlockType">End Function block type</param>
        /// <param name="endBlockNumber">End Function block number</param>
        /// <param name="endConnector">Input connector number</param>
        /// <returns>Returns a wire</returns>
        public IWire GetWireFromBlockAndConnectorNumber(
            FBType sourceBlockType,
            int sourcBlockNumber,
            int sourceConnector,
            FBType endBlockType,
            int endBlockNumber,
            int endConnector)
        {
            foreach (IFBEntity fbEntity in fbEntities)
            {
                if (!(fbEntity is IFunctionBlock))
                {
                    IWire wire = fbEntity as IWire;
                    // Each wire's ends are resolved to blocks through address lookups that each
                    // scan the list, so the search grows with the square of the entity count. A
                    // wire whose end block is gone never matches.
                    IFunctionBlock sourceFb = this.GetFunctionBlockForDeviceAddress(wire.SourceConnector.ParentFBAllocationNum);
                    IFunctionBlock endFb = this.GetFunctionBlockForDeviceAddress(wire.EndConnector.ParentFBAllocationNum);

                    // All six values must agree: both blocks by type and number, and both
                    // connector numbers.
                    if (sourceFb != null && endFb != null && sourceFb.BlockNumber == sourcBlockNumber &&
                        endFb.BlockNumber == endBlockNumber &&
                        sourceFb.FunctionBlockType == sourceBlockType &&
                        endFb.FunctionBlockType == endBlockType &&
                        wire.SourceConnector.ConnectorNumber == sourceConnector &&
                        wire.EndConnector.ConnectorNumber == endConnector)
                    {
                        return wire;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This method returns true if the position is in the rectangle
        /// </summary>
        /// <param name="rectangle">rectangle</param>
        /// <param name="x">X - coordinate</param>
        /// <param name="y">Y - coordinate</param>
        /// <returns>returns true if the position is in the rectangle</returns>
        private bool IsInRectangle(Rectangle rectangle, int x, int y)
        {
            return rectangle.Contains(x, y);
        }

        /// <summary>
        /// UndoRedo Raise Action for Refresh Buttons
        /// </summary>
        private void RaiseUndoRedoActionForRefreshButton()
        {
            // Listeners receive a null sender and null arguments; only the fact that the event
            // fired is passed on.
            if (OnUndoRedoActioneRfreshButtons != null)
            {
                OnUndoRedoActioneRfreshButtons(null, null);
            }
        }
        /// <summary>
        /// Deep clone of TextObj list
        /// </summary>
        /// <param name="textObjList">TextObj list</param>
        /// <returns>list of TextObj</returns>
        public List<ITextObject> DeepCloneTextObject(List<ITextObject> textObjList)
        {
            List<ITextObject> clonedTextObjs = new List<ITextObject>();
            foreach (ITextObject j in textObjList)
            {
                // Clones element by element, keeping the input order.
                ITextObject tobj = j.DeepClone();
                clonedTextObjs.Add(tobj);
            }
            return clonedTextObjs;
        }
        #endregion

        #endregion

        #endregion

        #region ICircuitDiagram Members
        /// <summary>
        /// Gets or sets the text object entities of the circuit
        /// </summary>
        public List<ITextObject> TextObjectElements
        {
            get
            {
                return this.textObjectEntities;
            }
            set
            {
                // Replacing the list drops the old one; undo/redo text lookups then search the new
                // list.
                textObjectEntities = value;
            }
        }
        /// <summary>
        /// Event to refresh the buttons.
        /// </summary>
        public event EventHandler OnUndoRedoActioneRfreshButtons;

        /// <summary>
        /// Clears the selection of all text objects.
        /// </summary>
        public void SetTextObjectIsSelected()
        {
            foreach (ITextObject tobj in this.TextObjectElements)
            {
                tobj.IsTextSelected = false;
            }
        }
        /// <summary>
        /// Gets or sets the location of the selected block
        /// </summary>
        public Point SelectionArea
        {
            get { return this.selectionArea; }
            set { this.selectionArea = value; }
        }

        /// <summary>
        /// Reads the kind stored at the end of actionDataObj_OnExecuteCommand.
        /// </summary>
        public UndoRedoCommandActionType UndoRedoActionCommand
        {
            get { return this.undoRedoCommand; }
        }

        /// <summary>
        /// Circuit Diagram Executuion Status
        /// </summary>
        public List<IFunctionBlock> FunctionBlockExecutionOrder
        {
            get
            {
                return this.functionBlockExecutionOrder;
            }
            set { this.functionBlockExecutionOrder = value; }
        }

        /// <summary>
        /// Returns the constant -1 for every circuit diagram.
        /// </summary>
        public override int ID
        {
            get { return -1; }
        }

        #endregion
    }
}
