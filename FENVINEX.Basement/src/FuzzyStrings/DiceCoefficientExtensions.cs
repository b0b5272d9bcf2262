using System.Collections.Generic;

namespace FENVINEX.Basement.FuzzyStrings
{
    /// <summary>
    /// Коэффициент Дайса: сходство строк по общим парам соседних символов (биграммам)
    /// </summary>
    public static class DiceCoefficientExtensions
    {
        /// <summary>
        /// Возвращает 2 * (число общих биграмм) / (число биграмм обеих строк), от 0 (ничего
        /// общего) до 1 (одинаковые наборы биграмм). Каждая строка дополняется пробелом с обеих
        /// сторон, поэтому и однобуквенные строки имеют биграммы. Регистр учитывается.
        /// </summary>
        public static double DiceCoefficient(this string input, string comparedTo)
        {
            List<string> bigrams1 = ToBigrams(input);
            List<string> bigrams2 = ToBigrams(comparedTo);
            if (bigrams1.Count + bigrams2.Count == 0)
            {
                return 1.0;
            }

            // Общие биграммы считаются с повторами: каждая биграмма второй строки засчитывается
            // не более одного раза.
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (string bigram in bigrams2)
            {
                int count;
                counts.TryGetValue(bigram, out count);
                counts[bigram] = count + 1;
            }
            int matches = 0;
            foreach (string bigram in bigrams1)
            {
                int count;
                if (counts.TryGetValue(bigram, out count) && count > 0)
                {
                    counts[bigram] = count - 1;
                    matches++;
                }
            }
            return 2.0 * matches / (bigrams1.Count + bigrams2.Count);
        }

        private static List<string> ToBigrams(string input)
        {
            List<string> bigrams = new List<string>();
            if (string.IsNullOrEmpty(input))
            {
                return bigrams;
            }
            string padded = " " + input + " ";
            for (int i = 0; i < padded.Length - 1; i++)
            {
                bigrams.Add(padded.Substring(i, 2));
            }
            return bigrams;
        }
    }
}
