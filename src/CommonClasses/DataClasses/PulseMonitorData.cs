using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CommonClasses.DataClasses
{
	/// <summary>
	/// Holds the resource keys and English default texts, chart element names, input limits and
	/// protocol control bytes for the pulse monitor screen. Each XmlKey_ constant pairs with the
	/// XmlValue_ constant of the same suffix. The nested InifileData holds the settings saved
	/// between sessions.
	/// </summary>
	public class PulseMonitorData
	{
		public PulseMonitorData()
		{
		}

		/// <summary>
		/// Xml key of port name "OUTPUT_PORT_Q0_Q1" of the Pulse Monitor
		/// </summary>
		public const string XmlKey_Q0_Q1 = "OUTPUT_PORT_Q0_Q1";
		
		/// <summary>
		/// Xml key of port name "OUTPUT_PORT_Q2_Q3" of the Pulse Monitor
		/// </summary>
		public const string XmlKey_Q2_Q3 = "OUTPUT_PORT_Q2_Q3";
		
		/// <summary>
		/// Xml key of port name "OUTPUT_PORT_Q4_Q5" of the Pulse Monitor
		/// </summary>
		public const string XmlKey_Q4_Q5 = "OUTPUT_PORT_Q4_Q5";
		
		/// <summary>
		/// Xml key of port name "OUTPUT_PORT_Q6_Q7" of the Pulse Monitor
		/// </summary>
		public const string XmlKey_Q6_Q7 = "OUTPUT_PORT_Q6_Q7";
		
		/// <summary>
		/// Xml key of GUI "MONITORING_PROGRESS_0" of the Pulse Monitor
		/// </summary>
		public const string XmlKey_MONITORING_PROGRESS = "MONITORING_PROGRESS_0";
		
		/// <summary>
		/// Xml key of GUI "MONITORING_SUSPENDED_0" of the Pulse Monitor
		/// </summary>
		public const string XmlKey_MONITORING_SUSPENDED = "MONITORING_SUSPENDED_0";
		
		/// <summary>
		/// Xml key of graph "XAXIS_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_XAXIS0 = "XAXIS_0";
		
		/// <summary>
		/// Xml key of graph "YAXIS_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_YAXIS0 = "YAXIS_0";
		
		/// <summary>
		/// Xml key of graph "XAXIS_1" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_XAXIS1 = "XAXIS_1";
		
		/// <summary>
		/// Xml key of graph "YAXIS_1" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_YAXIS1 = "YAXIS_1";
		
		/// <summary>
		/// Xml key of graph "TIME_1" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_TIME = "TIME_1";
		
		/// <summary>
		/// Xml key of graph "VELOCITY_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_VELOCITY = "VELOCITY_0";
		
		/// <summary>
		/// Xml key of error message "SAMPLING_ERROR_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_SAMPLING_ERROR = "SAMPLING_ERROR_0";

        /// <summary>
        /// Xml key of error message "SAMPLING_ERROR_1" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_SAMPLING_ERROR_01 = "SAMPLING_ERROR_1";

        /// <summary>
        /// Xml key of error message "SAMPLING_ERROR_2" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_SAMPLING_ERROR_02 = "SAMPLING_ERROR_2";

        /// <summary>
        /// Xml key of error message "WAVEFORM_SPECIFY_TIME_SCALING_ERROR_0" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_WAVEFORM_SPECIFY_TIME_SCALING_ERROR_0 = "WAVEFORM_SPECIFY_TIME_SCALING_ERROR_0";

        /// <summary>
        /// Xml key of error message "WAVEFORM_SPECIFY_TIME_SCALING_ERROR_1" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_WAVEFORM_SPECIFY_TIME_SCALING_ERROR_1 = "WAVEFORM_SPECIFY_TIME_SCALING_ERROR_1";

        /// <summary>
        /// Xml key of error message "WAVEFORM_SPECIFY_TIME_SCALING_ERROR_2" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_WAVEFORM_SPECIFY_TIME_SCALING_ERROR_2 = "WAVEFORM_SPECIFY_TIME_SCALING_ERROR_2";

        /// <summary>
		/// Xml key of caption "IDS_WINDLDR_TITLE" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_IDS_WINDLDR_TITLE = "IDS_WINDLDR_TITLE";
		
		/// <summary>
		/// Xml key of caption "PORT_SETTING_ERROR_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PORT_SETTING_ERROR = "PORT_SETTING_ERROR_0";
		
		/// <summary>
		/// Xml key of caption "IDS_CONSTANT_MINMAX_INVALID" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_IDS_CONSTANT_MINMAX_INVALID = "IDS_CONSTANT_MINMAX_INVALID";
		
		/// <summary>
		/// Xml key of caption "PULSE_OUTPUT_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PULSE_OUTPUT = "PULSE_OUTPUT_0";

		/// <summary>
		/// Xml key of caption "PULSE_OUTPUT_ON_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PULSE_OUTPUT_ON = "PULSE_OUTPUT_ON_0";

		/// <summary>
		/// Xml key of caption "PULSE_OUTPUT_OFF_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PULSE_OUTPUT_OFF = "PULSE_OUTPUT_OFF_0";
		
		/// <summary>
		/// Xml key of caption "PULSE_OUTPUT_STATE_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PULSE_OUTPUT_STATE = "PULSE_OUTPUT_STATE_0";
		
		/// <summary>
		/// Xml key of caption "STEADY_PULSE_OUTPUT_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PULSE_OUTPUT_STATE_STEADY = "STEADY_PULSE_OUTPUT_0";
		
		/// <summary>
		/// Xml key of caption "CHANGING_OUTPUT_PULSE_FREQUENCY_0" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlKey_PULSE_OUTPUT_STATE_CHANGING = "CHANGING_OUTPUT_PULSE_FREQUENCY_0";

        /// <summary>
        /// Xml key of caption "GRAPH_01" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_LOCUS_GRAPH1 = "GRAPH_01";

        /// <summary>
        /// Xml key of caption "GRAPH_02" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlKey_LOCUS_GRAPH2 = "GRAPH_02";

        /// <summary>
		/// Xml value of port name "Q0/Q1" of the Pulse Monitor
		/// </summary>
		public const string XmlValue_Q0_Q1 = "Q0/Q1";
		
		/// <summary>
		/// Xml value of port name "Q2/Q3" of the Pulse Monitor
		/// </summary>
		public const string XmlValue_Q2_Q3 = "Q2/Q3";
		
		/// <summary>
		/// Xml value of port name "Q4/Q5" of the Pulse Monitor
		/// </summary>
		public const string XmlValue_Q4_Q5 = "Q4/Q5";
		
		/// <summary>
		/// Xml value of port name "Q6/Q7" of the Pulse Monitor
		/// </summary>
		public const string XmlValue_Q6_Q7 = "Q6/Q7";
		
		/// <summary>
		/// Xml value of GUI "Monitoring is in progress" of the Pulse Monitor
		/// </summary>
		public const string XmlValue_MONITORING_PROGRESS = "Monitoring is in progress";
		
		/// <summary>
		/// Xml value of GUI "Monitoring is suspended" of the Pulse Monitor
		/// </summary>
		public const string XmlValue_MONITORING_SUSPENDED = "Monitoring is suspended";
		
		/// <summary>
		/// Xml value of graph "X-axix" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_XAXIS0 = "X-axix";
		
		/// <summary>
		/// Xml value of graph "Y-axix" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_YAXIS0 = "Y-axix";
		
		/// <summary>
		/// Xml value of graph "X-axix [pulse]" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_XAXIS1 = "X-axix [pulse]";
		
		/// <summary>
		/// Xml value of graph "Y-axix [pulse]" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_YAXIS1 = "Y-axix [pulse]";
		
		/// <summary>
		/// Xml value of graph "Time [ms]" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_TIME = "Time [ms]";

		/// <summary>
		/// Xml value of graph "Velocity [pulse/s]" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_VELOCITY = "Velocity [pulse/s]";
		
		/// <summary>
		/// Xml value of error message "An error occurred when sending sampling command request." of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_SAMPLING_ERROR = "An error occurred when sending sampling command request.";

        /// <summary>
        /// Xml value of error message "Pulse monitor stops because the logged data is full." of the Pulse Monitor GUI
        /// </summary>
        public const string XmlValue_SAMPLING_ERROR_01 = "Pulse monitor stops because the logged data is full.";

        /// <summary>
        /// Xml value of error message "The pulse monitor is terminated due to insufficient memory. To monitor again, please push the start button." of the Pulse Monitor GUI
        /// </summary>
        public const string XmlValue_SAMPLING_ERROR_02 = "The pulse monitor is terminated due to insufficient memory. To monitor again, please push the start button.";

        /// <summary>
        /// Xml value of error message "Please specify the time range." of the Pulse Monitor GUI
        /// </summary>
        public const string XmlValue_WAVEFORM_SPECIFY_TIME_SCALING_ERROR_0 = "Please specify the time range.";

        /// <summary>
        /// Xml value of error message "Please specify the time range for not more than the max value of x-axis." of the Pulse Monitor GUI
        /// </summary>
        public const string XmlValue_WAVEFORM_SPECIFY_TIME_SCALING_ERROR_1 = "Please specify the time range for not more than the max value of x-axis.";

        /// <summary>
        /// Xml value of error message "Please specify the time range that start position is less than end position." of the Pulse Monitor GUI
        /// </summary>
        public const string XmlValue_WAVEFORM_SPECIFY_TIME_SCALING_ERROR_2 = "Please specify the time range that start position is less than end position.";

        /// <summary>
        /// Xml value of caption "WindLDR" of the Pulse Monitor GUI
        /// </summary>
        public const string XmlValue_IDS_WINDLDR_TITLE = "WindLDR";
		
		/// <summary>
		/// Xml value of caption "The same output port can not be set for X and Y axes." of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PORT_SETTING_ERROR = "The same output port can not be set for X and Y axes.";
		
		/// <summary>
		/// Xml value of caption "Maximum value must be larger than minimum value." of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_IDS_CONSTANT_MINMAX_INVALID = "Maximum value must be larger than minimum value.";
		
		/// <summary>
		/// Xml value of caption "Pulse Output" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PULSE_OUTPUT = "Pulse Output";

		/// <summary>
		/// Xml value of caption "Pulse output ON" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PULSE_OUTPUT_ON = "Pulse output ON";

		/// <summary>
		/// Xml value of caption "Pulse output OFF" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PULSE_OUTPUT_OFF = "Pulse output OFF";
		
		/// <summary>
		/// Xml value of caption "Pulse Output State" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PULSE_OUTPUT_STATE = "Pulse Output State";
		
		/// <summary>
		/// Xml value of caption "Steady pulse output" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PULSE_OUTPUT_STATE_STEADY = "Steady pulse output";
		
		/// <summary>
		/// Xml value of caption "Changing output pulse frequency" of the Pulse Monitor GUI
		/// </summary>
		public const string XmlValue_PULSE_OUTPUT_STATE_CHANGING = "Changing output pulse frequency";

        /// <summary>
        /// Xml value of caption "Graph1" of the Pulse Monitor GUI
        /// </summary>
        public const string Xmlvalue_LOCUS_GRAPH1 = "Graph1";

        /// <summary>
        /// Xml value of caption "Graph2" of the Pulse Monitor GUI
        /// </summary>
        public const string Xmlvalue_LOCUS_GRAPH2 = "Graph2";

        /// <summary>
        /// A constant that represent locus graph component's chart area name
        /// </summary>
        public const string LocusChartArea = "LocusChartArea";

        /// <summary>
        /// A constant that represent locus graph component's series 1 name
        /// </summary>
        public const string LocusSeries1 = "LocusSeries1";

        /// <summary>
        /// A constant that represent locus graph component's series 2 name
        /// </summary>
        public const string LocusSeries2 = "LocusSeries2";

        /// <summary>
        /// A constant that represent waveform graph component's chart area name
        /// </summary>
        public const string WaveformChartArea = "WaveformChartArea";

        /// <summary>
        /// A constant that represent waveform graph component's series 1 name
        /// </summary>
        public const string WaveformSeries1 = "WaveformSeries1";

        /// <summary>
        /// A constant that represent waveform graph component's series 2 name
        /// </summary>
        public const string WaveformSeries2 = "WaveformSeries2";

        /// <summary>
        /// A constant that represent waveform graph component's series 3 name
        /// </summary>
        public const string WaveformSeries3 = "WaveformSeries3";

        /// <summary>
        /// A constant that represent waveform graph component's series 4 name
        /// </summary>
        public const string WaveformSeries4 = "WaveformSeries4";

        /// <summary>
        /// Plain texts with no XmlKey_ counterpart, so they are never looked up through the
        /// key/value pairs above. The filter string follows the Windows Forms file dialog
        /// "description|pattern" format, which limits saved graphs to BMP files.
        /// </summary>
        public const string PulseMonitoring = "Pulse Monitoring";
        public const string SaveFileDialogFilter = "BMP Format (*.bmp)|*.bmp";

        /// <summary>
        /// Maximum value of calculation interval
        /// </summary>
        public const ushort GraphRefreshPeriodMaxValue = 10000;
        /// <summary>
        /// The lower bound paired with GraphRefreshPeriodMaxValue, so a valid refresh period lies
        /// between 1000 and 10000 inclusive. The retry count lies between 1 and 100, so zero
        /// retries is outside the range.
        /// </summary>
        public const ushort GraphRefreshPeriodMinValue = 1000;
        public const ushort RetryNumberMaxValue = 100;
        public const ushort RetryNumberMinValue = 1;

        /// <summary>
        /// Maximum value of maximul plot number the waveform can have
        /// </summary>
        public const int WaveformMaxPlotDataNumberMaxValue = 2147483647;
        /// <summary>
        /// The plot count may range up to int.MaxValue, while the per-second rate is kept between 1
        /// and 50. Both lower bounds are 1, so a zero or negative value is out of range.
        /// </summary>
        public const int WaveformMaxPlotDataNumberMinValue = 1;
        public const int WaveformMaxPlotDataNumberPerSecMaxValue = 50;
        public const int WaveformMaxPlotDataNumberPerSecMinValue = 1;
        /// <summary>
        /// These bounds are ARGB integers as returned by Color.ToArgb with the alpha byte at 0xFF.
        /// -16777216 is 0xFF000000, opaque black, and -1 is 0xFFFFFFFF, opaque white. Any fully
        /// opaque colour falls in this range, and any colour with transparency falls below it.
        /// </summary>
        public const int ColorPickerMaxValue = -1;
        public const int ColorPickerMinValue = -16777216;
        /// <summary>
        /// An unsigned offset of 10 applied to sampling values. Because the type is uint,
        /// arithmetic with signed operands is promoted to a wider type rather than kept as int.
        /// </summary>
        public const uint OffsetOfSamplingValue = 10;

        /// <summary>
        /// These are single-byte control characters of the serial handshake: ACK 0x06, NAK 0x15 and
        /// ENQ 0x05.
        /// </summary>
        public const Byte CTRLCHAR_ACK = 0x06;		//data is correct
        public const Byte CTRLCHAR_NAK = 0x15;		//data error. Sends it again
        public const Byte CTRLCHAR_ENQ = 0x05;		//inquiry
        
        /// <summary>
		/// Pulse Monitor inifile data
		/// </summary>
		public class InifileData
		{
			/// <summary>
			/// Calculation interval
			/// </summary>
			public ushort GraphRefreshPeriod { get; set; }

            /// <summary>
            /// This has no declared range, unlike GraphRefreshPeriod, which has limits above.
            /// </summary>
            public ushort SamplingPeriod { get; set; }

			/// <summary>
			/// Auto scaling checked value of locus graph
			/// </summary>
			public Boolean LocusAutoScaling { get; set; }
			
			/// <summary>
			/// Locus graph's X-axis maximum if auto scaling is not checked
			/// </summary>
			public Int64 LocusMaximumValueX { get; set; }
			
			/// <summary>
			/// Locus graph's X-axis minimum if auto scaling is not checked
			/// </summary>
			public Int64 LocusMinimumValueX { get; set; }
			
			/// <summary>
			/// Locus graph's Y-axis maximum if auto scaling is not checked
			/// </summary>
			public Int64 LocusMaximumValueY { get; set; }
			
			/// <summary>
			/// Locus graph's Y-axis minimum if auto scaling is not checked
			/// </summary>
			public Int64 LocusMinimumValueY { get; set; }
			
			/// <summary>
			/// Auto scaling checked value of waveform graph
			/// </summary>
			public Boolean WaveformAutoScaling { get; set; }
			
			/// <summary>
			/// Waveform graph's velocity scaling maximum if auto scaling is not checked
			/// </summary>
			public Int64 WaveformVelocityScalingMaxValue { get; set; }

            /// <summary>
            /// The maximum number the wareform can plot
            /// </summary>
            public int WaveformMaxPlotDataNumber { get; set; }

            /// <summary>
            /// The maximum number the waveform can plot per second
            /// </summary>
            public int WaveformMaxPlotDataNumberPerSec { get; set; }

			/// <summary>
			/// Display locus graph's data 0 series or not
			/// </summary>
			public Boolean LocusGraph1Visible { get; set; }
			
			/// <summary>
			/// Display locus graph's data 1 series or not
			/// </summary>
			public Boolean LocusGraph2Visible { get; set; }
			
			/// <summary>
			/// Display waveform graph's data 0 series or not
			/// </summary>
			public Boolean WaveformQ0Q1Visible { get; set; }
			
			/// <summary>
			/// Display waveform graph's data 1 series or not
			/// </summary>
			public Boolean WaveformQ2Q3Visible { get; set; }
			
			/// <summary>
			/// Display waveform graph's data 2 series or not
			/// </summary>
			public Boolean WaveformQ4Q5Visible { get; set; }
			
			/// <summary>
			/// Display waveform graph's data 3 series or not
			/// </summary>
			public Boolean WaveformQ6Q7Visible { get; set; }
			
			/// <summary>
			/// Locus graph's data 0 series color
			/// </summary>
			public Color LocusGraph1Color { get; set; }
			
			/// <summary>
			/// Locus graph's data 1 series color
			/// </summary>
			public Color LocusGraph2Color { get; set; }
			
			/// <summary>
			/// Waveform graph's data 0 series color
			/// </summary>
			public Color WaveformQ0Q1Color { get; set; }
			
			/// <summary>
			/// Waveform graph's data 1 series color
			/// </summary>
			public Color WaveformQ2Q3Color { get; set; }
			
			/// <summary>
			/// Waveform graph's data 2 series color
			/// </summary>
			public Color WaveformQ4Q5Color { get; set; }
			
			/// <summary>
			/// Waveform graph's data 3 series color
			/// </summary>
			public Color WaveformQ6Q7Color { get; set; }

			/// <summary>
			/// These three settings have no limits among the constants above.
			/// </summary>
			public int CommunicationInterval { get; set; }

			public int MinutesToHoldGraphData { get; set; }

			public int LocusGraphPlotInterval { get; set; }
		}
	}
}
