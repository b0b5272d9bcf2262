// Supplier price lists dialog: lists them by supplier, creates one by its first import (PriceImportExport.Import
// into a new price), changes its settings (Project.ChangePrice*) and deletes it (Project.DeletePrice).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    /// <summary>
    /// Прайс-листы поставщиков.
    /// </summary>
    public class PricesDialog : Form
    {
        #region Поля

        /// <summary>
        /// The order must match the _currencyBox items (ruble, dollar), because the combo index is
        /// used as the index into this array.
        /// </summary>
        private static readonly Currency[] _currencies = { Currency.Ruble, Currency.Dollar };

        private readonly Project _project;
        /// <summary>
        /// Read and sorted by name once. _dealerBox indexes it directly, while _dealerFilterBox is
        /// offset by one for the "all dealers" entry at index 0. Dealers added later appear only
        /// when the dialog is reopened.
        /// </summary>
        private readonly List<Dealer> _dealers;
        private readonly ComboBox _dealerFilterBox = new ComboBox();
        private readonly ListView _pricesBox = new ListView();
        private readonly ComboBox _dealerBox = new ComboBox();
        private readonly TextBox _fileBox = new TextBox();
        private readonly ComboBox _sheetBox = new ComboBox();
        private readonly TextBox _nameRangeBox = new TextBox();
        private readonly TextBox _priceRangeBox = new TextBox();
        private readonly TextBox _quantityRangeBox = new TextBox();
        private readonly NumericUpDown _firstRowBox = new NumericUpDown();
        private readonly NumericUpDown _discountBox = new NumericUpDown();
        private readonly ComboBox _currencyBox = new ComboBox();
        private readonly CheckBox _turnDollarsBox = new CheckBox();
        private readonly NumericUpDown _turnDollarsRateBox = new NumericUpDown();
        private readonly CheckBox _accumulateBrendsBox = new CheckBox();
        private readonly NumericUpDown _accumulateBrendsMaxDeepBox = new NumericUpDown();
        private readonly CheckBox _copyPricesBox = new CheckBox();
        private readonly CheckBox _copyQuantitiesBox = new CheckBox();
        private readonly TextBox _maxPriceChangeBox = new TextBox();
        private readonly NumericUpDown _minPriceBox = new NumericUpDown();
        private readonly TextBox _stopWordsBox = new TextBox();
        private readonly Label _stopWordsCountLabel = new Label();
        private readonly DataGridView _stopSymbolsGrid = new DataGridView();
        private readonly Label _statusLabel = new Label();
        /// <summary>
        /// Vertical offset of the next settings row on the right. AddRow advances it by the box
        /// height plus 7.
        /// </summary>
        private int _top;

        #endregion

        #region Конструктор

        public PricesDialog(Project project)
        {
            _project = project;
            _dealers = _project.GetAllDealers(false).OrderBy(d => d.Name).ToList();
            Text = "Прайс-листы";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(932, 524);

            _dealerFilterBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _dealerFilterBox.Items.Add(Resources.PM_PRICE_IMPORT_ALLDISTRIBUTORS);
            _dealerFilterBox.Items.AddRange(_dealers.Select(d => d.Name).ToArray());
            _dealerFilterBox.SelectedIndex = 0;
            // Changing the filter drops the current selection.
            _dealerFilterBox.SelectedIndexChanged += (s, e) => RefreshPrices(Guid.Empty);
            Place(_dealerFilterBox, 12, 12, 380, 21);

            _pricesBox.View = View.Details;
            _pricesBox.FullRowSelect = true;
            _pricesBox.HideSelection = false;
            _pricesBox.MultiSelect = false;
            _pricesBox.Columns.Add("Поставщик", 120);
            _pricesBox.Columns.Add("Прайс-лист", 170);
            _pricesBox.Columns.Add("Лист", 80);
            _pricesBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _pricesBox.SelectedIndexChanged += new EventHandler(PricesBox_SelectedIndexChanged);
            Place(_pricesBox, 12, 40, 380, 432);

            _dealerBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _dealerBox.Items.AddRange(_dealers.Select(d => d.Name).ToArray());
            AddRow("Поставщик:", _dealerBox, 280, 21);
            Button fileButton = new Button();
            fileButton.Text = "...";
            fileButton.Click += new EventHandler(FileButton_Click);
            // Placed at the current _top before AddRow moves on, so the button shares the file
            // row. The range boxes and the quantities checkbox below are placed the same way, each
            // before the AddRow of its row.
            Place(fileButton, 890, 11 + _top, 30, 22);
            AddRow("Файл:", _fileBox, 244, 20);
            AddRow("Лист:", _sheetBox, 280, 21);
            Place(_priceRangeBox, 706, 12 + _top, 60, 20);
            Place(_quantityRangeBox, 772, 12 + _top, 60, 20);
            AddRow("Колонки: наименование, цена, кол-во:", _nameRangeBox, 60, 20);
            AddRow("Первая строка:", _firstRowBox, 80, 20);
            AddRow("Скидка, %:", _discountBox, 80, 20);
            AddRow("Валюта:", _currencyBox, 120, 21);
            _turnDollarsBox.Text = "Пересчитывать доллары по курсу:";
            _turnDollarsBox.AutoSize = true;
            AddRow(_turnDollarsBox, _turnDollarsRateBox, 80, 20);
            _accumulateBrendsBox.Text = "Накапливать бренды, уровней:";
            _accumulateBrendsBox.AutoSize = true;
            AddRow(_accumulateBrendsBox, _accumulateBrendsMaxDeepBox, 80, 20);
            _copyPricesBox.Text = "цены";
            _copyQuantitiesBox.Text = "количества";
            Place(_copyQuantitiesBox, 720, 12 + _top, 100, 20);
            AddRow("Копировать в каталог:", _copyPricesBox, 70, 20);
            AddRow("Порог изменения цены:", _maxPriceChangeBox, 80, 20);
            AddRow("Минимальная цена:", _minPriceBox, 80, 20);

            // The stop-word and stop-symbol area starts under the last row; _top is not advanced
            // past it.
            Place(new Label { AutoSize = true, Text = "Стоп-слова:" }, 410, 15 + _top, 0, 0);
            Place(new Label { AutoSize = true, Text = "Стоп-символы и их замены:" }, 640, 15 + _top, 0, 0);
            Place(new PictureBox { Image = Resources.stopwords.ToBitmap(), SizeMode = PictureBoxSizeMode.Zoom }, 490, 14 + _top, 16, 16);
            _stopWordsCountLabel.AutoSize = true;
            _stopWordsCountLabel.Text = string.Format(Resources.PM_PRICE_IMPORT_STOPWORDS_COUNT, 0);
            Place(_stopWordsCountLabel, 510, 15 + _top, 0, 0);
            _stopWordsBox.Multiline = true;
            _stopWordsBox.ScrollBars = ScrollBars.Vertical;
            // Counts the trimmed non-empty lines, the same list that is saved.
            _stopWordsBox.TextChanged += (s, e) => _stopWordsCountLabel.Text = string.Format(Resources.PM_PRICE_IMPORT_STOPWORDS_COUNT, StopWords.Count);
            Place(_stopWordsBox, 410, 34 + _top, 220, 100);
            _stopSymbolsGrid.Columns.Add("Symbol", "Символ");
            _stopSymbolsGrid.Columns.Add("Replacement", "Замена");
            _stopSymbolsGrid.Columns[0].Width = _stopSymbolsGrid.Columns[1].Width = 136;
            _stopSymbolsGrid.RowHeadersVisible = false;
            _stopSymbolsGrid.BackgroundColor = SystemColors.Window;
            Place(_stopSymbolsGrid, 640, 34 + _top, 280, 100);

            _sheetBox.DropDownStyle = ComboBoxStyle.DropDown;
            _currencyBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _currencyBox.Items.AddRange(new object[] { "Рубль", "Доллар" });
            // FillFields raises stored values to these minimums, because NumericUpDown throws on a
            // Value outside its range.
            _firstRowBox.Minimum = 1;
            _firstRowBox.Maximum = 65536;
            _discountBox.DecimalPlaces = 2;
            // The discount runs from -1000% to 100% with two decimals.
            _discountBox.Minimum = -1000;
            _discountBox.Maximum = 100;
            _turnDollarsRateBox.Minimum = 1;
            _turnDollarsRateBox.Maximum = 100000;
            _accumulateBrendsMaxDeepBox.Minimum = 1;
            _accumulateBrendsMaxDeepBox.Maximum = 20;
            _minPriceBox.DecimalPlaces = 2;
            _minPriceBox.Maximum = 100000000;
            // A blank price with an empty id supplies the defaults. FillFields skips the file
            // lookup for it and finds no dealer, so none is selected.
            FillFields(new Price(Guid.Empty, string.Empty, 0, Guid.Empty, 0d, Currency.Ruble, false, 1, string.Empty, "A", "B", string.Empty, 1,
                false, 2, false, string.Empty, false, string.Empty, 0d, new List<string>(), new List<string>(), new List<string>(), 0d));

            _statusLabel.AutoSize = true;
            _statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Place(_statusLabel, 12, 490, 0, 0);
            AddButton("&Создать", 410, CreateButton_Click);
            AddButton("&Изменить", 520, ChangeButton_Click);
            AddButton("&Удалить", 630, DeleteButton_Click);
            // Close is the CancelButton, so Esc closes the window without a DialogResult being
            // set.
            CancelButton = AddButton("Закрыть", 820, (s, e) => Close());
        }

        private void Place(Control control, int left, int top, int width, int height)
        {
            control.Location = new Point(left, top);
            if (width > 0)
            {
                control.Size = new Size(width, height);
            }
            Controls.Add(control);
        }

        private void AddRow(string caption, Control box, int width, int height)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = caption;
            AddRow(label, box, width, height);
        }

        private void AddRow(Control caption, Control box, int width, int height)
        {
            Place(caption, 410, 15 + _top, 0, 0);
            Place(box, 640, 12 + _top, width, height);
            _top += height + 7;
        }

        /// <summary>
        /// Anchored to the bottom-left so the buttons follow the bottom edge when the window is
        /// resized.
        /// </summary>
        private Button AddButton(string caption, int left, EventHandler click)
        {
            Button button = new Button();
            button.Text = caption;
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button.Click += click;
            Place(button, left, 484, 100, 28);
            return button;
        }

        #endregion

        #region Список

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshPrices(Guid.Empty);
        }

        /// <summary>
        /// Прайс-листы выбранного поставщика (или всех) по поставщикам; выбранный прайс-лист остается выбранным.
        /// </summary>
        private void RefreshPrices(Guid selectedId)
        {
            // Filter index 0 means all dealers and is passed as null. Index i maps to _dealers[i -
            // 1].
            Guid[] dealersIds = _dealerFilterBox.SelectedIndex > 0 ? new[] { _dealers[_dealerFilterBox.SelectedIndex - 1].Id } : null;
            _pricesBox.BeginUpdate();
            _pricesBox.Items.Clear();
            foreach (Price price in _project.GetAllPrices(dealersIds).OrderBy(p => DealerName(p.DealerId)).ThenBy(p => p.Name))
            {
                ListViewItem item = new ListViewItem(new[] { DealerName(price.DealerId), price.Name, price.Sheet });
                item.Tag = price;
                _pricesBox.Items.Add(item);
                // Selected as it is added, so the refreshed list keeps the price passed in
                // selected.
                item.Selected = price.Id == selectedId;
            }
            _pricesBox.EndUpdate();
        }

        private string DealerName(Guid dealerId)
        {
            // A price whose dealer is not in the list shows an empty dealer name and sorts first.
            Dealer dealer = _dealers.FirstOrDefault(d => d.Id == dealerId);
            return dealer == null ? string.Empty : dealer.Name;
        }

        private Price SelectedPrice
        {
            // MultiSelect is off, so at most one item is selected.
            get { return _pricesBox.SelectedItems.Count == 0 ? null : (Price)_pricesBox.SelectedItems[0].Tag; }
        }

        private void PricesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Price price = SelectedPrice;
            // When the selection is cleared the fields keep their values, and Create then uses
            // them for a new price.
            if (price != null)
            {
                FillFields(price);
            }
        }

        /// <summary>
        /// Поля окна по прайс-листу; глубина брендов хранится на единицу большей, чем ее принимает загрузка.
        /// </summary>
        private void FillFields(Price price)
        {
            // FindIndex returns -1 when the price's dealer is not in the list, which leaves no
            // dealer selected.
            _dealerBox.SelectedIndex = _dealers.FindIndex(d => d.Id == price.DealerId);
            PriceFile file = price.Id == Guid.Empty ? null : _project.GetPriceFile(price.Id);
            _fileBox.Text = file == null ? string.Empty : file.Name;
            _sheetBox.Items.Clear();
            if (file != null)
            {
                _sheetBox.Items.AddRange(file.Sheets.ToArray());
            }
            _sheetBox.Text = price.Sheet;
            _nameRangeBox.Text = price.NameRange;
            _priceRangeBox.Text = price.PriceRange;
            _quantityRangeBox.Text = price.QuantityRange;
            // Raised to the box minimums because an out-of-range Value throws.
            _firstRowBox.Value = Math.Max(1, price.FirstRow);
            // The discount is stored as a fraction: 0.125 shows as 12.50.
            _discountBox.Value = (decimal)Math.Round(price.Discount * 100d, 2);
            // A currency outside _currencies shows as ruble.
            _currencyBox.SelectedIndex = Math.Max(0, Array.IndexOf(_currencies, price.DefaultCurrency));
            _turnDollarsBox.Checked = price.TurnDollars;
            _turnDollarsRateBox.Value = Math.Max(1, price.TurnDollarsRate);
            _accumulateBrendsBox.Checked = price.AccumulateBrends;
            // Shown one less than stored, so a stored 3 shows as 2. Change adds the 1 back, while
            // Create passes the box value to Import as is.
            _accumulateBrendsMaxDeepBox.Value = Math.Max(1, price.AccumulateBrendsMaxDeep - 1);
            _copyPricesBox.Checked = price.CopyPricesToCatalog;
            _copyQuantitiesBox.Checked = price.CopyQuantitiesToCatalog;
            // Written in the current culture so that TryGetMaxPriceChange reads it back.
            _maxPriceChangeBox.Text = price.MaxPriceChange.ToString(CultureInfo.CurrentCulture);
            _minPriceBox.Value = (decimal)Math.Max(0d, price.MinPrice);
            _stopWordsBox.Lines = price.StopWords.ToArray();
            _stopSymbolsGrid.Rows.Clear();
            for (int i = 0; i < price.StopSymbols.Count; i++)
            {
                // If there are fewer replacements than symbols, the extra symbols get an empty
                // replacement.
                _stopSymbolsGrid.Rows.Add(price.StopSymbols[i], i < price.StopReplacements.Count ? price.StopReplacements[i] : string.Empty);
            }
        }

        #endregion

        #region Поля

        private double Discount
        {
            // A box value of 12.5 gives 0.125.
            get { return (double)_discountBox.Value / 100d; }
        }

        private Currency DefaultCurrency
        {
            // No selection maps to ruble.
            get { return _currencies[Math.Max(0, _currencyBox.SelectedIndex)]; }
        }

        private List<string> StopWords
        {
            get { return _stopWordsBox.Lines.Select(w => w.Trim()).Where(w => w.Length > 0).ToList(); }
        }

        /// <summary>
        /// Стоп-символы и их замены, по строке таблицы на пару; пустая замена убирает символ.
        /// </summary>
        private void GetStopSymbols(out List<string> symbols, out List<string> replacements)
        {
            symbols = new List<string>();
            replacements = new List<string>();
            foreach (DataGridViewRow row in _stopSymbolsGrid.Rows)
            {
                // Rows without a symbol, including the grid's empty new row, are skipped. This
                // keeps both lists the same length and paired by index.
                string symbol = row.Cells[0].Value as string;
                if (!string.IsNullOrEmpty(symbol))
                {
                    symbols.Add(symbol);
                    replacements.Add(row.Cells[1].Value as string ?? string.Empty);
                }
            }
        }

        /// <summary>
        /// Порог изменения цены; неверное значение показывается сообщением.
        /// </summary>
        private bool TryGetMaxPriceChange(out double maxPriceChange)
        {
            if (NumbersProcessing.TryParseDoubleWithAnyPoint(_maxPriceChangeBox.Text, CultureInfo.CurrentCulture, out maxPriceChange))
            {
                return true;
            }
            Dialogs.ShowError(this, string.Format(Resources.PM_PRICE_IMPORT_MAXPRICECHANGE_DOUBLE, _maxPriceChangeBox.Text));
            return false;
        }

        #endregion

        #region Команды

        private void FileButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Прайс-листы (*.xls;*.xlsx;*.csv)|*.xls;*.xlsx;*.csv|Все файлы (*.*)|*.*";
                dialog.InitialDirectory = _project.PriceImportFolder;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                _fileBox.Text = dialog.FileName;
            }
            // The busy cursor is set only after the file dialog closes. The finally block restores
            // it even when reading the sheets fails.
            Cursor = Cursors.WaitCursor;
            try
            {
                using (OLEExcel excel = new OLEExcel())
                {
                    List<string> sheets = new PriceImportExport(_project).GetAllNonemptySheets(excel, _fileBox.Text);
                    _sheetBox.Items.Clear();
                    _sheetBox.Items.AddRange(sheets.ToArray());
                    // The first non-empty sheet is preselected; the index is -1 when the file has
                    // none.
                    _sheetBox.SelectedIndex = sheets.Count > 0 ? 0 : -1;
                }
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(this, exception.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Новый прайс-лист поставщика: первая загрузка файла создает его (с именем по файлу и листу)
        /// и запоминает файл; затем отчет о загрузке.
        /// </summary>
        private void CreateButton_Click(object sender, EventArgs e)
        {
            double maxPriceChange;
            // Checked before Excel is started. A dealer is required because the new price belongs
            // to it.
            if (_dealerBox.SelectedIndex < 0 || !System.IO.File.Exists(_fileBox.Text))
            {
                Dialogs.ShowWarning(this, "Выберите поставщика и файл прайс-листа.");
                return;
            }
            // Validated before the import, so a bad threshold stops it with a message.
            if (!TryGetMaxPriceChange(out maxPriceChange))
            {
                return;
            }
            List<string> symbols, replacements;
            GetStopSymbols(out symbols, out replacements);
            PriceImportExport importer = new PriceImportExport(_project);
            PriceImportReport report = new PriceImportReport();
            report.Errors = new List<Exception>();
            DateTime started = DateTime.Now;
            try
            {
                _statusLabel.Text = string.Format(Resources.PM_PRICE_IMPORT_PROCESS_NEW, System.IO.Path.GetFileName(_fileBox.Text));
                Cursor = Cursors.WaitCursor;
                using (OLEExcel excel = new OLEExcel())
                {
                    List<string> sheets = importer.GetAllNonemptySheets(excel, _fileBox.Text);
                    string sheetName = _sheetBox.Text;
                    // A sheet name that is not among the non-empty sheets is asked for again.
                    // Cancelling returns from inside the try: finally still resets the cursor and
                    // status, but the list is not refreshed and no report is shown.
                    if (!sheets.Contains(sheetName))
                    {
                        using (SelectSheetDialog dialog = new SelectSheetDialog(_fileBox.Text, sheetName, sheets))
                        {
                            dialog.ShowDialog(this);
                            if (dialog.SelectedSheet == null)
                            {
                                return;
                            }
                            sheetName = dialog.SelectedSheet;
                        }
                    }

                    int recordsCount;
                    // A blank Price goes in and the created one comes back. The project's first
                    // price field and first stock field are the catalog targets for copying.
                    Price price = importer.Import(excel, sheets, _dealers[_dealerBox.SelectedIndex].Id, new Price(), Discount, DefaultCurrency,
                        _turnDollarsBox.Checked, (int)_turnDollarsRateBox.Value, sheetName, _nameRangeBox.Text, _priceRangeBox.Text,
                        _quantityRangeBox.Text, (int)_firstRowBox.Value, _accumulateBrendsBox.Checked, (int)_accumulateBrendsMaxDeepBox.Value,
                        maxPriceChange, StopWords, symbols, replacements, (double)_minPriceBox.Value, _copyPricesBox.Checked,
                        _project.PriceFieldsInternal[0], _copyQuantitiesBox.Checked, _project.StockFieldsInternal[0], out recordsCount);

                    report.PriceId = price.Id;
                    // Each rejected record becomes one error, with its fields joined by "; ".
                    foreach (string[] record in importer.LastImportErrorRecords)
                        report.Errors.Add(new FormatException(string.Join("; ", record)));
                    if (report.Errors.Count > 0) report.Results |= PriceImportResults.WithErrors;
                    // Empty when no record was read, otherwise Success. Either one can be combined
                    // with WithErrors.
                    report.Results |= recordsCount == 0 ? PriceImportResults.Empty : PriceImportResults.Success;
                }
            }
            catch (Exception exception)
            {
                Cursor = Cursors.Default;
                Dialogs.ShowError(this, exception.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                _statusLabel.Text = string.Empty;
            }

            // The filter is reset to all dealers so the new price is in the list. If the index
            // changes, its handler first refreshes without a selection, and then this refresh
            // selects the new price.
            _dealerFilterBox.SelectedIndex = 0;
            RefreshPrices(report.PriceId);
            // If Import threw, Results was never set here, and while it is still None the report
            // is skipped.
            if (report.Results == PriceImportResults.None)
            {
                return;
            }
            Dictionary<Guid, PriceImportReport> reports = new Dictionary<Guid, PriceImportReport>();
            reports.Add(report.PriceId, report);
            // The elapsed time includes any time spent in the sheet selection dialog.
            using (PriceImportReportDialog dialog = new PriceImportReportDialog(_project, reports, DateTime.Now - started))
                dialog.ShowDialog(this);
        }

        /// <summary>
        /// Сохраняет поля окна в выбранном прайс-листе (поставщик и файл прайс-листа не меняются).
        /// </summary>
        private void ChangeButton_Click(object sender, EventArgs e)
        {
            Price price = SelectedPrice;
            double maxPriceChange;
            if (price == null || !TryGetMaxPriceChange(out maxPriceChange))
            {
                return;
            }
            List<string> symbols, replacements;
            GetStopSymbols(out symbols, out replacements);
            try
            {
                // Each setting is written by its own call. If one throws, the settings before it
                // stay written and the rest are skipped.
                _project.ChangePriceDiscount(price.Id, Discount);
                _project.ChangePriceDefaultCurrency(price.Id, DefaultCurrency);
                _project.ChangePriceTurnDollars(price.Id, _turnDollarsBox.Checked, (int)_turnDollarsRateBox.Value);
                _project.ChangePriceSheet(price.Id, _sheetBox.Text);
                _project.ChangePriceNameRange(price.Id, _nameRangeBox.Text);
                _project.ChangePricePriceRange(price.Id, _priceRangeBox.Text);
                _project.ChangePriceQuantityRange(price.Id, _quantityRangeBox.Text);
                _project.ChangePriceFirstRow(price.Id, (int)_firstRowBox.Value);
                // Converts back to the stored depth: 2 in the box stores 3.
                _project.ChangePriceAccumulateBrends(price.Id, _accumulateBrendsBox.Checked, (int)_accumulateBrendsMaxDeepBox.Value + 1);
                _project.ChangePriceCopyPricesToCatalog(price.Id, _copyPricesBox.Checked);
                _project.ChangePriceCopyQuantitiesToCatalog(price.Id, _copyQuantitiesBox.Checked);
                _project.ChangePriceMaxPriceChange(price.Id, maxPriceChange);
                _project.ChangePriceStopWords(price.Id, StopWords);
                _project.ChangePriceStopSymbols(price.Id, symbols, replacements);
                _project.ChangePriceMinPrice(price.Id, (double)_minPriceBox.Value);
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(this, exception.Message);
            }
            // Refreshed even after an error, keeping the price selected.
            RefreshPrices(price.Id);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            Price price = SelectedPrice;
            // No prompt is shown when nothing is selected.
            if (price == null || Dialogs.ShowWarning(this, string.Format(Resources.PM_PRICE_DELETE_PROMPT, price.Name), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                _project.DeletePrice(price.Id);
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(this, exception.Message);
            }
            // Nothing is selected afterwards, and the fields keep the deleted price's values.
            RefreshPrices(Guid.Empty);
        }

        #endregion
    }
}
