using System;
using System.Collections.Generic;

namespace WindLDR.Globals
{
    /// <summary>
    /// A dictionary keyed by text that answers a lookup of a missing key with null instead of an
    /// exception, and can move an entry to a new key.
    /// </summary>
    /// <typeparam name="T">Type of the stored objects</typeparam>
    public class DictionaryEx<T> : Dictionary<string, T> where T : class
    {
        /// <summary>
        /// Returns the object stored under the key, or null when there is none (or the key is
        /// null).
        /// </summary>
        public T Find(string key)
        {
            T value;
            if (key != null && TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// Moves the object stored under oldKey to newKey. Nothing happens when oldKey is not
        /// present; an object already stored under newKey is replaced.
        /// </summary>
        public void ChangeKey(string oldKey, string newKey)
        {
            T value;
            if (oldKey == null || newKey == null || !TryGetValue(oldKey, out value))
            {
                return;
            }
            Remove(oldKey);
            this[newKey] = value;
        }
    }
}
