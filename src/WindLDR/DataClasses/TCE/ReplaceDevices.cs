using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.TCE
{
    /// <summary>
    /// This class represents the list of ReplaceDevice object, which is one entry of OffLine Replace
    /// </summary>
    public class ReplaceDevices : IComSerialize
    {
        /// <summary>
        /// This property will return List of all Offline Device to be replaced
        /// </summary>
        public List<ReplaceDevice> OffLineReplaceDevices
        {
            get { return offLineReplaceDevices; }
            set
            {
                offLineReplaceDevices = value;
            }
        }

        /// <summary>
        /// Starts as an empty list, so a new instance serializes with no entries.
        /// </summary>
        List<ReplaceDevice> offLineReplaceDevices = new List<ReplaceDevice>();

        #region IComSerialize Members

        void IComSerialize.DeSerialize(string xmlString)
        {
            using (StringReader sr = new StringReader(xmlString))
            {
                //declare xmlserializer
                XmlSerializer serializer = new XmlSerializer(typeof(ReplaceDevices));

                //deSerialize
                ReplaceDevices sname =
                    (ReplaceDevices)serializer.Deserialize(sr);

                // The deserialized list replaces the current one wholesale, and no entries are
                // merged.
                this.offLineReplaceDevices = sname.OffLineReplaceDevices;
            }
        }

        string IComSerialize.Serialize()
        {
            // An empty string is returned when serialization fails, because the error is only
            // written to the console.
            string xmlString = string.Empty;
            try
            {
                using (StringWriter writer = new StringWriter())
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(ReplaceDevices));
                    x.Serialize(writer, this);
                    xmlString = writer.ToString();
                    writer.Close();
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }
            return xmlString;
        }

        /// <summary>
        /// Returns a new instance holding a copy of the current list of entries.
        /// </summary>
        IComSerialize IComSerialize.Clone()
        {
            ReplaceDevices copy = new ReplaceDevices();
            copy.offLineReplaceDevices = offLineReplaceDevices == null ? null : new List<ReplaceDevice>(offLineReplaceDevices);
            return copy;
        }

        #endregion
    }
}
