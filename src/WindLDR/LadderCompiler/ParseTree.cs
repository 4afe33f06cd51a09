using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// Binary tree of one rung: a leaf holds a rung element, a node joins its two subtrees in
    /// series (AND) or in parallel (OR). OPENBRACS, CLOSEBRACS and AUANDXOR nodes are markers the
    /// mnemonic reader keeps on its stack. The tree is written out as the mnemonic list of the
    /// rung: the input condition first (LOD, AND, OR, ANDLOD, ORLOD), then the outputs, with
    /// BPS/BRD/BPP around output branches that carry their own conditions.
    /// </summary>
    public class ParseTree
    {
        private EnumOperation operation;
        private ParseTree lhs;
        private ParseTree rhs;
        private IRungElement rungElement;
        private int rungIndex;
        private List<ParseTree> inputConditions;

        /// <summary> Leaf holding one rung element. </summary>
        public ParseTree(IRungElement rungElement, int rungIndex)
        {
            this.operation = EnumOperation.NotDefined;
            this.rungElement = rungElement;
            this.rungIndex = rungIndex;
        }

        /// <summary> Marker node (bracket) without children. </summary>
        public ParseTree(EnumOperation operation, int rungIndex)
        {
            this.operation = operation;
            this.rungIndex = rungIndex;
        }

        /// <summary> Node joining two subtrees with the operation. </summary>
        public ParseTree(EnumOperation operation, ParseTree lhs, ParseTree rhs, int rungIndex)
        {
            this.operation = operation;
            this.lhs = lhs;
            this.rhs = rhs;
            this.rungIndex = rungIndex;
        }

        public EnumOperation GetOperation()
        {
            return operation;
        }

        public ParseTree GetLHS()
        {
            return lhs;
        }

        public ParseTree GetRHS()
        {
            return rhs;
        }

        public IRungElement GetRungElement()
        {
            return rungElement;
        }

        /// <summary>
        /// The conditions of the further inputs of a multiple-input leaf (counter, shift register),
        /// one a line below its first input; each is loaded before the instruction.
        /// </summary>
        public void SetInputConditions(List<ParseTree> conditions)
        {
            inputConditions = conditions;
        }

        public bool IsLeaf()
        {
            return rungElement != null;
        }

        /// <summary> The leaves from left to right. </summary>
        public List<IRungElement> GetLeaves()
        {
            List<IRungElement> leaves = new List<IRungElement>();
            CollectLeaves(leaves);
            return leaves;
        }

        private void CollectLeaves(List<IRungElement> leaves)
        {
            if (rungElement != null)
            {
                leaves.Add(rungElement);
            }
            if (lhs != null)
            {
                lhs.CollectLeaves(leaves);
            }
            if (rhs != null)
            {
                rhs.CollectLeaves(leaves);
            }
        }

        /// <summary>
        /// True when every leaf is a load type (contact) element or a single output box (SOTU 1012,
        /// SOTD 1013), which passes the condition on in series; false for a marker.
        /// </summary>
        public bool AllLODEquivalent()
        {
            List<IRungElement> leaves = GetLeaves();
            return leaves.Count > 0 && leaves.TrueForAll(e => e.IsLODEquivalent() || e.GetCoilType() == 1012 || e.GetCoilType() == 1013 || e.IsTimerEquivalent());
        }

        /// <summary> True when every leaf is an output type element. </summary>
        public bool AllOUTEquivalent()
        {
            List<IRungElement> leaves = GetLeaves();
            return leaves.Count > 0 && leaves.TrueForAll(e => e.IsOutputEquivalent());
        }

        /// <summary> True when the tree ends in a timer, counter or other element with an output of its own. </summary>
        public bool AllTimerEquivalent()
        {
            List<IRungElement> leaves = GetLeaves();
            return leaves.Count > 0 && leaves[leaves.Count - 1].IsTimerEquivalent();
        }

        /// <summary> The first element of the tree that has more than one input (counters, shift registers). </summary>
        public IRungElement GetMultipleInputRungElement()
        {
            return GetLeaves().Find(e => e.GetNoOfInputPositions() > 1);
        }

        /// <summary> Drops the children and the element so the tree holds nothing any more. </summary>
        public void RemoveAllAndData()
        {
            if (lhs != null)
            {
                lhs.RemoveAllAndData();
            }
            if (rhs != null)
            {
                rhs.RemoveAllAndData();
            }
            lhs = null;
            rhs = null;
            rungElement = null;
        }

        #region Conversion to mnemonics

        /// <summary> True when the subtree is an input condition: no output or instruction box in it. </summary>
        private bool IsCondition()
        {
            List<IRungElement> leaves = GetLeaves();
            return leaves.Count > 0 && leaves.TrueForAll(e => e.IsLODEquivalent());
        }

        /// <summary>
        /// Writes the mnemonics of the rung into the list. The top of the tree is the input
        /// condition joined in series with the output part; a rung without condition writes its
        /// outputs alone. Errors go to the message list.
        /// </summary>
        public void ConvertToMnemonicList(string programName, int programID, IMnemonicList mnemonicList, ISymbolTable symbolTable)
        {
            if (IsCondition())
            {
                // A condition that drives nothing is no complete rung.
                AddError(programName, programID, GetLeaves()[0], "CONVERSION_ERROR_004", "The rung has no output instruction.");
                return;
            }
            if (IsLeaf() && inputConditions == null && !rungElement.IsStandAloneCoil())
            {
                // Only a stand-alone instruction (END, LABEL, STPA...), at which the rebuild from the code starts a rung,
                // goes without condition; another (WKTBL) would come back as an output of the rung above.
                AddError(programName, programID, rungElement, "CONVERSION_ERROR_005", "An output is connected directly to the left power rail.");
                return;
            }
            WriteOutputPart(programName, programID, mnemonicList, symbolTable, true);
        }

        /// <summary>
        /// Writes a subtree that holds outputs. When the condition in front of it is still to be
        /// loaded (isStart), its first contact becomes LOD, otherwise AND.
        /// </summary>
        private void WriteOutputPart(string programName, int programID, IMnemonicList mnemonicList, ISymbolTable symbolTable, bool isStart)
        {
            if (IsCondition())
            {
                // A condition after a single output box (SOTU, SOTD) joins in series.
                WriteCondition(mnemonicList, symbolTable, isStart ? "LOD" : "AND");
                return;
            }
            if (IsLeaf())
            {
                foreach (ParseTree condition in inputConditions ?? new List<ParseTree>())
                {
                    condition.WriteCondition(mnemonicList, symbolTable, "LOD");
                }
                mnemonicList.AddMnemonic(rungElement, string.Empty, symbolTable, 0);
                return;
            }
            if (operation == EnumOperation.AND && lhs.IsCondition())
            {
                lhs.WriteCondition(mnemonicList, symbolTable, isStart ? "LOD" : "AND");
                rhs.WriteOutputPart(programName, programID, mnemonicList, symbolTable, false);
                return;
            }
            if (operation == EnumOperation.AND)
            {
                // An instruction box in series passes its output on to the part after it.
                lhs.WriteOutputPart(programName, programID, mnemonicList, symbolTable, isStart);
                rhs.WriteOutputPart(programName, programID, mnemonicList, symbolTable, false);
                return;
            }
            if (operation == EnumOperation.OR)
            {
                if (isStart)
                {
                    // Outputs in parallel straight at the left power rail have no condition.
                    AddError(programName, programID, GetLeaves()[0], "CONVERSION_ERROR_005", "An output is connected directly to the left power rail.");
                    return;
                }
                List<ParseTree> branches = new List<ParseTree>();
                CollectBranches(branches);
                bool needsStack = branches.Exists(b => !b.IsLeafOrParallelOutputs());
                for (int i = 0; i < branches.Count; i++)
                {
                    if (needsStack && branches.Count > 1)
                    {
                        mnemonicList.AddMnemonic(i == 0 ? "BPS" : (i == branches.Count - 1 ? "BPP" : "BRD"));
                    }
                    branches[i].WriteOutputPart(programName, programID, mnemonicList, symbolTable, false);
                }
                return;
            }
            AddError(programName, programID, GetLeaves().Count > 0 ? GetLeaves()[0] : null, "CONVERSION_ERROR_003", "The rung cannot be converted.");
        }

        private bool IsLeafOrParallelOutputs()
        {
            return IsLeaf() || (operation == EnumOperation.OR && lhs.IsLeafOrParallelOutputs() && rhs.IsLeafOrParallelOutputs());
        }

        /// <summary> The parallel branches of an OR chain, top first. </summary>
        private void CollectBranches(List<ParseTree> branches)
        {
            if (operation == EnumOperation.OR && !IsLeaf())
            {
                lhs.CollectBranches(branches);
                rhs.CollectBranches(branches);
            }
            else
            {
                branches.Add(this);
            }
        }

        /// <summary>
        /// Writes an input condition. A single contact is joined by the given instruction (LOD,
        /// AND or OR, with N for a negated contact); a block is loaded on its own and then joined
        /// with ANDLOD or ORLOD.
        /// </summary>
        private void WriteCondition(IMnemonicList mnemonicList, ISymbolTable symbolTable, string join)
        {
            if (IsLeaf())
            {
                mnemonicList.AddMnemonic(rungElement, join + (rungElement.IsLODNot() ? "N" : string.Empty), symbolTable, 0);
                return;
            }
            if (join != "LOD")
            {
                // A series chain joined by AND can go contact by contact; anything else is a block.
                if (join == "AND" && operation == EnumOperation.AND)
                {
                    lhs.WriteCondition(mnemonicList, symbolTable, "AND");
                    rhs.WriteCondition(mnemonicList, symbolTable, "AND");
                    return;
                }
                WriteCondition(mnemonicList, symbolTable, "LOD");
                mnemonicList.AddMnemonic(join == "AND" ? "ANDLOD" : "ORLOD");
                return;
            }
            lhs.WriteCondition(mnemonicList, symbolTable, "LOD");
            rhs.WriteCondition(mnemonicList, symbolTable, operation == EnumOperation.AND ? "AND" : "OR");
        }

        private void AddError(string programName, int programID, IRungElement element, string key, string defaultText)
        {
            IError error = new WindLDR.MessageHandler.Error();
            error.ProgramName = programName;
            error.ProgramID = programID;
            error.RungIndex = rungIndex;
            error.ErrorMessage = XMLResourceManager.Default.GetMLString(key, defaultText);
            error.ErrorPositionOnRung = element != null ? element.GetStartPosition(0) : new Point(0, 0);
            error.RungElementID = element != null ? element.ID : 0u;
            error.SeverityType = Severity.Error;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        #endregion
    }
}
