/*
 * Keeps a list of IP and MAC address pairs and converts the whole list to XML and back with
 * XmlSerializer. Serialize writes the collection, including each entry's two strings, to a string.
 * DeSerialize parses a string into a temporary collection whose list then replaces the current
 * one. Each entry is a plain pair of strings with no format checks.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml.Serialization;

namespace WindLDR.DataClasses.WebServerUnit
{
    public class WebServerIPAddressCollection
    {
        List<WebServerIPAddressData> webServerIPAddressList = new List<WebServerIPAddressData>(); 
        /// <summary>
        /// The public parameterless constructors here and on WebServerIPAddressData let
        /// XmlSerializer create instances while reading.
        /// </summary>
        public WebServerIPAddressCollection()
        { }
        /// <summary>
        /// DeSerialize with a xml string
        /// </summary>
        /// <param name="xmlString"></param>
        public void DeSerialize(string xmlString)
        {
            using (StringReader sr = new StringReader(xmlString))
            {
                //declare xmlserializer
                XmlSerializer serializer = new XmlSerializer(typeof(WebServerIPAddressCollection));

                //deSerialize
                WebServerIPAddressCollection sname =
                    (WebServerIPAddressCollection)serializer.Deserialize(sr);

                // The parsed list replaces the existing list outright, so earlier entries are
                // dropped rather than merged; invalid XML throws before this line and leaves the
                // old list in place.
                this.webServerIPAddressList = sname.WebServerIPAddressList;
            }
        }
        /// <summary>
        /// serialize data in this object and convert to string
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Returned as an empty string when serialization throws, because the catch only logs
            // the message.
            string xmlString = string.Empty;

            try
            {
                using (StringWriter writer = new StringWriter())
                {
                    XmlSerializer x = new XmlSerializer(typeof(WebServerIPAddressCollection));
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
        /// List if WebServerIPAddressData
        /// </summary>
        public List<WebServerIPAddressData> WebServerIPAddressList
        {
            get { return webServerIPAddressList; }
            set { webServerIPAddressList = value; }
        }
    }
    /// <summary>
    /// IP address and MAC address entry
    /// </summary>
    public class WebServerIPAddressData
    {
        /// <summary>
        /// Both start as null, not empty, until set.
        /// </summary>
        string ipAddress;
        string macAddress;
        /// <summary>
        /// constructor
        /// </summary>
        public WebServerIPAddressData() { }
        /// <summary>
        /// IP Address
        /// </summary>
        public string IPAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }
        /// <summary>
        /// Mac Address of IP
        /// </summary>
        public string MacAddress
        {
            get
            {
                return macAddress;
            }
            set
            {
                macAddress = value;
            }
        }
    }
}
