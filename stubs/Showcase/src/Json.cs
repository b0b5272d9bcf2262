// The web shop API stand-in: a small JSON reader (tolerant of what FENVINEX.Basement's NamedList.BuildJSON writes) and writer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ShowcaseStub
{
    /// <summary>
    /// Values are string, null, Dictionary&lt;string, object&gt; or List&lt;object&gt;.
    /// </summary>
    internal static class Json
    {
        #region Reading

        public static object Read(string text)
        {
            int i = 0;
            return ReadValue(text ?? string.Empty, ref i);
        }

        private static void Skip(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
                i++;
        }

        private static object ReadValue(string s, ref int i)
        {
            Skip(s, ref i);
            // Empty or all-whitespace input gives an empty string here, whereas standard JSON has
            // no value there and a parser reports an error.
            if (i >= s.Length)
                return string.Empty;

            char c = s[i];
            if (c == '{' || c == '[')
            {
                bool isObject = c == '{';
                var map = new Dictionary<string, object>();
                var list = new List<object>();
                i++;
                while (true)
                {
                    Skip(s, ref i);
                    if (i >= s.Length)
                        break;
                    if (s[i] == (isObject ? '}' : ']'))
                    {
                        i++;
                        break;
                    }
                    if (s[i] == ',')
                    {
                        i++;
                        continue;
                    }
                    if (!isObject)
                    {
                        list.Add(ReadValue(s, ref i));
                        continue;
                    }
                    string key = Convert.ToString(ReadValue(s, ref i), CultureInfo.InvariantCulture);
                    Skip(s, ref i);
                    if (i < s.Length && s[i] == ':')
                        i++;
                    map[key] = ReadValue(s, ref i);
                }
                return isObject ? (object)map : list;
            }

            if (c == '"')
                return ReadString(s, ref i);

            // A bare token (number, true, null, an unquoted list item) or nothing at all, as
            // BuildJSON writes for an empty nested list.
            int start = i;
            while (i < s.Length && ",}]:".IndexOf(s[i]) < 0)
                i++;
            string token = s.Substring(start, i - start).Trim();
            // Every bare token, numbers and true or false included, comes back as a string, and
            // only the text null becomes null; standard JSON gives numbers and booleans their own
            // typed values.
            return token == "null" ? null : token;
        }

        private static string ReadString(string s, ref int i)
        {
            var sb = new StringBuilder();
            i++;
            while (i < s.Length && s[i] != '"')
            {
                char c = s[i++];
                if (c != '\\' || i >= s.Length)
                {
                    sb.Append(c);
                    continue;
                }
                c = s[i++];
                switch (c)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        i += 4;
                        break;
                    default: sb.Append(c); break;
                }
            }
            i++;
            return sb.ToString();
        }

        #endregion

        #region Writing

        /// <summary>
        /// With forClient, every scalar is a quoted, percent-encoded string: FENVINEX.Basement's ParseJSON splits
        /// pairs at "," and nested parts at braces, and URL-decodes each value, so encoded text
        /// comes back whole. Otherwise plain JSON (the data file).
        /// </summary>
        public static string Write(object value, bool forClient)
        {
            var sb = new StringBuilder();
            Write(value, forClient, sb);
            return sb.ToString();
        }

        private static void Write(object value, bool forClient, StringBuilder sb)
        {
            if (value == null)
            {
                sb.Append("null");
                return;
            }

            var map = value as IDictionary<string, object>;
            if (map != null)
            {
                sb.Append('{');
                bool first = true;
                foreach (var pair in map)
                {
                    if (!first)
                        sb.Append(',');
                    first = false;
                    WriteString(pair.Key, false, sb);
                    sb.Append(':');
                    Write(pair.Value, forClient, sb);
                }
                sb.Append('}');
                return;
            }

            var list = value as IList;
            if (list != null && !(value is string))
            {
                sb.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0)
                        sb.Append(',');
                    Write(list[i], forClient, sb);
                }
                sb.Append(']');
                return;
            }

            WriteString(Convert.ToString(value, CultureInfo.InvariantCulture), forClient, sb);
        }

        private static void WriteString(string s, bool forClient, StringBuilder sb)
        {
            sb.Append('"');
            if (forClient)
            {
                sb.Append(Uri.EscapeDataString(s));
            }
            else
            {
                foreach (char c in s)
                {
                    if (c == '"' || c == '\\')
                        sb.Append('\\').Append(c);
                    else if (c < ' ')
                        sb.Append("\\u").Append(((int)c).ToString("x4"));
                    else
                        sb.Append(c);
                }
            }
            sb.Append('"');
        }

        #endregion
    }
}
