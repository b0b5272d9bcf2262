using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Threading;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    /// <summary>
    /// Основная часть проекта: состояние, открытие и закрытие, настройки проекта, торговые точки,
    /// описания столбцов таблиц.
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        #region Поля

        /// <summary>
        /// Версия структуры БД, которую создаёт и до которой обновляет проект (последний шаг
        /// обновления - 90).
        /// </summary>
        public const int CurrentVersion = 91;

        /// <summary>
        /// Количество хранимых ревизий цен прайс-листа (слоты 0..9).
        /// </summary>
        public const int RevisionsCount = 10;

        /// <summary>
        /// Each cached setting below is re-read from the project parameters only while it holds its
        /// sentinel: a negative number, Constants.NullDate, Currency.None, or a null site API host.
        /// </summary>
        private readonly RegistryEx _registry;
        private readonly ImagesProcessing _imagesProcessing;
        private User _currentUser;

        /// <summary>
        /// Kept from the last OpenProject call; null means the version is upgraded without asking.
        /// </summary>
        private Func<int, int, bool> _onVersionUpgrade;

        private Thread _sitesListeningThread;
        /// <summary>
        /// Volatile because the listening loop polls this flag once a second while another thread
        /// sets it.
        /// </summary>
        private volatile bool _sitesListeningStop;
        private Thread _messagesListeningThread;
        private volatile bool _newMessagesReceived;

        private CancelledActionKind _cancelledActionKind;
        private object _cancelledActionData;

        private int _cachedCatalogExtra;
        private int _cachedMaxPricesAvgDifference;
        private double _cachedDealerDelta;
        private int _cachedSiteOrdersReadPeriod;
        private string _cachedSiteApiHost;
        private string _cachedSiteApiScriptFile;
        private string _cachedSiteApiKey;
        private int _cachedMessagesReadPeriod;
        private DateTime _cachedLastSiteOrderTime;
        private Currency _cachedDealersDefaultCurrency;
        private int _cachedDealersCurrencyExchange;

        private Dictionary<int, string> _cachedPaymentKinds;
        private Dictionary<Guid, List<int>> _cachedShowcaseCategoriesIds;
        private Dictionary<int, KeyValuePair<string, string>> _cachedCities;
        private Dictionary<int, string> _cachedRegions;
        private Dictionary<int, string> _cachedCountries;
        private Dictionary<int, int> _cachedCitiesRegions;
        private Dictionary<int, int> _cachedRegionsCountries;

        #endregion

        #region События

        /// <summary>
        /// Начало длительной операции (текст операции).
        /// </summary>
        public Action<string> OnBeginProgress { get; set; }

        /// <summary>
        /// С сайта получены новые заказы.
        /// </summary>
        public event NewSiteOrdersDelegate OnNewSiteOrders;

        /// <summary>
        /// Заказы с сайта получить не удалось.
        /// </summary>
        public event NewSiteOrdersDelegate OnNewFailedSiteOrders;

        /// <summary>
        /// Получены новые необработанные сообщения.
        /// </summary>
        public bool NewMessagesReceived
        {
            // Written by the messages listener thread; the field is volatile, so a read here sees
            // the latest write.
            get { return _newMessagesReceived; }
        }

        #endregion

        #region Открытие и закрытие проекта

        /// <summary>
        /// Открывает существующий проект под учётной записью SQL Server.
        /// </summary>
        /// <param name="server">Сервер</param>
        /// <param name="user">Логин</param>
        /// <param name="password">Пароль</param>
        /// <param name="database">Имя БД проекта</param>
        /// <param name="onVersionUpgrade">Запрос согласия на обновление версии (текущая, нужная); null - без запроса</param>
        public void OpenProject(string server, string user, string password, string database, Func<int, int, bool> onVersionUpgrade)
        {
            // Set before opening, because reading the project during the open may need to ask for
            // an upgrade.
            _onVersionUpgrade = onVersionUpgrade;
            OpenProject(database, () => DBMSLogin(server, user, password, true));
        }

        /// <summary>
        /// Открывает существующий проект под учётной записью Windows.
        /// </summary>
        public void OpenProject(string server, string database, Func<int, int, bool> onVersionUpgrade)
        {
            _onVersionUpgrade = onVersionUpgrade;
            OpenProject(database, () => DBMSLogin(server, true));
        }

        /// <summary>
        /// При любой ошибке соединение закрывается сразу: иначе его закроет финализатор и тем
        /// остановит работу с другим открытым проектом.
        /// </summary>
        private void OpenProject(string database, System.Action login)
        {
            try
            {
                login();
                DBMSConnectDatabase(database);
                // Cleared before reading so that the user of a previously opened project is not
                // carried over.
                _currentUser = null;
                BaseReadProject(-1);
            }
            catch
            {
                CloseProject();
                // A bare throw rethrows the original exception with its stack trace after the
                // connection is closed.
                throw;
            }
        }

        /// <summary>
        /// Закрывает проект: останавливает слушателей сайта и сообщений и отключается от сервера.
        /// </summary>
        public void CloseProject()
        {
            // The listeners query the database, so they are stopped before the connection is
            // dropped.
            StopListenSites();
            StopListenMessages();
            DBMSDisconnect();
            _currentUser = null;
        }

        /// <summary>
        /// Останавливает слушателя сообщений. Поток прерывается под общим замком доступа к БД,
        /// то есть не посреди запроса: прерванный запрос оставил бы соединение негодным.
        /// </summary>
        private void StopListenMessages()
        {
            if (_messagesListeningThread != null)
            {
                lock (GetDBAccess())
                {
                    _messagesListeningThread.Abort();
                    _messagesListeningThread.Join();
                }

                // Cleared so that a repeated call, or a later CloseProject, does nothing.
                _messagesListeningThread = null;
            }
        }

        /// <summary>
        /// Удаляет БД проекта.
        /// </summary>
        public void DeleteProject(string database)
        {
            DBMSDeleteDatabase(database);
        }

        /// <summary>
        /// Создаёт таблицу версии (если её нет) и записывает в неё текущую версию.
        /// </summary>
        public void PutVersion()
        {
            NamedValuesArray versionTable = new NamedValuesArray();
            // In SQL Server's SYSOBJECTS view, XTYPE "U" marks a user table, so this looks up the
            // version table by name.
            versionTable.AddValue("XTYPE", "U");
            versionTable.AddValue("NAME", Resources.PM_VERSION);
            if (!DBMSWalkRecordsByKnownFields("SYSOBJECTS", versionTable, null).Any())
            {
                DBMSCreateTable(Resources.PM_VERSION,
                                new List<Field> { new Field(Resources.PM_VERSION_FIELDS_VERSION, FieldType.Integer) },
                                null, null);
            }

            // All rows are deleted first, so the table always ends up with exactly one row holding
            // CurrentVersion.
            DBMSDeleteRecords(Resources.PM_VERSION, null);
            NamedList values = new NamedList();
            values.AddValue(Resources.PM_VERSION_FIELDS_VERSION, CurrentVersion);
            DBMSAddRow(Resources.PM_VERSION, values);
        }

        #endregion

        #region Права пользователя

        /// <summary>
        /// Проверяет, что текущий пользователь входит хотя бы в одну из групп; иначе исключение.
        /// </summary>
        public void CheckCurrentUserRights(UserGroups groups)
        {
            CheckCurrentUserRights(true, groups);
        }

        /// <summary>
        /// Входит ли текущий пользователь хотя бы в одну из групп.
        /// </summary>
        /// <param name="throwException">Бросать LoginException, если не входит</param>
        /// <param name="groups">Допустимые группы</param>
        public bool CheckCurrentUserRights(bool throwException, UserGroups groups)
        {
            User user = GetCurrentUser();
            // Groups are bit flags, and any overlap is enough. For example, a user in A|B passes a
            // check for B|C. With no current user, the check always fails.
            bool allowed = user != null && (user.Group & groups) != UserGroups.None;
            if (!allowed && throwException)
            {
                throw new LoginException(groups);
            }

            return allowed;
        }

        #endregion

        #region Настройки проекта

        private object ReadProjectParam(string field)
        {
            // Only the first record is read. A missing field, or an empty table, gives DBNull.
            foreach (INamedList properties in DBMSWalkRecordsByKnownFields(Resources.PM_PROJECTPARAMS))
            {
                return properties.IsElementExists(field) ? properties.GetValue(field) : DBNull.Value;
            }

            return DBNull.Value;
        }

        private void WriteProjectParam(string field, object value)
        {
            NamedList values = new NamedList();
            values.AddValue(field, value);
            // A null filter changes this field in every record of the table.
            DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, values);
        }

        /// <summary>
        /// Наценка каталога, %.
        /// </summary>
        public int CatalogExtra
        {
            get
            {
                if (_cachedCatalogExtra < 0)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_EXTRA);
                    // A NULL column gives 0. A stored value of another boxed type fails the
                    // unboxing cast with InvalidCastException. A stored negative value is never
                    // cached and is re-read on every access.
                    _cachedCatalogExtra = value is DBNull ? 0 : (int)value;
                }

                return _cachedCatalogExtra;
            }
        }

        /// <summary>
        /// Допустимое отклонение цены от средней по поставщикам, %.
        /// </summary>
        public int MaxPricesAvgDifference
        {
            get
            {
                if (_cachedMaxPricesAvgDifference < 0)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_MAXAVGDIF);
                    // A NULL column gives the default of 25%.
                    _cachedMaxPricesAvgDifference = value is DBNull ? 25 : (int)value;
                }

                return _cachedMaxPricesAvgDifference;
            }
        }

        public void SetMaxPricesAvgDifference(int maxDifference)
        {
            WriteProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_MAXAVGDIF, maxDifference);
            // The cache is updated only after the write returns, so a failed write leaves the old
            // value in place.
            _cachedMaxPricesAvgDifference = maxDifference;
        }

        /// <summary>
        /// Разница цен поставщиков, при которой цены считаются равными.
        /// </summary>
        public double DealerDelta
        {
            get
            {
                if (_cachedDealerDelta < 0)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_DEALERDELTA);
                    // Because the sentinel is negative, a stored 0 is cached, but a stored
                    // negative delta is re-read on every call.
                    _cachedDealerDelta = value is DBNull ? 0 : (double)value;
                }

                return _cachedDealerDelta;
            }
        }

        /// <summary>
        /// Период опроса сайта о новых заказах, минуты; отрицательный - опрос выключен.
        /// </summary>
        public int SiteOrdersReadPeriod
        {
            get
            {
                if (_cachedSiteOrdersReadPeriod < 0)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD);
                    // NULL gives -1, which means polling is off. Because -1 is also the sentinel,
                    // a switched-off period is re-read from the database on every access.
                    _cachedSiteOrdersReadPeriod = value is DBNull ? -1 : (int)value;
                }

                return _cachedSiteOrdersReadPeriod;
            }
        }

        /// <summary>
        /// Период проверки новых сообщений, минуты.
        /// </summary>
        public int MessagesReadPeriod
        {
            get
            {
                if (_cachedMessagesReadPeriod < 0)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD);
                    // Clamped to at least one minute, so stored values of 0 or -5 both become 1.
                    // The result is therefore always cached after the first read.
                    _cachedMessagesReadPeriod = value is DBNull ? 1 : Math.Max(1, (int)value);
                }

                return _cachedMessagesReadPeriod;
            }
        }

        /// <summary>
        /// Время последнего полученного с сайта заказа.
        /// </summary>
        public DateTime LastSiteOrderTime
        {
            get
            {
                if (_cachedLastSiteOrderTime == Constants.NullDate)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME);
                    // If the stored time is NULL or equals Constants.NullDate, the sentinel
                    // remains and the parameter is read again next time.
                    _cachedLastSiteOrderTime = value is DBNull ? Constants.NullDate : (DateTime)value;
                }

                return _cachedLastSiteOrderTime;
            }
            private set
            {
                // The database is written first, and the cache only after that write succeeds.
                WriteProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME, value);
                _cachedLastSiteOrderTime = value;
            }
        }

        /// <summary>
        /// Папка резервных копий.
        /// </summary>
        public string BackupPath
        {
            get
            {
                // Not cached; every access queries the database. A NULL or non-string value gives
                // an empty string.
                return ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH) as string ?? string.Empty;
            }
        }

        /// <summary>
        /// Валюта цен поставщиков по умолчанию, в ней же базовые цены и цены каталога; новый проект
        /// ее не записывает (InstallProject), и для него это доллар.
        /// </summary>
        public Currency DealersDefaultCurrency
        {
            get
            {
                if (_cachedDealersDefaultCurrency == Currency.None)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_DEALERSDEFAULTCURRENCY);
                    // The column is a Byte (see BuildDealersDefaultCurrencyField), so it is
                    // unboxed as byte before the enum cast. NULL gives the dollar.
                    _cachedDealersDefaultCurrency = value is DBNull ? Currency.Dollar : (Currency)(byte)value;
                }

                return _cachedDealersDefaultCurrency;
            }
        }

        /// <summary>
        /// Курс пересчёта цен поставщиков.
        /// </summary>
        public int DealersCurrencyExchange
        {
            get
            {
                if (_cachedDealersCurrencyExchange < 0)
                {
                    object value = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_DEALERSCURRENCYEXCHANGE);
                    // A NULL column gives the default rate of 70.
                    _cachedDealersCurrencyExchange = value is DBNull ? 70 : (int)value;
                }

                return _cachedDealersCurrencyExchange;
            }
        }

        /// <summary>
        /// Витрина (сайт) проекта по настройкам проекта; null, если адрес сайта не задан.
        /// </summary>
        public Showcase GetShowcase()
        {
            if (_cachedSiteApiHost == null)
            {
                // The three site values are loaded together whenever the host is null. An absent
                // host is cached as an empty string, not null, so this method does not look it up
                // again.
                _cachedSiteApiHost = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIHOST) as string ?? string.Empty;
                _cachedSiteApiScriptFile = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE) as string ?? string.Empty;
                _cachedSiteApiKey = ReadProjectParam(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIKEY) as string ?? string.Empty;
            }

            if (string.IsNullOrEmpty(_cachedSiteApiHost))
            {
                return null;
            }

            // A new Showcase is built on every call from the cached values.
            return new Showcase(_cachedSiteApiHost, _cachedSiteApiScriptFile, _cachedSiteApiKey);
        }

        #endregion

        #region Торговые точки

        /// <summary>
        /// Диапазоны розничных наценок, по возрастанию левой границы.
        /// </summary>
        public List<RetailRange> RetailRanges
        {
            get
            {
                List<RetailRange> ranges = new List<RetailRange>();
                foreach (INamedList range in DBMSWalkRecordsByKnownFields(Resources.PM_RETAILRANGES))
                {
                    object left = range.GetValue(Resources.PM_RETAILRANGES_FIELDS_LEFT);
                    object right = range.GetValue(Resources.PM_RETAILRANGES_FIELDS_RIGHT);
                    // A NULL left bound becomes 0 and a NULL right bound becomes double.MaxValue,
                    // giving an open-ended top range. Percent and absolute must not be NULL, or
                    // the unboxing cast throws.
                    ranges.Add(new RetailRange(left is DBNull ? 0 : (double)left,
                                               right is DBNull ? double.MaxValue : (double)right,
                                               (int)range.GetValue(Resources.PM_RETAILRANGES_FIELDS_PERCENT),
                                               (double)range.GetValue(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE)));
                }

                // Sorted in memory, so the order of the stored rows does not matter. For example,
                // rows starting at 100 and at NULL come out as 0 and then 100.
                return ranges.OrderBy(range => range.Left).ToList();
            }
        }

        public void AddPointOfSale(PointOfSale pointOfSale)
        {
            NamedList values = new NamedList();
            values.AddValue(Resources.PM_FIELDS_ID, pointOfSale.Id);
            values.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equals, true, pointOfSale.Name));
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_CURRENCYEXCHANGE, pointOfSale.CurrencyExchange);
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_RETAILCORRECTION, pointOfSale.RetailCorrection);
            // Stored as a byte, matching the (Currency)(byte) cast in BuildPointOfSale.
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_RETAILCURRENCY, (byte)pointOfSale.RetailCurrency);
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_EXPORTRETAILPRICES, pointOfSale.ExportRetailPrices);
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_EXPORTPICTUREALWAYS, pointOfSale.ExportPictureAlways);
            // The cast to object gives both branches of the conditional a common type. A picture
            // is always saved as JPEG; a missing picture is saved as NULL.
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_PICTURE, pointOfSale.Picture == null ? (object)DBNull.Value :
                _imagesProcessing.GetPictureBytes(new ImageContainer(pointOfSale.Picture, ImageFormat.Jpeg)));
            values.AddValue(Resources.PM_POINTSOFSALES_FIELDS_INDEX, pointOfSale.Index);
            DBMSAddRow(Resources.PM_POINTSOFSALES, values);
        }

        private PointOfSale BuildPointOfSale(INamedList hvals, bool loadPicture)
        {
            object currency = hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_RETAILCURRENCY);
            // When pictures are not requested, the column is treated as NULL and no image is
            // decoded.
            object picture = loadPicture ? hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_PICTURE) : DBNull.Value;
            object index = hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_INDEX);
            return new PointOfSale((Guid)hvals.GetValue(Resources.PM_FIELDS_ID),
                                   hvals.GetValue(Resources.PM_FIELDS_NAME) as string,
                                   (double)hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_CURRENCYEXCHANGE),
                                   (int)hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_RETAILCORRECTION),
                                   currency is DBNull ? Currency.Ruble : (Currency)(byte)currency,
                                   (bool)hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_EXPORTRETAILPRICES),
                                   (bool)hvals.GetValue(Resources.PM_POINTSOFSALES_FIELDS_EXPORTPICTUREALWAYS),
                                   picture is byte[] ? _imagesProcessing.GetPictureByBytes((byte[])picture) : null,
                                   index is DBNull ? 0 : (int)index);
        }

        /// <summary>
        /// Все торговые точки по возрастанию индекса.
        /// </summary>
        /// <param name="loadPictures">Загружать картинки торговых точек</param>
        public INamedHierarchy<PointOfSale> GetAllPointsOfSales(bool loadPictures)
        {
            INamedHierarchy<PointOfSale> hier = new NamedHierarchy<PointOfSale>();
            // OrderBy is stable, so points with equal Index keep the order in which they were
            // read.
            foreach (PointOfSale pointOfSale in DBMSWalkRecordsByKnownFields(Resources.PM_POINTSOFSALES).ToList()
                                                    .Select(hvals => BuildPointOfSale(hvals, loadPictures))
                                                    .OrderBy(pointOfSale => pointOfSale.Index))
            {
                hier.Add(pointOfSale);
            }

            return hier;
        }

        /// <summary>
        /// Торговая точка по идентификатору; Guid.Empty - торговая точка по умолчанию (с наименьшим индексом).
        /// </summary>
        public PointOfSale GetPointOfSale(Guid pointOfSaleId)
        {
            NamedValuesArray filter = null;
            // With Guid.Empty there is no filter: all points are read, pictures included, and the
            // one with the lowest index is returned. The result is null if nothing matches.
            if (pointOfSaleId != Guid.Empty)
            {
                filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_FIELDS_ID, pointOfSaleId);
            }

            return DBMSWalkRecordsByKnownFields(Resources.PM_POINTSOFSALES, filter).ToList()
                   .Select(hvals => BuildPointOfSale(hvals, true))
                   .OrderBy(pointOfSale => pointOfSale.Index)
                   .FirstOrDefault();
        }

        /// <summary>
        /// Пересчёт суммы в долларах в рубли по курсу торговой точки.
        /// </summary>
        public double GetRubles(double dollars, PointOfSale pointOfSale)
        {
            // For example, 10 dollars at a rate of 75 gives 750 rubles.
            return dollars * pointOfSale.CurrencyExchange;
        }

        /// <summary>
        /// Пересчёт суммы в рублях в доллары по курсу торговой точки.
        /// </summary>
        public double GetDollars(double rubles, PointOfSale pointOfSale)
        {
            // This is double division, so a zero rate gives Infinity or NaN rather than an
            // exception.
            return rubles / pointOfSale.CurrencyExchange;
        }

        public static string GetCurrencyHumanName(Currency currency)
        {
            switch (currency)
            {
                case Currency.Ruble:
                    return Resources.PM_CURRENCY_RUBLE;
                case Currency.Dollar:
                    return Resources.PM_CURRENCY_DOLLAR;
                default:
                    // Currencies other than rubles and dollars have no display name here.
                    return string.Empty;
            }
        }

        #endregion

        #region Слушатель сайта

        /// <summary>
        /// Периодически забирает с сайта заказы, появившиеся после последнего полученного: сохраняет
        /// их клиентов, создаёт заказы клиентов с содержимым и сообщает их количество подписчикам.
        /// </summary>
        /// <param name="period">Период опроса, минуты</param>
        private void ListenSitesThread(object period)
        {
            try
            {
                // The thread argument must be a boxed int. It is the polling period in minutes;
                // for example, 5 gives up to 300 one-second sleeps per cycle.
                int listenPeriod = (int)period;
                while (!_sitesListeningStop)
                {
                    Showcase showcase = GetShowcase();
                    // Пока заказы забирает другой экземпляр (блокировка в ProjectParams), проход пропускается.
                    if (showcase != null && !checkLockClientOrders())
                    {
                        // This is a snapshot taken at the start of the pass. Orders older than
                        // this are skipped, while orders with the same time are kept and then
                        // filtered by site number.
                        DateTime lastTime = LastSiteOrderTime;
                        DateTime newLastTime = lastTime;
                        int count = 0;
                        try
                        {
                            INamedHierarchy<PointOfSale> allPointsOfSales = GetAllPointsOfSales(false);
                            NamedList request = new NamedList();
                            request.AddValue("items", 1);
                            foreach (INamedList order in showcase.SendRequest(RequestKind.Get, "orders", request))
                            {
                                object date = order.IsElementExists("date") ? order.GetValue("date") : null;
                                DateTime orderTime;
                                int showcaseInternalNumber = (int)ReadSiteOrderNumber(order, "id");
                                // Заказы одной секунды с последним полученным отсеиваются по номеру на сайте.
                                if (date == null || !DateTime.TryParse(date.ToString(), out orderTime) || orderTime < lastTime
                                    || GetClientOrder(showcaseInternalNumber, true) != null)
                                {
                                    continue;
                                }

                                Client client = null;
                                int userId = (int)ReadSiteOrderNumber(order, "user_id");
                                // A missing user_id, or a user_id of 0, gives an order without a
                                // client. The client is saved before it is read back, so an
                                // existing record is refreshed.
                                if (userId > 0)
                                {
                                    SaveClient(userId, showcase, allPointsOfSales);
                                    client = GetClient(userId, allPointsOfSales);
                                }

                                string siteStatus = order.GetValue("status", typeof(string), null) as string;
                                // The site sends the status as a string id. If nothing matches,
                                // the result is the enum's default value, and the Created status
                                // is used when that default is None.
                                ClientOrderStatus status = Enum.GetValues(typeof(ClientOrderStatus)).Cast<ClientOrderStatus>()
                                    .FirstOrDefault(s => s != ClientOrderStatus.None && ReadShowcaseClientOrderStatusId(s).ToString(CultureInfo.InvariantCulture) == siteStatus);
                                // The "site" field is matched to an outlet by name. If no outlet
                                // matches, the order is stored without an outlet.
                                PointOfSale pointOfSale = allPointsOfSales.GetFirstItemByName(order.GetValue("site", typeof(string), string.Empty) as string, false);
                                // The literal text "null" from the site is treated as no dispatch
                                // number.
                                string dispatchNumber = order.GetValue("ems_serial", typeof(string), null) as string;
                                ClientOrder clientOrder = CreateClientOrder(pointOfSale == null ? Guid.Empty : pointOfSale.Id, orderTime, order.GetValue("user_comment", typeof(string), null) as string,
                                    (short)ReadSiteOrderNumber(order, "delivery_id"), (short)ReadSiteOrderNumber(order, "payment_id"), ReadSiteOrderNumber(order, "payment_sum"),
                                    ReadSiteOrderNumber(order, "delivery_sum"), dispatchNumber == "null" ? string.Empty : dispatchNumber, (int)ReadSiteOrderNumber(order, "local"), client,
                                    showcaseInternalNumber, status == ClientOrderStatus.None ? ClientOrderStatus.Created : status, false, allPointsOfSales,
                                    Guid.Empty, ReadSiteOrderNumber(order, "discount"), Guid.Empty);

                                // Строка заказа находит товар каталога по артикулу разновидности, а без него - по
                                // артикулу товара; строки без товара в каталоге не переносятся. Цена - розничная цена сайта.
                                List<CatalogProduct> products = new List<CatalogProduct>();
                                List<int> quantities = new List<int>();
                                List<double> prices = new List<double>();
                                foreach (INamedList item in order.GetValue("Items", typeof(List<INamedList>), new List<INamedList>()) as List<INamedList>)
                                {
                                    string article = item.GetValue("type_article", typeof(string), null) as string;
                                    CatalogProduct product = GetCatalogProduct(string.IsNullOrEmpty(article) || article == "null" ? item.GetValue("product_article", typeof(string), null) as string : article);
                                    if (product != null)
                                    {
                                        products.Add(product);
                                        quantities.Add((int)ReadSiteOrderNumber(item, "cnt"));
                                        prices.Add(ReadSiteOrderNumber(item, "price"));
                                    }
                                }

                                if (products.Count > 0)
                                {
                                    // Each product gets an empty comment, one per row.
                                    AddToClientOrder(clientOrder, products, quantities, products.Select(product => string.Empty).ToList(), false, allPointsOfSales);
                                }
                                // Prices are set only after AddToClientOrder, because they are
                                // assigned to existing rows by product id.
                                for (int i = 0; i < products.Count; i++)
                                {
                                    SetClientOrderProductFrozenRetailPrice(clientOrder, products[i].Id, prices[i], false, allPointsOfSales);
                                }

                                // Tracks the latest order time in this pass, whatever the order in
                                // which the site returned the orders.
                                if (orderTime > newLastTime)
                                {
                                    newLastTime = orderTime;
                                }

                                count++;
                            }

                            // The new time is saved only after the whole loop succeeds. After an
                            // error, the saved time is not advanced, so orders already created are
                            // fetched again next pass and skipped by their site number.
                            if (newLastTime != lastTime)
                            {
                                LastSiteOrderTime = newLastTime;
                            }
                        }
                        // Ошибка сайта или отказ правил проекта (например, у клиента сайта нет города)
                        // прерывает проход; полученное до неё остаётся, остальное берётся в следующий раз.
                        catch (FENVINEXException)
                        {
                            if (OnNewFailedSiteOrders != null)
                            {
                                OnNewFailedSiteOrders(0, true);
                            }
                        }
                        finally
                        {
                            unlockClientOrders();
                        }

                        // This also runs after a failed pass, so orders created before the error
                        // are still reported.
                        if (count > 0 && OnNewSiteOrders != null)
                        {
                            OnNewSiteOrders(count, true);
                        }
                    }

                    // Сон по секунде, чтобы остановка (StopListenSites) не ждала весь период.
                    for (int slept = 0; slept < listenPeriod * 60 && !_sitesListeningStop; slept++)
                    {
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Число из поля заказа сайта; пустое, "null" и нечисловое значение дают 0.
        /// </summary>
        private static double ReadSiteOrderNumber(INamedList values, string name)
        {
            double result;
            // A missing field gives 0. Callers cast the result to int or short, which truncates
            // any fraction.
            return values.IsElementExists(name) && NumbersProcessing.TryParseDoubleWithAnyPoint(Convert.ToString(values.GetValue(name), CultureInfo.InvariantCulture),
                CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        #endregion

        #region Заказы клиентов

        /// <summary>
        /// Добавляет в список заказ из записи, если его состояние подходит под фильтр (None - любое).
        /// </summary>
        private void RollNewOrder(ClientOrderStates state, ref List<ClientOrder> orders, INamedList record)
        {
            ClientOrder order = BuildClientOrder(record);
            // State is a flag set: an order passes if it shares any flag with the filter.
            if (state != ClientOrderStates.None && (order.State & state) == ClientOrderStates.None)
            {
                return;
            }

            // Duplicate ids are ignored, and the first occurrence is kept.
            if (orders.All(existing => existing.Id != order.Id))
            {
                orders.Add(order);
            }
        }

        /// <summary>
        /// Упорядочивает выбранные заказы по дате, новые первыми; при новом механизме оставляет
        /// только заказы известных торговых точек.
        /// </summary>
        private void RefreshSelectedOrders(ref List<ClientOrder> orders, INamedHierarchy<PointOfSale> allPointsOfSales, bool newMechanism)
        {
            if (newMechanism && allPointsOfSales != null)
            {
                // Orders without an outlet are always kept. Only orders whose outlet is missing
                // from the hierarchy are dropped.
                orders = orders.Where(order => order.PointOfSaleId == Guid.Empty || allPointsOfSales.GetItemById(order.PointOfSaleId) != null).ToList();
            }

            // OrderByDescending is stable, so orders with the same date keep their previous
            // relative order.
            orders = orders.OrderByDescending(order => order.Date).ToList();
        }

        /// <summary>
        /// Строки заказов клиентов, взятые заказами поставщикам (поле usingDistributorsOrders задано),
        /// кроме данного заказа поставщикам: идентификатор строки - идентификатор заказа клиента.
        /// </summary>
        internal Dictionary<Guid, Guid> GetDistributorOrderClientOrdersContents(Guid distributorOrderId)
        {
            NamedValuesArray filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS,
                            new ConditionRightPartValue(CompareType.Like, "%"));
            Dictionary<Guid, Guid> result = new Dictionary<Guid, Guid>();
            foreach (INamedList row in DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, filter).ToList())
            {
                // The match is an ordinal, case-sensitive substring test against the Guid's
                // default lowercase, hyphenated form, so the stored text must use that same form.
                if (!((string)row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS)).Contains(distributorOrderId.ToString()))
                {
                    // Assigning through the indexer overwrites, so a repeated row id does not
                    // throw.
                    result[(Guid)row.GetValue(Resources.PM_FIELDS_ID)] = (Guid)row.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID);
                }
            }

            return result;
        }

        #endregion

        #region Описания столбцов

        protected Field BuildAlwaysInStockField() { return new Field(Resources.PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK, FieldType.Boolean, -1, -1, true); }
        protected Field BuildAutoupdateTestsField() { return new Field(Resources.PM_PRODUCTS_FIELDS_AUTOUPDATETESTS, FieldType.Boolean, -1, -1, true); }
        protected Field BuildBackupPathField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH, FieldType.String, 1024, -1, true); }
        protected Field BuildBackupPeriodField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD, FieldType.Byte, -1, -1, true); }
        protected Field BuildBackupPeriodDayField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY, FieldType.Byte, -1, -1, true); }
        protected Field BuildBackupPeriodHourField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR, FieldType.Integer, -1, -1, true); }
        protected Field BuildBackupPeriodMinuteField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE, FieldType.Integer, -1, -1, true); }
        protected Field BuildBuildTypeField() { return new Field(Resources.PM_VERSION_FIELDS_BUILDTYPE, FieldType.Integer, -1, -1, true); }
        protected Field BuildClientDiscountField() { return new Field(Resources.PM_CLIENTS_FIELDS_DISCOUNT, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderContentCommentField() { return new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_COMMENT, FieldType.String, 1024, -1, true); }
        protected Field BuildClientOrderContentFrozenBasePriceField() { return new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderContentFrozenCatalogPriceField() { return new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderContentFrozenRetailPriceField() { return new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderDeliveryField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_DELIVERY, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderDeliveryKindField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_DELIVERYKIND, FieldType.SmallInt, -1, -1, true); }
        protected Field BuildClientOrderDiscountField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_DISCOUNT, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderFeeField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_FEE, FieldType.Double, -1, -1, true); }
        protected Field BuildClientOrderPaymentKindField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_PAYMENTKIND, FieldType.SmallInt, -1, -1, true); }
        protected Field BuildClientOrderPointOfSaleNumberField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER, FieldType.Integer, -1, -1, true); }
        protected Field BuildClientOrderShowcaseInternalNumberField() { return new Field(Resources.PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER, FieldType.Integer, -1, -1, true); }
        protected Field BuildDealersCurrencyExchangeField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_DEALERSCURRENCYEXCHANGE, FieldType.Integer, -1, -1, true); }
        protected Field BuildDealersDefaultCurrencyField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_DEALERSDEFAULTCURRENCY, FieldType.Byte, -1, -1, true); }
        protected Field BuildDistributorOrderContentIdField() { return new Field(Resources.PM_DISTRIBUTORORDERS_FIELDS_CONTENTID, FieldType.Guid, -1, -1, true); }
        protected Field BuildPointOfSaleIndexField() { return new Field(Resources.PM_POINTSOFSALES_FIELDS_INDEX, FieldType.Integer, -1, -1, true); }
        protected Field BuildPointOfSalePictureField() { return new Field(Resources.PM_POINTSOFSALES_FIELDS_PICTURE, FieldType.VarBinary, int.MaxValue, -1, true); }
        protected Field BuildPriceAccumulateBrendsMaxDeepField() { return new Field(Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP, FieldType.Integer, -1, -1, true); }
        protected Field BuildPriceCopyPricesToCatalogField() { return new Field(Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOG, FieldType.Boolean, -1, -1, true); }
        protected Field BuildPriceCopyPricesToCatalogFieldField() { return new Field(Resources.PM_PRICES_FIELDS_COPYPRICESTOCATALOGFIELD, FieldType.String, 255, -1, true); }
        protected Field BuildPriceCopyQuantitiesToCatalogField() { return new Field(Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOG, FieldType.Boolean, -1, -1, true); }
        protected Field BuildPriceCopyQuantitiesToCatalogFieldField() { return new Field(Resources.PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOGFIELD, FieldType.String, 255, -1, true); }
        protected Field BuildPriceImportFolderField() { return new Field(Resources.PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER, FieldType.String, 1024, -1, true); }
        protected Field BuildRetailCurrencyField() { return new Field(Resources.PM_POINTSOFSALES_FIELDS_RETAILCURRENCY, FieldType.Byte, -1, -1, true); }
        protected Field BuildStopWordsField() { return new Field(Resources.PM_PRICES_FIELDS_STOPWORDS, FieldType.NText, 4000, -1, true); }
        protected Field BuildStopSymbolsField() { return new Field(Resources.PM_PRICES_FIELDS_STOPSYMBOLS, FieldType.NText, 4000, -1, true); }
        protected Field BuildStopReplacementsField() { return new Field(Resources.PM_PRICES_FIELDS_STOPREPLACEMENTS, FieldType.NText, 4000, -1, true); }

        #endregion
    }
}
