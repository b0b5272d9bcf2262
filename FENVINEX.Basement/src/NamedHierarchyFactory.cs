namespace FENVINEX.Basement
{
    /// <summary>
    /// Общие имена полей и создание элементов именованных иерархий из записей
    /// </summary>
    public static class NamedHierarchy
    {
        /// <summary>
        /// Имя поля состояния записи
        /// </summary>
        public const string FIELD_STATE = "State";

        /// <summary>
        /// Создает элемент из записи данных и владельца конструктором T(INamedList, TOwner)
        /// </summary>
        public static T Create<T, TOwner>(INamedList data, TOwner owner)
        {
            return (T)Factory.Construct(typeof(T).FullName, data, owner);
        }

        /// <summary>
        /// Элемент списка с идентификатором данного элемента; null, если элемент не задан или его нет в списке
        /// </summary>
        public static T GetById<T>(this IHierarchy<T> list, IUnique item) where T : IUniqueChild
        {
            return item == null ? default(T) : list.GetItemById(item.Id);
        }
    }
}
