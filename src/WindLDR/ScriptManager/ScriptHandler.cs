/*
 * Acts as the single shared bridge between a host application, a script editor dialog and the
 * script compiler, passing device lookups, validation and insertion through public delegates that
 * the host assigns. The host should set those delegates before it opens the editor or compiles:
 * each private wrapper returns false or an empty string when its delegate is unset. Compile runs
 * CCompiler, possibly several times over shrinking text, and marks errors in the editor's text box
 * once a dialog has been shown. GetConvertedScript swaps bracketed device addresses and tag names
 * line by line. A small text format, three header lines plus a blank line and then the body, is
 * written by CreateScriptTxt and read back by ReadScriptTxt and TakeNewScripKey.
 */
using System;
using ScriptManager.CommonClasses;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.ScriptCompiler;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.Dialogs;
using WindLDR.ScriptManager.Enums;
using ScriptManager.ScriptInterfaces;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using TCE.ICore.Data;

namespace WindLDR.ScriptManager
{
    public class ScriptHandler
    {
        /// <summary>
        /// Provides configurable data
        /// </summary>
        private ConfigManager cfgMgr;
       

        
        /// <summary>
        /// Passed to every new ScriptEditorDialog, so the host replaces or fills this list before
        /// opening the editor.
        /// </summary>
        private List<int> usedSriptNos = new List<int>();
        /// <summary>
        /// Overwritten by every Compile call with the launcher passed in.
        /// </summary>
        private ScriptLauncher launcher = ScriptLauncher.WLR;
        public delegate TCE.ICore.Data.DeviceProperty DelFindDevPropertyWNV3(byte DeviceId);
        
        /// <summary>
        /// datatable for instructions tree view
        /// </summary>
        private DataSet scriptInstructionDataSet;

        /// <summary>
        /// Script editor dialog launched from parent application
        /// </summary>
        private ScriptEditorDialog scriptEditorDlg;

        /// <summary>
        /// Holds all the device list.
        /// </summary>
        private List<DeviceInfo> lstDeviceInfo;

        /// <summary>
        /// Gets or sets the devices list
        /// </summary>
        public List<DeviceInfo> listOfDeviceInfo
        {
            get { return lstDeviceInfo; }
            set { lstDeviceInfo = value; }
        }


        /// <summary>
        /// Set by OnCompilationError and copied into Compile's errorString output. It is not
        /// cleared at the start of a compile, so it holds the message of the most recent error
        /// reported on this instance.
        /// </summary>
        private string compilationErrorString = string.Empty;

        //delegate of get script devices, initialized by parent application
        public delegate List<DeviceInfo> DelGetScriptDevices();

        //used by save in editor
        public delegate bool DelValidateDevice(string deviceString,eDataType dataType);

        //used for getting the device promt from host
         public delegate bool DelValidateDeviceString(string deviceString);

        //Get next avilable device
        public delegate void DelGetNextDevice(ref string deviceString);

        //Get tagName from Device String
        public delegate string DelGetDeviceAddressFromTagName(string deviceString);

        public delegate string DelGetTagNameFromDeviceAddress(string deviceString);

        //inserts the device from available list
        public delegate string DelInsertDevice(Form form);

        public delegate string DelInsertDeviceWNV3(Form form, string filter);

        public delegate bool DelIsHostBitDevice(byte DeviceId);

        public delegate bool DelIsHostWordDevice(byte DeviceId);

        /// <summary>
        /// Host-supplied callbacks. CCompiler and the editor reach them only through the private
        /// wrapper methods below, which test for null before each call.
        /// </summary>
        public DelGetScriptDevices delGetDevices;

        public DelValidateDevice delValidateDevice;

        public DelValidateDeviceString delValidateDeviceString;

        public DelGetNextDevice delGetNextDevice;

        public DelGetDeviceAddressFromTagName delGetDeviceAddressFromTagName;

        public DelGetTagNameFromDeviceAddress delGetTagNameFromDeviceAddress;

        public DelInsertDevice delInsertDevice;

        public DelInsertDeviceWNV3 delInsertDeviceWNV3;

