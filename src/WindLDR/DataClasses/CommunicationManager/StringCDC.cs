namespace WindLDR.DataClasses.CommunicationManager
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// One string (a project path, a pipe name) sent as the data of a message to the other program.
    /// </summary>
    public class StringCDC
    {
        /// <summary>
        /// The string sent.
        /// </summary>
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// The message data: this object as XML text.
        /// </summary>
        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(StringCDC)).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}
