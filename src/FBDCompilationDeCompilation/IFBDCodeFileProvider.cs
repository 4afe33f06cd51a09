/*
 * Declares a parameterless delegate type that returns an FBDCodeFile.
 */
using FBDCompilationDeCompilation.CodeFile;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace FBDCompilationDeCompilation
{
	internal delegate FBDCodeFile delFbdCodeFileProvider();
}
