/*
 * Holds one script's name, source text, tag-name form, usage count, used-device lists and byte
 * code, and can build a separate copy of itself. DeepClone creates an empty Script through the
 * parameterless constructor and then fills it field by field. It copies the nested lists item by
 * item and clones ScriptCode through a binary serialization round trip. The NoOfTimesUsed setter
 * keeps the IsUsed display text in step with the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptCompiler;


using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;

namespace WindLDR.ScriptManager.ScriptClass
{
	/// <summary>
	/// Serializable so a script can be saved or copied together with its used devices and byte
	/// code.
	/// </summary>
	[Serializable]
	public class Script : IScript
	{
		int scriptId = 1;
		string scriptName = string.Empty;
		string scriptData = string.Empty;
		string scriptDataInTagNameFormat = string.Empty;
		string error = "OK";
		/// <summary>
		/// Starts as the localized not-used label, which is the same text the NoOfTimesUsed setter
		/// writes for a count of zero.
		/// </summary>
		string isUsed = XMLResourceManager.Default.GetMLString("IDS_SCRIPT_NOT_USED", "Not Used");
		bool isModified = false;
		string scriptDataType = string.Empty;
		IScriptCode sciptCode = new ScriptCode();
		int noOfTimesUsed = 0;
		Dictionary<int, List<UsedDeviceInfo>> arrUsedDevicesInfo = new Dictionary<int, List<UsedDeviceInfo>>();
		List<byte> m_ArrByteCode = new List<byte>();

		/// <summary>
		/// Sets noOfTimesUsed on the field rather than through the property, so IsUsed keeps its
		/// initial not-used label.
		/// </summary>
		public Script(int scriptID, string scriptName, string scriptData, string scriptDataType , string scriptDataInTagNameFormat)
        {
            this.scriptId = scriptID;
            this.scriptName = scriptName;
            this.scriptData = scriptData;
            this.scriptDataType = scriptDataType;
            this.ScriptDataInTagNameFormat = scriptDataInTagNameFormat;
            sciptCode = new ScriptCode();
            arrUsedDevicesInfo = new Dictionary<int, List<UsedDeviceInfo>>();
            m_ArrByteCode = new List<byte>();
            this.IsModified = false;
            noOfTimesUsed = 0;
        }

        /// <summary>
        /// Relies on the field initializers alone; DeepClone uses this and then assigns every value
        /// itself.
        /// </summary>
        public Script()
        {
        }

        /// <summary>
        /// Copies the used-device lists entry by entry, the byte code byte by byte and
        /// ScriptCode through serialization.
        /// </summary>
        public IScript DeepClone()
		{
			IScript objScript = new Script();
			objScript.ScriptId = scriptId;
			objScript.ScriptName = scriptName;
			objScript.ScriptDataType = this.scriptDataType;
			// Serialization gives the copy its own ScriptCode object, so this requires the runtime
			// type of ScriptCode to be serializable, or BinaryFormatter throws.
			objScript.ScriptCode = CloneScriptCode(this.sciptCode);
			// This value is overwritten below when NoOfTimesUsed is assigned, so the clone's
			// IsUsed is always derived from the count rather than copied.
			objScript.IsUsed = this.isUsed;
			objScript.IsModified = this.isModified;
			objScript.Error = this.error;
			objScript.ScriptData = this.scriptData;
			// The tag-name form is rebuilt from scriptData rather than copied from the stored
			// value.
			objScript.ScriptDataInTagNameFormat = ScriptHandler.Instance.GetConvertedScript(scriptData, true);
			objScript.NoOfTimesUsed = this.noOfTimesUsed;


			// Builds a new list for each key and fills it through CopyFrom on a fresh
			// UsedDeviceInfo, adding whatever CopyFrom returns.
			foreach (KeyValuePair<int, List<UsedDeviceInfo>> entry in arrUsedDevicesInfo)
			{
				List<UsedDeviceInfo> arrUDInfo = new List<UsedDeviceInfo>();

				foreach (UsedDeviceInfo dInfo in entry.Value)
				{
					UsedDeviceInfo objUDInfo = new UsedDeviceInfo();

					arrUDInfo.Add(objUDInfo.CopyFrom(dInfo));
				}
				// Adds to the dictionary the clone received from its field initializer, so each
				// key is added once and no duplicate can occur.
				objScript.ArrUsedDevicesInfo.Add(entry.Key, arrUDInfo);
			}
			foreach (byte instrByte in m_ArrByteCode)
			{
				objScript.ArrByteCode.Add(instrByte);
			}
			return objScript;
		}

		private static IScriptCode CloneScriptCode(IScriptCode source)
		{
			// A null ScriptCode stays null in the clone instead of failing in Serialize.
			if (source == null)
			{
				return null;
			}
			using (MemoryStream stream = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, source);
				// The stream is rewound after writing; otherwise Deserialize would start reading
				// at the end and find no data.
				stream.Position = 0;
				return (IScriptCode)formatter.Deserialize(stream);
			}
		}

		#region Getters/Setters

		public int ScriptId
		{
			get
			{
				return scriptId;
			}
			set
			{
				scriptId = value;
			}
		}
		public string ScriptName
		{
			get
			{
				return scriptName;
			}
			set
			{
				scriptName = value;
			}
		}
		public string ScriptData
		{
			get
			{
				return scriptData;
			}
			set
			{
				scriptData = value;
			}
		}
		public string ScriptDataInTagNameFormat
		{
			get
			{
				return scriptDataInTagNameFormat;
			}
			set
			{
				scriptDataInTagNameFormat = value;
			}
		}
		public string ScriptDataType
		{
			get
			{
				return scriptDataType;
			}
			set
			{
				scriptDataType = value;
			}
		}
		public string Error
		{
			get
			{
				return error;
			}
			set
			{
				error = value;
			}
		}
		public string IsUsed
		{
			get
			{
				return isUsed;
			}
			set
			{
				isUsed = value;
			}
		}
		public int NoOfTimesUsed
		{
			get
			{
				return noOfTimesUsed;
			}
			// Negative values are not stored, but they still reset IsUsed to the not-used label;
			// positive values show the count as text.
			set
			{
				// For example, 3 stores 3 and sets IsUsed to "3"; 0 stores 0 and sets the label;
				// -2 keeps the old count but still sets the label.
				if (value >= 0)
				{
					noOfTimesUsed = value;
				}
				if (value <= 0)
				{
					IsUsed = XMLResourceManager.Default.GetMLString("IDS_SCRIPT_NOT_USED", "Not Used");
				}
				else
				{
					IsUsed = value.ToString();
				}
			}
		}
		public IScriptCode ScriptCode
		{
			get
			{
				return sciptCode;
			}
			set
			{
				this.sciptCode = value;
			}
		}
		public List<byte> ArrByteCode
		{
			get
			{
				return m_ArrByteCode;
			}
			set
			{
				this.m_ArrByteCode = value;
			}
		}
		public bool IsModified
		{
			get
			{
				return this.isModified;
			}
			set
			{
				this.isModified = value;
			}
		}
		public Dictionary<int, List<UsedDeviceInfo>> ArrUsedDevicesInfo
		{
			get
			{
				return this.arrUsedDevicesInfo;
			}
			set
			{
				arrUsedDevicesInfo = value;
			}
		}
		#endregion
	}
}
