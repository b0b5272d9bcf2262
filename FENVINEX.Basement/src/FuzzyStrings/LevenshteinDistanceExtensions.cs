using System;

namespace FENVINEX.Basement.FuzzyStrings
{
    /// <summary>
    /// Расстояние Левенштейна: наименьшее число вставок, удалений и замен символов, переводящих
    /// одну строку в другую
    /// </summary>
    public static class LevenshteinDistanceExtensions
    {
        /// <summary>
        /// Возвращает расстояние Левенштейна между строками; null считается пустой строкой
        /// </summary>
        /// <param name="input">Первая строка</param>
        /// <param name="comparedTo">Вторая строка</param>
        /// <param name="caseSensitive">Учитывать ли регистр букв</param>
        public static int LevenshteinDistance(this string input, string comparedTo, bool caseSensitive)
        {
            input = input ?? string.Empty;
            comparedTo = comparedTo ?? string.Empty;
            if (!caseSensitive)
            {
                input = input.ToLowerInvariant();
                comparedTo = comparedTo.ToLowerInvariant();
            }

            // Две строки таблицы: расстояния от префиксов input до префиксов comparedTo.
            int[] previous = new int[comparedTo.Length + 1];
            int[] current = new int[comparedTo.Length + 1];
            for (int j = 0; j <= comparedTo.Length; j++)
            {
                previous[j] = j;
            }
            for (int i = 1; i <= input.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= comparedTo.Length; j++)
                {
                    int cost = input[i - 1] == comparedTo[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[comparedTo.Length];
        }
    }
}
