/*
 * Lets the simulated PLC answer maintenance-protocol requests from another process over a pair of
 * named pipes, and supplies operand access helpers used while the simulation runs.
 * StartSimPLCServer launches two loops that share a blocking queue. One loop reads each request
 * frame from a pipe, ProcessPLCCommands checks its BCC and dispatches it to the read or write
 * handler, and the reply frame is queued; the other loop takes replies off the queue and writes
 * them back. Both loops share the errorCount counter and the runPLCService flag, so StopPLCServer
 * clears the flag before cancelling their tokens. Device memory access and power changes take
 * syncObjectExecution, and InternalOperandType maps the one-character device codes of a frame to
 * operand types.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;
using WindLDR.TagManager;
using WindLDR.Globals;
using System.Threading;
using System.IO.Ports;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using CommonClasses.DataClasses.ErrorLogHandler;
using System.IO.Pipes;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Globals.NamedPipe;
using CommunicationManager.TCE;
using Enums = WindLDR.Globals.Enums;
using Constants = WindLDR.Globals.Constants;

#endregion

namespace WindLDR.MonitorSimulationManager.Simulation
{
    #region Class SimPLC

    public partial class SimPLC : PLC
    {
        #region Member Variables

        private static SimPLC instance = null;

        /// <summary>
        /// Error codes are two ASCII digits placed after the '2' status byte by WriteErrorResponse.
        /// CRC_ERROR is sent when VerifyRequest rejects the frame, and OPERAND_RANGE_INVALID is
        /// sent when a read or write could not be carried out.
        /// </summary>
        private static readonly byte[] CRC_ERROR = [Convert.ToByte('0'), Convert.ToByte('4')];
        private static readonly byte[] OPERAND_RANGE_INVALID = [Convert.ToByte('0'), Convert.ToByte('6')];

        #endregion //Member Variables
        
        #region TurnOff

        /// <summary>
        /// Method that simulates power off behavior
        /// </summary>
        public void TurnOff()
        {
            // Power is changed under the same lock that the operand read and write helpers below
            // take, so the change cannot interleave with one of those locked accesses.
            lock (syncObjectExecution)
            {
                m_Power = false;
            }
        }

        #endregion //TurnOff

        #region TurnOn

        /// <summary>
        /// Method that simulates power on behavior, initialises the operands
        /// </summary>
        public void TurnOn()
        {
            // Setting the flag and reinitializing the operands happen inside one lock, so a locked
            // read or write sees either the old state or the fully initialized one.
            lock (syncObjectExecution)
            {
                //set Power up flag
                m_Power = true;
                InitializeOperands();
            }
        }
        #endregion //TurnOn

        /// <summary>
        /// Declared with new, so it hides the base PLC property; only code that holds the object as
        /// SimPLC reaches these accessors.
        /// </summary>
        public new int CommunicationMode
        {
            // The getter is private, so only SimPLC code reads it. Under association simulation it
            // reports mode 0 whatever value is stored, while the setter keeps storing values for
            // when association simulation is off.
            private get
            {
                if (GlobalFunctions.IsAssociationSimulation)
                {
                    return 0;
                }
                else
                {
                    return communicationMode;
                }
            }

            set
            {
                communicationMode = value;
            }
        }

        #region RandomSeed

        public long RandomSeed
        {
            get { return randomSeed; }
            set { randomSeed = value; }
        }

        #endregion //RandomSeed

        #region ScriptStack

        /// <summary>
        /// Returns the stack instance held by this object itself, so pushes and pops by callers
        /// change the simulator's script stack directly.
        /// </summary>
        public Stack<string> ScriptStack
        {
            get { return scriptStack; }
        }
        #endregion

        #region GetScriptCommands

        /// <summary>
        /// Returns null rather than throwing when no command list has been registered under the id.
        /// </summary>
        public List<SimScriptCommand> GetScriptCommands(int id)
        {
            if (scriptCommands.ContainsKey(id))
                return scriptCommands[id];
            else
                return null;
        }
        #endregion
        #region SetScriptCommands

        /// <summary>
        /// Registers the list under the id with Add; GetScriptCommands reads it back by the same
        /// id.
        /// </summary>
        public void SetScriptCommands(int id, List<SimScriptCommand> commands)
        {
            scriptCommands.Add(id, commands);
        }
        #endregion

        #region GetInstructionImpl

        /// <summary>
        /// Failing lookups return null. An index at or beyond Count is checked explicitly, and
        /// anything else the access throws, such as for a negative index or a null list, is caught
        /// and turned into null, so callers must test for null.
        /// </summary>
        public InstructionImpl GetInstructionImpl(int index)
        {
            try
            {
                if (index < m_lstInstructionImpl.Count)
                {
                    return m_lstInstructionImpl[index];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }			
        }

        #endregion //GetInstructionImpl

        #region GetInstructionImplCount

        public int GetInstructionImplCount()
        {
            // A null instruction list counts as empty, matching GetInstructionImpl's null result
            // for any index.
            if (m_lstInstructionImpl != null)
            {
                return m_lstInstructionImpl.Count;
            }
            else
            {
                return 0;
            }
        }

        #endregion //GetInstructionImplCount

        #region AddAnalogInputFB
        public void AddAnalogInputFB(InstructionImpl fbImpl)
        {
            // The function block is dropped without notice when the analog list has not been
            // created.
            if (analogFbImpl != null)
            {
                analogFbImpl.Add(fbImpl);
            }
        }
        #endregion

        #region ForceSuspended
        public bool ForceSuspended
        {
            get
            {
                return forceSuspended;
            }
        }
        #endregion

        #region Properties

        public CalcRegister CalcRegister
        {
            get { return m_CalcRegister; }
            set { m_CalcRegister = value; }
        }

        #endregion //Properties

		#region GetCommunicationSetting

        public byte[] GetCommunicationSetting(int p)
        {
            // Delegates to the function-area settings, passing p through unchanged.
            return m_FunctionAreaSettings.GetCommunicationSetting(p);
        }
		
		#endregion //GetCommunicationSetting
		
        #region GetReferenceDeviceForIndirectionDevice

        /// <summary>
        /// FUnctipm that returns the actual (reference) device for the indirection operand
        /// </summary>
        /// <param name="operand"></param>
        /// <returns></returns>
        public int GetReferenceDeviceForIndirectionDevice(MonitorOperand operand)
        {
            // Wraps the out-parameter overload below. It returns -1 when the indirection cannot be
            // resolved, and otherwise the allocation number of the resolved device.
            MonitorOperand retOperand;
            if (!GetReferenceDeviceForIndirectionDevice(operand, out retOperand))
                return -1;
            else
                return retOperand.AllocationNumber;
        }

        #region GetReferenceDeviceForIndirectionDevice

        /// <summary>
        /// Function that returns the actual (reference) device for the indirection operand
        /// </summary>     
        /// <returns></returns>
        public bool GetReferenceDeviceForIndirectionDevice(MonitorOperand operand, out MonitorOperand retOperand)
        {
            // Resolves an indirection operand by reading the current value of its index device and
            // offsetting the base device by that amount. Any failure returns false with retOperand
            // still null.
            retOperand = null;

            //Check if the device passed is an indirection device
            if (operand.OperandType != EnumOperandTypes.Indirection)
            {
                //return the operand passed as-is 
                retOperand = operand;
                return true;
            }
            string indirectionPrefix;
            string indirectionDevice;

            //Split the operand into "allocation prefix+number" and "ADIxxxxx"
            if (!GlobalFunctions.GetAllocationNumberSplitIndirectionDevice(operand.OperandString, out indirectionPrefix, out indirectionDevice))
            {
                // The split fails when the operand string does not yield a base-device part and an
                // index-device part, and then nothing is resolved.
                return false;
            }

            //Check if it is a valid operand
            MonitorOperand OperandToCheck = new MonitorOperand(indirectionDevice);

            // The index device is read from simulated memory as a double word, converted using its
            // operand string and truncated to int. This signed value is the offset applied to the
            // base device.
            int index = (int)(GlobalFunctions.GetDoubleWordValue(
                ReadDoubleWordOperand(OperandToCheck.OperandType, OperandToCheck.AllocationNumber), OperandToCheck.OperandString));

            string newDeviceString = indirectionPrefix;
            // An index of zero keeps the base device unchanged, so no increment or decrement is
            // attempted.
            if (index != 0)
            {
                string tempString;
                if (index < 0)  //negative index
                {
                    // A negative index is negated and passed to DecrementOperand, so an index of
                    // -3 moves the base device back by 3. A positive index such as 5 moves it
                    // forward by 5 through IncrementOperand.
                    tempString = GlobalFunctions.DecrementOperand(indirectionPrefix, (uint)(index * -1));
                }
                else
                {
                    tempString = GlobalFunctions.IncrementOperand(indirectionPrefix, (uint)index);
                }

                if (string.IsNullOrEmpty(tempString) || tempString == newDeviceString)
                {
                    //Error: increment of the current index device results in default/Null (or) same device
                    return false;
                }
                //Index is done on the current
                newDeviceString = tempString;
            }

            //Validate the operand
            TagValidator currentTagValidatorInstance = TagValidator.Instance;
            // The candidate string is passed by ref and the validator must return 1 for it to be
            // accepted against the current PLC's range. Any other result rejects the offset
            // device.
            if (currentTagValidatorInstance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref newDeviceString) != 1)
            {
                //Invalid Index value input
                return false;
            }

            //Create and Return the Reference device Operand string
            retOperand = new MonitorOperand(newDeviceString);
            return true;
        }	
        #endregion //GetReferenceDeviceForIndirectionDevice

        #endregion //GetReferenceDeviceForIndirectionDevice

		#region StartSimPLCServer

        public void StartSimPLCServer() 
        {
            // The pipe servers run only under association simulation; in any other mode the
            // service flag is cleared and no loop starts.
            if(GlobalFunctions.IsAssociationSimulation)
            {
                // The pipe names are fixed constants, so every start opens the same pair of pipes.
                namedPipePLCSendServerName = Constants.AssociationSimulation.NAMEDPIPE_PLC_SENDSERVER_NAME;
                namedPipePLCReceiveServerName = Constants.AssociationSimulation.NAMEDPIPE_PLC_RECEIVE_SENDSERVER_NAME;

                // The queue, the tokens and the error state are recreated on each start, so tokens
                // cancelled or errors counted by an earlier stop do not carry over.
                plcReceiveQueue = new BlockingCollection<List<byte>>();

                GlobalFunctions.IsSimulationPLCError = false; 
                // runPLCService must be true before the tasks start, because each loop exits as
                // soon as its while test reads it as false.
                runPLCService = true;
                stopPipePLCSendServer = new CancellationTokenSource();
                stopPipePLCReceiveServer = new CancellationTokenSource();

                // With the count at zero and the out-of-range bookkeeping cleared, a new run
                // starts with no counted failures and can report an out-of-range device at once.
                errorCount = 0;
                lastDeviceErrorTime = 0;
                errorDevice.Clear();

                //Task to start server
                Task.Run(ProcessPipePLCReceiveServer);
                // Both loops are started without being awaited. The receive-side loop waits on the
                // queue until the send-side loop produces a reply.
                Task.Run(ProcessPipePLCSendServer);
            }
            else
            {
                runPLCService = false;
            }
        }
        #endregion

        #region StopPLCServer
        public void StopPLCServer() 
        {
            // Stopping does nothing when the service was never started or has already been
            // stopped.
            if (runPLCService)
            {
                // The flag is cleared before the tokens are cancelled. Because of this order, the
                // OperationCanceledException each loop then gets is not counted as an error, and
                // the loops end on their while test.
                runPLCService = false;
                errorCount = 0;
                lastDeviceErrorTime = 0;
                errorDevice.Clear();
                CancelRequest(stopPipePLCSendServer);
                CancelRequest(stopPipePLCReceiveServer);
            }
        }

        /// <summary>
        /// Any exception from Cancel is logged instead of propagating, so StopPLCServer still goes
        /// on to cancel the second token.
        /// </summary>
        private void CancelRequest(CancellationTokenSource token)
        {
            try
            {
                token.Cancel();
            }
            catch (Exception ex)
            {
                //Log exception
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Error));
            }
        }
        #endregion

		#region ProcessPipePLCSendServer

        /// <summary>
        /// Process for plc wind ldr communication server
        /// </summary>
        /// <returns></returns>
        private async void ProcessPipePLCSendServer()
        {
            // Each pass reads one request message from the send pipe, builds its reply and hands
            // it to the other loop through plcReceiveQueue. The loop ends when the service stops
            // or errorCount reaches 5. errorCount is shared with ProcessPipePLCReceiveServer and
            // is reset only there, after a successful write.
            while (runPLCService && errorCount < 5)
            {
                try
                {
                    List<byte> data = new();
                    await NamedPipedUtility.ReadMessageFromClient(namedPipePLCSendServerName, data, stopPipePLCSendServer.Token);
                    // ProcessPLCCommands returns a list in every case, empty for an unknown
                    // command type, and that list is queued as well.
                    List<byte> responseData = ProcessPLCCommands(data);
                    plcReceiveQueue.Add(responseData);                    
                }
                catch (Exception ex)
                {
                    // A cancellation is ignored only once the service is stopping. A cancellation
                    // while runPLCService is still true is treated like any other failure: it adds
                    // one to errorCount atomically and is logged.
                    if (!(ex is OperationCanceledException) || (runPLCService && ex is OperationCanceledException))
                    {
                        Interlocked.Add(ref errorCount, 1);
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Error));
                    }
                }
            }
            // Five counted failures without a successful write between them set the global
            // simulation error flag. Because the count is shared, the other loop also sees it and
            // stops.
            if(errorCount >= 5)
            {
                GlobalFunctions.IsSimulationPLCError = true;
            }
        }
        #endregion

        #region ProcessPipePLCReceiveServer
        private async void ProcessPipePLCReceiveServer()
        {
            while (runPLCService && errorCount < 5)
            {
                try
                {
                    // Take blocks until a reply is queued and throws OperationCanceledException
                    // when the receive token is cancelled, which is how StopPLCServer unblocks
                    // this loop. After each successful pipe write the shared error count is reset
                    // to zero.
                    List<byte> sendData = plcReceiveQueue.Take(stopPipePLCReceiveServer.Token);
                    //write data to the receive server
                    await NamedPipedUtility.WriteMessageToClient(namedPipePLCReceiveServerName, sendData, stopPipePLCReceiveServer.Token);
                    //reset the error count upon successful communication
                    Interlocked.Exchange(ref errorCount, 0);
                }
                catch (Exception ex)
                {
                    // Uses the same counting rule as the send loop. Five failures in a row across
                    // either loop end both loops, while a single successful write in between
                    // starts the count again from zero.
                    if (!(ex is OperationCanceledException) || (runPLCService && ex is OperationCanceledException))
                    {
                        Interlocked.Add(ref errorCount, 1);
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Error));
                    }
                }
            }
            if (errorCount >= 5)
            {
                GlobalFunctions.IsSimulationPLCError = true;
            }
        }

        #endregion
        #region ProcessPLCCommands

        private List<byte> ProcessPLCCommands(List<byte> byteCommand)
        {            
            // Validates the frame and then dispatches on the command byte. The returned list is
            // the complete reply frame that the receive loop writes back.
            List<byte> commandResponse = [];
            
            //Message format of the incoming command:
            //{independent of command main and sub command}
            //05 {Origin Station No. x2} {Destination Station No. x2}    {Command Parameters} {BCC CHecksum} {Termination Command} 
            //<ENQ> {PC No. 00-FF} {PLC No. FF} {Command Parameters} xx <CR>
            //{Comamand Parameters} specified by the command all in ascii format

            if (!VerifyRequest(byteCommand))
            {
                // A frame of 8 bytes or fewer, or one whose BCC does not match, is answered with
                // status '2' and code "04" and is not processed further.
                WriteErrorResponse(byteCommand, commandResponse, CRC_ERROR);
                return commandResponse;
            }

            // Index 4 holds the command character that selects a read or a write.
            byte commandType = byteCommand[4];         
            switch (commandType)
            {
                case READ_REQUEST:
                    //Read PLC Data
                    return ProcessReadCommands(byteCommand);

                case WRITE_REQUEST:
                    //Write PLC data
                    return ProcessWriteCommands(byteCommand);
                    
                // Any other command character produces an empty reply list rather than an error
                // frame.
                default:
                    break;
            }           

            return commandResponse;
        }

        #region ProcessReadCommands

        private List<byte> ProcessReadCommands(List<byte> byteCommand)
        {
            // readProcessed records whether a reply frame was built. dataSize is declared outside
            // the try so the out-of-range handler can pad its reply with the requested number of
            // zero bytes.
            bool readProcessed = false;
            List<byte> commandResponse = [];
            bool isBit = false;
            int dataSize = 0;
            MonitorOperand argOperand = null;
            try
            {

                //Process the command if the command is of type read 
                //from the command startIndex get the device type and starting device number

                int argIndex = 5;
                // Index 5 holds an InternalDataType device code, and the address characters start
                // right after it at index 6.
                byte deviceType = byteCommand[argIndex++];

                bool isHexa;

                EnumOperandTypes operandType = InternalOperandType.GetOperandType((char)deviceType, out isHexa, out isBit);
                // Codes that GetOperandType does not map come back as STARTER_OPERAND. Of those,
                // only the timer/counter reads recognized by IsReadNTimerCounterCommand are
                // served, and any other code leaves readProcessed false.
                if (operandType == EnumOperandTypes.STARTER_OPERAND)
                {
                    char internalOperandType = (char)byteCommand[5];
                    if (IsReadNTimerCounterCommand(internalOperandType))
                    {
                        byte[] deviceNumber = GetCommunicationDeviceNumber(byteCommand);
                        byte[] commandResult = ProcessReadNTimerCounterValues([.. byteCommand], deviceNumber, 100);
                        commandResponse.AddRange(commandResult);
                        readProcessed = true;
                    }
                }
                else if (!isBit)
                {
                    // Word devices take four address characters and the 32-bit data register code
                    // 'i' takes eight. Bit device codes skip this branch entirely and end with the
                    // "06" error frame.
                    int allocationNumberByteCount = 4;
                    if (deviceType == (byte)SimPLC.InternalDataType.DataRegisterFC6A)
                    {
                        //32 bit data register
                        allocationNumberByteCount = 8;
                    }
                    string allocationNumberHexString = Encoding.ASCII.GetString([.. byteCommand.Skip(argIndex).Take(allocationNumberByteCount)]);
                    argIndex = argIndex + allocationNumberByteCount;
                    // The address is decimal unless the device code is a hex form. For example,
                    // "0100" gives allocation 100 for 'D' but 256 for 'A'.
                    int allocationNumber = isHexa ? int.Parse(allocationNumberHexString, System.Globalization.NumberStyles.HexNumber) : int.Parse(allocationNumberHexString);

                    argOperand = CreateMonitorOperand(operandType, allocationNumber);

                    // The size field is two hex characters, or four for 'i', and counts bytes. For
                    // example, "04" after a 'D' address reads four bytes starting at that
                    // register.
                    dataSize = int.Parse(Encoding.ASCII.GetString([.. byteCommand.Skip(argIndex).Take(deviceType == (byte)SimPLC.InternalDataType.DataRegisterFC6A ? 4 : 2)]), System.Globalization.NumberStyles.HexNumber);
                    if (argOperand != null)
                    {           
                        List<byte> results = new(dataSize);
                        // ReadNByte fills results from device memory while holding
                        // syncObjectExecution.
                        ReadNByte(argOperand, dataSize, results);                        
                        readProcessed = true;
                        // A successful reply is ACK, the request's two station characters, status
                        // '0', each byte as two uppercase hex characters, the BCC and CR. Four
                        // bytes therefore produce eight data characters.
                        commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.ACK));
                        commandResponse.AddRange(GetCommunicationDeviceNumber(byteCommand));
                        commandResponse.Add(Convert.ToByte('0'));
                        commandResponse.AddRange(results.Select(m =>
                        {
                            return Encoding.ASCII.GetBytes($"{m:X2}");
                        }).SelectMany(m => m));
                        // The BCC covers the whole reply built so far, including the leading ACK.
                        commandResponse.AddRange(CalculateBCC(commandResponse, commandResponse.Count));
                        commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.CR));
                    }
                }
            }
            catch (Exception ex)
            {
                // An out-of-range device is answered with a success frame rather than an error
                // frame. Its data are all '0' characters, one for a bit or two per requested byte,
                // and the user is notified through DeviceOutOfRangeErrorFromWindLDR.
                if (ex is ArgumentOutOfRangeException)
                {
                    readProcessed = true;
                    commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.ACK));
                    commandResponse.AddRange(GetCommunicationDeviceNumber(byteCommand));
                    commandResponse.Add(Convert.ToByte('0'));
                    if (isBit)
                    {
                        commandResponse.Add(Convert.ToByte('0'));
                    }
                    else
                    {
                        // With dataSize 4 this appends eight '0' characters. If the exception came
                        // before the size was parsed, dataSize is still 0 and no data characters
                        // are added.
                        commandResponse.AddRange(Enumerable.Range(0, dataSize * 2).Select(m => Convert.ToByte('0')));
                    }
                    commandResponse.AddRange(CalculateBCC(commandResponse, commandResponse.Count));
                    commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.CR));
                    DeviceOutOfRangeErrorFromWindLDR(argOperand);
                }
                else
                {
                    //Log all exceptions 
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Error));
                }
            }
            // Any other failure, including a parse error, an unrecognised device code, or a null
            // operand, leaves readProcessed false and appends a '2' error frame with code "06". A
            // handled timer/counter read marks readProcessed, so no error frame follows its reply.
            if (!readProcessed)
            {
                WriteErrorResponse(byteCommand, commandResponse,OPERAND_RANGE_INVALID);
            }
            return commandResponse;
        }
        #endregion //ProcessReadCommands

        #region ProcessWriteCommands
        /// <summary>
        /// Function that processes the command of type Write PLC
        /// Called everytime the command is received from the communicating device, the PLC
        /// </summary>
        /// <param name="byteCommand">The command in the ASCII format</param>
        /// <returns>Returns tthe reponse byte array</returns>
        private List<byte> ProcessWriteCommands(List<byte> byteCommand)
        {
            //Boolean variable used to determine if command processed without error
            bool writeProcessed = false;

            List<byte> commandResponse = [];
            MonitorOperand argOperand = null;
            try
            {
                //Process the command if the command is of type write PLC
                //from the command startIndex get the device type and starting device number
                int argIndex = 5;

                // Writes use the same layout as reads: the device code at index 5 and the address
                // characters from index 6.
                byte deviceType = byteCommand[argIndex++];

                bool isHexa, isBit;

                EnumOperandTypes operandType = InternalOperandType.GetOperandType((char)deviceType, out isHexa, out isBit);
                
                // Unmapped codes (STARTER_OPERAND) and timer or counter types are not written.
                // Breaking out of the switch leaves writeProcessed false, which produces the "06"
                // error frame.
                switch (operandType)
                {
                    case EnumOperandTypes.STARTER_OPERAND:
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        break;
                    default:
                        // A bit write carries a four-character address followed by one data
                        // character. Only '1' sets the bit and any other character clears it; for
                        // example, 'm', "0012", '1' sets the internal relay with allocation 12.
                        if (isBit)
                        {
                            //Bit Single operand
                            //Construct monitor operand for the operand type and allocation number
                            int allocationNumberByteCount = 4;
                            string allocationNumberHexString = Encoding.ASCII.GetString([.. byteCommand.Skip(argIndex).Take(allocationNumberByteCount)]);
                            argIndex = argIndex + allocationNumberByteCount;
                            int allocationNumber = isHexa ? int.Parse(allocationNumberHexString, System.Globalization.NumberStyles.HexNumber) : int.Parse(allocationNumberHexString);

                            argOperand = CreateMonitorOperand(operandType, allocationNumber);
                            
                            if (argOperand != null)
                            {
                                //Get command data 
                                bool commandData = byteCommand[argIndex++] == Convert.ToByte('1');

                                //Write Data                        
                                WriteOneBitOperand(argOperand, commandData);

                                // The write reply carries no data: ACK, the station characters,
                                // status '0', the BCC and CR.
                                writeProcessed = true;
                                commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.ACK));
                                commandResponse.AddRange(GetCommunicationDeviceNumber(byteCommand));
                                commandResponse.Add(Convert.ToByte('0'));
                                commandResponse.AddRange(CalculateBCC(commandResponse, commandResponse.Count));
                                commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.CR));
                            }
                        }
                        else
                        {
                            //Block write
                            //Construct monitor operand for the operand type and allocation number
                            int allocationNumberByteCount = 4;
                            // Uses the same 'i' widening as reads, with eight address characters
                            // and a four-character size field.
                            if (deviceType == (byte)SimPLC.InternalDataType.DataRegisterFC6A)
                            {
                                //32 bit data register
                                allocationNumberByteCount = 8;
                            }
                            string allocationNumberHexString = Encoding.ASCII.GetString([.. byteCommand.Skip(argIndex).Take(allocationNumberByteCount)]);
                            argIndex = argIndex + allocationNumberByteCount;
                            int allocationNumber = isHexa ? int.Parse(allocationNumberHexString, System.Globalization.NumberStyles.HexNumber) : int.Parse(allocationNumberHexString);

                            argOperand = CreateMonitorOperand(operandType, allocationNumber);

                            // numberOfDeviceUnit is the width of the size field in characters, not
                            // a device count.
                            int numberOfDeviceUnit = deviceType == (byte)SimPLC.InternalDataType.DataRegisterFC6A ? 4 : 2;

                            //Obtain the number of devices to be written in hexa
                            string dataSizeHexaString = Encoding.ASCII.GetString([.. byteCommand.Skip(argIndex).Take(numberOfDeviceUnit)]);
                            argIndex = argIndex + numberOfDeviceUnit;
                            // dataSize counts bytes to write, and each byte is sent as two hex
                            // characters. A size of "03" consumes six characters such as "0A1BFF"
                            // and writes 0x0A, 0x1B and 0xFF.
                            int dataSize = int.Parse(dataSizeHexaString, System.Globalization.NumberStyles.HexNumber);

                            if (argOperand != null)
                            {
                                //Extract data from the write portion & prepare the final write list
                                int commandDataLength = dataSize * 2;
                                byte[] commandData = [.. byteCommand.Skip(argIndex).Take(commandDataLength)];
                                List<byte> argData = new(dataSize);
                                // Each pair of ASCII hex characters becomes one byte of argData,
                                // in the order received.
                                for (int i = 0; i < commandData.Length; i += 2)
                                {
                                    string s = Encoding.ASCII.GetString(commandData, i, 2);
                                    argData.Add((byte)int.Parse(s, System.Globalization.NumberStyles.HexNumber));
                                }

                                // write the data to the device
                                WriteNByte(operandType, argOperand.AllocationNumber, argData);
                                writeProcessed = true;
                                commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.ACK));
                                commandResponse.AddRange(GetCommunicationDeviceNumber(byteCommand));
                                commandResponse.Add(Convert.ToByte('0'));
                                commandResponse.AddRange(CalculateBCC(commandResponse, commandResponse.Count));
                                commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.CR));
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // As with reads, an out-of-range device is acknowledged with status '0' and
                // reported to the user instead of being answered with an error frame.
                if (ex is ArgumentOutOfRangeException)
                {
                    writeProcessed = true;
                    commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.ACK));
                    commandResponse.AddRange(GetCommunicationDeviceNumber(byteCommand));
                    commandResponse.Add(Convert.ToByte('0'));
                    commandResponse.AddRange(CalculateBCC(commandResponse, commandResponse.Count));
                    commandResponse.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.CR));
                    DeviceOutOfRangeErrorFromWindLDR(argOperand);
                }
                else
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, Enums.ErrorType.Error));
                }
            }

            //Write error response
            if (!writeProcessed)
            {
                //Err response. with error specific command
                WriteErrorResponse(byteCommand, commandResponse, OPERAND_RANGE_INVALID);
            }
            return commandResponse;
        }

        #endregion //ProcessWriteCommands

        #region DeviceOutOfRangeErrorFromWindLDR

        private void DeviceOutOfRangeErrorFromWindLDR(MonitorOperand monitorOperand )
        {            
            // When the failure happened before the operand was built, the operand is null and a
            // null device string is recorded.
            string deviceNumberString = monitorOperand?.OperandString;
            
            // Add reports whether this device string is newly recorded since the last start or
            // stop, both of which clear errorDevice.
            bool isErrorDeviceSet = errorDevice.Add(deviceNumberString);
            
             // A notice is sent only for a newly seen device, and at most once per 5000 ms of
             // Environment.TickCount. After a report at tick 10000, a new device at 12000 is
             // recorded but never reported later, while one at 16000 is reported.
             if (isErrorDeviceSet && lastDeviceErrorTime + 5000 < Environment.TickCount)
            {
                lastDeviceErrorTime = Environment.TickCount;
                SimulatorCommunicator.Instance.DeviceOutOfRangeErrorFromWindLDR();
            }
        }

        #endregion
        #endregion

        #region Method that verifies the structure of received command

        /// <summary>
        /// The frame needs more than 8 bytes. Its last three bytes are the two ASCII BCC characters
        /// and the terminator, so the BCC is recomputed over the first count - 3 bytes; for a
        /// 12-byte frame that means bytes 0 to 8, compared with the value of bytes 9 and 10.
        /// </summary>
        private bool VerifyRequest(List<byte> byteCommand)
        {
            bool retVal = false;
            int count = byteCommand.Count;
            if (count <= 8)
            {
                return retVal;
            }

            uint bcc = GlobalFunctions.CalculateBCC([.. byteCommand], count - 3);

            byte[] recvBCC = ([byteCommand[count - 3], byteCommand[count - 2], 0]);

            uint bcc1;
            // The two received characters are parsed as one hex number. A non-hex character makes
            // TryParse fail, and the frame is rejected.
            if (uint.TryParse(Encoding.ASCII.GetString(recvBCC), NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo, out bcc1))
            {
                retVal = (bcc == bcc1);
            }
            return retVal;
        }

        #endregion

        /// <summary>
        /// Builds the operand string from the type prefix and the allocation number written in
        /// decimal. An address parsed from hex, such as 256 from "0100", is therefore named with
        /// 256.
        /// </summary>
        private MonitorOperand CreateMonitorOperand(EnumOperandTypes operandType, int allocationNumber)
        {
            // Create a new MonitorOperand for the operand type and allocation number
            StringBuilder sb = new();
            string operandPrefix = GlobalFunctions.GetOperandTypePrefix(operandType);
            sb.Append(operandPrefix);
            sb.Append(allocationNumber);
            return new MonitorOperand(sb.ToString());
        }

        public IEnumerable<byte> CalculateBCC(List<byte> commandData, int length)
        {
            // Formats the checksum of the first length bytes as uppercase hex with at least two
            // digits and yields each character as an ASCII byte. For example, 0x3A becomes '3' and
            // 'A'.
            return string.Format("{0:X2}", GlobalFunctions.CalculateBCC([.. commandData], length)).Select(Convert.ToByte);
        }


        private byte[] GetCommunicationDeviceNumber(List<byte> commandData)
        {
            // The reply echoes bytes 1 and 2 of the request as the station number, and a request
            // of three bytes or fewer gets "FF" instead.
            if(commandData.Count>3)
                return [commandData[1], commandData[2]];

            return Encoding.ASCII.GetBytes($"{255:X2}");

        }
        

        private void WriteErrorResponse(List<byte> byteCommand, List<byte> commandReply, byte[] errors)
        {           
            // Error frames also start with ACK. The '2' status and the two-digit code take the
            // place of the data, before the BCC and CR.
            commandReply.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.ACK));
            commandReply.AddRange(GetCommunicationDeviceNumber(byteCommand));
            commandReply.Add(Convert.ToByte('2'));
            commandReply.AddRange(errors);
            commandReply.AddRange(CalculateBCC(commandReply, commandReply.Count));
            commandReply.Add(Convert.ToByte(Globals.Constants.EndofTransmissionCommand.CR));
        }

        #region ReadOneBitOperand

        /// <summary>
        /// Function to read a bit (1/0) operand
        /// </summary>     
        /// <returns>bool: true or false</returns>
        public void ReadOneBitOperand(MonitorOperand a_MonitorOperand, ref bool l_bResult)
        {
            lock (syncObjectExecution)
            {
                // Timer bit operands also need their bit number, so they go through
                // ReadBitOperand; every other type is read by type and allocation number alone.
                if (a_MonitorOperand.OperandType == EnumOperandTypes.BIT_TIMER)
                {
                    //Need to extract the Number part from the allocation number
                    l_bResult = ReadBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_MonitorOperand.BitNumber);
                }
                else
                {
                    l_bResult = ReadOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber);
                }
            }
        }
        #endregion //ReadOneBitOperand

        #region WriteOneBitOperand

        /// <summary>
        /// Function to write a bit (1 or 0) operand
        /// </summary>     
        /// <returns></returns>
        public void WriteOneBitOperand(MonitorOperand a_MonitorOperand, bool a_bData)
        {
            // Uses the same split as ReadOneBitOperand: BIT_TIMER writes pass the bit number and
            // all other types do not. Holding the lock keeps each write from interleaving with
            // other locked access.
            lock (syncObjectExecution)
            {
                if (a_MonitorOperand.OperandType == EnumOperandTypes.BIT_TIMER)
                {
                    WriteOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_bData, a_MonitorOperand.BitNumber);
                }

                else
                {
                    WriteOneBitOperand(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber, a_bData);
                }
            }
        }
        #endregion //WriteOneBitOperand

        #region ReadNByte

        /// <summary>
        /// Function that reads a nbyte from the device memory
        /// </summary>     
        /// <returns></returns>
        public void ReadNByte(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
            lock (syncObjectExecution)
            {
                m_DeviceMemory.ReadNByte(a_MonitorOperand.OperandType, a_MonitorOperand.AllocationNumber,
                   a_iDataSize, a_lstData);
            }
        }

        #endregion //ReadNByte

        #region WriteNByte

        /// <summary>
        /// Function that writes a nbyte to the device memory
        /// </summary>     
        /// <returns></returns>
        public void WriteNByte(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, List<byte> a_lstData)
        {
            lock (syncObjectExecution)
            {
                // Index registers are addressed at twice their allocation number in device memory,
                // so index register 3 is written with allocation number 6.
                if (a_eOperandType == EnumOperandTypes.IndexRegister)
                {
                    m_DeviceMemory.WriteNByte(a_eOperandType, a_iAllocationNumber * 2, a_lstData);
                }
                else
                {
                    // Input image writes are mirrored into the link register area at half the
                    // allocation number, rounded down by integer division. Input allocation 10 or
                    // 11 therefore also writes link register allocation 5.
                    if (a_eOperandType == EnumOperandTypes.INPUT_IMAGE)
                    {
                        m_DeviceMemory.WriteNByte(EnumOperandTypes.INPUT_IMAGE, a_iAllocationNumber, a_lstData);
                        m_DeviceMemory.WriteNByte(EnumOperandTypes.LinkRegister, (a_iAllocationNumber / 2), a_lstData);
                    }
                    else
                    {
                        m_DeviceMemory.WriteNByte(a_eOperandType, a_iAllocationNumber, a_lstData);
                    }
                }
            }
        }
        #endregion //WriteNByte
		
        #region class InternalDataType
        /// <summary>
        /// Single-character device codes found at index 5 of a request frame. GetOperandType maps
        /// each code to an operand type together with its hex-address and bit flags.
        /// </summary>
        internal class InternalDataType
        {
            public const char InputRelay = 'X';
            public const char OutputRelay = 'Y';
            public const char InternalRelay = 'M';
            public const char ShiftRegister = 'R';
            public const char TimerPreset = 'T';
            public const char TimerCurrent = 't';
            public const char CounterPreset = 'C';
            public const char CounterCurrent = 'c';
            public const char DataRegister = 'D';
            public const char ExtraDataRegister = 'A';
            public const char LinkRegister = 'L';
            public const char Clock = 'W';
            public const char InternalRelayHex = 'l';
            public const char DataRegisterHex = 'A';
            public const char IndexRegister = 'k';
            //Bit type operands
            public const char OneBitInputRelay = 'x';
            public const char OneBitOutputRelay = 'y';
            public const char OneBitInternalRelay = 'm';
            public const char OneBitLinkRelay = 'o';
            public const char OneBitShiftRegister = 'r';
            public const char OneBitForceOnOFFForInputs = 'f';
            public const char EnableDisableForceInputs = 'g';
            public const char OneBitForceOnOFFForOutputs = 'h';
            public const char EnableDisableForceOutputs = 'j';
            public const char OneBitTimerContact = 'd';
            public const char OneBitCounterContact = 'e';
            public const char ConfirmTimerCounterPreset = 'Q';
            public const char DataOrLinkRegisterBit = '.';
            //HEX form of the bit operands
            public const char OneBitInternalRelayHex = 'a';
            public const char OneBitInputRelayHex = '<';
            public const char OneBitOutputRelayHex = '=';
            /// <summary>
            /// This code makes the read and write handlers take an eight-character address and a
            /// four-character size field.
            /// </summary>
            public const char DataRegisterFC6A = 'i';
            public const char InputRelayHex = ',';
            public const char OutputRelayHex = '-';
        }
        #endregion

    }
    #endregion


    /// <summary>
    /// A plain holder for two MonitorOperands with a record size and a record count. The
    /// constructor sets both numbers to -1 and both operands to null.
    /// </summary>
    public class FIFOInfo
    {
        private MonitorOperand operandD1;
        private MonitorOperand operandD2;
        private int recordSize;
        private int recordCount;

        public FIFOInfo()
        {
            operandD1 = null;
            operandD2 = null;
            recordSize = -1;
            recordCount = -1;
        }

        public MonitorOperand OperandD1
        {
            get { return operandD1; }
            set { operandD1 = value; }
        }


        public MonitorOperand OperandD2
        {
            get { return operandD2; }
            set { operandD2 = value; }
        }

        public int RecordSize
        {
            get { return recordSize; }
            set { recordSize = value; }
        }

        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value; }
        }
    }

    // Exception class used to detect errors in the simulation so that
    // the user can be informed with an approrpriate message.
    class SimulationException : Exception
    {
        private ExceptionType exceptionType;

        /// <summary>
        /// Stores the ExceptionType passed at construction, and GetExceptionType returns it
        /// unchanged.
        /// </summary>
        public SimulationException(ExceptionType e)
        {
            exceptionType = e;
        }

        public ExceptionType GetExceptionType()
        {
            return exceptionType;
        }
    }
    public class InternalOperandType
    {
        /// <summary>
        /// Maps a device code in two passes: the bit codes first, which set isBit, and then the
        /// word and value codes.
        /// </summary>
        public static EnumOperandTypes GetOperandType(char internalOperandType, out bool isHexadecimal, out bool isBit)
        {
            // STARTER_OPERAND doubles as the not-found result. An unknown code returns it with
            // both flags false, and the read and write handlers treat that result as not being an
            // ordinary device.
            EnumOperandTypes returnOperandType = EnumOperandTypes.STARTER_OPERAND;
            //Defaults
            isHexadecimal = false;
            isBit = false;

            /* Identify if the device is a bit operand */
            switch (internalOperandType)
            {
                // Bit type operands: Input, OutPut, Internal Relay, Shift register
                case SimPLC.InternalDataType.OneBitInputRelay:
                    returnOperandType = EnumOperandTypes.INPUT_IMAGE; // Input
                    break;
                case SimPLC.InternalDataType.OneBitOutputRelay:
                    returnOperandType = EnumOperandTypes.OUTPUT_IMAGE; // Output
                    break;
                case SimPLC.InternalDataType.OneBitInternalRelay:
                    returnOperandType = EnumOperandTypes.InternalRelay; // Internal Relay
                    break;
                case SimPLC.InternalDataType.OneBitShiftRegister:
                    returnOperandType = EnumOperandTypes.ShiftRegister; // Shift Register
                    break;

                // Bit type operands in HEX
                case SimPLC.InternalDataType.OneBitInternalRelayHex:
                    returnOperandType = EnumOperandTypes.InternalRelay; // Internal Relay
                    isHexadecimal = true;
                    break;
                case SimPLC.InternalDataType.OneBitInputRelayHex:
                    returnOperandType = EnumOperandTypes.INPUT_IMAGE; // Input Relay
                    isHexadecimal = true;
                    break;
                case SimPLC.InternalDataType.OneBitOutputRelayHex:
                    returnOperandType = EnumOperandTypes.OUTPUT_IMAGE; // Output Relay
                    isHexadecimal = true;
                    break;
            }

            /* For the return type is assigned, then the above operand is a bit type
             * operand (possibly in HEX format), set the flag */
            if (returnOperandType != EnumOperandTypes.STARTER_OPERAND)
            {
                isBit = true;
            }
            else
            {
                switch (internalOperandType)
                {
                    // For non bit type operands.
                    case SimPLC.InternalDataType.InputRelay:
                        returnOperandType = EnumOperandTypes.INPUT_IMAGE; // Input
                        break;
                    case SimPLC.InternalDataType.OutputRelay:
                        returnOperandType = EnumOperandTypes.OUTPUT_IMAGE; // Output
                        break;
                    case SimPLC.InternalDataType.InternalRelay:
                        returnOperandType = EnumOperandTypes.InternalRelay; // Internal Relay
                        break;
                    case SimPLC.InternalDataType.ShiftRegister:
                        returnOperandType = EnumOperandTypes.ShiftRegister;
                        break;

                    //Hex operands: DataRegister, Relays
                    case SimPLC.InternalDataType.DataRegister:
                        returnOperandType = EnumOperandTypes.DataRegister; // Data Register
                        break;
                    // 'A' selects a data register with a hexadecimal address, while 'D' selects
                    // the decimal form.
                    case SimPLC.InternalDataType.DataRegisterHex:
                        returnOperandType = EnumOperandTypes.DataRegister; // Data Register
                        isHexadecimal = true;
                        break;
                    case SimPLC.InternalDataType.InternalRelayHex:
                        returnOperandType = EnumOperandTypes.InternalRelay;
                        isHexadecimal = true;
                        break;
                    // 'i' also maps to a data register with a hex address. The callers, not this
                    // method, handle its wider address and size fields.
                    case SimPLC.InternalDataType.DataRegisterFC6A:
                        returnOperandType = EnumOperandTypes.DataRegister; // Data Register
                        isHexadecimal = true;
                        break;
                    case SimPLC.InternalDataType.InputRelayHex:
                        returnOperandType = EnumOperandTypes.INPUT_IMAGE;
                        isHexadecimal = true;
                        break;
                    case SimPLC.InternalDataType.OutputRelayHex:
                        returnOperandType = EnumOperandTypes.OUTPUT_IMAGE;
                        isHexadecimal = true;
                        break;

                    // Timer and counter preset and current codes map to value-table types with
                    // decimal addresses, and ProcessReadCommands reads them as words.
                    case SimPLC.InternalDataType.TimerCurrent:
                        returnOperandType = EnumOperandTypes.CURRENT_TIMER_VALUES; //Timer current value
                        break;
                    case SimPLC.InternalDataType.TimerPreset:
                        returnOperandType = EnumOperandTypes.PRESET_TIMER_VALUES; //Timer Preset value
                        break;
                    case SimPLC.InternalDataType.CounterCurrent:
                        returnOperandType = EnumOperandTypes.CURRENT_COUNTER_VALUES; //Counter current value
                        break;
                    case SimPLC.InternalDataType.CounterPreset:
                        returnOperandType = EnumOperandTypes.PRESET_COUNTER_VALUES; //Counter Preset value
                        break;
                    case SimPLC.InternalDataType.IndexRegister:
                        returnOperandType = EnumOperandTypes.IndexRegister; // Index register
                        break;
                    // Unknown codes fall through here and keep STARTER_OPERAND.
                    default:
                        break;
                }
            }
            return returnOperandType;
        }
    }
}
