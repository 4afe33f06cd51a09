/*
 * Holds pulse-monitoring samples parsed from controller replies in one shared object obtained
 * through Instance. GetMonitoringData decodes a reply made of ASCII hexadecimal and decimal
 * characters into SamplingData entries, each with an elapsed time and up to four groups of
 * position, velocity, pulse output and status, and appends them to the shared object's list.
 * CloneFirstData hands out a detached copy of the first entry. The ERROR_STATUS values go to
 * callbacks of the EventErrorNotifyMethod type held in eventErrorNotifyMethond.
 */
using System.Collections.Generic;

namespace WindLDR.Globals.PulseMonitorInfo {
	public class PulseMonitorInfo {
		#region Public Fields
		public bool isPulseMonitoring = false;
		/// <summary>
		/// Byte stride between consecutive samples in a reply: sample i's fields sit 114*i bytes
		/// after sample 0's, e.g. sample 1's set count is at 12+114 = 126.
		/// </summary>
		public const uint OffsetOfSetSamplingData = 114;
		public const uint NUM_SAMPLES_PER_REQUEST = 10;
		public byte[] repliedDataForRegisterSampling;
		public byte[] repliedDataForReadSampling;
		#endregion

		#region Private Fields
        private static PulseMonitorInfo pulseMonitorInfo;
        #endregion

        #region Public Properties
		/// <summary>
		/// Callback slot taking an ERROR_STATUS value; it starts null.
		/// </summary>
		public PulseMonitorInfo.EventErrorNotifyMethod eventErrorNotifyMethond;
		/// <summary>
		/// Filled by GetMonitoringData, but only on the object held by Instance.
		/// </summary>
		public List<SamplingData> samplingData = new List<SamplingData>();
		public int plcCommunicationInterval = 45;
		public object lockObject = new object();
		#endregion
		#region Public Nested Types
		/// <summary>
		/// One decoded sample: the elapsed time plus four groups, filled from sets 1 to 4 of the
		/// sample's block in that order.
		/// </summary>
		public class SamplingData {
			#region Public Properties
			public ulong elapsedTime { get; set; }
			public int positionQ0Q1 { get; set; }
			public int positionQ2Q3 { get; set; }
			public int positionQ4Q5 { get; set; }
			public int positionQ6Q7 { get; set; }
			public uint velocityQ0Q1 { get; set; }
			public uint velocityQ2Q3 { get; set; }
			public uint velocityQ4Q5 { get; set; }
			public uint velocityQ6Q7 { get; set; }
			public int pulseOutputQ0Q1 { get; set; }
			public int pulseOutputQ2Q3 { get; set; }
			public int pulseOutputQ4Q5 { get; set; }
			public int pulseOutputQ6Q7 { get; set; }
			public int pulseOutputStatusQ0Q1 { get; set; }
			public int pulseOutputStatusQ2Q3 { get; set; }
			public int pulseOutputStatusQ4Q5 { get; set; }
            public int pulseOutputStatusQ6Q7 { get; set; }
            #endregion
        }
        #endregion
        #region Public Methods
		/// <summary>
		/// Returns null on an empty list, otherwise a field-by-field copy of entry 0, so changes
		/// made by the caller do not reach the stored entry.
		/// </summary>
		public SamplingData CloneFirstData() {
			if(0 == this.samplingData.Count) {
				return null;
			} else {
				return new SamplingData() {
					elapsedTime = this.samplingData[0].elapsedTime,
					positionQ0Q1 = this.samplingData[0].positionQ0Q1,
					positionQ2Q3 = this.samplingData[0].positionQ2Q3,
					positionQ4Q5 = this.samplingData[0].positionQ4Q5,
					positionQ6Q7 = this.samplingData[0].positionQ6Q7,
					velocityQ0Q1 = this.samplingData[0].velocityQ0Q1,
					velocityQ2Q3 = this.samplingData[0].velocityQ2Q3,
					velocityQ4Q5 = this.samplingData[0].velocityQ4Q5,
					velocityQ6Q7 = this.samplingData[0].velocityQ6Q7,
					pulseOutputQ0Q1 = this.samplingData[0].pulseOutputQ0Q1,
					pulseOutputQ2Q3 = this.samplingData[0].pulseOutputQ2Q3,
					pulseOutputQ4Q5 = this.samplingData[0].pulseOutputQ4Q5,
					pulseOutputQ6Q7 = this.samplingData[0].pulseOutputQ6Q7,
					pulseOutputStatusQ0Q1 = this.samplingData[0].pulseOutputStatusQ0Q1,
					pulseOutputStatusQ2Q3 = this.samplingData[0].pulseOutputStatusQ2Q3,
					pulseOutputStatusQ4Q5 = this.samplingData[0].pulseOutputStatusQ4Q5,
					pulseOutputStatusQ6Q7 = this.samplingData[0].pulseOutputStatusQ6Q7,
				};
			}
		}
		#endregion
		#region Enums
		/// <summary>
		/// Values carried by EventErrorNotifyMethod callbacks.
		/// </summary>
		public enum ERROR_STATUS {
			NO_ERROR = 0,
			NG_REPLY = 1,
			BUFFER_FULL = 2,
			/// <summary>The controller has not finished acquiring the pulse samples yet.</summary>
			SAMPLING_WARNING = 3,
		}

