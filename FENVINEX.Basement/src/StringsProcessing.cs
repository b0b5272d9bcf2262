namespace FENVINEX.Basement
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using FENVINEX.Basement.FuzzyStrings;


    /// <summary>
    /// Represents the handling of strings.
    /// </summary>
    public static class StringsProcessing
    {
        /// <summary>
        /// Символ(ы) перехода строки.
        /// </summary>
        private static readonly string _newLineSymbol = new string(new[] { char.ConvertFromUtf32(10)[0], char.ConvertFromUtf32(13)[0] });

        /// <summary>
        /// Symbol newline wrap or symbols.
        /// </summary>
        public static string NewLineSymbol
        {
            // Two characters, LF (10) then CR (13), in that order, the reverse of the CR LF pair
            // used on Windows.
            get { return _newLineSymbol; }
        }

        /// <summary>
        /// Finds an available name based on the ordinary name attribute. The ordinary name is incremented by increasing the counter.
        /// </summary>
        /// <param name="originalName">Initial rough name.</param>
        /// <param name="checkFunction">Function to test name routines taking into account the circumstances.</param>
        /// <returns>Unduplicated name.</returns>
        public static string ProposeNonduplicateName(string originalName, Func<string, bool> checkFunction)
        {
            // Loops until checkFunction accepts a name, which it must eventually do. A trailing
            // number is incremented (Name9 becomes Name10), a name without one gets 2 (Name,
            // Name2, Name3), and a trailing number too large for int gets '_' so that the next
            // pass appends 2.
            while (!checkFunction(originalName))
            {
                int resultNumber, numberPosition;
                if (!ExtractIntegerNumber(originalName, out resultNumber, out numberPosition, true))
                {
                    originalName += '_';
                }
                else if (resultNumber == -1)
                {
                    originalName += '2';
                }
                else
                {
                    originalName = originalName.Substring(0, numberPosition) + (resultNumber + 1).ToString(CultureInfo.CurrentCulture);
                }
            }

            return originalName;
        }

        /// <summary>
        /// Applies reduction format of downtype string of phone number to world format.
        /// </summary>
        /// <param name="phone">Phone number in initial format.</param>
        /// <returns>Phone number in world format.</returns>
        public static string ProcessPhone(string phone)
        {
            string outCountryCode, outCityCode, outCityNumber;
            return ProcessPhone(phone, out outCountryCode, out outCityCode, out outCityNumber);
        }

        /// <summary>
        /// Applies reduction format of downtype string of phone number to world format.
        /// Если не задан код страны, то считаем, что номер телефона задан в локальном формате.
        /// </summary>
        /// <param name="phone">Phone number in initial format.</param>
        /// <param name="countryCode">Extracted country code.</param>
        /// <param name="cityCode">Extracted city code.</param>
        /// <param name="cityNumber">Extracted number.</param>
        /// <returns>Phone number in world format.</returns>
        public static string ProcessPhone(string phone, out string countryCode, out string cityCode, out string cityNumber)
        {
            #region out parameters handling

            cityNumber = string.Empty;
            cityCode = string.Empty;
            countryCode = string.Empty;

            #endregion out parameters handling

            #region special cases

            // A lone "8" is returned as a country code; otherwise the short-number path would make
            // it the number itself.
            if (phone == "8")
            {
                countryCode = phone;
                return phone;
            }

            #endregion special cases

            // phone must not be null; IndexOf on null throws NullReferenceException.
            int indexOpenBracket = phone.IndexOf('('); // indexOpenBracket
            int indexCloseBracket = -1; // indexCloseBracket

            #region process brackets

            if (indexOpenBracket >= 0)
            {
                indexCloseBracket = phone.IndexOf(')');
                if (indexCloseBracket >= 0)
                {
                    // At least one character must lie between '(' and ')'. An empty pair, or a ')'
                    // that comes first, has both brackets removed and the count split below
                    // applies; so does a bracket holding no digit, since cityCode stays empty.
                    // Only the first '(' and first ')' are used.
                    if ((indexCloseBracket - indexOpenBracket) >= 2)
                    {
                        cityCode = RemoveNonnumericSymbolsFromString(phone.Substring(indexOpenBracket + 1, indexCloseBracket - indexOpenBracket - 1));

                        // Digits before '(' are the country code: +7 (495) 1234567 gives
                        // +7(495)123-45-67.
                        if (indexOpenBracket > 0)
                        {
                            countryCode = RemoveNonnumericSymbolsFromString(phone.Substring(0, indexOpenBracket));
                        }
                    }
                    else
                    {
                        phone = phone.Replace("(", string.Empty).Replace(")", string.Empty);
                    }
                }
                else
                {
                    phone = phone.Replace("(", string.Empty);
                }
            }
            else
            {
                phone = phone.Replace(")", string.Empty);
            }

            #endregion process brackets

            if (!string.IsNullOrEmpty(cityCode))
            {
                // Here the number is every digit after the first ')', however many there are.
                cityNumber = RemoveNonnumericSymbolsFromString(indexCloseBracket < phone.Length - 1 ? phone.Substring(indexCloseBracket + 1) : string.Empty);
            }
            else
            {
                phone = RemoveNonnumericSymbolsFromString(phone);
                // Without a bracketed code the digits are split by count, and the last seven are
                // the number. With 8 to 10 digits the rest is the city code and the country code
                // is "8"; 11 gives one country and three city digits; 12 gives one and four; 13
                // gives two and four. Example: 84951234567 gives 8(495)123-45-67. Fewer than seven
                // digits become the number alone.
                if (phone.Length >= 7)
                {
                    cityNumber = phone.Substring(phone.Length - 7, 7);

                    if (phone.Length >= 8 && phone.Length <= 10)
                    {
                        cityCode = phone.Substring(0, phone.Length - 7); // нестандартный, но распространенный способ записи. Если не набрать 8 - соединить не выйдет
                        countryCode = "8"; // будем использовать как код страны ради сокращения
                    }

                    if (phone.Length == 11)
                    {
                        countryCode = phone.Substring(0, 1);
                        cityCode = phone.Substring(1, 3);
                    }

                    if (phone.Length == 12)
                    {
                        countryCode = phone.Substring(0, 1);
                        cityCode = phone.Substring(1, 4);
                    }

                    if (phone.Length == 13)
                    {
                        countryCode = phone.Substring(0, 2);
                        cityCode = phone.Substring(2, 4);
                    }

                    if (phone.Length >= 14)
                    {
                        countryCode = phone.Substring(0, 2);
                        cityCode = phone.Substring(2, phone.Length - 9);
                    }
                }
                else
                {
                    cityNumber = phone;
                }
            }

            // The first three digits form one group and the rest is split with dashes whose
            // spacing grows: 1234567 gives 123-45-67, 1234567890 gives 123-45-67-890. Numbers of
            // three digits or fewer are left as they are.
            if (cityNumber.Length > 3)
            {
                string cityNumberTail = cityNumber.Substring(3);
                int i = 0;
                int declineRate = 2;
                while (declineRate < cityNumberTail.Length)
                {
                    cityNumberTail = cityNumberTail.Insert(declineRate, "-");
                    i++;
                    declineRate += 2 + i;
                }
                cityNumber = cityNumber.Substring(0, 3) + "-" + cityNumberTail;
            }

            // "8" stays without '+'; any other country code gets one, so 7 becomes +7.
            if (!string.IsNullOrEmpty(countryCode) && countryCode != "8")
            {
                countryCode = "+" + countryCode;
            }

            phone = cityNumber;

            if (!string.IsNullOrEmpty(cityCode))
            {
                phone = "(" + cityCode + ")" + cityNumber;
            }

            if (!string.IsNullOrEmpty(countryCode))
            {
                phone = countryCode + phone;
            }

            return phone;
        }

        /// <summary>
        /// Creates a string with delimiters from a list of elements of the string type, covering each item in double quotes.
        /// </summary>
        /// <param name="list">IList of type List [string].</param>
        /// <param name="leftBorder">Element bordering (left)</param>
        /// <param name="rightBorder">-//- (right).</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters(IList list, string leftBorder, string rightBorder, char delimiter)
        {
            return ToStringWithDelimiters(list, leftBorder, rightBorder, delimiter.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Creates a string with delimiters from IList.
        /// </summary>
        /// <param name="list">IList of type List [string].</param>
        /// <param name="leftBorder">Element bordering (left)</param>
        /// <param name="rightBorder">-//- (right).</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters(IList list, string leftBorder, string rightBorder, string delimiter)
        {
            string res = string.Empty;
            foreach (object listItem in list)
            {
                IList listItemIList = listItem as IList;
                if (listItemIList != null)
                {
                    // A nested IList is joined recursively with ',' whatever the outer delimiter,
                    // and wrapped in [ ]: 'a', ['b','c'] with ' borders and ; gives 'a';['b','c'].
                    res += string.Format("[{0}]", ToStringWithDelimiters(listItemIList, leftBorder, rightBorder, ',')) + delimiter;
                }
                else
                {
                    // Items get only the given borders; a null item writes just the borders.
                    res += string.Format("{0}{1}{2}{3}", leftBorder, listItem, rightBorder, delimiter);
                }
            }

            int length = res.Length;
            if (length > 0)
            {
                // Every item, nested or not, is followed by the delimiter, so exactly one trailing
                // delimiter is cut here; an empty list gives an empty string.
                res = res.Substring(0, length - delimiter.Length);
            }

            return res;
        }

        /// <summary>
        /// Forms a string with delimiters from IList point, elements covered with quotation marks.
        /// </summary>
        /// <param name="list">IList of type List [string].</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters(IList list, char delimiter)
        {
            return ToStringWithDelimiters(list, delimiter.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Forms a string with delimiters from IList element, covered with quotation marks.
        /// </summary>
        /// <param name="list">IList of type List [string].</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters(IList list, string delimiter)
        {
            return ToStringWithDelimiters(list, string.Empty, string.Empty, delimiter);
        }

        /// <summary>
        /// Creates a string with delimiters from a list of elements of the string type, covering each item in double quotes.
        /// </summary>
        /// <param name="list">List of type List [string].</param>
        /// <param name="leftBorder">Element bordering (left)</param>
        /// <param name="rightBorder">-//- (right).</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters<T>(IList<T> list, string leftBorder, string rightBorder, char delimiter)
        {
            // Only this overload checks leftBorder; the others let a null border format as empty
            // text.
            if (leftBorder == null)
            {
                throw new ArgumentNullException("leftBorder");
            }

            return ToStringWithDelimiters(list, leftBorder, rightBorder, delimiter.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Creates a string with delimiters from a list of elements of the string type, covering each item in double quotes.
        /// </summary>
        /// <param name="list">List of type List [string].</param>
        /// <param name="leftBorder">Element bordering (left)</param>
        /// <param name="rightBorder">-//- (right).</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters<T>(IList<T> list, string leftBorder, string rightBorder, string delimiter)
        {
            // item.ToString() is called directly, so the list must hold no null items.
            string res = list.Aggregate(string.Empty, (current, item) => current + string.Format("{0}{1}{2}{3}", leftBorder, item.ToString(), rightBorder, delimiter));

            int length = res.Length;
            if (length > 0)
            {
                res = res.Substring(0, length - delimiter.Length);
            }

            return res;
        }

        /// <summary>
        /// Forms a string with delimiters from List element, covered with quotation marks.
        /// </summary>
        /// <param name="list">List of type List [string].</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters<T>(this IList<T> list, char delimiter)
        {
            return ToStringWithDelimiters(list, delimiter.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Forms a string with delimiters from List element, covered with quotation marks.
        /// </summary>
        /// <param name="list">IList of type List [string].</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns>Built string.</returns>
        public static string ToStringWithDelimiters<T>(this IList<T> list, string delimiter)
        {
            return ToStringWithDelimiters(list, string.Empty, string.Empty, delimiter);
        }

        /// <summary>
        /// Formed stor with delimiters from the dictionary.
        /// </summary>
        /// <param name="dictionary">The input dictionary.</param>
        /// <param name="delimiter">Symbol of deliminator.</param>
        /// <typeparam name="T">Type of dictinary.</typeparam>
        /// <typeparam name="T2">Type of dictinary.</typeparam>
        /// <returns>Stirng view of dicitination.</returns>
        public static string ToStringWithDelimiters<T, T2>(Dictionary<T, T2> dictionary, char delimiter)
        {
            return ToStringWithDelimiters(dictionary, delimiter.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Formed stor with delimiters from the dictionary.
        /// </summary>
        /// <param name="dictionary">The input dictionary.</param>
        /// <param name="delimiter">Symbol of deliminator.</param>
        /// <typeparam name="T">Type of dictinary.</typeparam>
        /// <typeparam name="T2">Type of dictinary.</typeparam>
        /// <returns>Stirng view of dicitination.</returns>
        public static string ToStringWithDelimiters<T, T2>(Dictionary<T, T2> dictionary, string delimiter)
        {
            string res = string.Empty;
            foreach (T itemKey in dictionary.Keys)
            {
                T2 item = dictionary[itemKey];
                // A List<T> value writes the key once per element, so a Dictionary<string, object>
                // {a:1, b:[x,y]} with delimiter ; gives a;1;b;x;b;y. An empty list adds nothing.
                var item3 = item as List<T>;
                if (item3 != null)
                {
                    res = item3.Aggregate(res, (current, item1) => current + (itemKey.ToString() + delimiter + item1.ToString() + delimiter));
                }
                else if (item is List<T2>)
                {
                    var item2 = item as List<T2>;

                    if (item2 != null)
                    {
                        res = item2.Aggregate(res, (current, item1) => current + (itemKey.ToString() + delimiter + item1.ToString() + delimiter));
                    }
                }
                else
                {
                    res += itemKey + delimiter + item + delimiter;
                }
            }

            int length = res.Length;
            if (length > 0)
            {
                res = res.Substring(0, length - delimiter.Length);
            }

            return res;
        }

        /// <summary>
        /// Formats the string with the arguments in the current culture, like string.Format.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="args">Values to insert.</param>
        /// <returns>Formatted string.</returns>
        public static string Формат(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        /// <summary>
        /// Checks a column name: it must not be empty and must not contain square brackets.
        /// </summary>
        /// <param name="wantName">Input expected column name.</param>
        /// <returns>Output column name. Null if it is not valid.</returns>
        public static string TrimName(string wantName)
        {
            string res = wantName.Trim();
            // The name is invalid when it is empty after trimming or contains '[' or ']'.
            // An invalid name returns null, otherwise the trimmed name is returned. Only outer
            // whitespace is removed; wantName must not be null.
            bool isInvalid = string.IsNullOrEmpty(res);

            char[] forbiddenSymbols = @"[]".ToCharArray();
            for (int i = 0; i < forbiddenSymbols.Length; i++)
            {
                char fs = forbiddenSymbols[i];
                if (isInvalid)
                {
                    break;
                }

                if (res.Contains(fs.ToString(CultureInfo.CurrentCulture)))
                {
                    isInvalid = true;
                }
            }

            if (isInvalid)
            {
                return null;
            }

            return res;
        }

        /// <summary>
        /// Checks a column name: it must not be empty and must not contain a point or square brackets.
        /// </summary>
        /// <param name="wantName">Input expected column name.</param>
        /// <returns>Output column name. Null if it is not valid.</returns>
        public static string TrimNameFailOnPoint(string wantName)
        {
            string res = wantName.Trim();
            bool isInvalid = string.IsNullOrEmpty(res);

            // The forbidden set is '.', '[' and ']': "a.b" gives null, " ab " gives "ab".
            char[] forbiddenSymbols = @"[]".Insert(0, @".").ToCharArray();
            for (int i = 0; i < forbiddenSymbols.Length; i++)
            {
                char fs = forbiddenSymbols[i];
                if (isInvalid)
                {
                    break;
                }

                if (res.Contains(fs.ToString(CultureInfo.CurrentCulture)))
                {
                    isInvalid = true;
                }
            }

            if (isInvalid)
            {
                return null;
            }

            return res;
        }

        /// <summary>
        /// Tested whether a string with the values Constants.NullDoesNotMatterString or Constants.NullNotDefinedString.
        /// </summary>
        /// <param name="testedObject">Input string.</param>
        /// <returns>Check results.</returns>
        public static bool IsNullString(object testedObject)
        {
            var testString = testedObject as string;
            // Any non-string object is compared as a null string.
            return (testString == Constants.NullDoesNotMatterString) || (testString == Constants.NullNotDefinedString);
        }

        /// <summary>
        /// Skips symbols, which are not numbers, through the string.
        /// </summary>
        /// <param name="originalString">Original string.</param>
        /// <returns>The resulting string.</returns>
        public static string RemoveNonnumericSymbolsFromString(string originalString)
        {
            // char.IsDigit keeps every Unicode decimal digit, not only 0-9; originalString must
            // not be null.
            return originalString.Where(char.IsDigit).Aggregate(string.Empty, (current, ch) => current + ch);
        }

        /// <summary>
        /// Extracts a double number from the input string.
        /// </summary>
        /// <param name="originalString">Original string, where the number is extracted.</param>
        /// <param name="resultNumber">Extracted number.</param>
        /// <param name="numberPosition">Place where the number was extracted.</param>
        /// <param name="atTheEnd">Whether the number is at the end of the string; by default it is at the start.</param>
        /// <returns>Returns true in case of success, false in case of error.</returns>
        public static bool ExtractDoubleNumber(this string originalString, out double resultNumber, out int numberPosition, bool atTheEnd = false)
        {
            string resultString = string.Empty;

            if (atTheEnd)
            {
                numberPosition = originalString.Length - 1;
                if (numberPosition >= 0)
                {
                    // Commas and points are both collected in the run, as written. With atTheEnd,
                    // numberPosition ends at the first character of that run: W12.5 gives 1.
                    while (numberPosition >= 0 && (char.IsNumber(originalString, numberPosition) || (originalString[numberPosition] == ',') || (originalString[numberPosition] == '.')))
                    {
                        resultString = originalString[numberPosition] + resultString;
                        numberPosition--;
                    }
                }

                numberPosition++;
            }
            else
            {
                numberPosition = 0;
                if (originalString.Length > 0)
                {
                    while (numberPosition < originalString.Length && (char.IsNumber(originalString, numberPosition) || (originalString[numberPosition] == ',') || (originalString[numberPosition] == '.')))
                    {
                        resultString += originalString[numberPosition];
                        numberPosition++;
                    }
                }
            }

            return NumbersProcessing.TryParseDoubleWithAnyPoint(resultString, CultureInfo.CurrentCulture, out resultNumber);
        }

        /// <summary>
        /// Extracts integer number from the input string.
        /// </summary>
        /// <param name="originalString">Original string, where the number is extracted.</param>
        /// <param name="resultNumber">Extracted number.</param>
        /// <param name="numberPosition">Place where the number was extracted.</param>
        /// <param name="atTheEnd">Whether the number is at the end of the string.</param>
        /// <returns>Returns true in case of success, false in case of error.</returns>
        public static bool ExtractIntegerNumber(string originalString, out int resultNumber, out int numberPosition, bool atTheEnd)
        {
            string resultString = string.Empty;

            resultNumber = -1;
            if (atTheEnd)
            {
                numberPosition = originalString.Length - 1;
                if (numberPosition >= 0)
                {
                    // Only digits count, so a sign is not part of the number: Item-5 yields 5.
                    // char.IsNumber also accepts Unicode number characters such as superscripts,
                    // which int.TryParse rejects.
                    while (numberPosition >= 0 && (char.IsNumber(originalString, numberPosition)))
                    {
                        resultString = originalString[numberPosition] + resultString;
                        numberPosition--;
                    }
                }

                // With atTheEnd, numberPosition ends at the first digit of the trailing number, or
                // at Length when there is none: Item12 gives 12 at 4.
                numberPosition++;
            }
            else
            {
                // From the start, numberPosition ends just past the leading digits: 12ab gives 12
                // and 2.
                numberPosition = 0;
                if (originalString.Length > 0)
                {
                    while (numberPosition < originalString.Length && (char.IsNumber(originalString, numberPosition)))
                    {
                        resultString += originalString[numberPosition];
                        numberPosition++;
                    }
                }
            }

            // No digits at the chosen end counts as success with resultNumber -1. False means
            // digits were found but int.TryParse failed, for example above int.MaxValue, and then
            // resultNumber is 0.
            return string.IsNullOrEmpty(resultString) || int.TryParse(resultString, NumberStyles.Integer, CultureInfo.CurrentCulture, out resultNumber);
        }

        /// <summary>
        /// Calculates MD5 hash sum for a string.
        /// </summary>
        /// <param name="instr">The input string.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>The calculated hash.</returns>
        public static string MD5Hash(string instr, Encoding encoding)
        {
            MD5 md5Hasher = new MD5CryptoServiceProvider();
            byte[] data = md5Hasher.ComputeHash(encoding.GetBytes(instr));
            // Each byte becomes two lower-case hex digits, 32 characters in all. The same text
            // under another encoding hashes differently.
            return data.Aggregate(string.Empty, (current, b) => current + b.ToString("x2"));
        }

        /// <summary>
        /// Matches an evaluator for json parse
        /// </summary>
        /// <param name="match"> input match.</param>
        /// <returns>processed string.</returns>
        private static string JsonEvaluator(Match match)
        {
            // Called only for matches of the number pattern in ParseJSON: the first character is
            // ':' and the last is the following delimiter, so Substring(1, Length - 2) is the
            // digits. Example: :42} becomes :"42"}.
            string value = match.Value;
            return string.Format(":\"{0}\"{1}", value.Substring(1, value.Length - 2), value[value.Length - 1]);
        }

        /// <summary>
        /// Parse JSON string.
        /// </summary>
        /// <param name="json"> input json string.</param>
        /// <returns> NamedList.</returns>
        public static List<INamedList> ParseJSON(string json)
        {
            List<INamedList> result = new List<INamedList>();
            // Outer square brackets are peeled repeatedly, so [[...]] and [...] parse the same;
            // "[]" becomes empty and yields an empty result list.
            while (json.Length >= 2 && json[0] == '[' && json[json.Length - 1] == ']')
            {
                json = json.Length > 2 ? json.Substring(1, json.Length - 2) : string.Empty;
            }

            List<string> finalBlock = new List<string>();
            // Top-level objects are split only at "},{" at brace depth zero, with nothing between
            // the braces. The offsets f + 3 and i - f - 4 assume the first '{' is at index 0 once
            // the outer brackets are gone, so each chunk drops the braces around it; whitespace
            // before the first '{' shifts every cut. Example: {a:1},{b:2} gives a:1 and b:2}.
            int j = json.IndexOf('{');
            int f = -2;
            if (j >= 0)
            {
                int b = 1;
                for (int i = j + 1; i < json.Length; i++)
                {
                    if (json[i] == '{')
                    {
                        b++;
                    }
                    else if (json[i] == '}')
                    {
                        b--;
                    }
                    else if (b == 0 && json[i] == ',' && i > 0 && i < json.Length - 1 && json[i - 1] == '}' && json[i + 1] == '{')
                    {
                        finalBlock.Add(json.Substring(f + 3, i - f - 4));
                        f = i - 1;
                    }
                }

                if (f + 3 < json.Length)
                {
                    finalBlock.Add(json.Substring(f + 3));
                }
            }
            else if (!string.IsNullOrEmpty(json))
            {
                // Text without any '{' is one block; a plain array such as ["x","y"] ends up as
                // bare values further down.
                finalBlock.Add(json);
            }

            foreach (var fb in finalBlock)
            {
                var clearJson = fb;

                while (clearJson.Length >= 2 && clearJson[0] == '{' && clearJson[clearJson.Length - 1] == '}')
                {
                    clearJson = clearJson.Length > 2 ? clearJson.Substring(1, clearJson.Length - 2) : string.Empty;
                }

                List<string> innerElements = new List<string>();
                List<string> replaceBy = new List<string>();
                List<bool> innerElementsType = new List<bool>();
                int start = 0;
                string[] tokens;
                INamedList namedList;
                Stack<string> pref;
                while (true)
                {
                    string innerOpenBracket = ":[{";
                    string innerCloseBracket = "}]"; // стандарт RFC-28 - неэкранированные кавычки внутри строк запрещены, соответственно } никогда не будет внутри строки.

                    if (!string.IsNullOrEmpty(clearJson))
                    {
                        // Arrays of objects (":[{") are taken out first; plain nested objects
                        // (":{") are searched, from the beginning, only when no array pattern
                        // remains after start, so an object written before an array is found. Both
                        // patterns need ':' directly followed by the bracket; with whitespace
                        // between, the nested object stays inline and the prefix stack below
                        // handles it.
                        j = clearJson.IndexOf(innerOpenBracket, start, StringComparison.CurrentCulture);
                    }
                    else
                    {
                        j = -1;
                    }

                    var isArray = true;
                    if (j < 0)
                    {
                        innerOpenBracket = ":{";
                        innerCloseBracket = "}";
                        if (!string.IsNullOrEmpty(clearJson))
                        {
                            j = clearJson.IndexOf(innerOpenBracket, 0, StringComparison.CurrentCulture);
                        }
                        else
                        {
                            j = -1;
                        }

                        isArray = false;
                    }

                    if (j < 0)
                    {
                        break;
                    }

                    int countBrackets = 0;
                    start = j;
                    int cutPoint = -1; // cleare string from (our) brackets
                    while (start < clearJson.Length - 1)
                    {
                        int nextCloseBracketPosition = clearJson.IndexOf(innerCloseBracket, start + 1, StringComparison.CurrentCulture);
                        start = clearJson.IndexOf(innerOpenBracket, start + 1, StringComparison.CurrentCulture); // indexOf open bracket
                        if (start >= 0)
                        {
                            if (nextCloseBracketPosition >= 0 && nextCloseBracketPosition < start)
                            {
                                if (countBrackets == 0)
                                {
                                    cutPoint = nextCloseBracketPosition;
                                    break;
                                }

                                start = nextCloseBracketPosition + 1;
                            }
                            else
                            {
                                countBrackets += 1;
                            }
                        }
                        else if (nextCloseBracketPosition >= 0)
                        {
                            cutPoint = nextCloseBracketPosition;
                            break;
                        }
                    }

                    if (cutPoint >= 0)
                    {
                        innerElementsType.Add(isArray);
                        // The placeholder stands in for the nested text so that its commas cannot
                        // break the flat "\",\"" split. Its text goes to replaceBy and its kind
                        // (array or object) to innerElementsType at the same index. The trailing
                        // ### keeps INNER1### from matching inside INNER10###; input that already
                        // contains this marker is taken for a placeholder.
                        string indKey = string.Format("###FENVINEX-JSON-INNER{0}###", innerElements.Count);
                        innerElements.Add(indKey);
                        string part = clearJson.Substring(j + innerOpenBracket.Length - 1, clearJson.Length - j - (clearJson.Length - cutPoint - 1) - innerCloseBracket.Length - (innerOpenBracket.Length - 1) + 1);
                        replaceBy.Add(part);
                        // The nested part becomes :"###FENVINEX-JSON-INNERn###", a quoted value
                        // like any other.
                        clearJson = (j > 0 ? clearJson.Substring(0, j) : string.Empty) + ":\"" + indKey + "\"" + (cutPoint < clearJson.Length - innerCloseBracket.Length ? clearJson.Substring(cutPoint + innerCloseBracket.Length) : string.Empty);
                        cutPoint -= part.Length - indKey.Length + 2 + innerOpenBracket.Length;
                        start = cutPoint + 1;
                        if (start >= clearJson.Length)
                        {
                            break;
                        }
                    }
                }

                // Bare false, true, null and [] are quoted so that every value is a quoted string.
                // Callers therefore receive the text "null", not a null reference, and only "[]"
                // is turned back into an empty list further down.
                clearJson = clearJson.Replace(":false", ":\"false\"");
                clearJson = clearJson.Replace(":true", ":\"true\"");
                clearJson = clearJson.Replace(":null", ":\"null\"");
                clearJson = clearJson.Replace(":[]", ":\"[]\""); // avoid empty lists
                // Unsigned integers right after ':' and followed by ',', '|' or '}' are quoted
                // through JsonEvaluator: :42, becomes :"42",. Negative and fractional numbers, and
                // a number with nothing after it, do not match and stay bare.
                Regex numberEx = new Regex(@"\:\d+[\,|\}]"); // исключаем создание целых чисел
                clearJson = numberEx.Replace(clearJson, JsonEvaluator);
                // Pairs are separated only where closing quote, comma and opening quote meet, or
                // at line breaks, which is why all values were quoted first. A value that is still
                // bare, such as a fractional number, stays in one token with the pair after it.
                tokens = clearJson.Split(new string[] { "\r", "\n", "\",\"" }, StringSplitOptions.RemoveEmptyEntries);
                namedList = new NamedList();
                pref = new Stack<string>(20);
                for (int i = 0; i < tokens.Length; i++)
                {
                    var atom = tokens[i];
                    // Only the first ':' separates key from value, so values holding ':' stay
                    // whole. A token with no ':', or with one side empty, goes to the '}' or
                    // bare-value branches below.
                    var pair = atom.Split(":".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries);
                    if (pair.Length == 2)
                    {
                        string column = ClearString(pair[0]);
                        string value = ClearString(pair[1]);
                        // A value of just "{" means a nested object opened on this line without
                        // being replaced by a placeholder. Its key is pushed and prefixes the keys
                        // that follow until a token with '}' pops it.
                        if (value == "{")
                        {
                            pref.Push(column);
                        }
                        else
                        {
                            if (pref.Count > 0)
                            {
                                // Stack.ToArray lists the most recent key first, so key c inside b
                                // inside a is stored as b_a_c.
                                column = string.Join("_", pref.ToArray()) + "_" + column;
                            }

                            // A repeated key keeps one entry and appends the new value after '&':
                            // id 1 then id 2 gives "1&2".
                            if (namedList.IsElementExists(column))
                            {
                                namedList.UpdateValue(column, (namedList.GetValue(column) as string) + "&" + value);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(value))
                                {
                                    namedList.AddValue(column, value);
                                }
                                else
                                {
                                    var matched = false;
                                    for (int innerIndex = 0; innerIndex < innerElements.Count; innerIndex++)
                                    {
                                        // A value holding a placeholder gets its stored text back
                                        // and is parsed again. An array keeps the whole parsed
                                        // list, an object keeps only the first block.
                                        if (value.Contains(innerElements[innerIndex]))
                                        {
                                            matched = true;
                                            value = value.Replace(innerElements[innerIndex], replaceBy[innerIndex]);

                                            var re = ParseJSON(value);

                                            if (innerElementsType[innerIndex])
                                            {
                                                namedList.AddValue(column, re);
                                            }
                                            else
                                            {
                                                namedList.AddValue(column, re[0]);
                                            }

                                            break;
                                        }
                                    }

                                    if (!matched)
                                    {
                                        if (value == "[]")
                                        {
                                            namedList.AddValue(column, new List<INamedList>());
                                        }
                                        else
                                        {
                                            namedList.AddValue(column, value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (atom.IndexOf('}') != -1 && pref.Count > 0)
                    {
                        pref.Pop();
                    }
                    else
                    {
                        // Tokens that are neither pairs nor closers are stored under result,
                        // result1, result2 and so on, the suffix being the current entry count:
                        // ["x","y"] gives result = x and result1 = y.
                        string putColumn = string.Format("result{0}", namedList.Count == 0 ? string.Empty : namedList.Count.ToString(CultureInfo.InvariantCulture));
                        namedList.AddValue(
                            putColumn,
                            ClearString(pair[0]));
                    }
                }

                result.Add(namedList);
            }

            return result;
        }

        /// <summary>
        /// Clear string from quotes and special symbols for json handling.
        /// </summary>
        /// <param name="str">Input string</param>
        /// <returns>Result cleared string.</returns>
        private static string ClearString(string str)
        {
            str = str.Trim();
            int openQuote = str.IndexOf("\"", StringComparison.CurrentCulture);
            int closeQuote = str.LastIndexOf("\"", StringComparison.CurrentCulture);
            // With exactly one quote, a quote at the end keeps the text before it and any other
            // single quote keeps the text after it: "x gives x, y" gives y. With two or more
            // quotes the text between the first and the last is kept. Without quotes, one trailing
            // comma is dropped: 5, gives 5.
            if (closeQuote == openQuote && closeQuote >= 0)
            {
                if (closeQuote == str.Length - 1)
                {
                    openQuote = -2;
                }
                else
                {
                    closeQuote = str.Length;
                }
            }

            if (!string.IsNullOrEmpty(str))
            {
                if (openQuote != -1 && closeQuote != -1)
                {
                    if (openQuote == -2)
                    {
                        openQuote = -1;
                    }

                    str = str.Substring(openQuote + 1, closeQuote - openQuote - 1);
                }
                else if (str[str.Length - 1] == ',')
                {
                    str = str.Substring(0, str.Length - 1);
                }
            }

            // Every key and value is URL-decoded, so '+' turns into a space and %xx sequences into
            // characters even when the JSON was not URL-encoded: a+b becomes a b.
            str = HttpUtility.UrlDecode(str);
            return str;
        }

        /// <summary>
        /// Encode a string to base 64 format.
        /// </summary>
        /// <param name="data">Encode string.</param>
        /// <returns>Result encode string.</returns>
        public static string Base64Encode(string data)
        {
            // UTF-8 bytes without a byte order mark; data must not be null.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
        }

        /// <summary>
        /// Decode a string from base 64 format.
        /// </summary>
        /// <param name="data">Decode string.</param>
        ///  <returns>Result decode string.</returns>
        public static string Base64Decode(string data)
        {
            // This UTF8Encoding does not throw on invalid bytes; they decode as the replacement
            // character U+FFFD.
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
            System.Text.Decoder utf8Decode = encoder.GetDecoder();

            // Convert.FromBase64String throws FormatException on text that is not valid base64.
            byte[] todecodeByte = Convert.FromBase64String(data);
            int charCount = utf8Decode.GetCharCount(todecodeByte, 0, todecodeByte.Length);
            char[] decodedChar = new char[charCount];
            utf8Decode.GetChars(todecodeByte, 0, todecodeByte.Length, decodedChar, 0);
            return new String(decodedChar);
        }

        /// <summary>
        /// Compare sentences.
        /// </summary>
        /// <param name="sentence1">sentence 1.</param>
        /// <param name="sentence2">sentence 2.</param>
        /// <returns>result comparison</returns>
        public static bool AreSimilarSentences(string sentence1, string sentence2)
        {
            // null and empty sentences both become empty strings, so two of them count as similar.
            sentence1 = RemoveExcessSpacesAndNewlines(sentence1);
            sentence2 = RemoveExcessSpacesAndNewlines(sentence2);
            // This early exit is an exact, case-sensitive comparison.
            if (sentence1 == sentence2)
            {
                return true;
            }

            sentence1 = TranslitEnglishToRussian(sentence1);
            sentence2 = TranslitEnglishToRussian(sentence2);

            // Both tests must pass: a Dice coefficient of at least 0.7, then a Levenshtein
            // distance under 10. The distance limit is absolute, not scaled to sentence length.
            var distanceDice = DiceCoefficientExtensions.DiceCoefficient(sentence1, sentence2);
            if (distanceDice < 0.7)
            {
                return false;
            }

            var distanceLevenshtein = LevenshteinDistanceExtensions.LevenshteinDistance(sentence1, sentence2, false);
            return distanceLevenshtein < 10;
        }

        /// <summary>
        /// Remove excess spaces and newlines from sentence.
        /// </summary>
        /// <param name="sentence">handling sentence.</param>
        /// <returns>result processed sentence.</returns>
        public static string RemoveExcessSpacesAndNewlines(string sentence)
        {
            if (string.IsNullOrEmpty(sentence))
            {
                return string.Empty;
            }

            sentence = sentence.Trim();

            // Spaces are collapsed before newlines, tabs and carriage returns are removed, and
            // those are deleted rather than turned into spaces: a\nb becomes ab, and a \n b
            // becomes a  b with two spaces left.
            while (sentence.Contains("  "))
            {
                sentence = sentence.Replace("  ", " ");
            }

            while (sentence.Contains("\n"))
            {
                sentence = sentence.Replace("\n", "");
            }

            while (sentence.Contains("\t"))
            {
                sentence = sentence.Replace("\t", "");
            }

            while (sentence.Contains("\r"))
            {
                sentence = sentence.Replace("\r", "");
            }

            return sentence;
        }

        /// <summary>
        /// Goes through a sentence character by character; Latin characters are kept as they are.
        /// </summary>
        /// <param name="word">handling sentence.</param>
        /// <returns>result sentence.</returns>
        public static string TranslitEnglishToRussian(string word)
        {
            string result = string.Empty;
            // null and empty input both give an empty string.
            if (string.IsNullOrEmpty(word))
            {
                return result;
            }

            for (int i = 0; i < word.Length; i++)
            {
                var symbol = word[i];
                string symbolStr = symbol.ToString();
                switch (symbol)
                {
                    case 'a':
                        break;
                    case 'b':
                        break;
                    case 'c':
                        break;
                    case 'd':
                        break;
                    case 'e':
                        break;
                    case 'f':
                        break;
                    case 'g':
                        break;
                    case 'h':
                        break;
                    case 'i':
                        break;
                    case 'j':
                        break;
                    case 'k':
                        break;
                    case 'l':
                        break;
                    case 'm':
                        break;
                    case 'n':
                        break;
                    case 'o':
                        break;
                    case 'p':
                        break;
                    case 'q':
                        break;
                    case 'r':
                        break;
                    case 's':
                        break;
                    case 't':
                        break;
                    case 'u':
                        break;
                    case 'v':
                        break;
                    case 'w':
                        break;
                    case 'x':
                        break;
                    case 'y':
                        break;
                    case 'z':
                        break;
                }
                result += symbolStr;
            }

            return result;
        }
    }
}
