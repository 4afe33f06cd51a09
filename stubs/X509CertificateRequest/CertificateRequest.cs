// Stand-in for the framework's CertificateRequest, X509SignatureGenerator and SubjectAlternativeNameBuilder
// (System.Security.Cryptography.X509Certificates), which Mono declares but does not implement (they throw
// PlatformNotSupportedException). Only the members the certificate wizard calls: an RSA certificate request
// whose Create writes the DER of an X.509 v3 certificate and signs it with the issuer's RSA key. Internal, so
// each assembly that compiles this file uses its own copy in place of the framework's.
namespace System.Security.Cryptography.X509Certificates
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>
    /// A request for an RSA certificate of one subject, with its extensions.
    /// </summary>
    internal sealed class CertificateRequest
    {
        private readonly X500DistinguishedName subjectName;
        private readonly RSA key;
        private readonly HashAlgorithmName hashAlgorithm;

        /// <summary>
        /// A null key fails here with NullReferenceException at ExportParameters, and a null
        /// subjectName fails only later, in Create. The framework's constructor throws
        /// ArgumentNullException for either.
        /// </summary>
        public CertificateRequest(X500DistinguishedName subjectName, RSA key, HashAlgorithmName hashAlgorithm, RSASignaturePadding padding)
        {
            this.subjectName = subjectName;
            this.key = key;
            this.hashAlgorithm = hashAlgorithm;
            RSAParameters parameters = key.ExportParameters(false);
            byte[] rsaPublicKey = Der.Sequence(Der.Integer(parameters.Modulus), Der.Integer(parameters.Exponent));
            this.PublicKey = new PublicKey(new Oid(Der.RsaEncryption), new AsnEncodedData(new byte[] { 0x05, 0x00 }), new AsnEncodedData(rsaPublicKey));
        }

        public Collection<X509Extension> CertificateExtensions { get; } = new Collection<X509Extension>();

        public PublicKey PublicKey { get; }

        /// <summary>
        /// The certificate of this request issued by issuerName and signed by generator.
        /// </summary>
        public X509Certificate2 Create(X500DistinguishedName issuerName, X509SignatureGenerator generator, DateTimeOffset notBefore, DateTimeOffset notAfter, byte[] serialNumber)
        {
            // The framework's Create throws ArgumentException when notAfter is earlier than
            // notBefore. This stub makes no such check and writes both times as they are given.
            byte[] algorithm = generator.GetSignatureAlgorithmIdentifier(this.hashAlgorithm);
            var extensions = new List<byte[]>();
            foreach (X509Extension extension in this.CertificateExtensions)
            {
                extensions.Add(extension.Critical
                    ? Der.Sequence(Der.ObjectIdentifier(extension.Oid.Value), new byte[] { 0x01, 0x01, 0xFF }, Der.Tlv(0x04, extension.RawData))
                    : Der.Sequence(Der.ObjectIdentifier(extension.Oid.Value), Der.Tlv(0x04, extension.RawData)));
            }

            byte[] subjectPublicKeyInfo = Der.Sequence(
                Der.Sequence(Der.ObjectIdentifier(Der.RsaEncryption), new byte[] { 0x05, 0x00 }),
                Der.BitString(this.PublicKey.EncodedKeyValue.RawData));
            byte[] toBeSigned = Der.Sequence(
                Der.Tlv(0xA0, Der.Integer(new byte[] { 2 })),
                Der.Integer(serialNumber),
                algorithm,
                issuerName.RawData,
                Der.Sequence(Der.Time(notBefore), Der.Time(notAfter)),
                this.subjectName.RawData,
                subjectPublicKeyInfo,
                extensions.Count > 0 ? Der.Tlv(0xA3, Der.Sequence(extensions.ToArray())) : new byte[0]);
            byte[] signature = generator.SignData(toBeSigned, this.hashAlgorithm);
            return new X509Certificate2(Der.Sequence(toBeSigned, algorithm, Der.BitString(signature)));
        }
    }

    /// <summary>
    /// Signs certificates with an RSA key.
    /// </summary>
    internal sealed class X509SignatureGenerator
    {
        private readonly RSA key;
        private readonly RSASignaturePadding padding;

        private X509SignatureGenerator(RSA key, RSASignaturePadding padding)
        {
            this.key = key;
            this.padding = padding;
        }

        public static X509SignatureGenerator CreateForRSA(RSA key, RSASignaturePadding signaturePadding)
        {
            return new X509SignatureGenerator(key, signaturePadding);
        }

        internal byte[] GetSignatureAlgorithmIdentifier(HashAlgorithmName hashAlgorithm)
        {
            // Any hash name other than SHA-384, SHA-512 or SHA-1 gets the SHA-256 identifier here,
            // where the framework throws ArgumentOutOfRangeException. The identifier is also
            // always a PKCS#1 v1.5 one, even for a generator made with PSS padding, for which the
            // framework writes an RSASSA-PSS identifier.
            string oid = hashAlgorithm == HashAlgorithmName.SHA384 ? "1.2.840.113549.1.1.12"
                : hashAlgorithm == HashAlgorithmName.SHA512 ? "1.2.840.113549.1.1.13"
                : hashAlgorithm == HashAlgorithmName.SHA1 ? "1.2.840.113549.1.1.5"
                : "1.2.840.113549.1.1.11";
            return Der.Sequence(Der.ObjectIdentifier(oid), new byte[] { 0x05, 0x00 });
        }

        internal byte[] SignData(byte[] data, HashAlgorithmName hashAlgorithm)
        {
            return this.key.SignData(data, hashAlgorithm, this.padding);
        }
    }

    /// <summary>
    /// Builds the subject alternative name extension from DNS names and IP addresses.
    /// </summary>
    internal sealed class SubjectAlternativeNameBuilder
    {
        private readonly List<byte[]> names = new List<byte[]>();

        public void AddDnsName(string dnsName)
        {
            // The name becomes bytes through Encoding.ASCII, which puts '?' for each character
            // outside ASCII. The framework first converts an internationalized name with
            // IdnMapping.
            this.names.Add(Der.Tlv(0x82, Encoding.ASCII.GetBytes(dnsName)));
        }

        public void AddIpAddress(IPAddress ipAddress)
        {
            this.names.Add(Der.Tlv(0x87, ipAddress.GetAddressBytes()));
        }

        public X509Extension Build(bool critical = false)
        {
            return new X509Extension("2.5.29.17", Der.Sequence(this.names.ToArray()), critical);
        }
    }

    /// <summary>
    /// DER encoding of the few ASN.1 types a certificate needs.
    /// </summary>
    internal static class Der
    {
        internal const string RsaEncryption = "1.2.840.113549.1.1.1";

        internal static byte[] Tlv(byte tag, params byte[][] contents)
        {
            var body = new MemoryStream();
            foreach (byte[] content in contents)
            {
                body.Write(content, 0, content.Length);
            }

            var result = new MemoryStream();
            result.WriteByte(tag);
            long length = body.Length;
            if (length < 0x80)
            {
                result.WriteByte((byte)length);
            }
            else
            {
                var lengthBytes = new List<byte>();
                for (; length > 0; length >>= 8)
                {
                    lengthBytes.Insert(0, (byte)length);
                }

                result.WriteByte((byte)(0x80 | lengthBytes.Count));
                result.Write(lengthBytes.ToArray(), 0, lengthBytes.Count);
            }

            body.WriteTo(result);
            return result.ToArray();
        }

        internal static byte[] Sequence(params byte[][] contents)
        {
            return Tlv(0x30, contents);
        }

        /// <summary>
        /// A non-negative INTEGER from big-endian bytes.
        /// </summary>
        internal static byte[] Integer(byte[] value)
        {
            int start = 0;
            while (start < value.Length - 1 && value[start] == 0)
            {
                start++;
            }

            var bytes = new List<byte>();
            if ((value[start] & 0x80) != 0)
            {
                bytes.Add(0);
            }

            for (int i = start; i < value.Length; i++)
            {
                bytes.Add(value[i]);
            }

            return Tlv(0x02, bytes.ToArray());
        }

        internal static byte[] BitString(byte[] value)
        {
            return Tlv(0x03, new byte[] { 0 }, value);
        }

        internal static byte[] ObjectIdentifier(string oid)
        {
            string[] arcs = oid.Split('.');
            var bytes = new List<byte> { (byte)(int.Parse(arcs[0], CultureInfo.InvariantCulture) * 40 + int.Parse(arcs[1], CultureInfo.InvariantCulture)) };
            for (int i = 2; i < arcs.Length; i++)
            {
                long arc = long.Parse(arcs[i], CultureInfo.InvariantCulture);
                var arcBytes = new List<byte> { (byte)(arc & 0x7F) };
                for (arc >>= 7; arc > 0; arc >>= 7)
                {
                    arcBytes.Insert(0, (byte)(0x80 | (arc & 0x7F)));
                }

                bytes.AddRange(arcBytes);
            }

            return Tlv(0x06, bytes.ToArray());
        }

        /// <summary>
        /// UTCTime for the years 1950 to 2049, GeneralizedTime otherwise.
        /// </summary>
        internal static byte[] Time(DateTimeOffset time)
        {
            DateTime utc = time.UtcDateTime;
            return utc.Year >= 1950 && utc.Year < 2050
                ? Tlv(0x17, Encoding.ASCII.GetBytes(utc.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + "Z"))
                : Tlv(0x18, Encoding.ASCII.GetBytes(utc.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "Z"));
        }
    }
}
