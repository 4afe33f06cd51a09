/*
 * HttpsTable packs a PLC certificate and a PLC private key, held in a CertificateInfo, into a
 * word-aligned binary table and reads that table back. It also stores the root certificate and
 * root private key as files in a folder under the project's temporary folder. GenerateBinaryCodes
 * writes an 8-byte header and one section per PLC entry, then patches the header's length field.
 * ReadFromBinaryCodes skips that header and reads the two sections in the same order.
 * CertificateInfo holds the four byte arrays, with null meaning absent, and all setting and
 * getting goes through its SetArray and GetArray.
 */
#pragma warning disable format
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using System.Diagnostics;

using CommonClasses.DataClasses.ErrorLogHandler;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    public class HttpsTable : IHttpsTable
    {
        /// <summary>
        /// Holds the output of the last GenerateBinaryCodes call; it is rebuilt from scratch on
        /// each call and is not carried over by Clone.
        /// </summary>
        protected List<byte> binaryData = new List<byte>();
        protected CertificateInfo certificateInfo = new CertificateInfo();

        public List<byte> HttpsTableBinaryData { get { return this.binaryData; } }
        public CertificateInfo CertificationInfo { get { return this.certificateInfo; } set { this.certificateInfo = value; } }

        public HttpsTable()
        {
        }

        public void GenerateBinaryCodes()
        {
            // Clearing first makes every call produce a fresh table, so fixed offsets such as the
            // length field at byte 2 stay valid.
            binaryData.Clear();

            binaryData.Add(0xBC);                                     // 0x00
            binaryData.Add(0x00);                                     // 0x01
            // These four zero bytes reserve bytes 2 to 5 for the length, which SetUInt32Value
            // patches once the sections are known.
            binaryData.AddRange(Enumerable.Repeat((byte)0x00, 4));          // 0x02-0x05
            binaryData.AddRange(Enumerable.Repeat((byte)0x00, 2));          // 0x06-0x07

            // The certificate section is written before the key section; ReadFromBinaryCodes
            // assigns sections by position, so this order must match it.
            binaryData.AddRange(GenerateCertificateInfomation(CertificateInfo.EnumCertificateType.PLCCertificate));
            binaryData.AddRange(GenerateCertificateInfomation(CertificateInfo.EnumCertificateType.PLCPrivateKey));

            // Each section is a multiple of four bytes and the header is eight, so this check
            // guards the layout if the section format is changed.
            if ((binaryData.Count % 4) != 0)    // 4 Byte alignment check
                throw (new Exception(String.Format("HttpsTable.GenerateBinaryCode : Alignment error {0}", binaryData.Count)));

            // The length counts the 4-byte words after the header: with both entries absent each
            // section is 8 bytes, the total is 24, and (24 - 8) / 4 = 4 is stored.
            SetUInt32Value((uint)((binaryData.Count - 8) / 4), ref binaryData, 2);
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Both the stream and the reader are disposed when the overload returns, so the byte
            // array is only read from.
            using (MemoryStream ms = new MemoryStream(codes))
            using (BinaryReader reader = new BinaryReader(ms))
            {
                ReadFromBinaryCodes(reader);
            }

        }

        public void ReadFromBinaryCodes(System.IO.BinaryReader reader)
        {
            // Clear drops all four arrays, the root certificate and root key included, so after
            // reading only the two PLC entries can hold data.
            Clear();

            // These reads advance the reader past the 8-byte header written by
            // GenerateBinaryCodes, so the next read starts at the certificate section.
            UInt16 certID = reader.ReadUInt16();                                        // 0x00,0x01
            UInt32 dataLength = reader.ReadUInt32();                                    // 0x02-0x05
            UInt16 checkSum = reader.ReadUInt16();                                      // 0x06-0x07
            
            this.certificateInfo.SetArray(CertificateInfo.EnumCertificateType.PLCCertificate, this.ReadFromBinaryCodesCertificateInfomation(reader));
            this.certificateInfo.SetArray(CertificateInfo.EnumCertificateType.PLCPrivateKey, this.ReadFromBinaryCodesCertificateInfomation(reader));
        }

        public void Clear()
        {
            this.certificateInfo.Clear();
        }

        /// <summary>
        /// Only the certificate info is carried over; the clone's binary data stays empty until its
        /// own GenerateBinaryCodes runs.
        /// </summary>
        public IHttpsTable Clone()
        {
            HttpsTable clone = new HttpsTable();

            clone.certificateInfo = (CertificateInfo)this.certificateInfo.Clone();

            return clone;
        }

        /// <summary>
        /// Overwrites four existing bytes in place, in BitConverter's byte order, so the list must
        /// already hold offset + 4 bytes, as the placeholder in GenerateBinaryCodes ensures.
        /// </summary>
        private void SetUInt32Value(UInt32 value, ref List<byte> data, int offset)
        {
            byte[] byteValue = BitConverter.GetBytes(value);

            for (int n = 0; n < 4; n++)
                data[offset + n] = byteValue[n];
        }

        /// <summary>
        /// Builds one section: a 2-byte word count, the type byte, a flag of 0 or 1, a 2-byte data
        /// length, two reserved bytes, then the data padded with zeros to a multiple of four.
        /// </summary>
        protected byte[] GenerateCertificateInfomation(CertificateInfo.EnumCertificateType type)
        {
            List<byte> res = new List<byte>();

            res.Add((byte)type);

            if (!this.certificateInfo.CheckForDataExisting(type))
            {
                res.Add(0x00);                        // ProcFlag 0:none
                res.AddRange(Enumerable.Repeat((byte)0x00, 2));    // DataLength ( 0 )
                res.AddRange(Enumerable.Repeat((byte)0x00, 2));    // Reserved
            }
            else
            {
                res.Add(0x01);                        // ProcFlag 1:exist

                byte[] arr = this.certificateInfo.GetArray(type);

                // The length records the unpadded size, which the reader uses to tell the data
                // apart from the padding.
                res.AddRange(BitConverter.GetBytes((UInt16)arr.Length)); // DataLength
                res.AddRange(Enumerable.Repeat((byte)0x00, 2));          // Reserved

                res.AddRange(arr);

                // For 5 data bytes, 5 % 4 = 1, so 3 zero bytes are added.
                int tailDataCount = arr.Length % 4;
                if (0 != tailDataCount)
                {
                    // Fill with 0x00 
                    res.AddRange(Enumerable.Repeat((byte)0x00, 4 - tailDataCount));
                }
            }

            // The word count includes the two bytes being inserted: an absent entry has 6 bytes
            // here, giving (6 + 2) / 4 = 2 words; a 5-byte entry has 14, giving 4 words.
            res.InsertRange(0, BitConverter.GetBytes((UInt16)((res.Count + 2) / 4)));

            return res.ToArray();
        }
        /// <summary>
        /// Read specified Certificate Info
        /// </summary>
        /// <param name="reader">target binary data reader</param>
        /// <returns>Null if no data exists. otherwise data byte array</returns>
        protected byte[] ReadFromBinaryCodesCertificateInfomation(System.IO.BinaryReader reader)
        {
            // The field layout mirrors GenerateCertificateInfomation, with the byte read as
            // reserved sitting where the writer puts the presence flag; the type byte does not
            // decide where the caller stores the result.
            UInt16 cert = reader.ReadUInt16();                                                      // Cert0x00,0x01 
            CertificateInfo.EnumCertificateType type = (CertificateInfo.EnumCertificateType)Enum.ToObject(typeof(CertificateInfo.EnumCertificateType), reader.ReadByte());
            byte reserved = reader.ReadByte();
            UInt16 dataLength = reader.ReadUInt16();                                                // Data Length
            UInt16 ctlReverse = reader.ReadUInt16();                                                // Control & Reserved

            byte[] data = null;
            // Presence is judged by the length alone, so a zero length returns null, which
            // SetArray stores as no data.
            if (0 < dataLength)
            {
                data = reader.ReadBytes(dataLength);

                int surplusCount = dataLength % 4;
                if (0 != surplusCount) // 穴埋め除去
                {
                    // With a stored length of 5, 3 padding bytes are skipped, leaving the reader
                    // at the start of the next section.
                    reader.ReadBytes(4 - surplusCount);
                }
            }

            return data;
        }
        /// <summary>
        /// Read Root Certificate and Root Private Key from file
        /// </summary>
        public void ReadFileOfRootCertificateAndPrivateKey()
        {
            // A file that does not exist leaves its array null, which clears that entry when
            // SetArray is called below.
            byte[] rootCert = null;
            byte[] rootKey = null;
            try
            {
                string[] folderPath = { GlobalFunctions.ProjectTemporaryFolderPath, Constant.SSLTLS.FolderOfRootCA };
                string folder = Path.Combine(folderPath);
                string certPath = Path.Combine(folder, Constant.SSLTLS.FileNameOfCertificateRootCA);
                string keyPath = Path.Combine(folder, Constant.SSLTLS.FileNameOfPrivatekyRootCA);

                if (File.Exists(certPath))
                {
                    rootCert = File.ReadAllBytes(certPath);
                }

                if (File.Exists(keyPath))
                {
                    rootKey = File.ReadAllBytes(keyPath);
                }
            }
            catch(Exception ex)
            {
                // On any failure both entries are reset together and the error is logged instead
                // of thrown, so callers continue with no root data.
                rootCert = null;
                rootKey = null;

                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

            // These calls run on every path and replace any root data already held.
            this.certificateInfo.SetArray(CertificateInfo.EnumCertificateType.RootCertificate, rootCert);
            this.certificateInfo.SetArray(CertificateInfo.EnumCertificateType.RootPrivateKey, rootKey);


        }
        /// <summary>
        /// Write Root Certificate and Root Private Key to file
        /// </summary>
        public void WriteFileOfRootCertificateAndPrivateKey()
        {
            try
            {
                //保存先のディレクトリ(フォルダ)
                string[] folderPath = { GlobalFunctions.ProjectTemporaryFolderPath, Constant.SSLTLS.FolderOfRootCA };
                string folder = Path.Combine(folderPath);

                // Files are written only when both root entries are present; otherwise the folder
                // and everything in it is deleted, so a later read finds neither file.
                if (  this.certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootCertificate)
                    && this.certificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootPrivateKey))
                {
                    if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                    string certPath = Path.Combine(folder, Constant.SSLTLS.FileNameOfCertificateRootCA);
                    string keyPath = Path.Combine(folder, Constant.SSLTLS.FileNameOfPrivatekyRootCA);

                    byte[] rootCert = this.certificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootCertificate);
                    byte[] rootKey = this.certificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootPrivateKey);

                    File.WriteAllBytes(certPath, rootCert);
                    File.WriteAllBytes(keyPath, rootKey);
                }
                else if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            catch(Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                // Unlike the read method, failures here are rethrown after logging.
                throw;
            }

        }
    }
    /// <summary>
    /// Resource class of http(s) server certificate info.
    /// </summary>
    public class CertificateInfo : ICloneable
    {
        /// <summary>
        /// Data type flag.
        /// </summary>
        public enum EnumCertificateType : byte
        {
            /// <summary>
            /// These values are the type byte written into each section; GenerateBinaryCodes only
            /// emits the two PLC types.
            /// </summary>
            PLCCertificate = 0x02,
            PLCPrivateKey = 0x03,
            RootCertificate = 0x82,
            RootPrivateKey = 0x83
        }

        /// <summary>Target Plc Certificate binary data</summary>
        protected byte[] PLCCertificateArray { get; set; }
        /// <summary>Target Plc Private key binary data</summary>
        protected byte[] PLCPrivateKeyArray { get; set; }
        /// <summary>Root Certificate binary data</summary>
        protected byte[] RootCertificateArray { get; set; }
        /// <summary>Root Private key binary data</summary>
        protected byte[] RootPrivateKeyArray { get; set; }

        /// <summary>
        /// Certificate info as resource class
        /// </summary>
        public CertificateInfo()
        {
        }

        /// <summary>
        /// An entry exists when its array is non-null; a type outside the four cases returns false.
        /// </summary>
        public bool CheckForDataExisting(CertificateInfo.EnumCertificateType type)
        {
            bool res = false;

            switch (type)
            {
                case CertificateInfo.EnumCertificateType.PLCCertificate:
                    res = (null != this.PLCCertificateArray);
                    break;
                case CertificateInfo.EnumCertificateType.PLCPrivateKey:
                    res = (null != this.PLCPrivateKeyArray);
                    break;
                case CertificateInfo.EnumCertificateType.RootCertificate:
                    res = (null != this.RootCertificateArray);
                    break;
                case CertificateInfo.EnumCertificateType.RootPrivateKey:
                    res = (null != this.RootPrivateKeyArray);
                    break;
            }

            return res;
        }

        #region ICloneable Members

        /// <summary>
        /// Clone CertificateInfo.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone leaves the clone holding the same four array references, so each one
            // is replaced with the result of GlobalFunctions.ByteArrayCopy.
            CertificateInfo clone = (CertificateInfo)MemberwiseClone();

            clone.PLCCertificateArray = GlobalFunctions.ByteArrayCopy(this.PLCCertificateArray);
            clone.PLCPrivateKeyArray = GlobalFunctions.ByteArrayCopy(this.PLCPrivateKeyArray);
            clone.RootCertificateArray = GlobalFunctions.ByteArrayCopy(this.RootCertificateArray);
            clone.RootPrivateKeyArray = GlobalFunctions.ByteArrayCopy(this.RootPrivateKeyArray);

            return clone;
        }

        #endregion

        /// <summary>
        /// Clear http(s) certificate info.
        /// Root Certificate and Root Private key leave a soul.
        /// </summary>
        public void Clear(bool KeepRootCertAndPKey = false)
        {
            // The PLC entries are cleared on every call; the root entries survive only when true
            // is passed, and HttpsTable.Clear passes no argument.
            this.PLCCertificateArray = null;
            this.PLCPrivateKeyArray = null;

            if (!KeepRootCertAndPKey)
            {
                this.RootCertificateArray = null;
                this.RootPrivateKeyArray = null;
            }
        }
        /// <summary>
        /// set certificate info
        /// </summary>
        /// <param name="type">Certificate type target to set</param>
        /// <param name="array">Target data. but null allowed</param>
        public void SetArray(CertificateInfo.EnumCertificateType type, byte[] array)
        {
            // A type outside the four cases is ignored and nothing changes.
            switch (type)
            {
                case CertificateInfo.EnumCertificateType.PLCCertificate:
                    this.PLCCertificateArray = GlobalFunctions.ByteArrayCopy(array);
                    break;
                case CertificateInfo.EnumCertificateType.PLCPrivateKey:
                    this.PLCPrivateKeyArray = GlobalFunctions.ByteArrayCopy(array);
                    break;
                case CertificateInfo.EnumCertificateType.RootCertificate:
                    this.RootCertificateArray = GlobalFunctions.ByteArrayCopy(array);
                    break;
                case CertificateInfo.EnumCertificateType.RootPrivateKey:
                    this.RootPrivateKeyArray = GlobalFunctions.ByteArrayCopy(array);
                    break;
            }
        }
        /// <summary>
        /// Return specified certificate binary data.
        /// </summary>
        /// <param name="type">Certificate type target to read</param>
        /// <returns>Null if no data exists. otherwise data byte array</returns>
        public byte[] GetArray(CertificateInfo.EnumCertificateType type)
        {
            // Stays null for an absent entry or for a type outside the four cases.
            byte[] res = null;

            switch (type)
            {
                case CertificateInfo.EnumCertificateType.PLCCertificate:
                    res = GlobalFunctions.ByteArrayCopy(this.PLCCertificateArray);
                    break;
                case CertificateInfo.EnumCertificateType.PLCPrivateKey:
                    res = GlobalFunctions.ByteArrayCopy(this.PLCPrivateKeyArray);
                    break;
                case CertificateInfo.EnumCertificateType.RootCertificate:
                    res = GlobalFunctions.ByteArrayCopy(this.RootCertificateArray);
                    break;
                case CertificateInfo.EnumCertificateType.RootPrivateKey:
                    res = GlobalFunctions.ByteArrayCopy(this.RootPrivateKeyArray);
                    break;
            }

            return res;
        }

    }
}
