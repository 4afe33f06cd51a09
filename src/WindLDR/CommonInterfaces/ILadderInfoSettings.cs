namespace WindLDR.CommonInterfaces
{
    /// <summary>
	/// Interface that has Ladder Info Settings Properties
	/// </summary>
	public interface ILadderInfoSettings
	{
		/// <summary>
		/// Programmer and user share the IPersonInfo shape.
		/// </summary>
		ILadderInfo LadderInfo { get; set; }
		IPersonInfo ProgrammerInfo { get; set; }
		IPersonInfo UserInfo { get; set; }
		string Comment { get; set; }
	}
}
