/*
 * Holds the part of the project class that keys resource message arrays by version numbers 86 to
 * 90 and builds a new project. The constructor creates an image processor and a registry helper,
 * clears the cancelled action and both flags, and starts each cached setting at a fixed empty
 * value: -1 for numbers, null for references, Constants.NullDate for the last site order time and
 * Currency.None for the dealers' currency.
 */
using System.Collections.Generic;
using FENVINEX;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using PriceMatcher.Core.Properties;

namespace PriceMatcher.Core
{
    /// <summary>
    /// Класс проекта
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        /// <summary>
        /// Разные нововведения и важные исправления, которые должны быть доведены до сведения пользователей проекта
        /// </summary>
        public static readonly Dictionary<int, string[]> VersionWhatsNew = new Dictionary<int, string[]>
        {
            {86, new []{ Resources.PM_PROJECTPARAMS_VERSION_WHATSNEW_86_1 }},
            {87, new []{ Resources.PM_PROJECTPARAMS_VERSION_WHATSNEW_87 }},
            {88, new []{ Resources.PM_PROJECTPARAMS_VERSION_WHATSNEW_88 }},
            {89, new []{ Resources.PM_PROJECTPARAMS_VERSION_WHATSNEW_89 }},
            {90, new []{ Resources.PM_PROJECTPARAMS_VERSION_WHATSNEW_90 }}
        };

        /// <summary>
        /// Being static, this one lock object is shared by every Project instance rather than
        /// created per project.
        /// </summary>
        static object _clientOrderLocker = new object();

        public Project()
        {
            _imagesProcessing = new ImagesProcessing();
            _cancelledActionKind = CancelledActionKind.None;
            _cachedPaymentKinds = null;

            _cachedCatalogExtra = -1;
            _cachedMaxPricesAvgDifference = -1;
            _cachedDealerDelta = -1;
            _cachedSiteOrdersReadPeriod = -1;
            _cachedSiteApiHost = null;
            _cachedSiteApiScriptFile = null;
            _cachedSiteApiKey = null;
            _cachedMessagesReadPeriod = -1;
            _cachedLastSiteOrderTime = Constants.NullDate;
            _cachedDealersDefaultCurrency = Currency.None;
            _cachedDealersCurrencyExchange = -1;

            _registry = new RegistryEx();
            // The message and stop flags both start cleared for each new project.
            _newMessagesReceived = false;
            _sitesListeningStop = false;
        }
    }
}
