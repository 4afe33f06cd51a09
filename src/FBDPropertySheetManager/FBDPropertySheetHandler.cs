/*
 * Builds the property sheet for a selected function block and connects it to the owner of this
 * handler. It picks the sheet class from the block's FBType and subscribes this handler's relay
 * methods to the sheet's callbacks and events. It then initializes the sheet and returns its grid
 * item. Later edits in the sheet reach the owner by way of these relays, which forward to the
 * public delegates and events. The refresh and type-change relays skip an unset delegate, but the
 * other four call theirs directly, so the owner must assign those delegates and subscribe those
 * events before the sheet raises them.
 */
using System;
using System.Collections.Generic;
using FBDPropertySheetManager.PropertyClasses;
using FBDPropertySheetManager.PropertyClassess;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;
using FBCommonInterfaces;
using FBDPropertySheetManager.PropertyClasses.LogicalOperators;
using FBDPropertySheetManager.PropertyClasses.Timers;
using FBDPropertySheetManager.PropertyClasses.Counters;
using FBDPropertySheetManager.PropertyClasses.Logging;
using FBDPropertySheetManager.PropertyClasses.Timer_FunctionBlocks;

using FBDPropertySheetManager.PropertyClasses.Terminals;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

namespace FBDPropertySheetManager
{
    /// <summary>
    /// Handler of Property sheet of FBD Instructions
    /// </summary>
    public class FBDPropertySheetHandler
    {
        #region Fields

        /// <summary>
        /// Delegate for updating FB
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialFunctionBlock;

        /// <summary>
        /// Delegate to refresh property
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delRefreshPropertySheet DelRefreshPropertySheet;
        
        /// <summary>
        /// Delegate to handle FBtype change
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delHandleFBTypeChange DelHandleFBTypeChange;

        /// <summary>
        /// Delegate to get symbol reference
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.getSymbolReferences GetSymbolReference;
        
        /// <summary>
        /// List of operand
        /// </summary>
        List<OperandStruct> operandList;

        /// <summary>
        /// Holds the sheet for the most recent selection. It is reset to null at the start of each
        /// GetPropertiesOfSelectedInstruction call, and the PropertyCollection setter can replace
        /// it.
        /// </summary>
        private WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase propertyCollection;   
        #endregion

        #region Events

        /// <summary>
        /// Event raised when the value of parameters are updated in property sheet.
        /// </summary>
        public event EventHandler AfterPropertyUpdationCompleted;

        /// <summary>
        /// Event for Drawing entity Update
        /// </summary>
        public event EventHandler OnDrawingEntityPropartyUpdation;

        #endregion

        #region constructor

        /// <summary>
        /// Does nothing, because all wiring happens each time a selection is processed.
        /// </summary>
        public FBDPropertySheetHandler()
        {
        }

        #endregion

