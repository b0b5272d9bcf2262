// SQL Server stand-in for tests and the program's start: T-SQL tokens, case-insensitive collation and LIKE on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Лексема T-SQL: w — слово (имя, ключевое слово, @переменная, #таблица), q — имя в [..] или "..",
    /// s — строка, n — число, x — двоичная константа, p — знак
    /// </summary>
    internal sealed class Tok
    {
        public char K;
        public string T;

        public Tok(char k, string t)
        {
            K = k;
            T = t;
        }

        public bool Is(string word)
        {
            return (K == 'w' || K == 'p') && string.Equals(T, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsName
        {
            get { return K == 'w' || K == 'q'; }
        }

        public override string ToString()
        {
            switch (K)
            {
                case 's': return "'" + T.Replace("'", "''") + "'";
                case 'q': return "\"" + T.Replace("\"", "\"\"") + "\"";
                case 'x': return "x'" + T + "'";
                case 'w': return T.StartsWith("#", StringComparison.Ordinal) ? "\"" + T + "\"" : T;
                default: return T;
            }
        }
    }

    internal static class SqlText
    {
        private static readonly Regex _tsqlDate = new Regex(@"^(\d{4})(\d\d)(\d\d) (\d\d:\d\d:\d\d)(\.\d+)?$");

        public static List<Tok> Lex(string sql)
        {
            var res = new List<Tok>();
            int i = 0, n = sql.Length;

            while (i < n)
            {
                var c = sql[i];

                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n')
                        i++;
                }
                else if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    var end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    // The N prefix is dropped, so N'abc' and 'abc' give the same token, whereas
                    // SQL Server types the first as nvarchar and the second as varchar.
                    i += c == '\'' ? 1 : 2;
                    var sb = new StringBuilder();
                    while (i < n)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    // Даты вида 'yyyyMMdd HH:mm:ss' хранятся в виде ISO, чтобы их читал и сравнивал SQLite
                    var m = _tsqlDate.Match(sb.ToString());
                    // Any string literal of this shape is rewritten, including one that is never
                    // used as a date. SQL Server keeps the literal's text exactly as written.
                    res.Add(new Tok('s', m.Success ? string.Format("{0}-{1}-{2} {3}{4}", m.Groups[1], m.Groups[2], m.Groups[3], m.Groups[4], m.Groups[5]) : sb.ToString()));
                }
                else if (c == '[' || c == '"')
                {
                    // Text in double quotes always becomes a quoted name here. SQL Server reads it
                    // as a name only when QUOTED_IDENTIFIER is on, and as a string when it is off.
                    var close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == close)
                        {
                            if (i + 1 < n && sql[i + 1] == close)
                            {
                                sb.Append(close);
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    res.Add(new Tok('q', sb.ToString()));
                }
                else if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    var s = i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i]))
                        i++;
                    res.Add(new Tok('x', sql.Substring(s, i - s)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    var s = i;
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.'))
                        i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E'))
                    {
                        i++;
                        if (i < n && (sql[i] == '+' || sql[i] == '-'))
                            i++;
                        while (i < n && char.IsDigit(sql[i]))
                            i++;
                    }
                    res.Add(new Tok('n', sql.Substring(s, i - s)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    var s = i;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$'))
                        i++;
                    res.Add(new Tok('w', sql.Substring(s, i - s)));
                }
                else
                {
                    var two = i + 1 < n ? sql.Substring(i, 2) : null;
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||")
                    {
                        res.Add(new Tok('p', two));
                        i += 2;
                    }
                    else
                    {
                        res.Add(new Tok('p', c.ToString()));
                        i++;
                    }
                }
            }

            return res;
        }

        public static string Join(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (var t in toks)
            {
                if (sb.Length > 0)
                    sb.Append(' ');
                sb.Append(t);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Делит пакет на операторы по ';' верхнего уровня; create trigger занимает весь пакет
        /// </summary>
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>();
            // Only create trigger keeps the whole batch. A create procedure, function or view is
            // still split at each top-level ';', whereas SQL Server takes the rest of the batch as
            // its body.
            if (toks.Count > 1 && toks[0].Is("create") && toks[1].Is("trigger"))
            {
                res.Add(toks);
                return res;
            }

            var cur = new List<Tok>();
            foreach (var t in toks)
            {
                if (t.Is(";"))
                {
                    if (cur.Count > 0)
                        res.Add(cur);
                    cur = new List<Tok>();
                }
                else
                    cur.Add(t);
            }
            if (cur.Count > 0)
                res.Add(cur);

            return res;
        }

        /// <summary>
        /// Делит список в скобках, начинающийся с позиции start ('('), на элементы по запятым верхнего уровня
        /// </summary>
        public static List<List<Tok>> Items(List<Tok> toks, int start, out int end)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            var depth = 0;
            end = toks.Count;

            for (var i = start; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.Is("("))
                {
                    if (depth++ == 0)
                        continue;
                }
                else if (t.Is(")"))
                {
                    if (--depth == 0)
                    {
                        res.Add(cur);
                        end = i + 1;
                        break;
                    }
                }
                else if (t.Is(",") && depth == 1)
                {
                    res.Add(cur);
                    cur = new List<Tok>();
                    continue;
                }
                cur.Add(t);
            }

            return res;
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public static string Literal(object value)
        {
            return value == null ? "NULL" : "'" + value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Тип .NET, которым SQL Server отдаёт столбец объявленного типа
        /// </summary>
        public static Type TypeOfDecl(string decl)
        {
            if (string.IsNullOrEmpty(decl))
                return null;

            var name = decl.Trim().ToLowerInvariant();
            var cut = name.IndexOfAny(new[] { '(', ' ' });
            if (cut >= 0)
                name = name.Substring(0, cut);

            switch (name)
            {
                case "uniqueidentifier": return typeof(Guid);
                case "int":
                case "integer": return typeof(int);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bigint": return typeof(long);
                case "bit": return typeof(bool);
                case "float": return typeof(double);
                case "real": return typeof(float);
                case "datetime":
                case "smalldatetime":
                case "datetime2":
                case "date": return typeof(DateTime);
                case "char":
                case "varchar":
                case "nchar":
                case "nvarchar":
                case "text":
                case "ntext":
                case "sysname": return typeof(string);
                case "image":
                case "binary":
                case "varbinary": return typeof(byte[]);
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney": return typeof(decimal);
                default: return null;
            }
        }

        public static bool IsTextDecl(string decl)
        {
            var t = TypeOfDecl(decl);
            return t == typeof(string) || t == typeof(Guid);
        }

        /// <summary>
        /// Приводит значение из SQLite к типу столбца SQL Server
        /// </summary>
        public static object Convert(object v, Type t, string decl)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;

            if (t == null)
                return v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue ? (object)(int)(long)v : v;

            if (v.GetType() == t)
                return v;

            try
            {
                if (t == typeof(Guid))
                    return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
                if (t == typeof(DateTime))
                    return v is string ? DateTime.Parse((string)v, CultureInfo.InvariantCulture) : System.Convert.ToDateTime(v, CultureInfo.InvariantCulture);
                if (t == typeof(string))
                    return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
                if (t == typeof(byte[]))
                    return v is string ? Encoding.Unicode.GetBytes((string)v) : null;
                if (t == typeof(bool))
                    return v is string ? ((string)v == "1" || string.Equals((string)v, "true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
                return System.Convert.ChangeType(v is bool ? ((bool)v ? 1 : 0) : v, t, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                throw new SqlError(245, string.Format("Conversion failed when converting the value '{0}' to data type {1}.", v, decl));
            }
        }
    }

    /// <summary>
    /// Ошибка, отдаваемая клиенту токеном ERROR
    /// </summary>
    internal sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlError(int number, string message, byte errorClass = 16)
            : base(message)
        {
            Number = number;
            Class = errorClass;
        }
    }

    /// <summary>
    /// Сравнение строк без учёта регистра и хвостовых пробелов, как в SQL Server (CI)
    /// </summary>
    [SqliteFunction(Name = "TCI", FuncType = FunctionType.Collation)]
    public sealed class CaseInsensitiveCollation : SqliteFunction
    {
        public override int Compare(string param1, string param2)
        {
            return string.Compare(param1 == null ? null : param1.TrimEnd(), param2 == null ? null : param2.TrimEnd(), CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
        }
    }

    /// <summary>
    /// LIKE T-SQL (%, _, [..]) без учёта регистра для любых букв
    /// </summary>
    [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class LikeFunction : SqliteFunction
    {
        private static readonly Dictionary<string, Regex> _cache = new Dictionary<string, Regex>();

        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
                return null;

            var pattern = System.Convert.ToString(args[0], CultureInfo.InvariantCulture);
            Regex re;
            lock (_cache)
            {
                if (!_cache.TryGetValue(pattern, out re))
                {
                    var sb = new StringBuilder("^");
                    for (var i = 0; i < pattern.Length; i++)
                    {
                        var c = pattern[i];
                        var close = c == '[' ? pattern.IndexOf(']', i + 1) : -1;
                        if (c == '%')
                            sb.Append(".*");
                        else if (c == '_')
                            sb.Append('.');
                        else if (close > i)
                        {
                            var set = pattern.Substring(i + 1, close - i - 1);
                            sb.Append('[').Append(set.StartsWith("^", StringComparison.Ordinal) ? "^" + Regex.Escape(set.Substring(1)) : Regex.Escape(set)).Append(']');
                            i = close;
                        }
                        else
                            sb.Append(Regex.Escape(c.ToString()));
                    }
                    // Case is ignored whatever the column's collation. In SQL Server, LIKE follows
                    // the collation, so it is case-sensitive under a case-sensitive collation.
                    re = new Regex(sb.Append("$").ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    _cache[pattern] = re;
                }
            }

            return re.IsMatch(System.Convert.ToString(args[1], CultureInfo.InvariantCulture).TrimEnd()) ? 1 : 0;
        }
    }
}
