/*
 * Holds a MonitorOperand with two separate reference counts and a bit count; callers set each
 * value, since nothing here checks ranges or links them.
 */
namespace WindLDR.DataClasses.Online
{
	public class MonitorReadOperand
	{
		private int			programReferenceCount, 
							dialogReferenceCount;
		private MonitorOperand	monitorOperand;
		private int			bitsToRead;

		/// <summary>
		/// The operand can only be set here, as its property has no setter; both counts and
		/// BitsToRead start at zero.
		/// </summary>
		public MonitorReadOperand(MonitorOperand monitorOperand)
		{
			this.monitorOperand = monitorOperand;
		}

		public int ProgramReferenceCount
		{
			get
			{
				return programReferenceCount;
			}

			set
			{
				programReferenceCount = value;
			}
		}

		public int DialogReferenceCount
		{
			get
			{
				return dialogReferenceCount;
			}

			set
			{
				dialogReferenceCount = value;
			}
		}

		public MonitorOperand MonitorOperandToRead
		{
			get
			{
				return monitorOperand;
			}
		}

		public int BitsToRead
		{
			get
			{
				return bitsToRead;
			}

			set
			{
				bitsToRead = value;
			}
		}
	}
}
