// Stands in for the tag/comment editor library (TCE): a device written to and read from the XML
// text that is sent to other programs.
using System.IO;
using System.Xml.Serialization;
using TCE.ICore.Interfaces;

namespace TCE.ICore.Data
{
    public partial class Device : IComSerialize
    {
        /// <summary>
        /// A plain device with the fields of a table device (its uses are not copied).
        /// </summary>
        public static Device From(IDevice_CrossREF source)
        {
            if (source == null)
            {
                return null;
            }
            return new Device(source.AllocationNo, source.Tag, source.Comment)
            {
                Key = source.Key, DeviceType = source.DeviceType, DeviceID = source.DeviceID, DeviceAddress = source.DeviceAddress,
                PortNo = source.PortNo, Bit = source.Bit, Originator = source.Originator, ProgramFileName = source.ProgramFileName,
                TagFileName = source.TagFileName, Type = source.Type, ColorCode = source.ColorCode, Used = source.Used, DevProp = source.DevProp
            };
        }

        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(Device)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void DeSerialize(string xmlString)
        {
            using (StringReader reader = new StringReader(xmlString))
            {
                Device read = (Device)new XmlSerializer(typeof(Device)).Deserialize(reader);
                foreach (System.Reflection.PropertyInfo property in typeof(IDevice).GetProperties())
                {
                    property.SetValue(this, property.GetValue(read, null), null);
                }
            }
        }

        public IComSerialize Clone()
        {
            Device copy = (Device)this.MemberwiseClone();
            copy.CrossRefList = new System.Collections.Generic.List<CrossReference>(this.CrossRefList);
            return copy;
        }
    }
}
