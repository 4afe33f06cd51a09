using TCE.ICore.Data;

namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// The Operation that report progress percentage
	/// </summary>
    public delegate void ProgressControl ( int percent, int bytesTransfered );

	/// <summary>
	/// Gives the maximum value for a progress bar.
	/// </summary>
	public delegate void ProgressBarMaxValue(int maxValue);

}
