using System;
using System.Collections;
using System.Collections.Generic;


namespace IxroTra
{
    /// <summary>
    /// A dictionary that is read in both directions: key to value through the hashed key table,
    /// value to key through TryGetKey and the value indexer. Entries keep the order in which they
    /// were added, so a foreach lists a name table in the order it is written.
    /// </summary>
    public class CBidirectionalDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly Dictionary<TKey, TValue> keyToValue = new Dictionary<TKey, TValue>();
        private readonly List<TKey> keyOrder = new List<TKey>();

        public CBidirectionalDictionary()
        {
        }

        public int Count
        {
            get { return keyOrder.Count; }
        }

        /// <summary>
        /// A key already present throws ArgumentException, as Dictionary.Add does.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            keyToValue.Add(key, value);
            keyOrder.Add(key);
        }

        public bool ContainsKey(TKey key)
        {
            return keyToValue.ContainsKey(key);
        }

        public bool Remove(TKey key)
        {
            if (keyToValue.Remove(key))
            {
                keyOrder.Remove(key);
                return true;
            }
            return false;
        }

        public void Clear()
        {
            keyToValue.Clear();
            keyOrder.Clear();
        }

        /// <summary>
        /// On a miss, value is the type's default and the result is false, as with Dictionary.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            return keyToValue.TryGetValue(key, out value);
        }

        /// <summary>
        /// Finds the first key, in the order of adding, whose value Equals the given one. Values
        /// are compared one by one with Equals and never hashed: CHFBDrv.ObjectNameEntry and the
        /// CMap classes of CHFBDataBlockPhys define an Equals of their own, and callers search with
        /// a newly built probe value that matches only by that Equals. On a miss, key is the
        /// type's default and the result is false.
        /// </summary>
        public bool TryGetKey(TValue value, out TKey key)
        {
            foreach (TKey k in keyOrder)
            {
                TValue v = keyToValue[k];
                if ((v == null) ? (value == null) : v.Equals(value))
                {
                    key = k;
                    return true;
                }
            }
            key = default(TKey);
            return false;
        }

        /// <summary>
        /// Value to key, for example SingleDataType_Name2NumDictionary[dataTypeNum] gives the type
        /// name. A value that is not in the table throws KeyNotFoundException.
        /// </summary>
        public TKey this[TValue value]
        {
            get
            {
                TKey key;
                if (!TryGetKey(value, out key))
                    throw new KeyNotFoundException("The value is not in the dictionary: " + value);
                return key;
            }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            foreach (TKey k in keyOrder)
            {
                yield return new KeyValuePair<TKey, TValue>(k, keyToValue[k]);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
