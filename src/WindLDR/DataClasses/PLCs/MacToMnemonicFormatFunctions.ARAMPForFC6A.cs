/*
 * Turns the machine code of one ARAMP instruction for FC6A back into mnemonic lines. It emits the
 * instruction line with its table-number operand, then lines for the reversible control mode, step
 * count, start step and interrupt step. For each step it emits the steady pulse frequency,
 * frequency change time, preset value, direction, acceleration order and next step, and finally
 * the remaining operands. codeIndex moves through machineCode as fields are read, while
 * numberOfBytesProcessed collects the size that, rounded up to 4, is added to programAddress for
 * the caller's next instruction.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.PLCs
{
    partial class MacToMnemonicFormatFunctions
    {
        public static void ARAMPForFC6A(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress
                                    , ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Byte count of the instruction, kept apart from codeIndex; only this count decides
            // how far programAddress moves at the end.
            int numberOfBytesProcessed = 0;
            int j,tempCounter;

            // The table number sits offsetToInstCode bytes after the instruction's start in
            // machineCode.
            byte tableNumber = machineCode[programAddress + offsetToInstCode];
            // The symbol table's answer must be integer text for Convert.ToInt32; the operand
            // shown is that number plus one, so an answer of 0 shows as 1.
            int opr = Convert.ToInt32(plc.SymbolTable.CheckAndAdd(tableNumber.ToString())) + 1;
            IMnemonic tempMnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, opr.ToString());
            
            // Copies the instruction's own code bytes, starting at codeIndex, into the first line.
            for (j = 0; j < instruction.MachineCodeSize; j++)
            {
                tempMnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            }
            tempMnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(tempMnemonic);
            numberOfBytesProcessed += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            int mask = 0x0000;
            // Only bits 2 and 3 of the byte after the instruction code count: 4 is single, 8 is
            // dual, and 0 or 0x0C fall to disable, so 0x05 masks to 4 and shows single.
            int reversible = machineCode[codeIndex] & 0x0C;
            IMnemonic tempMnemonic1 = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Reversible Control Disable");
            // This line owns no machine code bytes, although codeIndex still steps past the byte
            // it describes.
            tempMnemonic1.MachineCodeBytes = 0;

            if (reversible == 4)
                tempMnemonic1.Operand ="Reversible Control Single";
            else if (reversible == 8)
                tempMnemonic1.Operand = "Reversible Control Dual";
            else
                tempMnemonic1.Operand = "Reversible Control Disable";
            
               
            mnemonicList.AddMnemonic(tempMnemonic1);
            codeIndex = codeIndex + 1;
                

            //Steps Information
            //Steps
            int steps = machineCode[codeIndex];
            // The step count also sets how many step blocks the loop below decodes; 0 decodes
            // none.
            IMnemonic tempMnemonicSteps = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Steps " + steps.ToString());
            tempMnemonicSteps.MachineCodeBytes = 1;
            tempMnemonicSteps.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(tempMnemonicSteps);
            codeIndex = codeIndex + 1;

            //Step Address
            int stepAddress = machineCode[codeIndex];
            IMnemonic tempMnemonicStepAddress = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Start Step " + stepAddress.ToString());
            tempMnemonicStepAddress.MachineCodeBytes = 1;
            tempMnemonicStepAddress.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(tempMnemonicStepAddress);
            codeIndex = codeIndex + 1;

            //Interrupt Step
            int interruptStep = machineCode[codeIndex];
            IMnemonic tempMnemonicInterruptStep = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Interrupt Step " + interruptStep.ToString());
            // The interrupt step takes two bytes in codeIndex, but only the first is stored in its
            // line.
            tempMnemonicInterruptStep.MachineCodeBytes = 2;
            tempMnemonicInterruptStep.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(tempMnemonicInterruptStep);
            numberOfBytesProcessed++;
            codeIndex = codeIndex + 2;


            //Steady steps
            for (int i = 1; i <= steps; i++)
            {
                //Steady PulseFrequency
                byte[] tempByte=new byte[4];

                // Header line for the step, numbered from 1, with no machine code.
                IMnemonic tempMnemonicStep = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Step " + i.ToString());
                tempMnemonicStep.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(tempMnemonicStep);

                for (j = 0; j < 4; j++)
                {
                    tempByte[j] = machineCode[codeIndex];
                    numberOfBytesProcessed++;
                    codeIndex = codeIndex + 1;
                }
                int steadyPulseFrequency = 0;

                // With IsEndianUpperWord the four bytes form a little-endian value; otherwise the
                // words swap, high word from bytes 1 and 0, low word from bytes 3 and 2. Bytes 10
                // 27 00 00 give 10000 the first way and 0x27100000 the second.
                if (Globals.Functions.GlobalFunctions.IsEndianUpperWord)
                {
                    steadyPulseFrequency = tempByte[3] << 24 | tempByte[2] << 16 | tempByte[1] << 8 | tempByte[0];
                }
                else
                {
                    steadyPulseFrequency = tempByte[1] << 24 | tempByte[0] << 16 | tempByte[3] << 8 | tempByte[2];
                }
                IMnemonic tempMnemonicSteadyPulseFrequency = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Steady pulse frequency " + steadyPulseFrequency.ToString());
                for (j = 0; j < 4; j++)
                {
                    tempMnemonicSteadyPulseFrequency.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                tempMnemonicSteadyPulseFrequency.MachineCodeBytes = 6;
                mnemonicList.AddMnemonic(tempMnemonicSteadyPulseFrequency);

                numberOfBytesProcessed += 2;
                codeIndex = codeIndex + 2;

                //Frequency change time
                byte tempByte1, tempByte2;
                tempByte1 = machineCode[codeIndex];
                numberOfBytesProcessed++;
                codeIndex = codeIndex + 1;
                tempByte2 = machineCode[codeIndex];
                numberOfBytesProcessed++;
                codeIndex = codeIndex + 1;
                // A little-endian word: bytes E8 03 give 1000.
                int freqChangeTime = tempByte2 << 8 | tempByte1;
                IMnemonic tempMnemonicFreqChangeTime = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Frequency change time " + freqChangeTime.ToString());
                tempMnemonicFreqChangeTime.SetMachineCode(0, tempByte1);
                tempMnemonicFreqChangeTime.SetMachineCode(1, tempByte2);
                mnemonicList.AddMnemonic(tempMnemonicFreqChangeTime);

                //Preset Value
                tempByte = new byte[4];
                int presetValue = 0;

                for (j = 0; j < 4; j++)
                {
                    tempByte[j] = machineCode[codeIndex];
                    numberOfBytesProcessed++;
                    codeIndex = codeIndex + 1;
                }

                // Same two byte orders as the steady pulse frequency.
                if (Globals.Functions.GlobalFunctions.IsEndianUpperWord)
                {
                    presetValue = tempByte[3] << 24 | tempByte[2] << 16 | tempByte[1] << 8 | tempByte[0];
                }
                else
                {
                    presetValue = tempByte[1] << 24 | tempByte[0] << 16 | tempByte[3] << 8 | tempByte[2];
                }

                // Steps back over the four preset bytes so the loop below copies those same bytes
                // into the line; codeIndex and the count then move forward 4 again, ending where
                // the first read ended.
                numberOfBytesProcessed -= 4;
                codeIndex = codeIndex - 4;

                IMnemonic tempMnemonicPresetValue = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Preset value " + presetValue.ToString());
                tempMnemonicPresetValue.MachineCodeBytes = 4;

                // The preset value's text is registered in the symbol table as well.
                plc.SymbolTable.CheckAndAdd(presetValue.ToString());

                for (j = 0; j < 4; j++)
                {
                    tempMnemonicPresetValue.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonicList.AddMnemonic(tempMnemonicPresetValue);
                codeIndex = codeIndex + 4;
                numberOfBytesProcessed += 4;

                //Operation Control
                tempByte1 = machineCode[codeIndex];
                numberOfBytesProcessed++;
                codeIndex = codeIndex + 1;
                tempByte2 = machineCode[codeIndex];
                numberOfBytesProcessed++;
                codeIndex = codeIndex + 1;
                // Operation control word: 1 reverses direction, 2 puts acceleration later, 3 does
                // both; any other value keeps Direction Forward and Acceleration First.
                int opControl = tempByte2 << 8 | tempByte1;
                IMnemonic tempMnemonicOpControl = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Direction Forward");
                IMnemonic tempMnemonicPulseMode = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Acceleration First");
                
                if (opControl == 1)
                    tempMnemonicOpControl.Operand = "Direction Reverse";
                else if (opControl == 2)
                    tempMnemonicPulseMode.Operand = "Acceleration Later";
                else if (opControl == 3)
                {
                    tempMnemonicPulseMode.Operand = "Acceleration Later";
                    tempMnemonicOpControl.Operand = "Direction Reverse";
                }
                // Without reversible control the direction shows "-", as the instruction lists it.
                if (reversible == 0)
                    tempMnemonicOpControl.Operand = "Direction -";

                // Convert.ToByte throws OverflowException for a word above 255; otherwise the
                // stored byte is the value itself, 3 for reverse with later acceleration.
                tempMnemonicOpControl.SetMachineCode(0, Convert.ToByte(opControl));
                mnemonicList.AddMnemonic(tempMnemonicOpControl);

                // The acceleration line carries no bytes; it shares the operation control byte
                // stored with the direction.
                tempMnemonicPulseMode.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(tempMnemonicPulseMode);

                //Next Step
                tempByte1 = machineCode[codeIndex];
                numberOfBytesProcessed++;
                codeIndex = codeIndex + 1;
                tempByte2 = machineCode[codeIndex];
                // Next step is a little-endian word, low byte first.
                int nextStep = tempByte2 << 8 | tempByte1;
                IMnemonic tempMnemonicNextStep = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Next Step " + nextStep.ToString());
                tempMnemonicNextStep.SetMachineCode(0, tempByte1);
                tempMnemonicNextStep.SetMachineCode(1, tempByte2);
                mnemonicList.AddMnemonic(tempMnemonicNextStep);
                numberOfBytesProcessed++;
                codeIndex = codeIndex + 1;
            }
            
            
            // Decodes the operands left after the table number. GetMnemonicOperand sets mask to
            // the bytes the operand takes, and the inner loop copies and consumes exactly that
            // many.
            for (tempCounter = 0; tempCounter < (instruction.NumberOfOperands - 1); tempCounter++)
            {
                mask = 0x0000;
                string nextByte = string.Empty;
                nextByte = plc.GetMnemonicOperand(machineCode, codeIndex, ref mask, -1);
                // An empty S3 goes down as FF FF and is listed "-", as the instruction lists it.
                if (machineCode[codeIndex] == 0xFF && machineCode[codeIndex + 1] == 0xFF)
                {
                    nextByte = "-";
                }
                else if (nextByte != string.Empty)
                {
                    // A non-empty operand is replaced by the text the symbol table returns.
                    nextByte = plc.SymbolTable.CheckAndAdd(nextByte);
                }
                tempMnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, nextByte);
                for (j = 0; j < mask; j++)
                {
                    tempMnemonic.SetMachineCode(j, machineCode[codeIndex]);
                    codeIndex = codeIndex + 1;
                }
                // Each operand line is given 2 machine code bytes, whatever mask was.
                tempMnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(tempMnemonic);
                numberOfBytesProcessed += mask;
            }
            // The last line in the list gets 2 more machine code bytes, and the count gains the
            // same 2.
            mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes = (short)(mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes + 2);
            numberOfBytesProcessed = numberOfBytesProcessed + 2;
            // Rounds the count up to a multiple of 4 and moves codeIndex by the same padding: 37
            // becomes 39 after the added 2, remainder 3, so 1 more byte gives 40.
            int remainderBy4 = numberOfBytesProcessed % 4;
            if (remainderBy4 != 0)
            {
                numberOfBytesProcessed = numberOfBytesProcessed + (4 - remainderBy4);
                codeIndex = codeIndex + (4 - remainderBy4);
            }
            // programAddress moves by the rounded count, so the caller's next instruction starts
            // after the padding.
            programAddress = programAddress + numberOfBytesProcessed;
        }
    }
}
