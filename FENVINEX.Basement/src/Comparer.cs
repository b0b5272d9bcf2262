namespace FENVINEX.Basement
{
    /// <summary>
    /// Сравнение значений
    /// </summary>
    public static class Comparer
    {
        /// <summary>
        /// Совпадают ли значения: null равен только null, остальные сравниваются через Equals,
        /// поэтому упакованные числа равны при равных значениях одного типа.
        /// </summary>
        public static bool Identical(object value1, object value2)
        {
            return Equals(value1, value2);
        }
    }
}
