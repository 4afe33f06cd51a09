using System;

namespace Common.Defines
{
    /// <summary>
    /// Kind of device-definition file: a SIF text file or a TagRange XML file.
    /// </summary>
    public enum ConfigFileType
    {
        SifConfigReader,
        XmlConfigReader
    }

    /// <summary>
    /// Side a tag file or device belongs to. The values are the bits of UsedColorCode, so the
    /// types of all references of a device can be ORed into its colour code.
    /// </summary>
    public enum DeviceType
    {
        InBit = 1,
        OutBit = 2
    }

    /// <summary>
    /// Kind of a program file: a plain tag file or a cross-reference (ladder) file.
    /// </summary>
    public enum CommentType
    {
        TAG = 1,
        XREF = 2
    }

    /// <summary>
    /// Receives errors that a component does not handle itself.
    /// </summary>
    public delegate void ErrorHandlerDelegate(Exception ex);
}
