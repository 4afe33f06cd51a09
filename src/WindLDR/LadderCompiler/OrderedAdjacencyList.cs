using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// The circuit of one rung as the compiler sees it. The adjacency list (each element's index
    /// list of the elements that follow it, element 0 being the left power rail and
    /// GetRightPowerRailIndex the right one) is turned into nodes: an instruction joins the node
    /// at its input to the node at its output, connecting lines only join nodes. The circuit is
    /// then folded into a ParseTree: instructions between the same two nodes are in parallel (OR),
    /// a node with one instruction in and one out joins them in series (AND).
    /// The way back lays a ParseTree out on the ladder grid and hands the elements to the rung.
    /// </summary>
    public class OrderedAdjacencyList
    {
        private const int COIL_TYPE_HORIZONTAL_LINE = 1016;
        private const int COIL_TYPE_CONTINUATION_NEXT = 1017;
        private const int COIL_TYPE_CONTINUATION_PREV = 1018;
        private const int COIL_TYPE_VERTICAL_LINE = 1035;
        private const int COIL_TYPE_LEFT_POWER_RAIL = 1036;
        private const int COIL_TYPE_RIGHT_POWER_RAIL = 1037;
        private const int COIL_TYPE_LINE = 1318;

        private const int SOURCE_NODE = 0;
        private const int SINK_NODE = 1;

        private class Branch
        {
            public int From;
            public int To;
            public ParseTree Tree;
            /// <summary> The nodes of a multiple-input instruction's further inputs not yet folded in. </summary>
            public List<int> Inputs = new List<int>();
            public List<ParseTree> InputTrees = new List<ParseTree>();
        }

        private IRung rung;
        private ISymbolTable symbolTable;
        private int[] parent;
        private Dictionary<IRungElement, int> inputNode = new Dictionary<IRungElement, int>();
        private Dictionary<IRungElement, int> outputNode = new Dictionary<IRungElement, int>();
        private Dictionary<IRungElement, int[]> furtherInputNodes = new Dictionary<IRungElement, int[]>();
        private List<IRungElement> instructions = new List<IRungElement>();
        private List<IRungElement> placedElements = new List<IRungElement>();
        private Size placedSize = new Size(0, 0);

        public OrderedAdjacencyList(IRung rung, ISymbolTable symbolTable)
        {
            this.rung = rung;
            this.symbolTable = symbolTable;
            BuildNodes();
        }

        #region Nodes

        private static bool IsLine(int coilType)
        {
            return coilType == COIL_TYPE_HORIZONTAL_LINE || coilType == COIL_TYPE_CONTINUATION_NEXT
                || coilType == COIL_TYPE_CONTINUATION_PREV;
        }

        private static bool IsSkipped(int coilType)
        {
            return coilType == COIL_TYPE_VERTICAL_LINE || coilType == COIL_TYPE_LEFT_POWER_RAIL
                || coilType == COIL_TYPE_RIGHT_POWER_RAIL || coilType == COIL_TYPE_LINE;
        }

        private int Find(int node)
        {
            while (parent[node] != node)
            {
                parent[node] = parent[parent[node]];
                node = parent[node];
            }
            return node;
        }

        private void Join(int a, int b)
        {
            a = Find(a);
            b = Find(b);
            if (a == b)
            {
                return;
            }
            // The power rail nodes stay the representatives of their sets.
            if (b < a)
            {
                int t = a;
                a = b;
                b = t;
            }
            parent[b] = a;
        }

        /// <summary>
        /// Gives each element an input and an output node and joins the nodes its index list
        /// connects. Lines join their own input and output.
        /// </summary>
        private void BuildNodes()
        {
            if (rung == null)
            {
                return;
            }
            int count = rung.GetRungElementCount();
            int rprIndex = rung.GetRightPowerRailIndex();
            int further = 0;
            for (int i = 1; i < count; i++)
            {
                further += System.Math.Max(0, rung.GetRungElement(i).GetNoOfInputPositions() - 1);
            }
            parent = new int[2 + 2 * count + further];
            for (int i = 0; i < parent.Length; i++)
            {
                parent[i] = i;
            }
            for (int i = 0; i < count; i++)
            {
                IRungElement element = rung.GetRungElement(i);
                int coilType = element.GetCoilType();
                if (i == 0)
                {
                    inputNode[element] = SOURCE_NODE;
                    outputNode[element] = SOURCE_NODE;
                    continue;
                }
                if (i == rprIndex)
                {
                    inputNode[element] = SINK_NODE;
                    outputNode[element] = SINK_NODE;
                    continue;
                }
                inputNode[element] = 2 + 2 * i;
                outputNode[element] = 3 + 2 * i;
                if (IsLine(coilType))
                {
                    Join(inputNode[element], outputNode[element]);
                }
                else if (!IsSkipped(coilType))
                {
                    instructions.Add(element);
                    if (element.GetNoOfInputPositions() > 1)
                    {
                        // Input k (k >= 1) of a multiple-input instruction is a node of its own.
                        int[] nodes = new int[element.GetNoOfInputPositions() - 1];
                        for (int k = 0; k < nodes.Length; k++)
                        {
                            nodes[k] = parent.Length - further--;
                        }
                        furtherInputNodes[element] = nodes;
                    }
                }
            }
            for (int i = 0; i < count; i++)
            {
                IRungElement element = rung.GetRungElement(i);
                IIndexList indexList = element.GetIndexList();
                if (indexList == null || !outputNode.ContainsKey(element))
                {
                    continue;
                }
                for (int k = 0; k < indexList.GetIndexCount(); k++)
                {
                    int next = indexList.GetIndex(k);
                    if (next == rprIndex)
                    {
                        Join(outputNode[element], SINK_NODE);
                    }
                    else if (next >= 0 && next < count && inputNode.ContainsKey(rung.GetRungElement(next)))
                    {
                        Join(outputNode[element], inputNode[rung.GetRungElement(next)]);
                    }
                }
            }
            // A further input is fed by the element ending nearest to its left on its line (the
            // lines between them are gone from the rung by now), or by the left power rail.
            foreach (KeyValuePair<IRungElement, int[]> entry in furtherInputNodes)
            {
                for (int k = 0; k < entry.Value.Length; k++)
                {
                    Point input = entry.Key.GetStartPosition(k + 1);
                    IRungElement feeding = null;
                    foreach (IRungElement element in instructions)
                    {
                        Point end = element.GetEndPosition(0);
                        if (element != entry.Key && end.Y == input.Y && end.X <= input.X && (feeding == null || end.X > feeding.GetEndPosition(0).X))
                        {
                            feeding = element;
                        }
                    }
                    Join(feeding != null ? outputNode[feeding] : SOURCE_NODE, entry.Value[k]);
                }
            }
        }

        private void AddError(string programName, int programID, IRungElement element, string key, string defaultText)
        {
            IError error = new WindLDR.MessageHandler.Error();
            error.ProgramName = programName;
            error.ProgramID = programID;
            error.RungIndex = rung.RungIndex;
            error.ErrorMessage = XMLResourceManager.Default.GetMLString(key, defaultText);
            error.ErrorPositionOnRung = element != null ? element.GetStartPosition(0) : new Point(0, 0);
            error.RungElementID = element != null ? element.ID : 0u;
            error.SeverityType = Severity.Error;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
        }

        #endregion

        #region Checks

        /// <summary>
        /// True (and an error) when connecting lines alone join the left power rail to the right
        /// one, so the rung shorts past every instruction.
        /// </summary>
        public bool DoesLPRConnectsToRPR(string programName, int programID)
        {
            if (parent == null || Find(SOURCE_NODE) != Find(SINK_NODE))
            {
                return false;
            }
            AddError(programName, programID, null, "CONVERSION_ERROR_007", "The left power rail is connected directly to the right power rail.");
            return true;
        }

        /// <summary>
        /// True (and an error per element) when a connecting line joins the input of an
        /// instruction to its own output, so the instruction is bypassed.
        /// </summary>
        public bool IsAnyShortCircuit(string programName, int programID)
        {
            bool found = false;
            foreach (IRungElement element in instructions)
            {
                if (Find(inputNode[element]) == Find(outputNode[element]))
                {
                    AddError(programName, programID, element, "CONVERSION_ERROR_008", "The instruction is short-circuited by a connecting line.");
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Marks for each instruction whether a vertical line leaves its input upward (LSU) or
        /// downward (LSD), and its output upward (RSU) or downward (RSD).
        /// </summary>
        public void AssignLSRSIndicators()
        {
            foreach (IRungElement element in instructions)
            {
                element.ClearLSRSIndicator();
                if (-1 != rung.FindVerticalLineEndingAt(element.GetStartPosition(0)))
                {
                    element.SetLSUIndicator();
                }
                if (-1 != rung.FindVerticalLineStartingAt(element.GetStartPosition(0)))
                {
                    element.SetLSDIndicator();
                }
                if (-1 != rung.FindVerticalLineEndingAt(element.GetEndPosition(0)))
                {
                    element.SetRSUIndicator();
                }
                if (-1 != rung.FindVerticalLineStartingAt(element.GetEndPosition(0)))
                {
                    element.SetRSDIndicator();
                }
            }
        }

        #endregion

        #region Ladder to parse tree

        /// <summary>
        /// The instructions of the rung in their order on the rung (top line first, then left to
        /// right), each as a Contact holding its one-element tree and its LSRS indicator.
        /// </summary>
        public ArrayList CreateOrderedContactList()
        {
            List<IRungElement> ordered = new List<IRungElement>(instructions);
            ordered.Sort((a, b) => a.GetStartPosition(0).Y != b.GetStartPosition(0).Y
                ? a.GetStartPosition(0).Y.CompareTo(b.GetStartPosition(0).Y)
                : a.GetStartPosition(0).X.CompareTo(b.GetStartPosition(0).X));
            ArrayList contacts = new ArrayList();
            foreach (IRungElement element in ordered)
            {
                contacts.Add(new Contact(new ParseTree(element, rung.RungIndex), element.GetLSRSIndicator()));
            }
            return contacts;
        }

        /// <summary>
        /// Folds the contacts into one tree from the left power rail to the right one. Returns
        /// null, with an error, when the circuit does not fold (a branch that does not close or
        /// a bridge between branches).
        /// </summary>
        public ParseTree CreateParseTreeFromContactList(string programName, int programID, ArrayList contactList)
        {
            List<Branch> branches = new List<Branch>();
            foreach (Contact contact in contactList)
            {
                IRungElement element = contact.GetParseTree().GetRungElement();
                Branch branch = new Branch { From = Find(inputNode[element]), To = Find(outputNode[element]), Tree = contact.GetParseTree() };
                if (furtherInputNodes.ContainsKey(element))
                {
                    branch.Inputs.AddRange(System.Array.ConvertAll(furtherInputNodes[element], Find));
                }
                branches.Add(branch);
            }
            bool changed = true;
            while (changed && branches.Count > 1)
            {
                changed = false;
                // A further input of a multiple-input instruction takes the one condition that
                // runs from the left power rail to it; with all its inputs the instruction is a
                // branch like any other.
                foreach (Branch multiple in branches.FindAll(b => b.Inputs.Count > 0))
                {
                    List<Branch> feeding = branches.FindAll(b => b.To == multiple.Inputs[0]);
                    if (feeding.Count == 1 && feeding[0].From == SOURCE_NODE && feeding[0].Inputs.Count == 0 && !branches.Exists(b => b.From == multiple.Inputs[0]))
                    {
                        multiple.InputTrees.Add(feeding[0].Tree);
                        multiple.Inputs.RemoveAt(0);
                        multiple.Tree.SetInputConditions(multiple.InputTrees);
                        branches.Remove(feeding[0]);
                        changed = true;
                        break;
                    }
                }
                if (changed)
                {
                    continue;
                }
                // Parallel: branches between the same two nodes, the upper one first.
                for (int i = 0; i < branches.Count && !changed; i++)
                {
                    for (int j = i + 1; j < branches.Count; j++)
                    {
                        if (branches[i].From == branches[j].From && branches[i].To == branches[j].To && branches[i].Inputs.Count == 0 && branches[j].Inputs.Count == 0)
                        {
                            branches[i].Tree = new ParseTree(EnumOperation.OR, branches[i].Tree, branches[j].Tree, rung.RungIndex);
                            branches.RemoveAt(j);
                            changed = true;
                            break;
                        }
                    }
                }
                if (changed)
                {
                    continue;
                }
                // Series: a node with exactly one branch in and one branch out.
                for (int i = 0; i < branches.Count && !changed; i++)
                {
                    int node = branches[i].To;
                    if (node == SOURCE_NODE || node == SINK_NODE)
                    {
                        continue;
                    }
                    List<Branch> into = branches.FindAll(b => b.To == node);
                    List<Branch> outOf = branches.FindAll(b => b.From == node);
                    if (into.Count == 1 && outOf.Count == 1 && into[0].Inputs.Count == 0 && outOf[0].Inputs.Count == 0)
                    {
                        into[0].Tree = new ParseTree(EnumOperation.AND, into[0].Tree, outOf[0].Tree, rung.RungIndex);
                        into[0].To = outOf[0].To;
                        branches.Remove(outOf[0]);
                        changed = true;
                    }
                }
            }
            if (branches.Count == 1 && branches[0].From == SOURCE_NODE && branches[0].To == SINK_NODE)
            {
                return branches[0].Tree;
            }
            Branch open = branches.Find(b => b.From != SOURCE_NODE || b.To != SINK_NODE) ?? (branches.Count > 0 ? branches[0] : null);
            AddError(programName, programID, open != null ? open.Tree.GetLeaves()[0] : null, "CONVERSION_ERROR_006", "The circuit of the rung cannot be converted: a branch is not closed.");
            return null;
        }

        #endregion

        #region Parse tree to ladder

        /// <summary>
        /// Lays the tree out on the ladder grid from the top left cell: series parts side by
        /// side, parallel parts one below the other, joined by vertical lines and filled up to the
        /// same width with horizontal lines.
        /// </summary>
        public void ParseTreeToAdjacencyList(IRung rung, ParseTree tree)
        {
            placedElements.Clear();
            placedSize = tree == null ? new Size(0, 0) : Place(tree, 0, 0);
        }

        private static int WidthOf(IRungElement element)
        {
            int width = element.GetEndPosition(0).X - element.GetStartPosition(0).X;
            return width > 0 ? width : 1;
        }

        private Size Place(ParseTree tree, int x, int y)
        {
            if (tree.IsLeaf())
            {
                IRungElement element = tree.GetRungElement();
                int width = WidthOf(element);
                element.SetStartPosition(0, new Point(x, y));
                element.EndPosition = new Point(x + width, y);
                placedElements.Add(element);
                return new Size(width, 1);
            }
            if (tree.GetLHS() == null || tree.GetRHS() == null)
            {
                return new Size(0, 0);
            }
            if (tree.GetOperation() == EnumOperation.AND)
            {
                Size left = Place(tree.GetLHS(), x, y);
                Size right = Place(tree.GetRHS(), x + left.Width, y);
                return new Size(left.Width + right.Width, System.Math.Max(left.Height, right.Height));
            }
            Size upper = Place(tree.GetLHS(), x, y);
            int lowerStart = placedElements.Count;
            Size lower = Place(tree.GetRHS(), x, y + upper.Height);
            int totalWidth = System.Math.Max(upper.Width, lower.Width);
            if (!tree.AllLODEquivalent() && lower.Width < upper.Width)
            {
                // A narrower output branch is moved to the right power rail, as the output is drawn.
                foreach (IRungElement element in placedElements.GetRange(lowerStart, placedElements.Count - lowerStart))
                {
                    Point end = element.EndPosition;
                    element.SetStartPosition(0, new Point(element.GetStartPosition(0).X + upper.Width - lower.Width, element.GetStartPosition(0).Y));
                    element.EndPosition = new Point(end.X + upper.Width - lower.Width, end.Y);
                }
                placedElements.Add(new HorizontalLine(new Point(x, y + upper.Height), upper.Width - lower.Width));
            }
            placedElements.Add(new VerticalLine(new Point(x, y), upper.Height));
            // Branches that end in outputs end at the right power rail: they are neither filled up
            // nor closed. Branches of an input condition close again at the wider one's end.
            if (tree.AllLODEquivalent())
            {
                if (upper.Width < totalWidth)
                {
                    placedElements.Add(new HorizontalLine(new Point(x + upper.Width, y), totalWidth - upper.Width));
                }
                if (lower.Width < totalWidth)
                {
                    placedElements.Add(new HorizontalLine(new Point(x + lower.Width, y + upper.Height), totalWidth - lower.Width));
                }
                placedElements.Add(new VerticalLine(new Point(x + totalWidth, y), upper.Height));
            }
            return new Size(totalWidth, upper.Height + lower.Height);
        }

        /// <summary> Hands the laid out elements to the rung and sizes it to them. </summary>
        public void AdjacencyListToRungElementList(IRung rung)
        {
            foreach (IRungElement element in placedElements)
            {
                rung.AddElement(element);
            }
            rung.AddPowerRails(new Size(placedSize.Width, System.Math.Max(1, placedSize.Height)));
        }

        #endregion
    }
}
