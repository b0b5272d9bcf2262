/*
 * Loads a distributor price list from an Excel workbook or CSV file, opened through OLEExcel, into
 * the project's price records, and lists which sheets of a workbook hold more than one row. Import
 * saves the chosen settings on an existing price or creates a new one, then reads the name, price
 * and quantity columns in chunks. Each product name is built from the row's name cells, the row
 * above it and any accumulated brand header rows, then filtered by minimum price, stop symbols and
 * stop words, and converted for currency and discount. Each accepted row either adds a record or
 * changes an existing one in a new revision, and the catalog products linked to it get price,
 * stock and state updates. Row failures go to a list that LastImportErrorRecords hands out once,
 * and progress goes to OnProgress on the calling thread.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;

using FENVINEX.Basement;
using FENVINEX.ExternalData;

using PriceMatcher.Core;
using PriceMatcher.ETL.Properties;



namespace PriceMatcher.ETL
{
    /// <summary>
    /// Синхронный класс для импорта/экспорта прайса. События вызываются в том же потоке.
    /// </summary>
    public sealed class PriceImportExport
    {
        /// <summary>
        /// Project that every read and write of prices, revisions, links and catalog products goes
        /// through; it is set once in the constructor.
        /// </summary>
        Project _project;

        /// <summary>
        /// Optional callback that receives the completion percent; when it is null, CallOnProgress
        /// does nothing.
        /// </summary>
        ProgressDelegate _onProgress;

        /// <summary>
        /// Rows rejected during the last Import, each stored as [error text, name, price, quantity]
        /// in the order AddImportError builds them; Import replaces the list with a fresh one when
        /// it starts.
        /// </summary>
        List<string[]> _lastImportErrorRecords;
        /// <summary>
        /// Returns a copy of each error row and then empties the stored list, so a second read
        /// without a new import gives an empty list.
        /// </summary>
        public List<string[]> LastImportErrorRecords
        {
            get
            {
                List<string[]> result = new List<string[]>();
                for (int i = 0; i < _lastImportErrorRecords.Count; i++)
                {
                    // The row is copied element by element, so the caller's arrays are separate
                    // from the stored ones.
                    string[] rec = new string[_lastImportErrorRecords[i].Length];
                    for (int j = 0; j < _lastImportErrorRecords[i].Length; j++)
                        rec[j] = _lastImportErrorRecords[i][j];
                    result.Add(rec);
                }
                // Clearing after copying is what makes the errors readable only once.
                _lastImportErrorRecords.Clear();
                return result;
            }
        }

        public ProgressDelegate OnProgress
        {
            get { return _onProgress; }
            set { _onProgress = value; }
        }

        /// <summary>
        /// The error list starts empty, so LastImportErrorRecords can be read before any import has
        /// run.
        /// </summary>
        public PriceImportExport(Project project)
        {
            _project = project;

            _lastImportErrorRecords = new List<string[]>();
        }

        private void CallOnProgress(int curLine, int linesCount)
        {
            if (_onProgress == null)
                return;
            int percentComplete = Convert.ToInt32(Math.Round(((double)curLine / (double)linesCount) * 100));
            _onProgress(percentComplete);
        }

        private void AddImportError(string name, string price, string quantity, string errorText)
        {
            // The error text goes first, followed by the name, price and quantity strings as
            // given; callers pass an empty string when there is no quantity.
            string[] rec = new string[4];
            rec[0] = errorText;
            rec[1] = name;
            rec[2] = price;
            rec[3] = quantity;
            _lastImportErrorRecords.Add(rec);
        }

        /// <summary>
        /// Считывает список всех непустых листов переданного файла
        /// </summary>
        /// <param name="excel">COM-объект Microsoft Excel.</param>
        /// <param name="fileName">Имя файла.</param>
        /// <returns>Результат.</returns>
        public List<string> GetAllNonemptySheets(OLEExcel excel, string fileName)
        {
            List<string> result = null;
            try
            {
                // Any document already open in this instance is closed without saving before
                // fileName is opened, so the listing always describes fileName.
                if (excel.IsDocumentOpened)
                    excel.CloseDocument(false);
                
                excel.OpenDocument(fileName, true);


                // Delegates to the overload that expects an open document; the workbook stays open
                // afterwards, so callers can go on reading it.
                result = GetAllNonemptySheets(excel);
            }
            catch (ExcelInternalException ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Считывает список всех непустых листов переданного файла
        /// </summary>
        /// <param name="excelWithOpenedDocument">COM-объект Microsoft Excel с открытым документом для считывания.</param>
        /// <returns>Результат.</returns>
        public List<string> GetAllNonemptySheets(OLEExcel excelWithOpenedDocument)
        {
            // An empty list is returned when no document is open.
            List<string> result = new List<string>();

            if (excelWithOpenedDocument.IsDocumentOpened)
            {
                result = excelWithOpenedDocument.GetWorksheetsNames();

                // Sheets are walked from last to first, so RemoveAt(i) does not shift the indexes
                // of sheets not yet checked.
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    // Each sheet is made current before its rows are counted, because the row
                    // count is read from the current sheet.
                    excelWithOpenedDocument.SetCurrentWorksheetByIndex(i);
                    excelWithOpenedDocument.SetCurrentRange("A1");
                    // -1 marks that the row count could not be read.
                    int curSheetRowsCount = -1;
                    try
                    {
                        curSheetRowsCount = excelWithOpenedDocument.GetRowsCount();
                    }
                    catch (Exception ex)
                    {
                        Trace.StartBlock("Excel exception catched! Possible the sheet is protected");
                        _project.LogError("Skipped empty sheets removing. Exception text: " + ex.ToString());
                        Trace.EndBlock();
                    }

                    // A failed count stops the scan; that sheet and every sheet with a lower index
                    // stay in the list unchecked.
                    if (curSheetRowsCount == -1) break;
                    // Sheets with at most one row, such as a header only, are treated as empty and
                    // dropped.
                    if (curSheetRowsCount <= 1)
                        result.RemoveAt(i);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a revision to the price and returns its index together with the index of the
        /// revision to compare against. Example: with 3 revisions, previous is 2; after AddRevision
        /// the count is 4, so revisionIndex is 3. If the count did not grow, both would be 2, so
        /// previous is moved back to 1 to keep the two apart.
        /// </summary>
        private void ReadRevisionIndexes(Guid priceId,
            out int previousRevisionIndex,
            out int revisionIndex)
        {
            int revisionsCount = _project.GetRevisionsCount(priceId);
            previousRevisionIndex = revisionsCount - 1;

            revisionIndex = -1;

            // новая ревизия всегда добавляется после предыдущей
            _project.AddRevision(priceId);
            revisionIndex = _project.GetRevisionsCount(priceId) - 1;

            if (revisionIndex == previousRevisionIndex)
                previousRevisionIndex = previousRevisionIndex - 1;
        }

        /// <summary>
        /// Импортирует прайс с заданными параметрами.
        /// </summary>
        /// <param name="excel">COM-объект Microsoft Excel с открытым документом для загрузки.</param>
        /// <param name="sheets">Загружаемые листы.</param>
        /// <param name="distributorId">Ид. дистрибьютора импортируемого прайса.</param>
        /// <param name="priceDestination">Загружаемый прайс.</param>
        /// <param name="discount">Скидка прайса.</param>
        /// <param name="defaultCurrency">дефолтная валюта прайса.</param>
        /// <param name="turnDollars">приводить доллары к рублям.</param>
        /// <param name="turnDollarsRate">курс приведения долларов к рублям.</param>
        /// <param name="sheetName">лист с названием прайса.</param>
        /// <param name="nameRange">диапазон ячеек имени.</param>
        /// <param name="priceRange">диапазон ячеек цены.</param>
        /// <param name="recordsCount">Результат, количество успешно загруженных записей.</param>
        /// <returns>Результат, загруженный прайс.</returns>
        public Price Import(OLEExcel excel,
            List<string> sheets,
            Guid distributorId,
            Price priceDestination,
            double discount,
            Currency defaultCurrency,
            bool turnDollars,
            int turnDollarsRate,
            string sheetName,
            string nameRange,
            string priceRange,
            string quantityRange,
            int firstRowIndex,
            bool accumulateBrends,
            int accumulateBrendsMaxDeep,
            double maxPriceChange,
            List<string> stopWords,
            List<string> stopSymbols,
            List<string> stopReplacements,
            double minPrice,
            bool copyPricesToCatalog,
            string copyPricesToCatalogField,
            bool copyQuantitiesToCatalog,
            string copyQuantitiesToCatalogField,
            out int recordsCount)
        {
            // The brand buffer has accumulateBrendsMaxDeep slots and the header logic writes slot
            // accumulateBrendsMaxDeep - 1, so at least one slot is required.
            Assert.FailIfNot(accumulateBrendsMaxDeep >= 1);

            // перед загрузкой пустым список ошибок
            _lastImportErrorRecords = new List<string[]>();

            // Import works only on a document the caller has already opened, and fails here before
            // any settings are changed.
            if (!excel.IsDocumentOpened)
                throw new PMETLPriceFileNotFoundException(null);

            /// получаем буквы колонок по диапазонам
            string nameColumn = OLEExcel.ExtractColumnFromRange(nameRange, OLEExcel.RangePart.Start);
            // Only the column letters of each range are used; the rows come from firstRowIndex and
            // the sheet's row count.
            string priceColumn = OLEExcel.ExtractColumnFromRange(priceRange, OLEExcel.RangePart.Start);
            string quantityColumn = string.IsNullOrEmpty(quantityRange) ? string.Empty : OLEExcel.ExtractColumnFromRange(quantityRange, OLEExcel.RangePart.Start);
            string nameColumnEnd = OLEExcel.ExtractColumnFromRange(nameRange, OLEExcel.RangePart.End);
            string priceColumnEnd = OLEExcel.ExtractColumnFromRange(priceRange, OLEExcel.RangePart.End);
            string quantityColumnEnd = string.IsNullOrEmpty(quantityRange) ? string.Empty : OLEExcel.ExtractColumnFromRange(quantityRange, OLEExcel.RangePart.End);
            if (string.IsNullOrEmpty(nameColumn))
                throw new PMETLPriceNoNameColumnException(nameRange, null);

            if (string.IsNullOrEmpty(priceColumn))
                throw new PMETLPriceNoPriceColumnException(priceRange, null);

            // A range without an end part falls back to its start column, so a range in column B
            // alone is read as B..B.
            if (string.IsNullOrEmpty(nameColumnEnd))
                nameColumnEnd = nameColumn;

            if (string.IsNullOrEmpty(priceColumnEnd))
                priceColumnEnd = priceColumn;

            // Without a quantity column both quantity ends stay empty, and quantities are not read
            // later.
            if (string.IsNullOrEmpty(quantityColumn))
                quantityColumnEnd = string.Empty;
            else
                if (string.IsNullOrEmpty(quantityColumnEnd))
                quantityColumnEnd = quantityColumn;

            // A CSV file is detected by the ".csv" ending of the open document name, compared
            // case-sensitively. It takes a separate reading path in which each line is split on
            // commas.
            bool isCSV = excel.GetOpenedDocumentName().EndsWith(".csv");

            // linksCache maps a price record index to the catalog product ids linked to that
            // record, and is filled once before any rows are read.
            Dictionary<int, List<Guid>> linksCache = new Dictionary<int, List<Guid>>();
            List<string> importedItems = new List<string>();

            // записываем все значения по умолчанию
            if (priceDestination.Id != Guid.Empty)
            {
                // For an existing price, every import setting is saved to the project before rows
                // are read. The brand depth is stored as accumulateBrendsMaxDeep + 1, the same
                // value passed when a new price is created.
                Trace.Message("Remember settings...");
                _project.ChangePriceDiscount(priceDestination.Id, discount);
                Trace.Message("1 done...");
                _project.ChangePriceDefaultCurrency(priceDestination.Id, defaultCurrency);
                Trace.Message("2 done...");
                _project.ChangePriceTurnDollars(priceDestination.Id, turnDollars, turnDollarsRate);
                Trace.Message("3 done...");
                _project.ChangePriceSheet(priceDestination.Id, sheetName);
                Trace.Message("4 done...");
                _project.ChangePriceNameRange(priceDestination.Id, nameRange);
                Trace.Message("5 done...");
                _project.ChangePricePriceRange(priceDestination.Id, priceRange);
                Trace.Message("5b done...");
                _project.ChangePriceQuantityRange(priceDestination.Id, quantityRange);
                Trace.Message("6 done...");
                _project.ChangePriceFirstRow(priceDestination.Id, firstRowIndex);
                Trace.Message("7 done...");
                _project.ChangePriceAccumulateBrends(priceDestination.Id, accumulateBrends, accumulateBrendsMaxDeep + 1);
                Trace.Message("7b done...");
                _project.ChangePriceCopyPricesToCatalog(priceDestination.Id, copyPricesToCatalog);
                Trace.Message("7c done...");
                _project.ChangePriceCopyPricesToCatalogField(priceDestination.Id, copyPricesToCatalogField);
                Trace.Message("7d done...");
                _project.ChangePriceCopyQuantitiesToCatalog(priceDestination.Id, copyQuantitiesToCatalog);
                Trace.Message("7e done...");
                _project.ChangePriceCopyQuantitiesToCatalogField(priceDestination.Id, copyQuantitiesToCatalogField);
                Trace.Message("8 done...");
                _project.ChangePriceMaxPriceChange(priceDestination.Id, maxPriceChange);
                Trace.Message("8b done...");
                _project.ChangePriceStopWords(priceDestination.Id, stopWords);
                Trace.Message("8c done...");
                _project.ChangePriceStopSymbols(priceDestination.Id, stopSymbols, stopReplacements);
                Trace.Message("8d done...");
                _project.ChangePriceMinPrice(priceDestination.Id, minPrice);
                Trace.Message("9 done...");

                Trace.Message("Preparing to import...");
                // Runs only for an existing price, after its settings are saved and before any
                // revision or record is touched.
                _project.PrepareToImportPrice(priceDestination.Id);
            }


            // recordsCount counts rows that reach the record step, including rows whose add or
            // change then fails with PMPriceAddProductException.
            recordsCount = 0;

            importedItems = new List<string>();

            // The sheet's index is looked up by name in the sheets list and made current; all
            // later range reads come from that sheet.
            int curSheetIndex = sheets.IndexOf(sheetName);
            Trace.Message("Changing current worksheet...");
            excel.SetCurrentWorksheetByIndex(curSheetIndex);
            Trace.Message("Changed...");

            // прайса еще нет - создаем новый по имени файла (и листа)
            if (priceDestination.Id == Guid.Empty)
            {
                // A new price is named after the file, with "." and the sheet name added when more
                // than one sheet was passed. For example, prices.xlsx with sheets A and B,
                // importing B, gives "prices.B".
                string newPriceName = sheets.Count <= 1
                    ? Path.GetFileNameWithoutExtension(excel.GetOpenedDocumentName())
                    : Path.GetFileNameWithoutExtension(excel.GetOpenedDocumentName()) + "." + sheetName;
                priceDestination = _project.CreatePrice(distributorId,
                    newPriceName,
                    discount,
                    defaultCurrency,
                    turnDollars,
                    turnDollarsRate,
                    sheetName,
                    priceRange,
                    nameRange,
                    quantityRange,
                    firstRowIndex,
                    accumulateBrends,
                    accumulateBrendsMaxDeep + 1,
                    copyPricesToCatalog,
                    copyPricesToCatalogField,
                    copyQuantitiesToCatalog,
                    copyQuantitiesToCatalogField,
                    maxPriceChange,
                    stopWords,
                    stopSymbols,
                    stopReplacements,
                    minPrice);
            }

            int linesCount = -1;
            try
            {
                linesCount = excel.GetRowsCount();
            }
            catch (Exception ex)
            {
                Trace.StartBlock("Excel exception catched! Possible the sheet is protected");
                Trace.Message("Skiped empty sheets removing");
                Trace.Message("Exception text: " + ex.ToString());
                Trace.EndBlock();
                // When the row count cannot be read, 60000 is used in its place.
                linesCount = 60000;
            }

            linesCount = (linesCount > 60) ? 60 : linesCount;
            // Row indexes below 1 are raised to 1.
            firstRowIndex = (firstRowIndex < 1) ? 1 : firstRowIndex;
            // Rows from the first data row onward; this is the denominator for progress.
            int linesCountForProcessing = (linesCount - firstRowIndex) + 1;

            Trace.Message("Default site...");
            // The point of sale looked up with Guid.Empty is passed to currency conversion and to
            // the catalog state update at the end.
            PointOfSale defaultRegion = _project.GetPointOfSale(Guid.Empty);
            Dictionary<Guid, bool> idsOfModified = new Dictionary<Guid, bool>(); // используется для помечивания загруженных как своих и не удаления их
            // Reads the name range over rows 1 to 2; the upper bound of the second dimension of
            // the returned 1-based array equals the number of name columns, so A..C gives 3. This
            // sizes prevs, and the CSV path recomputes it for each chunk.
            int numberOfProcessedColumns = (excel.GetRangeValue(OLEExcel.GetRangeByBorders(nameColumn, nameColumnEnd, 1, 2)) as object[,]).GetUpperBound(1);
            // Holds the name cells of the last product row, used to prefix the next row's name.
            string[] prevs = new string[numberOfProcessedColumns];
            // Holds the names of header rows, meaning rows without a price, filled from slot 0.
            // breadcrumsPathWasChanged becomes true after each accepted product row and decides
            // how a new header enters a full buffer.
            string[] accBrends = new string[accumulateBrendsMaxDeep];
            Boolean breadcrumsPathWasChanged = false;
            int previousRevisionIndex = -1;
            int revisionIndex = -1;

            Trace.Message("Filling price cache...");
            INamedHierarchy<PriceRecord> priceRecords = new NamedHierarchy<PriceRecord>();
            // Existing records of the price, searched by name for each row to choose between
            // adding a record and changing one.
            priceRecords = _project.GetPriceRecords(priceDestination.Id);


            // кэшируем все привязки
            Trace.Message("Filling links cache...");
            // Each link's catalog product id is grouped under its price record index.
            foreach (Link link in _project.GetAllLinksToPrice(priceDestination.Id))
            {
                List<Guid> curList = new List<Guid>();
                if (linksCache.ContainsKey(link.PriceRecordIndex))
                    curList = linksCache[link.PriceRecordIndex];
                else
                    linksCache.Add(link.PriceRecordIndex, curList);

                curList.Add(link.CatalogProductId);
                linksCache[link.PriceRecordIndex] = curList;
            }

            // непосредственно импорт
            Trace.Message("Loading data from Excel...");

            // пробегаем шагами по 5000 строк
            int lastLineIndex = linesCount - 1; ;
            // Rows are processed from index firstRowIndex - 1 up to linesCount - 1.
            int startFromInclusive = firstRowIndex - 1;
            int rangesTestCount = 5000;
            // Each chunk covers curFirstLine..curFirstLine + 5000 inclusive, which is 5001 rows,
            // so the next chunk starts 5001 later with no overlap or gap. For example, from 0 to
            // 12000 the chunks are 0-5000, 5001-10001 and 10002-12000.
            for (int curFirstLine = startFromInclusive; curFirstLine <= lastLineIndex; curFirstLine += rangesTestCount + 1)
            {
                int curLastLine = Math.Min((curFirstLine + rangesTestCount), lastLineIndex);

                object[,] names = null;
                object[,] prices = null;
                object[,] priceFormulas = null;
                object[,] quantities = null;
                object[,] quantitiesFormulas = null;

                if (isCSV)
                {
                    Trace.Message("Get all data");
                    // In CSV mode each cell of the name column holds a whole text line; the line
                    // is split on commas and fields are picked by their column position.
                    object[,] rows = excel.GetRangeValue(OLEExcel.GetRangeByBorders(nameColumn, nameColumn, curFirstLine, curLastLine)) as object[,];
                    // Column letters become zero-based field positions, taken from the first
                    // letter only.
                    int nameColumnNumber = ConvertLetterToNumber(nameColumn[0]);
                    int nameColumnEndNumber = ConvertLetterToNumber(nameColumnEnd[0]);
                    int priceColumnNumber = ConvertLetterToNumber(priceColumn[0]);
                    int quantityColumnNumber = -1;
                    if (!string.IsNullOrEmpty(quantityColumn))
                    {
                        quantityColumnNumber = ConvertLetterToNumber(quantityColumn[0]);
                    }
                    // Number of name columns from the letter positions; for example, A..B gives 2.
                    numberOfProcessedColumns = (nameColumnEndNumber - nameColumnNumber) + 1;
                    int curLoaded = (curLastLine - curFirstLine) + 1;

                    // The CSV buffers are zero-based, unlike the 1-based arrays Excel returns,
                    // which is why later index expressions add an offset only when the file is not
                    // CSV.
                    names = new object[curLoaded, numberOfProcessedColumns];
                    quantities = new object[curLoaded, 1];
                    quantitiesFormulas = new object[curLoaded, 1];
                    prices = new object[curLoaded, 1];
                    priceFormulas = new object[curLoaded, 1];

                    for (int j = 0; j < curLoaded; j++)
                    {
                        for (int k = 0; k < numberOfProcessedColumns; k++)
                        {
                            // Takes field k + nameColumnNumber of the split line; with names in
                            // A..B, the line "Foo,Bar,12.50" gives "Foo" and "Bar".
                            string value = rows[j + 1, 1].ToString().Split(new char[] { ',' })[k + nameColumnNumber];
                            names[j, k] = value;
                        }

                        // The first run of digits, with an optional dot fraction, is taken from
                        // the price field and parsed with the invariant culture, so "12.50" gives
                        // 12.5. When no digits are found the price stays null, and the row is then
                        // handled as a brand header.
                        string s = Regex.Match(rows[j + 1, 1].ToString().Split(new char[] { ',' })[priceColumnNumber], @"\d+(?:\.\d+)?").Value;
                        if (!string.IsNullOrEmpty(s))
                            prices[j, 0] = double.Parse(s, CultureInfo.InvariantCulture);
                        if (quantityColumnNumber > 0)
                        {
                            // The quantity field is stored as text in both buffers; it is parsed
                            // later in the same way as a formula string.
                            quantities[j, 0] = quantitiesFormulas[j, 0] = rows[j + 1, 1].ToString().Split(new char[] { ',' })[quantityColumnNumber];
                        }
                    }
                }
                else
                {
                    Trace.Message("Getting names...");
                    // Values and formulas are read separately: values give typed numbers, and
                    // formulas give the cell text that is parsed when a value is not numeric.
                    names = excel.GetRangeValue(OLEExcel.GetRangeByBorders(nameColumn, nameColumnEnd, curFirstLine, curLastLine)) as object[,];
                    Trace.Message("Getting prices...");
                    prices = excel.GetRangeValue(OLEExcel.GetRangeByBorders(priceColumn, priceColumnEnd, curFirstLine, curLastLine)) as object[,];
                    Trace.Message("Getting price formulas...");
                    priceFormulas = excel.GetRangeFormula(OLEExcel.GetRangeByBorders(priceColumn, priceColumnEnd, curFirstLine, curLastLine)) as object[,];
                    Trace.Message("Getting quantities...");
                    // Without a quantity column, quantities stay null, which turns off quantity
                    // reading below.
                    quantities = string.IsNullOrEmpty(quantityColumn) ? null : excel.GetRangeValue(OLEExcel.GetRangeByBorders(quantityColumn, quantityColumnEnd, curFirstLine, curLastLine)) as object[,];
                    Trace.Message("Getting quantity formulas...");
                    quantitiesFormulas = string.IsNullOrEmpty(quantityColumn) ? null : excel.GetRangeFormula(OLEExcel.GetRangeByBorders(quantityColumn, quantityColumnEnd, curFirstLine, curLastLine)) as object[,];
                }

                Trace.Message("Action...");

                CultureInfo currentDateCulture = CultureInfo.CurrentCulture;
                bool isRUCulture = (currentDateCulture.LCID == 1049); // Без региона "ru".
                // For price cells read as text, this currency symbol is looked for in the cell's
                // number format.
                string currencySymbol = currentDateCulture.NumberFormat.CurrencySymbol;
                // The dealers' default currency, which prices copied to the catalog are converted
                // to.
                Currency rubles = _project.DealersDefaultCurrency;

                // The row index runs over 0..n-1 for the CSV buffers and 1..n for the Excel
                // arrays.
                for (int i = (isCSV == true ? 0 : 1); i <= ((curLastLine - curFirstLine) + (isCSV ? 0 : 1)); i++)
                {
                    try
                    {
                        string name = string.Empty;

                        int indexOfFirstColum = -1;
                        string[] curs = new string[numberOfProcessedColumns];
                        // The name is built from the non-empty cells joined with single spaces,
                        // and the position of the first non-empty column is recorded.
                        for (int j = 0; j < numberOfProcessedColumns; j++)
                        {
                            string cur = names[i, j + (isCSV ? 0 : 1)] as string;
                            curs[j] = cur;

                            if (!string.IsNullOrEmpty(cur))
                            {
                                if (indexOfFirstColum == -1) indexOfFirstColum = j;
                                name += cur + " ";
                            }
                        }
                        // Rows whose name cells are all empty are skipped; otherwise the trailing
                        // space added after the last cell is removed.
                        if (string.IsNullOrEmpty(name)) continue;
                        else
                            name = name.Substring(0, name.Length - 1);

                        string currentPrev = string.Empty;
                        // Only the first non-empty cell of the previous product row counts, and it
                        // is prepended only when it lies in a column left of this row's first
                        // cell. Example: a previous row "Apple | iPad" and a current row "|
                        // iPhone" give "Apple iPhone"; a previous row "| iPad" adds nothing.
                        for (int j = 0; j < prevs.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(prevs[j]))
                            {
                                if (j >= indexOfFirstColum) break;
                                currentPrev += prevs[j] + " ";
                                break;
                            }
                        }

                        name = currentPrev + name;
                        name = name.Trim(); ;
                        // This row's cells become the reference for the next row.
                        prevs = curs;

                        /// заранее обьявляем, чтобы использовать в finally
                        Boolean priceStringCouldNotBeParsedAsDouble = false;

                        object price = prices[i, isCSV == true ? 0 : 1];
                        Currency priceCurrency = defaultCurrency;

                        double priceReal;

                        // The try/finally makes header detection run even when the price checks
                        // leave the row by continue.
                        try
                        {
                            // за один вызов считываем сразу несколько полей записи
                            if (price == null)
                                continue;

                            // Numeric cell values are used as they are; any other value is handled
                            // as text.
                            if (price is double)
                                priceReal = (double)price;
                            else if (price is decimal)
                                priceReal = (double)(decimal)price;
                            else
                            {
                                // прочли как строку - пробуем далее пропарсить (вдруг там стоит запятая)
                                string priceStr = priceFormulas[i, isCSV == true ? 0 : 1] as string;

                                // A cell with a value but no formula text is treated as a
                                // price-less header row through the finally block.
                                if (string.IsNullOrEmpty(priceStr))
                                {
                                    price = null;
                                    continue;
                                }
                                // A leading "=" is removed, so "=12,5" is parsed as "12,5".
                                if (priceStr[0] == '=')
                                    priceStr = priceStr.Substring(1);


                                // бывают валюты с доллором конца, это тоже валидно - частные случаи этого формата начинаются на "Y" -
                                //https://msdn.microsoft.com/ru-ru/library/ms776391(VS.85).aspx
                                string numberFormatString = excel.GetRangeNumberFormat(priceColumn + (curFirstLine + i).ToString());

                                if (!string.IsNullOrEmpty(numberFormatString))
                                {
                                    // для разных культур проверяем и нужный символ
                                    // еще! В обычном экселе (обычной культуре) вместо рубля будет "y.", посему ставим так
                                    if (numberFormatString.Contains(currencySymbol) ||
                                        numberFormatString.Contains(Resources.PM_ETL_PRICE_CURRENCY_DOLLAR2))
                                    {
                                        priceCurrency = isRUCulture ? Currency.Rub : Currency.Usd;
                                    }
                                    else if (numberFormatString.Contains(Resources.PM_ETL_PRICE_CURRENCY_RUBLE))
                                    {
                                        priceCurrency = Currency.Rub;
                                    }
                                    else if (numberFormatString.Contains(Resources.PM_ETL_PRICE_CURRENCY_DOLLAR))
                                    {
                                        priceCurrency = Currency.Usd;
                                    }
                                }

                                // Parsed with the current culture through
                                // TryParseDoubleWithAnyPoint; rows that fail are added to the
                                // error list.
                                priceStringCouldNotBeParsedAsDouble = !NumbersProcessing.TryParseDoubleWithAnyPoint(priceStr, CultureInfo.CurrentCulture, out priceReal);
                                if (priceStringCouldNotBeParsedAsDouble)
                                {
                                    AddImportError(name, price.ToString(), string.Empty, string.Format(Resources.PM_ETL_PRICE_IMPORT_ERROR_DOUBLE, priceDestination.Name, price.ToString()));
                                    price = null;
                                    continue;
                                }

                            }
                        }
                        finally
                        {
                            // строка без цены - заголовок бренда, запоминаем его
                            if (price == null && !priceStringCouldNotBeParsedAsDouble)
                            {
                                // Clearing prevs keeps rows before the header from prefixing the
                                // next product's name.
                                prevs = new string[numberOfProcessedColumns];
                                // Fills the first empty brand slot. When all slots are full and no
                                // product came since the last header, the slots shift left and the
                                // new name goes last; otherwise only the last slot is replaced.
                                // Example with depth 2: headers A and B give [A, B]; header C
                                // right after gives [B, C]; header C after a product gives [A, C].
                                for (int brendIndex = 0; brendIndex <= accumulateBrendsMaxDeep; brendIndex++)
                                {
                                    if (brendIndex <= accumulateBrendsMaxDeep - 1)
                                    {
                                        if (!string.IsNullOrEmpty(accBrends[brendIndex]))
                                            continue;
                                        accBrends[brendIndex] = name;
                                        break;
                                    }

                                    if (!breadcrumsPathWasChanged)
                                    {
                                        for (int shiftIndex = 0; shiftIndex < accumulateBrendsMaxDeep - 1; shiftIndex++)
                                            accBrends[shiftIndex] = accBrends[shiftIndex + 1];
                                    }
                                    accBrends[accumulateBrendsMaxDeep - 1] = name;
                                }
                                // Reset so that consecutive headers shift the buffer.
                                breadcrumsPathWasChanged = false;
                            }
                        }

                        // minPrice is compared with the price before discount and currency
                        // conversion.
                        if (priceReal < minPrice)
                            continue;

                        //очищаем строчку от запрещенных символов
                        for (int k = 0; k < stopSymbols.Count; k++)
                        {
                            // stopSymbols[k] is replaced by stopReplacements[k], so the two lists
                            // are read in parallel and the replacement list needs at least as many
                            // entries.
                            name = name.Replace(stopSymbols[k], stopReplacements[k]);
                        }

                        // пропускаем эту запись, если содержит слова из списка
                        Boolean containSpecificWord = false;
                        // Each stop word is trimmed and matched as a case-insensitive substring,
                        // and empty stop words are ignored; for example, "used" drops "Phone
                        // USED".
                        foreach (string specialWord in stopWords)
                        {
                            if (!string.IsNullOrEmpty(specialWord))
                            {
                                string checkWord = specialWord.Trim();
                                if (name.ToLower().Contains(checkWord.ToLower()) == true)
                                {
                                    containSpecificWord = true;
                                    break;
                                }
                            }
                        }

                        if (containSpecificWord)
                            continue;

                        // Marks that a product row was accepted, so the next header into a full
                        // buffer replaces only the last brand slot.
                        breadcrumsPathWasChanged = true;

                        // The brand prefix is added only when slot 0 is filled and
                        // accumulateBrends is on; for example, [Apple, Phones] and "iPhone" give
                        // "Apple Phones iPhone".
                        if (!string.IsNullOrEmpty(accBrends[0]))
                        {
                            if (accumulateBrends)
                            {
                                // собираем по всему закэшу брендов
                                string accBrendsString = string.Empty;
                                for (int j = 0; j < accBrends.Length; j++)
                                {
                                    if (string.IsNullOrEmpty(accBrends[j]))
                                        break;
                                    accBrendsString += accBrends[j] + " ";
                                }
                                accBrendsString = accBrendsString.Trim();
                                name = accBrendsString + " " + name;
                            }
                        }

                        // Rubles are turned into dollars by dividing by the rate, and the discount
                        // is applied afterwards; for example, 900 at rate 90 gives 10 Usd, and a
                        // discount of 0.1 then gives 9.00.
                        if ((priceCurrency == Currency.Rub) && (turnDollars))
                        {
                            priceReal = priceReal / turnDollarsRate;
                            priceCurrency = Currency.Usd;
                        }
                        // 11.11.2014 - применяем скидку, так как в прайсе из файла она не может задаваться вообще
                        // но дисконт будет фиксироваться только 2 цифры после запятой ( custom 0.00)
                        priceReal = Math.Round((1 - discount) * priceReal, 2);

                        // пробуем прочитать количества
                        int quantityValue = Int32.MaxValue;
                        // Int32.MaxValue stands for "no quantity" and is shown as empty in error
                        // rows. Integer cells are used directly; other values are parsed from the
                        // formula text, without a leading "=", as integers in the current culture.
                        if (quantities != null)
                        {
                            object quantity = quantities[i, isCSV == true ? 0 : 1];

                            if (quantity != null)
                            {
                                if (quantity is int)
                                    quantityValue = (int)quantity;
                                else
                                {
                                    string quantityString = quantitiesFormulas[i, isCSV == true ? 0 : 1] as string;
                                    if (string.IsNullOrEmpty(quantityString))
                                    {
                                        quantity = null;
                                    }
                                    else
                                    {
                                        if (quantityString[0] == '=')
                                            quantityString = quantityString.Substring(1);
                                        // When parsing fails an error row is recorded, but the row
                                        // still goes on to the record step.
                                        if (!Int32.TryParse(quantityString, NumberStyles.Integer, CultureInfo.CurrentCulture, out quantityValue))
                                        {
                                            AddImportError(name ,priceReal.ToString(CultureInfo.CurrentCulture),quantity.ToString(), string.Format(Resources.PM_ETL_PRICE_IMPORT_ERROR_INTEGER, priceDestination.Name, quantity.ToString())); 
                                             quantity = null;
                                        }
                                    }
                                }
                            }

                        }

                        /// обрабатываем и запись

                        // меняем в цикле
                        if (recordsCount == 0)
                        {
                            // The revision is created on the first row that reaches this point, so
                            // an import with no such rows adds no revision and skips the final
                            // step.
                            ReadRevisionIndexes(priceDestination.Id,
                              out previousRevisionIndex, out revisionIndex);
                        }

                        recordsCount++;

                        // importedItems receives the name before CorrectPriceRecordName; the
                        // lookup and the stored record use the corrected name.
                        importedItems.Add(name);
                        name = Project.CorrectPriceRecordName(name);

                        // ищем подобную записи существующую в данном прайсе
                        PriceRecord record = null;
                        record = priceRecords.GetFirstItemByName(name, false);

                        if (record == null)
                        {
                            // такой записи не существует - добавляем
                            try
                            {
                                // New records are written to revisionIndex; whether the add
                                // succeeds or fails, the row ends here without any copy to the
                                // catalog.
                                _project.AddPriceRecord(revisionIndex, priceDestination, name, priceReal, priceCurrency, quantityValue, false);
                                continue;
                            }
                            catch (PMPriceAddProductException pe)
                            {
                                AddImportError(name, priceReal.ToString(CultureInfo.CurrentCulture), quantityValue == Int32.MaxValue ? string.Empty : quantityValue.ToString(CultureInfo.CurrentCulture), pe.Message);
                                continue;
                            }
                        }
                        /// нашли - работаем по алгоритму
                        PriceRevision curRecord = record.Values[previousRevisionIndex];

                        // Without a previous revision entry, the previous price and quantity stay
                        // at MaxValue and the previous currency stays at 0.
                        double previousPrice = Double.MaxValue;
                        Currency previousPriceCurrency = 0;
                        int previousQuantity = Int32.MaxValue;

                        if (curRecord != null)
                        {
                            previousPrice = curRecord.Price;
                            previousPriceCurrency = curRecord.Currency;
                            previousQuantity = curRecord.Quantity;
                        }

                        int indexOfPriceRecord = record.Index;

                        bool integrityCheckError = false;

                        Dictionary<Guid, bool> currentPriceRecordModifications = new Dictionary<Guid, bool>();
                        try
                        {
                            // Receives the new and previous values and the catalog ids linked to
                            // this record index, or an empty list when there are none, and returns
                            // catalog product ids, each with a changed flag.
                            currentPriceRecordModifications = _project.ChangePriceRecord(revisionIndex,
                                priceDestination,
                                indexOfPriceRecord,
                                name,
                                priceReal,
                                priceCurrency,
                                turnDollarsRate,
                                quantityValue,
                                previousPrice,
                                previousPriceCurrency,
                                previousQuantity,
                                linksCache.ContainsKey(indexOfPriceRecord) ? linksCache[indexOfPriceRecord] : new List<Guid>());

                            // Merged into idsOfModified so that true wins: an id reported false
                            // for one row and true for another stays true, even if later rows
                            // report false.
                            foreach (Guid modificationId in currentPriceRecordModifications.Keys)
                            {
                                Boolean isChanged = currentPriceRecordModifications[modificationId];
                                if (idsOfModified.ContainsKey(modificationId))
                                {
                                    if (isChanged)
                                        idsOfModified[modificationId] = isChanged;
                                }
                                else
                                    idsOfModified.Add(modificationId, isChanged);
                            }
                        }
                        catch (PMPriceAddProductException pe)
                        {
                            // The error stops this row's prices and quantities from being copied
                            // to the catalog.
                            AddImportError(name, priceReal.ToString(CultureInfo.CurrentCulture), quantityValue == Int32.MaxValue ? string.Empty : quantityValue.ToString(CultureInfo.CurrentCulture), pe.Message);
                            integrityCheckError = true;
                        }

                        if (!integrityCheckError)
                        {
                            // The copied price is in the dealers' default currency, converted
                            // through GetRubles or GetDollars with the default point of sale when
                            // the row's currency differs; the discount is already included. It is
                            // written for every id this row returned, whether flagged changed or
                            // not.
                            if (copyPricesToCatalog)
                            {
                                //получаем цену в ру рублях с учетом торговой наценки
                                double workingPrice = priceReal;

                                if (priceCurrency != rubles)
                                {
                                    if (rubles == Currency.Rub)
                                    {
                                        workingPrice = _project.GetRubles(priceReal, defaultRegion);
                                    }
                                    else if (rubles == Currency.Usd)
                                    {
                                        workingPrice = _project.GetDollars(priceReal, defaultRegion);
                                    }
                                }

                                //присваиваем цену найденому продукту
                                foreach (Guid id in currentPriceRecordModifications.Keys)
                                {
                                    _project.SetCatalogProductPrice(id, workingPrice, copyPricesToCatalogField);
                                }
                            }


                            if (copyQuantitiesToCatalog)
                            {

                                //присваиваем количество найденому продукту
                                foreach (Guid id in currentPriceRecordModifications.Keys)
                                {
                                    // quantityValue is Int32.MaxValue when no quantity was read,
                                    // and that value is written as it is.
                                    _project.SetCatalogProductStock(id, quantityValue, copyQuantitiesToCatalogField);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Reports progress from the finally block, so skipped and failed rows also
                        // advance it.
                        CallOnProgress(curFirstLine + i, linesCountForProcessing);
                    }
                }
            }

            // The final step runs only when at least one row reached the record step.
            if (recordsCount > 0)
            {
                Trace.Message("Deleting old...");
                Trace.Message("Marking unprocessed");

                // The hidden and visible index sets are passed to each catalog state update.
                Dictionary<int, bool> hiddenRecordsIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Hidden);
                Dictionary<int, bool> visibleRecordsIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.Visible);
                List<Guid> processedIds = new List<Guid>();

                // обновляем состояние всех затронутых загрузкой продуктов каталога
                foreach (Guid curItemId in idsOfModified.Keys)
                {
                    if (!processedIds.Contains(curItemId))
                    {
                        processedIds.Add(curItemId);
                        // Only ids flagged as changed have their state recalculated through
                        // SetCatalogProductState.
                        if (!idsOfModified[curItemId])
                            _project.GetCatalogProduct(curItemId);
                        else
                            _project.SetCatalogProductState(curItemId, false, hiddenRecordsIndexes, visibleRecordsIndexes, defaultRegion);
                    }
                }

                Trace.Message("Finishing...");

                string priceFileName = excel.GetOpenedDocumentName();

                // Stores the file name, its last write time in UTC and the sheet list with the
                // price.
                _project.SetPriceFileInfo(priceDestination.Id, new PriceFile(
                    priceFileName,
                    File.GetLastWriteTime(priceFileName).ToUniversalTime(),
                    sheets.ToArray()));
            }

            return priceDestination;
        }

        private int ConvertLetterToNumber(char letter)
        {
            // Maps 'A' or 'a' to 0, 'B' to 1 and so on; only a single character is read, and
            // callers pass the first letter of a column.
            return (Char.ToUpper(letter) - 65);
        }
    }

}
