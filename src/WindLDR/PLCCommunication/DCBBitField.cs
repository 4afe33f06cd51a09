/*
 * Packs serial-port control options into one unsigned flag word. The options are set through
 * write-only properties and read back only as the combined value of BitField. Single options take
 * one bit each. The DTR and RTS settings are PinState values that take two bits each, at bits 4-5
 * and 12-13. The bit-position comment below counts from 1, while the masks in CalculateBitField
 * count from bit 0.
 */
#region Ladder_NameSpaces
#endregion

namespace WindLDR.PLCCommunication
{
	public class DCBBitField
	{
		/// <summary>
		/// Starts at zero in the constructor and is changed only by reading BitField, which ORs the
		/// current flags into it.
		/// </summary>
		uint m_uBitField;

		bool m_bfBinary;
		bool m_bfParity;
		bool m_bFoutxCTSFlow;
		bool m_bFoutxDSRFlow;
		PinState m_dtrControl2;
		bool m_bfDSRsensitivity;
		bool m_bFtxContinueOnXOff;
		bool m_bfOutX;
		bool m_bfInX;
		bool m_bfErrChar;
		bool m_bfNull;
		PinState m_fRTSControl2;
		bool m_bAbortOnError;

		//BITPOSITIONS
		//01 fBinary
		//02 fParity
		//03 fOutxCtsFlow
		//04 fOutxDsrFlow
		//05-06 fDtrControl
		//07 fDsrSensitivity
		//08 fTXContinueOnXoff
		//09 foutX
		//10 fInX
		//11 fErrorChar
		//12 fNull
		//13-14 fRtsControl
		//15 fAbortOnError


		public DCBBitField ()
		{
			m_uBitField = 0;
		}

		public uint BitField
		{
			get
			{
				return CalculateBitField (m_uBitField);
			}
		}

		/// <summary>
		/// Bits are only ever ORed into the stored word, and only the constructor zeroes it. A flag
		/// that was true at one read of BitField therefore stays set in later reads, even after its
		/// property is set to false. The parameter is not read; the method works on the field
		/// directly.
		/// </summary>
		private uint CalculateBitField (uint a_uBitField)
		{
			if (m_bfBinary)
				m_uBitField |= 0x0001;

			if (m_bfParity)
				m_uBitField |= 0x0002;

			if (m_bFoutxCTSFlow)
				m_uBitField |= 0x0004;

			if (m_bFoutxDSRFlow)
				m_uBitField |= 0x0008;

			// The DTR setting is taken as a number, masked to its low two bits and moved to bits
			// 4-5. For example, a value of 2 gives 0x20, and a value of 5 is cut to 1, giving
			// 0x10.
			m_uBitField |= (((byte)m_dtrControl2) & 0x0003u) << 4;

			if (m_bfDSRsensitivity)
				m_uBitField |= 0x0040;

			if (m_bFtxContinueOnXOff)
				m_uBitField |= 0x0080;

			if (m_bfOutX)
				m_uBitField |= 0x0100;

			if (m_bfInX)
				m_uBitField |= 0x0200;

			if (m_bfErrChar)
				m_uBitField |= 0x0400;

			if (m_bfNull)
				m_uBitField |= 0x0800;

			// Same treatment for RTS at bits 12-13: a value of 1 gives 0x1000 and 3 gives 0x3000.
			m_uBitField |= (((byte)m_fRTSControl2) & 0x0003u) << 12;

			if (m_bAbortOnError)
				m_uBitField |= 0x4000;

			return m_uBitField;
		}

		/// <summary>
		/// Every option property has only a setter, so BitField is the only way to read the options
		/// back.
		/// </summary>
		public bool fBinary
		{
			set
			{
				m_bfBinary = value;
			}
		}

		public bool fParity
		{
			set
			{
				m_bfParity = value;
			}
		}

		public bool fOutxCTSFlow
		{
			set
			{
				m_bFoutxCTSFlow = value;
			}
		}

		public bool fOutxDSRFlow
		{
			set
			{
				m_bFoutxDSRFlow = value;
			}
		}

		public PinState fDtrControl2
		{
			set
			{
				m_dtrControl2 = value;
			}
		}

		public bool DSRsensitivity
		{
			set
			{
				m_bfDSRsensitivity = value;
			}
		}

		public bool fTxContinueOnXOff
		{
			set
			{
				m_bFtxContinueOnXOff = value;
			}
		}

		public bool fOutX
		{
			set
			{
				m_bfOutX = value;
			}
		}

		public bool fInX
		{
			set
			{
				m_bfInX = value;
			}
		}

		public bool fErrChar
		{
			set
			{
				m_bfErrChar = value;
			}
		}

		public bool fNull
		{
			set
			{
				m_bfNull = value;
			}
		}

		public PinState fRTSControl2
		{
			set
			{
				m_fRTSControl2 = value;
			}
		}

		public bool AbortOnError
		{
			set
			{
				m_bAbortOnError = value;
			}
		}
	}
}
