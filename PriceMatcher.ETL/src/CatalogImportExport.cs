/*
 * Moves catalog products between a Project and external files: it reads a delimited text price
 * list, or one of the project's price lists, into the catalog, and writes a chosen set of catalog
 * products out as delimited text or as an Excel workbook. ImportCSV checks the mapped columns and
 * hands each row to ImportRecordCSV, which creates a product or rewrites the one with the same
 * article. It then replays rows that failed on a constraint and deletes children whose brand
 * differs from their top-level product. ImportFromPrice turns each live price record into a new
 * product through ImportRecordFromPrice. Both imports first reset the shared error list, retry
 * queue and brand and category name caches that the record methods read, and stop after 100
 * records. The exports report progress through the optional OnProgress callback and replace names
 * from the 101st row on with demo text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FENVINEX.ExternalData;
using System.IO;
using FENVINEX.Basement;
using PriceMatcher.Core;
using System.Drawing.Imaging;
using System.Globalization;
using System.Drawing;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Позволяет выполнять загрузку прайс-листа во внутренний каталог программы и 
    /// выгрузку каталога из программы во внешний CSV-документ.
    /// </summary>
    public sealed class CatalogImportExport
    {
        #region Закрытые поля класса

        /// <summary>
        /// Проект PriceMatcher.
        /// </summary>
        private Project _project;

        /// <summary>
        /// Метод обратного вызова для отображения прогресса выполнения операции загрузки.
        /// </summary>
        private ProgressDelegate _onProgress;

        /// <summary>
        /// Встречавшиеся записи с ошибками
        /// </summary>
        private List<string[]> _lastImportErrorRecords;

        /// <summary>
        /// Оригинальные записи, по которым ищем порядок колонок
        /// </summary>
        private Dictionary<Guid, CSVRecord> _productsCSVRecords;

        /// <summary>
        /// Записи, к которым надо вернуться, если вдруг вначале товары не загрузились
        /// </summary>
        private List<CSVRecord> _importErrorsToRetry;

        /// <summary>
        /// Места быстрой вставки для категорий
        /// </summary>
        [NonSerialized]
        private Dictionary<string, Guid> _cachedImportCategories;

        /// <summary>
        /// Места быстрой вставки для брендов
        /// </summary>
        [NonSerialized]
        private Dictionary<string, Guid> _cachedImportBrends;

        #endregion Закрытые поля класса

        #region Свойства класса

        /// <summary>
        /// Возвращает или предоставляет все записи, которые не смогли быть
        /// загружены в первый проход прогона при загрузке прайс-листа и
        /// в них содержалась инфо по колонкам.
        /// </summary>
        public List<string[]> LastImportErrorRecords
        {
            get
            {
                // Builds a new list of new arrays, copying each error entry element by element, so
                // a caller who edits the result leaves the stored errors unchanged. Each entry
                // holds the error text at index 0 and the rejected values after it. A CSV row
                // {"Acme", "Drill", "x"} rejected with text E comes back as {E, "Acme", "Drill",
                // "x"}, while an entry for a price record holds the record's name and formatted
                // price after the text.
                List<string[]> errList = new List<string[]>();

                for (int i = 0; i < _lastImportErrorRecords.Count; i++)
                {
                    string[] er = new string[_lastImportErrorRecords[i].Length];

                    for (int j = 0; j < _lastImportErrorRecords[i].Length; j++)
                    {
                        er[j] = _lastImportErrorRecords[i][j];
                    }

                    errList.Add(er);
                }

                return errList;
            }
        }

        /// <summary>
        /// Возвращает или предоставляет метод обратного вызова для отображения прогресса выполнения операции загрузки.
        /// </summary>
        public ProgressDelegate OnProgress
        {
            get { return _onProgress; }
            // The callback receives a whole percentage computed by CallOnProgress; leaving it null
            // turns progress reporting off without changing what imports or exports do.
            set { _onProgress = value; }
        }

        #endregion Свойства класса

        #region Методы экземпляра класса

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="project">Проект PriceMatcher.</param>
        public CatalogImportExport(Project project)
        {
            // Every import and export reads and changes catalog data through this project.
            // Creating the collections here means LastImportErrorRecords returns an empty list
            // before any import has run. ImportCSV replaces all three at its start, and
            // ImportFromPrice replaces the error list and retry queue. The brand and category name
            // caches stay null until an import creates them.
            _project = project;
            _lastImportErrorRecords = new List<string[]>();
            _importErrorsToRetry = new List<CSVRecord>();
            _productsCSVRecords = new Dictionary<Guid, CSVRecord>();
        }

        /// <summary>
        /// Вызывает метод обратного вызова для отображения прогресса выполнения операции загрузки.
        /// curLine - положение внутри прайса
        /// linesCount - общее количество линий в прайсе
        /// </summary>
        private void CallOnProgress(int curLine, int linesCount)
        {
            // Reporting is optional; with no callback set, no percentage is computed.
            if (_onProgress == null)
            {
                return;
            }

            // Turns a position into a rounded percentage: position 1 of 3 gives 0.333 × 100, which
            // rounds to 33, and 50 of 200 gives 25. A zero total is reported as 100 instead of
            // dividing by zero. The result is not clamped, so it stays within 0..100 only while
            // curLine stays within 0..linesCount.
            int progress = linesCount == 0 ? 100 : Convert.ToInt32(Math.Round((double)curLine / linesCount * 100));
            _onProgress(progress);
        }

        /// <summary>
        /// Позволяет получить значения заголовка CSV-документа.
        /// </summary>
        /// <param name="csvFileName">Имя CSV-документа.</param>
        /// <param name="valueBordersCharacter">Граничный символ для значений.</param>
        /// <param name="valuesSeparator">Разделитель значений.</param>
        /// <param name="withLeadingWhiteSpace">Игнорирования пробельных символов перед значением.</param>
        /// <param name="withTrailingWhiteSpace">Игнорирования пробельных символов после значения.</param>
        /// <param name="encoding">Кодировка CSV-документа.</param>
        /// <returns>Значения заголовка CSV-документа.</returns>
        /// <exception cref="PriceMatcher.ETL.PMETLInternalException">В процессе ввода-вывода во время чтения CSV-документа произошёл сбой.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLIncorrectFileFormatException">Документ не соответствует формату.</exception>
        public string[] GetCSVHeader(string csvFileName, char valueBordersCharacter, string valuesSeparator, bool withLeadingWhiteSpace,
            bool withTrailingWhiteSpace, Encoding encoding)
        {
            // Opens the file only to read its header row and returns the names it holds. A file
            // for which the reader returns no header yields an empty array, not null.
            List<string> columnNames = new List<string>();

            using (CSVReader csv = new CSVReader(csvFileName, encoding))
            {
                // The parsing options are set before ReadHeader, in the same order ImportCSV uses.
                // The names returned here are therefore split the same way as the header that
                // ImportCSV later checks column names against.
                csv.SetValueBordersCharacter(valueBordersCharacter);
                csv.SetValuesSeparator(valuesSeparator);
                csv.SetWithLeadingWhiteSpace(withLeadingWhiteSpace);
                csv.SetWithTrailingWhiteSpace(withTrailingWhiteSpace);
                
                CSVHeader header = csv.ReadHeader();
                // A null header is turned into an empty list so that the ToArray call below always
                // has a list to work on.
                columnNames = header == null ? new List<string>() : header.Values;
            }

            return columnNames.ToArray();
        }

        /// <summary>
        /// Позволяет добавить ошибку, с которой запись была продублирована в списке записей, которые не смогли быть 
        //загружены в первый проход прогона при загрузке прайс-листа.
        /// </summary>
        /// <param name="record">Запись CSV.</param>
        /// <param name="errorText">Текст ошибки.</param>
        private void AddImportError(CSVRecord record, string errorText, bool retry)
        {
            // Builds the stored entry by putting the error text first and shifting the row's
            // values one place right: values {a, b} with text E become {E, a, b}.
            string[] rec = record.Values.ToArray();
            string[] a = new string[rec.Length + 1];
            a[0] = errorText;
            rec.CopyTo(a, 1);

            _lastImportErrorRecords.Add(a);        
            // Both lists grow by exactly one entry per call, so position i in the retry queue
            // belongs to the error at position i in the error list. A null marks an error that is
            // reported but never retried. The retry pass in ImportCSV relies on this pairing when
            // it removes the error of a row it is about to import again.
            _importErrorsToRetry.Add(retry ? record : null);
        }

        /// <summary>
        /// Позволяет добавить ошибку, с которой запись была продублирована в списке записей, которые не смогли быть 
        //загружены в первый проход прогона при загрузке прайс-листа.
        /// </summary>
        /// <param name="record">Запись прайса.</param>
        /// <param name="errorText">Текст ошибки.</param>
        private void AddImportError(PriceRecord record, string errorText)
        {
            // Reports a price-list record that could not become a catalog product. Unlike the CSV
            // overload, this one adds nothing to the retry queue, so these errors are only
            // reported.
            string[] recordArray = new string[0];

            if (record.IsDeleted) // удалённые записи можно получить только при удалении разного количества колонок
            {                
                recordArray = new string[] { record.Name };
            }
            else
            {                
                // The newest revision is the last element of Values, so the record must have at
                // least one revision for this lookup to succeed.
                PriceRevision last = record.Values[record.RevisionsCount - 1];
                // Formats the price with the current UI culture and appends a currency symbol.
                // Dollar prices get the en-US (LCID 1033) symbol and every other currency gets the
                // ru-RU (LCID 1049) symbol. For example, 12.5 in dollars under an en-US UI culture
                // becomes "12.5$", and the stored entry is {error, name, "12.5$"}.
                recordArray = new string[] { record.Name, string.Format("{0}{1}", last.Price.ToString(CultureInfo.CurrentUICulture), 
                    last.Currency == Currency.Dollar ? CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol :
                    CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol) };
            }

            // Same layout as the CSV overload: the error text first, then the record's values.
            string[] a = new string[recordArray.Length + 1];
            a[0] = errorText;
            recordArray.CopyTo(a, 1);
            _lastImportErrorRecords.Add(a);
        }

        /// <summary>
        /// Позволяет загрузить отдельную запись CSV.
        /// </summary>
        /// <param name="record">Запись CSV.</param>
        /// <param name="methods">Методы загрузки.</param>       
        /// <param name="brendColumn">Колонка для бренда.</param>
        /// <param name="nameColumn">Колонка для имени.</param>
        /// <param name="priceColumn">Колонка для цены.</param>
        /// <param name="stockColumn">Колонка для количества на складе.</param>
        /// <param name="pictureColumn">Колонка для изображения.</param>
        /// <param name="articleColumn">Колонка для артикула.</param>
        /// <param name="parentArticleColumn">Колонка для родительского артикула.</param>
        /// <param name="categoryColumn">Колонка для категории.</param>
        /// <param name="childOptionsColumn">Колонка для дочерних опций.</param>
        /// <param name="attributeValuesColumn">Колонка для значения атрибута.</param>
        /// <param name="attributesColumn">Колонка для атрибута.</param>
        /// <param name="productPublishColumn">Колонка для продукта опубликован</param>
        /// <param name="culturePoint">Культура, точки.</param>
        /// <param name="allCachedProducts">Все кэшированные товары.</param>
        /// <param name="allCachedCategories">Все кэшированные категории.</param>
        /// <param name="allCachedBrends">Все кэшированные бренды.</param>
        /// <param name="processedIds">Обработанные ID.</param>
        /// <returns>Результат выполнения.</returns>
        private bool ImportRecordCSV(CSVRecord record, CatalogImportMethods methods, string brendColumn, string nameColumn, string priceColumn,
            string stockColumn, string pictureColumn, string articleColumn, string parentArticleColumn, string categoryColumn,
            string childOptionsColumn, string attributesColumn, string attributeValuesColumn, string productPublishColumn, CultureInfo culturePoint,
            INamedHierarchy<CatalogProduct> allCachedProducts, Dictionary<Guid, Category> allCachedCategories, Dictionary<Guid, Brend> allCachedBrends,
            ref List<Guid> processedIds)
        {
            // Handles one CSV row. It validates the numeric fields and finds an existing product
            // whose article equals the row's article. It then either creates a product (ImportNew,
            // no match) or rewrites the matched one (ImportExisting, match). Brand and category
            // names become ids through the per-import caches, so the caller must create
            // _cachedImportBrends and _cachedImportCategories first. Returns false only when the
            // row was rejected and an error recorded; unchanged rows, successful rows and rows
            // that neither mode applies to return true.
            string sPrice = record[priceColumn];
            double fPrice = double.MaxValue;

            // The price is parsed with NumberStyles.Float, using the caller's culture with the
            // decimal separator replaced by the user's choice. With "," as separator, "1234,5"
            // gives 1234.5, while "1 234,5" fails because Float allows no group separators. A
            // failed parse records the row as not retryable and skips it, since parsing the same
            // text again would fail the same way.
            if ((!double.TryParse(sPrice, System.Globalization.NumberStyles.Float, culturePoint, out fPrice)))
            {
                AddImportError(record, String.Format(Properties.Resources.PM_ETL_CATALOG_IMPORT_ERROR_DOUBLE, record[priceColumn]), false);
                return false;
            }

            // Stock defaults to 100 when no stock column is mapped; the short-circuit keeps
            // int.TryParse from running, so the default survives. When the column is mapped, the
            // value is parsed with the current culture, not the decimal-point culture. Any
            // non-integer, such as "2.5" or an empty cell, rejects the whole row without retry.
            int iStock = 100;
            if ((!string.IsNullOrEmpty(stockColumn)) && (!int.TryParse(record[stockColumn], NumberStyles.Integer, CultureInfo.CurrentCulture, out iStock)))
            {
                AddImportError(record, String.Format(Properties.Resources.PM_ETL_CATALOG_IMPORT_ERROR_INTEGER, record[stockColumn]), false);
                return false;
            }

            // A missing brand becomes the empty string. The lookup below treats it as the
            // undefined brand, and it is also the cache key for that brand.
            string sBrendName = record[brendColumn];
            if (string.IsNullOrEmpty(sBrendName))
            {
                sBrendName = string.Empty;
            }

            // The remaining fields are taken as raw strings. They are stored as read and compared
            // as read in the update branch, so any difference in case or spacing counts as a
            // change.
            string sName = record[nameColumn];
            string sPicture = record[pictureColumn];
            string sArticle = record[articleColumn];
            string sParentArticle = record[parentArticleColumn];
            string sCategory = record[categoryColumn];
            string sChildOptions = record[childOptionsColumn];
            string sAttributes = record[attributesColumn];
            string sAttributeValues = record[attributeValuesColumn];
            string sProductPublish = record[productPublishColumn];            

            CatalogProduct product = null;
            // Finds the product by exact, case-sensitive article equality, scanning the snapshot
            // taken before the row loop; the first match wins. Products created earlier in the
            // same import are not in that snapshot. A later row repeating their article therefore
            // takes the creation path again. An empty article matches a stored product whose
            // article is empty.
            foreach (CatalogProduct p in allCachedProducts)
            {
                if (p.Article == sArticle)
                {
                    product = p;
                    break;
                }
            }

            // At most one of the two branches runs. With ImportNew set and no match, a product is
            // created; with ImportExisting set and a match, it is rewritten. Every other
            // combination, such as a matched article when only ImportNew is set, falls through and
            // returns true without touching the catalog or processedIds.
            if (((methods & CatalogImportMethods.ImportNew) == CatalogImportMethods.ImportNew) && (product == null))
            {
                // добавляем если импорт нового включен и такого товара не существует

                #region Создание записи

                // в кэширование вставок
                Guid gBrendId = _cachedImportBrends.ContainsKey(sBrendName) ? _cachedImportBrends[sBrendName] : Guid.Empty;
                // A cache hit skips the brand search entirely. On a miss the name is resolved once
                // and stored, so for 1,000 rows of the same brand the project's brands are walked
                // only for the first row.
                if (gBrendId == Guid.Empty)
                {
                    #region Выясняем ID бренда

                    if (string.IsNullOrEmpty(sBrendName))
                    {
                        // Rows without a brand are attached to the project's undefined brand
                        // rather than creating a brand with an empty name.
                        gBrendId = _project.GetUndefinedBrend().Id;
                    }
                    else
                    {
                        // не через нашу новую процедуру, потому что тогда пристрастный ввод будет записывать ещё и учётные строки в бренд а это нам не нужно
                        foreach (Brend br in _project.WalkAllBrends())
                        {
                            // Brands are matched by exact, case-sensitive name, and the first
                            // brand with that name is used, so "Acme" and "ACME" resolve to
                            // different brands.
                            if (br.Name == sBrendName)
                            {
                                gBrendId = br.Id;

                                break;
                            }
                        }

                        // When no brand of that name exists, one is created with a new id. The
                        // cache entry added next makes later rows reuse it instead of creating a
                        // second brand with the same name.
                        if (gBrendId == Guid.Empty)
                        {
                            // еще раз щас не нужно проверять на ввод пристрастный
                            gBrendId = _project.AddBrend(Guid.NewGuid(), sBrendName).Id;
                        }
                    }

                    // сохраняем результат
                    if (_cachedImportBrends.ContainsKey(sBrendName) == false)
                    {
                        // The ContainsKey guard keeps Dictionary.Add from throwing on a duplicate
                        // key. The key is the name as read, including the empty string for the
                        // undefined brand.
                        _cachedImportBrends.Add(sBrendName, gBrendId);
                    }

                    #endregion Выясняем ID бренда
                }

                #region Выясняем ID категории

                // Only non-empty names are looked up in the cache. An empty category skips the
                // cache and is resolved through the project on every row, even after an entry for
                // the empty name has been stored.
                Guid gCategoryId = ((!string.IsNullOrEmpty(sCategory)) && (_cachedImportCategories.ContainsKey(sCategory))) ? _cachedImportCategories[sCategory] : Guid.Empty;
                if (gCategoryId == Guid.Empty)
                {
                    // не был кэширован, щас выясним
                    if (string.IsNullOrEmpty(sCategory))
                    {
                        sCategory = string.Empty;
                    }
                    // A Guid.Empty from GetCategoryId is treated as "not found", the same value
                    // this code uses for a cache miss, so both cases lead to the creation step
                    // below.
                    gCategoryId = _project.GetCategoryId(sCategory);

                    // A name the project does not know, the empty name included, is added as a new
                    // category, and the id AddCategory returns is used for the product.
                    if (gCategoryId == Guid.Empty)
                    {
                        // не была найдена
                        gCategoryId = _project.AddCategory(sCategory);
                    }

                    // резульатат всегда сохраняем (так как пристрастный ввод -- то каждый раз выдает другой результат (Guid))                                            
                    if (_cachedImportCategories.ContainsKey(sCategory) == false)
                    {
                        // Caching the id makes later rows with the same non-empty category reuse
                        // it instead of adding the category again.
                        _cachedImportCategories.Add(sCategory, gCategoryId);
                    }
                }

                #endregion Выясняем ID категории

                // The new product gets a fresh id, the parsed price and stock, and the resolved
                // brand and category ids; its other fields are the row's raw strings.
                product = new CatalogProduct(Guid.NewGuid(), gBrendId, sName, fPrice, -1, null, iStock, sPicture, null, null, true, sArticle, sParentArticle,
                    gCategoryId, sChildOptions, sAttributes, sAttributeValues, sProductPublish, CatalogProductState.Undefined, false, false, -1, true, true);

                try
                {
                    // Only PMCatalogAddProductException is caught. Any other exception from
                    // AddCatalogProduct leaves this method and the row loop, ending ImportCSV
                    // after its finally block reports progress.
                    _project.AddCatalogProduct(product, false);
                }
                catch (PMCatalogAddProductException exa)
                {
                    // The failed row is reported, and it is queued for the retry pass only when
                    // the exception is the constraint subtype. Other add failures are reported
                    // once and dropped.
                    AddImportError(record, exa.Message, exa is PMCatalogAddProductConstraintException);
                    return false; // это произошло, если такой товар уже создан (например, мы добавили двух детей с одинаковыми "артиклями", при этом без родителей)
                }

                // Recording which row produced the product lets the brand check at the end of
                // ImportCSV report that row if the product is deleted. The id is new, so Add
                // cannot meet an existing key.
                _productsCSVRecords.Add(product.Id, record);

                #endregion Создание записи
            }
            else if (((methods & CatalogImportMethods.ImportExisting) == CatalogImportMethods.ImportExisting)
                && (product != null))
            {
                // обновляем если импорт своего включен и такой товар существует
                #region Изменение записи

                #region Определяем, нужно ли изменение данной записи

                Guid shBrendId = product.BrendId;
                // Brand and category names come from the snapshots taken before the loop. The
                // dictionary indexer throws KeyNotFoundException when the product's brand id, or a
                // non-empty category id, is missing from them.
                string shBrendName = allCachedBrends[shBrendId].Name;
                string shName = product.Name;
                // Price is compared exactly as a double: a stored 10 equals a parsed "10.00", but
                // any difference in the stored value counts as a change.
                double shPrice = product.Price;
                int shStock = product.Stock;
                string shParentArticle = product.ParentArticle;
                string shPicture = product.Picture;

                Guid shCategoryId = product.CategoryId;
                // A product with no category compares as the empty string, so it matches a row
                // whose category cell is empty.
                string shCategoryName = shCategoryId != Guid.Empty ? allCachedCategories[shCategoryId].Name : string.Empty;

                string shChildOptions = product.ChildOptions;
                string shAttributes = product.Attributes;
                string shAttributeValues = product.AttributeValues;
                string shProductPublish = product.ProductPublish;

                // Only these fields decide whether a row is unchanged. Brand and category are
                // compared by name.
                if ((shBrendName == sBrendName) &&
                    (shCategoryName == sCategory) &&
                    (shName == sName) &&
                    (shPrice == fPrice) &&
                    (shStock == iStock) &&
                    (shParentArticle == sParentArticle) &&
                    (shPicture == sPicture) &&
                    (shChildOptions == sChildOptions) &&
                    (shAttributes == sAttributes) &&
                    (shAttributeValues == sAttributeValues) &&
                    (shProductPublish == sProductPublish))
                {
                    // полное совпадение
                    processedIds.Add(product.Id);
                    // An unchanged product is added to processedIds and left as it is. Only this
                    // path adds to processedIds; created and rewritten products are not added to
                    // it.
                    return true;
                }

                #endregion Определяем, нужно ли изменение данной записи

                #region Вставляем

                // в кэширование вставок
                Guid gBrendId = _cachedImportBrends.ContainsKey(sBrendName) ? _cachedImportBrends[sBrendName] : Guid.Empty;
                // From here the name-to-id resolution repeats the creation branch step for step
                // and shares the same caches. A brand or category first resolved in either branch
                // is therefore reused by the other.
                if (gBrendId == Guid.Empty)
                {
                    #region Выясняем ID бренда

                    if (string.IsNullOrEmpty(sBrendName))
                    {
                        gBrendId = _project.GetUndefinedBrend().Id;
                    }
                    else
                    {
                        // не через нашу новую процедуру, потому что тогда пристрастный ввод будет записывать ещё и учётные строки в бренд а это нам не нужно
                        foreach (Brend br in _project.WalkAllBrends())
                        {
                            if (br.Name == sBrendName)
                            {
                                gBrendId = br.Id;

                                break;
                            }
                        }

                        if (gBrendId == Guid.Empty)
                        {
                            // еще раз щас не нужно проверять на ввод пристрастный
                            gBrendId = _project.AddBrend(Guid.NewGuid(), sBrendName).Id;
                        }
                    }

                    // сохраняем результат
                    if (_cachedImportBrends.ContainsKey(sBrendName) == false)
                    {
                        _cachedImportBrends.Add(sBrendName, gBrendId);
                    }

                    #endregion Выясняем ID бренда
                }

                #region Выясняем ID категории

                // Same category rules as in the creation branch: empty names bypass the cache, and
                // unknown names are added to the project.
                Guid gCategoryId = ((!string.IsNullOrEmpty(sCategory)) && (_cachedImportCategories.ContainsKey(sCategory))) ? _cachedImportCategories[sCategory] : Guid.Empty;
                if (gCategoryId == Guid.Empty)
                {
                    // не был кэширован, щас выясним
                    if (string.IsNullOrEmpty(sCategory))
                    {
                        sCategory = string.Empty;
                    }
                    gCategoryId = _project.GetCategoryId(sCategory);

                    if (gCategoryId == Guid.Empty)
                    {
                        // не была найдена
                        gCategoryId = _project.AddCategory(sCategory);
                    }

                    // резульатат всегда сохраняем (так как пристрастный ввод -- то каждый раз выдает другой результат (Guid))                                                
                    if (_cachedImportCategories.ContainsKey(sCategory) == false)
                    {
                        _cachedImportCategories.Add(sCategory, gCategoryId);
                    }
                }

                #endregion Выясняем ID категории

                // алгоритм был гарантирован в прогоне 1 
                if (string.IsNullOrEmpty(sArticle) && string.IsNullOrEmpty(sParentArticle)) // только если не заполнены обе колонки,
                {
                    // оба артикля не заполнены и наименование отлично, считаем что надо автоматически построить артикли                    
                    sArticle = _project.BuildArticleForParentProduct(gBrendId, sBrendName, true);
                }

                // The replacement keeps the existing product's id, so ChangeCatalogProduct
                // overwrites the stored product instead of adding one. When both the article and
                // parent article cells were empty, sArticle now holds an article built from the
                // brand, and that value is what gets stored.
                product = new CatalogProduct(product.Id, gBrendId, sName, fPrice, -1, null, iStock, sPicture, null, null, true, sArticle, sParentArticle, gCategoryId,
                    sChildOptions, sAttributes, sAttributeValues, sProductPublish, CatalogProductState.Undefined, false, false, -1, false, true);

                try
                {
                    // As with adding, only PMCatalogAddProductException is caught here, and only
                    // its constraint subtype queues the row for the retry pass.
                    _project.ChangeCatalogProduct(product);
                }
                catch (PMCatalogAddProductException exa)
                {                    
                    AddImportError(record, exa.Message, exa is PMCatalogAddProductConstraintException);
                    return false; // это произошло, если такой товар уже создан (например, мы добавили двух детей с одинаковыми "артиклями", при этом без родителей)
                }

                // A product can be rewritten by several rows in one import. The map keeps the last
                // row that changed it, which is the row the brand check reports.
                if (_productsCSVRecords.ContainsKey(product.Id) == false)
                {
                    _productsCSVRecords.Add(product.Id, record);
                }
                else
                {
                    _productsCSVRecords[product.Id] = record;
                }

                #endregion Вставляем

                #endregion Изменение записи
            }

            // Reached after a successful create or update, and also when neither branch applied.
            return true;
        }

        /// <summary>
        /// Позволяет импортировать CSV-документ в проект PriceMatcher.
        /// </summary>
        /// <param name="csvFileName">Имя CSV-документа.</param>
        /// <param name="encoding">Кодировка CSV-документа.</param>
        /// <param name="valueBordersCharacter">Граничный символ для значений.</param>
        /// <param name="valuesSeparator">Разделитель значений.</param>
        /// <param name="withLeadingWhiteSpace">Игнорирования пробельных символов перед значением.</param>
        /// <param name="withTrailingWhiteSpace">Игнорирования пробельных символов после значения.</param>
        /// <param name="methods">Методы загрузки.</param>
        /// <param name="brendColumn">Колонка для бренда.</param>
        /// <param name="nameColumn">Колонка для имени.</param>
        /// <param name="priceColumn">Колонка для цены.</param>
        /// <param name="stockColumn">Колонка для количества на складе.</param>
        /// <param name="pictureColumn">Колонка для изображения.</param>
        /// <param name="articleColumn">Колонка для артикула.</param>
        /// <param name="parentArticleColumn">Колонка для родительского артикула.</param>
        /// <param name="categoryColumn">Колонка для категории.</param>
        /// <param name="childOptionsColumn">Колонка для опций.</param>
        /// <param name="attributesColumn">Колонка для атрибутов.</param>
        /// <param name="attributeValuesColumn">Колонка для значения атрибутов.</param>
        /// <param name="productPublishColumn">Колонка для опубликования продукта</param>
        /// <param name="decimalPoint">Десятичная точка.</param>        
        /// <returns>Количество загруженных записей.</returns>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoBrendColumnException">Колонка бренда  не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoNameColumnException">Колонка имени не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoPriceColumnException">Колонка цены не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoStockColumnException">Колонка количества на складе не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoPictureColumnException">Колонка изображения не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoArticleColumnException">Колонка артикула не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoParentArticleColumnException">Колонка родительского артикула не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoCategoryColumnException">Колонка категории не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoAttributeValuesColumnException">Колонка значения атрибута не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoAttributesColumnException">Колонка атрибута не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoChildOptionsColumnException">Колонка опций не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLCatalogNoProductPublishColumnException">Колонка опубликования не найдена в файле.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLInternalException">В процессе ввода-вывода во время чтения CSV-документа произошёл сбой.</exception>
        /// <exception cref="PriceMatcher.ETL.PMETLIncorrectFileFormatException">Документ не соответствует формату.</exception>
        public int ImportCSV(string csvFileName, Encoding encoding, char valueBordersCharacter, string valuesSeparator,
            bool withLeadingWhiteSpace, bool withTrailingWhiteSpace, CatalogImportMethods methods, string brendColumn, string nameColumn,
            string priceColumn, string stockColumn, string pictureColumn, string articleColumn, string parentArticleColumn,
            string categoryColumn, string childOptionsColumn, string attributesColumn, string attributeValuesColumn, string productPublishColumn, string decimalPoint)
        {
            // Each CSV import starts with an empty error list, retry queue and product-to-row map,
            // so LastImportErrorRecords afterwards describes only this import.
            _lastImportErrorRecords = new List<string[]>();
            _productsCSVRecords = new Dictionary<Guid, CSVRecord>();
            _importErrorsToRetry = new List<CSVRecord>();

            // A newly constructed CultureInfo is writable, so its decimal separator can be
            // replaced. The copy keeps the current culture's other number settings and leaves the
            // current culture itself untouched. With decimalPoint "." under a culture that uses
            // ",", "12.5" then parses as 12.5.
            CultureInfo cultureClonePoint = new CultureInfo(CultureInfo.CurrentCulture.LCID, true);
            cultureClonePoint.NumberFormat.NumberDecimalSeparator = decimalPoint;

            #region Выполняем удаление предыдущих записей если необходимо

            // Clearing happens before the product snapshot is built, so after ClearAll no row
            // finds a match and every row takes the creation path.
            if ((methods & CatalogImportMethods.ClearAll) == CatalogImportMethods.ClearAll)
            {
                _project.ClearCatalog();
            }

            #endregion Выполняем удаление предыдущих записей если необходимо

            int linesCount = 0;

            #region Подсчитываем количество записей в файле CSV

            // Counts raw text lines, header included, only to give progress a total. The file is
            // read once here before the CSV reader opens it again.
            using (StreamReader sr = new StreamReader(csvFileName, encoding))
            {
                while (!sr.EndOfStream)
                {
                    sr.ReadLine();
                    linesCount++;
                }

                sr.Close();
            }

            // Starts at 1 so the header line counts as already passed. After N data rows it equals
            // N + 1, in step with the line count when each record takes one line.
            int CurrentIndex = 1; // теперь текущий будет номер прогоняемой записи

            #endregion Подсчитываем количество записей в файле CSV

            // These snapshots are filled from the project before any row is imported.
            // ImportRecordCSV searches products and looks up brand and category names here, so
            // items created during the import do not appear in them.
            INamedHierarchy<CatalogProduct> allCachedProducts = new NamedHierarchy<CatalogProduct>();
            Dictionary<Guid, Category> allCachedCategories = new Dictionary<Guid, Category>();
            Dictionary<Guid, Brend> allCachedBrends = new Dictionary<Guid, Brend>();
            List<Guid> processedIds = new List<Guid>();

            #region Работаем с файлом прайс-листа

            using (CSVReader csv = new CSVReader(csvFileName, encoding))
            {
                csv.SetValueBordersCharacter(valueBordersCharacter);
                csv.SetValuesSeparator(valuesSeparator);
                csv.SetWithLeadingWhiteSpace(withLeadingWhiteSpace);
                csv.SetWithTrailingWhiteSpace(withTrailingWhiteSpace);

                // ReadHeader consumes the header row. The header used for the checks comes from
                // GetLinkedHeader, whose indexer this code treats as returning -1 for a name the
                // file lacks.
                csv.ReadHeader();
                CSVHeader header = csv.GetLinkedHeader();

                #region Проверка колонок

                // Every mapped column must exist in the file. A name left empty means the field is
                // not mapped and is not checked. The first missing name throws its own exception
                // before any data row is read.
                if (string.IsNullOrEmpty(brendColumn) == false && header[brendColumn] == -1)
                {
                    throw new PMETLCatalogNoBrendColumnException(csvFileName, brendColumn);
                }

                if (string.IsNullOrEmpty(nameColumn) == false && header[nameColumn] == -1)
                {
                    throw new PMETLCatalogNoNameColumnException(csvFileName, nameColumn);
                }

                if (string.IsNullOrEmpty(priceColumn) == false && header[priceColumn] == -1)
                {
                    throw new PMETLCatalogNoPriceColumnException(csvFileName, priceColumn);
                }

                if (string.IsNullOrEmpty(stockColumn) == false && header[stockColumn] == -1)
                {
                    throw new PMETLCatalogNoStockColumnException(csvFileName, stockColumn);
                }

                if (string.IsNullOrEmpty(pictureColumn) == false && header[pictureColumn] == -1)
                {
                    throw new PMETLCatalogNoPictureColumnException(csvFileName, pictureColumn);
                }

                if (string.IsNullOrEmpty(articleColumn) == false && header[articleColumn] == -1)
                {
                    throw new PMETLCatalogNoArticleColumnException(csvFileName, articleColumn);
                }

                if (string.IsNullOrEmpty(parentArticleColumn) == false && header[parentArticleColumn] == -1)
                {
                    throw new PMETLCatalogNoParentArticleColumnException(csvFileName, parentArticleColumn);
                }

                if (string.IsNullOrEmpty(categoryColumn) == false && header[categoryColumn] == -1)
                {
                    throw new PMETLCatalogNoCategoryColumnException(csvFileName, categoryColumn);
                }

                if (string.IsNullOrEmpty(childOptionsColumn) == false && header[childOptionsColumn] == -1)
                {
                    throw new PMETLCatalogNoChildOptionsColumnException(csvFileName, childOptionsColumn);
                }

                if (string.IsNullOrEmpty(attributesColumn) == false && header[attributesColumn] == -1)
                {
                    throw new PMETLCatalogNoAttributesColumnException(csvFileName, attributesColumn);
                }

                if (string.IsNullOrEmpty(attributeValuesColumn) == false && header[attributeValuesColumn] == -1)
                {
                    throw new PMETLCatalogNoAttributeValuesColumnException(csvFileName, attributeValuesColumn);
                }

                if (string.IsNullOrEmpty(productPublishColumn) == false && header[productPublishColumn] == -1)
                {
                    throw new PMETLCatalogNoProductPublishColumnException(csvFileName, productPublishColumn);
                }
                #endregion Проверка колонок


                #region Комбинированный прогон 1 для выбора родителей и создания новых записей

                #region Строим кэш записей

                CallOnProgress(CurrentIndex, linesCount);

                // The snapshots are built after ClearAll, so a cleared catalog yields empty
                // snapshots.
                foreach (CatalogProduct p in _project.WalkCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, Guid.Empty,
                    Project.CatalogProductsWalkOptions.None))
                {
                    allCachedProducts.Add(p);
                }

                foreach (Category c in _project.WalkAllCategories())
                {
                    allCachedCategories.Add(c.Id, c);
                }

                foreach (Brend b in _project.WalkAllBrends())
                {
                    allCachedBrends.Add(b.Id, b);
                }

                // The project's product state is set once, for Guid.Empty, before any row is
                // handled, with the same arguments ImportFromPrice passes.
                _project.SetCatalogProductState(Guid.Empty, CatalogProductState.Undefined, false, _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.CatalogProductsLinkingAlgorithm2),
                    _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.CatalogProductsLinkingAlgorithm2Analogs), _project.GetPointOfSale(Guid.Empty)); // средняя цена = -1

                // The name caches are created anew for each import and must exist before the first
                // ImportRecordCSV call, which reads them without a null check. Their keys are
                // names exactly as read.
                _cachedImportBrends = new Dictionary<string, Guid>();
                _cachedImportCategories = new Dictionary<string, Guid>();

                #endregion Строим кэш записей

                while (!csv.EndOfRecords)
                {
                    try
                    {
                        CSVRecord record = csv.ReadRecord();


                        // The counter moves on after each record is read. It therefore counts
                        // every record read, whether that record ends up imported, unchanged,
                        // skipped or rejected.
                        CurrentIndex++;
                        // The return value is not used here. Rejected rows are already in the
                        // error list and, for constraint errors, in the retry queue.
                        ImportRecordCSV(record, methods, brendColumn, nameColumn, priceColumn,
                            stockColumn, pictureColumn, articleColumn, parentArticleColumn, categoryColumn,
                            childOptionsColumn, attributesColumn, attributeValuesColumn, productPublishColumn,
                            cultureClonePoint, allCachedProducts, allCachedCategories, allCachedBrends, ref processedIds);
                    }
                    finally
                    {
                        // The finally block reports progress even when reading or importing
                        // throws, before the exception leaves the loop.
                        CallOnProgress(CurrentIndex, linesCount);
                    }

                    #region Только первые 100 строк

                    // The loop stops once 100 data rows have been read: the counter started at 1,
                    // so it reaches 101 after the hundredth row. A file of 250 rows therefore
                    // imports at most its first 100.
                    if (CurrentIndex == 101) break;
                    #endregion
                }
            }

            // The retry pass runs after all rows have been read, so each row that failed on a
            // constraint is tried again with every other row already handled. Walking from the
            // last entry down means removing entry i never shifts the lower entries still to be
            // visited.
            for (int i = _importErrorsToRetry.Count - 1; i >= 0; i--)
            {
                CSVRecord record = _importErrorsToRetry[i];
                if (record != null)
                {
                    // The old error entry is removed before the retry. If the row fails again,
                    // ImportRecordCSV appends a new error, so the row is listed again only if the
                    // retry fails too.
                    _lastImportErrorRecords.RemoveAt(i);
                    ImportRecordCSV(record, methods, brendColumn, nameColumn, priceColumn,
                                stockColumn, pictureColumn, articleColumn, parentArticleColumn, categoryColumn,
                                childOptionsColumn, attributesColumn, attributeValuesColumn, productPublishColumn,
                                cultureClonePoint, allCachedProducts, allCachedCategories, allCachedBrends, ref processedIds);
                }

            }

            #endregion Комбинированный прогон 1 для выбора родителей и создания новых записей

            #region Удаляем лишние записи

            // Runs after the retry pass and passes the ids collected for unchanged rows.
            if ((methods & CatalogImportMethods.ClearExcess) == CatalogImportMethods.ClearExcess)
            {
                _project.ClearExcessCatalogRecords(processedIds);
            }

            #endregion Удаляем лишние записи

            #region Проверяем связи на одинаковость брендов

            // шерудить надо над всеми, но только удалять не дочерние
            var tops = _project.GetHierarchyOfCatalogProducts(_project.GetCatalogProducts(CatalogProductVisibleProperties.None,
                string.Empty, Guid.Empty, Project.CatalogProductsWalkOptions.DisableCompressing, null), false);
            // Checks brands after all rows are in: every item under a top-level product whose
            // brand differs from that product's brand is reported and deleted. The hierarchy is
            // built from a product list fetched now, so products created or changed by this import
            // are included.
            foreach (CatalogProduct top in tops)
            {
                #region Для текущей записи ищем все дочерние и превращаем
                // выгружаем всех в обратном порядке
                INamedHierarchy<CatalogProduct> enumerator = top;
                // Items are visited from the last position to the first.
                for (int i = enumerator.ItemsCount - 1; i >= 0; i--)
                {
                    CatalogProduct product = enumerator.GetItemByPosition(i);
                    if (product.BrendId != top.BrendId)
                    {
                        // An item with no recorded row was not created or changed by this import.
                        // It is skipped and left in the catalog, since there is no row to report
                        // it with.
                        if (_productsCSVRecords.ContainsKey(product.Id) == false)
                        {
                            Assert.Fail();
                            continue;
                        }

                        // The mismatch is reported with the row that produced the product, marked
                        // as not retryable, and the product is then deleted.
                        AddImportError(_productsCSVRecords[product.Id], Properties.Resources.PM_ETL_CATALOG_IMPORT_ERROR_BREND, false);
                        _project.DeleteCatalogProduct(product.Id, false);
                    }
                }

                #endregion Для текущей записи ищем все дочерние и превращаем
            }

            #endregion Проверяем связи на одинаковость брендов

            #endregion Работаем с файлом прайс-листа

            // The counter started at 1 for the header, so one less is the number of data rows
            // read: 3 rows leave it at 4 and the method returns 3. Rejected rows count too, so
            // this is rows read, not products written.
            CurrentIndex--;

            return CurrentIndex;
        }

        /// <summary>
        /// Позволяет импортировать записи прайс-листа в каталог проекта PriceMatcher.
        /// </summary>
        /// <param name="methods">Методы загрузки.</param>
        /// <param name="priceId">ID прайса.</param>
        /// <param name="link">Линковать ли товары при загрузке.</param>
        /// <returns>Количество загруженных записей.</returns>
        public int ImportFromPrice(CatalogImportMethods methods, Guid priceId, bool link = false)
        {
            // Imports the records of one price as new catalog products. Only the error list and
            // retry queue are reset here, and this method never replays the retry queue.
            _lastImportErrorRecords = new List<string[]>();
            _importErrorsToRetry = new List<CSVRecord>();

            #region Выполняем удаление предыдущих записей если необходимо

            // ClearAll runs before the product snapshot, as in ImportCSV.
            if ((methods & CatalogImportMethods.ClearAll) == CatalogImportMethods.ClearAll)
            {
                _project.ClearCatalog();
            }

            #endregion Выполняем удаление предыдущих записей если необходимо

            // Counts every record visited, deleted ones included, and is the value returned.
            int CurrentIndex = 0;

            INamedHierarchy<CatalogProduct> allCachedProducts = new NamedHierarchy<CatalogProduct>();
            foreach (CatalogProduct p in _project.WalkCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, Guid.Empty, Project.CatalogProductsWalkOptions.None))
            {
                allCachedProducts.Add(p);
            }

            _project.SetCatalogProductState(Guid.Empty, CatalogProductState.Undefined, false, _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.CatalogProductsLinkingAlgorithm2),
                    _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.CatalogProductsLinkingAlgorithm2Analogs), _project.GetPointOfSale(Guid.Empty)); // средняя цена = -1

            IHierarchy<PriceRecord> priceRecords = _project.GetPriceRecords(priceId);

            List<Guid> processedIds = new List<Guid>();

            // The default point of sale is used for currency conversion of each record's price.
            PointOfSale defaultSite = _project.GetPointOfSale(Guid.Empty); // точка продаж по умолчанию
            
            // This list of existing products is passed to ImportRecordFromPrice, which appends
            // each product it adds. Articles generated later in the loop therefore take products
            // created earlier in it into account.
            List<CatalogProduct> existingProducts = _project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, Guid.Empty, Project.CatalogProductsWalkOptions.None);

            // The name caches are created for this import and must exist before
            // ImportRecordFromPrice reads them.
            _cachedImportBrends = new Dictionary<string, Guid>();
            _cachedImportCategories = new Dictionary<string, Guid>();

            for (int i = 0; i < priceRecords.ItemsCount; i++)
            {
                try
                {
                    PriceRecord record = priceRecords.GetItemByPosition(i);


                    CurrentIndex++;
                    // Deleted records advance the counter and the progress but are not imported.
                    if (record.IsDeleted == false)
                    {
                        ImportRecordFromPrice(record, methods, allCachedProducts, defaultSite, ref processedIds, existingProducts, link);
                    }
                }
                finally
                {
                    // Progress is measured against the number of records in the price, deleted
                    // ones included.
                    CallOnProgress(CurrentIndex, priceRecords.ItemsCount);
                }

                #region Только первые 100 строк

                // Trial limit. The counter counts records, so the loop stops after the hundredth.
                if (CurrentIndex == 100) break;
                #endregion
            }

            #region Удаляем лишние записи

            // Same rule as in ImportCSV: processedIds is passed to ClearExcessCatalogRecords when
            // ClearExcess is set.
            if ((methods & CatalogImportMethods.ClearExcess) == CatalogImportMethods.ClearExcess)
            {
                _project.ClearExcessCatalogRecords(processedIds);
            }

            #endregion Удаляем лишние записи

            // Number of records visited, at most 100, including deleted records and records that
            // failed to import.
            return CurrentIndex;
        }

        /// <summary>
        /// Импортировать запись прайса из программы
        /// </summary>
        /// <param name="record">Запись</param>
        /// <param name="methods">Методы разбора</param>
        /// <param name="allCachedProducts">Кэш</param>
        /// <param name="defaultSite">Сайт по умолчанию</param>
        /// <param name="processedIds">Уже обработанные Id</param>
        /// <param name="link">Линковать ли товары при загрузке</param>
        /// <returns></returns>
        private bool ImportRecordFromPrice(PriceRecord record, CatalogImportMethods methods, INamedHierarchy<CatalogProduct> allCachedProducts,
            PointOfSale defaultSite, ref List<Guid> processedIds, List<CatalogProduct> existingProducts, bool link = false)
        {
            // так как свойств у прайса меньше, нежели у каталога, то все данные берем отсюда
            PriceRevision lastRev = record.Values[record.RevisionsCount - 1];
            // Takes price and currency from the newest revision, so the record must have at least
            // one revision.
            double price = lastRev.Price;
            Currency priceCurrency = lastRev.Currency;
            Currency dealersCurrency = _project.DealersDefaultCurrency;

            // When the price's currency differs from the project's dealer currency, the price goes
            // through GetRubles or GetDollars with the default point of sale. Which one is used
            // depends on whether the dealer currency is the ruble or the dollar. For any other
            // dealer currency the price is kept as it is.
            if (priceCurrency != dealersCurrency)
            {
                // дилерская валюта задана, происходит конвертация                
                if (dealersCurrency == Currency.Ruble) // в рубли
                {
                    price = _project.GetRubles(price, defaultSite);
                }
                else if (dealersCurrency == Currency.Dollar) // в доллары
                {
                    price = _project.GetDollars(price, defaultSite);
                }
            }

            // Only the name and price come from the record; the other fields are fixed. Stock is
            // 100, and the brand, category, both articles and the text fields are empty. The empty
            // brand therefore always resolves to the undefined brand, and the empty category to
            // the project's category for the empty name.
            double sPrice = price;
            int sStock = 100;
            string sPicture = string.Empty;
            string sName = record.Name;
            string sBrendName = string.Empty;
            string sArticle = string.Empty;
            string sParentArticle = string.Empty;
            string sCategory = string.Empty;
            string sChildOptions = string.Empty;
            string sAttributes = string.Empty;
            string sAttributeValues = string.Empty;
            string sProductPublish = string.Empty;

            #region Создание записи

            // Only ImportNew has an effect: there is no lookup of an existing product, so each
            // live record becomes a new product, and with ImportExisting alone nothing is
            // imported.
            if ((methods & CatalogImportMethods.ImportNew) == CatalogImportMethods.ImportNew)
            {
                // в кэширование вставок
                Guid gBrendId = _cachedImportBrends.ContainsKey(sBrendName) ? _cachedImportBrends[sBrendName] : Guid.Empty;
                // Because the brand name is always empty, the first record stores the undefined
                // brand's id under the empty key, and every later record takes it from the cache.
                if (gBrendId == Guid.Empty)
                {
                    #region Выясняем ID бренда

                    if (string.IsNullOrEmpty(sBrendName))
                    {
                        gBrendId = _project.GetUndefinedBrend().Id;
                    }
                    else
                    {
                        // не через нашу новую процедуру, потому что тогда пристрастный ввод будет записывать ещё и учётные строки в бренд а это нам не нужно
                        foreach (Brend br in _project.WalkAllBrends())
                        {
                            if (br.Name == sBrendName)
                            {
                                gBrendId = br.Id;

                                break;
                            }
                        }

                        if (gBrendId == Guid.Empty)
                        {
                            // еще раз щас не нужно проверять на ввод пристрастный
                            gBrendId = _project.AddBrend(Guid.NewGuid(), sBrendName).Id;
                        }
                    }

                    // сохраняем результат
                    if (_cachedImportBrends.ContainsKey(sBrendName) == false)
                    {
                        _cachedImportBrends.Add(sBrendName, gBrendId);
                    }

                    #endregion Выясняем ID бренда
                }
                // With the empty category name the cache is never consulted, so every record asks
                // the project for the empty-named category and adds it if it is missing.
                Guid gCategoryId = ((!string.IsNullOrEmpty(sCategory)) && (_cachedImportCategories.ContainsKey(sCategory))) ? _cachedImportCategories[sCategory] : Guid.Empty;
                if (gCategoryId == Guid.Empty)
                {
                    // не был кэширован, щас выясним
                    if (string.IsNullOrEmpty(sCategory))
                    {
                        sCategory = string.Empty;
                    }
                    gCategoryId = _project.GetCategoryId(sCategory);

                    if (gCategoryId == Guid.Empty)
                    {
                        // не была найдена
                        gCategoryId = _project.AddCategory(sCategory);
                    }

                    // резульатат всегда сохраняем (так как пристрастный ввод -- то каждый раз выдает другой результат (Guid))
                    if (_cachedImportCategories.ContainsKey(sCategory) == false)
                    {
                        _cachedImportCategories.Add(sCategory, gCategoryId);
                    }
                }

                // алгоритм был гарантирован в прогоне 1
                if (string.IsNullOrEmpty(sArticle) && string.IsNullOrEmpty(sParentArticle)) // только если не заполнены обе колонки,
                {
                    // оба артикля не заполнены и наименование отлично, считаем что надо автоматически построить артикли                    
                    sArticle = existingProducts == null ? _project.BuildArticleForParentProduct(gBrendId, sBrendName, true)
                        : _project.BuildArticleForParentProduct(gBrendId, sBrendName, existingProducts, true);
                }

                // Both article fields are always empty here, so an article is always generated.
                // The overload that takes existingProducts is used when that list is given;
                // otherwise the project generates the article alone.
                CatalogProduct product = new CatalogProduct(Guid.NewGuid(), gBrendId, sName, sPrice, -1, null, sStock, sPicture, null, null, true, sArticle, sParentArticle,
                    gCategoryId, sChildOptions, sAttributes, sAttributeValues, sProductPublish, CatalogProductState.Undefined, false, false, -1, true, true);

                try
                {
                    _project.AddCatalogProduct(product, false);
                    // Adding the new product to existingProducts right after it is stored lets the
                    // next generated article take it into account.
                    existingProducts.Add(product); // товар добавлен, данные о нём добавлены в каталог

                    // With link set, the new product is linked to this price record by the
                    // record's index. The link uses the same special-dealer index sets and default
                    // point of sale as the state reset in ImportFromPrice.
                    if (link)
                    {
                        // нужно линковать товар
                        Dictionary<int, bool> CatalogLinkingPriceRecordsIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.CatalogProductsLinkingAlgorithm2);
                        Dictionary<int, bool> CatalogSynonymsLinkingPriceRecordsIndexes = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.CatalogProductsLinkingAlgorithm2Analogs);
                        _project.AddLink(product.Id, record.Index, CatalogLinkingPriceRecordsIndexes, CatalogSynonymsLinkingPriceRecordsIndexes, _project.GetPointOfSale(Guid.Empty));
                    }
                }
                catch (PMCatalogAddProductException exa)
                {
                    // The error is reported with the record's name and last price; it is not
                    // queued for retry.
                    AddImportError(record, exa.Message);
                    return false; // это произошло, если такой товар уже создан (например, мы добавили двух детей с одинаковыми "артиклями", при этом без родителей)
                }
            }

            #endregion Создание записи

            // Returns true after a successful add, and also when ImportNew is not set and nothing
            // was done.
            return true;           
        }

        /// <summary>
        /// Позволяет экспортировать каталог проекта PriceMatcher в CSV-документ.
        /// </summary>
        /// <param name="products">Коллекция товаров.</param>
        /// <param name="fullSize">Полный размер коллекции.</param>
        /// <param name="csvFileName">Имя файла CSV.</param>
        /// <param name="encoding">Кодировка.</param>
        /// <param name="valueBordersCharacter">Граничный символ значения.</param>
        /// <param name="valuesSeparator">Разделитель значения.</param>
        /// <param name="decimalPoint">Разделитель точки.</param>
        /// <param name="brendColumn">Колонка для бренда.</param>
        /// <param name="nameColumn">Колонка для имени.</param>
        /// <param name="priceColumn">Колонка для цены.</param>
        /// <param name="stockColumn">Колонка для количества на складе.</param>
        /// <param name="pictureColumn">Колонка для изображений.</param>
        /// <param name="articleColumn">Колонка для артикула.</param>
        /// <param name="parentArticleColumn">Колонка для родительского артикула.</param>
        /// <param name="categoryColumn">Колонка для категории.</param>
        /// <param name="childOptionsColumn">Колонка для дочерних опций.</param>
        /// <param name="attributesColumn">Колонка для атрибутов.</param>
        /// <param name="attributeValuesColumn">Колонка для значения атрибутов.</param>
        /// <param name="productPublishColumn">Колонка для опубликования продукта</param>
        /// <param name="linksExistColumn">Колонка для Признака привязки записи прайс-листа к записи каталога</param>
        /// <param name="brendToExport">Экспортировать ли бренд в файл.</param>
        /// <param name="nameToExport">Экспортировать ли имя в файл.</param>
        /// <param name="priceToExport">Экспортировать ли цену в файл.</param>
        /// <param name="stockToExport">Экспортировать ли количество на складе в файл.</param>
        /// <param name="pictureToExport">Экспортировать ли изображения в файл.</param>
        /// <param name="articleToExport">Экспортировать ли артикула в файл.</param>
        /// <param name="parentArticleToExport">Экспортировать ли родительские артикулы в файл.</param>
        /// <param name="categoryToExport">Экспортировать ли категорию в файл.</param>
        /// <param name="childOptionsToExport">Экспортировать ли дочерние опции в файл.</param>        
        /// <param name="attributesToExport">Экспортировать ли атрибуты в файл.</param>
        /// <param name="attributeValuesToExport">Экспортировать ли значения атрибутов в файл.</param>
        /// <param name="productPublishToExport">Экспортировать ли сведения об опубликовании продукта в файл.</param>        
        /// <param name="linksExistToExport">Экспортировать ли сведения о привязки записи прайс-листа к записи каталога.</param>
        /// <returns>Количество выгруженных записей.</returns>
        public int ExportCSV(List<CatalogProduct> products, int fullSize, string csvFileName, Encoding encoding, char valueBordersCharacter,
            string valuesSeparator, string decimalPoint,
            string brendColumn, string nameColumn, string priceColumn, string stockColumn, string pictureColumn, string articleColumn, string parentArticleColumn,
            string categoryColumn, string childOptionsColumn, string attributesColumn, string attributeValuesColumn, string productPublishColumn, string linksExistColumn,
            bool brendToExport, bool nameToExport, bool priceToExport, bool stockToExport, bool pictureToExport, bool articleToExport,
            bool parentArticleToExport, bool categoryToExport, bool childOptionsToExport,
            bool attributesToExport, bool attributeValuesToExport, bool productPublishToExport, bool linksExistToExport)
        {
            #region Выясняем, хватает ли колонок

            // Every field chosen for export needs a column name. The first missing one throws
            // before the file is created.
            if ((brendToExport) && (string.IsNullOrEmpty(brendColumn)))
            {
                throw new PMETLCatalogExportNoBrendColumnException();
            }

            if ((nameToExport) && (string.IsNullOrEmpty(nameColumn)))
            {
                throw new PMETLCatalogExportNoNameColumnException();
            }

            if ((priceToExport) && (string.IsNullOrEmpty(priceColumn)))
            {
                throw new PMETLCatalogExportNoPriceColumnException();
            }

            if ((stockToExport) && (string.IsNullOrEmpty(stockColumn)))
            {
                throw new PMETLCatalogExportNoStockColumnException();
            }

            if ((pictureToExport) && (string.IsNullOrEmpty(pictureColumn)))
            {
                throw new PMETLCatalogExportNoPictureColumnException();
            }

            if ((articleToExport) && (string.IsNullOrEmpty(articleColumn)))
            {
                throw new PMETLCatalogExportNoArticleColumnException();
            }

            if ((parentArticleToExport) && (string.IsNullOrEmpty(parentArticleColumn)))
            {
                throw new PMETLCatalogExportNoParentArticleColumnException();
            }

            if ((categoryToExport) && (string.IsNullOrEmpty(categoryColumn)))
            {
                throw new PMETLCatalogExportNoCategoryColumnException();
            }

            if ((childOptionsToExport) && (string.IsNullOrEmpty(childOptionsColumn)))
            {
                throw new PMETLCatalogExportNoChildOptionsColumnException();
            }

            if ((attributesToExport) && (string.IsNullOrEmpty(attributesColumn)))
            {
                throw new PMETLCatalogExportNoAttributesColumnException();
            }

            if ((attributeValuesToExport) && (string.IsNullOrEmpty(attributeValuesColumn)))
            {
                throw new PMETLCatalogExportNoAttributeValuesColumnException();
            }

            if ((productPublishToExport) && (string.IsNullOrEmpty(productPublishColumn)))
            {
                throw new PMETLCatalogExportNoProductPublishColumnException();
            }

            if ((linksExistToExport) && (string.IsNullOrEmpty(linksExistColumn)))
            {
                throw new PMETLCatalogExportNoLinksExistColumnException();
            }
            #endregion Выясняем, хватает ли колонок

            // Numbers are written with a writable copy of the current culture whose decimal
            // separator is the caller's, so 1234.5 with "," becomes "1234,5".
            CultureInfo cultureClonePoint = new CultureInfo(CultureInfo.CurrentCulture.LCID, true);
            cultureClonePoint.NumberFormat.NumberDecimalSeparator = decimalPoint;

            // Starts at 1 and moves on only after a record is written. The method returns one less
            // than its final value, which is the number of data records written.
            int CurrentIndex = 1; // первый прогон

            using (CSVWriter writer = new CSVWriter(csvFileName, encoding))
            {
                writer.SetValueBordersCharacter(valueBordersCharacter);
                writer.SetValuesSeparator(valuesSeparator);
                writer.SetMarkAnyBorders(true);

                #region Записываем заголовок

                // The header order is fixed here, and the value loop below appends values in
                // exactly the same order. A change to one order must be made to the other, or
                // values land under the wrong headers.
                List<string> sColumnList = new List<string>();
                if (categoryToExport) { sColumnList.Add(categoryColumn); }
                if (brendToExport) { sColumnList.Add(brendColumn); }
                if (nameToExport) { sColumnList.Add(nameColumn); }
                if (priceToExport) { sColumnList.Add(priceColumn); }
                if (articleToExport) { sColumnList.Add(articleColumn); }
                if (parentArticleToExport) { sColumnList.Add(parentArticleColumn); }
                if (stockToExport) { sColumnList.Add(stockColumn); }
                if (productPublishToExport) { sColumnList.Add(productPublishColumn); }
                if (linksExistToExport) { sColumnList.Add(linksExistColumn); }
                if (attributesToExport) { sColumnList.Add(attributesColumn); }
                if (attributeValuesToExport) { sColumnList.Add(attributeValuesColumn); }
                if (pictureToExport) { sColumnList.Add(pictureColumn); }
                if (childOptionsToExport) { sColumnList.Add(childOptionsColumn); }

                // With no field chosen, no header is written; the loop below still runs and writes
                // an empty record per product.
                if (sColumnList.Count > 0)
                {
                    writer.WriteHeader(sColumnList.ToArray());
                }

                #endregion Записываем заголовок

                #region Записываем данные

                // Per-export caches from id to name, so each category and brand is fetched from
                // the project once however many products share it.
                Dictionary<Guid, string> flushCategories = new Dictionary<Guid, string>();
                Dictionary<Guid, string> flushBrends = new Dictionary<Guid, string>();

                // fullSize is only the progress total; the loop runs over products.Count. With
                // fullSize 0 or less, only the header is written.
                if (fullSize > 0)
                {
                    CallOnProgress(CurrentIndex, fullSize);

                    for (int i = 0; i < products.Count; i++)
                    {
                        CatalogProduct product = products[i];
                        try
                        {

                            List<string> values = new List<string>();

                            if (categoryToExport)
                            {
                                string j = string.Empty;
                                if (flushCategories.ContainsKey(product.CategoryId))
                                {
                                    j = flushCategories[product.CategoryId];
                                }
                                else
                                {
                                    // On a cache miss the category name comes from the project and
                                    // is stored for later products with the same id, Guid.Empty
                                    // included.
                                    j = _project.GetCategoryName(product.CategoryId);
                                    flushCategories.Add(product.CategoryId, j);
                                }
                                values.Add(j);
                            }


                            if (brendToExport)
                            {
                                string j = string.Empty;
                                if (flushBrends.ContainsKey(product.BrendId))
                                {
                                    j = flushBrends[product.BrendId];
                                }
                                else
                                {
                                    // Brand names are fetched through GetBrend and cached by id in
                                    // the same way.
                                    j = _project.GetBrend(product.BrendId).Name;
                                    flushBrends.Add(product.BrendId, j);
                                }
                                values.Add(j);
                            }

                            if (nameToExport)
                            {
                                string sName = product.Name;
                                // From the 101st product on (index 100), the name is replaced by
                                // the demo text, while the record's other fields are still
                                // written.
                                if (i >= 100)
                                {
                                    sName = Properties.Resources.PM_ETL_CATALOG_EXPORT_DEMO;
                                }

                                values.Add(sName);
                            }
                            else if (i >= 100)
                            {
                                // Without a name column there is no name to replace, so the export
                                // stops at 100 records instead. The finally block still reports
                                // progress as the loop is left.
                                break;                                
                            }

                            if (priceToExport)
                            {
                                string sPrice = string.Empty;
                                double fPrice = product.Price;

                                // Top-level products, those with no parent article, get an empty
                                // price, as does a price of double.MaxValue. Other prices are
                                // formatted with the chosen decimal separator, so 99.9 with ","
                                // becomes "99,9".
                                if (string.IsNullOrEmpty(product.ParentArticle) || (fPrice == double.MaxValue))
                                {
                                    sPrice = string.Empty;
                                }
                                else
                                {
                                    sPrice = fPrice.ToString(cultureClonePoint);
                                }

                                values.Add(sPrice);
                            }

                            if (articleToExport)
                            {
                                values.Add(product.Article);
                            }

                            if (parentArticleToExport)
                            {
                                values.Add(product.ParentArticle);
                            }

                            if (stockToExport)
                            {
                                // Stock is formatted with the same culture; an integer has no
                                // decimal separator to replace.
                                values.Add(product.Stock.ToString(cultureClonePoint));
                            }

                            if (productPublishToExport)
                            {
                                string pp = product.ProductPublish;
                                values.Add(pp);
                            }

                            #region Привязан ли товар к прайс-листу
                            if (linksExistToExport)
                            {
                                bool haveLinks = false;
                                // A top-level product counts as linked when any of its children
                                // has a link to a price record that exists and is not deleted; the
                                // search stops at the first such link. A child counts only its own
                                // links.
                                if (string.IsNullOrEmpty(product.ParentArticle))
                                {
                                    // товар - родитель, проверяем привязанность всех товаров-детей
                                    foreach (CatalogProduct child in _project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, product).Values)
                                    {
                                        foreach (Link link in _project.GetLinks(child.Id))
                                        {
                                            PriceRecord linkedRecord = _project.GetPriceRecord(link.PriceRecordIndex);
                                            // A link whose price record is missing or deleted does
                                            // not count.
                                            if (linkedRecord != null && !linkedRecord.IsDeleted)
                                            {
                                                haveLinks = true;
                                                break;
                                            }
                                        }

                                        if (haveLinks)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // ребенок, проверяем его привязанность    
                                    foreach (Link link in _project.GetLinks(product.Id))
                                    {
                                        PriceRecord linkedRecord = _project.GetPriceRecord(link.PriceRecordIndex);
                                        if (linkedRecord != null && !linkedRecord.IsDeleted)
                                        {
                                            haveLinks = true;
                                            break;
                                        }
                                    }
                                }

                                // Written as the text "1" or "0".
                                values.Add(haveLinks ? "1" : "0");
                            }
                            #endregion Привязан ли товар к прайс-листу

                            if (attributesToExport)
                            {
                                values.Add(product.Attributes);
                            }

                            if (attributeValuesToExport)
                            {
                                values.Add(product.AttributeValues);
                            }

                            if (pictureToExport)
                            {
                                values.Add(product.Picture);
                            }

                            if (childOptionsToExport)
                            {
                                values.Add(product.ChildOptions);
                            }

                            writer.WriteRecord(values.ToArray());

                            // Counted only after WriteRecord returns, so a record whose write
                            // throws is not counted.
                            CurrentIndex++;
                        }
                        finally
                        {
                            // Progress is reported against fullSize after every product, even when
                            // building or writing the record throws.
                            CallOnProgress(CurrentIndex, fullSize);
                        }
                    }
                }

                #endregion Записываем данные
            }

            // в качестве количества возвращаем количество созданных строк
            return CurrentIndex - 1;
        }

        /// <summary>
        /// Позволяет экспортировать каталог проекта PriceMatcher в XLS-документ.
        /// </summary>
        /// <param name="products">Коллекция товаров.</param>
        /// <param name="fullSize">Полный размер коллекции.</param>
        /// <param name="xlsFileName">Имя файла. Xls.</param>
        /// <param name="brendColumn">Колонка для бренда.</param>
        /// <param name="nameColumn">Колонка для имени.</param>
        /// <param name="priceColumn">Колонка для цены.</param>
        /// <param name="stockColumn">Колонка для количества на складе.</param>
        /// <param name="pictureColumn">Колонка для изображений.</param>
        /// <param name="articleColumn">Колонка для артикула.</param>
        /// <param name="parentArticleColumn">Колонка для родительского артикула.</param>
        /// <param name="categoryColumn">Колонка для категории.</param>
        /// <param name="childOptionsColumn">Колонка для дочерних опций.</param>
        /// <param name="attributesColumn">Колонка для атрибутов.</param>
        /// <param name="attributeValuesColumn">Колонка для значения атрибутов.</param>
        /// <param name="productPublishColumn">Колонка для опубликования продукта</param>
        /// <param name="linksExistColumn">Колонка для сведений о привязки записи прайс-листа к записи каталога</param>
        /// <param name="brendToExport">Экспортировать ли бренд в файл.</param>
        /// <param name="nameToExport">Экспортировать ли имя в файл.</param>
        /// <param name="priceToExport">Экспортировать ли цену в файл.</param>
        /// <param name="stockToExport">Экспортировать ли количество на складе в файл.</param>
        /// <param name="pictureToExport">Экспортировать ли изображения в файл.</param>
        /// <param name="articleToExport">Экспортировать ли артикула в файл.</param>
        /// <param name="parentArticleToExport">Экспортировать ли родительские артикулы в файл.</param>
        /// <param name="categoryToExport">Экспортировать ли категорию в файл.</param>
        /// <param name="childOptionsToExport">Экспортировать ли дочерние опции в файл.</param>
        /// <param name="attributesToExport">Экспортировать ли атрибуты в файл.</param>
        /// <param name="attributeValuesToExport">Экспортировать ли значения атрибутов в файл.</param>
        /// <param name="productPublishToExport">Экспортировать ли сведения об опубликовании продукта в файл.</param>
        /// <param name="linksExistToExport">Экспортировать ли сведения о привязки записи прайс-листа к записи каталога.</param>
        /// <param name="oneColumn">Экспорт в одну колонку.</param>
        /// <param name="utType">Тип выгрузки</param>
        /// <param name="uvView">Ракурс экспорта</param>
        /// <param name="bWithHeader">Выгрузить с заголовком</param>
        /// <param name="bCostToexport">Выгрузить с ценами торговых точек</param>      
        /// <returns>Количество выгруженных записей.</returns>
        public int ExportXLS(List<CatalogProduct> products, int fullSize, string xlsFileName,
            string brendColumn, string nameColumn, string priceColumn, string stockColumn, string pictureColumn, string articleColumn,
            string parentArticleColumn, string categoryColumn, string childOptionsColumn, string attributesColumn, 
            string attributeValuesColumn, string productPublishColumn, string linksExistColumn,
            bool brendToExport, bool nameToExport, bool priceToExport, bool stockToExport, bool pictureToExport,
            bool articleToExport, bool parentArticleToExport, bool categoryToExport, bool childOptionsToExport, bool attributesToExport,
            bool attributeValuesToExport, bool productPublishToExport, bool linksExistToExport, bool oneColumn,
            UploadingType utType, UploadingView uvView, bool bWithHeader, bool bCostToexport, string sCostColumn, bool bParentNameToExport, string sParentNameColumn)
        {
            #region Выясняем, хватает ли колонок

            // In one-column mode everything goes into column A: the name column is forced to A
            // before validation, and no values of other fields are collected or written.
            if (oneColumn)
            {
                nameColumn = "A";
            }

            // Validation happens before Excel is started, so an empty file name or a missing
            // column name fails without opening a workbook.
            if (string.IsNullOrEmpty(xlsFileName))
            {
                throw new PMETLCatalogExportNoFileException();
            }

            if ((brendToExport) && (string.IsNullOrEmpty(brendColumn)))
            {
                throw new PMETLCatalogExportNoBrendColumnException();
            }

            if ((nameToExport) && (string.IsNullOrEmpty(nameColumn)))
            {
                throw new PMETLCatalogExportNoNameColumnException();
            }

            if ((priceToExport) && (string.IsNullOrEmpty(priceColumn)))
            {
                throw new PMETLCatalogExportNoPriceColumnException();
            }

            if ((stockToExport) && (string.IsNullOrEmpty(stockColumn)))
            {
                throw new PMETLCatalogExportNoStockColumnException();
            }

            if ((pictureToExport) && (string.IsNullOrEmpty(pictureColumn)))
            {
                throw new PMETLCatalogExportNoPictureColumnException();
            }

            if ((articleToExport) && (string.IsNullOrEmpty(articleColumn)))
            {
                throw new PMETLCatalogExportNoArticleColumnException();
            }

            if ((parentArticleToExport) && (string.IsNullOrEmpty(parentArticleColumn)))
            {
                throw new PMETLCatalogExportNoParentArticleColumnException();
            }

            if ((categoryToExport) && (string.IsNullOrEmpty(categoryColumn)))
            {
                throw new PMETLCatalogExportNoCategoryColumnException();
            }

            if ((childOptionsToExport) && (string.IsNullOrEmpty(childOptionsColumn)))
            {
                throw new PMETLCatalogExportNoChildOptionsColumnException();
            }

            if ((attributesToExport) && (string.IsNullOrEmpty(attributesColumn)))
            {
                throw new PMETLCatalogExportNoAttributesColumnException();
            }

            if ((attributeValuesToExport) && (string.IsNullOrEmpty(attributeValuesColumn)))
            {
                throw new PMETLCatalogExportNoAttributeValuesColumnException();
            }

            if ((productPublishToExport) && (string.IsNullOrEmpty(productPublishColumn)))
            {
                throw new PMETLCatalogExportNoProductPublishColumnException();
            }

            if ((linksExistToExport) && (string.IsNullOrEmpty(linksExistColumn)))
            {
                throw new PMETLCatalogExportNoLinksExistColumnException();
            }

            // Cost and parent-name columns follow the same rule as the other fields: a chosen
            // field needs a column name.
            if (bCostToexport && string.IsNullOrEmpty(sCostColumn))
            {
                throw new PMETLCatalogExportNoCostColumnException();
            }
            if (bParentNameToExport && string.IsNullOrEmpty(sParentNameColumn))
            {
                throw new PMETLCatalogExportNoParenNameColumnException();
            }

            #endregion Выясняем, хватает ли колонок

            // The Excel wrapper is disposed at the end of the using block, after the document is
            // saved.
            using (OLEExcel xls = new OLEExcel())
            {
                #region Инициализация Excel

                try
                {
                    // A missing Excel installation reported by SetVisibility surfaces as
                    // PMETLInternalException, with the caught exception as its inner exception.
                    xls.SetVisibility(false);
                }
                catch (ExcelApplicationNotInstalledException exa)
                {
                    throw new PMETLInternalException(exa.Message, exa);
                }

                // Creates a new workbook and names its current worksheet from a resource.
                xls.CreateDocument();
                xls.SetCurrentWorksheetName(Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_SHEETNAME);

                #region Заголовки

                // Counts the fields to be written, with or without headers. It decides whether any
                // data is written and is the divisor of progress while columns are written.
                int fieldsCount = 0; // количество заполненных полей
                
                if (oneColumn)
                {
                    // One-column mode writes an empty first cell and counts the single name field.
                    xls.SetRangeValue("A1", string.Empty);
                    fieldsCount++;
                }
                else
                {
                    // Each chosen field adds to fieldsCount whether or not bWithHeader asks for
                    // header text; the header text goes in row 1 of that field's column.
                    if (categoryToExport) { if (bWithHeader) xls.SetRangeValue(categoryColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_CATEGORY); fieldsCount++; }
                    if (brendToExport) { if (bWithHeader) xls.SetRangeValue(brendColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_BREND_NATIVE); fieldsCount++; }
                    if (nameToExport) { if (bWithHeader) xls.SetRangeValue(nameColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_NAME_NATIVE); fieldsCount++; }
                    if (priceToExport) { if (bWithHeader) xls.SetRangeValue(priceColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_PRICE_NATIVE); fieldsCount++; }
                    if (articleToExport) { if (bWithHeader) xls.SetRangeValue(articleColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_ARTICLE); fieldsCount++; }
                    if (parentArticleToExport) { if (bWithHeader) xls.SetRangeValue(parentArticleColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_PARENTARTICLE); fieldsCount++; }
                    if (stockToExport) { if (bWithHeader) xls.SetRangeValue(stockColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_STOCK_NATIVE); fieldsCount++; }
                    if (productPublishToExport) { if (bWithHeader) xls.SetRangeValue(productPublishColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_PRODUCTPUBLISH); fieldsCount++; }
                    if (linksExistToExport) { if (bWithHeader) xls.SetRangeValue(linksExistColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_LINKSEXIST); fieldsCount++; }
                    if (attributesToExport) { if (bWithHeader) xls.SetRangeValue(attributesColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_ATTRIBUTES); fieldsCount++; }
                    if (attributeValuesToExport) { if (bWithHeader) xls.SetRangeValue(attributeValuesColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_ATTRIBUTEVALUES); fieldsCount++; }
                    if (pictureToExport) { if (bWithHeader) xls.SetRangeValue(pictureColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_PICTURE); fieldsCount++; }
                    if (childOptionsToExport) { if (bWithHeader) xls.SetRangeValue(childOptionsColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_CHILDOPTIONS); fieldsCount++; }
                }

                Dictionary<Guid, string> clumnsToPoints = new Dictionary<Guid, string>();
                // All points of sale are fetched even when costs are not exported; the same
                // collection is walked again when cost values are collected and written.
                INamedHierarchy<PointOfSale> pointsOfSales = _project.GetAllPointsOfSales(false);
                if(bCostToexport)
                {
                    if (pointsOfSales.ItemsCount > 0)
                    {
                        // Cost columns start at the first letter of sCostColumn and advance one
                        // letter per point of sale. With "K" and three points the columns are K, L
                        // and M, with headers numbered 1, 2 and 3. Only that first character is
                        // used.
                        int iptr = 1;
                        char column = sCostColumn[0];
                        foreach (PointOfSale pos in pointsOfSales)
                        {
                            // наименование параметров ТТ зафиксировано
                            clumnsToPoints[pos.Id] = column.ToString();
                            if (bWithHeader) xls.SetRangeValue(column.ToString() + "1", String.Format(Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_PRICE_NATIVE_EX, iptr));
                            // Incrementing the char moves to the next letter. The
                            // point-id-to-column map filled above makes each point's values go to
                            // its own column when they are written.
                            column++;
                            fieldsCount++;
                            iptr++;
                        }
                    }
                }

                // The parent-name column counts as a field and gets its header like the others.
                if (bParentNameToExport)
                {
                    if (bWithHeader) xls.SetRangeValue(sParentNameColumn + "1", Properties.Resources.PM_ETL_CATALOG_EXPORT_XLS_PARENT_NAME);
                    fieldsCount++;
                }
                #endregion Заголовки

                // With no field chosen, nothing is written or formatted and progress jumps to the
                // end; the empty workbook is still saved.
                if (fieldsCount > 0)
                {
                    #region Задаем окраску ячеек

                    // Окраска -- 15 - светло серый, 8 - темно-серый

                    // Фон в заголовке
                    if (bWithHeader)
                    {
                        // Header styling covers the fixed range A1:CB1, whichever columns are
                        // actually used.
                        xls.SetRangeBackground("A1:CB1", 15, 1); // окрашиваем background всей первой строки в серый цвет

                        // Шрифт в заголовке
                        xls.SetRangeFont("A1:CB1", new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold));
                    }

                    #endregion Задаем окраску ячеек

                    #region Записываем данные

                    if (fullSize > 0)
                    {
                        // Reports 0 before the rows are collected; collecting the values reports
                        // no progress.
                        CallOnProgress(0, fullSize);

                        // One single-column two-dimensional array per field, each with a row for
                        // every product up to fullSize, so a whole column can be sent to Excel in
                        // one range assignment. fullSize must be at least the number of rows
                        // filled, or indexing throws IndexOutOfRangeException.
                        object[,] sValueBrendsArray = new object[fullSize, 1];
                        object[,] sValueNamesArray = new object[fullSize, 1];
                        object[,] sValuePricesArray = new object[fullSize, 1];
                        object[,] sValueStocksArray = new object[fullSize, 1];
                        object[,] sValuePicturesArray = new object[fullSize, 1];
                        object[,] sValueArticlesArray = new object[fullSize, 1];
                        object[,] sValueParentArticlesArray = new object[fullSize, 1];
                        object[,] sValueCategoriesArray = new object[fullSize, 1];
                        object[,] sValueChildOptionsArray = new object[fullSize, 1];
                        object[,] sValueAttributesArray = new object[fullSize, 1];
                        object[,] sValueAttributeValuesArray = new object[fullSize, 1];
                        object[,] sValueParentNamesArray = new object[fullSize, 1];

                        object[,] sValueProductPublishArray = new object[fullSize, 1];
                        object[,] bValueLinkExistArray = new object[fullSize, 1];

                        // Cost arrays are created lazily, one per point of sale, the first time a
                        // product needs them.
                        Dictionary<Guid, object[,]> pointsToCost = new Dictionary<Guid,object[,]>();

                        // вставки категорий
                        Dictionary<Guid, string> flushCategories = new Dictionary<Guid, string>();

                        // вставки брендов
                        Dictionary<Guid, string> flushBrends = new Dictionary<Guid, string>();

                        // Cache from a parent article to the parent's name followed by a space, or
                        // to an empty string when no product has that article, so each parent is
                        // looked up once.
                        Dictionary<string, string> flushParents = new Dictionary<string, string>();
                        
                        List<RetailRange> project_RetailRanges = _project.RetailRanges;
                        // idx is the row of the last product placed in the name column; it starts
                        // at -1 and is raised before a product is handled. idx_delta is the row
                        // used by every other column: the product's position minus the products
                        // dropped by utType. iInvalidChilds counts those dropped products.
                        int idx = -1;
                        int idx_delta = 0;
                        int iInvalidChilds = 0;
                                               
                        for (int i = 0; i < products.Count; i++)
                        {
                            CatalogProduct product = products[i];

                            // OnlyChild drops top-level products and OnlyParent drops products
                            // that have a parent article. Dropped products take no row and raise
                            // the skip count, so later rows close the gap.
                            if (utType == UploadingType.OnlyChild && string.IsNullOrEmpty(product.ParentArticle))
                            {
                                iInvalidChilds++;
                                continue;
                            }

                            if (utType == UploadingType.OnlyParent && !string.IsNullOrEmpty(product.ParentArticle))
                            {
                                iInvalidChilds++;
                                continue;
                            }
                            
                            // Outside one-column mode, idx and idx_delta are always equal, since
                            // both count only the products kept by utType. Example: with products
                            // [P, C1, C2] and OnlyChild, P is dropped, and C1 and C2 go to rows 0
                            // and 1.
                            idx_delta = i - iInvalidChilds;
                            idx++;                            

                            if (brendToExport && !oneColumn)
                            {
                                #region Бренд

                                string flush = string.Empty;
                                if (flushBrends.ContainsKey(product.BrendId))
                                {
                                    flush = flushBrends[product.BrendId];
                                }
                                else
                                {
                                    // Brand names are cached by id, as in ExportCSV.
                                    flush = _project.GetBrend(product.BrendId).Name;
                                    flushBrends.Add(product.BrendId, flush);
                                }

                                sValueBrendsArray[idx_delta, 0] = flush;

                                #endregion Бренд
                            }

                            if (nameToExport || oneColumn)
                            {
                                #region Имя

                                string sName = product.Name;
                                
                                if (oneColumn)
                                {
                                    // In one-column mode top-level products take no row: idx is
                                    // put back and the skip count is not raised, so idx_delta runs
                                    // ahead of idx from here on. Only the name column, which uses
                                    // idx, is filled in this mode.
                                    if (string.IsNullOrEmpty(product.ParentArticle))
                                    {
                                        idx--;
                                        continue;
                                    }

                                    if (!flushParents.ContainsKey(product.ParentArticle))
                                    {
                                        CatalogProduct parentProduct = _project.GetCatalogProduct(product.ParentArticle);
                                        // Children are prefixed with their parent's name: for
                                        // parent "Drill" and child "Red" the cell holds "Drill
                                        // Red". A child whose parent article matches no product
                                        // keeps its own name.
                                        flushParents.Add(product.ParentArticle, parentProduct != null ? parentProduct.Name + " " : string.Empty);
                                    }

                                    // prefix
                                    sName = flushParents[product.ParentArticle] + sName;
                                }

                                // From the product whose idx_delta is 100 on, the name is replaced
                                // by the demo text.
                                if (idx_delta >= 100)
                                {
                                    sName = Properties.Resources.PM_ETL_CATALOG_EXPORT_DEMO;
                                }

                                // In hierarchy view, unless only parents are exported, a child's
                                // name is prefixed with its parent's cached name in the same way.
                                if (uvView == UploadingView.Hierarhy && utType != UploadingType.OnlyParent)
                                {
                                    if (!string.IsNullOrEmpty(product.ParentArticle))
                                    {
                                        if (!flushParents.ContainsKey(product.ParentArticle))
                                        {
                                            CatalogProduct parentProduct = _project.GetCatalogProduct(product.ParentArticle);
                                            flushParents.Add(product.ParentArticle, parentProduct != null ? parentProduct.Name + " " : string.Empty);
                                        }

                                        // prefix
                                        sName = flushParents[product.ParentArticle] + sName;
                                    }
                                }

                                // Names are stored at idx, the compacted row.
                                sValueNamesArray[idx, 0] = sName;

                                #endregion Имя
                            }
                            else if ((idx_delta >= 100) && (oneColumn == false))
                            {
                                // Without a name column, and outside one-column mode, collection
                                // stops once idx_delta reaches 100.
                                break;
                            }

                            if (!oneColumn)
                            {
                                if (priceToExport)
                                {
                                    #region Цена

                                    double fPrice = product.Price;                                    

                                    // Prices are stored as numbers so Excel can format them.
                                    // Top-level products and a price of double.MaxValue get an
                                    // empty string.
                                    if (string.IsNullOrEmpty(product.ParentArticle) || (fPrice == double.MaxValue))
                                    {
                                        sValuePricesArray[idx_delta, 0] = string.Empty;
                                    }
                                    else
                                    {
                                        sValuePricesArray[idx_delta, 0] = fPrice;
                                    }

                                    #endregion Цена
                                }

                                if (stockToExport)
                                {
                                    #region Количество на складе

                                    // For example, children priced 0 and 150 give 1, children all
                                    // priced 0 give 0, and a parent without children gives 0.
                                    if (utType == UploadingType.OnlyParent)
                                    {
                                        // если тип груза  - групповой, то колонка stock получается как объединение всех stock групповых товаров
                                        // сформула такова - если есть хоть один товар с отличной от нуля ценой, то колонка stock содержит 1; если нет - 0

                                        INamedHierarchy<CatalogProduct> childProducts = _project.GetChildProducts(product);
                                        bool incorrectProduct = true;
                                        if (childProducts.ItemsCount > 0)
                                        {
                                            foreach (CatalogProduct child in childProducts)
                                            {
                                                if (child.Price > 0)
                                                {
                                                    incorrectProduct = false;
                                                    sValueStocksArray[idx_delta, 0] = 1;
                                                    break;
                                                }
                                            }
                                        }
                                        if (incorrectProduct)
                                        {
                                            sValueStocksArray[idx_delta, 0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        // In every other mode the product's own stock is written.
                                        sValueStocksArray[idx_delta, 0] = product.Stock;
                                    }

                                    #endregion Количество на складе
                                }

                                if (pictureToExport)
                                {
                                    #region Изображения

                                    sValuePicturesArray[idx_delta, 0] = product.Picture;

                                    #endregion Изображения
                                }

                                if (articleToExport)
                                {
                                    #region Артикул

                                    sValueArticlesArray[idx_delta, 0] = product.Article;

                                    #endregion Артикул
                                }

                                if (parentArticleToExport)
                                {
                                    #region Родительский артикул

                                    sValueParentArticlesArray[idx_delta, 0] = product.ParentArticle;

                                    #endregion Родительский артикул
                                }

                                if (categoryToExport)
                                {
                                    #region Категория

                                    string flush = string.Empty;
                                    if (flushCategories.ContainsKey(product.CategoryId))
                                    {
                                        flush = flushCategories[product.CategoryId];
                                    }
                                    else if (uvView != UploadingView.Flat)
                                    {
                                        // Outside the flat view each product shows its own
                                        // category, cached by id.
                                        flush = _project.GetCategoryName(product.CategoryId);
                                        flushCategories.Add(product.CategoryId, flush);
                                    }
                                    else
                                    {
                                        // In the flat view a top-level product shows its own
                                        // category. A child shows its parent's category, or its
                                        // own when no product has its parent article, and that
                                        // name is cached under the parent's category id. An id
                                        // already in the cache is served from it before any of
                                        // these rules.
                                        if (string.IsNullOrEmpty(product.ParentArticle))
                                        {
                                            flush = _project.GetCategoryName(product.CategoryId);
                                        }
                                        else
                                        {
                                            // ищем родителя и берём его категорию; без родителя в каталоге - свою
                                            CatalogProduct parentProduct = _project.GetCatalogProduct(product.ParentArticle) ?? product;
                                            if (flushCategories.ContainsKey(parentProduct.CategoryId))
                                            {
                                                flush = flushCategories[parentProduct.CategoryId];
                                            }
                                            else
                                            {
                                                flush = _project.GetCategoryName(parentProduct.CategoryId);
                                                flushCategories.Add(parentProduct.CategoryId, flush);
                                            }
                                        }
                                    }

                                    sValueCategoriesArray[idx_delta, 0] = flush;
                                    
                                    #endregion Категория
                                }

                                if (bCostToexport)
                                {
                                    #region Цены ТТ

                                    foreach (PointOfSale pointOfSale in pointsOfSales)
                                    {
                                        #region Вычисляем точки
                                        if (!pointsToCost.ContainsKey(pointOfSale.Id))
                                        {
                                            pointsToCost[pointOfSale.Id] = new object[fullSize,1];
                                        }

                                        // The retail price at each point of sale comes from the
                                        // project, using the retail ranges read once before the
                                        // loop; a result of double.MaxValue is written as 0.
                                        double fValuePoint = _project.CalculateRetailPriceRounded(product, pointOfSale, project_RetailRanges);

                                        pointsToCost[pointOfSale.Id][idx_delta, 0] = fValuePoint == double.MaxValue ? 0 : fValuePoint;
                                        #endregion Вычисляем точки
                                    }
                                    #endregion Цены ТТ
                                }

                                if (childOptionsToExport)
                                {
                                    #region Дочерние опции

                                    sValueChildOptionsArray[idx_delta, 0] = product.ChildOptions;

                                    #endregion Дочерние опции
                                }

                                if (attributesToExport)
                                {
                                    #region Атрибуты

                                    sValueAttributesArray[idx_delta, 0] = product.Attributes;

                                    #endregion Атрибуты
                                }

                                if (attributeValuesToExport)
                                {
                                    #region Значения атрибутов

                                    sValueAttributeValuesArray[idx_delta, 0] = product.AttributeValues;

                                    #endregion Значения атрибутов
                                }

                                if (bParentNameToExport)
                                {
                                    #region Имя родительской записи
                                    // The parent name is looked up by parent article for every
                                    // product, without the flushParents cache; no match gives an
                                    // empty cell.
                                    CatalogProduct parentProduct = _project.GetCatalogProduct(product.ParentArticle);
                                    sValueParentNamesArray[idx_delta, 0] = parentProduct != null ? parentProduct.Name : string.Empty;
                                    #endregion Имя родительской записи
                                }
                                if (productPublishToExport)
                                {
                                    #region Опубликование товара

                                    string pp = product.ProductPublish;

                                    sValueProductPublishArray[idx_delta, 0] = pp;

                                    #endregion Опубликование товара
                                }

                                if (linksExistToExport)
                                {
                                    #region Привязан ли товар к прайс-листу

                                    // Same link rule as in ExportCSV, stored as the number 1 or 0
                                    // instead of text.
                                    bool haveLinks = false;
                                    if (string.IsNullOrEmpty(product.ParentArticle))
                                    {
                                        // товар - родитель, проверяем привязанность всех товаров-детей
                                        foreach (CatalogProduct child in _project.GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, product).Values)
                                        {
                                            foreach (Link link in _project.GetLinks(child.Id))
                                            {
                                                PriceRecord linkedRecord = _project.GetPriceRecord(link.PriceRecordIndex);
                                                if (linkedRecord != null && !linkedRecord.IsDeleted)
                                                {
                                                    haveLinks = true;
                                                    break;
                                                }
                                            }

                                            if (haveLinks)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // ребенок, проверяем его привязанность    
                                        foreach (Link link in _project.GetLinks(product.Id))
                                        {
                                            PriceRecord linkedRecord = _project.GetPriceRecord(link.PriceRecordIndex);
                                            if (linkedRecord != null && !linkedRecord.IsDeleted)
                                            {
                                                haveLinks = true;
                                                break;
                                            }
                                        }
                                    }

                                    bValueLinkExistArray[idx_delta, 0] = haveLinks ? 1 : 0;
                                    #endregion Привязан ли товар к прайс-листу
                                }
                            }
                       
                        }
                        // After collection, fullSize becomes the number of rows filled, idx + 1,
                        // which sets the last spreadsheet row and is the count returned. Example:
                        // 5 rows with a header give last row 6, so a column is written to B2:B6;
                        // without a header, to B1:B5.
                        fullSize = idx + 1;
                        
                        // реальное количество записей
                        string maxIndex = string.Empty;
                        if (bWithHeader)
                        {
                            maxIndex = (1 + fullSize).ToString();
                        }
                        else
                        {
                            maxIndex = fullSize.ToString();
                        }

                        // k counts the columns written so far. After each column, progress is
                        // round(fullSize × k / fieldsCount) out of fullSize: 1 of 4 columns with
                        // 200 rows reports 50 of 200, that is 25%.
                        int k = 0;

                        if (brendToExport && !oneColumn)
                        {
                            try
                            {
                                if (bWithHeader)
                                {
                                    // The target range covers only the filled rows; the array
                                    // passed may be longer, since it was sized before filtering.
                                    xls.SetRangeValue(brendColumn + "2" + ":" + brendColumn + maxIndex, sValueBrendsArray);
                                }
                                else
                                {
                                    xls.SetRangeValue(brendColumn + "1" + ":" + brendColumn + maxIndex, sValueBrendsArray);
                                }
                            }
                            finally
                            {
                                k++;
                                CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                            }
                        }

                        if (nameToExport || oneColumn)
                        {
                            try
                            {
                                if (bWithHeader)
                                {
                                    xls.SetRangeValue(nameColumn + "2" + ":" + nameColumn + maxIndex, sValueNamesArray);
                                }
                                else
                                {
                                    xls.SetRangeValue(nameColumn + "1" + ":" + nameColumn + maxIndex, sValueNamesArray);
                                }
                            }
                            finally
                            {
                                k++;
                                CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                            }
                        }

                        if (!oneColumn)
                        {
                            if (priceToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(priceColumn + "2" + ":" + priceColumn + maxIndex, sValuePricesArray);
                                        // Format "0" shows prices without decimals, so 1234.56
                                        // displays as 1235 while the cell keeps the full value;
                                        // the empty strings of top-level products stay empty.
                                        xls.SetRangeNumberFormat(priceColumn + "2" + ":" + priceColumn + maxIndex, "0");
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(priceColumn + "1" + ":" + priceColumn + maxIndex, sValuePricesArray);
                                        xls.SetRangeNumberFormat(priceColumn + "1" + ":" + priceColumn + maxIndex, "0");
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (stockToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(stockColumn + "2" + ":" + stockColumn + maxIndex, sValueStocksArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(stockColumn + "1" + ":" + stockColumn + maxIndex, sValueStocksArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            // The parent-name column is written the same way as the other columns
                            // and adds one step of progress.
                            if (bParentNameToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(sParentNameColumn + "2" + ":" + sParentNameColumn + maxIndex, sValueParentNamesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(sParentNameColumn + "1" + ":" + sParentNameColumn + maxIndex, sValueParentNamesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (pictureToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(pictureColumn + "2" + ":" + pictureColumn + maxIndex, sValuePicturesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(pictureColumn + "1" + ":" + pictureColumn + maxIndex, sValuePicturesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (articleToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(articleColumn + "2" + ":" + articleColumn + maxIndex, sValueArticlesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(articleColumn + "1" + ":" + articleColumn + maxIndex, sValueArticlesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (parentArticleToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(parentArticleColumn + "2" + ":" + parentArticleColumn + maxIndex, sValueParentArticlesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(parentArticleColumn + "1" + ":" + parentArticleColumn + maxIndex, sValueParentArticlesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (categoryToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(categoryColumn + "2" + ":" + categoryColumn + maxIndex, sValueCategoriesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(categoryColumn + "1" + ":" + categoryColumn + maxIndex, sValueCategoriesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }
                            
                            if (childOptionsToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(childOptionsColumn + "2" + ":" + childOptionsColumn + maxIndex, sValueChildOptionsArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(childOptionsColumn + "1" + ":" + childOptionsColumn + maxIndex, sValueChildOptionsArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (attributesToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(attributesColumn + "2" + ":" + attributesColumn + maxIndex, sValueAttributesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(attributesColumn + "1" + ":" + attributesColumn + maxIndex, sValueAttributesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (attributeValuesToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(attributeValuesColumn + "2" + ":" + attributeValuesColumn + maxIndex, sValueAttributeValuesArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(attributeValuesColumn + "1" + ":" + attributeValuesColumn + maxIndex, sValueAttributeValuesArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (productPublishToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(productPublishColumn + "2" + ":" + productPublishColumn + maxIndex, sValueProductPublishArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(productPublishColumn + "1" + ":" + productPublishColumn + maxIndex, sValueProductPublishArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (linksExistToExport)
                            {
                                try
                                {
                                    if (bWithHeader)
                                    {
                                        xls.SetRangeValue(linksExistColumn + "2" + ":" + linksExistColumn + maxIndex, bValueLinkExistArray);
                                    }
                                    else
                                    {
                                        xls.SetRangeValue(linksExistColumn + "1" + ":" + linksExistColumn + maxIndex, bValueLinkExistArray);
                                    }
                                }
                                finally
                                {
                                    k++;
                                    CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                }
                            }

                            if (bCostToexport)
                            {
                                foreach (PointOfSale pointOfSale in pointsOfSales)
                                {
                                    // Each point's array and column are written as one column.
                                    // Every point adds one to k, matching the one it added to
                                    // fieldsCount.
                                    object[,] cost = pointsToCost[pointOfSale.Id];
                                    string column = clumnsToPoints[pointOfSale.Id];
                                    try
                                    {
                                        if (bWithHeader)
                                        {
                                            xls.SetRangeValue(column + "2" + ":" + column + maxIndex, cost);
                                        }
                                        else
                                        {
                                            xls.SetRangeValue(column + "1" + ":" + column + maxIndex, cost);
                                        }
                                    }
                                    finally
                                    {
                                        k++;
                                        CallOnProgress(Convert.ToInt32(Math.Round(((double)fullSize) * k / fieldsCount)), fullSize);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty product list reports completion at once; the header row stays
                        // as written.
                        CallOnProgress(1, 1);
                    }

                    #endregion Записываем данные

                    #region Подгоняем ширину

                    // Column widths are fitted over the fixed range A1:AZ1.
                    xls.SetColumnsAutoFit("A1:AZ1");

                    #endregion Подгоняем ширину
                }
                else
                {
                    // With no fields, progress is reported as complete.
                    CallOnProgress(fullSize, fullSize);
                }
                #endregion Инициализация Excel

                #region Сохраняемся

                try
                {
                    // Saving is the last step; an ExcelException is rethrown as
                    // PMETLInternalException with the same message.
                    xls.SaveDocumentAs(xlsFileName, false);
                }
                catch (ExcelException exa)
                {
                    throw new PMETLInternalException(exa.Message);
                }

                #endregion Сохраняемся
            }

            // Returns the number of rows filled when data was collected; otherwise the fullSize
            // that was passed in.
            return fullSize;
        }

        #endregion Методы экземпляра класса

    }
}
