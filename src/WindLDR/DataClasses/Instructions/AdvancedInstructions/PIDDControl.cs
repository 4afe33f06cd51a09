/*
 * Represents a PIDD instruction as a ladder rung element and turns its settings into mnemonic
 * entries. PIDDControl holds nine operand slots, and it keeps a PIDDSettings object in
 * rungElementConfiguration, created by its constructor. AppendMnemonicEx first emits the
 * instruction mnemonic and then the long parameter block built by
 * AppendMnemonicsForPiddParameters. After that come the S1–S3 operands, and finally the
 * panel-settings operand. While doing so, it derives the SP, PV and MV operands from S1's
 * allocation number and registers them in the symbol table. PIDDSettings holds the defaults,
 * exposes every setting as a property, and can copy itself with DeepClone.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

#endregion

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    #region Class PIDDControl

    /// <summary>
    /// Rung element for the PIDD instruction. The operand-index overrides below share one
    /// numbering: 0 is the control operand, 1–3 are S1–S3, 4–6 are SP, PV and MV, 7 is the slot
    /// whose allocation number labels a manual data-register input, and 8 is the panel settings.
    /// </summary>
    [Serializable]
    public class PIDDControl : AdvancedInstruction
    {
        #region Constructor

        /// <summary>
        /// Builds an instruction with nine empty operands and a default PIDDSettings configuration.
        /// The end position keeps the row of the base element's current end position. It moves
        /// right by the width from GetRungElementSize, so with a start X of 3 the end X becomes 3 +
        /// 7 = 10.
        /// </summary>
        public PIDDControl(Point startPosition)
            : base(startPosition)
        {
            //Clear the initial operands as instruction has no initial operands.
            operandList.Clear();

            // The order of these Add calls fixes the operand indexes used by every override in
            // this class. Inserting or reordering a slot would shift all of them.
            operandList.Add(new OperandStruct()); //control
            operandList.Add(new OperandStruct()); //S1
            operandList.Add(new OperandStruct()); //S2
            operandList.Add(new OperandStruct()); //S3
            operandList.Add(new OperandStruct()); //SP
            operandList.Add(new OperandStruct()); //PV
            operandList.Add(new OperandStruct()); //MV
            operandList.Add(new OperandStruct()); //Error status
            operandList.Add(new OperandStruct()); //Panel settings

            //Calculate End Position
            endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);
            coilType = 1378;
            RetrieveMnemonicSymbolNameInfo();

            //Default PIDD settings
            rungElementConfiguration = new PIDDSettings();
        }

        #endregion

        #region Properties

        /// <summary>
        /// gets the descriptions of the Datas.	
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <returns></returns>
        public override string GetOperandPrompt(int operandIndex)
        {
            // Only indexes 1 to 6 get a prompt label. Index 0, index 7, index 8 and any
            // out-of-range index all fall to the default and get an empty string.
            switch (operandIndex)
            {
                case 1:
                    return "S1";

                case 2:
                    return "S2";

                case 3:
                    return "S3";

                case 4:
                    return "SP";

                case 5:
                    return "PV";

                case 6:
                    return "MV";

                default:
                    return string.Empty;
            }
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            // Indexes 0 through 6, including the control operand, are data-type fields. Indexes 7
            // and 8, and anything negative or larger, are treated as normal fields.
            if ((operandIndex >= 0) && (operandIndex <= 6))
            {
                return EnumOperandFieldType.FieldDataType;
            }
            else
            {
                return EnumOperandFieldType.FieldNormal;
            }
        }

        /// <summary>
        /// Appends the mnemonic Ex.	
        /// </summary>
        /// <param name="mnemonicList">List of the mnemonic.</param>
        /// <param name="lodInstruction">lod instruction.</param>
        /// <param name="symbolTable">symbol table.</param>		
        /// <param name="restoration">restoration.</param>
        /// <returns>
        ///  true if it works well
        /// </returns>		
        public override bool AppendMnemonicEx(IMnemonicList mnemonicList, string lodInstruction, ISymbolTable symbolTable, int restoration)
        {
            //Append the PIDD instruction to Mnemonic File.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(), GetOperand(0).AllocationNumber));

            //control settings.
            AppendMnemonicsForPiddParameters(mnemonicList);
            // Reached after the instruction mnemonic (carrying operand 0) and the whole parameter
            // block have been added, so S1, S2 and S3 follow the parameter entries in the list.
            // Moving these three lines would change their place in the sequence.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(3).AllocationNumber));

            //Space for SP, PV, MV and error status...
            string allocationNumberSp = GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, 2);
            // Each derived address is registered in the symbol table before it is stored as an
            // operand. This means the SP, PV and MV slots are overwritten on every call, from
            // whatever S1 holds at that moment.
            AddSymbol(allocationNumberSp, symbolTable);
            // The derived operands are always built as data-type fields with the boolean flag
            // false, and they ignore anything previously set in slots 4 to 6.
            OperandStruct pidddOperand = new OperandStruct(EnumOperandFieldType.FieldDataType, false, allocationNumberSp);
            SetOperand(4, pidddOperand);

            // PV passes an offset of 0 to IncrementOperand, while SP uses 2 and MV uses 16. All
            // three are offsets from S1's allocation number, not from each other.
            string allocationNumberPv = GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, 0);
            AddSymbol(allocationNumberPv, symbolTable);
            pidddOperand = new OperandStruct(EnumOperandFieldType.FieldDataType, false, allocationNumberPv);
            SetOperand(5, pidddOperand);

            // MV is placed at offset 16 from S1. This differs from the offset 66 that
            // AppendMnemonicsForPiddParameters uses for its data-register output label.
            string allocationNumberMv = GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, 16);
            AddSymbol(allocationNumberMv, symbolTable);
            pidddOperand = new OperandStruct(EnumOperandFieldType.FieldDataType, false, allocationNumberMv);
            SetOperand(6, pidddOperand);

            //Panel settings.
            OperandStruct operandPanelSettings = GetOperand(8);
            // The panel-settings slot is optional. A null operand, or one with no allocation
            // number, still adds an entry but with an empty operand string, so the list length is
            // the same either way.
            if (operandPanelSettings == null || string.IsNullOrEmpty(operandPanelSettings.AllocationNumber))
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, string.Empty));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, GetOperand(8).AllocationNumber));
            }
            // There is no failure path, so the method always returns true.
            return true;
        }

        /// <summary>
        /// Appends one mnemonic per PIDD parameter, in a fixed order, all at the instruction's
        /// start position with an empty mnemonic symbol. The operand text is a label, four spaces,
        /// then a value. The parameter values come from the PIDDSettings in
        /// rungElementConfiguration, and some address text comes from operands 1 and 7.
        /// </summary>
        private void AppendMnemonicsForPiddParameters(IMnemonicList mnemonicList)
        {
            // The 'as' cast gives null if the configuration is not a PIDDSettings, and the first
            // property read would then throw. The method relies on the constructor having set this
            // object.
            PIDDSettings pidSettings = rungElementConfiguration as PIDDSettings;
            IMnemonic mnemonic;
            // Never changed in this method. Every entry that is given this flag is therefore
            // marked not visible, while the other entries keep Mnemonic's default visibility.
            bool mnemonicIsVisible = false;
            // This separator is four spaces, not a line break, so label and value stay on one
            // line, for example "Set Point    50.0".
            string newLine = "    ";

            //Input is analog input device or not
            if (pidSettings.AnalogInputEnable)
            {
                //Analog Input is CPU/HMI module
                if (pidSettings.SelectedAnalogInputModule == 0 && pidSettings.SelectedNodeNumber == 0)
                {
                    // The CPU/HMI label is used only when both the module and the node are 0. With
                    // SelectedAnalogInput 2 this produces "Input    Analog: CPU/HMI - AI2".
                    mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Input" + newLine + "Analog: CPU/HMI - AI" + pidSettings.SelectedAnalogInput.ToString());
                    mnemonicList.AddMnemonic(mnemonic);
                }
                else
                {
                    // On node 0 the module index is shown as is; on any other node it is shown
                    // plus one. So node 0 with module 3 shows "Expansion Module 3", while node 2
                    // with module 0 shows "Expansion Module 1".
                    int moduleNumber = pidSettings.SelectedNodeNumber == 0 ? pidSettings.SelectedAnalogInputModule : pidSettings.SelectedAnalogInputModule + 1;
                    string comment = "Input" + newLine + "Analog: Node " + pidSettings.SelectedNodeNumber.ToString() + " - Expansion Module " + moduleNumber.ToString() + " - AI" + pidSettings.SelectedAnalogInput.ToString();
                    mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, comment);
                    mnemonicList.AddMnemonic(mnemonic);
                }
            }
            else
            {
                //Manual input - Data register
                mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Input" + newLine + "Data Register " + GetOperand(7).AllocationNumber);
                // With analog input disabled, the input label takes operand 7's allocation number
                // directly, so an empty slot 7 produces "Data Register " followed by whatever that
                // operand holds.
                mnemonicList.AddMnemonic(mnemonic);
            }

            // AnalogOutputEnable is tested twice, here for the method entry and again further down
            // for the output address entry. Both entries are therefore always emitted, one after
            // the other in the sequence.
            if (pidSettings.AnalogOutputEnable)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Method" + newLine + "Analog output"));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Method" + newLine + "Data register"));
            }

            // The analog-value and digital-value flags each add exactly one entry, with "Enabled"
            // or "Disabled", so the entry count does not depend on them.
            if (pidSettings.AnalogValue)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Analog Value" + newLine + "Enabled"));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Analog Value" + newLine + "Disabled"));
            }

            if (pidSettings.DigitalValue)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Digital Value" + newLine + "Enabled"));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Digital Value" + newLine + "Disabled"));
            }

            //Output (MV value allocated to CPU mode analog channel or data register)
            if (pidSettings.AnalogOutputEnable)
            {
                //Analog output - CPU/HMI
                if (pidSettings.SelectedAnalogOutputModule == 0 && pidSettings.SelectedAnalogOutputNodeNumber == 0)
                {
                    mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Output" + newLine + "Analog: CPU/HMI - AQ" + pidSettings.SelectedAnalogOutput.ToString());
                    mnemonicList.AddMnemonic(mnemonic);
                }
                else
                {
                    // Uses the same node-dependent module numbering as the analog input: node 0
                    // shows the module index unchanged, while any other node shows it plus one.
                    int moduleNumber = pidSettings.SelectedAnalogOutputNodeNumber == 0 ? pidSettings.SelectedAnalogOutputModule : pidSettings.SelectedAnalogOutputModule + 1;
                    string comment = "Output" + newLine + "Analog: Node " + pidSettings.SelectedAnalogOutputNodeNumber.ToString() + " - Expansion Module " + moduleNumber.ToString() + " - AQ" + pidSettings.SelectedAnalogOutput.ToString();
                    mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, comment);
                    mnemonicList.AddMnemonic(mnemonic);
                }
            }
            else
            {
                //Data register.	
                mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Output" + newLine + "Data Register " + GlobalFunctions.IncrementOperand(GetOperand(1).AllocationNumber, 66));
                // When analog output is off, the output label names the address found at offset 66
                // from S1's allocation number through IncrementOperand.
                mnemonicList.AddMnemonic(mnemonic);
            }

            // F1 formatting rounds to one decimal place in the current culture, so a maximum of 0
            // becomes "0.0" and 12.345 becomes "12.3".
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Max value of MV" + newLine + pidSettings.DataRegisterOutputMaximumValue.ToString("F1")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output - Min value of MV" + newLine + pidSettings.DataRegisterOutputMinimumValue.ToString("F1")));
            // Hidden entries such as this "Reserved" one still take a position in the list, so
            // removing any of them would shift every later entry.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Reserved");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            //Process variable (PV)
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Process Variable");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            //SetPoint 
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Set Point" + newLine + pidSettings.SetPoint.ToString("F1")));
            //Remote SetPoint		
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Remote Set Point");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            //KP
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Kp (Gain)" + newLine + pidSettings.Kp.ToString("F5")));
            //KAI
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Ki (Integral)" + newLine + pidSettings.Ki.ToString("F5")));
            //KD
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Kd (Derivative)" + newLine + pidSettings.Kd.ToString("F5")));
            //Derivative decay factor.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Kdf (Decay Factor)");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            //Manual Mode Output value.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Manual Mode Output MV");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            //Output value.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Output MV");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            //Space holder..
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Reserved");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            //SampingTime.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Sampling Time");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            //PV Lower range value.		
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "PV Lower Range Value" + newLine + pidSettings.PvLowerRangeValue.ToString("F1")));

            //PV upper range value
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "PV Upper Range Value" + newLine + pidSettings.PvUpperRangeValue.ToString("F1")));
            // The SP and MV limits are written from the settings with one decimal place. Their
            // defaults of 0 and 100 give "0.0" and "100.0".
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "SP Low Limit" + newLine + pidSettings.SpLowLimit.ToString("F1")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "SP High Limit" + newLine + pidSettings.SpHighLimit.ToString("F1")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output MV Low Limit" + newLine + pidSettings.MvLowLimit.ToString("F1")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Output MV High Limit" + newLine + pidSettings.MvHighLimit.ToString("F1")));

            // The error status entry always carries the fixed text "0" and is hidden. It is not
            // read from any setting.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Error Status" + newLine + "0");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            //Space holder..
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Reserved");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            // These range entries write a constant 0 formatted as "0.0" and do not read any
            // setting.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "SP LRV (Lower Range Value)" + newLine + 0d.ToString("F1"));
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "SP URV (Upper Range Value)" + newLine + 0d.ToString("F1"));
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            // Both of these entries, like the SP range pair above, write a fixed zero rather than
            // a stored value.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Output MV while PID Inhibited" + newLine + 0d.ToString("F1"));
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Offset" + newLine + 0d.ToString("F1"));
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            // The self-tuning values use mixed precision: the dead band and the Kp limits use F2,
            // the Ki limits and the control period use F1, and the ST cycles are written as plain
            // integers.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Dead band" + newLine + pidSettings.DeadBand.ToString("F2"));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "ST Update Cycle" + newLine + pidSettings.STUpdateCycle.ToString());
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Kp Low Limit" + newLine + pidSettings.KpLowLimit.ToString("F2"));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Kp High Limit" + newLine + pidSettings.KpHighLimit.ToString("F2"));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Ki Low Limit" + newLine + pidSettings.KiLowLimit.ToString("F1"));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Ki High Limit" + newLine + pidSettings.KiHighLimit.ToString("F1"));
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Control Period" + newLine + pidSettings.ControlPeriod.ToString("F1"));
            mnemonicList.AddMnemonic(mnemonic);
            // This output value entry is constant and hidden, just like the other fixed-zero
            // entries.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Output MV (Analog value)" + newLine + 0d.ToString("F1"));
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "ST Cycle" + newLine + pidSettings.STCycle.ToString());
            mnemonicList.AddMnemonic(mnemonic);
            //Space holder ..
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Reserved");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            // Each boolean mode becomes a word rather than a number. For example, DirectControl
            // false produces "Reverse", and CascadeControl false produces "Auto".
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Control Action" + newLine + (pidSettings.DirectControl ? "Direct" : "Reverse")));

            //Control mode Sample: Cascade control automatically.
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Control Mode" + newLine + (pidSettings.CascadeControl ? "Cascade" : "Auto")));

            // A master number is written only when cascade control is on and a number other than
            // -1 is set. Otherwise the entry is still added, with an empty value, so the sequence
            // length stays constant.
            if (pidSettings.CascadeControl && pidSettings.CascadePIDDnumber != -1)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Master PIDD" + newLine + pidSettings.CascadePIDDnumber.ToString()));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Master PIDD" + newLine + String.Empty));
            }
            // These four flags default to true in PIDDSettings, so a fresh instruction shows
            // "Enabled", "Dependent", "Enabled" and "Enabled".
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "PV Tracking" + newLine + (pidSettings.PVTrackingEnabled ? "Enabled" : "Disabled")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Kp Dependent" + newLine + (pidSettings.KpDependent ? "Dependent" : "Independent")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Derivative" + newLine + (pidSettings.DerivativeEnabled ? "Enabled" : "Disabled")));
            mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Derivative Decay" + newLine + (pidSettings.DecayEnabled ? "Enabled" : "Disabled")));

            //Control output.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Control output" + newLine + "0");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);

            // Only the run-permission entry reflects EnableAutoTuning. The gain-change and running
            // entries after it are fixed, hidden texts.
            if (pidSettings.EnableAutoTuning)
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Self tuning Run permission" + newLine + "Enabled"));
            }
            else
            {
                mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, "Self tuning Run permission" + newLine + "Disabled"));
            }
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Self tuning Gain change" + newLine + "No change");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Self tuning Running" + newLine + "No running");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
            // The block ends with a hidden "Reserved" entry. After this, AppendMnemonicEx
            // continues with S1 through S3.
            mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Reserved");
            mnemonic.IsMnemonicVisible = mnemonicIsVisible;
            mnemonicList.AddMnemonic(mnemonic);
        }

        /// <summary>
        /// get Integer value for breaking the fields	
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            // Maps operand indexes to monitor type codes. S1, SP, PV and MV share one code, while
            // S2 and S3 share another. The control operand, operand 7, the panel settings and
            // out-of-range indexes all return 0.
            switch (operandIndex)
            {
                case 1:
                case 4:
                case 5:
                case 6:
                    return 20;

                case 2:
                case 3:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// get the datatypes of the operands of PIDD	
        /// </summary>
        /// <param name="operandIndex">index of the operand.</param>		
        /// <returns>the data type of the operand</returns>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // S1 and operands 4 to 7 are Float, while S2 and S3 are DBit. Indexes 0 and 8, and
            // anything out of range, return INVALID_DATA_TYPE.
            switch (operandIndex)
            {
                case 1:
                case 4:
                case 5:
                case 6:
                case 7:
                    return EnumDataTypes.Float;
                case 2:
                case 3:
                    return EnumDataTypes.DBit;

                default:
                    return EnumDataTypes.INVALID_DATA_TYPE;
            }
        }

        /// <summary>
        /// the number of occupied ops.	
        /// </summary>
        /// <param name="operandIndex"></param>
        /// <param name="symbolTable"></param>		
        /// <returns>
        ///  number of operands for this instruction.
        /// </returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            // Returns how many operands each slot occupies, without reading symbolTable. S1 spans
            // 50, S3 spans 32, and S2 plus slots 4 to 7 span one each. The control operand, panel
            // settings and unknown indexes report 0.
            switch (operandIndex)
            {
                case 1:
                    return 50;   

                case 2:
                case 4:
                case 5:
                case 6:
                case 7:
                    return 1;

                case 3:
                    return 32;

                default:
                    return 0;
            }
        }

        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            // Only S1, S2 and S3 can be edited without the dialog. Every other index, including
            // the derived SP, PV and MV slots, returns false.
            if ((operandIndex < 1) || (operandIndex > 3))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// return rung element size
        /// </summary>
        /// <returns></returns>
        public override Size GetRungElementSize()
        {
            // This width of 7 is also what the constructor adds to the start X when it computes
            // the end position.
            return new Size(7, 1);
        }

        #endregion
    }

    #endregion

    #region PIDD Class

    /// <summary>
    /// Holds every PIDD parameter as a plain value, either in backing fields with initialisers or
    /// in auto-properties set by the constructor. It is marked Serializable and has a public
    /// parameterless constructor and public read/write properties.
    /// </summary>
    [Serializable]
    public class PIDDSettings : IRungElementConfiguration
    {
        #region Data members

        /// <summary>
        /// The initialisers run before the constructor body. Any value the constructor also
        /// assigns, such as the analog input module and channel, ends up with the constructor's
        /// value, not the one written here.
        /// </summary>
        private double setPoint = 50d;
        private double kp = 1d;
        private double ki = 1d;
        private double kd = 0d;
        private double kFactor = -0.08;
        private uint samplingTime = 100u;
        private double pvLowerLimit = 0d;
        private double pvUpperLimit = 100d;
        private double spLowLimit = 0d;
        private double spHighLimit = 100d;
        private double mvLowerLimit = 0d;
        private double mvUpperLimit = 100d;
        private bool directControl = false;
        private bool cascadeControl = false;

        private bool pVTrackingEnabled = true;
        private bool kpDependent = true;
        private bool derivativeEnabled = true;
        private bool decayEnabled = true;
        /// <summary>
        /// Both PIDD numbers start at -1. For CascadePIDDnumber, AppendMnemonicsForPiddParameters
        /// treats -1 as "no master" and writes an empty value.
        /// </summary>
        private int piddNumber = -1;
        private int cascadePiddNumber = -1;

        private bool analogInputEnable = false;
        /// <summary>
        /// Although the initialisers set -1 here, the constructor replaces both of these with 0 or
        /// the first available address. A freshly built instance never holds -1 in these fields.
        /// </summary>
        private int selectedAnalogInputModule = -1;
        private int selectedAnalogInput = -1;
        private int selectedNodeNumber = 0;
        #endregion

        /// <summary>
        /// Sets each auto-property to false or 0, resets the analog module and node selections to
        /// 0, and picks default analog channels from the PLC-type helper.
        /// </summary>
        public PIDDSettings()
        {
            AnalogValue = false;
            AnalogOutputEnable = false;
            SelectedAnalogOutputModule = 0;
            // The channel defaults depend on what the PLCTypeDependentFunctionality singleton
            // returns at construction time. DeepClone goes through this constructor too, so it
            // also makes these calls before overwriting the values.
            List<int> rangeAnalogOutput = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule);
            // Takes the first address of the CPU/HMI output range. If that range is empty, the
            // channel falls back to 0 instead of throwing on index 0.
            SelectedAnalogOutput = 0 < rangeAnalogOutput.Count ? rangeAnalogOutput[0] : 0;
            SelectedAnalogInputModule = 0;
            List<int> rangeAnalogInput = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule);
            // Uses the same first-entry-or-0 rule for the analog input channel, replacing the -1
            // field initialiser.
            SelectedAnalogInput = 0 < rangeAnalogInput.Count ? rangeAnalogInput[0] : 0;
            SelectedAnalogOutputNodeNumber = 0;
            DataRegisterOutputMaximumValue = 0d;
            DataRegisterOutputMinimumValue = 0d;
            DigitalValue = false;
            ControlPeriod = 0d;
            EnableAutoTuning = false;
            DeadBand = 0d;
            STCycle = 0;
            STUpdateCycle = 0;
            KpHighLimit = 0d;
            KpLowLimit = 0d;
            KiHighLimit = 0d;
            KiLowLimit = 0d;
        }

        #region Properties for XML serialization

        /// <summary>
        /// Each property is a direct pass-through to its backing field, with no validation. Limits
        /// can therefore be set in any order, and low above high is not rejected.
        /// </summary>
        public double SetPoint { get { return setPoint; } set { setPoint = value; } }
        public double Kp { get { return kp; } set { kp = value; } }
        public double Ki { get { return ki; } set { ki = value; } }
        public double Kd { get { return kd; } set { kd = value; } }
        public double KFactor { get { return kFactor; } set { kFactor = value; } }
        public uint SamplingTime { get { return samplingTime; } set { samplingTime = value; } }		
        public double PvLowerRangeValue { get { return pvLowerLimit; } set { pvLowerLimit = value; } }
        public double PvUpperRangeValue { get { return pvUpperLimit; } set { pvUpperLimit = value; } }
        public double SpLowLimit { get { return spLowLimit; } set { spLowLimit = value; } }
        public double SpHighLimit { get { return spHighLimit; } set { spHighLimit = value; } }
        public double MvLowLimit { get { return mvLowerLimit; } set { mvLowerLimit = value; } }
        public double MvHighLimit { get { return mvUpperLimit; } set { mvUpperLimit = value; } }
        public bool DirectControl { get { return directControl; } set { directControl = value; } }
        public bool CascadeControl { get { return cascadeControl; } set { cascadeControl = value; } }
        public bool PVTrackingEnabled { get { return pVTrackingEnabled; } set { pVTrackingEnabled = value; } }
        public bool KpDependent { get { return kpDependent; } set { kpDependent = value; } }
        public bool DerivativeEnabled { get { return derivativeEnabled; } set { derivativeEnabled = value; } }
        public bool DecayEnabled { get { return decayEnabled; } set { decayEnabled = value; } }
        public int PiddNumber { get { return piddNumber; } set { piddNumber = value; } }
        public int CascadePIDDnumber { get { return cascadePiddNumber; } set { cascadePiddNumber = value; } }
        #endregion

        #region Analog Input
        /// <summary>
        /// These values drive the analog-input branch of AppendMnemonicsForPiddParameters. The
        /// CPU/HMI label appears only when both the module and the node are 0.
        /// </summary>
        public bool AnalogInputEnable { get { return analogInputEnable; } set { analogInputEnable = value; } }
        public int SelectedAnalogInputModule {  get { return selectedAnalogInputModule; } set { selectedAnalogInputModule = value; } }
        public int SelectedAnalogInput { get { return selectedAnalogInput; } set { selectedAnalogInput = value; } }
        public int SelectedNodeNumber { get { return selectedNodeNumber; } set { selectedNodeNumber = value; } }
        #endregion

        #region Analog output or Data register
        /// <summary>
        /// Auto-properties have no initialisers. Their starting values come entirely from the
        /// constructor body.
        /// </summary>
        public bool AnalogValue { get; set; }
        public bool AnalogOutputEnable { get; set; }
        public int SelectedAnalogOutputModule { get; set; }
        public int SelectedAnalogOutput { get; set; }
        public int SelectedAnalogOutputNodeNumber { get; set; }
        public double DataRegisterOutputMaximumValue { get; set; }
        public double DataRegisterOutputMinimumValue { get; set; }
        #endregion

        #region Digital Value
        public bool DigitalValue { get; set; }
        #endregion

        #region Control Period
        public double ControlPeriod { get; set; }
        #endregion

        #region Self tuning
        public bool EnableAutoTuning { get; set; }
        public double KpHighLimit { get; set; }
        public double KpLowLimit { get; set; }
        public double KiHighLimit { get; set; }
        public double KiLowLimit { get; set; }
        public double DeadBand { get; set; }
        public int STCycle { get; set; }
        public int STUpdateCycle { get; set; }
        #endregion

        #region Clone

        /// <summary>
        /// Builds a new instance and then assigns every backing field and every auto-property from
        /// this one. All members are value types, so the copy shares no state with the source.
        /// </summary>
        public IRungElementConfiguration DeepClone()
        {
            // The object initialiser runs after the constructor. The range lookups in the
            // constructor are therefore overwritten by the copied SelectedAnalogInput and
            // SelectedAnalogOutput values.
            return new PIDDSettings()
            {
                setPoint = this.setPoint,
                kp = this.kp,
                ki = this.ki,
                kd = this.kd,
                kFactor = this.kFactor,
                samplingTime = this.samplingTime,

                pvLowerLimit = this.pvLowerLimit,
                pvUpperLimit = this.pvUpperLimit,

                spLowLimit = this.spLowLimit,
                spHighLimit = this.spHighLimit,

                mvLowerLimit = this.mvLowerLimit,
                mvUpperLimit = this.mvUpperLimit,

                directControl = this.directControl,
                cascadeControl = this.cascadeControl,
                
                pVTrackingEnabled = this.pVTrackingEnabled,
                kpDependent = this.kpDependent,
                derivativeEnabled = this.derivativeEnabled,
                decayEnabled = this.decayEnabled,
                piddNumber = this.piddNumber,
                cascadePiddNumber = this.cascadePiddNumber,

                analogInputEnable = this.analogInputEnable,
                selectedAnalogInputModule = this.selectedAnalogInputModule,
                selectedAnalogInput = this.selectedAnalogInput,
                selectedNodeNumber = this.selectedNodeNumber,

                //Analog Value   
                AnalogValue = this.AnalogValue,
                //Remote Set Extension
                AnalogOutputEnable = this.AnalogOutputEnable,
                SelectedAnalogOutputModule = this.SelectedAnalogOutputModule,
                SelectedAnalogOutput = this.SelectedAnalogOutput,
                SelectedAnalogOutputNodeNumber = this.SelectedAnalogOutputNodeNumber,
                DataRegisterOutputMaximumValue = this.DataRegisterOutputMaximumValue,
                DataRegisterOutputMinimumValue = this.DataRegisterOutputMinimumValue,
                //Digital Value
                DigitalValue = this.DigitalValue,
                //Control Time
                ControlPeriod = this.ControlPeriod,
                //Self Tuning
                EnableAutoTuning = this.EnableAutoTuning,
                KpHighLimit = this.KpHighLimit,
                KpLowLimit = this.KpLowLimit,
                KiHighLimit = this.KiHighLimit,
                KiLowLimit = this.KiLowLimit,
                DeadBand = this.DeadBand,
                STCycle = this.STCycle,
                STUpdateCycle = this.STUpdateCycle
            };
        }
        #endregion
    }

    #endregion
}
