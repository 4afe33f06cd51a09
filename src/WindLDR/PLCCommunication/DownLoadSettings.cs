/*
 * Holds the options for one download to the PLC behind the IDownLoadSettings interface. Every
 * property reads or writes its field directly, with no range checks. Defaults come from two
 * places. Field initializers make DownloadUserProgram true and TargetToDownload the CPU code. The
 * constructor sets the type and transfer mode to 1, turns on auto stop and auto start, and names
 * the file "Download.cod". The remaining fields keep their language defaults: false, null or the
 * enum's zero value.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.PLCCommunication
{
	/// <summary>
	/// A new instance is ready to use as is; callers override only the options they need.
	/// </summary>
	public class DownLoadSettings : IDownLoadSettings
	{
		private int downLoadType;
		private int transferMode;
		private bool autoStopBeforeDownload, autoStartAfterDownload;
		private bool keepOutputDuringStop;
		private string downloadFileName;
		private bool isAutoDownload;
		/// <summary>
		/// The constructor doesn't set this, so it holds the DownloadDialogType member whose value
		/// is zero until assigned.
		/// </summary>
		private DownloadDialogType downloadScenario;
		private bool downloadUserWebPages;
		private bool isCommentDownloadFile;
		private bool isDownloadedWebPageEditorFiles;
		/// <summary>
		/// Set here rather than in the constructor; these two are the only defaults made by field
		/// initializers.
		/// </summary>
		private bool downloadUserProgram = true;
		private int targetToDownload = TARGET_TO_DOWNLOAD_CPU;
		/// <summary>
		/// Both stay null until a caller assigns them.
		/// </summary>
		private byte[] downloadObfuscatedCODData;
		private byte[] downloadObfuscatedCMTData;

		public DownLoadSettings()
		{
			downLoadType = 1;
			transferMode = 1;
			autoStopBeforeDownload = true;
			autoStartAfterDownload = true;
			keepOutputDuringStop = false;
			downloadFileName = "Download.cod";
			isAutoDownload = false;
			downloadUserWebPages = false;
		}

		/// <summary>
		/// Accepts any int; starts at 1.
		/// </summary>
		public int DownLoadType
		{
			get { return downLoadType; }
			set { downLoadType = value; }
		}

		public int TransferMode
		{
			get { return transferMode; }
			set { transferMode = value; }
		}

		public bool AutoStopBeforeDownload
		{
			get { return autoStopBeforeDownload; }
			set { autoStopBeforeDownload = value; }
		}

		public bool AutoStartAfterDownload
		{
			get { return autoStartAfterDownload; }
			set { autoStartAfterDownload = value; }
		}

		public bool KeepOutputDuringStop
		{
			get { return keepOutputDuringStop; }
			set { keepOutputDuringStop = value; }
		}

		public string DownloadFileName
		{
			get { return downloadFileName; }
			set { downloadFileName = value; }
		}

		public bool AutoDownload
		{
			get { return isAutoDownload; }
			set { isAutoDownload = value; }
		}

		public bool IsCommentDownloadFile
		{
			get { return isCommentDownloadFile; }
			set { isCommentDownloadFile = value; }
		}

		public DownloadDialogType DownloadScenario
		{
			get { return downloadScenario; }
			set { downloadScenario = value; }
		}

		public bool DownloadUserWebPages
		{
			get { return downloadUserWebPages; }
			set { downloadUserWebPages = value; }
		}

		public bool DownloadUserProgram
		{
			get { return downloadUserProgram; }
			set { downloadUserProgram = value; }
		}

		// Target To Download
		public const int TARGET_TO_DOWNLOAD_CPU = 48;
		/// <summary>
		/// The four target codes are consecutive, from 48 to 51.
		/// </summary>
		public const int TARGET_TO_DOWNLOAD_HMI = 49;
		public const int TARGET_TO_DOWNLOAD_CPU_RAM = 50;
		public const int TARGET_TO_DOWNLOAD_CPU_SD = 51;

		/// <summary>
		/// The setter takes any int, not only the four TARGET_TO_DOWNLOAD codes.
		/// </summary>
		public int TargetToDownload
		{
			get { return targetToDownload; }
			set { targetToDownload = value; }
		}

		public bool IsDownloadedWebPageEditorFiles
		{
			get { return isDownloadedWebPageEditorFiles; }
			set { isDownloadedWebPageEditorFiles = value; }
		}

		/// <summary>
		/// The getter hands back the stored array itself, so a caller that changes its elements
		/// changes what this object holds.
		/// </summary>
		public byte[] DownloadObfuscatedCODData
		{
			get { return downloadObfuscatedCODData; }
			set { downloadObfuscatedCODData = value; }
		}
		public byte[] DownloadObfuscatedCMTData
		{
			get { return downloadObfuscatedCMTData; }
			set { downloadObfuscatedCMTData = value; }
		}

	}

}