        public DelFindDevPropertyWNV3 delFindDevPropertyWNV3;

        public DelIsHostBitDevice delIsHostBitDevice;

        public DelIsHostWordDevice delIsHostWordDevice;

        #region showing scrupt info of selected script to update
        public delegate void delShowScriptInfo(int selectedIndex);
        /// <summary>
        /// Held for the host and exposed through DelShowScriptInfo; nothing in this class invokes
        /// it.
        /// </summary>
        private delShowScriptInfo delShowScriptInfoError;
        public delShowScriptInfo DelShowScriptInfo
        {
            get { return delShowScriptInfoError; }
            set { delShowScriptInfoError = value; }
        }
        #endregion


        /// <summary>
        /// Initializes the instance of ScriptHandler
        /// </summary>
        private ScriptHandler()
        {
            // The constructor is private, so the nested InstanceCreator's static field, reached
            // through Instance, holds the only object.
            cfgMgr = ConfigManager.Instance;
        }

        /// <summary>
        /// Nested class to handle lazy instantiation
        /// </summary>
        private class InstanceCreator
        {
            //creates an instance
            internal static readonly ScriptHandler instance = new ScriptHandler();
        }

        /// <summary>
        /// Gets the instance of ScriptHandler
        /// </summary>
        public static ScriptHandler Instance
        {
            get
            {
                return InstanceCreator.instance;
            }
        }

        /// <summary>
        /// Shows the script editor dialog
        /// </summary>
        /// <param name="script">script to display on the editor</param>
        /// <param name="scriptMgrLauncher">identifies which application called the scriptmanager</param>
        /// <returns>Ok Cancel</returns>
        public DialogResult ShowScriptEditorDialog(ref IScript script, ScriptLauncher scriptMgrLauncher, bool isScriptForEdit, bool isDirectlycalled)
        {
            // A new dialog is built on each call, and the field keeps the latest one. Compile
            // later marks errors in its txtScript and OnCompilationError shows messages in it.
            scriptEditorDlg = new ScriptEditorDialog(ref script, scriptMgrLauncher, isScriptForEdit, UsedScriptNos, isDirectlycalled);

            //register the save event and insert device event
            scriptEditorDlg.Compile += new ScriptEditorDialog.DelCompile
               (this.Compile);

            // WLR editors insert devices through delInsertDevice; every other launcher goes
            // through the filtered WNV3 callback.
            if (scriptMgrLauncher == ScriptLauncher.WLR)
            {
                scriptEditorDlg.InsertDevice += new ScriptEditorDialog.DelInsertDevice
                  (this.InsertDevice);
            }
            else
                scriptEditorDlg.InsertDeviceForWNV3 += new ScriptEditorDialog.DelInsertDeviceWNV3
                    (this.InsertdevicWnv3);

            // The window that opens the editor owns it, so that it opens centred on that window (Mono gives an
            // owner-less dialog no owner and cascades it).
            return scriptEditorDlg.ShowDialog(Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null);
        }