        /// <summary>
        /// This function returns the properties of Selected Instruction
        /// </summary>
        /// <param name="selectedElement">selected Function block</param>
        /// <param name="tagManagerProvider">tag manager provider</param>
        /// <returns>FBD Parameter Item</returns>
        public FBDPropertyGridItem GetPropertiesOfSelectedInstruction(object selectedElement, ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable, ICircuitDiagram circuit)
        {
            // An element that does not implement IFunctionBlock makes this cast throw
            // InvalidCastException.
            IFunctionBlock functionBlock = (IFunctionBlock)selectedElement;
            // Clearing the field first means a block type with no case below leaves no sheet,
            // rather than keeping the previous selection's sheet.
            this.propertyCollection = null; 
            // Several block types share one sheet class, and each case passes the same block, tag
            // provider and symbol table.
            switch (functionBlock.FunctionBlockType)
            {
                // Five terminal-like types (INPUT, OUTPUT, SPIR, SFRT and InternalRelay) all use
                // the terminal sheet.
                case FBType.INPUT:
                case FBType.OUTPUT:
                case FBType.SPIR:
                case FBType.SFRT:
                case FBType.InternalRelay:
                    propertyCollection = new TerminalFunctionBlockProperty(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.ANALOGINPUT:
                    propertyCollection = new AnalogInputProperty(functionBlock, tagManagerProvider, symbolTable);
                    break;

                // The gate types, together with SOTU, SOTD and NOT, share the logical operator
                // sheet.
                case FBType.AND:
                case FBType.OR:
                case FBType.NOR:
                case FBType.XOR:
                case FBType.XNOR:
                case FBType.NAND:
                case FBType.SOTU:
                case FBType.SOTD:
                case FBType.NOT:
                    propertyCollection = new LogicalOperatorPropetySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.CUD:
                    propertyCollection = new UpDownCounterPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.DLOG:
                    propertyCollection = new FBDDlogPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.DTrace:
                    propertyCollection = new FBDTracePropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.TRUTHTABLE:
                    propertyCollection = new TruthTableLogicalOperatorPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.MSG:
                    propertyCollection = new MSGPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.DTIM:
                    propertyCollection = new DualTimerPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                // TIMOU, TIMOD, TIMU, TIMD and TIMCU share one delay timer sheet.
                case FBType.TIMOU:
                case FBType.TIMOD:
                case FBType.TIMU:
                case FBType.TIMD:
                case FBType.TIMCU:
                    propertyCollection = new PropertyClasses.DelayTimers.DelayTimerPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.ALT:
                    propertyCollection = new AlternateSwitchPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.STTG:
                    propertyCollection = new SchmittTriggerPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.SPULS:
                    propertyCollection = new SingleShotPulsePropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.RPULS:
                    propertyCollection = new RandomPulseOutputPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.SFR:
                    propertyCollection = new ShiftRegisterPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.RSFF:
                    propertyCollection = new RSFlipFlopPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.HSC:
                    propertyCollection = new HighSpeedCounterPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.RAMP:
                    propertyCollection = new RampPulseOutputPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.ZRN:
                    propertyCollection = new ZeroReturnPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.SCRPT:
                    propertyCollection = new ScriptPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.RCMP:
                    propertyCollection = new RCMPPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.CMP:
                    propertyCollection = new CMPPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                // PULS and PWM use the same pulse output sheet.
                case FBType.PULS:
                case FBType.PWM:
                    propertyCollection = new PulseOutputPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.CNT:
                    propertyCollection = new AddingCounterPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                case FBType.HOURMETER:
                    propertyCollection = new HourMeterPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;

                // YEARTIMER and WEEKTIMER both get the shared yearly/weekly sheet class.
                case FBType.YEARTIMER:
                case FBType.WEEKTIMER:
                    propertyCollection = new PropertyClasses.SpecialFunctionBlocks.WeekYearTimer.YearlyWeeklyPropertySheetBase(functionBlock, tagManagerProvider, symbolTable);
                    break;
                case FBType.ARAMP:
                    propertyCollection = new AdvancedRAMPPropertySheet(functionBlock, tagManagerProvider, symbolTable);
                    break;
            }

            // Wiring only happens when a case above built a sheet. The casts to
            // FBDPropertySheetBase throw if the built sheet does not derive from it.
            if (propertyCollection != null)
            {
                ((FBDPropertySheetBase)this.propertyCollection).CircuitDiagram = circuit;
                // Each sheet callback goes to a private relay in this class, which passes it on to
                // the matching public delegate or event set by the owner.
                this.propertyCollection.GetSymbolRef += new WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.getSymbolReferences(SymbolRef);
                this.propertyCollection.AfterPropertyUpdationCompleted += new EventHandler(propertySheetEditor_AfterPropertyUpdationCompleted);
                ((FBDPropertySheetBase)this.propertyCollection).OnDrawingEntityUpdation += new EventHandler(propertyCollection_OnDrawingEntityUpdation);
                // The sheet's rung-update requests come back through UpdateSpecialFunctionBlock,
                // which returns the owner's integer result to the sheet.
                this.propertyCollection.DelUpdateSpecialInstructionRung += new WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delUpdateSpecialInstructionRung(UpdateSpecialFunctionBlock);
                this.propertyCollection.DelRefreshPropertySheet += new WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delRefreshPropertySheet(RefreshPropertySheet);
                this.propertyCollection.DelHandleFBTypeChange += new WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delHandleFBTypeChange(HandleFBTypeChange);
                // Initialization runs after every handler is attached, so any callback the sheet
                // raises while initializing already has a handler here.
                this.propertyCollection.InitializeDisplayProperties();
            }
            // The grid item is read after InitializeDisplayProperties, so the caller gets the
            // sheet's initialized properties cast to FBDPropertyGridItem.
            return (FBDPropertyGridItem)this.propertyCollection.PropertyInfo;
        }

        /// <summary>
        /// Update Special Function Block
        /// </summary>
        public int UpdateSpecialFunctionBlock(int coilId, params int[] settingTap)
        {
            // Passes the coil id and the setting values to the owner's delegate and returns its
            // result unchanged. There is no null check, so DelUpdateSpecialFunctionBlock must be
            // assigned before any sheet requests an update.
            return this.DelUpdateSpecialFunctionBlock(coilId, settingTap);
        }

        /// <summary>
        /// Called by the sheet through its DelRefreshPropertySheet. It does nothing when the owner
        /// has not set a refresh delegate.
        /// </summary>
        private void RefreshPropertySheet()
        {
            if (this.DelRefreshPropertySheet != null)
            {
                this.DelRefreshPropertySheet();
            }
        }

        /// <summary>
        /// Passes the new block type and the original sender on to the owner, and is skipped when
        /// DelHandleFBTypeChange is unset.
        /// </summary>
        private void HandleFBTypeChange(FBD.CommonEnumerations.FBType newFBType, Object sender)
        {
            if (this.DelHandleFBTypeChange != null)
            {
                this.DelHandleFBTypeChange(newFBType, sender);
            }
        }

        /// <summary>
        /// Re-raises the sheet's drawing-entity update with the same sender and arguments. It has
        /// no null check, so OnDrawingEntityPropartyUpdation needs a subscriber before the sheet
        /// raises it.
        /// </summary>
        void propertyCollection_OnDrawingEntityUpdation(object sender, EventArgs e)
        {
            this.OnDrawingEntityPropartyUpdation(sender, e);

        }

        /// <summary>
        /// Re-raises the sheet's completion event with the original sender. Like the drawing relay,
        /// it needs at least one subscriber to AfterPropertyUpdationCompleted.
        /// </summary>
        void propertySheetEditor_AfterPropertyUpdationCompleted(object sender, EventArgs e)
        {
            this.AfterPropertyUpdationCompleted(sender, e);
        }

        /// <summary>
        /// Keeps the latest operand list from the sheet in operandList, then hands the list,
        /// instruction id and data type to GetSymbolReference, which must be assigned.
        /// </summary>
        void SymbolRef(List<OperandStruct> symbolReference, int instructionId, EnumDataTypes dataType)
        {
            this.operandList = symbolReference;
            this.GetSymbolReference(symbolReference, instructionId, dataType);
        }

        /// <summary>
        /// Property for Saving Property Collection
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase PropertyCollection
        {
            // Returns the sheet built for the last selection. It is null before any selection and
            // after a selection whose type matched no case.
            get
            {
                return this.propertyCollection;
            }
            // Replaces the current sheet without attaching any of the handlers that
            // GetPropertiesOfSelectedInstruction adds, so a sheet assigned here does not route its
            // callbacks through this class.
            set
            {
                this.propertyCollection = value;
            }
        }
    }
}
