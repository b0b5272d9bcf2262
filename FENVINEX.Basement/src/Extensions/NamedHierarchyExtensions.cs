namespace FENVINEX.Basement.Extensions
{
    /// <summary>
    /// Дополнительные действия над именованными иерархиями
    /// </summary>
    public static class NamedHierarchyExtensions
    {
        /// <summary>
        /// Меняет имя элемента так, чтобы в списке не было другого элемента с тем же именем:
        /// к имени добавляется или увеличивается номер в конце ("Прайс", "Прайс2", "Прайс3").
        /// </summary>
        /// <param name="list">Список, в котором имя должно быть единственным</param>
        /// <param name="item">Элемент, имя которого исправляется</param>
        /// <param name="checkRegister">Учитывать ли регистр букв при сравнении имен</param>
        public static void AutocorrectItemName<T>(this INamedHierarchy<T> list, T item, bool checkRegister)
            where T : INamed
        {
            item.SetName(StringsProcessing.ProposeNonduplicateName(item.Name, name =>
            {
                T sameNamed = list.GetFirstItemByName(name, checkRegister);
                return sameNamed == null || sameNamed.Id == item.Id;
            }));
        }
    }
}
