/*
 * Defines a callback type that takes a program editor and returns true or false.
 */
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.Serialization
{
    public delegate bool CheckFirmwareVersion(IProgramEditor programEditor);
}
