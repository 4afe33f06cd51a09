using System.IO;
using System.Text;
using WindLDR.ScriptManager.Interfaces;

namespace FBDSerialization
{
    /// <summary>
    /// Writes one script of an FBD project as a script file: the header lines "ScriptID:",
    /// "ScriptName:" and "DataType:", a blank line, then the script text, the layout
    /// ScriptHandler.ReadScriptTxt reads back (lines end with "\r\n").
    /// </summary>
    public class ScriptSerialzer
    {
        /// <summary>
        /// Writes the script to the stream, which stays open.
        /// </summary>
        public void WriteScript(Stream stream, IScript script)
        {
            StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
            writer.NewLine = "\r\n";
            writer.WriteLine("ScriptID:" + script.ScriptId);
            writer.WriteLine("ScriptName:" + script.ScriptName);
            writer.WriteLine("DataType:" + script.ScriptDataType);
            writer.WriteLine();
            writer.WriteLine(script.ScriptData);
            writer.Flush();
        }
    }
}
