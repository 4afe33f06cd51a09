// Stand-in for the ICom messaging library (namespace ICom.Core): the message and its data types.
// A message's Data and Tag are the text IComSerialize.Serialize() gives (XML written by XmlSerializer);
// the receiver rebuilds them with DeSerialize on a new object of the subscribed type.
namespace ICom.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using TCE.ICore.Interfaces;

    /// <summary>
    /// Turns message data into the XML text XmlSerializer makes of it, and back.
    /// </summary>
    internal static class IComFormatter
    {
        internal static string Serialize(object data)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(data.GetType()).Serialize(writer, data);
                return writer.ToString();
            }
        }

        internal static object Deserialize(string text, Type type)
        {
            using (StringReader reader = new StringReader(text))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// A key and a value.
    /// </summary>
    [Serializable]
    public class IComString : IComSerialize
    {
        public string Key { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;

        public string Serialize()
        {
            return IComFormatter.Serialize(this);
        }

        public void DeSerialize(string xmlString)
        {
            IComString data = (IComString)IComFormatter.Deserialize(xmlString, typeof(IComString));
            this.Key = data.Key;
            this.Value = data.Value;
        }

        public IComSerialize Clone()
        {
            return new IComString { Key = this.Key, Value = this.Value };
        }
    }

    /// <summary>
    /// Named objects; each value is written with its type name and rebuilt as that type.
    /// </summary>
    [Serializable]
    public class IComData : IComSerialize, IXmlSerializable
    {
        public Dictionary<string, object> AssociatedData { get; } = new Dictionary<string, object>();

        public string Serialize()
        {
            return IComFormatter.Serialize(this);
        }

        public void DeSerialize(string xmlString)
        {
            IComData data = (IComData)IComFormatter.Deserialize(xmlString, typeof(IComData));
            this.AssociatedData.Clear();
            foreach (KeyValuePair<string, object> item in data.AssociatedData)
            {
                this.AssociatedData[item.Key] = item.Value;
            }
        }

        public IComSerialize Clone()
        {
            IComData copy = new IComData();
            foreach (KeyValuePair<string, object> item in this.AssociatedData)
            {
                copy.AssociatedData[item.Key] = item.Value;
            }

            return copy;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty)
            {
                return;
            }

            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string key = reader.GetAttribute("Key");
                Type type = Type.GetType(reader.GetAttribute("Type"));
                string text = reader.ReadElementContentAsString();
                AssociatedData[key] = type == null ? text : IComFormatter.Deserialize(text, type);
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (KeyValuePair<string, object> item in AssociatedData)
            {
                writer.WriteStartElement("Item");
                writer.WriteAttributeString("Key", item.Key);
                if (item.Value != null)
                {
                    writer.WriteAttributeString("Type", item.Value.GetType().AssemblyQualifiedName);
                    writer.WriteString(IComFormatter.Serialize(item.Value));
                }

                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// One message: its ID, the serialized data and tag, and the messenger it goes to.
    /// </summary>
    [Serializable]
    public class IComMessage
    {
        public int MsgID { get; set; }

        public string Data { get; set; } = string.Empty;

        public string Tag { get; set; } = string.Empty;

        /// <summary>
        /// Hwnd of the receiving messenger, as text.
        /// </summary>
        public string ToAppID { get; set; } = string.Empty;
    }

    /// <summary>
    /// Levels of the log.
    /// </summary>
    public enum WCFLogLevel
    {
        ERR,
        WARN,
        INFO
    }

    /// <summary>
    /// Window helpers.
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// Brings a form to the front and activates it.
        /// </summary>
        public static void MakeTop(System.Windows.Forms.Form form)
        {
            if (form.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                form.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }

            form.TopMost = true;
            form.BringToFront();
            form.Activate();
            form.TopMost = false;
        }
    }
}
