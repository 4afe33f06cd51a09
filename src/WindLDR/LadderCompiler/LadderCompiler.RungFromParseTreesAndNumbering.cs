/*
 * Builds one laid-out ladder rung from a stack of parse trees, and assigns unique instruction
 * numbers to chosen instruction types across a whole ladder. MnemonicToLadder pops the top tree,
 * plus one tree per input position when that tree holds a multiple-input element. It lays each
 * tree out as its own rung, pads the input rungs to a common width, stacks them vertically and
 * places the first rung's elements to their right. NumberInstructions makes two passes over every
 * rung: the first keeps valid unique numbers, and the second gives the remaining elements the
 * lowest free slots. Small helpers map day names and ordinals to integers and strip a trailing
 * parenthesised suffix from a mnemonic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using WindLDR.CommonInterfaces.TagManager;

using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Instructions.LineElements;


using WindLDR.CommonInterfaces.LadderCompiler;

using Mnemonic = WindLDR.DataClasses.Mnemonic;


using WindLDR.CommonInterfaces.RungManagement;


namespace WindLDR.LadderCompiler
{
	public partial class LadderCompiler : ILadderCompiler
	{
		/// <summary>
		/// Extends TagOperand with one extra integer, operandIndex, which the constructor stores
		/// after passing the other four values to the base constructor.
		/// </summary>
		private class TagOperandEx : TagOperand
        {
			public int operandIndex;

			public TagOperandEx(int operandNumber, string allocationNumber, bool isRepeatChecked, int repeatCount, int operandIndex)
				:base(operandNumber, allocationNumber, isRepeatChecked, repeatCount)
			{
				this.operandIndex = operandIndex;
			}
		}

        #region Mnemonic to Ladder Conversion

        /// <summary>
        /// Returns a new rung with fresh power rails; currentRung only supplies the rung index. The
        /// top tree is popped first and becomes rungs[0]. When it contains a multiple-input
        /// element, the next N trees are popped as input rungs 1 to N, where N is that element's
        /// input-position count, so they must lie directly beneath it on the stack.
        /// </summary>
        IRung MnemonicToLadder(IRung currentRung, Stack<ParseTree> parseTreeStack)
        {
            // The lists hold four slots: index 0 for the top tree and up to three input rungs. The
            // tempRungs list below starts with three.
            int numberOfInputPositions = 4;
            List<IRung> rungs = new List<IRung>(numberOfInputPositions);
            List<int> positions = new List<int>(numberOfInputPositions);
            List<Size> sizes = new List<Size>(numberOfInputPositions);

            Size ladderSize = new Size(0, 0);

            // Create four rungs with appropriate sizes
            for (int index = 0; index < numberOfInputPositions; index++)
            {
                sizes.Add(new Size(0, 0));
                positions.Add(0);
                rungs.Add(new DataClasses.Rung(currentRung.RungIndex));
            }

            // Convert ParseTree into adjacency list
            int numberOfRungsToBuild = 1;
            // Peek rather than pop, so the top tree is still on the stack for the build loop to
            // pop as rungs[0].
            ParseTree currTree = parseTreeStack.Peek();
            IRungElement multipleInputElement = currTree.GetMultipleInputRungElement();
            if (null != multipleInputElement)
            {
                // Example: an element with two input positions gives three rungs, rungs[0] for the
                // tree itself and rungs[1] and rungs[2] for its inputs.
                numberOfRungsToBuild = multipleInputElement.GetNoOfInputPositions() + 1;
            }

            for (int index = 0; index < numberOfRungsToBuild; index++)
            { // If there are multiple inputs then multiple rungs are built else only one rung is built.
                rungs[index] = new DataClasses.Rung(currentRung.RungIndex);
                rungs[index].DeletePowerRails();

                ParseTree tree = parseTreeStack.Pop();
                // A null tree ends the loop early, and the remaining slots keep the empty rungs
                // created just above.
                if (null == tree) { break; } // Empty operand

                OrderedAdjacencyList adjacencyList = new OrderedAdjacencyList(rungs[index], symbolTable);
                adjacencyList.ParseTreeToAdjacencyList(rungs[index], tree);
                tree = null;

                adjacencyList.AdjacencyListToRungElementList(rungs[index]);

                // Only input rungs feed ladderSize, so it holds the largest width and height among
                // the inputs. The first rung is left out because its elements are later placed to
                // the right of the inputs.
                if (index > 0)
                {
                    sizes[index] = rungs[index].GetRungSize();

                    if (sizes[index].Width > ladderSize.Width) { ladderSize.Width = sizes[index].Width; }

                    if (sizes[index].Height > ladderSize.Height) { ladderSize.Height = sizes[index].Height; }
                }
            }

            // Increase the width and height of all rungs to make them of same size. This will simplify the process of linking them up.
            for (int index = 0; index < numberOfRungsToBuild; index++)
            {
                IRung emptyRung = new DataClasses.Rung(currentRung.RungIndex);
                emptyRung.DeletePowerRails();

                if (index > 0)
                {
                    int elemCount = rungs[index].GetRungElementCount();

                    for (int loop = 0; loop < elemCount; loop++)
                    {
                        IRungElement tempElement = rungs[index].GetRungElement(loop);
                        int tempElementType = tempElement.GetCoilType();
                        // In each input rung, the first element of coil type 1037 gets a
                        // horizontal line inserted at its old start position and is itself moved
                        // one column right. The break limits this to that first match.
                        if (1037 == tempElementType)
                        {
                            IRungElement rungElem = new HorizontalLine(tempElement.GetStartPosition(0));
                            rungs[index].RungElementList.Insert(loop, rungElem);
                            tempElement.SetStartPosition(0, new Point(tempElement.GetStartPosition(0).X + 1,
                                                                      tempElement.GetStartPosition(0).Y));
                            break;
                        }
                    }
                }
                // The elements are copied into a scratch rung so AddConnectingLines can run with
                // the original rung as its argument. The scratch list is then cleared, so the
                // scratch rung keeps none of them.
                int elementCount = rungs[index].GetRungElementCount();
                for (int loop = 0; loop < elementCount; loop++)
                {
                    IRungElement tempElement = rungs[index].GetRungElement(loop);
                    emptyRung.RungElementList.Add(tempElement);
                }

                // Now every rung has the same ladder size but the power rails are based
                // on the rung size of the original rung. In the next step we should be
                // adding connecting lines to all power rails for the current rung. Hence
                // size of power rails should be updated.
                emptyRung.AddConnectingLines(rungs[index]);
                emptyRung.RungElementList.Clear();

                // Input rungs are widened to the widest input, so their right edges line up where
                // the first rung's elements will begin.
                if (index > 0) { rungs[index].IncreaseLadderWidth(ladderSize.Width, rungs[index].GetRightPowerRailPosition()); }

                rungs[index].DeletePowerRails();
            }


            // Find the vertical displacement for each rung relative to the first rung. Required to copy elements from
            // different rows to appropriate vertical displacements.
            for (int index = 1; index < numberOfRungsToBuild; index++)
            {
                // Offsets add up heights taken from the back of sizes, matching the reversed order
                // used for tempRungs. Example with three rungs: positions[1] is the height of
                // rungs[2], and positions[2] is positions[1] plus the height of rungs[1].
                positions[index] = positions[index - 1] + sizes[numberOfRungsToBuild - index].Height;
            }

            IRung newRung = new DataClasses.Rung(currentRung.RungIndex);
            newRung.DeletePowerRails();
            // With a single rung, its elements move into the new rung with their positions
            // unchanged.
            if (1 == numberOfRungsToBuild)
            { // There is only one rung
                int elemCount = rungs[0].GetRungElementCount();
                for (int loop = 0; loop < elemCount; loop++)
                {
                    IRungElement elem = rungs[0].GetRungElement(loop);
                    newRung.AddElement(elem);
                }
                rungs[0] = null;
            }
            else
            {
                IRung firstRung = rungs[0];
                rungs[0] = null;

                int rerungCount = 3; // Initially rerung count is 3.
                List<IRung> tempRungs = new List<IRung>(rerungCount);// Temporary array for rungs for re-rung
                for (int index = 0; index < rerungCount; index++)
                {
                    tempRungs.Add(new DataClasses.Rung(index));
                }

                // Copy tempRungs in reverse order.

                for (int index = 1; index < numberOfRungsToBuild; index++)
                {
                    // Input rung index goes to slot numberOfRungsToBuild - index - 1. With three
                    // rungs, rungs[2] lands in tempRungs[0] at offset 0, and rungs[1] lands in
                    // tempRungs[1] at offset positions[1].
                    tempRungs[numberOfRungsToBuild - index - 1] = rungs[index];
                    rungs[index] = null;
                }

                // From here on, numberOfRungsToBuild counts only the input rungs.
                numberOfRungsToBuild--;
                // Copy the tempRungs into a single rung.
                for (int index = 0; index < numberOfRungsToBuild; index++)
                {
                    int rerungVerticalDisplacement = positions[index];

                    int rungElementCount = tempRungs[index].GetRungElementCount();
                    for (int loop = 0; loop < rungElementCount; loop++)
                    {
                        IRungElement elem = tempRungs[index].GetRungElement(loop);
                        // Elements of coil types 1036 and 1037 are left out of the merged rung.
                        // Every other element moves down by its stacked rung's offset; offset 0
                        // leaves it in place.
                        if (1036 != elem.GetCoilType() && 1037 != elem.GetCoilType())
                        {
                            if (rerungVerticalDisplacement > 0)
                                elem.SetStartPosition(0, new Point(elem.GetStartPosition(0).X, elem.GetStartPosition(0).Y + rerungVerticalDisplacement));
                            newRung.AddElement(elem);
                        }
                    }
                }

                int firstRungElementCount = firstRung.GetRungElementCount();
                for (int loop = 0; loop < firstRungElementCount; loop++)
                {
                    IRungElement elem = firstRung.GetRungElement(loop);
                    if (1036 != elem.GetCoilType() && 1037 != elem.GetCoilType())
                    {
                        // The first rung's elements shift right by the common input width. An
                        // element with several input positions gets positions 1 up to one below
                        // the input count set to the X of position 0 and to its Y plus
                        // positions[index]. With two inputs, only position 1 is set, at Y +
                        // positions[1].
                        elem.SetStartPosition(0, new Point(ladderSize.Width + elem.GetStartPosition(0).X,
                                                           (elem.GetStartPosition(0).Y)));

                        if (elem.GetNoOfInputPositions() > 1)
                        {
                            for (int index = 1; index < numberOfRungsToBuild; index++)
                            {
                                elem.SetStartPosition(index, new Point(elem.GetStartPosition(0).X,
                                                                       positions[index] + elem.GetStartPosition(0).Y));
                            }
                        }
                        newRung.AddElement(elem);
                    }
                }

                // The elements now belong to newRung, so the first rung's list is cleared and the
                // temporary rungs are removed.
                firstRung.RungElementList.Clear();

                for (int index = 0; index < numberOfRungsToBuild; index++)
                {
                    tempRungs.RemoveAt(0);
                }
            }

            // Power rails are sized from the final merged layout, after all offsets have been
            // applied.
            Size rungSize = newRung.GetRungSize();
            newRung.AddPowerRails(rungSize);
            return newRung;
        }

        /// <summary>
        /// Gives every element whose coil type is in coilTypeCodes a unique number from 0 to
        /// max_num - 1, stored as text in communication data 0. Rungs are visited in ladder order,
        /// so when two elements share a number the earlier one keeps it.
        /// </summary>
        private void NumberInstructions(ILadder pLadder, int max_num
                , params int[] coilTypeCodes)
        {
            if (coilTypeCodes == null)
            {
                return;
            }  

            List<IRungElement> prevNumList = new List<IRungElement>();

            // Used to find duplicates..
            List<IRungElement> resNumList = new List<IRungElement>();

			// The codes are copied into a list so Contains can test each element's coil type.
			List<int> numberInstructionsOfCoilType = new List<int>(coilTypeCodes);

			// prevNumList[n] holds the element that owns number n, or null while n is free.
			for (int index = 0; index < max_num; index++)
			{
				prevNumList.Add(null);
			}

            foreach (IRung cRung in pLadder.AllRungs)
            {   // For each rung in the ladder
				for (int index = 0; index < cRung.GetRungElementCount(); index++)
				{
					IRungElement elem = cRung.GetRungElement(index);
                    int elemCoilType = elem.GetCoilType();
					if (numberInstructionsOfCoilType.Contains(elemCoilType))
					{
						#region Setting Number of Instruction by coil type
						// Each listed case passes its own code to SetNumberOfInstructionIndex; a
						// coil type with no case here passes nothing.
						switch (elemCoilType)
						{
							case 1360:
								GlobalFunctions.SetNumberOfInstructionIndex(1360);
								break;

							case 1137:
								GlobalFunctions.SetNumberOfInstructionIndex(1137);
								break;

							case 1359:
								GlobalFunctions.SetNumberOfInstructionIndex(1359);
								break;

							case 1310:
								GlobalFunctions.SetNumberOfInstructionIndex(1310);
								break;
							
							case 1078:
								GlobalFunctions.SetNumberOfInstructionIndex(1078);
								break;
                            case 1079:
								GlobalFunctions.SetNumberOfInstructionIndex(1079);
								break;
							case 1361:
								GlobalFunctions.SetNumberOfInstructionIndex(1361);
								break;

							case 1362:
								GlobalFunctions.SetNumberOfInstructionIndex(1362);
								break;

							case 1459:
								GlobalFunctions.SetNumberOfInstructionIndex(1459);
								break;

							case 1375:
								GlobalFunctions.SetNumberOfInstructionIndex(1375);
								break;

							case 1260:
								GlobalFunctions.SetNumberOfInstructionIndex(1260);
								break;
						}
						#endregion Setting Number of Instruction by coil type

						// The number stays -1 when the text is empty. int.TryParse writes 0 when
						// parsing fails, so non-numeric text counts as number 0.
						int numInstruction = -1;
						if (!string.IsNullOrEmpty(elem.GetCommunicationData(0)))
						{
							int.TryParse(elem.GetCommunicationData(0), out numInstruction);
						}

						// Elements in commented rungs lose their number and are neither reserved
						// nor renumbered.
						if (cRung.IsRungCommented())
							elem.SetCommunicationData(0, string.Empty);
						else if (-1 < numInstruction && numInstruction < max_num)
						{
							// Example with max_num 4 and numbers 0, 0, empty and 2 in that order:
							// the first 0 takes slot 0, the second 0 and the empty one are queued,
							// and 2 takes slot 2.
							if (null == prevNumList[numInstruction])
							{
								prevNumList[numInstruction] = elem;
							}
							else
							{
								resNumList.Add(elem);
							}
						}
						else
						{
							resNumList.Add(elem);
						}
					}
				}
			}
            
			// Queued elements take the lowest free slot in queue order. unspecifiedIndex is never
			// reset, because every slot to its left is already filled. Continuing the example, the
			// duplicate 0 becomes 1 and the empty one becomes 3.
			for (int index = 0, unspecifiedIndex = 0; index < resNumList.Count; index++)
            {  // To handle duplicate and unspecified numbers
                IRungElement elem = resNumList[index];
				for (; unspecifiedIndex < max_num; unspecifiedIndex++)
                {
					if (null == prevNumList[unspecifiedIndex])
					{
						// Specified instruction number should also be filled from left and in sequence
						elem.SetCommunicationData(0, unspecifiedIndex.ToString());
						prevNumList[unspecifiedIndex] = elem;
						break;
					}
				}

				// When no free slot remains, the scan stops at max_num, which equals the list
				// count, and the element's number is cleared.
				if (unspecifiedIndex == prevNumList.Count)
                {
					elem.SetCommunicationData(0, string.Empty);
                }
            }
        }

        #endregion

        /// <summary>
        /// Removes everything from the last '(' onward and trims the rest, so 'ADD (W)' becomes
        /// 'ADD'. A string with no '(' or one whose only '(' is at index 0 is returned unchanged.
        /// </summary>
        string RemoveDataTypeFromMnemonic(string mnemonic)
        {
            int i = mnemonic.LastIndexOf("(");
            if (i > 0)
            {
                mnemonic = mnemonic.Substring(0, i).Trim();
            }

            return mnemonic;
        }

        int DateOfWeekStringToInteger(string strDOWNumber)
        {
            // Matching is case-sensitive: 'Sun' to 'Sat' map to 0 to 6. Any other text returns 0,
            // the same as 'Sun', and a null argument throws because Equals is called on it.
            if (strDOWNumber.Equals("Sun")) return 0;
            else if (strDOWNumber.Equals("Mon")) return 1;
            else if (strDOWNumber.Equals("Tue")) return 2;
            else if (strDOWNumber.Equals("Wed")) return 3;
            else if (strDOWNumber.Equals("Thu")) return 4;
            else if (strDOWNumber.Equals("Fri")) return 5;
            else if (strDOWNumber.Equals("Sat")) return 6;

            return 0;
        }
        int DateOfWeekNumberToInteger(string strDOWString)
        {
            // '1st' to '5th' map to 1 to 5 and 'Last' maps to 6. Unrecognised text falls back to
            // 1, the same as '1st'.
            if (strDOWString.Equals("1st")) return 1;
            else if (strDOWString.Equals("2nd")) return 2;
            else if (strDOWString.Equals("3rd")) return 3;
            else if (strDOWString.Equals("4th")) return 4;
            else if (strDOWString.Equals("5th")) return 5;
            else if (strDOWString.Equals("Last")) return 6;
            return 1;
        }

        public delegateUpdateStatusBar DelegateUpdateStatusBar
        {
            get
            {
                // Returns the stored updateStatusBar delegate; the setter replaces it as given.
                return updateStatusBar;
            }

            set
            {
                updateStatusBar = value;
            }
        }

        public bool IsConvertWithComment
        {
			get
			{
				// Returns the isConvertWithComment flag; the setter stores the new value directly.
				return isConvertWithComment;
			}
        	set
			{
				isConvertWithComment = value;
			}
        }

        #region helper methods
        /// <summary>
        /// Support constant and Data Register for S1 and S2, D1 and D2 for IBMV and IBMVN.
        /// </summary>
        /// <returns>true if supports else false.</returns>
        private bool SupportsNewModeForIBMVandIBMVN()
        {
            // True only when the PLC type supports all four operand modes. If any one check fails,
            // the method returns false.
            if (PLCTypeDependentFunctionality.Instance.SupportsS1DataRegisterConstantForIBMVandIBMVN() &&
                PLCTypeDependentFunctionality.Instance.SupportsS2ConstantForIBMVandIBMVN() &&
                PLCTypeDependentFunctionality.Instance.SupportsD1DataRegisterForIBMVandIBMVN() &&
                PLCTypeDependentFunctionality.Instance.SupportsD2ConstantForIBMVandIBMVN())
            {
                return true;
            }
            return false;
        }
        #endregion helper methods

        /// <summary>
        /// Groups a mnemonic with the program and rung it belongs to. DuplicationChecked is a
        /// public flag that no code here reads or writes.
        /// </summary>
        public class MnemonicInfo
        {
            IMnemonic mnemonic;
            IProgram program;
            IRung rung;
            public bool DuplicationChecked;

            public IMnemonic Mnemonic
            {
                get { return mnemonic; }
                set { mnemonic = value; }
            }
            public IProgram Program
            {
                get { return program; }
                set { program = value; }
            }
            public IRung Rung
            {
                get { return rung; }
                set { rung = value; }
            }
        }
    }

    /// <summary>
    /// Pairs a parse tree with an integer LSRSIndicator. The default constructor gives 0 and null,
    /// and neither value can change after construction.
    /// </summary>
    public class Contact
    {
        int LSRSIndicator;
        ParseTree parseTree;

        public Contact()
        {
            this.LSRSIndicator = 0;
            this.parseTree = null;
        }

        public Contact(ParseTree parsTree, int LSRSIndicator)
        {
            this.parseTree = parsTree;
            this.LSRSIndicator = LSRSIndicator;
        }

        public int GetLSRSIndicator()
        {
            return LSRSIndicator;
        }

        public ParseTree GetParseTree()
        {
            return parseTree;
        }
    }

    class ContactRecord
    {
        /// <summary>
        /// Shared by all instances and incremented by every constructor call, so it counts the
        /// ContactRecord objects created; nothing here decrements it.
        /// </summary>
        static uint count = 0;

        /// <summary>
        /// NextItem starts at 0 and IndexList at null until they are set through the properties.
        /// </summary>
        uint nextItem;
        IIndexList indexList;

        public ContactRecord()
        {
            count++;
            indexList = null;
            nextItem = 0;
        }

        public IIndexList IndexList
        {
            get
            {
                return indexList;
            }
            set
            {
                indexList = value;
            }
        }

        public uint NextItem
        {
            get
            {
                return nextItem;
            }
            set
            {
                nextItem = value;
            }
        }
    }
}
