/*
 * Pairs an old and a new device record and converts the pair to XML and back through
 * XmlSerializer. Serialize writes this object to a string. DeSerialize parses a string into a
 * temporary ReplaceDevice and then copies its two devices onto this instance. Clone builds a new
 * instance from the same two field values, and both devices start as new Device_CrossREF objects.
 */
using System;
using System.Xml.Serialization;
using System.IO;

using TCE.ICore.Data;
using TCE.ICore.Interfaces;

namespace WindLDR.DataClasses.TCE
{
    /// <summary>
    /// This class represents the structure of OffLine Replace dialog data
    /// </summary>
    public class ReplaceDevice : IComSerialize
    {
        private Device_CrossREF oldDevice = new Device_CrossREF();
        private Device_CrossREF newDevice = new Device_CrossREF();
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the object during
        /// DeSerialize.
        /// </summary>
        public ReplaceDevice()
        {
        }
        /// <summary>
        /// Constructor of this class which takes old device name, new device name
        /// </summary>
        /// <param name="oldDev"></param>
        /// <param name="NewDev"></param>
        public ReplaceDevice(Device_CrossREF oldDev, Device_CrossREF NewDev)
        {
            this.oldDevice = oldDev;
            this.newDevice = NewDev;
        }
        /// <summary>
        /// This property will return Old Device Structure
        /// </summary>
        public Device_CrossREF OldDevice
        {
            get { return this.oldDevice; }
            set
            {
                this.oldDevice = value;
            }
        }
        /// <summary>
        /// This property will return New Device Structure
        /// </summary>
        public Device_CrossREF NewDevice
        {
            get { return this.newDevice; }
            set
            {
                this.newDevice = value;
            }
        }

        #region IComSerialize Members

        void IComSerialize.DeSerialize(string xmlString)
        {
            using (StringReader sr = new StringReader(xmlString))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReplaceDevice));
                ReplaceDevice replaceDevice = (ReplaceDevice)serializer.Deserialize(sr);
                // Only the two device fields are taken from the parsed object; malformed XML makes
                // Deserialize throw and leaves this instance unchanged.
                this.oldDevice = replaceDevice.OldDevice;
                this.newDevice = replaceDevice.NewDevice;
            }
        }

        string IComSerialize.Serialize()
        {
            // Stays empty if serialization fails, because the exception is caught and only its
            // message is written to the console.
            string xmlString = string.Empty;
            try
            {
                using (StringWriter writer = new StringWriter())
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(ReplaceDevice));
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
        /// Uses an object initializer on the private fields, so the copy holds the same two values
        /// without any serialization step.
        /// </summary>
        IComSerialize IComSerialize.Clone()
        {
            IComSerialize obj = new ReplaceDevice()
            {
                oldDevice = this.oldDevice,
                newDevice = this.newDevice
            };
            return obj;
        }

        #endregion
    }
}
