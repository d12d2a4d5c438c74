/*
 * Two string-keyed dictionaries are built on the hashtable that DictionaryBase keeps: QoS maps
 * strings to strings, and TopicDict maps strings to TopicPrx values. Typed indexers, Add, Remove
 * and Contains all forward to InnerHashtable. Clone builds an empty dictionary and fills it
 * through AddRange. Equality compares contents, not identity: it sorts both key sets to line them
 * up, and == and != route through a static Equals that handles null. GetHashCode folds every
 * entry's key and value hashes into one number.
 */
namespace IceStorm
{

    /// <summary>
    /// Keys must be strings, because Equals copies them into string arrays; values may be null.
    /// </summary>
    public class QoS : System.Collections.DictionaryBase, System.ICloneable
    {

        /// <summary>
        /// Add all entries in the rhs to this dictionary. Existing entries
        /// in lhs are preserved, entries are added.
        /// </summary>
        public void AddRange(QoS __d)
        {
            // Only keys not already present are added. For example, if this holds "a"->"1" and __d
            // holds "a"->"2" and "b"->"3", the result is "a"->"1" and "b"->"3".
            foreach(System.Collections.DictionaryEntry __e in __d)
            {
                try
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key; swallowing it
                    // skips that entry and keeps the loop going.
                    InnerHashtable.Add(__e.Key, __e.Value);
                }
                catch(System.ArgumentException)
                {
                }
            }
        }

        #region System.Collections.IDictionary implementation

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public System.Collections.ICollection Keys
        {
            get
            {
                return InnerHashtable.Keys;
            }
        }

        public System.Collections.ICollection Values
        {
            get
            {
                return InnerHashtable.Values;
            }
        }

