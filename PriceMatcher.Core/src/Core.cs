using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
    #region Перечисления объектов моделей данных

    /// <summary>
    /// Тип территории.
    /// </summary>
    public enum TerritoryKind
    {
        /// <summary>
        /// Не определен.
        /// </summary>
        None,
        /// <summary>
        /// Город.
        /// </summary>
        City,
        /// <summary>
        /// Регион.
        /// </summary>
        Region,
        /// <summary>
        /// Страна.
        /// </summary>
        Country
    }

    /// <summary>
    /// Операции журнала.
    /// </summary>
    public enum LogOperation
    {
        /// <summary>
        /// Не задан.
        /// </summary>
        None,
        /// <summary>
        /// Проставление связи.
        /// </summary>
        LinkAdd,
        /// <summary>
        /// Освобождение связи.
        /// </summary>
        LinkDelete,
        /// <summary>
        /// Переименование товара.
        /// </summary>
        ProductRename,
        /// <summary>
        /// Добавление товара.
        /// </summary>
        ProductAdd,
        /// <summary>
        /// Удаление товара.
        /// </summary>
        ProductDelete
    }

    /// <summary>
    /// Типы товаров в каталоге.
    /// </summary>
    [Flags]
    public enum CategoryFlags
    {
        /// <summary>
        /// Не задан.
        /// </summary>
        None = 0,
        /// <summary>
        /// Мужская парфюмерия.
        /// </summary>
        MenParfume = 1 << 1,
        /// <summary>
        /// Женская парфюмерия.
        /// </summary>
        WomenParfume = 1 << 2,
        /// <summary>
        /// Парфюмерия унисекс.
        /// </summary>
        UnisexParfume = 1 << 3,
        /// <summary>
        /// Подарочные наборы.
        /// </summary>
        PresentSet = 1 << 4,
        /// <summary>
        /// Винтажная парфюмерия.
        /// </summary>
        VintageParfume = 1 << 5,
        /// <summary>
        /// Ароматы для дома.
        /// </summary>
        Scents = 1 << 6,
        /// <summary>
        /// AllCosmetics takes bit 0, listed after the other categories, so every category keeps its
        /// own bit from 1 upward; a value such as 3 means AllCosmetics together with MenParfume.
        /// Stored or sent masks depend on these bit positions, so existing values must not be
        /// renumbered.
        /// </summary>
        AllCosmetics = 1 << 0,
        Cosmetics = AllCosmetics, SetParfume = PresentSet, Scent = Scents, Men = MenParfume, Women = WomenParfume, Unisex = UnisexParfume
    }

    /// <summary>
    /// Особые признаки поставщика.
    /// </summary>
    [Flags]
    public enum SpecialDealerKinds
    {
        /// <summary>
        /// Нет признаков.
        /// </summary>
        None = 0,
        /// <summary>
        /// Отключенный поставщик.
        /// </summary>
        DisabledDealer = 1 << 0,
        /// <summary>
        /// Распространитель.
        /// </summary>
        IsDistributor = 1 << 1,
        /// <summary>
        /// Конкурент.
        /// </summary>
        IsCompetitor = 1 << 2,
        /// <summary>
        /// Не должен входить в список закупок.
        /// </summary>
        IsNotGoInPurchaseList = 1 << 3,
        Maximum = DisabledDealer | IsCompetitor, UserSpecial = DisabledDealer | IsDistributor, Disabled = DisabledDealer,
        CatalogProductsLinkingAlgorithm2 = Maximum, CatalogProductsLinkingAlgorithm2Analogs = UserSpecial, Hidden = Maximum, Visible = UserSpecial,
        ClientOrderContent = DisabledDealer | IsCompetitor | IsNotGoInPurchaseList,
        AbnormalPrices = Maximum, DiffPricesCurrencies = UserSpecial, Automatic = Maximum, Manual = Maximum, Anti = UserSpecial
    }

    /// <summary>
    /// Состояние изменения прайсовой позиции.
    /// </summary>
    public enum PriceRecordModificationState
    {
        /// <summary>
        /// Не определен.
        /// </summary>
        None,
        /// <summary>
        /// Новая. 
        /// </summary>
        New,
        /// <summary>
        /// Изменена.
        /// </summary>
        Changed,
        ReReleased = New
    }

    /// <summary>
    /// Особые области изменения прайсовой позиции.
    /// </summary>
    public enum PriceRecordChangeSpecialArea
    {
        /// <summary>
        /// Не применяется.
        /// </summary>
        None,
        /// <summary>
        /// На цену или базовую цену.
        /// </summary>
        PriceAndBasePrice,
        /// <summary>
        /// На остаток.
        /// </summary>
        Stock
    }

    /// <summary>
    /// Валюта.
    /// </summary>
    public enum Currency
    {
        /// <summary>
        /// Не задана.
        /// </summary>
        None,
        /// <summary>
        /// Рубль.
        /// </summary>
        Ruble,
        /// <summary>
        /// Доллар.
        /// </summary>
        Dollar,
        Rubles = Ruble, Rub = Ruble, RUR = Ruble, Russian = Ruble, Dollars = Dollar, Usd = Dollar
    }

    /// <summary>
    /// Группы пользователей.
    /// </summary>
    [Flags]
    public enum UserGroups
    {
        /// <summary>
        /// Нет группы.
        /// </summary>
        None = 0,
        /// <summary>
        /// Администратор.
        /// </summary>
        Administrator = 1 << 0,
        /// <summary>
        /// Менеджер.
        /// </summary>
        Manager = 1 << 1,
        /// <summary>
        /// Сверщик.
        /// </summary>
        Comparer = 1 << 2,
        /// <summary>
        /// Гость.
        /// </summary>
        Guest = 1 << 3,
        Admin = Administrator, Administrators = Administrator, Some = Manager, ProductEditor = Comparer
    }

    /// <summary>
    /// This enum has no Flags attribute, yet Suspicious is written as a bit shift; combining states
    /// with bitwise operators would give values with no named member, and None must stay 0 so a
    /// default field means no special state.
    /// </summary>
    public enum CatalogProductState
    {
        /// <summary>
        /// Zero is the default for any field of this type, so a product with no state set reads as
        /// None.
        /// </summary>
        None = 0,
        Suspicious = 1 << 0,
        Undefined = None, Unknown = None, Ok = None, Normal = None, Processed = None, Profitable = None, Wrong = Suspicious
    }

    /// <summary>
    /// Each visible property takes its own bit, so any set of them fits in one mask; the ulong base
    /// leaves room for bits up to 63.
    /// </summary>
    [Flags]
    public enum CatalogProductVisibleProperties : ulong
    {
        /// <summary>
        /// None is zero so that an empty mask means no property is visible or changed; testing a
        /// member with HasFlag(None) is always true.
        /// </summary>
        None = 0,
        /// <summary>
        /// The members are shifted int literals widened to ulong, so 1 &lt;&lt; 31 would turn into
        /// a sign-extended value with all upper bits set; a bit past 30 needs a ulong literal such
        /// as 1UL &lt;&lt; 31.
        /// </summary>
        UserModified = 1 << 0,
        Brend = 1 << 1,
        Name = 1 << 2,
        Price = 1 << 3,
        Stock = 1 << 4,
        Exists = 1 << 5,
        Autoupdate = 1 << 6,
        Picture = 1 << 7,
        AutoupdateTests = 1 << 8,
        Article = 1 << 9,
        ParentArticle = 1 << 10,
        Category = 1 << 11,
        /// <summary>
        /// The category flags here follow the order of CategoryFlags, but their bit numbers differ
        /// (AllCosmetics is bit 0 there and bit 12 here), so one mask cannot be cast to the other.
        /// </summary>
        AllCosmeticsFlag = 1 << 12,
        MenParfumeFlag = 1 << 13,
        WomenParfumeFlag = 1 << 14,
        UnisexParfumeFlag = 1 << 15,
        PresentSetParfumeFlag = 1 << 16,
        VintageParfumeFlag = 1 << 17,
        ScentsFlag = 1 << 18,
        ChildOptions = 1 << 19,
        Attributes = 1 << 20,
        AttributeValues = 1 << 21,
        ProductPublish = 1 << 22,
        ProductPublishFlag = 1 << 23,
        Photo = 1 << 24,
        PhotoFormat = 1 << 25,
        UserChanged = UserModified, BrendId = Brend, Cosmetics = AllCosmeticsFlag, MenParfume = MenParfumeFlag,
        WomenParfume = WomenParfumeFlag, UnisexParfume = UnisexParfumeFlag, SetParfume = PresentSetParfumeFlag, VintageParfume = VintageParfumeFlag,
        Scent = ScentsFlag, PublishFlags = ProductPublish, PublishFlag = ProductPublishFlag
    }

    /// <summary>
    /// Виды отменяемых действий.
    /// </summary>
    public enum CancelledActionKind
    {
        /// <summary>
        /// Zero member, so a new or unset action reads as None.
        /// </summary>
        None,
        CatalogProductDelete,
        CatalogProductRename,
        CatalogProductNewLink,
        PriceRecordSendToUnused
    }

    /// <summary>
    /// Виды сообщений.
    /// </summary>
    public enum MessageKind
    {
        /// <summary>
        /// Zero member, so an unset message kind reads as None.
        /// </summary>
        None,
        /// <summary>
        /// Действие над товаром.
        /// </summary>
        CatalogProduct
    }
    
    #endregion

    /// <summary>
    /// Делегат запрос о том, что идет длительная загрузка.
    /// </summary>
    /// <param name="description">описание</param>
    public delegate void BeginProgressDelegate(String description);

	/// <summary>
	/// Делегат подтверждения версии обновния проекта.
	/// </summary>
	/// <param name="currentVersion">текущая версия</param>
	/// <param name="needVersion">нужная версия</param>
	/// <returns>результат подтверждения</returns>
	public delegate bool ProjectVersionUpgradeDelegate(int currentVersion, int needVersion);
    /// <summary>
    /// Делегат запроса об окончании длинной загрузки.
    /// </summary>
    public delegate void EndProgressDelegate();
    /// <summary>
    /// Делегат увеличения значения ProgressBar.
    /// </summary>
    public delegate void SetProgressDelegate();

    /// <summary>
    /// Типы заказов в системе.
    /// </summary>
    public enum ClientOrderKind
    {
        /// <summary>
        /// Не определен.
        /// </summary>
        None,
        /// <summary>
        /// Заказ присланые по голосовому звонку.
        /// </summary>
        ByPhone,
        /// <summary>
        /// Заказ через точку продаж.
        /// </summary>
        ViaPointOfSale,
        /// <summary>
        /// Внутренний заказ.
        /// </summary>
        Internal,
        PHONE = ByPhone, Phone = ByPhone, Client = ByPhone, INTERNAL = Internal, Myself = Internal, WithDescription = Internal,
        Intersite = ViaPointOfSale, ViaSite = ViaPointOfSale, Site = ViaPointOfSale, ForDistributors = Internal + 1, ByCompositions = Internal + 2
    }

    /// <summary>
    /// Типы печатных форм заказа.
    /// </summary>
    [Flags]
    public enum ClientOrderPrintForms
    {
        /// <summary>
        /// Не задано.
        /// </summary>
        None = 0,
        /// <summary>
        /// Заказ по телефону.
        /// </summary>
        ByPhone = 1 << 0,
        /// <summary>
        /// Бланк заказа.
        /// </summary>
        Blank = 1 << 1,
        /// <summary>
        /// Инвентарный ярлык.
        /// </summary>
        Inventory = 1 << 2,
		/// <summary>
		/// Платежная квитанция.
		/// </summary>
		Payment = 1 << 3,
		/// <summary>
		/// Обложка для заказа.
		/// </summary>
		Wrapper = 1 << 4,
        /// <summary>
        /// Форма EMS.
        /// </summary>
        EMS = 1 << 5,
        /// <summary>
        /// Платежная квитанция для формы EMS.
        /// </summary>
        EMSPayment = 1 << 6,
        Excel = ByPhone, ClientOrderBlank = Blank, ConsigneePayment = Payment, EMSWrapper = EMS
    }

    /// <summary>
    /// Куда отправлять рассылку.
    /// </summary>
    public enum RecipientsKind
    {
        /// <summary>
        /// Zero member, so a mailing with no recipients kind set reads as None.
        /// </summary>
        None,
        /// <summary>
        /// Список групп пользователей программы.
        /// </summary> 
        Groups,
        /// <summary>
        /// Один из сотрудников, состоящий в системе.
        /// </summary>
        User
    }

    /// <summary>
    /// Делегат обработки ошибки при отправке изменений.
    /// </summary>
    /// <param name="exception">ошибка</param>
    /// <returns>результат обработки</returns>
    public delegate bool CommitExceptionHandler(WebResponseMultipleException exception);

    /// <summary>
    /// Типы отправляемых изменений.
    /// </summary>
    [Flags]
    public enum CommitKinds
    {
        /// <summary>
        /// Each change kind takes its own bit, so several kinds can be committed in one mask; None
        /// = 0 stands for nothing to send.
        /// </summary>
        None = 0,
        /// <summary>
        /// Bits 0 to 8 cover catalogue changes and bits 9 to 22 cover clients and orders; a mask of
        /// 1 | 8 = 9, for example, asks for a price change together with a new product.
        /// </summary>
        ProductPriceChange = 1 << 0, Catalog = ProductPriceChange,
        ProductRename = 1 << 1,
        ProductCategoryChange = 1 << 2,
        NewProduct = 1 << 3,
        DeleteProduct = 1 << 4,
        NewBrend = 1 << 5,
        DeleteBrend = 1 << 6,
        PhotoChange = 1 << 7,
        CurrencyExchangeChange = 1 << 8,
        ClientOrderPaymentKindChange = 1 << 9,
        ClientOrderDeliveryKindChange = 1 << 10,
        ClientOrderDiscountChange = 1 << 11,
        ClientOrderDeliveryCostChange = 1 << 12,
        ClientOrderFeeChange = 1 << 13,
        ClientOrderCommentChange = 1 << 14,
        ClientOrderProductQuantityChange = 1 << 15,
        ClientOrderProductFrozenRetailPriceChange = 1 << 16,
        /// <summary>
        /// Bit 22 is the highest in use; the int base leaves room for new kinds up to bit 30 before
        /// the sign bit.
        /// </summary>
        ClientChange = 1 << 17,
        ClientCreate = 1 << 18,
        ClientOrderCreate = 1 << 19,
        ClientOrderProductDelete = 1 << 20,
        ClientOrderProductAdd = 1 << 21,
        ClientOrderDelete = 1 << 22,
        ClientChanged = ClientChange, ClientCreated = ClientCreate
    }

    /// <summary>
    /// Делегат оповещения о новых заказах с сайта.
    /// </summary>
    /// <param name="ordersCount">кол-во новых заказов</param>
    /// <param name="finished">окончательный ответ</param>
    public delegate void NewSiteOrdersDelegate(Int32 ordersCount, Boolean finished);

    /// <summary>
    /// Returns whether a letter should go with the change of order to newStatus; because letterText
    /// is an out parameter, every implementation must assign it on every path, including when it
    /// returns false.
    /// </summary>
    public delegate bool NeedClientOrderStatusChangeLetterDelegate(ClientOrder order, ClientOrderStatus newStatus, out String letterText);

    /// <summary>
    /// Состояния заказа, которые доступны для указания в фильтр при поиске.
    /// </summary>
    [Flags]
    public enum ClientOrderStates
    {
        /// <summary>
        /// Любое состояние.
        /// </summary>
        None = 0,
        /// <summary>
        /// Предложенный.
        /// </summary>
        Proposed = 1,
        /// <summary>
        /// Одобренный.
        /// </summary>
        Approved = 2,
        /// <summary>
        /// Отмененный.
        /// </summary>
        Cancelled = 4,
        Base = 8, Undefined = None, All = Proposed | Approved | Cancelled, ApprovedOrUnapproved = Proposed | Approved,
        Unapproved = Proposed, NotApproved = Proposed, Pending = Proposed, Created = Proposed, Active = Proposed
    }

    /// <summary>
    /// Типы отчетов по дистрибьюторам.
    /// </summary>
    public enum DistributorReportsKind
    {
        /// <summary>
        /// Не определен.
        /// </summary>
        None,
        /// <summary>
        /// Простой отчет.
        /// </summary>
        Simple,
        /// <summary>
        /// Расширенный отчет.
        /// </summary>
        Advanced
    }

    /// <summary>
    /// Типы поставщиков.
    /// </summary>
    public enum DealerKind
    {
        /// <summary>
        /// Zero member, so an unset dealer kind reads as None; kinds here are single values,
        /// whereas SpecialDealerKinds carries combinable flags.
        /// </summary>
        None,
        /// <summary>
        /// Дистрибьютор.
        /// </summary>
        Distributor,
        /// <summary>
        /// Конкурент.
        /// </summary>
        Competitor,
        Manual = Distributor
    }

    /// <summary>
    /// Регламенты резервных копирований текущего проекта.
    /// </summary>
    public enum ProjectBackupPeriod
    {
        /// <summary>
        /// Не определен.
        /// </summary>
        None,
        /// <summary>
        /// Без резервного копирования.
        /// </summary>
        NoBackup,
        /// <summary>
        /// Раз в неделю.
        /// </summary>
        EveryWeek,
        /// <summary>
        /// Каждый день.
        /// </summary>
        EveryDay
    }

    /// <summary>
    /// Типы поиска заказов.
    /// </summary>
    public enum ClientOrderSearchType
    {
        /// <summary>
        /// Zero member, so an unset search type reads as None and matches none of the search
        /// criteria listed below it.
        /// </summary>
        None,
        /// <summary>
        /// По имени заказчика.
        /// </summary>
        ByClientName,
        /// <summary>
        /// По номеру телефона заказчика.
        /// </summary>
        ByClientPhone,
        /// <summary>
        /// По адресу E-mail заказчика.
        /// </summary>
        ByClientEmail,
        /// <summary>
        /// По сумме заказа.
        /// </summary>
        ByClientOrderSum,
        /// <summary>
        /// По номеру заказа.
        /// </summary>
        ByClientOrderNumber,
        /// <summary>
        /// По идентификатору заказчика.
        /// </summary>
        ByClientId,
		/// <summary>
		/// По номеру отправления заказа.
		/// </summary>
		ByClientOrderDispatchNumber,
        ShowcaseInternalNumber, Lot, Appeals, NumberOrClient,
        Number = ByClientOrderNumber, ClientOrderNumber = ByClientOrderNumber, ClientId = ByClientId, ClientPhoneNumber = ByClientPhone, Customer = ByClientName
    }

    /// <summary>
    /// Статус заказа.
    /// </summary>
    public enum ClientOrderStatus
    {
        /// <summary>
        /// Не задан.
        /// </summary>
        None,
        /// <summary>
        /// Создан.
        /// </summary>
        Created,
        /// <summary>
        /// Подтвержден.
        /// </summary>
        Confirmed,
        /// <summary>
        /// Отменен.
        /// </summary>
        Cancelled,
        /// <summary>
        /// Оплачен.
        /// </summary>
        Payed,
        /// <summary>
        /// Получен клиентом.
        /// </summary>
        ObtainedByClient,
        /// <summary>
        /// Возвращен.
        /// </summary>
        Returned,
        /// <summary>
        /// Ожидает предоплату.
        /// </summary>
        PrepayWait,
        /// <summary>
        /// Ожидает ответа.
        /// </summary>
        AnswerWait,
        /// <summary>
        /// Отправлен.
        /// </summary>
        Sent,
        /// <summary>
        /// Напоминание.
        /// </summary>
        Reminder,
        /// <summary>
        /// Идет обработка.
        /// </summary>
        Processing,
        /// <summary>
        /// Передан в службу доставки.
        /// </summary>
        TransferredToShippingCompany,
        Appeals, Undefined = None, All = None, New = Created, Ready = Confirmed, Deferred = AnswerWait
    }

    /// <summary>
    /// Аргументы события об ошибке.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Итог импорта прайс-листа.
    /// </summary>
    [Flags]
    public enum PriceImportResults
    {
        None = 0,
        Success = 1 << 0,
        Skipped = 1 << 1,
        Empty = 1 << 2,
        WithErrors = 1 << 3,
        NewSheetFound = 1 << 4,
        SheetNotFound = 1 << 5
    }

    /// <summary>
    /// Отчёт об импорте одного прайс-листа.
    /// </summary>
    public class PriceImportReport
    {
        public Guid PriceId { get; set; }
        public PriceImportResults Results { get; set; }
        public string SheetNotFoundName { get; set; }
        public IList NewSheetsNames { get; set; }
        public List<Exception> Errors { get; set; }
    }
}
