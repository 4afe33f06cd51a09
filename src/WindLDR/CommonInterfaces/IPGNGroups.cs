/*
 * Keeps named groups of PGN entries, each an int id with a name. Edits report success as a bool,
 * and the whole set can be written to bytes with GetBinaryCodes and rebuilt with
 * ReadFromBinaryCodes.
 */
using System.Collections.Generic;

namespace WindLDR.CommonInterfaces
{
	public interface IPGNGroups
	{
		int GroupCount { get; }

		bool HasGroup(string groupName);

		bool AddGroup(string groupName);

		bool DeleteGroup(string groupName);

		bool ClearGroup(string groupName);

		bool AddPGN(string groupName, int pgn, string pgnName);

		bool DeletePGN(string groupName, int pgn);

		bool EditPGNName(string groupName, int pgn, string pgnName);

		string[] GetGroups();

		int GetPGNCount(string groupName);

		string GetPGNName(string groupName, int pgnID);

		KeyValuePair<int, string>[] GetPGNList(string groupName);

		byte[] GetBinaryCodes();

		void ReadFromBinaryCodes(byte[] codes);
	}
}
