using System.Collections.Generic;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Provide settings for using https
    /// These are set to CPU module. 
    /// </summary>
    public interface IHttpsTable
    {
        #region Binarydata
        /// <summary>
        /// Holds the binary form of the HTTPS settings; it is only filled once GenerateBinaryCodes
        /// has run.
        /// </summary>
        List<byte> HttpsTableBinaryData { get; }
        #endregion
        #region Methods
        /// <summary>
        /// Generate byte code group with corresponding Lists. 
        /// The outcome should be stored into private List. 
        /// Generated binary codes are pushed to private byte-list.
        /// </summary>
        void GenerateBinaryCodes();

        /// <summary>
        /// Read from binary codes into human readable expression.
        /// </summary>
        /// <param name="codes"></param>
        void ReadFromBinaryCodes(byte[] codes);

        /// <summary>
        /// Read from binary codes into human readable expression.
        /// </summary>
        /// <param name="reader"></param>
        void ReadFromBinaryCodes(System.IO.BinaryReader reader);

        /// <summary>
        /// Read root certificate and private key from file.
        /// </summary>
        void ReadFileOfRootCertificateAndPrivateKey();

        /// <summary>
        /// Write root certificate and private key to specified file.
        /// </summary>
        void WriteFileOfRootCertificateAndPrivateKey();

        /// <summary>
        /// Clear all of saved data in the table
        /// </summary>
        void Clear();
        #endregion
        #region Interface
        /// <summary>
        /// Copy deeply this instance's data and generate a new same instance with the copied datum.
        /// </summary>
        IHttpsTable Clone();
        #endregion
    }
}
