using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;

namespace FENVINEX.Components
{
    /// <summary>
    /// Список, который сортируется щелчком по заголовку столбца (даты и числа - по значению),
    /// ищет строку по набранному тексту, помнит ширину и порядок столбцов и показывает
    /// предупреждение над строками.
    /// </summary>
    public class SortableListView : ListView
    {
        #region Fields

        /// <summary>
        /// Пауза между нажатиями, после которой набранный для поиска текст начинается заново
        /// </summary>
        private static readonly TimeSpan _typingPause = TimeSpan.FromSeconds(1);

        private List<int> _dateTimeColumns;
        private List<int> _integerColumns;
        private string _defaultSearchField;
        private EventHandler _onColumnsChanged;

        private int _sortedColumn = -1;
        private ThreeState _sortOrder = ThreeState.None;

        private string _typedText = string.Empty;
        private DateTime _lastKeyTime = DateTime.MinValue;

        private readonly Label _warningLabel;
        private bool _restoringColumns;
        private bool _columnsRestored;

        #endregion

        #region Constructor

        public SortableListView()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem findItem = new ToolStripMenuItem("Найти...");
            findItem.ShortcutKeys = Keys.Control | Keys.F;
            findItem.Click += FindItem_Click;
            ContextMenuStrip.Items.Add(findItem);

            _warningLabel = new Label
            {
                AutoSize = false,
                Dock = DockStyle.Bottom,
                Height = 22,
                BackColor = Color.LightYellow,
                ForeColor = Color.DarkRed,
                BorderStyle = BorderStyle.FixedSingle,
                TextAlign = ContentAlignment.MiddleLeft,
                Visible = false,
            };
            _warningLabel.Click += (sender, e) => HideWarning();
            Controls.Add(_warningLabel);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Номера столбцов, которые сортируются как дата и время
        /// </summary>
        [Browsable(false)]
        public List<int> DateTimeColumns
        {
            get { return _dateTimeColumns; }
            set { _dateTimeColumns = value; }
        }

        /// <summary>
        /// Номера столбцов, которые сортируются как числа (число в начале текста ячейки)
        /// </summary>
        [Browsable(false)]
        public List<int> IntegerColumns
        {
            get { return _integerColumns; }
            set { _integerColumns = value; }
        }

        /// <summary>
        /// Имя столбца, в котором ищется набранный текст; без него - первый столбец
        /// </summary>
        [DefaultValue(null)]
        public string DefaultSearchField
        {
            get { return _defaultSearchField; }
            set { _defaultSearchField = value; }
        }

        /// <summary>
        /// Вызывается, когда пользователь изменил ширину или порядок столбцов
        /// </summary>
        [Browsable(false)]
        public EventHandler OnColumnsChanged
        {
            get { return _onColumnsChanged; }
            set { _onColumnsChanged = value; }
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Сортирует строки по столбцу: True - по возрастанию, False - по убыванию, None -
        /// снимает сортировку (новые строки остаются в порядке добавления)
        /// </summary>
        public void SortColumn(int columnIndex, ThreeState order)
        {
            _sortedColumn = columnIndex;
            _sortOrder = order;
            ListViewItemSorter = order == ThreeState.None ? null : new ItemComparer(this, columnIndex, order == ThreeState.True);
            if (ListViewItemSorter != null)
            {
                Sort();
            }
        }

        /// <summary>
        /// Первый щелчок по столбцу сортирует по возрастанию, повторный меняет направление
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            SortColumn(e.Column, e.Column == _sortedColumn && _sortOrder == ThreeState.True ? ThreeState.False : ThreeState.True);
        }

        /// <summary>
        /// Сравнивает строки по тексту одного столбца с учетом его типа
        /// </summary>
        private sealed class ItemComparer : IComparer
        {
            private readonly SortableListView _owner;
            private readonly int _column;
            private readonly bool _ascending;

            public ItemComparer(SortableListView owner, int column, bool ascending)
            {
                _owner = owner;
                _column = column;
                _ascending = ascending;
            }

            public int Compare(object x, object y)
            {
                string text1 = CellText((ListViewItem)x, _column);
                string text2 = CellText((ListViewItem)y, _column);
                int result;
                if (_owner._dateTimeColumns != null && _owner._dateTimeColumns.Contains(_column))
                {
                    result = ParseDate(text1).CompareTo(ParseDate(text2));
                }
                else if (_owner._integerColumns != null && _owner._integerColumns.Contains(_column))
                {
                    result = ParseNumber(text1).CompareTo(ParseNumber(text2));
                }
                else
                {
                    result = string.Compare(text1, text2, StringComparison.CurrentCultureIgnoreCase);
                }
                return _ascending ? result : -result;
            }

