/*
 * WCF service contract for driving the editor from another process: querying program info, PLC
 * type, FBD use and part protection, opening a project, writing the main program, passing window
 * focus, and signalling start-up completion or exit.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces
{
  [ServiceContract]
  public interface IWindLDRServerToWindLDR
  {
    [OperationContract]
    List<ProgramInfo> GetProgramInfo();

    [OperationContract]
    void CompleteInitializeWindLDR();

    [OperationContract]
    void ExitWindLDR();

    [OperationContract]
    bool OpenProject( string filePath );

    [OperationContract]
    bool IsFBD();

    [OperationContract]
    EnumPLCTypes GetPLCType();

    [OperationContract]
    bool IsPartProtect();

    [OperationContract]
    string WriteMainProgram();

    [OperationContract]
    void PassFocus( IntPtr windowHandle );

  }
}
