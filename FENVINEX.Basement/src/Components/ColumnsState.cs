using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FENVINEX.Basement;

namespace FENVINEX.Components
{
    /// <summary>
    /// Хранит в реестре ширину и порядок столбцов списка. Ветвь - Columns\ТипСписка\ИмяСписка,
    /// запись на столбец - его имя (или #номер), значение - "ширина;позиция".
    /// </summary>
    internal sealed class ColumnsState
    {
        #region Fields

        private readonly RegistryEx _registry = new RegistryEx();
        private readonly string _path;

        #endregion

        #region Constructor

        public ColumnsState(Type listType, string listName)
        {
            _path = @"Columns\" + listType.Name + (string.IsNullOrEmpty(listName) ? string.Empty : @"\" + listName);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Сохраняет состояние столбцов: ключ, ширина и позиция каждого
        /// </summary>
        public void Save(IEnumerable<Tuple<string, int, int>> columns)
        {
            foreach (Tuple<string, int, int> column in columns)
            {
                _registry.SaveRegistryString(_path, column.Item1,
                    string.Format(CultureInfo.InvariantCulture, "{0};{1}", column.Item2, column.Item3));
            }
        }

        /// <summary>
        /// Применяет сохраненное состояние. Ширина задается сразу, позиции - по возрастанию,
        /// чтобы сдвиг соседей при перестановке не портил уже заданные.
        /// </summary>
        /// <param name="keys">Ключи столбцов по их номерам</param>
        /// <param name="setWidth">Задает ширину столбца с данным номером</param>
        /// <param name="setPosition">Задает позицию столбца с данным номером</param>
        public void Restore(IList<string> keys, Action<int, int> setWidth, Action<int, int> setPosition)
        {
            List<Tuple<int, int>> positions = new List<Tuple<int, int>>();
            for (int i = 0; i < keys.Count; i++)
            {
                string saved = _registry.ReadRegistryString(_path, keys[i], string.Empty);
                string[] parts = (saved ?? string.Empty).Split(';');
                int width, position;
                if (parts.Length != 2
                    || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                    || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out position))
                {
                    continue;
                }
                if (width > 0)
                {
                    setWidth(i, width);
                }
                positions.Add(Tuple.Create(i, position));
            }
            foreach (Tuple<int, int> position in positions.OrderBy(p => p.Item2))
            {
                setPosition(position.Item1, Math.Max(0, Math.Min(position.Item2, keys.Count - 1)));
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Ключ столбца: его имя, а без имени - номер
        /// </summary>
        public static string Key(string name, int index)
        {
            return string.IsNullOrEmpty(name) ? "#" + index.ToString(CultureInfo.InvariantCulture) : name;
        }

        #endregion
    }
}
