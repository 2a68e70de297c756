// Replacement of the CSLA members this module uses: ReadOnlyListBase<T,C>, ReadOnlyBase<T> and NameValueListBase<K,V>.
using System;
using Csla.Core;

namespace Csla
{
    /// <summary>A read-only business object of type T.</summary>
    [Serializable]
    public abstract class ReadOnlyBase<T> : IBusinessObject, ICloneable where T : ReadOnlyBase<T>
    {
        protected ReadOnlyBase()
        {
        }

        /// <summary>A deep copy of the object.</summary>
        public virtual T Clone()
        {
            return (T)ObjectCloner.Clone(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>Loads the object from the store; override it.</summary>
        protected virtual void DataPortal_Fetch(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support fetching.");
        }
    }

    /// <summary>A read-only list of objects of type C (the list is type T).</summary>
    [Serializable]
    public abstract class ReadOnlyListBase<T, C> : ReadOnlyBindingList<C>, ICloneable where T : ReadOnlyListBase<T, C>
    {
        protected ReadOnlyListBase()
        {
        }

        /// <summary>A deep copy of the list.</summary>
        public virtual T Clone()
        {
            return (T)ObjectCloner.Clone(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>Loads the list from the store; override it.</summary>
        protected virtual void DataPortal_Fetch(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support fetching.");
        }
    }

    /// <summary>A read-only list of key/value pairs, for look-ups.</summary>
    [Serializable]
    public abstract class NameValueListBase<K, V> : ReadOnlyBindingList<NameValueListBase<K, V>.NameValuePair>, ICloneable
    {
        protected NameValueListBase()
        {
        }

        /// <summary>The value of the first pair with the key, or default(V).</summary>
        public V Value(K key)
        {
            NameValuePair item = FindByKey(key);
            return item == null ? default(V) : item.Value;
        }

        /// <summary>The key of the first pair with the value, or default(K).</summary>
        public K Key(V value)
        {
            NameValuePair item = FindByValue(value);
            return item == null ? default(K) : item.Key;
        }

        /// <summary>True when a pair has the key.</summary>
        public bool ContainsKey(K key)
        {
            return FindByKey(key) != null;
        }

        /// <summary>True when a pair has the value.</summary>
        public bool ContainsValue(V value)
        {
            return FindByValue(value) != null;
        }

        private NameValuePair FindByKey(K key)
        {
            foreach (NameValuePair item in this)
            {
                if (Equals(item.Key, key))
                {
                    return item;
                }
            }
            return null;
        }

        private NameValuePair FindByValue(V value)
        {
            foreach (NameValuePair item in this)
            {
                if (Equals(item.Value, value))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>A deep copy of the list.</summary>
        public NameValueListBase<K, V> Clone()
        {
            return (NameValueListBase<K, V>)ObjectCloner.Clone(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>Loads the list from the store; override it.</summary>
        protected virtual void DataPortal_Fetch(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support fetching.");
        }

        /// <summary>One key and its value.</summary>
        [Serializable]
        public class NameValuePair
        {
            private readonly K mKey;
            private readonly V mValue;

            public NameValuePair(K key, V value)
            {
                mKey = key;
                mValue = value;
            }

            /// <summary>The key.</summary>
            public K Key
            {
                get { return mKey; }
            }

            /// <summary>The value.</summary>
            public V Value
            {
                get { return mValue; }
            }

            public override string ToString()
            {
                return mValue == null ? string.Empty : mValue.ToString();
            }
        }
    }
}
