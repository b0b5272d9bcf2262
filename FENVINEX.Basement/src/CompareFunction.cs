namespace FENVINEX.Basement
{
    /// <summary>
    /// Дополнительное сравнение элементов при сортировке иерархии: отрицательное значение ставит
    /// второй элемент после первого, положительное - перед ним, ноль оставляет решение сравнению
    /// имен. level - глубина сортируемого уровня.
    /// </summary>
    public delegate int CompareFunction(object item1, object item2, int level);
}
