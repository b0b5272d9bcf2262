/*
 * Maps unique string keys to arbitrary values in a Dictionary and renders them as a JSON object or
 * a URL query string. List values become JSON arrays, nested INamedList values render through
 * their own BuildJSON or BuildUrl, and any other value is escaped and quoted as a string.
 * Enumeration, Count and Clone all go through the one dictionary, while Tag carries an extra
 * object that never appears in either output.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FENVINEX.Basement
{

	/// <summary>
	/// Enumerable tree of string-object key-value unique pairs. Represents XML, JSON or URL serialization structure.
	/// </summary>
	public sealed class NamedList : INamedList
	{

		/// <summary>
		/// Dictionary.Add throws on an existing key, so AddValue and Add reject duplicates while
		/// UpdateValue adds or replaces; output follows the dictionary's enumeration order.
		/// </summary>
		readonly Dictionary<string, object> _list;
		object _tag;

		public override string ToString()
		{
			return BuildJSON();
		}

		/// <summary>
		/// Example: a=1 and b="x" give {"a":"1","b":"x"}, since values that are neither lists nor
		/// INamedList are quoted as strings; an empty list gives an empty string, not {}.
		/// </summary>
		public string BuildJSON()
		{
			string ret = string.Empty;
			foreach (string name in _list.Keys)
			{
				object val = _list[name];
				IList lValue = val as IList;
				if (lValue != null)
				{
					// List elements are joined with commas and are neither escaped nor quoted
					// here.
					val = string.Format("[{0}]", StringsProcessing.ToStringWithDelimiters(lValue, ','));
				}
				else
				{
					INamedList nlValue = val as INamedList;
					if (nlValue != null)
					{
						val = nlValue.BuildJSON();
					}
					else
					{
						var s = (val as string) ?? (val == null ? string.Empty : val.ToString());
						// A value already shaped like [..] passes through raw as an array, and
						// null becomes "". Backslashes are doubled first so the escapes added next
						// are not doubled again, and CRLF is replaced before lone CR and LF so it
						// becomes a single \r\n.
						if (string.IsNullOrEmpty(s) || s[0] != '[' || s[s.Length - 1] != ']')
							val = "\"" + s.Replace("\\", @"\\").Replace("&", "%26").Replace("\"", @"\""").Replace(char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10), @"\r\n").Replace("\r", @"\r").Replace("\n", @"\n").Replace("\t", @"\t") + "\"";
					}
				}

				ret +=
					"\"" + name.Replace(@"\", @"\\").Replace("&", "%26").Replace("\"", @"\""").Replace(char.ConvertFromUtf32(13) + char.ConvertFromUtf32(10), @"\r\n").Replace("\r", @"\r").Replace("\n", @"\n").Replace("\t", @"\t") + "\":" +	val + ",";
			}

			if (!string.IsNullOrEmpty(ret))
			{
				ret = ret.Substring(0, ret.Length - 1);
				return "{" + ret + "}";
			}

			return string.Empty;
		}

		public string BuildUrl()
		{
			string ret = string.Empty;
			foreach (string name in _list.Keys)
			{
				object val = _list[name];
				INamedList nlValue = val as INamedList;
				val = nlValue != null ? nlValue.BuildUrl() : val.ToString();

				// Names are written unescaped; Uri.EscapeUriString leaves & as is, so it is
				// replaced with %26 to keep a value from splitting the query. A nested list's
				// BuildUrl output is escaped again as one value.
				ret += name + "=" + Uri.EscapeUriString(val as string).Replace("&", "%26") + "&";
			}
			if (!string.IsNullOrEmpty(ret))
				ret = ret.Substring(0, ret.Length - 1);
			return ret;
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
			_list.Add(elementName, elementValue);
		}

		public void Add(string elementName, object elementValue)
		{
			AddValue(elementName, elementValue);
		}

		public void RemoveValue(string elementName)
		{
			_list.Remove(elementName);
		}

		public void UpdateValue(string elementName, object elementValue)
		{
			_list[elementName] = elementValue;
		}

		public object GetValue(string elementName)
		{
			return _list[elementName];
		}

		/// <summary>
		/// Only an exact runtime type match returns the stored value: a stored int with
		/// expectedType long gives defaultValue. A missing key or DBNull gives defaultValue, and a
		/// stored null gives defaultValue unless expectedType is object.
		/// </summary>
		public object GetValue(string elementName, Type expectedType, object defaultValue)
		{
			if (!IsElementExists(elementName))
				return defaultValue;
			object val = GetValue(elementName);
			// it's null value
			if (val is DBNull)
				return defaultValue;
			// check value type
			if (expectedType != typeof(object) && val == null)
				return defaultValue;
			if (val == null)
				return null;
			if (expectedType == val.GetType())
				return val;
			return defaultValue;
		}

		public bool IsElementExists(string elementName)
		{
			return _list.ContainsKey(elementName);
		}

		public bool IsValueExists(object elementValue)
		{
			return _list.ContainsValue(elementValue);
		}

		#region IEnumerable<KeyValuePair<string,object>> Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		#endregion

		#region Количество элементов в словаре

		/// <summary>
		/// Contains the actual number of elements in the NamedList.
		/// </summary>
		/// <returns></returns>
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		#endregion

		#region Клонированние

		/// <summary>
		/// Creates new shallow copy of NamedList.
		/// </summary>
		/// <returns>
		/// Copy of NamedList.
		/// </returns>
		public INamedList Clone()
		{
			// Values and Tag are shared with the original, not copied.
			INamedList nc = new NamedList();
			//clonning
			foreach (KeyValuePair<string, object> kv in this)
			{
				nc.AddValue(kv.Key, kv.Value);
			}
			nc.Tag = Tag;
			return nc;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Tree of string-object key-value unique pairs. Represents XML, JSON or URL serialization structure.
		/// </summary>
		public NamedList()
		{
			_list = new Dictionary<string, object>();
		}

		#endregion

	}

}