        /// <summary>
        /// Converts the script data to reflect the current tagname to addresss setting from configuration manager
        /// </summary>
        /// <param name="scriptData">script data</param>
        /// <param name="isTagNameRequired">true to convert addresses to tag names, false to convert tag names to addresses</param>
        /// <returns>script data</returns>
        public string GetConvertedScript(string scriptData, bool isTagNameRequired)
        {
            //split the string by the "\n" charater and fill in the array
            string deviceId = string.Empty;
            string displayString = string.Empty;

            #region Preset the prefix of the PBG device
            //construct the result string by append in e
            int currentIndex = 0;
            int endIndex = 0;
            string result = string.Empty;
            int indexOpen = 0;
            string[] chars = { "\n" };
            // Splitting on "\n" only means a "\r" before the line break stays at the end of its
            // line and is copied through unchanged.
            string[] arrScript = scriptData.Split(chars, StringSplitOptions.None);
            int indexComments = 0;
            for (int i = 0; i < arrScript.Length; i++)
            {
                string line = arrScript[i];
                // indexOpen is the first '[' on the line. Each inner scan restarts from it, so no
                // '[' before it is ever examined.
                currentIndex = indexOpen = arrScript[i].IndexOf('[');
                indexComments = arrScript[i].IndexOf("//");
                if (indexOpen < 0)
                {
                    result += line + "\n";
                    continue;
                }
                else
                {
                    // is not meet "//"
                    if (indexComments < 0)
                    {
                        // find the ']'
                        endIndex = arrScript[i].LastIndexOf(']');
                    }
                    else
                    {
                        // With a "//" on the line, the search for a closing ']' starts just before
                        // the comment and walks left, so brackets inside the comment text are not
                        // converted.
                        endIndex = indexComments - 1;
                    }
                }

                // Replacements go from the rightmost ']' leftwards. Text only changes to the right
                // of the positions still to be read, so offsets taken from the unmodified
                // arrScript[i] stay valid for line. Example: "[D0000] = [D0002];" converts [D0002]
                // first, then endIndex walks left from 9 to the ']' at 6 and [D0000] is converted.
                while (currentIndex + 1 < endIndex)
                {
                    // find the '['
                    currentIndex = indexOpen;
                    // A character at endIndex that is not ']' makes the else branch step endIndex
                    // one place left, until a closing bracket is found.
                    if (arrScript[i][endIndex].Equals(']'))
                    {
                        // This scans right from the first '[' for an opening bracket to pair with
                        // the ']' at endIndex. The first pairing may span several tokens, such as
                        // "D0000] = [D0002".
                        while (currentIndex + 1 < endIndex)
                        {
                            // find the '['
                            if (arrScript[i][currentIndex].Equals('['))
                            {
                                // find it
                                deviceId = arrScript[i].Substring(currentIndex + 1, endIndex - currentIndex - 1);
                                // set display string
                                if (isTagNameRequired)
                                {
                                    //convert the device id to tag name
                                    if (delGetTagNameFromDeviceAddress != null)
                                    {
                                        // In this branch the converter receives the text between
                                        // the brackets and returns the tag name to show.
                                        displayString = delGetTagNameFromDeviceAddress(deviceId);
                                    }
                                }
                                else
                                {
                                    //convert the tag name to address
                                    if (delGetDeviceAddressFromTagName != null)
                                    {
                                        displayString = delGetDeviceAddressFromTagName(deviceId);
                                    }
                                }
                                // the same, jump it
                                if (deviceId.Equals(displayString))
                                {
                                    // When the converter returns the text unchanged, the scan
                                    // moves to the next '[' before the same ']'. This is how an
                                    // over-wide span gives way to the innermost bracket.
                                    currentIndex++;
                                }
                                else
                                {
                                    // remove the script text and replace it
                                    line = line.Remove(currentIndex + 1, deviceId.Length);
                                    // After the text inside the brackets is replaced, endIndex is
                                    // moved to just left of this '[' and the outer loop looks for
                                    // the next ']' further left.
                                    line = line.Insert(currentIndex + 1, displayString);
                                    // next step
                                    endIndex = currentIndex - 1;
                                    currentIndex = 0;
                                    break;
                                }
                            }
                            else
                            {
                                currentIndex++;
                            }
                            // in this line has ']', but not next
                            if (endIndex > 1 && (currentIndex + 1) == endIndex)
                            {
                                // All '[' before this ']' were left unchanged, so the pairing
                                // jumps to the previous ']' in the line and the scan restarts from
                                // the first '['.
                                if (arrScript[i].Substring(0, endIndex - 1).Contains("]"))
                                {
                                    currentIndex = 0;
                                    endIndex = arrScript[i].Substring(0, endIndex - 1).LastIndexOf("]");
                                }
                            }
                        }
                    }
                    else
                    {
                        endIndex--;
                    }
                }
                result += line + "\n";
            }
            // Each line was appended with a trailing "\n", so dropping the last character keeps
            // the output's line count equal to the input's. Empty input gives an empty result.
            result = result.Remove(result.Length - 1);
            return result;
            #endregion
        }

      
        /// <summary>
        /// Gets or sets the used script numbers
        /// </summary>
        public List<int> UsedScriptNos
        {
            get
            {
                return usedSriptNos;
            }
            set
            {
                usedSriptNos = value;
            }
        }