		/// <summary>
		/// Status digit (byte 4) of the controller's reply to a sampling read: normal, a warning, or
		/// the warning that the pulse samples are not complete; any other digit is an error.
		/// </summary>
		public enum NORMAL_ERROR_WARNING_STATUS {
			normal = 0,
			warning = 1,
			pulseSamplingWarning = 2,
		}
		#endregion
		#region Delegates
		public delegate void EventErrorNotifyMethod(ERROR_STATUS status);
		#endregion
		#region Constructors
		public PulseMonitorInfo() {
		}
        #endregion
        #region Public Properties
        /// <summary>
        /// Creates the shared object on first read and returns that same object afterwards;
        /// GetMonitoringData appends through the backing field, so this must have been read before
        /// that method decodes any sample.
        /// </summary>
        public static PulseMonitorInfo Instance {
			get {
				if(null == pulseMonitorInfo) {
					pulseMonitorInfo = new PulseMonitorInfo();
				}
				return pulseMonitorInfo;
			}
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Returns true when the whole reply was decoded, including one reporting zero samples;
        /// returns false when an index falls outside the array, a character is not valid for its
        /// field, or the shared object was never created. Samples appended before a failure stay in
        /// the list.
        /// </summary>
        public bool GetMonitoringData(byte[] data) {
			try {
				// One scratch object is reused for every sample in the reply, so fields that a
				// sample's sets don't reach keep the previous sample's values, e.g. a two-set
				// sample after a four-set one keeps the earlier Q4Q5 and Q6Q7 values.
				PulseMonitorInfo.SamplingData newSampleData = new PulseMonitorInfo.SamplingData();
				// Bytes 10 and 11 hold the sample count as two hex characters, e.g. '0','A' gives
				// 10, so at most 255 samples.
				int numOfSample = System.Convert.ToUInt16(System.Text.Encoding.ASCII.GetString(new byte[] { data[10], data[11] }), 16);
				if(0 != numOfSample) {
					for(int i = 0; i < numOfSample; i++) {
						// Get elapsed time
						ushort numOfSets = System.Convert.ToUInt16(System.Text.Encoding.ASCII.GetString(new byte[] { data[12 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[13 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
						// Bytes 14 to 21 are eight hex characters read as an unsigned 64-bit
						// value; bytes 22 and 23 are not read.
						newSampleData.elapsedTime = System.Convert.ToUInt64(System.Text.Encoding.ASCII.GetString(new byte[] { data[14 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[15 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[16 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[17 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[18 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[19 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[20 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[21 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);

						// Set j starts at 24 + 26*(j-1) within the sample, i.e. at 24, 50, 76 and
						// 102; each set holds 8 hex characters of position, 8 of velocity, three
						// unread bytes, then one decimal digit each for pulse output and status.
						for(int j = 1; j <= numOfSets; j++) {
							switch(j) {
								// Q0, Q1
								case 1:
									// Convert.ToInt32 with base 16 reads eight hex digits as two's
									// complement, so FFFFFFFF gives -1, while the velocity uses
									// ToUInt32 and stays non-negative.
									newSampleData.positionQ0Q1 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[24 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[25 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[26 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[27 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[28 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[29 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[30 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[31 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.velocityQ0Q1 = System.Convert.ToUInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[32 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[33 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[34 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[35 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[36 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[37 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[38 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[39 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									// Without a base this is a decimal parse of one character, so
									// only '0' to '9' succeed; anything else throws and the method
									// returns false.
									newSampleData.pulseOutputQ0Q1 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[43 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									newSampleData.pulseOutputStatusQ0Q1 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[44 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									break;
								// Q2, Q3
								case 2:
									newSampleData.positionQ2Q3 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[50 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[51 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[52 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[53 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[54 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[55 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[56 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[57 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.velocityQ2Q3 = System.Convert.ToUInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[58 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[59 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[60 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[61 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[62 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[63 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[64 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[65 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.pulseOutputQ2Q3 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[69 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									newSampleData.pulseOutputStatusQ2Q3 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[70 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									break;
								// Q4, Q5
								case 3:
									newSampleData.positionQ4Q5 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[76 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[77 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[78 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[79 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[80 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[81 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[82 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[83 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.velocityQ4Q5 = System.Convert.ToUInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[84 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[85 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[86 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[87 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[88 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[89 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[90 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[91 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.pulseOutputQ4Q5 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[95 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									newSampleData.pulseOutputStatusQ4Q5 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[96 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									break;
								// Q6, Q7
								case 4:
									newSampleData.positionQ6Q7 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[102 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[103 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[104 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[105 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[106 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[107 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[108 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[109 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.velocityQ6Q7 = System.Convert.ToUInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[110 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[111 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[112 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[113 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[114 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[115 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[116 + PulseMonitorInfo.OffsetOfSetSamplingData * i], data[117 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }), 16);
									newSampleData.pulseOutputQ6Q7 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[121 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									newSampleData.pulseOutputStatusQ6Q7 = System.Convert.ToInt32(System.Text.Encoding.ASCII.GetString(new byte[] { data[122 + PulseMonitorInfo.OffsetOfSetSamplingData * i] }));
									break;

								// A fifth or later set clears every group field, including those
								// just read from sets 1 to 4, so a sample with five or more sets
								// ends with all groups at zero and only its elapsed time kept.
								default:
									newSampleData.positionQ0Q1 = 0;
									newSampleData.positionQ2Q3 = 0;
									newSampleData.positionQ4Q5 = 0;
									newSampleData.positionQ6Q7 = 0;
									newSampleData.velocityQ0Q1 = 0;
									newSampleData.velocityQ2Q3 = 0;
									newSampleData.velocityQ4Q5 = 0;
									newSampleData.velocityQ6Q7 = 0;
									newSampleData.pulseOutputQ0Q1 = 0;
									newSampleData.pulseOutputQ2Q3 = 0;
									newSampleData.pulseOutputQ4Q5 = 0;
									newSampleData.pulseOutputQ6Q7 = 0;
									newSampleData.pulseOutputStatusQ0Q1 = 0;
									newSampleData.pulseOutputStatusQ2Q3 = 0;
									newSampleData.pulseOutputStatusQ4Q5 = 0;
									newSampleData.pulseOutputStatusQ6Q7 = 0;
									break;
							}
						}
						
						// Appends a copy rather than newSampleData itself, because that object is
						// overwritten by the next sample; the list belongs to the shared object,
						// so calling this on another instance still fills the Instance list.
						pulseMonitorInfo.samplingData.Add(new SamplingData() {
							elapsedTime = newSampleData.elapsedTime,
							positionQ0Q1 = newSampleData.positionQ0Q1,	positionQ2Q3 = newSampleData.positionQ2Q3,
							positionQ4Q5 = newSampleData.positionQ4Q5,	positionQ6Q7 = newSampleData.positionQ6Q7,
							velocityQ0Q1 = newSampleData.velocityQ0Q1,	velocityQ2Q3 = newSampleData.velocityQ2Q3,
							velocityQ4Q5 = newSampleData.velocityQ4Q5,	velocityQ6Q7 = newSampleData.velocityQ6Q7,
							pulseOutputQ0Q1 = newSampleData.pulseOutputQ0Q1,	pulseOutputQ2Q3 = newSampleData.pulseOutputQ2Q3,
							pulseOutputQ4Q5 = newSampleData.pulseOutputQ4Q5,	pulseOutputQ6Q7 = newSampleData.pulseOutputQ6Q7,
							pulseOutputStatusQ0Q1 = newSampleData.pulseOutputStatusQ0Q1,	pulseOutputStatusQ2Q3 = newSampleData.pulseOutputStatusQ2Q3,
							pulseOutputStatusQ4Q5 = newSampleData.pulseOutputStatusQ4Q5,	pulseOutputStatusQ6Q7 = newSampleData.pulseOutputStatusQ6Q7
						});
					}
				}
				return true;
			} catch(System.Exception) {
				return false;
			}
		}
    } 
        #endregion
}
