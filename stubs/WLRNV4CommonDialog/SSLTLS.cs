// Stand-in for the TLS part of the shared dialog library (namespace WLRNV4CommonDialog.SSLTLS): converting
// certificate and RSA private key files (PEM or DER) to the DER bytes the controller takes, moving RSA private
// keys between PKCS#1 DER bytes and the .NET Framework's RSACryptoServiceProvider, and a window that shows
// certificates. Built on System.Security.Cryptography and a small DER reader and writer.
namespace WLRNV4CommonDialog.SSLTLS
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Results of converting a certificate or key file.
    /// </summary>
    public enum EnumDERConvertErrorType
    {
        NoError = 0,
        CanNotBinaryReadFile = 1,
        Pemerr = 2,
        KeyLengthInvalid = 3
    }

    /// <summary>
    /// Certificate and RSA private key conversions.
    /// </summary>
    public static class TLSCryptographyHelper
    {
        /// <summary>
        /// Longest private key (bits) taken when the caller gives no other limit.
        /// </summary>
        public const int defaultMaxPrivateKeySize = 2048;

        /// <summary>
        /// Largest certificate (DER bytes) taken.
        /// </summary>
        private const int MaxCertificateSize = 2048;

        private static readonly byte[] RsaEncryptionOid = { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

        /// <summary>
        /// Reads a certificate file (PEM or DER) and gives its DER bytes.
        /// </summary>
        public static EnumDERConvertErrorType ConvertToDERForCertificateFile(string path, out byte[] der)
        {
            der = null;
            byte[] file;
            if (!TryRead(path, out file))
            {
                return EnumDERConvertErrorType.CanNotBinaryReadFile;
            }

            byte[] data = FromPem(file, "CERTIFICATE") ?? file;
            try
            {
                new X509Certificate2(data).Dispose();
            }
            catch (CryptographicException)
            {
                return EnumDERConvertErrorType.Pemerr;
            }

            if (data.Length > MaxCertificateSize)
            {
                return EnumDERConvertErrorType.CanNotBinaryReadFile;
            }

            der = data;
            return EnumDERConvertErrorType.NoError;
        }

        /// <summary>
        /// Reads an RSA private key file (PEM or DER, PKCS#1 or PKCS#8) and gives its PKCS#1 DER bytes;
        /// KeyLengthInvalid when the modulus is longer than maxPrivateKeySize bits.
        /// </summary>
        public static EnumDERConvertErrorType ConvertToDERForPrivateKeyFile(string path, out byte[] der, int maxPrivateKeySize)
        {
            der = null;
            byte[] file;
            if (!TryRead(path, out file))
            {
                return EnumDERConvertErrorType.CanNotBinaryReadFile;
            }

            byte[] data = FromPem(file, "RSA PRIVATE KEY") ?? FromPem(file, "PRIVATE KEY") ?? file;
            RSAParameters parameters;
            try
            {
                data = ToPkcs1(data);
                parameters = ReadPkcs1(data);
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException)
            {
                return EnumDERConvertErrorType.Pemerr;
            }

            if (parameters.Modulus.Length * 8 > maxPrivateKeySize)
            {
                return EnumDERConvertErrorType.KeyLengthInvalid;
            }

            der = data;
            return EnumDERConvertErrorType.NoError;
        }

        /// <summary>
        /// An RSA key made from PKCS#1 DER bytes.
        /// </summary>
        public static RSACryptoServiceProvider ImportFromPrivateKeyByteArray(byte[] pkcs1)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(ReadPkcs1(ToPkcs1(pkcs1)));
            return rsa;
        }

        /// <summary>
        /// The PKCS#1 DER bytes of an RSA private key.
        /// </summary>
        public static byte[] ExportToPrivateKeyByteArray(this RSACryptoServiceProvider rsa)
        {
            RSAParameters p = rsa.ExportParameters(true);
            List<byte> body = new List<byte>();
            body.AddRange(DerInteger(new byte[] { 0 }));
            foreach (byte[] value in new[] { p.Modulus, p.Exponent, p.D, p.P, p.Q, p.DP, p.DQ, p.InverseQ })
            {
                body.AddRange(DerInteger(value));
            }

            return DerElement(0x30, body.ToArray());
        }

        private static bool TryRead(string path, out byte[] data)
        {
            try
            {
                data = File.ReadAllBytes(path);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                data = null;
                return false;
            }
        }

        /// <summary>
        /// The decoded body of a PEM block with the given label; null when the file has none.
        /// </summary>
        private static byte[] FromPem(byte[] file, string label)
        {
            string text = Encoding.ASCII.GetString(file);
            string begin = "-----BEGIN " + label + "-----";
            string end = "-----END " + label + "-----";
            int start = text.IndexOf(begin, StringComparison.Ordinal);
            if (start < 0)
            {
                return null;
            }

            start += begin.Length;
            int stop = text.IndexOf(end, start, StringComparison.Ordinal);
            if (stop < 0)
            {
                return null;
            }

            try
            {
                return Convert.FromBase64String(text.Substring(start, stop - start).Replace("\r", string.Empty).Replace("\n", string.Empty).Trim());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// PKCS#1 bytes: as given, or taken out of a PKCS#8 PrivateKeyInfo.
        /// </summary>
        private static byte[] ToPkcs1(byte[] der)
        {
            int index = 0;
            byte[] outer = ReadElement(der, ref index, 0x30);
            int inner = 0;
            ReadElement(outer, ref inner, 0x02);
            if (inner < outer.Length && outer[inner] == 0x30)
            {
                byte[] algorithm = ReadElement(outer, ref inner, 0x30);
                if (algorithm.Length < RsaEncryptionOid.Length || !StartsWith(algorithm, RsaEncryptionOid))
                {
                    throw new FormatException("Not an RSA key.");
                }

                return ReadElement(outer, ref inner, 0x04);
            }

            return der;
        }

        private static RSAParameters ReadPkcs1(byte[] der)
        {
            int index = 0;
            byte[] sequence = ReadElement(der, ref index, 0x30);
            int i = 0;
            ReadElement(sequence, ref i, 0x02);
            byte[] modulus = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] exponent = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] d = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] p = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] q = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] dp = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] dq = Unsigned(ReadElement(sequence, ref i, 0x02));
            byte[] inverseQ = Unsigned(ReadElement(sequence, ref i, 0x02));
            int half = (modulus.Length + 1) / 2;
            return new RSAParameters
            {
                Modulus = modulus,
                Exponent = exponent,
                D = Pad(d, modulus.Length),
                P = Pad(p, half),
                Q = Pad(q, half),
                DP = Pad(dp, half),
                DQ = Pad(dq, half),
                InverseQ = Pad(inverseQ, half)
            };
        }

        /// <summary>
        /// The contents of the DER element at index (which must have the given tag); index moves past it.
        /// </summary>
        private static byte[] ReadElement(byte[] data, ref int index, byte tag)
        {
            if (data[index] != tag)
            {
                throw new FormatException("Unexpected DER tag.");
            }

            index++;
            int length = data[index++];
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                length = 0;
                for (int k = 0; k < count; k++)
                {
                    length = (length << 8) | data[index++];
                }
            }

            byte[] contents = new byte[length];
            Array.Copy(data, index, contents, 0, length);
            index += length;
            return contents;
        }

        private static byte[] DerInteger(byte[] value)
        {
            int start = 0;
            while (start < value.Length - 1 && value[start] == 0)
            {
                start++;
            }

            List<byte> contents = new List<byte>();
            if ((value[start] & 0x80) != 0)
            {
                contents.Add(0);
            }

            for (int k = start; k < value.Length; k++)
            {
                contents.Add(value[k]);
            }

            return DerElement(0x02, contents.ToArray());
        }

        private static byte[] DerElement(byte tag, byte[] contents)
        {
            List<byte> element = new List<byte> { tag };
            if (contents.Length < 0x80)
            {
                element.Add((byte)contents.Length);
            }
            else
            {
                List<byte> length = new List<byte>();
                for (int value = contents.Length; value > 0; value >>= 8)
                {
                    length.Insert(0, (byte)(value & 0xFF));
                }

                element.Add((byte)(0x80 | length.Count));
                element.AddRange(length);
            }

            element.AddRange(contents);
            return element.ToArray();
        }

        private static byte[] Unsigned(byte[] value)
        {
            int start = 0;
            while (start < value.Length - 1 && value[start] == 0)
            {
                start++;
            }

            byte[] result = new byte[value.Length - start];
            Array.Copy(value, start, result, 0, result.Length);
            return result;
        }

        private static byte[] Pad(byte[] value, int length)
        {
            if (value.Length >= length)
            {
                return value;
            }

            byte[] result = new byte[length];
            Array.Copy(value, 0, result, length - value.Length, value.Length);
            return result;
        }

        private static bool StartsWith(byte[] data, byte[] prefix)
        {
            for (int k = 0; k < prefix.Length; k++)
            {
                if (data[k] != prefix[k])
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Shows the subject, issuer, validity, serial number and thumbprint of certificates (DER bytes).
    /// </summary>
    public class CertificateInformation : Form
    {
        public CertificateInformation(string title, List<byte[]> certificates)
        {
            this.Text = title;
            this.Size = new Size(520, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            StringBuilder text = new StringBuilder();
            foreach (byte[] der in certificates)
            {
                if (der == null)
                {
                    continue;
                }

                try
                {
                    using (X509Certificate2 certificate = new X509Certificate2(der))
                    {
                        text.AppendLine("Subject: " + certificate.Subject);
                        text.AppendLine("Issuer: " + certificate.Issuer);
                        text.AppendLine("Valid from: " + certificate.NotBefore);
                        text.AppendLine("Valid to: " + certificate.NotAfter);
                        text.AppendLine("Serial number: " + certificate.SerialNumber);
                        text.AppendLine("Thumbprint: " + certificate.Thumbprint);
                    }
                }
                catch (CryptographicException ex)
                {
                    text.AppendLine(ex.Message);
                }

                text.AppendLine();
            }

            TextBox box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = text.ToString() };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.Controls.Add(box);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }
    }
}
