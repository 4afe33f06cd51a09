/*
 * Holds one flag per operand kind, choosing which tag names are printed, from inputs and outputs
 * to timer, counter and data register entries and undefined ones.
 */
namespace WindLDR.CommonInterfaces
{
	/// <summary>
	/// Interface of Tag Name Print settings
	/// </summary>
	public interface ITagNamePrintSettings
	{
		bool Input { get; set; }

		bool Output { get; set; }

		bool LinkRegister { get; set; }

		bool InternalRelay { get; set; }

		bool ShiftRegister { get; set; }

		bool TimerContact { get; set; }

		bool TimerPreset { get; set; }

		bool TimerCurrent { get; set; }

		bool CounterContact { get; set; }

		bool CounterPreset { get; set; }

		bool CounterCurrent { get; set; }

		bool DataRegister { get; set; }

		bool Undefined { get; set; }
	}
}