        /// <summary>
        /// Imports a script to the script manager
        /// </summary>
        public string ImportScript()
        {
            return string.Empty;
        }

        /// <summary>
        /// Exports a script from the script manager
        /// </summary>
        /// <param name="scriptId">script number</param>
        public void ExportScript(int scriptId)
        {
        }

        /// <summary>
        /// Inserts a device from devices in the available list
        /// </summary>
        /// <returns></returns>
        private string InsertDevice(Form form)
        {
            string deviceName =  string.Empty;
            if (delInsertDevice != null)
            {
                deviceName = delInsertDevice(form);
            }
            return deviceName;
        }

        /// <summary>
        /// InsertdevicWnv3
        /// </summary>
        /// <param name="form"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public string InsertdevicWnv3(Form form, string filter)
        {
            string deviceName = string.Empty;
            if (delInsertDeviceWNV3 != null)
            {
                deviceName = delInsertDeviceWNV3(form, filter);
            }
            return deviceName;
        }

        /// <summary>
        /// Compiler the script
        /// </summary>
        /// <param name="scriptString"></param>
        /// <param name="scriptCode"></param>
        /// <returns></returns>
        public int CompileScriptString(string scriptString, string dataType, ScriptLauncher launcher, ref IScriptCode scriptCode, bool isGegerateMnemonics, params string[] scriptArguments)
        {
            // The data type text is mapped to an enum through ConfigManager for this launcher. The
            // error text from Compile is discarded, so callers get only the status.
            eDataType cDataType = cfgMgr.GetDataType(dataType, launcher);
            //get the data type enumeration
            string errorString = string.Empty;
            return Compile(scriptString, cDataType, launcher, ref scriptCode, isGegerateMnemonics, out errorString, scriptArguments);
        }

