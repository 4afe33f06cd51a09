/*
 * Moves a PLC's function area settings between storage and memory, and renders them as a text
 * listing. ReadFunctionAreaSettingFromLDRFile parses a version and length header, the raw settings
 * bytes and, depending on the ladder file version, two trailing option bytes. It keeps the version
 * in m_iVersionNumber, which both LDR writers later emit as their header, so a read on an instance
 * sets the version that a later write on it repeats. The code-file methods either append or
 * overwrite the settings inside a DataBuffer, or consume them from its front. ListFASData picks a
 * per-PLC listing from the global PLC type, and the OpenNet helpers pass label and value pairs to
 * ProcessValues through streamWriter, which ListFASData opens and closes around one listing.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CommonClasses;
using WindLDR.Globals;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
  public partial class FunctionAreaSettingSerializer
  {
    /// <summary>
    /// Writer for the listing file. ListFASData creates it when a file name is given and closes and
    /// nulls it in its finally block, so the listing helpers receive null when no file is
    /// requested.
    /// </summary>
    private StreamWriter streamWriter;
    /// <summary>
    /// Modbus information table handed to ListFASData; it is stored here for the listing instead of
    /// being passed to each helper.
    /// </summary>
    private System.Collections.Hashtable htModbusInfo;
    /// <summary>
    /// Function area format version last read by ReadFunctionAreaSettingFromLDRFile. Both LDR
    /// writers emit it unchanged as the header version, so it stays 0 on an instance that has not
    /// read a file first.
    /// </summary>
    private int m_iVersionNumber;

    /// <summary>
    /// Win32 GetACP returns the identifier of the system's current ANSI code page.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    public static extern int GetACP();

    #region Reading and Writing

    public byte[] ReadFunctionAreaSettingFromLDRFile(Stream a_FileStream,
                                                     int ladderFileVersion,
                                                     out byte obfusucation,
                                                     out byte enhancedModeType)
    {
      try
      {
        // The reader is not disposed, so the caller's stream stays open for the sections that
        // follow.
        var l_HeaderReader = new BinaryReader(a_FileStream);

        //Read the function area header.
        m_iVersionNumber = l_HeaderReader.ReadInt32(); //Version number.
        // BinaryReader reads both integers little-endian.
        int l_iLength = l_HeaderReader.ReadInt32();    //Length of the function area data.

        // A negative length from a damaged header is rejected before it can size the array.
        if (l_iLength < 0)
        {
          throw new OverflowException();
        }

        // For seekable streams the claimed length is checked against the bytes left, so an
        // oversized value fails before a large allocation. On non-seekable streams a short block
        // instead surfaces as EndOfStreamException from ReadByte.
        if (a_FileStream.CanSeek && l_iLength > a_FileStream.Length - a_FileStream.Position)
        {
          throw new EndOfStreamException();
        }

        byte[] l_arrBytes = new byte[l_iLength];

        for (int l_iIndx = 0; l_iIndx < l_iLength; l_iIndx++)
        {
          l_arrBytes[l_iIndx] = l_HeaderReader.ReadByte(); //Actual function area data.
        }

        // Older files end after the settings bytes, so each option byte defaults to 0 and is read
        // only when the file version says it was written.
        obfusucation = 0;
        if (ladderFileVersion >= 82000)
        {
          //Read the "Obfuscation" for User Programs. ver 8.2 or later ...
          obfusucation = l_HeaderReader.ReadByte();
        }

        enhancedModeType = 0;
        if (ladderFileVersion >= 90201)
        {
          //Read the "User Program Enhanced Mode Type" for FT1A Program. Ver 9.2 or later ...
          enhancedModeType = l_HeaderReader.ReadByte();
        }

        return l_arrBytes;
      }
      catch (OverflowException excep)
      {
        throw excep;
      }
    }

    public void WriteFunctionAreaSettingToLDRFile(Stream a_FileStream, global::CommonInterfaces.IProgramEditor program)
    {
      int l_iFunctionAreaSettingsSize = 0;
      IFunctionAreaSettings l_ifas = null;
      byte[] l_arrFunctionAreaData = null;

      try
      {
        l_ifas = program.GetPlc().GetFunctionAreaSettings();
        l_iFunctionAreaSettingsSize = l_ifas.FunctionAreaSettingsSize;

        // An invalid size aborts the write with a console message and an exception before anything
        // reaches the stream.
        if (l_ifas == null || l_iFunctionAreaSettingsSize <= 0)
        {
          System.Console.WriteLine("Function Area Settings Data is not proper ...\nLDR file not created.");
          throw new Exception();
        }

        if (program.GetPlc().IsOpenNet())
        {
          // The OpenNet branch requires the program editor to be an ILadder.
          ILadder ladder = (ILadder)program;
          l_ifas.PartProtectedRung = (ushort)ladder.PartProtectedRung;
          l_ifas.PartProtectId = ladder.PartProtectedId;
        }

        //Write the function area header. 
        a_FileStream.Write(BitConverter.GetBytes(m_iVersionNumber), 0, 4);         //Version Number for the function area data.
        // BitConverter uses the host byte order, which matches the reader's little-endian
        // ReadInt32 on little-endian machines.
        a_FileStream.Write(BitConverter.GetBytes(l_iFunctionAreaSettingsSize), 0, 4);    //Length of the function area data.
        //Write the function area data.
        l_arrFunctionAreaData = l_ifas.GetFunctionAreaByteArray();
        // Only the declared size is written, because the reader takes exactly the length in the
        // header as settings bytes.
        a_FileStream.Write(l_arrFunctionAreaData, 0, l_iFunctionAreaSettingsSize);

        byte l_cObfuscation = 0;
        byte l_cSecurityMode = 0;
        // The second byte written below is read back as enhancedModeType by
        // ReadFunctionAreaSettingFromLDRFile.
        if (l_ifas.IsSupportedObfuscationOfUserPrograms())
        {
          l_cObfuscation = (l_ifas as FAS).Obfuscation;
          l_cSecurityMode = (l_ifas as FAS).SecurityMode;
        }
        //Write the "Obfuscation" setting for User Programs
        a_FileStream.WriteByte(l_cObfuscation); //added for ver 8.2
        //Write the for enhanced mode setting for User Programs
        a_FileStream.WriteByte(l_cSecurityMode); //added for ver 9.2. FT1A program.
      }

      #region Catch ...
                    catch (Exception)
      {
        throw;
      }
      #endregion
    }

    /// <summary>
    /// Produces the same LDR layout as WriteFunctionAreaSettingToLDRFile, but takes the PLC
    /// directly and skips the OpenNet part protection step.
    /// </summary>
    public void WriteFBDFunctionAreaSettingToLDRFile(Stream stream, IPlc plc)
    {
      int functionAreaSettingsSize = 0;
      IFunctionAreaSettings ifas = null;
      byte[] functionAreaData = null;

      try
      {
        ifas = plc.GetFunctionAreaSettings();
        functionAreaSettingsSize = ifas.FunctionAreaSettingsSize;

        // As in the ladder writer, an invalid size stops the write before the header is emitted.
        if (ifas == null || functionAreaSettingsSize <= 0)
        {
          System.Console.WriteLine("Function Area Settings Data is not proper ...\nLDR file not created.");
          throw new Exception();
        }

        //Write the function area header. 
        stream.Write(BitConverter.GetBytes(m_iVersionNumber), 0, 4);         //Version Number for the function area data.
        stream.Write(BitConverter.GetBytes(functionAreaSettingsSize), 0, 4);    //Length of the function area data.
        //Write the function area data.
        functionAreaData = ifas.GetFunctionAreaByteArray();
        stream.Write(functionAreaData, 0, functionAreaSettingsSize);

        byte obfuscation = 0;
        byte securityMode = 0;
        if (ifas.IsSupportedObfuscationOfUserPrograms())
        {
          obfuscation = (ifas as FAS).Obfuscation;
          securityMode = (ifas as FAS).SecurityMode;
        }
        //Write the "Obfuscation" setting for User Programs
        stream.WriteByte(obfuscation); //added for ver 8.2
                                       //Write the for enhanced mode setting for User Programs
        stream.WriteByte(securityMode); //added for ver 9.2. FT1A program.
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Places the settings into a code file buffer. For OpenNet, FC4A and FC5A PLCs the full byte
    /// array is appended to the end of the buffer. For other PLCs the first
    /// FunctionAreaSettingsSize bytes overwrite existing buffer entries starting at
    /// FunctionAreaSettingsHeaderSize, so the buffer must already hold at least header size plus
    /// settings size entries. Returns true on success; errors are rethrown.
    /// </summary>
    public bool WriteFunctionAreaSettingToCodeFile(DataBuffer a_CodeFileBuffer, global::CommonInterfaces.IProgramEditor programEditor)
    {
      try
      {
        IPlc plc = programEditor.GetPlc();
        int l_iFunctionAreaSettingsSize = plc.GetFunctionAreaSettings().FunctionAreaSettingsSize;

        // Part protection values are read from the editor up front and applied only to OpenNet
        // settings.
        uint uiPartProtectedId = programEditor.PartProtectedId;
        ushort usPartProtectRung = programEditor.PartProtectedRung;

        if (plc.GetFunctionAreaSettings() == null || l_iFunctionAreaSettingsSize <= 0)
        {
          System.Console.WriteLine("Function Area Settings Data is not proper ...\nCode file not created.");
          throw new Exception();
        }

        IFunctionAreaSettings l_ifas = plc.GetFunctionAreaSettings();

        //Set Part Protect information from Project info.
        if (plc.IsOpenNet())
        {
          // These are set before GetFunctionAreaByteArray is called, so the array is taken after
          // they are applied.
          l_ifas.PartProtectedRung = usPartProtectRung;
          l_ifas.PartProtectId = uiPartProtectedId;
        }

        byte[] functionAreaData = l_ifas.GetFunctionAreaByteArray();

        // The appended array is not trimmed to FunctionAreaSettingsSize.
        if (plc.IsOpenNet() ||
            plc.IsFc4a() ||
            plc.IsFc5a())
        {
          a_CodeFileBuffer.Add(l_ifas.GetFunctionAreaByteArray());
        }
        else
        {
          for (int l_iCount = 0; l_iCount < l_iFunctionAreaSettingsSize; l_iCount++)
          {
            // Example: with a header size of 16 and a settings size of 100, buffer entries 16 to
            // 115 receive array entries 0 to 99.
            a_CodeFileBuffer[(l_ifas.FunctionAreaSettingsHeaderSize + l_iCount)] = functionAreaData[l_iCount];
          }
        }
      }

      #region catch
      catch (Exception l_excep)
      {
        throw l_excep;
      }
      #endregion

      return true;
    }

    public void ReadFunctionAreaSettingsFromCodeFile(DataBuffer a_CodeFileBuffer, global::CommonInterfaces.IProgramEditor program)
    {
      IFunctionAreaSettings ifas = program.GetPlc().GetFunctionAreaSettings();
      int iFunctionAreaSettingsSize = ifas.FunctionAreaSettingsSize;

      byte[] arrFunctionAreaSettingByteArray = new byte[iFunctionAreaSettingsSize];

      for (int iLoop = 0; iLoop < iFunctionAreaSettingsSize; iLoop++)
      {
        // Reading index 0 and then removing it walks the buffer in order.
        arrFunctionAreaSettingByteArray[iLoop] = a_CodeFileBuffer[0];
        a_CodeFileBuffer.RemoveAt(0);
      }

      ifas.SetFunctionAreaByteArray(arrFunctionAreaSettingByteArray);

      //Read the Security Key Header: added for Ver 8.2
      if (ifas.IsSupportedObfuscationOfUserPrograms())
      {
        var bProgramHeaderData = program.GetPlc().ProgramHeader;
        var fas = ifas as FAS;
        if (fas.ObfuscationCODHeaderPos < bProgramHeaderData.Length)
        {
          fas.Obfuscation = bProgramHeaderData[fas.ObfuscationCODHeaderPos];
        }

        if (fas.SecurityModeCODHeaderPos < bProgramHeaderData.Length)
        {
          fas.SecurityMode = bProgramHeaderData[fas.SecurityModeCODHeaderPos];
        }
      }

      // Byte 2 of the local array is translated from the SORT_BY_* values to the matching *_ORDER
      // values, and any other value is left as is. This runs after SetFunctionAreaByteArray has
      // already been called with the same array.
      switch (arrFunctionAreaSettingByteArray[2])
      {
        case (byte)SortByType.SORT_BY_INPUT_NUMBER:
          arrFunctionAreaSettingByteArray[2] = (byte)SortByType.DEFAULT_SORT_ORDER;
          break;

        case (byte)SortByType.SORT_BY_OUTPUT_NUMBER:
          arrFunctionAreaSettingByteArray[2] = (byte)SortByType.LADDER_SORT_ORDER;
          break;

        case (byte)SortByType.SORT_BY_TIMER_NO:
          arrFunctionAreaSettingByteArray[2] = (byte)SortByType.LADDER_SET_ORDER;
          break;

        case (byte)SortByType.SORT_BY_KEEP_REGISTER_NO:
          arrFunctionAreaSettingByteArray[2] = (byte)SortByType.DM_NUMBER_ORDER;
          break;
      }

      // Only ladder programs receive the part protection values back.
      if (program is ILadder)
      {
        (program as ILadder).PartProtectedId = ifas.PartProtectId;
        (program as ILadder).PartProtectedRung = ifas.PartProtectedRung;
      }
    }

    #endregion Reading and Writing

    #region Listing of Function Area Settings

    /// <summary>
    /// Builds a listing of the function area settings for the PLC type in GlobalFunctions.PLCType,
    /// and also writes it to fileName when that is non-empty. OpenNet and FC4A/FC5A listings are
    /// skipped for FBD programs, and PLC types that match no branch produce no entries. The writer
    /// is closed in the finally block even when a listing helper throws. The out lists are the
    /// stringItems and stringValues collections as they stand after the listing, assigned only when
    /// no exception escapes.
    /// </summary>
    public void ListFASData(global::CommonInterfaces.IProgramEditor program, IFunctionAreaSettings fas, System.Collections.Hashtable objModbusInfo, out List<string> strItems, out List<string> strValues, string fileName)
    {
      // An empty name means no file, and ProcessValues is then called with a null writer.
      if (!fileName.Equals(string.Empty))
      {
        streamWriter = new StreamWriter(fileName);
      }

      htModbusInfo = objModbusInfo;

      try
      {
        // Dispatch uses the global PLC type, not the PLC of the program passed in.
        if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
        {
          if (!GlobalFunctions.IsFBDProgram())
          {
            // The ladder helpers receive the program cast with as, so a non-ladder program arrives
            // as null.
            ListFASDataForOpenNet(program as ILadder, fas);
          }
        }
        else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
        {
          // The FT1A listing receives the editor itself, without the cast.
          ListFASDataForFT1A(program, fas);
        }
        else if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
        {
          if (!GlobalFunctions.IsFBDProgram())
          {
            ListFASDataForFC4AAndFC5A(program as ILadder, fas);
          }
        }
        else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
        {
          ListFASDataForFC6A(program as ILadder, fas);
        }
        else if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType))
        {
          ListFASDataForFT2ATouch(program as ILadder, fas);
        }
        else if (GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
        {
          ListFASDataForFT1J(program as ILadder, fas);
        }
      }
      catch (Exception l_excep)
      {
        throw l_excep;
      }
      finally
      {
        if (streamWriter != null)
        {
          streamWriter.Close();
          streamWriter = null;
        }
      }

      strItems = stringItems;
      strValues = stringValues;
    }

    /// <summary>
    /// Lists OpenNet settings in a fixed order: program capacity, PLC type, Run/Stop, Keep, Module
    /// ID, Filter/Catch, Data Link, Comm Port, Open Bus and Others. Section titles are emitted as
    /// rows with an empty value, and the ranges appended to labels are padded with spaces so they
    /// line up in the listing.
    /// </summary>
    private void ListFASDataForOpenNet(ILadder ladder, IFunctionAreaSettings fas)
    {
      string l_strItem = xmlResourceManager.GetMLString("IDS_PROGRAM_CAPACITY", "Program Capacity");
      string l_strValue = ladder.ProgramSize.ToString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = xmlResourceManager.GetMLString("PLC_TYPE_1", "PLC Type");
      l_strValue = fas.GetPLCTypeAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = xmlResourceManager.GetMLString("IDS_RUN_STOP_TITLE", "[Run/Stop]");
      l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("STOP_INPUT_0", "Stop Input") + "                       (0- 597)";
      l_strValue = fas.GetStopInputAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("RESET_INPUT_0", "Reset Input") + "                      (0- 597)";
      l_strValue = fas.GetResetInputAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_RUN_STOP_SELECTION_AT_MBE", "Run/Stop Selection at Memory Backup Error");
      l_strValue = fas.GetRunStopSelectionAtMBEAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = xmlResourceManager.GetMLString("IDS_KEEP_TITLE", "[Keep]");
      l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_INTERNAL_RELAY_KEEP_DEST", "Internal Relay 'Keep' Designation") + " (0-2557)";
      l_strValue = fas.GetIRKeepDesignationAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_SHIFT_REG_KEEP_DEST", "Shift Register 'Keep' Designation") + " (0- 255)";
      l_strValue = fas.GetSRKeepDesignationAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_COUNTER_CLEAR_DEST", "Counter 'Clear' Designation") + "       (0- 255)";
      l_strValue = fas.GetCNTClearDesignationAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_DATA_REG_CLEAR_DEST", "Data Register 'Clear' Designation") + " (0-7999)";
      l_strValue = fas.GetDRClearDesignationAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      // The section helpers each write their own title row, whereas the [Others] title is written
      // here before its helper runs.
      ListModuleIDDataForOpenNet(fas);

      ListFilterCatchDataForOpenNet(fas);
      ListDataLinkDataForOpenNet(fas);
      ListCommPortDataForOpenNet(fas);
      ListOpenBusDataForOpenNet(fas);

      l_strItem = xmlResourceManager.GetMLString("IDS_OTHERS_TITLE", "[Others]");
      l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      ListOthersDataForOpenNet(fas);
    }

    /// <summary>
    /// Lists the module configuration for 15 slots, numbered 01 to 15, while fas is queried with
    /// indices 0 to 14. Digital I/O slots show type, spec, point count and connector type, and
    /// functional modules show type and spec. Any other module type, including NotSet, falls
    /// through to a row with only the slot number and module type.
    /// </summary>
    private void ListModuleIDDataForOpenNet(IFunctionAreaSettings fas)
    {
      string l_strItem = xmlResourceManager.GetMLString("IDS_MODULE_ID_TITLE", "[Module ID]");
      string l_strValue = string.Empty;

      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_MODULE_ID_OPERATION_SELECTION", "Module ID Operation Selection");
      l_strValue = fas.GetModuleIDOperationSelectionAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      for (int i = 0; i < 15; i++)
      {
        string strModuleSlotNumber = (i + 1).ToString("00");
        string strModuleType = fas.GetModuleTypeAsString(i);
        ModuleType enModuleType = fas.GetModuleType(i);

        switch (enModuleType)
        {
          case ModuleType.DigitalIO:
            string strDigitalIOType = fas.GetDigitalIOTypeAsString(i);
            string strDigitalIOSpec = fas.GetDigitalIOSpecAsString(i);
            string strDigitalIOPoint = fas.GetDigitalIOPointAsString(i);
            string strDigitalIOConnectorType = fas.GetDigitalIOConnectorTypeAsString(i);

            l_strItem = strTab + strModuleSlotNumber + strTab + strModuleType + strTab + strDigitalIOType + strTab + strDigitalIOSpec + strTab + strDigitalIOPoint + strTab + strDigitalIOConnectorType;
            l_strValue = string.Empty;

            ProcessValues(l_strItem, l_strValue, streamWriter);
            // The continue skips the generic row below, so each slot yields exactly one row.
            continue;

          case ModuleType.FunctionalModule:
            string strFunctionalModuleType = fas.GetFunctionalModuleTypeAsString(i);
            string strFunctionalModuleSpec = fas.GetFunctionalModuleSpecAsString(i);

            l_strItem = strTab + strModuleSlotNumber + strTab + strModuleType + strTab + strFunctionalModuleType + strTab + strFunctionalModuleSpec;
            l_strValue = string.Empty;

            ProcessValues(l_strItem, l_strValue, streamWriter);
            continue;

          case ModuleType.NotSet:
            break;
        }

        l_strItem = strTab + strModuleSlotNumber + strTab + strModuleType;
        l_strValue = string.Empty;

        ProcessValues(l_strItem, l_strValue, streamWriter);
      }
    }

    /// <summary>
    /// Lists input filter and catch input settings as a table: a header row with columns FLT0 to
    /// FLT3 and 0 to 7, then one row per module 01 to 15 holding four filter values and eight catch
    /// values, read with 0-based module and column indices. Filter cells use FormatLength(..., 1,
    /// 8) and catch cells FormatLength(..., 1, 3), the same arguments as their header cells, so the
    /// columns line up.
    /// </summary>
    private void ListFilterCatchDataForOpenNet(IFunctionAreaSettings fas)
    {
      string l_strItem = "[" + xmlResourceManager.GetMLString("ONCFAS_TAB_FILTER", "Filter/Catch") + "]";
      string l_strValue = string.Empty;

      ProcessValues(l_strItem, l_strValue, streamWriter);

      // The two spaces take the width of the two-digit module number used in the data rows.
      l_strItem = strTab + "  ";

      for (var i = 0; i <= 3; i++)
      {
        l_strItem += FormatLength(xmlResourceManager.GetMLString("IDS_FLT", "FLT") + i.ToString(), 1, 8);
      }

      for (var i = 0; i <= 7; i++)
      {
        l_strItem += FormatLength(i.ToString(), 1, 3);
      }
      l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      for (var i = 0; i < 15; i++)
      {
        var iNo = i + 1;
        l_strItem = strTab + iNo.ToString("00");

        for (var j = 0; j <= 3; j++)
        {
          l_strItem += FormatLength(fas.GetInputFilterAsString(i, j), 1, 8);
        }

        for (var j = 0; j <= 7; j++)
        {
          l_strItem += FormatLength(fas.GetCatchInputAsStringForPrinting(i, j), 1, 3);
        }

        l_strValue = string.Empty;

        ProcessValues(l_strItem, l_strValue, streamWriter);
      }
    }

    /// <summary>
    /// Lists the refresh operation and baud rate, then one row per slave 01 to 31 with its transmit
    /// and receive setting. Slave i is read from fas at index i - 1, so slave 01 uses index 0 and
    /// slave 31 uses index 30.
    /// </summary>
    private void ListDataLinkDataForOpenNet(IFunctionAreaSettings fas)
    {
      string l_strItem = xmlResourceManager.GetMLString("IDS_DATA_LINK_TITLE", "[Data Link]");
      string l_strValue = string.Empty;

      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_REFRESH_OPERATION", "Refresh Operation");
      l_strValue = fas.GetDataLinkRefreshOperationAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
      l_strValue = fas.GetDataLinkBaudRateAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);


      string slaveLabel = xmlResourceManager.GetMLString("IDS_AsiSlave", "Slave");
      string transmitLabel = xmlResourceManager.GetMLString("IDS_TX", "TX:");
      string receiveLabel = xmlResourceManager.GetMLString("IDS_RX", "RX:");
      string dlTX32X, dlRX32X;

      for (var i = 1; i <= 31; i++)
      {
        dlTX32X = fas.GetDataLinkTransmitAsString((i - 1));
        dlRX32X = fas.GetDataLinkReceiveAsString((i - 1));

        l_strItem = strTab + slaveLabel + i.ToString("00") + ": " + transmitLabel + dlTX32X.ToString() + "  " + receiveLabel + dlRX32X.ToString();
        l_strValue = string.Empty;

        ProcessValues(l_strItem, l_strValue, streamWriter);
      }
    }

    /// <summary>
    /// Lists communication ports 0, 1 and 2 in the same way. When a port's switch string differs
    /// from the localized UNUSED text, the row shows USED and the switch string becomes the Input
    /// Number detail. When it equals UNUSED, the row shows that text and the Input Number detail
    /// shows the localized dash text. The detail rows from ListPortDataForOpenNet follow in both
    /// cases.
    /// </summary>
    private void ListCommPortDataForOpenNet(IFunctionAreaSettings fas)
    {
      string l_strItem = xmlResourceManager.GetMLString("IDS_COMM_PORT_TITLE", "[Comm Port]");
      string l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      string l_sCommPortSettings = fas.GetPortSettingSwitchAsString(0);
      l_strItem = strTab + xmlResourceManager.GetMLString("COMMUNICATION_PORT_SETTING_0", "Communication Port Setting (RS485)");
      // The comparison is against the localized string, so the result depends on GetMLString
      // returning the same text that GetPortSettingSwitchAsString produces.
      if (!l_sCommPortSettings.Equals(xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED")))
      {
        l_strValue = xmlResourceManager.GetMLString("IDS_USED", "USED");
      }
      else
      {
        l_strValue = l_sCommPortSettings;
        l_sCommPortSettings = xmlResourceManager.GetMLString("IDES_INPUT_DASH", "X----");
      }
      ProcessValues(l_strItem, l_strValue, streamWriter);
      ListPortDataForOpenNet(fas, 0, l_sCommPortSettings);

      l_sCommPortSettings = fas.GetPortSettingSwitchAsString(1);
      l_strItem = strTab + xmlResourceManager.GetMLString("PORT_1_COMMUNICATION__0", "Port 1 Communication Mode Setting (RS232C)");
      if (!l_sCommPortSettings.Equals(xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED")))
      {
        l_strValue = xmlResourceManager.GetMLString("IDS_USED", "USED");
      }
      else
      {
        l_strValue = l_sCommPortSettings;
        l_sCommPortSettings = xmlResourceManager.GetMLString("IDES_INPUT_DASH", "X----");
      }
      ProcessValues(l_strItem, l_strValue, streamWriter);
      ListPortDataForOpenNet(fas, 1, l_sCommPortSettings);

      l_sCommPortSettings = fas.GetPortSettingSwitchAsString(2);
      l_strItem = strTab + xmlResourceManager.GetMLString("PORT_ 2_COMMUNICATION_MODE_0", "Port 2 Communication Mode Setting (RS232C)");
      if (!l_sCommPortSettings.Equals(xmlResourceManager.GetMLString("IDS_UNUSED", "UNUSED")))
      {
        l_strValue = xmlResourceManager.GetMLString("IDS_USED", "USED");
      }
      else
      {
        l_strValue = l_sCommPortSettings;
        l_sCommPortSettings = xmlResourceManager.GetMLString("IDES_INPUT_DASH", "X----");
      }
      ProcessValues(l_strItem, l_strValue, streamWriter);
      ListPortDataForOpenNet(fas, 2, l_sCommPortSettings);
    }

    /// <summary>
    /// Writes seven detail rows for one port at a two-tab indent. The first is the given input
    /// number text, followed by baud rate, data bits, parity, stop bits, terminator code and
    /// receive timeout read from fas for portNumber.
    /// </summary>
    private void ListPortDataForOpenNet(IFunctionAreaSettings fas, int portNumber, string strInputNumber)
    {
      string l_strItem = str2Tabs + xmlResourceManager.GetMLString("INPUT_NUMBER_0", "Input Number");
      string l_strValue = strInputNumber;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = str2Tabs + xmlResourceManager.GetMLString("BAUD_RATE_1", "Baud Rate");
      l_strValue = fas.GetPortBaudRateAsString(portNumber);
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = str2Tabs + xmlResourceManager.GetMLString("DATA_BITS_1", "Data Bits");
      l_strValue = fas.GetPortDataBitsAsString(portNumber);
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = str2Tabs + xmlResourceManager.GetMLString("PARITY_1", "Parity");
      l_strValue = fas.GetPortParityAsString(portNumber);
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = str2Tabs + xmlResourceManager.GetMLString("STOP_BITS_1", "Stop Bits");
      l_strValue = fas.GetPortStopBitsAsString(portNumber);
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_TERMINATE_CODE", "Terminator Code");
      l_strValue = fas.GetPortTerminatorCodeAsString(portNumber);
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = str2Tabs + xmlResourceManager.GetMLString("IDS_RECEIVE_TIMEOUT", "Receive Timeout (ms)");
      l_strValue = fas.GetPortTimeoutAsString(portNumber);
      ProcessValues(l_strItem, l_strValue, streamWriter);
    }

    /// <summary>
    /// Lists the communication master module and node count, then a column header, then seven rows
    /// for modules 01 to 07 read at indices 0 to 6. Each transmit and receive value is followed
    /// directly by the localized Byte text.
    /// </summary>
    private void ListOpenBusDataForOpenNet(IFunctionAreaSettings fas)
    {
      string l_strItem = xmlResourceManager.GetMLString("IDS_OPEN_BUS_TITLE", "[Open Bus]");
      string l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_COMM_MASTER_MODULE", "Communication Master Module");
      l_strValue = fas.GetCommunicationMasterModuleAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDS_QUANTITY_OF_NODES_CONNECTED", "Quantity of Nodes Connected");
      l_strValue = fas.GetCommunicationNodeAsString();
      ProcessValues(l_strItem, l_strValue, streamWriter);

      l_strItem = strTab + xmlResourceManager.GetMLString("IDES_MODULE_NUMBER", "Module Number");
      l_strItem += strTab + xmlResourceManager.GetMLString("IDES_TRANSMIT_RECEIVE", "Transmit/Receive");
      l_strValue = string.Empty;
      ProcessValues(l_strItem, l_strValue, streamWriter);

      string dlslave7 = xmlResourceManager.GetMLString("IDES_BYTE", "Byte");
      string dlTX80x_byte, dlRX80x_byte;
      for (var i = 1; i <= 7; i++)
      {
        dlTX80x_byte = fas.GetSlaveStationTransmitAsString((i - 1)) + dlslave7;
        dlRX80x_byte = fas.GetSlaveStationReceiveAsString((i - 1)) + dlslave7;

        l_strItem = str2Tabs + i.ToString("00") + str3Tabs + dlTX80x_byte + strTab + dlRX80x_byte;
        l_strValue = string.Empty;
        ProcessValues(l_strItem, l_strValue, streamWriter);
      }
    }
    #endregion Listing of Function Area Settings
  }
}