        /// <summary>
        /// A missing key reads as null, because the hashtable returns null and the cast passes it
        /// through; setting adds the key or replaces its value.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return (string)InnerHashtable[key];
            }

            set
            {
                InnerHashtable[key] = value;
            }
        }

        /// <summary>
        /// Unlike the indexer setter, this throws ArgumentException if the key already exists.
        /// </summary>
        public void Add(string key, string value)
        {
            InnerHashtable.Add(key, value);
        }

        public void Remove(string key)
        {
            // Removing a key that is absent leaves the dictionary unchanged.
            InnerHashtable.Remove(key);
        }

        public bool Contains(string key)
        {
            return InnerHashtable.Contains(key);
        }

        #endregion

        #region System.Collections.ICollection implementation

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region System.ICloneable implementation

        /// <summary>
        /// The copy has its own hashtable, but its entries refer to the same value objects as this
        /// one.
        /// </summary>
        public object Clone()
        {
            QoS __d = new QoS();
            __d.AddRange(this);
            return __d;
        }

        #endregion

        #region Comparison functions
    
        /// <summary>
        /// With a single entry whose key hashes to k and whose value hashes to v, the result is
        /// 5*(0*5+k)+v = 5k+v. A null value adds no step.
        /// </summary>
        public override int GetHashCode()
        {
            int hash_ = 0;
            foreach(System.Collections.DictionaryEntry e in InnerHashtable)
            {
                hash_ = 5 * hash_ + e.Key.GetHashCode();
                if(e.Value != null)
                {
                    hash_ = 5 * hash_ + e.Value.GetHashCode();
                }
            }
            
    	    return hash_;
        }
    
        /// <summary>
        /// Two dictionaries are equal when they hold the same key set and each key maps to an equal
        /// value.
        /// </summary>
        public override bool Equals(object other)
        {
    	    if(object.ReferenceEquals(this, other))
    	    {
                return true;
            }
            // The is test is false for null, so a null argument returns false here.
            if(!(other is QoS))
    	    {
                return false;
            }
    
            // Different counts cannot match, and equal counts let both sides be walked with one
            // index below.
            if(Count != ((QoS)other).Count)
    	    {
                return false;
    	    }
    
            // Sorting both key arrays puts matching keys at the same index whatever order each
            // hashtable enumerates them in.
            string[] lhsKeys = new string[Count];
            Keys.CopyTo(lhsKeys, 0);
            System.Array.Sort(lhsKeys);
            string[] rhsKeys = new string[((QoS)other).Count];
            ((QoS)other).Keys.CopyTo(rhsKeys, 0);
            System.Array.Sort(rhsKeys);
            
            int i;
            // Keys are equal only if every sorted pair matches; since both sides hold distinct
            // keys, this proves the key sets are identical.
            for(i = 0; i < Count; ++i)
    	    {
                if(!lhsKeys[i].Equals(rhsKeys[i]))
    	        {
                    return false;
    	        }
    	    }
            
            string[] lhsValues = new string[Count];
            Values.CopyTo(lhsValues, 0);
            // The sorted keys are overwritten with fresh hashtable order. A Hashtable's Keys and
            // Values enumerate in corresponding order, so lhsKeys[i] belongs with lhsValues[i]
            // again before the paired sort.
            Keys.CopyTo(lhsKeys, 0);
            // Values are sorted by their keys, so each is compared with the value of the same key.
            System.Array.Sort(lhsKeys, lhsValues);
            string[] rhsValues = new string[((QoS)other).Count];
            ((QoS)other).Values.CopyTo(rhsValues, 0);
            ((QoS)other).Keys.CopyTo(rhsKeys, 0);
            System.Array.Sort(rhsKeys, rhsValues);
            
            for(i = 0; i < Count; ++i)
    	    {
    	        // A null value matches only another null; otherwise the left value's own Equals
    	        // decides.
    	        if(lhsValues[i] == null)
    	        {
                    if(rhsValues[i] != null)
                    {
                        return false;
                    }
                }
                else if(!lhsValues[i].Equals(rhsValues[i]))
    	        {
                    return false;
                }
    	    }
    	    return true;
        }
    
        /// <summary>
        /// Two nulls are equal, and null never equals a non-null dictionary; otherwise the instance
        /// Equals does the comparison.
        /// </summary>
        public static bool Equals(QoS __lhs, QoS __rhs)
        {
            return object.ReferenceEquals(__lhs, null) ? object.ReferenceEquals(__rhs, null) : __lhs.Equals(__rhs);
        }

        #endregion

        /// <summary>
        /// Both operators use the static Equals, so comparing against null never dereferences a
        /// null operand.
        /// </summary>
        public static bool operator==(QoS __lhs, QoS __rhs)
        {
            return Equals(__lhs, __rhs);
        }

        public static bool operator!=(QoS __lhs, QoS __rhs)
        {
            return !Equals(__lhs, __rhs);
        }
    }

    /// <summary>
    /// This mirrors QoS in every member, but its values are TopicPrx.
    /// </summary>
    public class TopicDict : System.Collections.DictionaryBase, System.ICloneable
    {

        /// <summary>
        /// Add all entries in the rhs to this dictionary. Existing entries
        /// in lhs are preserved, entries are added.
        /// </summary>
        public void AddRange(TopicDict __d)
        {
            // As in QoS, an existing key keeps its current proxy and the incoming entry is
            // dropped.
            foreach(System.Collections.DictionaryEntry __e in __d)
            {
                try
                {
                    InnerHashtable.Add(__e.Key, __e.Value);
                }
                catch(System.ArgumentException)
                {
                }
            }
        }

        #region System.Collections.IDictionary implementation

        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public System.Collections.ICollection Keys
        {
            get
            {
                return InnerHashtable.Keys;
            }
        }

        public System.Collections.ICollection Values
        {
            get
            {
                return InnerHashtable.Values;
            }
        }

        /// <summary>
        /// Reading an absent key gives null rather than throwing.
        /// </summary>
        public TopicPrx this[string key]
        {
            get
            {
                return (TopicPrx)InnerHashtable[key];
            }

            set
            {
                InnerHashtable[key] = value;
            }
        }

        public void Add(string key, TopicPrx value)
        {
            InnerHashtable.Add(key, value);
        }

        public void Remove(string key)
        {
            InnerHashtable.Remove(key);
        }

        public bool Contains(string key)
        {
            return InnerHashtable.Contains(key);
        }

        #endregion

        #region System.Collections.ICollection implementation

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region System.ICloneable implementation

        /// <summary>
        /// The clone refers to the same proxy objects and does not create new ones.
        /// </summary>
        public object Clone()
        {
            TopicDict __d = new TopicDict();
            __d.AddRange(this);
            return __d;
        }

        #endregion

        #region Comparison functions
    
        /// <summary>
        /// The value hash is whatever the proxy's GetHashCode gives, so hashing agrees with the
        /// TopicPrx equality used in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int hash_ = 0;
            foreach(System.Collections.DictionaryEntry e in InnerHashtable)
            {
                hash_ = 5 * hash_ + e.Key.GetHashCode();
                if(e.Value != null)
                {
                    hash_ = 5 * hash_ + e.Value.GetHashCode();
                }
            }
            
    	    return hash_;
        }
    
        public override bool Equals(object other)
        {
    	    if(object.ReferenceEquals(this, other))
    	    {
                return true;
            }
            if(!(other is TopicDict))
    	    {
                return false;
            }
    
            if(Count != ((TopicDict)other).Count)
    	    {
                return false;
    	    }
    
            string[] lhsKeys = new string[Count];
            Keys.CopyTo(lhsKeys, 0);
            System.Array.Sort(lhsKeys);
            string[] rhsKeys = new string[((TopicDict)other).Count];
            ((TopicDict)other).Keys.CopyTo(rhsKeys, 0);
            System.Array.Sort(rhsKeys);
            
            int i;
            for(i = 0; i < Count; ++i)
    	    {
                if(!lhsKeys[i].Equals(rhsKeys[i]))
    	        {
                    return false;
    	        }
    	    }
            
            // The keys are recopied so they line up with the Values order. Sorting keys and
            // proxies together then pairs each proxy with the same key on both sides.
            TopicPrx[] lhsValues = new TopicPrx[Count];
            Values.CopyTo(lhsValues, 0);
            Keys.CopyTo(lhsKeys, 0);
            System.Array.Sort(lhsKeys, lhsValues);
            TopicPrx[] rhsValues = new TopicPrx[((TopicDict)other).Count];
            ((TopicDict)other).Values.CopyTo(rhsValues, 0);
            ((TopicDict)other).Keys.CopyTo(rhsKeys, 0);
            System.Array.Sort(rhsKeys, rhsValues);
            
            for(i = 0; i < Count; ++i)
    	    {
    	        // A null proxy matches only a null; otherwise TopicPrx.Equals decides whether two
    	        // proxies count as the same.
    	        if(lhsValues[i] == null)
    	        {
                    if(rhsValues[i] != null)
                    {
                        return false;
                    }
                }
                else if(!lhsValues[i].Equals(rhsValues[i]))
    	        {
                    return false;
                }
    	    }
    	    return true;
        }
    
        /// <summary>
        /// A null left operand compares equal only to a null right operand.
        /// </summary>
        public static bool Equals(TopicDict __lhs, TopicDict __rhs)
        {
            return object.ReferenceEquals(__lhs, null) ? object.ReferenceEquals(__rhs, null) : __lhs.Equals(__rhs);
        }

        #endregion

        public static bool operator==(TopicDict __lhs, TopicDict __rhs)
        {
            return Equals(__lhs, __rhs);
        }

        public static bool operator!=(TopicDict __lhs, TopicDict __rhs)
        {
            return !Equals(__lhs, __rhs);
        }
    }

}
