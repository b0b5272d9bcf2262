/*
 * Keeps name-value pairs in insertion order, each with an optional tag, in three parallel lists;
 * names may repeat. AddValue appends to all three lists together, and Walk rebuilds each pair by
 * index as a read-only Item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Array of string-object key-value  pairs. Represents URL serialization structure
    /// </summary>
    public sealed class NamedValuesArray
    {
        /// <summary>
        /// All three lists stay the same length, because only AddValue appends to them, so one
        /// index addresses one entry.
        /// </summary>
        readonly List<string> _names;
        readonly List<object> _values;
        readonly List<object> _itemsTags;
        object _tag;

        public int Count
        {
            get
            {
                return _values.Count;
            }
        }

        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        public void AddValue(string elementName, object elementValue)
        {
            // Stores a null tag.
            AddValue(elementName, elementValue, null);
        }

        public void AddValue(string elementName, object elementValue, object elementTag)
        {
            _names.Add(elementName);
            _values.Add(elementValue);
            _itemsTags.Add(elementTag);
        }

        public IEnumerable<Item> Walk()
        {
            // Select runs lazily, so the Items are built only while the result is enumerated;
            // adding a value during that enumeration makes the List enumerator throw
            // InvalidOperationException.
            return _names.Select((t, i) => new Item(t, _values[i], _itemsTags[i]));
        }

        /// <summary>
        /// Holds one entry's name, value and tag in readonly fields.
        /// </summary>
        public sealed class Item
        {
            readonly string _name;
            readonly object _value;
            readonly object _tag;

            public string Name
            {
                get { return _name; }
            }

            public object Value
            {
                get { return _value; }
            }

            public object Tag
            {
                get { return _tag; }
            }

            public Item(string name, object value, object tag)
            {
                _name = name;
                _value = value;
                _tag = tag;
            }
        }

        #region Constructor

        /// <summary>
        /// Array of string-object key-value pairs. Represents URL serialization structure
        /// </summary>
        public NamedValuesArray()
        {
            _names = new List<string>();
            _values = new List<object>();
            _itemsTags = new List<object>();
            _tag = null;
        }

        #endregion
    }
}
