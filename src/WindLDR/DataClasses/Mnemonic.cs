/*
 * Holds one ladder instruction as shown in a rung: its command text, operand, grid location, a
 * display repeat character, a growable machine-code byte buffer and a list of externally
 * registered strings. The buffer starts at two bytes, or four when an operand data type is given.
 * It grows zero-filled through MachineCodeBytes or SetMachineCode, neither of which shrinks it,
 * and Dispose empties it. The GetMnemonicString overloads build fixed-width listing text and
 * resolve the operand to a tag name through a symbol table. Clone gives a copy whose byte arrays
 * and register list are independent of the source.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;


using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
	/// <summary>
	/// A function block in a rung is called a mnemonic in WindLDR.
	/// </summary>
    [Serializable]
    public partial class Mnemonic : IMnemonic, ICloneable, IDisposable
	{
        #region IMnemonic Members
        /// <summary>
        /// Explicit interface implementation: this accessor is reachable only through an IMnemonic
        /// reference.
        /// </summary>
        Point IMnemonic.Location
        {
            set
            {
                location = value;
            }
            get
            {
                return location;
            }
        }

        public string MnemonicCommand
        {
            get
            {
                return mnemonicCommand;
            }
            set
            {
                mnemonicCommand = value;
            }
        }

        string IMnemonic.Operand
        {
            get
            {
                return operand;
            }
            set
            {
                operand = value;
            }
        }

        int IMnemonic.ArgNoOfUserDefinedMacro
        {
            get
            {
                return argNoOfUserDefinedMacro;
            }
            set
            {
                argNoOfUserDefinedMacro = value;
            }
        }

        string IMnemonic.ArgNoOfUmacroRealDevice
        {
            get
            {
                return argNoOfUmacroRealDevice;
            }
            set
            {
                argNoOfUmacroRealDevice = value;
            }
        }

        /// <summary>
        /// Setting a count larger than the buffer grows the buffer, keeping existing bytes and
        /// zero-filling the rest; a smaller count only changes the number stored here and leaves
        /// the buffer and its bytes as they are.
        /// </summary>
        public short MachineCodeBytes
        {
            get
            {
                return machineCodeBytes;
            }
            set
            {
                machineCodeBytes = value;
                // Example: buffer {0x12,0x34} and a new count of 4 give {0x12,0x34,0x00,0x00}.
                // Enumerable.Repeat is reached only when the count exceeds the current length, so
                // it never gets a negative count.
                if (machineCodeBytes > machineCode.Length)
                {
                    
                    byte[] byTemp = Enumerable.ToArray(Enumerable.Repeat((byte)0, machineCodeBytes));
                    Array.Copy(machineCode, byTemp, machineCode.Length);
                    machineCode = byTemp; 
                }
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Empties both byte arrays and the register list in place but keeps command, operand and
        /// location, and leaves IsSpecialCharacter as it was; the buffer can be regrown afterwards
        /// through SetMachineCode or the MachineCodeBytes setter.
        /// </summary>
        public void Dispose()
        {
            //Reset all
            machineCode = new byte[0];
            machineCodeBytes = 0;
            specialCharacterBytes = new byte[0];
            exRegisterData.Clear();
        }
        #endregion

        string operand = string.Empty;
        EnumOperandSettingDataType dataype = EnumOperandSettingDataType.BIT;
        bool isMnemonicVisible = true;

        byte[] specialCharacterBytes = new byte[0];

        /// <summary>
        /// Read and written through SetDefaultMachineCodeBytes and GetDefaultMachineCodeBytes; the
        /// constructors here size the buffer with their own literal counts instead of this value.
        /// </summary>
        private short defaultMachineCodeBytes = 2;

        /// <summary>
        /// Deafult Constructor
        /// </summary>
        public Mnemonic()
        {
            location = new Point(0, 0);
            mnemonicCommand = string.Empty;
            repeatCharacter = ' ';
            // Every constructor sets both the count and a zero-filled buffer of that length, so
            // MachineCodeBytes and the buffer length agree until SetMachineCode writes past the
            // end.
            machineCodeBytes = 2;
            machineCode = Enumerable.ToArray(Enumerable.Repeat((byte)0, machineCodeBytes));
            exRegisterData = new List<string>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mnemonicLocation">location</param>
        /// <param name="mnemonicCommand">displayed mnemonic name</param>
        public Mnemonic(Point mnemonicLocation, string mnemonicCommand)
        {
            location = mnemonicLocation;
            this.mnemonicCommand = mnemonicCommand;
            repeatCharacter = ' ';
            machineCodeBytes = 2;
            machineCode = Enumerable.ToArray(Enumerable.Repeat((byte)0, machineCodeBytes));
            exRegisterData = new List<string>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mnemonicLocation">location</param>
        /// <param name="mnemonicCommand">displayed mnemonic name</param>
        /// <param name="operand">operand of (string)</param>
        public Mnemonic(Point mnemonicLocation, string mnemonicCommand, string operand)
        {
            location = mnemonicLocation;
            this.mnemonicCommand = mnemonicCommand;
            this.operand = operand;
            repeatCharacter = ' ';
            machineCodeBytes = 2;
            machineCode = Enumerable.ToArray(Enumerable.Repeat((byte)0, machineCodeBytes));
            exRegisterData = new List<string>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mnemonicLocation">location</param>
        /// <param name="mnemonicCommand">displayed mnemonic name</param>
        /// <param name="operand">operand of (string)</param>
        /// <param name="dataType">operand setting data type</param>
        public Mnemonic(Point mnemonicLocation, string mnemonicCommand, string operand, EnumOperandSettingDataType dataType)
        {
            location = mnemonicLocation;
            this.mnemonicCommand = mnemonicCommand;
            this.operand = operand;
            dataype = dataType;
            repeatCharacter = ' ';
            // This data-type constructor starts with a four-byte buffer, while the other
            // constructors start with two.
            machineCodeBytes = 4;
            machineCode = Enumerable.ToArray(Enumerable.Repeat((byte)0, machineCodeBytes));
            exRegisterData = new List<string>();
        }

        /// <summary>
		/// Constructor of Mnemonic Object.
		/// </summary>
		/// <param name="location">Location of the Mnemonic</param>
		/// <param name="mnemonicCommand">Mnemonic Command of the Mnemonic (e.g. LD, OUT etc)</param>
		/// <param name="operand">Operands of the Mnemonic</param>
		/// <param name="repeatChar">Repeat Character of the Mnemonic</param>
        public Mnemonic(Point location, string mnemonicCommand, string operand, char repeatChar)
        {
            this.location = location;
            this.mnemonicCommand = mnemonicCommand;
            this.operand = operand;
            this.repeatCharacter = repeatChar;
            machineCodeBytes = 2;
            machineCode = Enumerable.ToArray(Enumerable.Repeat((byte)0, machineCodeBytes));
            exRegisterData = new List<string>();
        }

        char repeatCharacter;
        /// <summary>
        /// User defined repeated charactor (it only affect display not machine code)
        /// </summary>
        public byte RepeatChar
        {
            // Narrowing keeps only the low eight bits of the char; the setter maps each byte 0 to
            // 255 to the char with the same code, so values in that range round-trip.
            get
            {
                return (byte)repeatCharacter;
            }
            set
            {
                repeatCharacter = Convert.ToChar(value);
            }
        }

        /// <summary>
        /// Its length can exceed MachineCodeBytes, because SetMachineCode grows it without updating
        /// the count and the count setter does not shrink it.
        /// </summary>
        byte[] machineCode;
        /// <summary>
		/// Set a byte value to a specific byte of Machine Code Stream of the Mnemonic
		/// </summary>
		/// <param name="byteNumber">Specify the Byte Number of the Machine Codes to set</param>
		/// <param name="byValue">Value to set in the specify byte number</param>
        public void SetMachineCode(int byteNumber, byte byValue)
        {
            // Grows the buffer just enough to hold byteNumber, copying the old bytes; e.g. a
            // length-2 buffer and byteNumber 5 give length 6 with bytes 2 to 4 zero.
            // MachineCodeBytes is not updated, and byteNumber must be non-negative or the indexing
            // below throws.
            if ((byteNumber + 1) > machineCode.Length)
            {
                byte[] byTemp = new byte[byteNumber + 1];
                Array.Copy(machineCode, byTemp, machineCode.Length);
                machineCode = byTemp;
            }
            machineCode[byteNumber] = byValue;
        }

        /// <summary>
		/// Retrieve the machine codes from the Mnemonic
		/// </summary>
		/// <returns>Entire machine codes in byte buffer</returns>
        public byte[] GetMachineCode()
        {
            // Returns a new copy of the whole buffer, so callers can change it without touching
            // this mnemonic; its length is the buffer length, not MachineCodeBytes.
            return Enumerable.ToArray(machineCode);
        }

        /// <summary>
        /// Retrieve the machine codes from the Mnemonic
        /// </summary>
        /// <returns>Entire machine codes in byte buffer</returns>
        public byte GetMachineCode(int index)
        {
            byte ret = 0x00;
            // Indexes at or past the end read as 0 instead of throwing, so callers can ask for
            // bytes beyond the current buffer; a negative index still throws.
            if (index < machineCode.Length)
            {
                ret = machineCode[index];
            }
            return ret;
        }

        short machineCodeBytes;
       

        /// <summary>
        /// Get string format of the mnemonic.
		/// This method calculates length of Operand and Mnemonic Command,Repeat cahrcater and pad 
		/// with spaces.
        /// </summary>
        /// <returns>Return string format of mnemonic.</returns>
        public string GetMnemonicString(ISymbolTable symbolTable)
        {
            string strMnemonicText = string.Empty;
            string strTemp = string.Empty;

            // With no command the text starts as six spaces; a command is not padded here, so when
            // an operand follows, command and operand are separated by one space whatever the
            // command length.
            if (string.IsNullOrEmpty(mnemonicCommand))                
                strMnemonicText += strMnemonicText.PadRight(6, (char)32);
            else
            {
                string strOperatorPlusOperand = mnemonicCommand;
                strMnemonicText = strOperatorPlusOperand;
            }

            // With no operand, the text is padded to six characters instead (longer text is left
            // as it is), so for short commands the repeat character lands in column seven.
            if (string.IsNullOrEmpty(operand))
                strMnemonicText = strMnemonicText.PadRight(6, (char)32);
            else
            {
                // The tag name from the symbol table replaces the raw operand when one exists; a
                // null or empty result falls back to the operand text.
                strTemp = symbolTable.GetTagName(operand);
                if (string.IsNullOrEmpty(strTemp))
                    strTemp = operand;

                // Example: command LD and operand I0000 with no tag give LD, a space, I0000 padded
                // to 15 characters, then the repeat character, 19 characters in all.
                strTemp = strTemp.PadRight(15, (char)32);
                strMnemonicText = strMnemonicText + " " + strTemp;
            }

			// A repeat character of zero is shown as a space, so the line ends with exactly one
			// repeat character in every case.
			strTemp = (repeatCharacter == 0x0 ? ' '.ToString() : repeatCharacter.ToString() );
            strMnemonicText += strTemp;
            return strMnemonicText;
        }

        /// <summary>
        /// Get string format of the mnemonic.
		/// This method calculates length of Operand and Mnemonic Command,Repeat cahrcater and pad 
		/// with spaces.
        /// </summary>
        /// <returns>Return string format of mnemonic.</returns>
		public string GetMnemonicString(ITagProvider tagManager, int programID, bool isEnableMonitorOrSimulation)
        {
            string strMnemonicText = string.Empty;
            string strTemp = string.Empty;

            if (string.IsNullOrEmpty(mnemonicCommand))
                strMnemonicText += strMnemonicText.PadRight(6, (char)32);
            else
            {
                string strOperatorPlusOperand = mnemonicCommand;
                strMnemonicText = strOperatorPlusOperand;
            }

            if (string.IsNullOrEmpty(operand))
                strMnemonicText = strMnemonicText.PadRight(6, (char)32);
            else
            {
                // Uses the symbol table of the given program, so the same operand can show
                // different tag names in different programs.
                strTemp = tagManager.GetSymbolTable(programID).GetTagName(operand);
                if (string.IsNullOrEmpty(strTemp))
                    strTemp = operand;

                // In monitor or simulation mode, a mnemonic whose macro argument number is not -1
                // gets its real device appended after a space, shown by tag name when the symbol
                // table has one.
                if (isEnableMonitorOrSimulation)
                {
                    //Add Embedded Variable
                    if (argNoOfUserDefinedMacro != -1)
                    {
                        string strTempArgRealDevice = argNoOfUmacroRealDevice;
                        string strArgTextName = tagManager.GetSymbolTable(programID).GetTagName(strTempArgRealDevice);

                        if (!string.IsNullOrEmpty(strArgTextName))
                            strTempArgRealDevice = strArgTextName;

                        // The device is wrapped in the ANSI escape sequences ESC[1m and ESC[0m,
                        // which switch bold on and reset it.
                        strTemp = string.Format("{0} \u001b[1m{1}\u001b[0m", strTemp, strTempArgRealDevice);
                    }
                }
                // PadRight counts the escape characters too, so an operand with the appended
                // device is usually already past 15 characters and gets no padding, and its
                // displayed width differs from plain lines.
                strTemp = strTemp.PadRight(15, (char)32);
                strMnemonicText = strMnemonicText + " " + strTemp;
            }

            strTemp = (repeatCharacter == 0x0 ? ' '.ToString() : repeatCharacter.ToString());
            strMnemonicText += strTemp;

            return strMnemonicText;
        }


        /// <summary>
        /// This method returns mnemonic datatype
        /// </summary>
        /// <returns></returns>
        public EnumDataTypes GetDataType()
        {
            // The first match wins, in the order W, I, D, L, F. An empty command and a command
            // with no marker give BOOL.
            if (this.mnemonicCommand.Length > 0)
            {
                // Contains finds a marker anywhere in the command, so a command holding two
                // markers is classed by the one tested first here, not by where it sits in the
                // text.
                if (this.mnemonicCommand.Contains("(W)"))
                {
                    return EnumDataTypes.Word;
                }
                else if (this.mnemonicCommand.Contains("(I)"))
                {
                    return EnumDataTypes.Integer;
                }
                else if (this.mnemonicCommand.Contains("(D)"))
                {
                    return EnumDataTypes.Long;
                }
                else if (this.mnemonicCommand.Contains("(L)"))
                {
                    return EnumDataTypes.INT64;
                }
                else if (this.mnemonicCommand.Contains("(F)"))
                {
                    return EnumDataTypes.Float;
                }
            }

            return EnumDataTypes.Bit;
        }
       
        /// <summary>
        /// Unlike GetMnemonicString, this pads the command to six characters with no separating
        /// space and prints the raw operand with no tag-name lookup, so LD with I0000 gives LD,
        /// four spaces, I0000 padded to 15, then the repeat character, 22 characters.
        /// </summary>
        public string GetMnemonicStringWithAllocationNumber(ISymbolTable symbolTable, bool isEnableMonitorOrSimulation = false)
        {
            string strOperand = this.operand;           
			string strTmnemonic = this.mnemonicCommand.PadRight(6, (char)32);

            if (isEnableMonitorOrSimulation)
            {
                if (argNoOfUserDefinedMacro != -1)
                {
                    string strTemp = argNoOfUmacroRealDevice;
                    // The real device is appended as raw text, not resolved to a tag name, in the
                    // same bold escape sequences.
                    strOperand = string.Format("{0} \u001b[1m{1}\u001b[0m", this.operand, strTemp);
                }
            }

            strOperand = strOperand.PadRight(15, (char)32);
            string strTemp1 = (repeatCharacter == 0x0 ? ' '.ToString() : repeatCharacter.ToString());
           return strTmnemonic + strOperand + strTemp1;
        }

      
        /// <summary>
        /// return index registered externally e.g MODULE == 0, PLCTYPE == 1,MCID == 2
        /// </summary>
        /// <param name="index">0,1,2</param>
        /// <returns></returns>
        public string GetRegisterData(int index)
        {
            // An index at or past Count returns an empty string instead of throwing; the index
            // must not be negative, because Count > index holds for any negative index and the
            // list indexer then throws.
            if(exRegisterData != null && exRegisterData.Count > index)
            {
                 return exRegisterData[index];
            }

            return string.Empty;
        }

        public void SetRegisterData(string data)
        {
            // Appends, so the order of calls fixes each entry's index for GetRegisterData.
            exRegisterData.Add(data);
        }

        public void SetRegisterData(int index, string data)
        {
            // Replaces only an existing slot; an index at or past Count is ignored rather than
            // extending the list, so entries must first be added with the one-argument overload.
            if (exRegisterData != null && exRegisterData.Count > index)
            {
                exRegisterData[index] = data;
            }
        }

        public int GetRegisterDataCount()
        {
            if(exRegisterData != null)
                return exRegisterData.Count;

            return 0;
        }
        

        public bool IsMnemonicVisible
        {
            get
            {
                return isMnemonicVisible;
            }
            set
            {
                this.isMnemonicVisible = value;
            }
        }

        /// <summary>
        /// Operand setting data type
        /// </summary>
        public EnumOperandSettingDataType OperandSettingDataType
        {
            get
            { return dataype; }
            set
            { dataype = value; }
        }

        public byte[] SpecialCharacterBytes
        {
            get
            {
                return specialCharacterBytes;
            }
            set
            {
                // Assigning anything, even an empty array, sets IsSpecialCharacter; nothing here
                // clears the flag, and Dispose leaves it set.
                isSpecialCharacter = true;
                specialCharacterBytes = value;
            }
        }
        private bool isSpecialCharacter = false;
        public bool IsSpecialCharacter
        {
            get
            {
                return isSpecialCharacter;
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies every field as is; strings are immutable and Point is a
            // struct, so only the arrays and the list need the copies below to make the clone
            // independent.
            object clone = this.MemberwiseClone();
            Mnemonic mnemonic = clone as Mnemonic;
           
            //Must handle Byte[]
            mnemonic.machineCode = (byte[])this.machineCode.Clone();

            // A null register list stays null in the clone, since MemberwiseClone already copied
            // the null reference.
            if (exRegisterData != null)
            {
                mnemonic.exRegisterData = new List<string>();
                foreach (string ss in this.exRegisterData)
                {
                    mnemonic.exRegisterData.Add(ss);
                }
            }
            mnemonic.specialCharacterBytes = (byte[])this.specialCharacterBytes.Clone();
            return clone;
        }

        public void SetDefaultMachineCodeBytes(short value)
        {
            defaultMachineCodeBytes = value;
        }
        public short GetDefaultMachineCodeBytes()
        {
            return defaultMachineCodeBytes;
        }

        #region Variables
        private string mnemonicCommand;
        private Point location;
        /// <summary>
        /// -1 means no macro argument; any other value makes the monitor-mode string methods append
        /// argNoOfUmacroRealDevice after the operand.
        /// </summary>
        protected int argNoOfUserDefinedMacro = -1;
        protected string argNoOfUmacroRealDevice = string.Empty;
        /// <summary>
        /// Null only until a constructor runs; each constructor here replaces it with an empty
        /// list, and the register methods still check for null before using it.
        /// </summary>
        private List<string> exRegisterData = null;
        #endregion
    }
}
