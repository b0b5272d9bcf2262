using System.Collections.Generic;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    #region SQL expressions

    /// <summary>
    /// Связка условия с предыдущими условиями выборки
    /// </summary>
    public enum ExpressionStringOperator
    {
        None,
        And
    }

    /// <summary>
    /// Сравнение значения поля с заданным значением
    /// </summary>
    public enum ExpressionComparisonOperator
    {
        Equal,
        NotLess,
        NotGreater
    }

    /// <summary>
    /// Условие выборки: поле, сравнение и значение (см. Project.ReadTable)
    /// </summary>
    public sealed class SQLExpression
    {
        public string Column { get; private set; }
        public ExpressionStringOperator StringOperator { get; private set; }
        public ExpressionComparisonOperator ComparisonOperator { get; private set; }
        public object Value { get; private set; }

        public static SQLExpression MakeCompareExpression(string column, ExpressionStringOperator stringOperator, ExpressionComparisonOperator comparisonOperator, object value)
        {
            return new SQLExpression { Column = column, StringOperator = stringOperator, ComparisonOperator = comparisonOperator, Value = value };
        }
    }

    #endregion

    #region Ordering

    /// <summary>
    /// Направление сортировки
    /// </summary>
    public enum OrderingKind
    {
        DESC
    }

    /// <summary>
    /// Поля, по которым сортируются записи, и направление сортировки
    /// </summary>
    public sealed class KernelOrderingList : List<string>
    {
        public OrderingKind Kind { get; private set; }

        public KernelOrderingList(OrderingKind kind, params string[] columns)
            : base(columns)
        {
            Kind = kind;
        }
    }

    #endregion

    #region Client orders

    /// <summary>
    /// Происхождение позиций заказа
    /// </summary>
    public enum OrderRace
    {
        Mixed
    }

    /// <summary>
    /// Источник заказов клиентов: строит заказ по записи таблицы заказов
    /// </summary>
    internal interface IClientOrders
    {
        ClientOrder BuildClientOrder(INamedList hvals);
    }

    /// <summary>
    /// Общие имена полей записей
    /// </summary>
    public static class NamedItem
    {
        /// <summary>
        /// Имя поля даты записи
        /// </summary>
        public const string FIELD_DATE = "Date";
    }

    /// <summary>
    /// Состояния и статусы заказов в том виде, в котором они хранятся в таблице заказов
    /// </summary>
    public static class ClientOrderValues
    {
        public static byte ToByte(this ClientOrderStates state)
        {
            return (byte)state;
        }

        public static byte ToByte(this ClientOrderStatus status)
        {
            return (byte)status;
        }
    }

    #endregion
}
