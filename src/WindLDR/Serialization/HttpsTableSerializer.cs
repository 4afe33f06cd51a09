/*
 * Reads and writes an HTTPS table through a caller's stream, handling the root certificate and
 * private key file alongside the binary data.
 */
using System.IO;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;

namespace WindLDR.Serialization
{
	public class HttpsTableSerializer
	{
		#region Read
		/// <summary>
		/// Parses the binary data first, then loads the certificate and key file; a failure in
		/// either step returns null.
		/// </summary>
		public IHttpsTable ReadHttpsTable(Stream fileStream)
		{
			IHttpsTable httpsTable = new HttpsTable();

			try
			{
				var reader = new BinaryReader(fileStream);

				httpsTable.ReadFromBinaryCodes(reader);
				httpsTable.ReadFileOfRootCertificateAndPrivateKey();

			}
			catch
			{
				return null;
			}
			return httpsTable;
		}
		#endregion

		#region Write
		/// <summary>
		/// Generates the binary codes, copies them to the stream, then writes the certificate and
		/// key file. Nothing is caught, so exceptions reach the caller.
		/// </summary>
		public void WriteHttpsTable(IHttpsTable httpsTable, Stream fileStream)
		{
			httpsTable.GenerateBinaryCodes();

			var writer = new BinaryWriter(fileStream);

			writer.Write(httpsTable.HttpsTableBinaryData.ToArray());

			httpsTable.WriteFileOfRootCertificateAndPrivateKey();
		}
		#endregion
	}
}
