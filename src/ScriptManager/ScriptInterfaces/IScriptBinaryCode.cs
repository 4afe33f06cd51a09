/*
 * Declares byte-indexed read and write access to a script's machine code, plus a stored byte
 * count.
 */
namespace ScriptManager.ScriptInterfaces
{
	public interface IScriptBinaryCode
	{
		short MachineCodeBytesCount
		{
			get;
			set;
		}

		void SetMachineCodeAtIndex(int byteNumber, byte byValue);
		byte GetMachineCodeAtIndex(int index);
	}
}
