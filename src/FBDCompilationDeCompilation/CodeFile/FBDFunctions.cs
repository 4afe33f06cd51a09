using System.Collections.Generic;
using System.Linq;
using FBCommonInterfaces;
using FBD.CommonEnumerations;

namespace FBDCompilationDeCompilation.CodeFile
{
	/// <summary>
	/// Traversal steps for a fbd
	/// 1. Get the list of all the output block in a stack 
	///	2. Traverse from output till we come across a terminal
	///	3. Add to list only if block is not a terminal, (Terminals are connectors or plug, socket)
	///	4. goto step 2 and repeat till output block is empty
	/// </summary>
	public class FBForCompilation
	{
		private IFunctionBlock block;
		private bool traversed;

		public FBForCompilation(IFunctionBlock fb)
		{
			block = fb;
		}

		public IFunctionBlock FunctionBlock
		{
			get { return block; }
		}

		public bool Traversed
		{
			get { return traversed; }
			set { traversed = value; }
		}
	}

	public class FBDCompiler
	{
		List<FBForCompilation> fbsfc = new List<FBForCompilation>();
		ICircuitDiagram diagram;

		public FBDCompiler(ICircuitDiagram diagram)
		{
			this.diagram = diagram;
			PrepareFBsForCompilation();
		}

		public List<IFunctionBlock> Compile()
		{
			List<IFunctionBlock> lstComliedFBs = new List<IFunctionBlock>();
			IFunctionBlock output = null;

			// Each call marks one output as traversed, so the loop ends once every output has been
			// visited. With no outputs it ends at once and returns an empty list.
			while ((output = GetOutput()) != null)
			{
				AddTree(lstComliedFBs, output);
				// The output goes after its own feeding blocks, and it is skipped if it was
				// already added as a source of an earlier output.
				if(!lstComliedFBs.Contains(output) && output.IsValidParameterInSimulation)
				{
					lstComliedFBs.Add(output);
				}
			}

			return lstComliedFBs;
		}

		/// <summary>
		/// Adds the blocks feeding this block depth first, so each source is listed before the
		/// block it feeds.
		/// </summary>
		private void AddTree(List<IFunctionBlock> orgList, IFunctionBlock fbHeadNode)
		{
			for (int inputCount = 0; inputCount < fbHeadNode.Inputs; ++inputCount)
			{
				if (fbHeadNode.InputConnectors[inputCount].ConnectedWireList.Count > 0)
				{
					// Only the first wire on each input is followed.
					IFunctionBlock fb = diagram.GetFunctionBlockForDeviceAddress(fbHeadNode.InputConnectors[inputCount].ConnectedWireList[0].Key);
					//If the connected functiona block is a plug in this case we will get the source from plug in property and that will be used as input
					if (fb.FunctionBlockType.Equals(FBType.PLUG))
					{
						// A plug is replaced by the block that feeds its socket, so the plug
						// itself is never listed.
						fb = diagram.GetFunctionBlockForDeviceAddress((fb as FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity).SourceFB.OperandStructure.AllocationNumber);
					}

					//Any entity which is of type output terminal is not compiled for any rung device address wise logic
					if (!IsOutputTypeTerminal(fb.FunctionBlockType))
					{
						//If fb is not al-ready added to the ready for device address compilation list then add it first
						if (fb != null && !orgList.Any(s => s.OperandStructure.AllocationNumber == fb.OperandStructure.AllocationNumber))
						{
							AddTree(orgList, fb);
							if(fb.IsValidParameterInSimulation)
							{
								orgList.Add(fb);
							}
							
						}
					}
				}
			}
		}

		public bool IsInputTypeTerminal(FBType type)
		{
			bool returnValue = false;
			if (FBType.SOCKET == type)
			{
				returnValue = true;
			}
			return returnValue;
		}

		public bool IsOutputTypeTerminal(FBType type)
		{
			bool returnValue = false;
			if (FBType.OUTPUT == type || FBType.PLUG == type)
			{
				returnValue = true;
			}
			return returnValue;
		}

		public bool IsTerminal(FBType type)
		{
			return IsInputTypeTerminal(type) || IsOutputTypeTerminal(type);
		}

		/// <summary>
		/// Returns the first untraversed block in block number order and marks it traversed. Only
		/// output terminals are kept in fbsfc, so the break is always taken when the loop finds an
		/// untraversed entry.
		/// </summary>
		private IFunctionBlock GetOutput()
		{
			IFunctionBlock fbOutput = null;

			foreach (FBForCompilation pair in fbsfc)
			{
				if (!pair.Traversed)
				{
					fbOutput = pair.FunctionBlock;
					if (IsOutputTypeTerminal(pair.FunctionBlock.FunctionBlockType))
					{
						pair.Traversed = true;
						break;
					}
				}
			}
			return fbOutput;
		}

		/// <summary>
		/// Keeps only valid output terminals, sorted by block number, so outputs are compiled in
		/// that order.
		/// </summary>
		private void PrepareFBsForCompilation()
		{
			foreach (IFBEntity trav in diagram.FBPElements)
			{
				IFunctionBlock fb = trav as IFunctionBlock;
				if (trav is IFunctionBlock && fb.IsValidParameterInSimulation)
				{
					if (IsOutputTypeTerminal(trav.FunctionBlockType))
					{
						fbsfc.Add(new FBForCompilation(trav as IFunctionBlock));
					}
				}
			}

			UpdateOutputFunctionBlockListWithInsertionSort();
		}

		/// <summary>
		/// This is a stable insertion sort, so outputs with equal block numbers keep their diagram
		/// order.
		/// </summary>
		private void UpdateOutputFunctionBlockListWithInsertionSort()
		{
			for (int i = 1; i < fbsfc.Count; ++i)
			{
				for (int j = i; j > 0; --j)
				{

					if (fbsfc[j - 1].FunctionBlock.BlockNumber > fbsfc[j].FunctionBlock.BlockNumber)
					{
						var temp = fbsfc[j - 1];
						fbsfc[j - 1] = fbsfc[j];
						fbsfc[j] = temp;
					}
					else
					{
						break;
					}
				}
			}
		}
	}
}
