/*
 * Polls the message store and a site-order source on background threads, and works with the
 * showcase web service. The service work covers delivery cost and fee, delivery-kind lists,
 * geography reads and writes, and importing one client. Most showcase-facing methods start with
 * GetShowcase and throw WebResponseWrongConnectException when it returns null; ReadShowcaseGeoData
 * and ReadAllShowcaseClientOrderDeliveryKinds return empty results instead. ReadShowcaseGeoData
 * fills five cache fields that later calls with useCache reuse, and SaveClient relies on that
 * cache to turn city, region and country ids into names. A lock value and a UTC timestamp in the
 * project parameters table, set by checkLockClientOrders and cleared by unlockClientOrders, form a
 * lock that expires after 30 minutes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    #region Project

    /// <summary>
    /// Реализация PriceMatcher
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        #region Threads

        /// <summary>
        /// Stops the site-listening thread if one was ever created. It aborts the thread when it is
        /// blocked or sleeping and joins it when it is running. In any other thread state it does
        /// neither. The thread field is not reset to null afterwards.
        /// </summary>
        private void StopListenSites()
        {
            if (_sitesListeningThread != null)
            {
                // The stop flag is raised before the abort or join and lowered after it, so it is
                // true only while a stop is in progress.
                _sitesListeningStop = true;
                // A thread inside Thread.Sleep between polling rounds reports WaitSleepJoin, so a
                // sleeping poller is aborted rather than waited for.
                if (_sitesListeningThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    _sitesListeningThread.Abort();
                }
                else if (_sitesListeningThread.ThreadState == ThreadState.Running)
                {
                    _sitesListeningThread.Join();
                }
                _sitesListeningStop = false;
            }
        }

        /// <summary>
        /// Restarts site polling. Any earlier thread is stopped first. A negative
        /// SiteOrdersReadPeriod disables polling and starts no new thread, while zero still starts
        /// one.
        /// </summary>
        private void ListenSites()
        {
            StopListenSites();
            if (SiteOrdersReadPeriod < 0)
            {
                return;
            }

            _sitesListeningThread = new Thread(ListenSitesThread);
            _sitesListeningThread.SetApartmentState(ApartmentState.STA); // bug with 'System.Web' assembly
            _sitesListeningThread.Name = "ListenSitesThread";
            // The period is evaluated here and handed over as the start argument, so later changes
            // to SiteOrdersReadPeriod take effect only after another ListenSites call.
            _sitesListeningThread.Start(SiteOrdersReadPeriod);
        }

        /// <summary>
        /// Same restart pattern as ListenSites, but with no check on MessagesReadPeriod, so a
        /// thread is started for any value.
        /// </summary>
        private void ListenMessages()
        {
            StopListenMessages();

            _messagesListeningThread = new Thread(ListenMessagesThread);
            _messagesListeningThread.SetApartmentState(ApartmentState.STA); // bug with 'System.Web' assembly
            _messagesListeningThread.Name = "ListenMessagesThread";
            // ListenMessagesThread reads this value as whole minutes.
            _messagesListeningThread.Start(MessagesReadPeriod);
        }

        /// <summary>
        /// Пройти по всем сообщениям в заданном диапазоне дат
        /// </summary>
        /// <param name="processedState">Статус готовности</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        public IEnumerable<ProjectMessage> WalkMessages(ThreeState processedState, DateTime startDate, DateTime finishDate)
        {
            // This is an iterator, so the date checks, query and marking below run only when
            // enumeration starts, not when the method is called.
            bool isDateValid = startDate != Constants.NullDate && finishDate != Constants.NullDate;
            Assert.If(isDateValid);
            if (isDateValid)
            {
                // The start is truncated to midnight of its own day.
                if (startDate.TimeOfDay != (new TimeSpan(0)))
                {
                    startDate = startDate.Date;
                }

                // Either way the finish becomes midnight after finishDate's day, so the range
                // covers whole days. For example, 10:30 on day D and 00:00 on day D both become
                // 00:00 on day D+1, and NotGreater below also matches a message stamped exactly at
                // that midnight.
                if (finishDate.TimeOfDay != (new TimeSpan(0)))
                {
                    finishDate = finishDate.Date.AddDays(1);
                }
                else
                {
                    finishDate = finishDate.AddDays(1);
                }
            }

            // Filters are added only when set. The first one added carries None and each later one
            // carries And, so any subset of the three forms a single conjunction.
            List<SQLExpression> sqlExpressions = new List<SQLExpression>();

            // If Assert.If lets execution continue with an unset date, that bound is simply left
            // out, giving an open-ended range.
            if (!startDate.Equals(Constants.NullDate))
            {
                sqlExpressions.Add(SQLExpression.MakeCompareExpression(
                    Context.ProjectMessagesCreatingDateColumn, sqlExpressions.Count > 0 ? ExpressionStringOperator.And : ExpressionStringOperator.None, ExpressionComparisonOperator.NotLess, startDate));
            }

            if (!finishDate.Equals(Constants.NullDate))
            {
                sqlExpressions.Add(SQLExpression.MakeCompareExpression(
                    Context.ProjectMessagesCreatingDateColumn, sqlExpressions.Count > 0 ? ExpressionStringOperator.And : ExpressionStringOperator.None, ExpressionComparisonOperator.NotGreater, finishDate));
            }

            // Undefined means no filter on the processed flag.
            if (processedState != ThreeState.Undefined)
            {
                sqlExpressions.Add(SQLExpression.MakeCompareExpression(
                    Context.ProjectMessagesProcessedColumn, sqlExpressions.Count > 0 ? ExpressionStringOperator.And : ExpressionStringOperator.None, ExpressionComparisonOperator.Equal, processedState));
            }

            // When the read returns null, the sequence ends without yielding anything.
            DataTable orders = ReadTable(Context.ProjectMessagesTable, null, sqlExpressions, new SortedColumn[0], 0, -1);
            if (orders == null)
            {
                yield break;
            }

            // Before the first message is yielded, the processed field of the table's current
            // record is set to Yes.
            NamedList fieldsToChange = new NamedList();

            fieldsToChange.AddValue(PriceMatcher.Core.Properties.Resources.PM_PROJECTMESSAGES_FIELDS_PROCESSED, ThreeState.Yes);

            orders.ChangeValueInCurrentRecord(fieldsToChange);

            foreach (INamedList currentOrder in orders)
            {
                // Each row is wrapped through the factory by the full type name of ProjectMessage,
                // with this project and the row as arguments.
                yield return (ProjectMessage)FENVINEX.Basement.Factory.Construct(typeof(ProjectMessage).FullName, this, currentOrder);
            }
        }

        /// <summary>
        /// Polls once per period for any unprocessed message in any date range. It leaves the
        /// answer in _newMessagesReceived and then sleeps. The loop has no exit of its own; the
        /// empty catch lets an abort end the thread without further handling.
        /// </summary>
        private void ListenMessagesThread(object period)
        {
            try
            {
                int listenPeriod = (int)period;

                while (true)
                {
                    // Reset at the start of each round, so the flag reflects only the latest poll.
                    _newMessagesReceived = false;

                    // Only existence matters, so the loop breaks on the first message.
                    foreach (ProjectMessage currentOrder in GetMessages(ThreeState.No, Constants.NullDate, Constants.NullDate))
                    {
                        _newMessagesReceived = true;
                        break;
                    }

                    // The period is in minutes; 5 gives 300000 ms. A negative period makes
                    // Thread.Sleep throw, and that exception is not caught here.
                    Thread.Sleep(listenPeriod * 60 * 1000);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        #endregion

        #region Delivery cost and fee

        /// <summary>
        /// Рассчитать цену и сумму наложенного платежа
        /// </summary>
        /// <param name="cityIdOrName">Идентификатор или название города</param>
        /// <param name="cityEmsCode">EMS-код города в системе EMS</param>
        /// <param name="regionId">Идентификатор региона</param>
        /// <param name="retailSum">Сумма заказа в розничных ценах</param>
        /// <param name="contentCount">Количество позиций</param>
        /// <param name="pointOfSaleDeliveryId">Идентификатор способа доставки</param>
        /// <param name="pointOfSalePaymentId">Идентификатор способа оплаты</param>
        /// <param name="deliveryKindCostInRetailPrices">Стоимость способа доставки в розничных ценах</param>
        /// <param name="feeInRetailPrices">Сумма наложенного платежа в розничных ценах</param>
        public void CalculateDeliveryCostAndFee(object cityIdOrName, string cityEmsCode, int regionId, double retailSum, int contentCount, int pointOfSaleDeliveryId, int pointOfSalePaymentId, out double deliveryKindCostInRetailPrices, out double feeInRetailPrices)
        {
            // Both outputs stay -1 when either id is negative or when the service returns no rows.
            deliveryKindCostInRetailPrices = -1;
            feeInRetailPrices = -1;
            if (pointOfSaleDeliveryId < 0 || pointOfSalePaymentId < 0)
            {
                return;
            }

            Showcase showcase = GetShowcase();
            if (showcase == null)
            {
                throw new WebResponseWrongConnectException();
            }

            NamedList formData = new NamedList();

            formData.AddValue("sum", retailSum);
            formData.AddValue("cnt", contentCount);
            formData.AddValue("delivery_id", pointOfSaleDeliveryId);
            formData.AddValue("payment_id", pointOfSalePaymentId);

            // Without an EMS code, only region_id is sent. With an EMS code and a non-empty name,
            // the name is matched in geo/cities; on a match city_id is sent, otherwise region_id.
            // With an EMS code and an Int32 value, such as 42, city_id 42 is sent directly. Any
            // other value type sends neither city_id nor region_id.
            if (String.IsNullOrEmpty(cityEmsCode))
            {
                formData.AddValue("region_id", regionId);
            }
            else
            {
                string cityName = cityIdOrName as string;
                if (!String.IsNullOrEmpty(cityName))
                {
                    foreach (INamedList city in showcase.SendRequest(RequestKind.Get, "geo/cities", null))
                    {
                        Int32 cityId = -1;
                        // When parsing fails, TryParse leaves cityId at 0, not at -1.
                        if (!Int32.TryParse(city.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out cityId))
                        {
                            Assert.Fail();
                        }

                        string showcaseCityName = city.GetValue("name") as String;
                        // The match ignores case using the current culture's ToLower. A city with
                        // no name compares as empty, and since cityName is non-empty here it never
                        // matches.
                        if (cityName.ToLower().Equals(String.IsNullOrEmpty(showcaseCityName) ? String.Empty : showcaseCityName.ToLower()))
                        {
                            formData.AddValue("city_id", cityId);
                            // The first matching city wins.
                            break;
                        }
                    }

                    // An unmatched name falls back to region_id.
                    if (!formData.IsElementExists("city_id"))
                    {
                        formData.AddValue("region_id", regionId);
                    }
                }
                else
                {
                    if (cityIdOrName is Int32)
                    {
                        formData.AddValue("city_id", (Int32)cityIdOrName);
                    }
                }
            }

            // Each response row overwrites both outputs, so the values from the last row are the
            // ones kept.
            foreach (INamedList responce in showcase.SendRequest(RequestKind.Post, "orders/calculate", formData))
            {
                object valueToParse = responce.GetValue("delivery_sum");
                // A missing value or the literal text "null" counts as zero cost.
                if (valueToParse == null || (valueToParse as String) == "null")
                {
                    valueToParse = "0";
                }
                // A value that is not a string reaches the parser as null through the as-cast.
                if (!NumbersProcessing.TryParseDoubleWithAnyPoint(valueToParse as String, CultureInfo.InvariantCulture, out deliveryKindCostInRetailPrices))
                {
                    Assert.Fail();
                }

                valueToParse = responce.GetValue("payment_sum");
                if (valueToParse == null || (valueToParse as String) == "null")
                {
                    valueToParse = "0";
                }
                if (!NumbersProcessing.TryParseDoubleWithAnyPoint(valueToParse as String, CultureInfo.InvariantCulture, out feeInRetailPrices))
                {
                    Assert.Fail();
                }
            }
        }

        /// <summary>
        /// Passes straight through to Showcase.BlockChangeRequests; no copy is kept in Project.
        /// </summary>
        public Boolean BlockChangeRequests
        {
            get
            {
                return Showcase.BlockChangeRequests;
            }
            set
            {
                Showcase.BlockChangeRequests = value;
            }
        }

        /// <summary>
        /// Returns delivery kind ids mapped to titles for one location. A usable city name is
        /// matched in geo/cities and sent as city_id. Otherwise the region name is matched in
        /// geo/regions and sent as region_id. When nothing matches, an empty dictionary is returned
        /// and orders/deliveries is never called. When city is empty or the does-not-matter marker,
        /// region must be non-null, because ToLower is called on it.
        /// </summary>
        public Dictionary<int, string> ReadShowcaseClientOrderDeliveryKinds(string city, string region, double retailSum, int contentCount)
        {
            Dictionary<Int32, String> resultValue = new Dictionary<Int32, String>();

            Showcase showcase = GetShowcase();
            if (showcase == null)
            {
                throw new WebResponseWrongConnectException();
            }

            NamedList formData = new NamedList();

            formData.AddValue("sum", retailSum);
            formData.AddValue("cnt", contentCount);

            Boolean regionFound = false;
            if (!String.IsNullOrEmpty(city) && !Constants.NullDoesNotMatterString.Equals(city))
            {
                foreach (INamedList shopInfo in showcase.SendRequest(RequestKind.Get, "geo/cities", null))
                {
                    // Despite its name, this holds the id of a city entry from geo/cities.
                    Int32 regionId = -1;
                    if (!Int32.TryParse(shopInfo.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out regionId))
                    {
                        Assert.Fail();
                    }

                    string showcaseCityName = shopInfo.GetValue("name") as String;
                    if (city.ToLower().Equals(String.IsNullOrEmpty(showcaseCityName) ? String.Empty : showcaseCityName.ToLower()))
                    {
                        regionFound = true;
                        formData.AddValue("city_id", regionId);
                        // The first name match ends the search, with case ignored.
                        break;
                    }
                }
            }
            else
            {
                foreach (INamedList shopInfo in showcase.SendRequest(RequestKind.Get, "geo/regions", null))
                {
                    Int32 regionId = -1;
                    if (!Int32.TryParse(shopInfo.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out regionId))
                    {
                        Assert.Fail();
                    }

                    string showcaseRegionName = shopInfo.GetValue("name") as String;
                    if (String.IsNullOrEmpty(showcaseRegionName))
                    {
                        showcaseRegionName = String.Empty;
                    }
                    if (region.ToLower().Equals(String.IsNullOrEmpty(showcaseRegionName) ? String.Empty : showcaseRegionName.ToLower()))
                    {
                        regionFound = true;
                        formData.AddValue("region_id", regionId);
                        break;
                    }
                }
            }

            if (regionFound)
            {
                // The GET carries sum, cnt and the one location id as parameters.
                foreach (INamedList deliveryKind in showcase.SendRequest(RequestKind.Get, "orders/deliveries", formData))
                {
                    Int32 deliveryKindId = -1;
                    if (!Int32.TryParse(deliveryKind.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out deliveryKindId))
                    {
                        Assert.Fail();
                    }

                    // A kind without a title aborts the whole call with the showcase host, and
                    // everything collected so far is discarded.
                    if (!deliveryKind.IsElementExists("title"))
                    {
                        throw new PMShowcaseWrongStateException(showcase.Host, String.Empty);
                    }

                    string deliveryKindName = deliveryKind.GetValue("title") as String;
                    // An empty title is reported through Assert; a null one is stored as an empty
                    // string.
                    Assert.FailIf(String.IsNullOrEmpty(deliveryKindName));
                    if (deliveryKindName == null)
                    {
                        deliveryKindName = String.Empty;
                    }

                    // When the service repeats an id, the first title is kept.
                    if (!resultValue.ContainsKey(deliveryKindId))
                    {
                        resultValue.Add(deliveryKindId, deliveryKindName);
                    }
                }
            }

            return resultValue;
        }

        /// <summary>
        /// Reads the shop-wide delivery_types list from shopinfo rather than a per-location list.
        /// With no showcase it returns an empty dictionary instead of throwing.
        /// </summary>
        public Dictionary<int, string> ReadAllShowcaseClientOrderDeliveryKinds()
        {
            Dictionary<int, string> resultValue = new Dictionary<int, string>();

            Showcase showcase = GetShowcase();
            if (showcase != null)
            {
                foreach (INamedList shopInfo in showcase.SendRequest(RequestKind.Get, "shopinfo", null))
                {
                    // The branch runs only when Assert.FailIfNot returns true for the existence
                    // check.
                    if (Assert.FailIfNot(shopInfo.IsElementExists("delivery_types")))
                    {
                        // The value must be a List<INamedList>; any other type becomes null
                        // through the as-cast.
                        List<INamedList> deliveriesTypes = shopInfo.GetValue("delivery_types") as List<INamedList>;

                        if (Assert.FailIf(deliveriesTypes == null))
                        {
                            foreach (INamedList deliveryKind in deliveriesTypes)
                            {
                                Int32 deliveryKindId = -1;
                                if (!Int32.TryParse(deliveryKind.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out deliveryKindId))
                                {
                                    Assert.Fail();
                                }

                                if (!deliveryKind.IsElementExists("title"))
                                {
                                    throw new PMShowcaseWrongStateException(showcase.Host, String.Empty);
                                }

                                string deliveryKindName = deliveryKind.GetValue("title") as String;
                                Assert.FailIf(String.IsNullOrEmpty(deliveryKindName));
                                if (deliveryKindName == null)
                                {
                                    deliveryKindName = String.Empty;
                                }

                                if (!resultValue.ContainsKey(deliveryKindId))
                                {
                                    resultValue.Add(deliveryKindId, deliveryKindName);
                                }
                            }
                        }

                        // Only the first shopinfo entry that has delivery_types is used; later
                        // entries are ignored.
                        break;
                    }
                }
            }

            return resultValue;
        }

        #endregion


        /// <summary>
        /// Fills five maps: city id to (name, EMS code), region id to name, country id to name,
        /// city to region, and region to country. The cache is used only when useCache is true and
        /// all five cache fields are set. The caller always gets fresh dictionaries, so changing
        /// them leaves the cache intact.
        /// </summary>
        public void ReadShowcaseGeoData(out Dictionary<int, KeyValuePair<String, String>> cities, out Dictionary<Int32, string> regions, out Dictionary<Int32, string> countries, out Dictionary<Int32, Int32> citiesRegions, out Dictionary<Int32, Int32> regionsCountries, bool useCache)
        {
            if (useCache && (_cachedCities != null) && (_cachedRegions != null) && (_cachedCountries != null) && (_cachedCitiesRegions != null) && (_cachedRegionsCountries != null))
            {
                // Copies are built entry by entry so that callers cannot alter the cached
                // dictionaries.
                cities = new Dictionary<Int32, KeyValuePair<String, String>>();
                foreach (Int32 key in _cachedCities.Keys)
                {
                    cities.Add(key, _cachedCities[key]);
                }

                regions = new Dictionary<int, string>();
                foreach (Int32 key in _cachedRegions.Keys)
                {
                    regions.Add(key, _cachedRegions[key]);
                }

                countries = new Dictionary<int, string>();
                foreach (Int32 key in _cachedCountries.Keys)
                {
                    countries.Add(key, _cachedCountries[key]);
                }

                citiesRegions = new Dictionary<int, int>();
                foreach (Int32 key in _cachedCitiesRegions.Keys)
                {
                    citiesRegions.Add(key, _cachedCitiesRegions[key]);
                }

                regionsCountries = new Dictionary<int, int>();
                foreach (Int32 key in _cachedRegionsCountries.Keys)
                {
                    regionsCountries.Add(key, _cachedRegionsCountries[key]);
                }

                return;
            }

            // The outputs are assigned before the showcase check, so with no showcase the caller
            // gets five empty maps and the cache is left unchanged.
            cities = new Dictionary<Int32, KeyValuePair<String, String>>();
            regions = new Dictionary<int, string>();
            countries = new Dictionary<int, string>();
            citiesRegions = new Dictionary<int, int>();
            regionsCountries = new Dictionary<int, int>();

            Showcase showcase = GetShowcase();
            if (showcase == null)
            {
                return;
            }

            //Получаем все города. Фиксируем связь между городом и регионом
            string showcaseHost;

            foreach (INamedList shopInfo in showcase.SendRequest(RequestKind.Get, "geo/cities", null, out showcaseHost))
            {
                Int32 regionId = -1;
                // This holds the city id; when parsing fails, TryParse leaves it at 0.
                if (!Int32.TryParse(shopInfo.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out regionId))
                {
                    Assert.Fail();
                }

                string showcaseCityName = shopInfo.GetValue("name") as String;
                string emsCode = shopInfo.GetValue("ems", typeof(String), String.Empty) as String;

                // An empty value or the literal text "null" both become an empty EMS code.
                if (String.IsNullOrEmpty(emsCode) || (emsCode == "null"))
                {
                    emsCode = String.Empty;
                }

                // For example, a row with id "15", name "Tver", region_id "7" and country_id "1"
                // gives cities[15] = ("Tver", ""), citiesRegions[15] = 7 and regionsCountries[7] =
                // 1. For a repeated id, the first row wins.
                if (!cities.ContainsKey(regionId))
                {
                    cities.Add(regionId, new KeyValuePair<String, String>(showcaseCityName, emsCode));
                }

                int orderRegionId = -1;
                // When region_id does not parse, the row adds no city link and no region link,
                // because the country link is recorded only through a parsed region.
                if (Int32.TryParse(shopInfo.GetValue("region_id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out orderRegionId))
                {
                    if (!citiesRegions.ContainsKey(regionId))
                    {
                        citiesRegions.Add(regionId, orderRegionId);
                    }

                    int orderCountryId = -1;
                    if (Int32.TryParse(shopInfo.GetValue("country_id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out orderCountryId))
                    {
                        if (!regionsCountries.ContainsKey(orderRegionId))
                        {
                            regionsCountries.Add(orderRegionId, orderCountryId);
                        }
                    }
                }
            }

            //Получаем все регионы
            foreach (INamedList shopInfo in showcase.SendRequest(RequestKind.Get, "geo/regions", null, out showcaseHost))
            {
                Int32 regionId = -1;
                if (!Int32.TryParse(shopInfo.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out regionId))
                {
                    Assert.Fail();
                }

                string showcaseRegionName = shopInfo.GetValue("name") as String;
                if (String.IsNullOrEmpty(showcaseRegionName))
                {
                    showcaseRegionName = String.Empty;
                }
                if (!regions.ContainsKey(regionId))
                {
                    regions.Add(regionId, showcaseRegionName);
                }

                int orderCountryId = -1;
                if (Int32.TryParse(shopInfo.GetValue("country_id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out orderCountryId))
                {
                    // Cities are read first, so a region-to-country link already taken from a city
                    // row keeps its value.
                    if (!regionsCountries.ContainsKey(regionId))
                    {
                        regionsCountries.Add(regionId, orderCountryId);
                    }
                }
            }

            //Получаем страны
            foreach (INamedList shopInfo in showcase.SendRequest(RequestKind.Get, "geo/countries", null, out showcaseHost))
            {
                Int32 countryId = -1;
                if (!Int32.TryParse(shopInfo.GetValue("id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out countryId))
                {
                    Assert.Fail();
                }

                string showcaseCountryName = shopInfo.GetValue("name") as String;
                if (String.IsNullOrEmpty(showcaseCountryName))
                {
                    showcaseCountryName = String.Empty;
                }
                // For a repeated country id, the first name is kept.
                if (!countries.ContainsKey(countryId))
                {
                    countries.Add(countryId, showcaseCountryName);
                }
            }

            // The cache is replaced only after all three requests have finished, so an exception
            // during any of them leaves the old cache in place.
            _cachedCities = new Dictionary<Int32, KeyValuePair<String, String>>();
            foreach (Int32 key in cities.Keys)
            {
                _cachedCities.Add(key, cities[key]);
            }

            _cachedRegions = new Dictionary<int, string>();
            foreach (Int32 key in regions.Keys)
            {
                _cachedRegions.Add(key, regions[key]);
            }

            _cachedCountries = new Dictionary<int, string>();
            foreach (Int32 key in countries.Keys)
            {
                _cachedCountries.Add(key, countries[key]);
            }

            _cachedCitiesRegions = new Dictionary<int, int>();
            foreach (Int32 key in citiesRegions.Keys)
            {
                _cachedCitiesRegions.Add(key, citiesRegions[key]);
            }

            _cachedRegionsCountries = new Dictionary<int, int>();
            foreach (Int32 key in regionsCountries.Keys)
            {
                _cachedRegionsCountries.Add(key, regionsCountries[key]);
            }
        }

        public void AddCountryToShowcaseGeoData(string countryName)
        {
            // Passing -1 as countryId makes AddTerritoryToShowcaseGeoData treat the name as a
            // country.
            AddTerritoryToShowcaseGeoData(countryName, -1, -1);
        }

        public void AddRegionToShowcaseGeoData(string regionName, int countryId)
        {
            AddTerritoryToShowcaseGeoData(regionName, -1, countryId);
        }

        public void AddCityToShowcaseGeoData(string cityName, int regionId, int countryId)
        {
            // If countryId is -1, a city is posted as a country; if only regionId is -1, it is
            // posted as a region.
            AddTerritoryToShowcaseGeoData(cityName, regionId, countryId);
        }

        /// <summary>
        /// The kind is chosen by the -1 markers: countryId -1 means a country, whatever regionId
        /// is; otherwise regionId -1 means a region; otherwise a city. For example, ("Tver", 7, 1)
        /// posts type city, name, descr equal to the name, region_id 7 and country_id 1, all
        /// wrapped under "idmmm" to geo. The response is ignored.
        /// </summary>
        private void AddTerritoryToShowcaseGeoData(string territoryName, int regionId, int countryId)
        {
            Showcase showcase = GetShowcase();
            if (showcase == null)
            {
                throw new WebResponseWrongConnectException();
            }

            NamedList idmmmParam = new NamedList();

            TerritoryKind territoryKind = TerritoryKind.None;

            if (countryId == -1)
            {
                territoryKind = TerritoryKind.Country;
            }
            else if (regionId == -1)
            {
                territoryKind = TerritoryKind.Region;
            }
            else
            {
                territoryKind = TerritoryKind.City;
            }

            // TerritoryKind.None is never left here, since one of the three kinds is always
            // assigned above.
            idmmmParam.AddValue("type", (territoryKind == TerritoryKind.Region) ? "region" : ((territoryKind == TerritoryKind.City) ? "city" : "country"));
            idmmmParam.AddValue("name", territoryName);
            if (territoryKind == TerritoryKind.City)
            {
                idmmmParam.AddValue("descr", territoryName);
                idmmmParam.AddValue("region_id", regionId);
            }
            if (territoryKind != TerritoryKind.Country)
            {
                idmmmParam.AddValue("country_id", countryId);
            }

            NamedList postData = new NamedList();
            postData.AddValue("idmmm", idmmmParam);

            showcase.SendRequest(RequestKind.Post, "geo", postData);
        }
        
        /// <summary>
        /// Returns true when the lock is held and false when this call took it. The lock value and
        /// its date are each read from the first record of a separate walk; with no records, the
        /// lock stays 0 and counts as free. A held lock of 1 with a timestamp 20 minutes old
        /// returns true, while one 45 minutes old falls through to taking it.
        /// </summary>
        private Boolean checkLockClientOrders()
        {
            object valueOfLock = 0;
            object valueOfDate = DateTime.MinValue;
            foreach (INamedList tableData in base.DBMSWalkRecordsByKnownFields(Resources.PM_PROJECTPARAMS, null, new List<string> { Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD }))
            {
                valueOfLock = tableData.GetValue(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD);
                break;
            }
            foreach (INamedList tableData in base.DBMSWalkRecordsByKnownFields(Resources.PM_PROJECTPARAMS, null, new List<string> { Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE }))
            {
                valueOfDate = tableData.GetValue(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE);
                break;
            }
            // The value must be a boxed int for these casts. DBNull counts as free, and any value
            // other than 0 or 1 skips the time check.
            if (valueOfLock != DBNull.Value && (int)valueOfLock != 0)
            {
                //30 минут ждём после отключения
                if ((int)valueOfLock == 1 && valueOfDate != DBNull.Value)
                {
                    System.DateTime AddLock = DateTime.Now.ToUniversalTime();
                    // The stored date must be in UTC, because it is subtracted from the current
                    // UTC time.
                    TimeSpan diff = AddLock.Subtract((DateTime)valueOfDate);
                    if (diff.TotalMinutes <= 30)
                    {
                        return true;
                    }
                }
            }
            // бежим, если 1. небыло зафиксировано блокирование 
            // 2. блокирование установленно 1 и дата уже +30 минут
            INamedList updateLock = new NamedList();
            updateLock.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD, 1);
            updateLock.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE, DateTime.Now.ToUniversalTime());
            NamedValuesArray curvalue = new NamedValuesArray();
            // The lock value read earlier is passed along with the new values. Only a result of
            // exactly one changed record counts as acquired; any other count returns true, meaning
            // held.
            curvalue.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD, valueOfLock);
            if (base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, curvalue, updateLock) == 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes 0 with no match values and leaves the date as it is, so the next check sees 0 and
        /// takes the lock at once.
        /// </summary>
        private void unlockClientOrders()
        {
            INamedList unlock = new NamedList();
            unlock.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD, 0);
            base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, unlock);
        }
        /// <summary>
        /// Imports one showcase user into the local clients. When the showcase no longer returns
        /// the user, any local copy is deleted. Otherwise the profile fields are read, with missing
        /// text stored as empty strings, and ids are resolved to names through the geo cache. The
        /// client is then updated or created under the point of sale named by the "site" field.
        /// </summary>
        private void SaveClient(int showcaseID, Showcase showcase, INamedHierarchy<PointOfSale> allPointsOfSales)
        {
            Trace.StartBlock("Change Client");
            Trace.Message($"Start change client id ={showcaseID}");
            Dictionary<int, KeyValuePair<String, String>> cachedCities = new Dictionary<Int32, KeyValuePair<String, String>>();
            Dictionary<int, string> cachedRegions = new Dictionary<Int32, string>();
            Dictionary<int, string> cachedCountries = new Dictionary<Int32, string>();
            Dictionary<int, int> cachedCitiesRegions = new Dictionary<Int32, int>();
            Dictionary<int, int> cachedRegionsCountries = new Dictionary<Int32, int>();
            // Uses the cache, so names stay as they were at the last uncached read.
            ReadShowcaseGeoData(out cachedCities, out cachedRegions, out cachedCountries, out cachedCitiesRegions, out cachedRegionsCountries, true);
            Client currentClient = GetClient(showcaseID, allPointsOfSales);
            NamedList requestData = new NamedList();
            requestData.AddValue("ids", showcaseID);
            requestData.AddValue("details", 1);
            var clientInfoRequest = showcase.SendRequest(RequestKind.Get, "users", requestData);
            // An empty answer is taken to mean the user is gone from the showcase.
            if ( (clientInfoRequest == null) || (clientInfoRequest.Count == 0) ) 
            {
                 if(currentClient != null)
                     DeleteClient(currentClient.Id);
                 return;
            }
            // для удобства, если клиент найден 
            var clientInfo = clientInfoRequest[0];
            // Profile must be a NamedList, or this cast throws.
            var consultInfo = (NamedList)clientInfo.GetValue("Profile");

            string email = clientInfo.GetValue("site") as String;
            if (String.IsNullOrEmpty(email))
            {
                email = String.Empty;
            }

            string showcaseEmail = clientInfo.GetValue("email_address") as String;
            if (String.IsNullOrEmpty(showcaseEmail))
            {
                showcaseEmail = String.Empty;
            }

            // Values in the response take priority. Otherwise the stored client's login and
            // password are used; a new client falls back to email_address for the login and an
            // empty password.
            String showcaseUserLogin = currentClient == null ? showcaseEmail : currentClient.ShowcaseUserLogin;
            String login = clientInfo.IsElementExists("username") ? clientInfo.GetValue("username") as String : showcaseUserLogin;
            String showcaseUserPassword = currentClient == null ? String.Empty : currentClient.ShowcaseUserPassword;
            String password = clientInfo.IsElementExists("password") ? clientInfo.GetValue("password") as String : showcaseUserPassword;
            String name = consultInfo.GetValue("firstname") as string;
            if (string.IsNullOrEmpty(name))
            {
                name = string.Empty;
            }

            string lastName = consultInfo.GetValue("lastname") as string;
            if (string.IsNullOrEmpty(lastName))
            {
                lastName = string.Empty;
            }

            string patronymic = consultInfo.GetValue("middlename") as string;
            if (string.IsNullOrEmpty(patronymic))
            {
                patronymic = string.Empty;
            }

            string phone = consultInfo.GetValue("phone") as string;
            if (string.IsNullOrEmpty(phone))
            {
                phone = string.Empty;
            }

            string cellPhone = consultInfo.GetValue("mphone") as string;
            if (string.IsNullOrEmpty(cellPhone))
            {
                cellPhone = string.Empty;
            }

            double discount = 0;
            if (!NumbersProcessing.TryParseDoubleWithAnyPoint(consultInfo.GetValue("discount") as String, CultureInfo.InvariantCulture, out discount))
            {
                Assert.Fail();
            }

            string country = consultInfo.GetValue("country_text") as string;
            if (string.IsNullOrEmpty(country))
            {
                country = string.Empty;
            }

            string region = consultInfo.GetValue("region_text") as string;
            if (string.IsNullOrEmpty(region))
            {
                region = string.Empty;
            }

            string city = consultInfo.GetValue("city_text") as string;

            int cityId = -1;
            // The missing-id case is reported through Assert only when the city text is empty as
            // well.
            if (!Int32.TryParse(consultInfo.GetValue("city_id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out cityId))
            {
                Assert.FailIf(String.IsNullOrEmpty(city));
            }

            // Если был найден город с таким id, то город, регион и страну заменить на реальные
            int regionId = -1;
            // Ids are resolved in a chain from city to region to country. With the cache example
            // above, city_id "15" gives the city "Tver" and region 7, region 7 gives its name and
            // country 1, and country 1 gives its name. The profile's text fields remain only where
            // an id does not resolve.
            if ((cityId >= 0) && cachedCities.ContainsKey(cityId))
            {
                city = cachedCities[cityId].Key;
                if (cachedCitiesRegions.ContainsKey(cityId))
                {
                    regionId = cachedCitiesRegions[cityId];
                }
            }
            
            // The short-circuit means the profile's region_id is parsed only when the city did not
            // yield a region.
            if ((regionId < 0) && !Int32.TryParse(consultInfo.GetValue("region_id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out regionId))
            {
                Assert.Fail();
            }

            int countryId = -1;
            if ((regionId >= 0) && cachedRegions.ContainsKey(regionId))
            {
                region = cachedRegions[regionId];
                if (cachedRegionsCountries.ContainsKey(regionId))
                {
                    countryId = cachedRegionsCountries[regionId];
                }
            }

            if ((countryId < 0) && !Int32.TryParse(consultInfo.GetValue("country_id") as String, NumberStyles.Integer, CultureInfo.InvariantCulture, out countryId))
            {
                Assert.Fail();
            }

            if ((countryId >= 0) && cachedCountries.ContainsKey(countryId))
            {
                country = cachedCountries[countryId];
            }

            // The normalisation runs here because a value taken from the cache may itself be empty
            // or null.
            if (String.IsNullOrEmpty(city))
            {
                city = String.Empty;
            }
            if (String.IsNullOrEmpty(region))
            {
                region = String.Empty;
            }
            if (String.IsNullOrEmpty(country))
            {
                country = String.Empty;
            }

            string streetAddress = consultInfo.GetValue("address") as String;
            if (String.IsNullOrEmpty(streetAddress))
            {
                streetAddress = String.Empty;
            }

            string streetIdx = consultInfo.GetValue("idx") as String;
            if (String.IsNullOrEmpty(streetIdx))
            {
                streetIdx = String.Empty;
            }

            string metroName = consultInfo.GetValue("subway") as String;
            if (String.IsNullOrEmpty(metroName))
            {
                metroName = String.Empty;
            }

            string cityEmsCode = String.Empty; //Влиять на это поле не будем, оно пришло из Геобазы.

            int emailUnsubscribe = -1;
            // An empty value becomes 1, "true" or "false" in any case becomes 1 or 0, and numeric
            // text is kept as given. Only 1 means notify, so "2" gives false. Other text such as
            // "yes" fails the parse, which leaves 0 and also gives false.
            string isNeedNotifyValue = consultInfo.GetValue("feed_agree") as String;
            if (String.IsNullOrEmpty(isNeedNotifyValue))
            {
                isNeedNotifyValue = "1"; // Значения параметра не передается, если клиент не подписался
            }
            else if (isNeedNotifyValue.ToLower() == Boolean.TrueString.ToLower())
            {
                isNeedNotifyValue = "1";
            }
            else if (isNeedNotifyValue.ToLower() == Boolean.FalseString.ToLower())
            {
                isNeedNotifyValue = "0";
            }
            if (!Int32.TryParse(isNeedNotifyValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out emailUnsubscribe))
            {
                Assert.Fail();
            }
            Boolean isNeedNotify = emailUnsubscribe == 1;

            // These checks run before ChangeClient or CreateClient, so a client without a matching
            // point of sale changes nothing locally.
            if (String.IsNullOrEmpty(email))
            {
                throw new PMShowcaseWrongStateException(showcase.Host, email);
            }
            PointOfSale curPointOfSale = allPointsOfSales.GetFirstItemByName(email, false);
            if (curPointOfSale == null)
            {
                throw new PMShowcaseWrongStateException(showcase.Host, email);
            }

            // An existing client is updated by its local Id; a new one is created under showcaseID
            // and the resolved point of sale.
            if (currentClient != null)
            {
                ChangeClient(false, login, password, currentClient.Id, name, city, streetAddress, phone, discount, cityEmsCode, showcaseEmail, lastName, patronymic, cellPhone, country, streetIdx, region, metroName, isNeedNotify, false, allPointsOfSales, true);
            }
            else
            {
                CreateClient(showcaseID, login, password, curPointOfSale, name, city, streetAddress, phone, discount, cityEmsCode, showcaseEmail, lastName, patronymic, cellPhone, country, streetIdx, region, metroName, isNeedNotify, true, false, allPointsOfSales);
            }
            Trace.Message($"Change client id ={showcaseID} to BD");
        }
    }
    #endregion
}
