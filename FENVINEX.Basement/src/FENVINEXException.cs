using System;
using System.Globalization;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Базовый класс исключений библиотек FENVINEX и программ на них
    /// </summary>
    [Serializable]
    public class FENVINEXException : Exception
    {
        /// <summary>
        /// Инициализирует экземпляр с сообщением и внутренним исключением. Если переданы msgParams,
        /// сообщение - строка формата, и они подставляются в нее.
        /// </summary>
        protected FENVINEXException(string message, Exception innerException, params object[] msgParams)
            : base(FormatMessage(message, msgParams), innerException)
        {
        }

        private static string FormatMessage(string message, object[] msgParams)
        {
            if (message == null || msgParams == null || msgParams.Length == 0)
            {
                return message;
            }
            return string.Format(CultureInfo.CurrentCulture, message, msgParams);
        }
    }

    /// <summary>
    /// Исключение при попытке изменить заблокированный список
    /// </summary>
    [Serializable]
    public class HierarchyBlockedException : FENVINEXException
    {
        public HierarchyBlockedException()
            : base("Список заблокирован, изменять его нельзя.", null)
        {
        }
    }

    /// <summary>
    /// Исключение при продолжении обхода списка, измененного во время обхода
    /// </summary>
    [Serializable]
    public class HierarchyModifiedException : FENVINEXException
    {
        public HierarchyModifiedException()
            : base("Список изменен во время обхода. Начните обход заново.", null)
        {
        }
    }
}
