using System.Diagnostics;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Проверки внутренних допущений кода. Нарушение пишется в трассировку и не прерывает работу:
    /// вызывающий код сам решает, как идти дальше, по возвращаемому значению.
    /// </summary>
    public static class Assert
    {
        #region Public methods

        /// <summary>
        /// Сообщает о недопустимом состоянии
        /// </summary>
        public static void Fail()
        {
            Report();
        }

        /// <summary>
        /// Сообщает о нарушении, если условие выполнено
        /// </summary>
        /// <returns>true, если условие не выполнено (проверка пройдена)</returns>
        public static bool FailIf(bool condition)
        {
            if (condition)
            {
                Report();
            }
            return !condition;
        }

        /// <summary>
        /// Сообщает о нарушении, если условие не выполнено
        /// </summary>
        /// <returns>true, если условие выполнено (проверка пройдена)</returns>
        public static bool FailIfNot(bool condition)
        {
            if (!condition)
            {
                Report();
            }
            return condition;
        }

        /// <summary>
        /// Проверяет допущение: сообщает о нарушении, если условие не выполнено (то же, что FailIfNot)
        /// </summary>
        public static bool If(bool condition)
        {
            return FailIfNot(condition);
        }

        #endregion

        #region Private methods

        private static void Report()
        {
            // Кадры самой проверки пропускаются, чтобы первым стоял вызывающий метод.
            string message = "Assertion failed:" + System.Environment.NewLine + new StackTrace(2, true);
            Debug.WriteLine(message);
            Trace.Message(message);
        }

        #endregion
    }
}
