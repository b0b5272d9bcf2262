using System.Collections.Generic;
using System.Text;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Работа с текстами на разных языках
    /// </summary>
    public static class Languages
    {
        /// <summary>
        /// Латинская запись русских букв
        /// </summary>
        private static readonly Dictionary<char, string> _russianToEnglish = new Dictionary<char, string>
        {
            { 'а', "a" }, { 'б', "b" }, { 'в', "v" }, { 'г', "g" }, { 'д', "d" }, { 'е', "e" },
            { 'ё', "e" }, { 'ж', "zh" }, { 'з', "z" }, { 'и', "i" }, { 'й', "y" }, { 'к', "k" },
            { 'л', "l" }, { 'м', "m" }, { 'н', "n" }, { 'о', "o" }, { 'п', "p" }, { 'р', "r" },
            { 'с', "s" }, { 'т', "t" }, { 'у', "u" }, { 'ф', "f" }, { 'х', "h" }, { 'ц', "ts" },
            { 'ч', "ch" }, { 'ш', "sh" }, { 'щ', "sch" }, { 'ъ', "" }, { 'ы', "y" }, { 'ь', "" },
            { 'э', "e" }, { 'ю', "yu" }, { 'я', "ya" }
        };

        /// <summary>
        /// Записывает русский текст латиницей ("шина" - "shina"). Прочие символы, в том числе
        /// латинские буквы и цифры, остаются как есть; у заглавных букв заглавной становится первая
        /// буква их записи.
        /// </summary>
        public static string Transcript2English(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder result = new StringBuilder(text.Length);
            foreach (char symbol in text)
            {
                string latin;
                char lower = char.ToLowerInvariant(symbol);
                if (!_russianToEnglish.TryGetValue(lower, out latin))
                {
                    result.Append(symbol);
                }
                else if (lower != symbol && latin.Length > 0)
                {
                    result.Append(char.ToUpperInvariant(latin[0])).Append(latin.Substring(1));
                }
                else
                {
                    result.Append(latin);
                }
            }
            return result.ToString();
        }
    }
}
