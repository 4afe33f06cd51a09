/*
 * Keeps named groups of PGN entries, each entry a number paired with a name, and persists them
 * with BinaryFormatter. The dictionary maps a group name to its entry list, while the linked list
 * keeps group names in insertion order. AddGroup and DeleteGroup update both collections together,
 * and GetGroups takes its order from the linked list. Entry methods look groups up through the
 * dictionary indexer, so an unknown group name throws KeyNotFoundException, except in GetPGNList,
 * which catches it. GetBinaryCodes writes both collections after a four-byte length, and
 * ReadFromBinaryCodes reads them back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using WindLDR.CommonInterfaces;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class PGNGroupsData : IPGNGroups
    {
        /// <summary>
        /// The binder limits which types deserialization will create; see PGNGroupsBinder.
        /// </summary>
        private BinaryFormatter _binaryFormatter = new BinaryFormatter() { Binder = new PGNGroupsBinder() };
        private Dictionary<string, List<KeyValuePair<int, string>>> _dicGroup = new Dictionary<string, List<KeyValuePair<int, string>>>();  // string get groupname //int get PGN //string get comment
        private LinkedList<string> _lstGroupName = new LinkedList<string>(); //for get group name //avoid the condition : group A -> group B -> delete A -> A is added after B

        public bool HasGroup(string groupName)
        {
            return _dicGroup.ContainsKey(groupName);
        }

        /// <summary>
        /// A name already present returns false and leaves both collections untouched.
        /// </summary>
        public bool AddGroup(string groupName)
        {
            if (_dicGroup.ContainsKey(groupName) == false)
            {
                _lstGroupName.AddLast(groupName);
                _dicGroup.Add(groupName, new List<KeyValuePair<int, string>>());
                return true;
            }

            return false;
        }

        /// <summary>
        /// LinkedList.Remove drops the first node with that name, and since AddGroup rejects
        /// duplicates there is only one.
        /// </summary>
        public bool DeleteGroup(string groupName)
        {
            if (_dicGroup.ContainsKey(groupName) == true)
            {
                _lstGroupName.Remove(groupName);
                _dicGroup.Remove(groupName);
                return true;
            }
            else
                return false;
        }

        public bool ClearGroup(string groupName)
        {
            // The indexer throws for an unknown name, so false is returned only when the stored
            // list itself is null.
            List<KeyValuePair<int, string>> list = _dicGroup[groupName];
            if (list == null)
                return false;
            else
            {
                list.Clear();
                return true;
            }
        }

        public bool AddPGN(string groupName, int pgn, string pgnName)
        {
            List<KeyValuePair<int, string>> list = _dicGroup[groupName];
            if (list == null)
                return false;
            else
            {
                // PGN numbers are unique within a group: a repeated number returns false and keeps
                // the first name.
                if (!ContainsKey(list, pgn))
                {
                    list.Add(new KeyValuePair<int, string>(pgn, pgnName));
                    return true;
                }
                else
                    return false;
            }
        }

        public bool DeletePGN(string groupName, int pgn)
        {
            List<KeyValuePair<int, string>> list = _dicGroup[groupName];
            if (list == null)
                return false;
            else
            {
                int id = 0;
                foreach (var item in list)
                {
                    if (item.Key == pgn)
                    {
                        // Returning right after RemoveAt stops the foreach before it moves on over
                        // the changed list, which would throw InvalidOperationException.
                        list.RemoveAt(id);
                        return true;
                    }
                    id++;
                }
                return false;
            }
        }

        public bool EditPGNName(string groupName, int pgn, string pgnName)
        {
            List<KeyValuePair<int, string>> list = _dicGroup[groupName];
            if (list == null)
                return false;
            else
            {
                int id = 0;
                foreach (var item in list)
                {
                    if (item.Key == pgn)
                    {
                        // Entries are immutable pairs, so the name changes by replacing the pair
                        // at its index. Returning at once keeps the foreach from advancing after
                        // the list was modified.
                        list[id] = new KeyValuePair<int, string>(pgn, pgnName);
                        return true;
                    }
                    id++;
                }
                return false;
            }
        }

        private bool ContainsKey(List<KeyValuePair<int, string>> list, int key)
        {
            // A linear scan over the group's entries.
            return list.Where(kv => kv.Key == key).Count() > 0;
        }
  
        public string[] GetGroups()
        {
            // Copies the names into a new array in insertion order; changing the array does not
            // change the stored order.
            return _lstGroupName.ToArray();
        }

        public int GroupCount
        {
            get
            {
                // Counts dictionary keys, which equals the linked list's length as long as both
                // collections are written together.
                return _dicGroup.Count;
            }
        }

        public int GetPGNCount(string groupName)
        {
            List<KeyValuePair<int, string>> list =  _dicGroup[groupName];
            if (list == null)
                return 0;
            else
                return list.Count();
        }

        /// <summary>
        /// Returns the name of the first entry with that PGN, or falls through to an empty string
        /// if none matches.
        /// </summary>
        public string GetPGNName(string groupName, int pgnID)
        {
            List<KeyValuePair<int, string>> list = _dicGroup[groupName];
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (item.Key == pgnID)
                        return item.Value;
                }
            }
            return "";
        }

        public KeyValuePair<int, string>[] GetPGNList(string groupName)
        {
            try
            {
                // A missing group and a null list both give null, because the catch absorbs the
                // indexer's exception.
                List<KeyValuePair<int, string>> list = _dicGroup[groupName];
                if (list == null)
                    return null;
                else
                    return list.ToArray();
            }
            catch
            {
                return null; 
            }
        }

        public byte[] GetBinaryCodes()
        {
            byte[] result = null;
            int length = 0;
            MemoryStream memoryStream = new MemoryStream();
            // A zero placeholder reserves the first four bytes, and after serialization it is
            // overwritten with the count of bytes that follow. For example, if the two objects
            // take 500 bytes, result is 504 bytes long and starts with 500 as an Int32 in
            // BitConverter's byte order.
            memoryStream.Write(BitConverter.GetBytes(length), 0, 4);
            _binaryFormatter.Serialize(memoryStream, _dicGroup);
            // The dictionary must be serialized before the list to match the read order.
            _binaryFormatter.Serialize(memoryStream, _lstGroupName);
            result = memoryStream.ToArray();
            memoryStream.Dispose();
            length = result.Length - 4;
            Array.Copy(BitConverter.GetBytes(length), result, 4);
            return result;
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Deserialization starts after the four length bytes. The two objects are read back in
            // the order GetBinaryCodes wrote them, and they replace the current collections.
            int length = BitConverter.ToInt32(codes, 0);
            MemoryStream memoryStream = new MemoryStream(codes, 4, codes.Length - 4);  
            _dicGroup = (Dictionary<string, List<KeyValuePair<int, string>>>)_binaryFormatter.Deserialize(memoryStream);
            _lstGroupName = (LinkedList<string>)_binaryFormatter.Deserialize(memoryStream);
        }

        // Only the types making up the group data may be created while reading
        private sealed class PGNGroupsBinder : SerializationBinder
        {
            /// <summary>
            /// Lists the types that a serialized dictionary and linked list are made of: the pair
            /// arrays they serialize into, and the runtime type of the default string comparer.
            /// </summary>
            private static readonly HashSet<Type> allowedTypes = new HashSet<Type>
            {
                typeof(Dictionary<string, List<KeyValuePair<int, string>>>),
                typeof(KeyValuePair<string, List<KeyValuePair<int, string>>>),
                typeof(KeyValuePair<string, List<KeyValuePair<int, string>>>[]),
                typeof(List<KeyValuePair<int, string>>),
                typeof(KeyValuePair<int, string>),
                typeof(KeyValuePair<int, string>[]),
                typeof(LinkedList<string>),
                typeof(string),
                typeof(string[]),
                EqualityComparer<string>.Default.GetType(),
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the name as an assembly-qualified type. It returns only listed types,
                // or string comparers from the assembly that defines string. Anything else,
                // including a name that doesn't resolve, raises SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type != null && (allowedTypes.Contains(type)
                    || (typeof(IEqualityComparer<string>).IsAssignableFrom(type) && type.Assembly == typeof(string).Assembly)))
                    return type;

                throw new SerializationException("Unexpected type in PGN group data: " + typeName);
            }
        }
    }
}
