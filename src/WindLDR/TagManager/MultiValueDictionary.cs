using System.Collections.Generic;

namespace WindLDR.TagManager
{
    /// <summary>
    /// A dictionary that keeps several values under one key.
    /// </summary>
    /// <typeparam name="TKey">Type of the keys.</typeparam>
    /// <typeparam name="TValue">Type of the values.</typeparam>
    public class MultiValueDictionary<TKey, TValue> where TValue : class
    {
        private readonly Dictionary<TKey, List<TValue>> lists = new Dictionary<TKey, List<TValue>>();

        /// <summary>
        /// Adds a value under the key, beside the values already stored there.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            List<TValue> list;
            if (!lists.TryGetValue(key, out list))
            {
                list = new List<TValue>();
                lists.Add(key, list);
            }
            list.Add(value);
        }

        /// <summary>
        /// Removes the key with all its values.
        /// </summary>
        public bool Remove(TKey key)
        {
            return key != null && lists.Remove(key);
        }

        /// <summary>
        /// Removes all keys and values.
        /// </summary>
        public void Clear()
        {
            lists.Clear();
        }

        /// <summary>
        /// Gets the first value stored under the key.
        /// </summary>
        /// <returns>true when the key has a value.</returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            value = Find(key);
            return value != null;
        }

        /// <summary>
        /// Returns the first value stored under the key, or null.
        /// </summary>
        public TValue Find(TKey key)
        {
            IList<TValue> list = FindAll(key);
            return list == null ? null : list[0];
        }

        /// <summary>
        /// Returns all values stored under the key, or null when there is none.
        /// </summary>
        public IList<TValue> FindAll(TKey key)
        {
            List<TValue> list;
            if (key != null && lists.TryGetValue(key, out list) && list.Count > 0)
            {
                return list;
            }
            return null;
        }
    }
}
