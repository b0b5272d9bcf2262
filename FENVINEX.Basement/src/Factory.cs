using System;
using System.Linq;
using System.Reflection;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Создание объектов по имени типа
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Создает объект типа с данным полным именем (тип ищется во всех загруженных сборках),
        /// вызывая конструктор, подходящий к аргументам
        /// </summary>
        public static object Construct(string typeFullName, params object[] args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeFullName)).FirstOrDefault(found => found != null);
            if (type == null)
            {
                throw new TypeLoadException(typeFullName);
            }
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
        }
    }
}
