using System;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Общие значения-заменители пустых данных
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Дата, означающая "не задана". Она же хранится в БД, поэтому лежит в пределах типа
        /// datetime SQL Server.
        /// </summary>
        public static readonly DateTime NullDate = new DateTime(1900, 1, 1);

        /// <summary>
        /// Текст поля, значение которого не важно
        /// </summary>
        public const string NullDoesNotMatterString = "(не важно)";

        /// <summary>
        /// Текст поля, значение которого не определено
        /// </summary>
        public const string NullNotDefinedString = "(не определено)";
    }
}
