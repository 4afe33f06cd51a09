// Stands in for the tag/comment editor library (TCE): program files (one per controller or
// display program, each with its tag file and cross-reference file), the list of them, and tag files.
using System;
using System.Collections.Generic;
using TCE.ICore.EvtArgs;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A tag file: its file name and the kind of program it belongs to.
    /// </summary>
    public class TagFile : IComSerialize
    {
        public TagFile()
        {
        }

        public TagFile(string name)
        {
            this.Name = name;
        }

        public TagFile(TagFile tagFile)
        {
            this.Name = tagFile.Name;
            this.Type = tagFile.Type;
        }

        public string Name { get; set; } = string.Empty;
        public uint Type { get; set; }

        public string Serialize()
        {
            return XmlText.Write(this);
        }

        public void DeSerialize(string xmlString)
        {
            TagFile read = XmlText.Read<TagFile>(xmlString);
            this.Name = read.Name;
            this.Type = read.Type;
        }

        public IComSerialize Clone()
        {
            return new TagFile(this);
        }
    }

    /// <summary>
    /// A program whose devices the editor shows: its name, the host controller and section of its
    /// device definitions, the device-definition file, and the tag and cross-reference file names.
    /// </summary>
    public class ProgramFile : IComSerialize
    {
        private readonly List<TagFile> associatedTagFiles = new List<TagFile>();

        public ProgramFile()
        {
        }

        public ProgramFile(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; } = string.Empty;
        public string HostPLCName { get; set; } = string.Empty;
        public string Section { get; set; } = string.Empty;
        public string ConfigFile { get; set; } = string.Empty;
        public string TagFileName { get; set; } = string.Empty;
        public string XRefFileName { get; set; } = string.Empty;
        public uint Type { get; set; }

        /// <summary>
        /// Further tag files whose devices are shown with this program's devices.
        /// </summary>
        public List<TagFile> AssociatedTagFiles
        {
            get { return associatedTagFiles; }
        }

        public override string ToString()
        {
            return Name;
        }

        public string Serialize()
        {
            return XmlText.Write(this);
        }

        public void DeSerialize(string xmlString)
        {
            ProgramFile read = XmlText.Read<ProgramFile>(xmlString);
            Name = read.Name;
            HostPLCName = read.HostPLCName;
            Section = read.Section;
            ConfigFile = read.ConfigFile;
            TagFileName = read.TagFileName;
            XRefFileName = read.XRefFileName;
            Type = read.Type;
            associatedTagFiles.Clear();
            associatedTagFiles.AddRange(read.AssociatedTagFiles);
        }

        public IComSerialize Clone()
        {
            ProgramFile copy = XmlText.Read<ProgramFile>(Serialize());
            return copy;
        }
    }

    /// <summary>
    /// Objects to and from the XML text exchanged with other programs.
    /// </summary>
    internal static class XmlText
    {
        public static string Write<T>(T value)
        {
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T Read<T>(string xmlString)
        {
            using (System.IO.StringReader reader = new System.IO.StringReader(xmlString))
            {
                return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// The program files of the main editor and of the embedded editor, each walked with its own
    /// cursor (First/Next, FirstEditor/NextEditor). Changes are announced by events.
    /// </summary>
    public class ProgramFiles
    {
        private readonly List<ProgramFile> files = new List<ProgramFile>();
        private readonly List<ProgramFile> editorFiles = new List<ProgramFile>();
        private int cursor;
        private int editorCursor;

        public event EventHandler<PrgFileEventArgs> ProgramFileAdded;
        public event EventHandler<PrgFileEventArgs> ProgramFileRemoved;
        public event EventHandler<EventArgs> ProgramFilesCleared;
        public event EventHandler<PrgFileEventArgs> ProgramFilesModified;

        public int Count
        {
            get { return files.Count; }
        }

        public ProgramFile this[string name]
        {
            get { return files.Find(file => file.Name == name) ?? editorFiles.Find(file => file.Name == name); }
        }

        public ProgramFile First
        {
            get
            {
                cursor = 0;
                return files.Count > 0 ? files[0] : null;
            }
        }

        public ProgramFile Next
        {
            get
            {
                cursor++;
                return cursor < files.Count ? files[cursor] : null;
            }
        }

        public ProgramFile FirstEditor
        {
            get
            {
                editorCursor = 0;
                return editorFiles.Count > 0 ? editorFiles[0] : null;
            }
        }

        public ProgramFile NextEditor
        {
            get
            {
                editorCursor++;
                return editorCursor < editorFiles.Count ? editorFiles[editorCursor] : null;
            }
        }

        public void Add(ProgramFile programFile)
        {
            files.Add(programFile);
            ProgramFileAdded?.Invoke(this, new PrgFileEventArgs(programFile));
        }

        public void AddEditor(ProgramFile programFile)
        {
            editorFiles.Add(programFile);
            ProgramFileAdded?.Invoke(this, new PrgFileEventArgs(programFile));
        }

        public void Remove(string name)
        {
            ProgramFile programFile = this[name];
            if (programFile != null)
            {
                files.Remove(programFile);
                editorFiles.Remove(programFile);
                ProgramFileRemoved?.Invoke(this, new PrgFileEventArgs(programFile));
            }
        }

        /// <summary>
        /// Announces that the program file's definitions or files changed.
        /// </summary>
        public void Modify(ProgramFile programFile)
        {
            ProgramFilesModified?.Invoke(this, new PrgFileEventArgs(programFile));
        }

        public void Clear()
        {
            files.Clear();
            editorFiles.Clear();
            ProgramFilesCleared?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace TCE.ICore.EvtArgs
{
    using TCE.ICore.Data;
    using TCE.ICore.Interfaces;

    /// <summary>
    /// A program file was added, removed or changed.
    /// </summary>
    public class PrgFileEventArgs : EventArgs
    {
        public PrgFileEventArgs(ProgramFile programFile)
        {
            this.ChangedProgramFile = programFile;
        }

        public ProgramFile ChangedProgramFile { get; private set; }

        public string ProgramFileName
        {
            get { return ChangedProgramFile == null ? string.Empty : ChangedProgramFile.Name; }
        }
    }

    /// <summary>
    /// A device changed (or was replaced by another): plain copies for the listeners.
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(IDevice_CrossREF changedDevice)
        {
            this.ChangedDevice = Device.From(changedDevice);
        }

        public DeviceEventArgs(IDevice_CrossREF changedDevice, IDevice_CrossREF oldDevice)
        {
            this.ChangedDevice = Device.From(changedDevice);
            this.OldDevice = Device.From(oldDevice);
        }

        public Device ChangedDevice { get; private set; }
        public Device OldDevice { get; private set; }
    }

    /// <summary>
    /// The operand (device address) chosen in the cross-reference header changed.
    /// </summary>
    public class OperandEventArgs : EventArgs
    {
        public OperandEventArgs(string changedOperand)
        {
            this.ChangedOperand = changedOperand;
        }

        public string ChangedOperand { get; private set; }
    }
}
