/*
 * Event data that pairs a function block with a boolean state flag; both are fixed by the
 * constructor and exposed through getters only.
 */
using System;

namespace FBCommonInterfaces.EventClasses
{
	public class FunctionBlockStateEventArg : EventArgs
	{
		private IFunctionBlock block;
		private bool stateChanged;
		public FunctionBlockStateEventArg(IFunctionBlock block, bool state)
		{
			this.block = block;
			stateChanged = state;
		}
		public IFunctionBlock Block
		{
			get { return block; }
		}

		public bool StateChanged
		{
			get { return stateChanged; }
		}
	}
}
