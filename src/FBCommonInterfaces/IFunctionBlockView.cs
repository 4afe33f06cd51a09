namespace FBCommonInterfaces
{
	/// <summary>
	/// This interface can be inherited by a drawingview class for a specific function block.
	/// Holds ref {get; set;} to FunctionBlock
	/// </summary>
	public interface IFunctionBlockView
	{
		/// <summary>
		/// The block drawn by this view.
		/// </summary>
		IFunctionBlock FunctionBlock { get; set; }
	}
}