        /// <summary>
        /// Compiles script
        /// </summary>
        /// <returns>0-fail, 1-success</returns>
        public int Compile(string scriptString, eDataType dataType, ScriptLauncher launcher, ref IScriptCode scriptCode, bool isGegerateMnemonics, out string errorString, string[] scriptArguments)
        {
            // columnNo is how many characters the next pass cuts from the front of the text. It is
            // 0 on the first pass, so the whole script is compiled first.
            int columnNo = 0;
            int status=0;

            this.launcher = launcher;
            int indextemp = 0;
            int scriptStringLength = 0;
            string prefix = string.Empty;


            // indextemp keeps the original length. Only a pass over text of exactly this length
            // can end the loop with success.
            indextemp = scriptStringLength = scriptString.Length;
            // The devices are checked anew in each compile: the project's tags may have changed since the last one.
            CCompiler.IsDelValidateDeviceStringMap.Clear();

            while (status == 0)
            {
                // Later passes cut the text at the column the compiler reported on the previous
                // pass and compile only what follows it.
                scriptString = scriptString.Remove(0, columnNo);

                if (prefix != string.Empty)
                {
                    // A data type change reported by the previous pass is turned into a wrapper
                    // prefix such as "asword{", placed in front of the remaining text for this
                    // pass.
                    scriptString = prefix + scriptString;
                    prefix = string.Empty;
                }

                //register the error event
                CCompiler cCompiler = new CCompiler(scriptString, dataType, ref scriptCode, launcher, isGegerateMnemonics, scriptArguments);

                cCompiler.delValidateDevice += new CCompiler.DelValidateDevice
                    (this.CheckAndAddDevice);

                cCompiler.delValidateDeviceString += new CCompiler.DelValidateDeviceString
                    (this.IsDeviceStringDataRegister);

                cCompiler.OnCompilationError += new CCompiler.DelOnCompileError(this.OnCompilationError);
                cCompiler.delGetNextDevice += new CCompiler.DelGetNextDevice(this.GetNextDevice);
                cCompiler.m_pCode.delIsHostBitDevice += new CCode.DelIsHostBitDevice(this.IsHostBitDevice);
                cCompiler.m_pCode.delIsHostWordDevice += new CCode.DelIsHostWordDevice(this.IsHostWordDevice);
                cCompiler.getDeviceStringFromTagName += new CCompiler.DelGetDeviceStringFromTagName(this.GetDeviceAddressFromTagName);

                scriptStringLength = scriptString.Length;

                //get the text to mark
                if (scriptEditorDlg == null)
                {
                    // With no editor dialog shown yet, a hidden RichTextBox holding the text gives
                    // the compiler something to mark errors in.
                    RichTextBox script = new RichTextBox();
                    script.Text = scriptString;
                    cCompiler.textScript = script;
                }
                else
                {
                    cCompiler.textScript = scriptEditorDlg.txtScript;
                   
                }
                
                status = cCompiler.Compile();
                if (cCompiler.listOfDeviceInfo != null && cCompiler.listOfDeviceInfo.Count > 0
                    && this.listOfDeviceInfo != null)
                {
                    // Devices found by this pass are appended to the host's list, but only when
                    // the host has set listOfDeviceInfo.
                    this.listOfDeviceInfo.AddRange(cCompiler.listOfDeviceInfo);
                }
                
                // scriptCode is replaced after every pass, so the caller receives the code of the
                // last pass, whether or not it succeeded.
                scriptCode = cCompiler.ScriptCode;
                cCompiler.GetLineNo();
                columnNo = cCompiler.GetColumnNo();

                // Success is accepted only if this pass covered text of the original length. A
                // successful pass over a cut tail sets status back to 0 and the loop continues.
                if (indextemp == scriptStringLength && status == 1)
                {
                    if (launcher.Equals(ScriptLauncher.WNV))
                    {
                        // Only WNV compiles publish the binary code, and they place it in a static
                        // field on CCode rather than in scriptCode.
                        CCode.ArrByteCode = cCompiler.m_pCode.GetBinCode();
                    }
                    status = 1;
                    break;
                }
                else
                {
                    status = 0;
                    // The loop also ends when no text remains or the compiler reports column -1.
                    // Compile then returns 0.
                    if (scriptStringLength == 0 ||
                        columnNo == -1)
                        break;

                    if (cCompiler.m_pCode.IsChangingDataType)
                    {
                        // Data types not listed here leave the prefix empty, so the next pass gets
                        // no wrapper.
                        switch (cCompiler.m_pCode.m_eDataType)
                        {
                            case eDataType.E_DT_WORD:
                                prefix = "asword{";
                                break;
                            case eDataType.E_DT_INTEGER:
                                prefix = "asinteger{";
                                break;
                            case eDataType.E_DT_LONG:
                                prefix = "aslong{";
                                break;
                            case eDataType.E_DT_DOUBLE:
                                prefix = "asdoubleword{";
                                break;
                            case eDataType.E_DT_FLOAT:
                                prefix = "asfloat{";
                                break;
                        }
                    }
                }
            }

            //intermediate code
            if (scriptArguments != null && GlobalFunctions.IsSaveScriptIntermediateCode && status == 1)
            {
                List<IScriptMnemonic> mnemonicList = scriptCode.ScriptMnemonicList;

                if (mnemonicList.Count > 0)
                {
                    try
                    {
                        string txtPath = scriptArguments[0].ToString();
                        // The file name is folder + args[1] + "_" + args[2] + ".txt", for example
                        // "C:\out\" + "3" + "_" + "Main" gives "C:\out\3_Main.txt". Each mnemonic
                        // becomes one tab-indented line with its command and operand.
                        using (StreamWriter writer = new StreamWriter(txtPath + scriptArguments[1].ToString() + "_" + scriptArguments[2].ToString() + ".txt"))
                        {
                            foreach (IScriptMnemonic mnemonic in mnemonicList)
                            {
                                string line = "\t\t" + mnemonic.MnemonicCommand + " " + mnemonic.Operand + "\n";
                                writer.Write(line);
                            }

                            writer.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An I/O failure here is shown to the user and does not change the
                        // returned status.
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            errorString = compilationErrorString;
            return status;
        }

        private void GetNextDevice(ref string currentDevice)
        {
            if (delGetNextDevice != null)
            {
                // The host may rewrite currentDevice in place; without a host delegate it is left
                // as passed.
                delGetNextDevice(ref currentDevice);
            }
        }

        private string GetDeviceAddressFromTagName(string deviceString)
        {
            if (delGetDeviceAddressFromTagName != null)
            {
                return delGetDeviceAddressFromTagName(deviceString);
            }
            return string.Empty;
        }

        /// <summary>
        /// Called when compilation error occurs
        /// </summary>
        /// <param name="error"></param>
        private void OnCompilationError(ScriptClasses.ScriptCompilationError error)
        {
            //create the error string
            //inform the user of the error and show the script editor dialog with the 
            //script having an error		
            string errMsg = string.Empty;
            

                // The editor is shown the line number with the message, while
                // compilationErrorString keeps only the message.
                errMsg = string.Format("(Line No {0}) : {1}", error.lineNumber, error.message);
            

            compilationErrorString = error.message;
            if (scriptEditorDlg != null)
            {
                scriptEditorDlg.DisplayCompilationError(errMsg);
            }

        }

        /// <summary>
        /// Check and adds a device from device string
        /// </summary>
        /// <param name="deviceString"></param>
        /// <returns></returns>
        private bool CheckAndAddDevice(string deviceString, eDataType dataType)
        {

            bool retValue = false;

            if (delValidateDevice != null)
            {
                // With no host validator set, every device is reported invalid.
                retValue = delValidateDevice(deviceString,dataType);

                return retValue;
            }

            return retValue;
        }

        /// <summary>
        /// Is device is bit device on WNVHost
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        private bool IsHostBitDevice(byte DeviceID)
        {
            bool retValue = false;

            if (delIsHostBitDevice != null)
            {
                // Asks the host whether the device ID is a bit device; false when no delegate is
                // set.
                retValue = delIsHostBitDevice(DeviceID);

                return retValue;
            }

            return retValue;
        }

        /// <summary>
        /// Is device is word device on WNVHost
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        private bool IsHostWordDevice(byte DeviceID)
        {
            bool retValue = false;

            if (delIsHostWordDevice != null)
            {
                // Asks the host whether the device ID is a word device; false when no delegate is
                // set.
                retValue = delIsHostWordDevice(DeviceID);

                return retValue;
            }

            return retValue;
        }

        /// <summary>
        /// Check Is Valid Device
        /// </summary>
        /// <param name="deviceString"></param>
        /// <returns></returns>
        private bool IsDeviceStringDataRegister(string deviceString)
        {
            // With no host check set, every device string is treated as not valid.
            if (delValidateDeviceString == null)
                return false;
            return delValidateDeviceString(deviceString);
        }

        #region script file import/export
        /// <summary>
        /// create txt file for export
        /// </summary>
        /// <param name="scriptText"></param>
        /// <param name="scriptID"></param>
        /// <param name="scriptName"></param>
        /// <param name="dataType"></param>
        /// <param name="fileName"></param>
        public void CreateScriptTxt(string scriptText, string scriptID, string scriptName,
            string dataType, string fileName, bool isNeedCfmForSameNameFile = false)
        {
            // Each header is its key followed directly by the value, for example "ScriptID:5".
            // TakeNewScripKey reads these same keys back.
            string exportID = SCRIPT_ID + scriptID;
            string exportName = SCRIPT_NAME + scriptName;
            string exportDataType = SCRIPT_DATA_TYPE + dataType;
            // A confirmation is shown only when the caller asks for one and the file already
            // exists. Choosing Cancel writes nothing.
            if (isNeedCfmForSameNameFile && File.Exists(fileName))
            {
                string path = Path.GetFileName(fileName);
                string caption = XMLResourceManager.Default.GetMLString("SCRIPT_MANAGER");
                if (System.Windows.Forms.DialogResult.OK == MessageBox.Show(string.Format(
                    XMLResourceManager.Default.GetMLString("SCRIPT_EXPORT_EXIST"), path), caption,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    CreateTxtFile(fileName, exportID, exportName, exportDataType, scriptText);
                }
            }
            else
            {
                CreateTxtFile(fileName, exportID, exportName, exportDataType, scriptText);
            }

        }

        private void CreateTxtFile(string fileName, string id, string name,
            string dataType, string script)
        {
            // File.CreateText overwrites any existing file. The blank line after the three headers
            // separates them from the body, and TakeNewScripKey skips it as part of the header.
            using (StreamWriter sw = File.CreateText(fileName))
            {
                sw.WriteLine(id);
                sw.WriteLine(name);
                sw.WriteLine(dataType);
                sw.WriteLine();
                sw.WriteLine(script);
            }
        }

        public eDataType GetSelectedDataType(string strDataType)
        {
            // Suffixes are tested in order, so the lettered types win before the bare "4" and "8"
            // endings that select the BCD types. Any other text gives E_DT_INVALID_DATATYPE.
            if (strDataType.EndsWith("(W)"))
            {
                return eDataType.E_DT_WORD;
            }
            else if (strDataType.EndsWith("(I)"))
            {
                return eDataType.E_DT_INTEGER;
            }
            else if (strDataType.EndsWith("(D)"))
            {
                return eDataType.E_DT_DOUBLE;
            }
            else if (strDataType.EndsWith("(L)"))
            {
                return eDataType.E_DT_LONG;
            }
            else if (strDataType.EndsWith("(F)"))
            {
                return eDataType.E_DT_FLOAT;
            }
            else if (strDataType.EndsWith("4"))
            {
                return eDataType.E_DT_BCD4;
            }
            else if (strDataType.EndsWith("8"))
            {
                return eDataType.E_DT_BCD8;
            }

            return eDataType.E_DT_INVALID_DATATYPE;
        }



        private const string DATATYPE_ENG_0 = "Word (W)";
        private const string DATATYPE_ENG_1 = "Integer (I)";
        private const string DATATYPE_ENG_2 = "Double (D)";
        private const string DATATYPE_ENG_3 = "Long (L)";
        private const string DATATYPE_ENG_4 = "Float (F)";

        public string GetEngDataTypeText(string strDataType)
        {
            // A string with none of the five suffixes, including the BCD types, falls back to
            // "Word (W)".
            string result = DATATYPE_ENG_0;
            if (strDataType.EndsWith("(W)"))
            {
                result = DATATYPE_ENG_0;
            }
            else if (strDataType.EndsWith("(I)"))
            {
                result = DATATYPE_ENG_1;
            }
            else if (strDataType.EndsWith("(D)"))
            {
                result = DATATYPE_ENG_2;
            }
            else if (strDataType.EndsWith("(L)"))
            {
                result = DATATYPE_ENG_3;
            }
            else if (strDataType.EndsWith("(F)"))
            {
                result = DATATYPE_ENG_4;
            }
            return result;
        }

        public string GetEngDataTypeText(int dataTypeidx)
        {
            string result = DATATYPE_ENG_0;
            // Indices 0 to 4 follow the order of the DATATYPE_ENG constants; any other index gives
            // "Word (W)".
            switch (dataTypeidx)
            {
                case 0:
                    result = DATATYPE_ENG_0;
                    break;
                case 1:
                    result = DATATYPE_ENG_1;
                    break;
                case 2:
                    result = DATATYPE_ENG_2;
                    break;
                case 3:
                    result = DATATYPE_ENG_3;
                    break;
                case 4:
                    result = DATATYPE_ENG_4;
                    break;
                default:
                    break;
            }

            return result;

        }

        /// <summary>
        /// read script from script file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="txtId"></param>
        /// <param name="txtName"></param>
        /// <param name="txtDataype"></param>
        public void ReadScriptTxt(string fileName, out string scriptContext, out int txtId,
            out string txtName, out string txtDataype)
        {
            int scriptNo = 0;
            string scriptName = string.Empty;
            string scriptType = string.Empty;
            string scriptText = string.Empty;

            using (StreamReader sr = File.OpenText(fileName))
            {
                string strTemp = sr.ReadToEnd();
                // Lines end with "\r\n" or "\n" (WriteLine's line end on the system that wrote it).
                string[] strArr = strTemp.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                TakeNewScripKey(strArr, out scriptText, out scriptNo, out scriptName, out scriptType);
                scriptContext = scriptText;
                txtId = scriptNo;
                txtName = scriptName;
                txtDataype = scriptType;
            }
        }
        /// <summary>
        /// Get the script keyword from the text
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="script"></param>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="dataType"></param>
        public void TakeNewScripKey(string[] txt, out string script, out int id, out string name, out string dataType)
        {
            int tempID = 0;
            string tempName = string.Empty;
            string tempType = string.Empty;
            string tempScript = string.Empty;
            int removeLine = 0;

            // Header parsing needs more than three lines. A shorter file is taken whole as the
            // body, with ID 0 and empty name and type.
            if (txt.Length > 3)
            {
                // HEADER_NO is 3 and the bound is inclusive, so the first four lines are examined:
                // the three headers plus the blank separator.
                for (int s = 0; s <= HEADER_NO; s++)
                {
                    if (txt[s].StartsWith(SCRIPT_ID))
                    {
                        removeLine++;
                        int length = txt[s].Length - SCRIPT_ID.Length;
                        string s_id = txt[s].Substring(SCRIPT_ID.Length, length);
                        int i_id = 0;
                        bool isInt = int.TryParse(s_id, out i_id);

                        if (isInt)
                        {
                            // Only IDs from 1 to 255 are kept. Zero, negative, larger or
                            // non-numeric values all give 0.
                            if (i_id > 0 && i_id <= 255)
                            {
                                tempID = i_id;
                            }
                            else
                            {
                                tempID = 0;
                            }
                        }
                        else
                        {
                            tempID = 0;
                        }
                    }
                    else if (txt[s].StartsWith(SCRIPT_NAME))
                    {
                        removeLine++;
                        int length = txt[s].Length - SCRIPT_NAME.Length;
                        // The name is cut to at most 40 characters after the key.
                        length = length < 40 ? length : 40;
                        string s_Name = txt[s].Substring(SCRIPT_NAME.Length, length);
                        tempName = s_Name;
                    }
                    else if (txt[s].StartsWith(SCRIPT_DATA_TYPE))
                    {
                        removeLine++;
                        int length = txt[s].Length - SCRIPT_DATA_TYPE.Length;
                        string sType = txt[s].Substring(SCRIPT_DATA_TYPE.Length, length);
                        tempType = sType;
                    }
                    else if (string.IsNullOrEmpty(txt[s]))
                    {
                        // Blank lines among the first four also count as header lines, so they are
                        // dropped from the body.
                        removeLine++;
                        continue;
                    }
                }
            }

            // The body starts at the count of header lines found, which assumes those lines come
            // first. Example: "ScriptID:5", "ScriptName:A", "DataType:Word (W)", "" gives 4, so
            // the body starts at index 4.
            int startLine = removeLine == 0 ? 0 : removeLine;
            for (int i = startLine; i < txt.Length; i++)
            {
                // Body lines are joined with "\r\n", with none after the last element.
                if (i + 1 != txt.Length)
                {
                    tempScript += txt[i] + "\r\n";
                }
                else
                {
                    tempScript += txt[i];
                }
            }
            script = tempScript.ToString();
            id = tempID;
            name = tempName;
            dataType = tempType;
        }

        private const string SCRIPT_ID = "ScriptID:";
        private const string SCRIPT_NAME = "ScriptName:";
        private const string SCRIPT_DATA_TYPE = "DataType:";

        #endregion
        /// <summary>
        /// Highest index examined in the header scan. Because the loop bound is inclusive, four
        /// lines are checked.
        /// </summary>
        private const int HEADER_NO = 3;

        public DataSet ScriptInstructions
        {
            // Holds a DataSet that the host supplies for the instructions tree view; this class
            // only stores it.
            get { return scriptInstructionDataSet; }
            set { scriptInstructionDataSet = value; }
        }
    }
}
