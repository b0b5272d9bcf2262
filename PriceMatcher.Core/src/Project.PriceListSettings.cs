using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.Basement.Extensions;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        #region Управление данными

        /// <summary>
        /// Создает новый прайс-лист.
        /// </summary>
        /// <param name="dealerId">Ключ дилера, приславшего прайс-лист.</param>
        /// <param name="priceName">Наименование прайс-листа.</param>
        /// <param name="discount">Наценка, указанная для прайс-листа.</param>
        /// <param name="defaultCurrency">Валюта, указанная для прайс-листа по умолчанию.</param>
        /// <param name="turnDollars">true - перевести цены в прайсе из USD в тенге (или другую валюту), false - не переводить.</param>
        /// <param name="sheet">Имя листа, на котором расчитывается прайс-лист.</param>
        /// <param name="priceRange">Имя диапазона колонки Цена.</param>
        /// <param name="nameRange">Имя диапазона колонки Наименование.</param>
        /// <param name="quantityRange">Имя диапазона колонки Количество.</param>
        /// <param name="firstRow">Номер первой строки. с которой начинаются значащие записи.</param>
        /// <param name="accumulateBrends">true, если допускать разные бренды в файле прайса.</param>
        /// <param name="accumulateBrendsMaxDeep">Максимальный уровень брендов.</param>
        /// <param name="copyPricesToCatalog">true - после сравнения копировать цены прайса в каталог, false - не копировать.</param>
        /// <param name="copyPricesToCatalogField">Имя поля в каталоге, в который копируются цены прайса.</param>
        /// <param name="copyQuantitiesToCatalog">true - после сравнения копировать количества прайса в каталог, false - не копировать.</param>
        /// <param name="copyQuantitiesToCatalogField">Имя поля в каталоге, в который копируются количества прайса.</param>
        /// <param name="maxPriceChange">Максимально возможное повышение цены продукта в процентах от его старой цены.</param>
        /// <param name="stopWords">Массив стоп-слов.</param>
        /// <param name="stopSymbols">Массив стоп-символов.</param>
        /// <param name="stopReplacements">Массив стоп-замен.</param>
        /// <param name="minPrice">Минимальная цена, которая может быть установлена.</param>
        /// <returns>Вновь созданный прайс-лист.</returns>
        public Price CreatePrice(Guid dealerId, string priceName, double discount, Currency defaultCurrency, 
          bool turnDollars, int turnDollarsRate, string sheet, string priceRange, string nameRange, string quantityRange, 
          int firstRow, bool accumulateBrends, int accumulateBrendsMaxDeep, 
          bool copyPricesToCatalog, string copyPricesToCatalogField, 
          bool copyQuantitiesToCatalog, string copyQuantitiesToCatalogField, double maxPriceChange,
          List<string> stopWords, List<string> stopSymbols, List<string> stopReplacements, double minPrice)
        {
            // Every change below is allowed only for the Administrator or Comparer group. The
            // clearing methods require Administrator alone.
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // The existing prices are loaded so AutocorrectItemName can adjust the new name
            // against them. The stored name is taken from price.Name afterwards, not from the
            // argument.
            var priceList = GetAllPrices(null);
            var priceId = Guid.NewGuid();

            // The new price starts with a revision count of 0, and the stored row below uses the
            // same 0.
            var price = new Price(priceId, priceName, 0, dealerId, discount, defaultCurrency,
              turnDollars, turnDollarsRate, sheet, nameRange, priceRange, quantityRange, firstRow,
              accumulateBrends, accumulateBrendsMaxDeep,
              copyPricesToCatalog, copyPricesToCatalogField, copyQuantitiesToCatalog, copyQuantitiesToCatalogField, maxPriceChange,
              stopWords, stopSymbols, stopReplacements, minPrice);

            priceList.AutocorrectItemName(price, false);

            priceName = price.Name;

            var namedValues = new NamedList();
            namedValues.AddValue(Resources.PM_FIELDS_ID, priceId);
            namedValues.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, priceName));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_REVISIONSCOUNT, 0);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_DEALERID, dealerId);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_DISCOUNT, discount);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_DEFAULTCURRENCY, (byte)defaultCurrency);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_TURNDOLLARS, turnDollars);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_TURNDOLLARSRATE, turnDollarsRate);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_MAXPRICECHANGE, maxPriceChange);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_SHEET, new ConditionRightPartValue(CompareType.Equal, true, sheet));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_NAMERANGE, new ConditionRightPartValue(CompareType.Equal, true, nameRange));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_PRICERANGE, new ConditionRightPartValue(CompareType.Equal, true, priceRange));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_QUANTITYRANGE, new ConditionRightPartValue(CompareType.Equal, true, quantityRange));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_FIRSTROW, firstRow);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDS, accumulateBrends);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP, accumulateBrendsMaxDeep);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOG, copyPricesToCatalog);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOGFIELD, new ConditionRightPartValue(CompareType.Equal, true, copyPricesToCatalogField));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOG, copyQuantitiesToCatalog);
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOGFIELD, new ConditionRightPartValue(CompareType.Equal, true, copyQuantitiesToCatalogField));
            // Stop lists are stored as one text field, joined with char 10 followed by char 13,
            // the same separator the ChangePriceStop* methods use.
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_STOPWORDS, new ConditionRightPartValue(CompareType.Equal, true, stopWords.ToStringWithDelimiters(char.ConvertFromUtf32(10) + char.ConvertFromUtf32(13))));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_STOPSYMBOLS, new ConditionRightPartValue(CompareType.Equal, true, stopSymbols.ToStringWithDelimiters(char.ConvertFromUtf32(10) + char.ConvertFromUtf32(13))));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_STOPREPLACEMENTS, new ConditionRightPartValue(CompareType.Equal, true, stopReplacements.ToStringWithDelimiters(char.ConvertFromUtf32(10) + char.ConvertFromUtf32(13))));
            namedValues.AddValue(Resources.PM_PRICES_FIELDS_MINPRICE, minPrice);

            // Only the row is inserted; no transaction is opened here.
            DBMSAddRow(Resources.PM_PRICES, namedValues);

            return price;
        }


        #region Методы изменения атрибутов прайс-листа

        /// <summary>
        /// Изменяет наценку в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="newDiscount">Значение наценки.</param>
        public void ChangePriceDiscount(Guid priceId, double newDiscount)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_DISCOUNT, newDiscount);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет валюту в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="defaultCurrency">Валюта.</param>
        public void ChangePriceDefaultCurrency(Guid priceId, Currency defaultCurrency)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_DEFAULTCURRENCY, (byte)defaultCurrency);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет параметры пересчета долларовых цен в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="turnDollars">true - пересчитывать долларовые цены в тенге (или другую валюту), false - иначе.</param>
        /// <param name="turnDollarsRate">Курс доллара.</param>
        public void ChangePriceTurnDollars(Guid priceId, bool turnDollars, int turnDollarsRate)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_TURNDOLLARS, turnDollars);
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_TURNDOLLARSRATE, turnDollarsRate);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет имя листа в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="sheetName">Новое имя листа.</param>
        public void ChangePriceSheet(Guid priceId, string sheetName)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_SHEET, new ConditionRightPartValue(CompareType.Equal, true, sheetName));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет диапазон продуктов (колонки Наименование) в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="nameRange">Новый диапазон.</param>
        public void ChangePriceNameRange(Guid priceId, string nameRange)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_NAMERANGE, new ConditionRightPartValue(CompareType.Equal, true, nameRange));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет диапазон цен (колонки Цена) в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="priceRange">Новый диапазон.</param>
        public void ChangePricePriceRange(Guid priceId, string priceRange)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_PRICERANGE, new ConditionRightPartValue(CompareType.Equal, true, priceRange));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет диапазон количеств (колонки Количество) в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="quantityRange">Новый диапазон.</param>
        public void ChangePriceQuantityRange(Guid priceId, string quantityRange)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            // An empty or null range is stored as a database NULL rather than an empty string. The
            // other range setters store their text as given.
            if (string.IsNullOrEmpty(quantityRange))
                changedValues.AddValue(Resources.PM_PRICES_FIELDS_QUANTITYRANGE, DBNull.Value);
            else
                changedValues.AddValue(Resources.PM_PRICES_FIELDS_QUANTITYRANGE, new ConditionRightPartValue(CompareType.Equal, true, quantityRange));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет номер первой строки в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="firstRowIndex">Номер первой строки.</param>
        public void ChangePriceFirstRow(Guid priceId, int firstRowIndex)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_FIRSTROW, firstRowIndex);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет параметры брендов в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="accumulateBrends">true, если допускать разные бренды в файле прайса.</param>
        /// <param name="accumulateBrendsMaxDeep">Максимальный уровень брендов.</param>
        public void ChangePriceAccumulateBrends(Guid priceId, bool accumulateBrends, int accumulateBrendsMaxDeep)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDS, accumulateBrends);
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP, accumulateBrendsMaxDeep);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет параметр режима копирования в каталог цен в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="copyPricesToCatalog">true - копировать цены, false - иначе.</param>
        public void ChangePriceCopyPricesToCatalog(Guid priceId, bool copyPricesToCatalog)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOG, copyPricesToCatalog);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет параметр режима копирования в каталог количеств в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="copyQuantitiesToCatalog">true - копировать количества, false - иначе.</param>
        public void ChangePriceCopyQuantitiesToCatalog(Guid priceId, bool copyQuantitiesToCatalog)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOG, copyQuantitiesToCatalog);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет параметр режима копирования в каталог цен в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="copyPricesToCatalogField">Столбец для копирования цен.</param>
        public void ChangePriceCopyPricesToCatalogField(Guid priceId, string copyPricesToCatalogField)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOGFIELD, new ConditionRightPartValue(CompareType.Equal, true, copyPricesToCatalogField));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет параметр режима копирования в каталог количеств в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="copyQuantitiesToCatalogField">Столбец для копирования количеств.</param>
        public void ChangePriceCopyQuantitiesToCatalogField(Guid priceId, string copyQuantitiesToCatalogField)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOGFIELD, new ConditionRightPartValue(CompareType.Equal, true, copyQuantitiesToCatalogField));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет максимально возможное повышение цены в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="maxPriceChange">Максимально возможное повышение цены продукта в процентах от его старой цены.</param>
        public void ChangePriceMaxPriceChange(Guid priceId, double maxPriceChange)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_MAXPRICECHANGE, maxPriceChange);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }


        /// <summary>
        /// Изменяет минимальную цену в заданном прайс-листе.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="minPrice">Минимальная цена, которая может быть установлена.</param>
        public void ChangePriceMinPrice(Guid priceId, double minPrice)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_MINPRICE, minPrice);

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }
        #endregion // Методы изменения атрибутов прайс-листа

        #region Управление стоп-словами

        /// <summary>
        /// Изменяет списки стоп-слов заданного прайс-листа.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="stopWords">Список стоп-слов.</param>
        public void ChangePriceStopWords(Guid priceId, List<string> stopWords)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // Items longer than 300 characters are cut to their first 200. Items of 201 to 300
            // characters are kept whole, so a stored item can be up to 300 long. After that, only
            // the first 20 items are kept. The caller's list is changed in place.
            for (int i = 0; i < stopWords.Count; i++)
            {
                if (stopWords[i].Length > 300)
                {
                    stopWords[i] = stopWords[i].Substring(0, 200);
                }
            }

            if (stopWords.Count > 20)
            {
                stopWords.RemoveRange(20, stopWords.Count - 20);
            }

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();

            // Items are joined with the two-character separator char 10 followed by char 13. Any
            // reader that splits the stored text must use the same sequence, or the items will not
            // come back intact.
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_STOPWORDS, new ConditionRightPartValue(CompareType.Equal, true, stopWords.ToStringWithDelimiters(char.ConvertFromUtf32(10) + char.ConvertFromUtf32(13))));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }

        /// <summary>
        /// Изменяет списки стоп-символов и стоп-замен заданного прайс-листа.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        /// <param name="stopSymbols">Список стоп-символов.</param>
        /// <param name="stopReplacements">Список стоп-замен.</param>
        public void ChangePriceStopSymbols(Guid priceId, List<string> stopSymbols, List<string> stopReplacements)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var conditionValues = new NamedValuesArray();
            conditionValues.AddValue(Resources.PM_FIELDS_ID, priceId);

            var changedValues = new NamedList();

            changedValues.AddValue(Resources.PM_PRICES_FIELDS_STOPSYMBOLS, new ConditionRightPartValue(CompareType.Equal, true, stopSymbols.ToStringWithDelimiters(char.ConvertFromUtf32(10) + char.ConvertFromUtf32(13))));
            changedValues.AddValue(Resources.PM_PRICES_FIELDS_STOPREPLACEMENTS, new ConditionRightPartValue(CompareType.Equal, true, stopReplacements.ToStringWithDelimiters(char.ConvertFromUtf32(10) + char.ConvertFromUtf32(13))));

            DBMSChangeRecords(Resources.PM_PRICES, conditionValues, changedValues);
        }
        #endregion // Управление стоп-словами

        #region Очистка

        /// <summary>
        /// Полностью удаляет каталог.
        /// </summary>
        public void ClearCatalog()
        {
            CheckCurrentUserRights(UserGroups.Administrator);

            // Brands and categories are cleared inside one named transaction; if either clear
            // fails, all transactions are cancelled and the exception is rethrown. Rethrowing with
            // throw exception resets the stack trace.
            DBMSStartTransaction("CATALOGCLEAR");

            try
            {
                DBMSClearTable(Resources.PM_BRENDS, true);
                DBMSClearTable(Resources.PM_CATEGORIES, true);

            }
            catch (Exception exception)
            {
                DBMSCancelAllTransactions("CATALOGCLEAR");

                throw exception;
            }

            DBMSEndTransaction("CATALOGCLEAR");
        }


        public List<StatementRow> GetStatementRows(Dealer dlr, DateTime StartDate, DateTime EndDate)
        {
            var basement = 0.00;

            List<StatementRow> result = new List<StatementRow>();
            List<Dealer> allDealers = new List<Dealer>();

            // This full-range history is fetched but not read below; the payments come from a
            // second, date-bounded call.
            var history = GetDealerBalanceHistory(DateTime.MinValue, DateTime.MaxValue);

            var orders = GetDistributorOrders(Constants.NullDate, Constants.NullDate);
            foreach(var order in orders)
            {
                var refundingObjects = LoadDistributorOrderContent(order, false, false);
                foreach(var key in refundingObjects.Keys)
                {
                    Dealer checkDealer = GetDealer(key);
                    // GetDealer can return null for a key, so that check comes first. Only
                    // positions that belong to the requested dealer are turned into rows.
                    if (checkDealer != null && (checkDealer.Id == dlr.Id))
                        foreach(var refundingPosition in refundingObjects[key])
                        {
                            var orderDate = order.Date;
                            string operationType = string.Empty;
                            if(refundingPosition.Refund)
                            {
                                var refDate = refundingPosition.RefundDate;
                                operationType = Resources.PM_STATEMENT_REFUND;
                            }
                            else if (refundingPosition.Purchase)
                            {
                                operationType = Resources.PM_STATEMENT_PURCHASE;
                            }

                            // Positions that are neither a refund nor a purchase get no operation
                            // type and produce no row.
                            if(!string.IsNullOrEmpty(operationType))
                            {
                                double purchasePrice = refundingPosition.PurchasePrice;
                                // A negative purchase price is clamped to zero so a purchase can
                                // never reduce the running total.
                                if(purchasePrice < 0) purchasePrice = 0;
                                int stock = refundingPosition.Stock;
                                bool returnGoodsValue = refundingPosition.Refund;
                                double baseValue = refundingPosition.BasePrice;
                                double rowCost = 0;
                                // A refund with a non-negative base price lowers the running total
                                // by baseValue * stock, for example 50 * 3 = 150. A refund with a
                                // negative base price falls to the else branch and is added to the
                                // total at the purchase price instead.
                                if(returnGoodsValue && (baseValue >= 0))
                                {
                                    rowCost = baseValue * stock;
                                    // as REFUND - substract
                                    basement -= baseValue * stock;
                                }
                                else
                                {
                                    // A purchase costs its purchase price times its count, the
                                    // amount it adds to the running total; a refund keeps its base price.
                                    rowCost = ((returnGoodsValue ? baseValue : purchasePrice) * stock);
                                    // as NEW BUY - add
                                    basement += purchasePrice * stock;
                                }
                                // The balance stored in each row is the running total at the time
                                // the row is built, in order-loop order. result.Sort() later
                                // reorders the rows, so after sorting the balances may no longer
                                // run in sequence.
                                StatementRow row = new StatementRow(order.Date, operationType, refundingPosition.ClientOrderNumber,
                                    refundingPosition.Name, refundingPosition.Stock, 
                                    rowCost, 0,
                                    !returnGoodsValue, basement);
                                result.Add(row);
                            }
                        }
                }
            }

            // в истории.. обратная картинка
            foreach(var hItem in GetDealerBalanceHistory(StartDate, EndDate))
            {
                if(hItem.DealerId == dlr.Id)
                {
                    var paid = hItem.Fee;
                    basement -= paid;
                    var balance = basement;
                    result.Add(
                        new StatementRow(hItem.Date, Resources.PM_STATEMENT_OPLATA,
                            "231", string.Empty,
                            0, paid, 0, false, balance));
                }
            }

            // The order of the rows depends on how StatementRow compares, not on the order in
            // which they were added.
            result.Sort();

            return result;
        }

        /// <summary>
        /// Удаляет записи, которых нет в прайс-листах и добавочный таблиц. Записи, которые содержатся в параметре <paramref name="processedIds"/>, пропускаются.
        /// </summary>
        /// <param name="processedIds">Список ключей записей, которые следует пропустить.</param>
        public void ClearExcessCatalogRecords(List<Guid> processedIds)
        {
            CheckCurrentUserRights(UserGroups.Administrator);

            var productNamedValues = new NamedValuesArray();

            // Only products whose state is None are candidates for deletion, so
            // PrepareToImportPrice, which resets that state, affects what is removed here.
            productNamedValues.AddValue(Resources.PM_PRODUCTS_FIELDS_STATE, (byte)PriceRecordModificationState.None);

            var selectedProductIds = DBMSWalkRecordsByKnownFields(Resources.PM_PRODUCTS, productNamedValues, new List<string>() { Resources.PM_FIELDS_ID });

            var allProductIds = selectedProductIds.Select(excessRecordId => (Guid)excessRecordId.GetValue(Resources.PM_FIELDS_ID)).ToList();

            // The ids are read before the transaction starts. A product that changes state in
            // between is still deleted unless it is listed in processedIds.
            DBMSStartTransaction(Resources.PM_COMMAND_EXCESSCATALOGRECORDSCLEAR);

            WebResponseException exceptionHolder = null;

            try
            {
                foreach (var productId in allProductIds)
                {
                    if (!processedIds.Contains(productId))
                    {
                        // Запись рискует быть унаследованной - в этом случае в результат не будет включен
                        // ключ её наследника, а будет включен ключ унаследованной записи
                        try
                        {
                            DeleteCatalogProduct(productId, false);
                        }
                        catch (WebResponseException exception)
                        {
                            if (exceptionHolder == null)
                            {
                                exceptionHolder = exception;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DBMSCancelAllTransactions(Resources.PM_COMMAND_EXCESSCATALOGRECORDSCLEAR);

                // A LoginException is replaced with a new one that names the Administrator group;
                // its original details are dropped.
                if (exception is LoginException)
                    throw new LoginException(UserGroups.Administrator);

                throw exception;
            }

            DBMSEndTransaction(Resources.PM_COMMAND_EXCESSCATALOGRECORDSCLEAR);

            if (exceptionHolder != null)
            {
                throw exceptionHolder;
            }
        }
        #endregion // Очистка

        #region Сброс признаков изменений

        /// <summary>
        /// Подготовка к импорту прайс-листа.
        /// </summary>
        /// <param name="priceId">Ключ прайс-листа.</param>
        public void PrepareToImportPrice(Guid priceId)
        {
            SetPriceRecordState(priceId, PriceRecordModificationState.None);
        }


        /// <summary>
        /// Разрешает системе изменить конфигурацию записи заданного продукта.
        /// </summary>
        /// <param name="productId">Ключ продукта.</param>
        /// <param name="unshelve">true, если откладывать коммиты НЕ НАДО.</param>
        public void UnmodifyCatalogProduct(Guid productId, bool unshelve)
        {
            // Guid.Empty turns into a null array, and the overload then applies no id filter,
            // which affects every product.
            UnmodifyCatalogProduct(productId == Guid.Empty ? null : new List<Guid>() { productId }.ToArray(), unshelve);
        }


        /// <summary>
        /// Разрешает системе изменить конфигурацию записи каждого заданного продукта.
        /// </summary>
        /// <param name="productsIds">Массив ключей продуктов.</param>
        /// <param name="unshelve">true, если откладывать коммиты НЕ НАДО.</param>
        public void UnmodifyCatalogProduct(Guid[] productsIds, bool unshelve)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var changedValues = new NamedList();
            changedValues.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, 0);

            var idConditionValues = new NamedValuesArray();

            // With a null array the condition stays empty, so the flag is reset on all products,
            // and when unshelve is true all shelved commits of the listed kinds are deleted.
            if (productsIds != null)
            {
                idConditionValues.AddValue(Resources.PM_FIELDS_ID, productsIds);
            }

            DBMSChangeRecords(Resources.PM_PRODUCTS, idConditionValues, changedValues);

            // When unshelve is false, only the user-changed flag is cleared and the shelved
            // commits are kept.
            if (!unshelve)
            {
                return;
            }

            idConditionValues = new NamedValuesArray();

            if (productsIds != null)
            {
                idConditionValues.AddValue(Resources.PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID, productsIds);
            }

            // Only shelved commits of these kind codes are deleted; rows of other kinds are left
            // in place.
            idConditionValues.AddValue(Resources.PM_SHELVEDCOMMITS_FIELDS_KIND, new Int32[] { 16, 8, 128, 4, 1, 2 });

            DBMSDeleteRecords(Resources.PM_SHELVEDCOMMITS, idConditionValues);
        }
        #endregion // Сброс признаков изменений

        #region Для клиента

        /// <summary>
        /// Установка кода публикации для выбранного продукта в каталоге
        /// </summary>
        /// <param name="product">Продукт</param>
        /// <param name="productPublish">Код публикации</param>
        public void SetCatalogProductPublish(CatalogProduct product, string productPublish)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            var idConditionValues = new NamedValuesArray();
            idConditionValues.AddValue(Resources.PM_FIELDS_ID, product.Id);

            DBMSStartTransaction("PRODUCTPUBLISHCHANGE");
            try
            {
                var changedValues = new NamedList();
                changedValues.AddValue(Resources.PM_PRODUCTS_FIELDS_PRODUCTPUBLISH, new ConditionRightPartValue(CompareType.Equal, true, productPublish));
                // This marks the product as changed by the user; UnmodifyCatalogProduct clears the
                // flag again.
                changedValues.AddValue(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, true);
                DBMSChangeRecords(Resources.PM_PRODUCTS, idConditionValues, changedValues);
                // Each product returned for this product gets the same code through a recursive
                // call. Each nested call starts and ends its own PRODUCTPUBLISHCHANGE transaction
                // inside the outer one. A cycle among the related products would recurse without
                // end.
                foreach (var prod in GetCatalogProducts(CatalogProductVisibleProperties.None, string.Empty, product).Values)
                {
                    SetCatalogProductPublish(prod, productPublish);
                }
            }
            catch (Exception exception)
            {
                DBMSCancelAllTransactions("PRODUCTPUBLISHCHANGE");

                throw exception;
            }

            DBMSEndTransaction("PRODUCTPUBLISHCHANGE");
        }
        #endregion // Для клиента

        #region Резервное копирование

        public void Backup()
        {
            Backup(this.BackupPath, string.Empty);
        }

        #endregion // Резервное копирование

        #endregion
    }
}
