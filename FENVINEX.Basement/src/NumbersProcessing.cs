using System;
using System.Collections.Generic;
using System.Globalization;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Work with numbers
    /// </summary>
    public static class NumbersProcessing
    {

        /// <summary>
        /// The delegate of method which compare value1 and value2
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public delegate bool CompareOperation(int value1, int value2);

        /// <summary>
        /// Tries the culture's own decimal separator first, then swaps "." and ",". So "1,5" and
        /// "1.5" both parse as 1.5 in any culture. A culture using another separator gets "." on
        /// the second try.
        /// </summary>
        public static bool TryParseDoubleWithAnyPoint(string doubleString, CultureInfo originalCulture, out double result)
        {
            // A fresh writable copy is needed because the separator is changed below, and the
            // caller's culture must stay untouched.
            CultureInfo infoCulture = new CultureInfo(originalCulture.LCID, true);
            // first try - it's culture-independent pointer
            if (!double.TryParse(doubleString, NumberStyles.Float, infoCulture, out result))
            {
                infoCulture.NumberFormat.NumberDecimalSeparator = infoCulture.NumberFormat.NumberDecimalSeparator == "."
                                                                      ? ","
                                                                      : ".";
                // second try - it's culture-independent comma
                if (!double.TryParse(doubleString, NumberStyles.Float, infoCulture, out result))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///  - compare value1 > value2
        /// </summary>
        /// <param name="value1">first value</param>
        /// <param name="value2">second value</param>
        /// <returns></returns>
        public static bool IsMore(int value1, int value2)
        {
            return value1 > value2;
        }

        /// <summary>
        /// for method for delegate - compare value1 &lt; value2
        /// </summary>
        /// <param name="value1">first value</param>
        /// <param name="value2">second value</param>
        /// <returns></returns>
        public static bool IsLess(int value1, int value2)
        {
            return value1 < value2;
        }

        /// <summary>
        /// for method for delegate - compare value1 >= value2
        /// </summary>
        /// <param name="value1">first value</param>
        /// <param name="value2">second value</param>
        /// <returns></returns>
        public static bool IsMoreOrEquals(int value1, int value2)
        {
            return value1 >= value2;
        }

        /// <summary>
        /// for method for delegate - compare value1 &lt;= value2
        /// </summary>
        /// <param name="value1">first value</param>
        /// <param name="value2">second value</param>
        /// <returns></returns>
        public static bool IsLessOrEquals(int value1, int value2)
        {
            return value1 <= value2;
        }

        /// <summary>
        /// Integer to boolean convertion method
        /// </summary>
        /// <param name="integerToConvert">Yes or True is for non-zero integer values. No or False - for zeroes</param>
        /// <returns></returns>
        public static bool ToBoolean(this int integerToConvert)
        {
            return integerToConvert != 0;
        }

        /// <summary>
        /// Returns every enum value fully present in flags; a zero value always matches, and so do
        /// combined values whose bits are all set. Each enum value is read as an int.
        /// </summary>
        public static int[] GetFlags(int flags, Type enumType)
        {
            List<int> resList = new List<int>();
            foreach (int value in Enum.GetValues(enumType))
            {
                if ((flags & value) == value)
                    resList.Add(value);
            }
            return resList.ToArray();
        }

        /// <summary>
        /// The first index of multiArray counts columns. The counts must not exceed its bounds or
        /// indexing throws.
        /// </summary>
        public static int[][] ConvertToJaggedArray(int[,] multiArray, int numOfColumns, int numOfRows)
        {
            int[][] tmp = new int[numOfColumns][];
            for (int i = 0; i < numOfColumns; i++)
            {
                tmp[i] = new int[numOfRows];
                for (int j = 0; j < numOfRows; j++)
                {
                    tmp[i][j] = multiArray[i, j];
                }
            }
            return tmp;
        }

        /// <summary>
        /// Every inner array must hold at least numOfRows items.
        /// </summary>
        public static int[,] ConvertTo2DArray(int[][] jaggedArray, int numOfColumns, int numOfRows)
        {
            int[,] tmp = new int[numOfColumns, numOfRows];
            for (int i = 0; i < numOfColumns; i++)
            {
                for (int j = 0; j < numOfRows; j++)
                {
                    tmp[i, j] = jaggedArray[i][j];
                }
            }
            return tmp;
        }
    }
}