            /// <summary>
            /// Ячейка без даты считается самой ранней
            /// </summary>
            private static DateTime ParseDate(string text)
            {
                DateTime date;
                if (DateTime.TryParse(text, CultureInfo.CurrentUICulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                {
                    return date;
                }
                return DateTime.MinValue;
            }

            /// <summary>
            /// Берет число в начале текста ("12,5$" - 12.5, "-3" - -3); ячейка без числа считается
            /// самой малой
            /// </summary>
            private static double ParseNumber(string text)
            {
                text = text.Trim();
                bool negative = text.StartsWith("-", StringComparison.Ordinal);
                double number;
                int position;
                if (text.Substring(negative ? 1 : 0).ExtractDoubleNumber(out number, out position, false))
                {
                    return negative ? -number : number;
                }
                return double.MinValue;
            }
        }

        #endregion

        #region Searching

        /// <summary>
        /// Набор текста выделяет первую строку, у которой текст в столбце поиска начинается с
        /// набранного; пауза больше секунды начинает набор заново
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }
            DateTime now = DateTime.Now;
            if (now - _lastKeyTime > _typingPause)
            {
                _typedText = string.Empty;
            }
            _lastKeyTime = now;
            _typedText += e.KeyChar;

            int found = FindItemIndex(_typedText, 0, true);
            if (found >= 0)
            {
                SelectOneItem(found);
            }
            e.Handled = true;
        }

        private void FindItem_Click(object sender, EventArgs e)
        {
            string text;
            if (Dialogs.ShowInputDialog(this, "Найти строку, содержащую текст:", _typedText, out text) != DialogResult.OK
                || string.IsNullOrEmpty(text))
            {
                return;
            }
            _typedText = text;
            // Поиск идет со строки после выделенной и по кругу.
            int start = SelectedIndices.Count > 0 ? SelectedIndices[0] + 1 : 0;
            int found = FindItemIndex(text, start, false);
            if (found < 0)
            {
                Dialogs.ShowInformation(this, string.Format("Текст \"{0}\" не найден.", text));
                return;
            }
            SelectOneItem(found);
        }

        /// <summary>
        /// Ищет строку по тексту столбца поиска без учета регистра, начиная с данной строки и по
        /// кругу
        /// </summary>
        private int FindItemIndex(string text, int start, bool prefixOnly)
        {
            int column = string.IsNullOrEmpty(_defaultSearchField) ? -1 : Columns.IndexOfKey(_defaultSearchField);
            if (column < 0)
            {
                column = 0;
            }
            for (int i = 0; i < Items.Count; i++)
            {
                int index = (start + i) % Items.Count;
                string cellText = CellText(Items[index], column);
                bool matches = prefixOnly
                    ? cellText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                    : cellText.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
                if (matches)
                {
                    return index;
                }
            }
            return -1;
        }

        #endregion

        #region Selection

        /// <summary>
        /// Выделяет только одну строку, делает ее текущей и прокручивает к ней
        /// </summary>
        public void SelectOneItem(int index)
        {
            BeginUpdate();
            try
            {
                SelectedItems.Clear();
                ListViewItem item = Items[index];
                item.Selected = true;
                item.Focused = true;
                item.EnsureVisible();
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion

        #region Warning

        /// <summary>
        /// Показывает предупреждение под строками списка; щелчок по нему его скрывает
        /// </summary>
        public void ShowWarning(string text)
        {
            _warningLabel.Text = text;
            _warningLabel.Visible = true;
            _warningLabel.BringToFront();
        }

        /// <summary>
        /// Скрывает предупреждение
        /// </summary>
        public void HideWarning()
        {
            _warningLabel.Visible = false;
        }

        #endregion

        #region Columns state

        /// <summary>
        /// Применяет сохраненные пользователем ширину и порядок столбцов. Вызывается, когда все
        /// столбцы уже созданы; дальнейшие изменения сохраняются сами.
        /// </summary>
        public void RestoreColumnsState()
        {
            _restoringColumns = true;
            try
            {
                ColumnHeader[] columns = Columns.Cast<ColumnHeader>().ToArray();
                new ColumnsState(GetType(), Name).Restore(
                    columns.Select(c => ColumnsState.Key(c.Name, c.Index)).ToList(),
                    (index, width) => columns[index].Width = width,
                    (index, position) => columns[index].DisplayIndex = position);
            }
            finally
            {
                _restoringColumns = false;
                _columnsRestored = true;
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ColumnsChanged();
        }

        protected override void OnColumnReordered(ColumnReorderedEventArgs e)
        {
            base.OnColumnReordered(e);
            // Событие приходит до перестановки, поэтому порядок сохраняется после нее.
            if (IsHandleCreated && !e.Cancel)
            {
                BeginInvoke(new MethodInvoker(ColumnsChanged));
            }
        }

        private void ColumnsChanged()
        {
            // До восстановления ширины задает код, а не пользователь, и сохранять их нельзя.
            if (_restoringColumns || !_columnsRestored || Columns.Count == 0)
            {
                return;
            }
            new ColumnsState(GetType(), Name).Save(Columns.Cast<ColumnHeader>()
                .Select(c => Tuple.Create(ColumnsState.Key(c.Name, c.Index), c.Width, c.DisplayIndex)));
            if (_onColumnsChanged != null)
            {
                _onColumnsChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Private methods

        private static string CellText(ListViewItem item, int column)
        {
            return column < item.SubItems.Count ? item.SubItems[column].Text ?? string.Empty : string.Empty;
        }

        #endregion
    }
}
