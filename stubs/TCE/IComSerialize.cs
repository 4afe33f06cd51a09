// Stands in for the tag/comment editor library (TCE): data that is sent to another program as XML
// text, and the project communication settings sent that way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TCE.ICore.Interfaces
{
    /// <summary>
    /// Data that is written to and read back from the XML text exchanged with other programs.
    /// </summary>
    public interface IComSerialize
    {
        string Serialize();
        void DeSerialize(string xmlString);
        IComSerialize Clone();
    }

    /// <summary>
    /// The settings of one communication port of a project.
    /// </summary>
    [Serializable]
    public class MainPortInformation
    {
        public string Port { get; set; } = string.Empty;
        public string CableType { get; set; } = string.Empty;
        public string Baudrate { get; set; } = string.Empty;
        public string DataBits { get; set; } = string.Empty;
        public string Parity { get; set; } = string.Empty;
        public string StopBits { get; set; } = string.Empty;
        public string DeviceNo { get; set; } = string.Empty;
    }

    /// <summary>
    /// The communication settings of a project, port by port.
    /// </summary>
    [Serializable]
    public class ProjectSettingInformation : IComSerialize
    {
        public List<MainPortInformation> PortInfo { get; set; } = new List<MainPortInformation>();

        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(ProjectSettingInformation)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void DeSerialize(string xmlString)
        {
            using (StringReader reader = new StringReader(xmlString))
            {
                PortInfo = ((ProjectSettingInformation)new XmlSerializer(typeof(ProjectSettingInformation)).Deserialize(reader)).PortInfo;
            }
        }

        public IComSerialize Clone()
        {
            return new ProjectSettingInformation() { PortInfo = new List<MainPortInformation>(PortInfo) };
        }
    }
}
