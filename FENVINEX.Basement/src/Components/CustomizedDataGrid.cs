using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;

namespace FENVINEX.Components
{
    /// <summary>
    /// Таблица, которая помнит выделенные щелчком строку и столбец (щелчок по заголовку
    /// несортируемого столбца выделяет весь столбец), ищет строку по набранному тексту, помнит
    /// ширину и порядок столбцов.
    /// </summary>
    public class CustomizedDataGrid : DataGridView
    {
        #region Fields

        /// <summary>
        /// Пауза между нажатиями, после которой набранный для поиска текст начинается заново
        /// </summary>
        private static readonly TimeSpan _typingPause = TimeSpan.FromSeconds(1);

        private string _defaultSearchField;
        private bool _delForRowDeletingOnly;
        private int _selectedColumnIndex = -1;
        private int _selectedRowIndex = -1;

        private string _typedText = string.Empty;
        private DateTime _lastKeyTime = DateTime.MinValue;

        private bool _restoringColumns;
        private bool _columnsRestored;

        #endregion

        #region Constructor

        public CustomizedDataGrid()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem findItem = new ToolStripMenuItem("Найти...");
            findItem.ShortcutKeys = Keys.Control | Keys.F;
            findItem.Click += FindItem_Click;
            ContextMenuStrip.Items.Add(findItem);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Имя столбца, в котором ищется набранный текст; без него - текущий столбец
        /// </summary>
        [DefaultValue(null)]
        public string DefaultSearchField
        {
            get { return _defaultSearchField; }
            set { _defaultSearchField = value; }
        }

        /// <summary>
        /// Если true, клавиша Delete действует, только когда выделены целые строки (удаляет их)
        /// </summary>
        [DefaultValue(false)]
        public bool DelForRowDeletingOnly
        {
            get { return _delForRowDeletingOnly; }
            set { _delForRowDeletingOnly = value; }
        }

        /// <summary>
        /// Столбец последней выделенной щелчком ячейки или заголовка; -1 - не выделен
        /// </summary>
        [Browsable(false)]
        public int SelectedColumnIndex
        {
            get { return _selectedColumnIndex; }
        }

        /// <summary>
        /// Строка последней выделенной ячейки; -1, если выделен заголовок столбца или ничего
        /// </summary>
        [Browsable(false)]
        public int SelectedRowIndex
        {
            get { return _selectedRowIndex; }
        }

        #endregion

        #region Selection

        /// <summary>
        /// Щелчок по заголовку несортируемого столбца выделяет столбец целиком (строка не
        /// выделена); по заголовку сортируемого - сортирует, как обычно
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
            {
                ClearSelection();
                _selectedColumnIndex = e.ColumnIndex;
                _selectedRowIndex = -1;
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (CurrentCell != null)
            {
                _selectedColumnIndex = CurrentCell.ColumnIndex;
                _selectedRowIndex = CurrentCell.RowIndex;
            }
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                _selectedColumnIndex = e.ColumnIndex;
                _selectedRowIndex = e.RowIndex;
            }
        }

        /// <summary>
        /// Перед удалением выделенных строк клавишей Delete; Cancel = true оставляет строки
        /// </summary>
        public event CancelEventHandler OnBeforeDeleteSelectedRows;

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (_delForRowDeletingOnly && e.KeyCode == Keys.Delete && SelectedRows.Count == 0)
            {
                return true;
            }
            if (e.KeyCode == Keys.Delete && SelectedRows.Count > 0 && OnBeforeDeleteSelectedRows != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                OnBeforeDeleteSelectedRows(this, args);
                if (args.Cancel)
                {
                    return true;
                }
            }
            return base.ProcessDataGridViewKey(e);
        }

        #endregion

        #region Searching

        /// <summary>
        /// Когда ячейка не редактируется с клавиатуры, набор текста выделяет первую строку, у
        /// которой текст в столбце поиска начинается с набранного; пауза больше секунды начинает
        /// набор заново
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || IsCurrentCellInEditMode || StartsEditOnKeystroke())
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

            int found = FindRowIndex(_typedText, 0, true);
            if (found >= 0)
            {
                SelectOneRow(found);
            }
            e.Handled = true;
        }

        private bool StartsEditOnKeystroke()
        {
            return !ReadOnly && CurrentCell != null && !CurrentCell.ReadOnly
                && (EditMode == DataGridViewEditMode.EditOnKeystroke || EditMode == DataGridViewEditMode.EditOnKeystrokeOrF2);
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
            // Поиск идет со строки после текущей и по кругу.
            int start = CurrentCell != null ? CurrentCell.RowIndex + 1 : 0;
            int found = FindRowIndex(text, start, false);
            if (found < 0)
            {
                Dialogs.ShowInformation(this, string.Format("Текст \"{0}\" не найден.", text));
                return;
            }
            SelectOneRow(found);
        }

        /// <summary>
        /// Ищет видимую строку по тексту столбца поиска без учета регистра, начиная с данной
        /// строки и по кругу
        /// </summary>
        private int FindRowIndex(string text, int start, bool prefixOnly)
        {
            int column = string.IsNullOrEmpty(_defaultSearchField) || !Columns.Contains(_defaultSearchField)
                ? (CurrentCell != null ? CurrentCell.ColumnIndex : 0)
                : Columns[_defaultSearchField].Index;
            if (column < 0 || column >= Columns.Count)
            {
                return -1;
            }
            for (int i = 0; i < Rows.Count; i++)
            {
                int index = (start + i) % Rows.Count;
                if (!Rows[index].Visible)
                {
                    continue;
                }
                object value = Rows[index].Cells[column].FormattedValue;
                string cellText = value == null ? string.Empty : value.ToString();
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

        /// <summary>
        /// Делает строку текущей (в том же столбце) и выделенной
        /// </summary>
        private void SelectOneRow(int rowIndex)
        {
            int column = CurrentCell != null ? CurrentCell.ColumnIndex : FirstVisibleColumn();
            ClearSelection();
            if (column >= 0)
            {
                CurrentCell = Rows[rowIndex].Cells[column];
            }
            Rows[rowIndex].Selected = true;
        }

        private int FirstVisibleColumn()
        {
            DataGridViewColumn column = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return column == null ? -1 : column.Index;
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
                DataGridViewColumn[] columns = Columns.Cast<DataGridViewColumn>().ToArray();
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

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ColumnsChanged();
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            ColumnsChanged();
        }

        private void ColumnsChanged()
        {
            // До восстановления ширины задает код, а не пользователь, и сохранять их нельзя.
            if (_restoringColumns || !_columnsRestored || Columns.Count == 0)
            {
                return;
            }
            new ColumnsState(GetType(), Name).Save(Columns.Cast<DataGridViewColumn>()
                .Select(c => Tuple.Create(ColumnsState.Key(c.Name, c.Index), c.Width, c.DisplayIndex)));
        }

        #endregion
    }
}
