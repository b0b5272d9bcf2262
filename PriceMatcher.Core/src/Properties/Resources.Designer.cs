namespace PriceMatcher.Core.Properties {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PriceMatcher.Core.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap demologo {
            get {
                object obj = ResourceManager.GetObject("demologo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logo_qualalix {
            get {
                object obj = ResourceManager.GetObject("logo_qualalix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logo_emb {
            get {
                object obj = ResourceManager.GetObject("logo_emb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logo_rand {
            get {
                object obj = ResourceManager.GetObject("logo_rand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 326E7566-B964-42c3-A728-A95F6E95238B.
        /// </summary>
        internal static string PM_BREND_UNDEFINED {
            get {
                return ResourceManager.GetString("PM_BREND_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на d9ff3a43-f0ba-441d-bf8f-c4fbc5c1bd6d.
        /// </summary>
        internal static string PM_BREND_UNDEFINED_OLD {
            get {
                return ResourceManager.GetString("PM_BREND_UNDEFINED_OLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Brends.
        /// </summary>
        internal static string PM_BRENDS {
            get {
                return ResourceManager.GetString("PM_BRENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Brends_FieldsExtra.
        /// </summary>
        internal static string PM_BRENDS_FIELDS_EXTRA {
            get {
                return ResourceManager.GetString("PM_BRENDS_FIELDS_EXTRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Brends_FieldsExtraUsed.
        /// </summary>
        internal static string PM_BRENDS_FIELDS_EXTRAUSED {
            get {
                return ResourceManager.GetString("PM_BRENDS_FIELDS_EXTRAUSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Brends_Primary.
        /// </summary>
        internal static string PM_BRENDS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_BRENDS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Brends_UniqueID.
        /// </summary>
        internal static string PM_BRENDS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_BRENDS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Brends_UniqueName.
        /// </summary>
        internal static string PM_BRENDS_UNIQUE_NAME {
            get {
                return ResourceManager.GetString("PM_BRENDS_UNIQUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancellations.
        /// </summary>
        internal static string PM_CANCELLATIONS {
            get {
                return ResourceManager.GetString("PM_CANCELLATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancellations_Fields_ClientOrderId.
        /// </summary>
        internal static string PM_CANCELLATIONS_FIELDS_CLIENTORDERID {
            get {
                return ResourceManager.GetString("PM_CANCELLATIONS_FIELDS_CLIENTORDERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancellations_Foreign_ClientOrder.
        /// </summary>
        internal static string PM_CANCELLATIONS_FOREIGN_CLIENTORDER {
            get {
                return ResourceManager.GetString("PM_CANCELLATIONS_FOREIGN_CLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancellations_Primary.
        /// </summary>
        internal static string PM_CANCELLATIONS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_CANCELLATIONS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancellations_Unique_ClientOrder.
        /// </summary>
        internal static string PM_CANCELLATIONS_UNIQUE_CLIENTORDER {
            get {
                return ResourceManager.GetString("PM_CANCELLATIONS_UNIQUE_CLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cancellations_Unique_ID.
        /// </summary>
        internal static string PM_CANCELLATIONS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_CANCELLATIONS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия мужская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_MENPARFUME {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_MENPARFUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия, мужская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_MENPARFUME_MIDLE {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_MENPARFUME_MIDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия, мужская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_MENPARFUME_MIDLE_EX {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_MENPARFUME_MIDLE_EX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия, мужская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_MENPARFUME_SHORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_MENPARFUME_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерные наборы.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_PRESENTSET {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_PRESENTSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерные наборы.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_PRESENTSET_SHORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_PRESENTSET_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Арома-продукты.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_SCENTS {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_SCENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Арома.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_SCENTS_SHORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_SCENTS_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия унисекс.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_UNISEXPARFUME {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_UNISEXPARFUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Унисекс.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_UNISEXPARFUME_SHORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_UNISEXPARFUME_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винтажная парфюмерия.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_VINTAGEPARFUME {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_VINTAGEPARFUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винтажная.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_VINTAGEPARFUME_SHORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_VINTAGEPARFUME_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия женская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_WOMENPARFUME {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_WOMENPARFUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия, женская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_WOMENPARFUME_MIDLE {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_WOMENPARFUME_MIDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия, женская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_WOMENPARFUME_MIDLE_EX {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_WOMENPARFUME_MIDLE_EX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Парфюмерия, женская.
        /// </summary>
        internal static string PM_CATALOG_CATEGORY_WOMENPARFUME_SHORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CATEGORY_WOMENPARFUME_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на _DistributorPrice.
        /// </summary>
        internal static string PM_CATALOG_DISTRIBUTORPRICE {
            get {
                return ResourceManager.GetString("PM_CATALOG_DISTRIBUTORPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на _DistributorStock.
        /// </summary>
        internal static string PM_CATALOG_DISTRIBUTORSTOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_DISTRIBUTORSTOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на price.
        /// </summary>
        internal static string PM_CATALOG_PRICE {
            get {
                return ResourceManager.GetString("PM_CATALOG_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на price2.
        /// </summary>
        internal static string PM_CATALOG_PRICE2 {
            get {
                return ResourceManager.GetString("PM_CATALOG_PRICE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на stock.
        /// </summary>
        internal static string PM_CATALOG_STOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на stock2.
        /// </summary>
        internal static string PM_CATALOG_STOCK2 {
            get {
                return ResourceManager.GetString("PM_CATALOG_STOCK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на tester.
        /// </summary>
        internal static string PM_CATALOG_TESTER {
            get {
                return ResourceManager.GetString("PM_CATALOG_TESTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на warehouse1stock.
        /// </summary>
        internal static string PM_CATALOG_WAREHOUSE1STOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_WAREHOUSE1STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на warehouse2stock.
        /// </summary>
        internal static string PM_CATALOG_WAREHOUSE2STOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_WAREHOUSE2STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на warehouse3stock.
        /// </summary>
        internal static string PM_CATALOG_WAREHOUSE3STOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_WAREHOUSE3STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на warehouse4stock.
        /// </summary>
        internal static string PM_CATALOG_WAREHOUSE4STOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_WAREHOUSE4STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на warehouse5stock.
        /// </summary>
        internal static string PM_CATALOG_WAREHOUSE5STOCK {
            get {
                return ResourceManager.GetString("PM_CATALOG_WAREHOUSE5STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Categories.
        /// </summary>
        internal static string PM_CATEGORIES {
            get {
                return ResourceManager.GetString("PM_CATEGORIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Categories_Primary.
        /// </summary>
        internal static string PM_CATEGORIES_PRIMARY {
            get {
                return ResourceManager.GetString("PM_CATEGORIES_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Categories_Unique_ID.
        /// </summary>
        internal static string PM_CATEGORIES_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_CATEGORIES_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Categories_Unique_Name.
        /// </summary>
        internal static string PM_CATEGORIES_UNIQUE_NAME {
            get {
                return ResourceManager.GetString("PM_CATEGORIES_UNIQUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders.
        /// </summary>
        internal static string PM_CLIENTORDERS {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Approved.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_APPROVED {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_APPROVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_ApproveDate.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_APPROVEDATE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_APPROVEDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_ClientId.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_CLIENTID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_CLIENTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Comment.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_CreatorId.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_CREATORID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_CREATORID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Date.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_DATE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Delivery.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_DELIVERY {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_DELIVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_DeliveryKind.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_DELIVERYKIND {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_DELIVERYKIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Discount.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_DISCOUNT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_DISCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_DispatchNumber.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Fee.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_FEE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_FEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_FrozenSum.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_FROZENSUM {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_FROZENSUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Kind.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_KIND {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_KIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Logistics.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_LOGISTICS {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_LOGISTICS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Number.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_NUMBER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_PaymentKind.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_PAYMENTKIND {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_PAYMENTKIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_PointOfSaleId.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_POINTOFSALEID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_POINTOFSALEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_PointOfSaleNumber.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_POINTOFSALENUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_ShowcaseInternalNumber.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_SHOWCASEINTERNALNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_State.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_STATE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Status.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_STATUS {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Foreign_Client.
        /// </summary>
        internal static string PM_CLIENTORDERS_FOREIGN_CLIENT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FOREIGN_CLIENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Foreign_Creator.
        /// </summary>
        internal static string PM_CLIENTORDERS_FOREIGN_CREATOR {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FOREIGN_CREATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Foreign_PointOfSale.
        /// </summary>
        internal static string PM_CLIENTORDERS_FOREIGN_POINTOFSALE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FOREIGN_POINTOFSALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Index_ClientId.
        /// </summary>
        internal static string PM_CLIENTORDERS_INDEX_CLIENTID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_INDEX_CLIENTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Primary.
        /// </summary>
        internal static string PM_CLIENTORDERS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_AnswerWait.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_ANSWERWAIT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_ANSWERWAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Cancelled&gt;.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_CANCELLED {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_CANCELLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Confirmed.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_CONFIRMED {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_CONFIRMED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Created.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_CREATED {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_CREATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_ObtainedByClient.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_OBTAINEDBYCLIENT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_OBTAINEDBYCLIENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Payed.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_PAYED {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_PAYED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_PrepayWait.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_PREPAYWAIT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_PREPAYWAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Processing.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_PROCESSING {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_PROCESSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Reminder.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_REMINDER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_REMINDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Returned.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_RETURNED {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_RETURNED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_Sent.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_SENT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_SENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Status_TransferredToShippingCompany.
        /// </summary>
        internal static string PM_CLIENTORDERS_STATUS_TRANSFERREDTOSHIPPINGCOMPANY {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_STATUS_TRANSFERREDTOSHIPPINGCOMPANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Unique_ID.
        /// </summary>
        internal static string PM_CLIENTORDERS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Unique_Number.
        /// </summary>
        internal static string PM_CLIENTORDERS_UNIQUE_NUMBER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_UNIQUE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ClientOrderId.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_Comment.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_FrozenBasePrice.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_FrozenCatalogPrice.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_frozenRetailPrice.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ProductAddDate.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ProductFrozenArticle.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ProductFrozenName.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ProductFrozenParentArticle.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ProductFrozenParentName.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_ProductId.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_Quantity.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Fields_usingDistributorsOrders.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Foreign_ClientOrder.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_FOREIGN_CLIENTORDER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_FOREIGN_CLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Index_OrderID.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_INDEX_ORDERID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_INDEX_ORDERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Primary.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_PRIMARY {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrdersContent_Unique_ID.
        /// </summary>
        internal static string PM_CLIENTORDERSCONTENT_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERSCONTENT_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients.
        /// </summary>
        internal static string PM_CLIENTS {
            get {
                return ResourceManager.GetString("PM_CLIENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Error_NoCity.
        /// </summary>
        internal static string PM_CLIENTS_ERROR_NOCITY {
            get {
                return ResourceManager.GetString("PM_CLIENTS_ERROR_NOCITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Error_NoCountry.
        /// </summary>
        internal static string PM_CLIENTS_ERROR_NOCOUNTRY {
            get {
                return ResourceManager.GetString("PM_CLIENTS_ERROR_NOCOUNTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Error_NoRegion.
        /// </summary>
        internal static string PM_CLIENTS_ERROR_NOREGION {
            get {
                return ResourceManager.GetString("PM_CLIENTS_ERROR_NOREGION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Address.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_ADDRESS {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_City.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_CITY {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_CITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Comment.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Country.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_COUNTRY {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_COUNTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Discount.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_DISCOUNT {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_DISCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_EMail.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_EMAIL {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_FatherName.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_FATHERNAME {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_FATHERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_LastName.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_LASTNAME {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_LASTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Metro.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_METRO {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_METRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_MobilePhone.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_MOBILEPHONE {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_MOBILEPHONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Password.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_PASSWORD {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_PayInfo.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_PAYINFO {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_PAYINFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Phone.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_PHONE {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_PHONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Region.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_REGION {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_REGION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_ShowcaseUserId.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_SHOWCASEUSERID {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_SHOWCASEUSERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_ShowcaseUserLogin.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_ShowcaseUserPassword.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_ShowcaseUserPointOfSale.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_Subscribe.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_SUBSCRIBE {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_SUBSCRIBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Fields_ZipCode.
        /// </summary>
        internal static string PM_CLIENTS_FIELDS_ZIPCODE {
            get {
                return ResourceManager.GetString("PM_CLIENTS_FIELDS_ZIPCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Primary.
        /// </summary>
        internal static string PM_CLIENTS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_CLIENTS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clients_Unique_ID.
        /// </summary>
        internal static string PM_CLIENTS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_CLIENTS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на $.
        /// </summary>
        internal static string PM_CURRENCY_DOLLAR {
            get {
                return ResourceManager.GetString("PM_CURRENCY_DOLLAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        internal static string PM_CURRENCY_RUBLE {
            get {
                return ResourceManager.GetString("PM_CURRENCY_RUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Reconnect.
        /// </summary>
        internal static string PM_DBMS_CONNECTION_RECONNECT {
            get {
                return ResourceManager.GetString("PM_DBMS_CONNECTION_RECONNECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers.
        /// </summary>
        internal static string PM_DEALERS {
            get {
                return ResourceManager.GetString("PM_DEALERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Active.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_ACTIVE {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_ACTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Address.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_ADDRESS {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Comment.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_EMail.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_EMAIL {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_FirstAlways.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_FIRSTALWAYS {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_FIRSTALWAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_GoInPurchaseList.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_GOINPURCHASELIST {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_GOINPURCHASELIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Kind.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_KIND {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_KIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Order.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_ORDER {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Phone.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_PHONE {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_PHONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_Priority.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_PRIORITY {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_PRIORITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Fields_SendMail.
        /// </summary>
        internal static string PM_DEALERS_FIELDS_SENDMAIL {
            get {
                return ResourceManager.GetString("PM_DEALERS_FIELDS_SENDMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Primary.
        /// </summary>
        internal static string PM_DEALERS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_DEALERS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Unique_ID.
        /// </summary>
        internal static string PM_DEALERS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_DEALERS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dealers_Unique_Name.
        /// </summary>
        internal static string PM_DEALERS_UNIQUE_NAME {
            get {
                return ResourceManager.GetString("PM_DEALERS_UNIQUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DealersBalanceHistory.
        /// </summary>
        internal static string PM_DEALERSBALANCEHISTORY {
            get {
                return ResourceManager.GetString("PM_DEALERSBALANCEHISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DealersBalanceHistory_Fields_Date.
        /// </summary>
        internal static string PM_DEALERSBALANCEHISTORY_FIELDS_DATE {
            get {
                return ResourceManager.GetString("PM_DEALERSBALANCEHISTORY_FIELDS_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DealersBalanceHistory_Fields_Distributor_Id.
        /// </summary>
        internal static string PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID {
            get {
                return ResourceManager.GetString("PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DealersBalanceHistory_Fields_Fee.
        /// </summary>
        internal static string PM_DEALERSBALANCEHISTORY_FIELDS_FEE {
            get {
                return ResourceManager.GetString("PM_DEALERSBALANCEHISTORY_FIELDS_FEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DealersBalanceHistory_Primary.
        /// </summary>
        internal static string PM_DEALERSBALANCEHISTORY_PRIMARY {
            get {
                return ResourceManager.GetString("PM_DEALERSBALANCEHISTORY_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DealersBalanceHistory_Unique_ID.
        /// </summary>
        internal static string PM_DEALERSBALANCEHISTORY_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_DEALERSBALANCEHISTORY_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет в наличии.
        /// </summary>
        internal static string PM_DISTRIBUTORORDER_ABSENT {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDER_ABSENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет в наличии [Демо].
        /// </summary>
        internal static string PM_DISTRIBUTORORDER_ABSENT_DEMO {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDER_ABSENT_DEMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Демо-заявка.
        /// </summary>
        internal static string PM_DISTRIBUTORORDER_DEMO {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDER_DEMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сбой на стороне дистрибьютора.
        /// </summary>
        internal static string PM_DISTRIBUTORORDER_FAILED {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDER_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перевод заказа в распределение.
        /// </summary>
        internal static string PM_DISTRIBUTORORDER_HANG {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDER_HANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перевод заказа в распределение. [Приобретено].
        /// </summary>
        internal static string PM_DISTRIBUTORORDER_HANG_PURCHASED {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDER_HANG_PURCHASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrders.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Fields_Approved.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_FIELDS_APPROVED {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_FIELDS_APPROVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Fields_Code.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_FIELDS_CODE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_FIELDS_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Fields_Comment.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Fields_ContentId.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_FIELDS_CONTENTID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_FIELDS_CONTENTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Fields_Date.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_FIELDS_DATE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_FIELDS_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Primary.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Unique_Code.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_UNIQUE_CODE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_UNIQUE_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrders_Unique_ID.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_BasePrice.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_BasePriceCurrency.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICECURRENCY {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICECURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_CatalogPrice.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_CatalogPriceCurrency.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICECURRENCY {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICECURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_CheapDistributorsRecordsCommentSuffix.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CHEAPDISTRIBUTORSRECORDSCOMMENTSUFFIX {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CHEAPDISTRIBUTORSRECORDSCOMMENTSUFFIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_ClientOrderId.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_ClientOrderNumber.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERNUMBER {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_Comment.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_ContentId.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_DeletedFromClientOrder.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_Distributor.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_Distributor_Id.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_DistributorReal.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTORREAL {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTORREAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_HangDate.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_Hidden.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_LeastMinimumsDealers.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSDEALERS {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSDEALERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Fields_LeastMinimumsPrices.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSPRICES {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSPRICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_Name.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_NAME {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_ProductId.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_purchase.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_PurchasePrice.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_PurchasePriceCurrency.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICECURRENCY {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICECURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_refund.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUND {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_RefundDate.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUNDDATE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUNDDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Fields_Stock.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_STOCK {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Index_ContentId.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_INDEX_CONTENTID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_INDEX_CONTENTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorsOrdersContents_Primary.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DistributorOrdersContents_Unique_ID.
        /// </summary>
        internal static string PM_DISTRIBUTORSORDERSCONTENTS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSORDERSCONTENTS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Brend_Delete_Undefined.
        /// </summary>
        internal static string PM_EXCEPTION_BREND_DELETE_UNDEFINED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_BREND_DELETE_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Brend_Duplicate.
        /// </summary>
        internal static string PM_EXCEPTION_BREND_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_BREND_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Brend_Rename_Undefined.
        /// </summary>
        internal static string PM_EXCEPTION_BREND_RENAME_UNDEFINED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_BREND_RENAME_UNDEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Cancellation_Duplicate.
        /// </summary>
        internal static string PM_EXCEPTION_CANCELLATION_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CANCELLATION_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Cancellation_NotApproved.
        /// </summary>
        internal static string PM_EXCEPTION_CANCELLATION_NOTAPPROVED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CANCELLATION_NOTAPPROVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Cancellation_NotExists.
        /// </summary>
        internal static string PM_EXCEPTION_CANCELLATION_NOTEXISTS {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CANCELLATION_NOTEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_AddProduct.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_ADDPRODUCT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_ADDPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_AddProduct_NegativePrice.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_ADDPRODUCT_NEGATIVEPRICE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_ADDPRODUCT_NEGATIVEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_AddProduct_NegativeStock.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_ADDPRODUCT_NEGATIVESTOCK {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_ADDPRODUCT_NEGATIVESTOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_AddProduct_NoBrend.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_ADDPRODUCT_NOBREND {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_ADDPRODUCT_NOBREND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_AddProduct_NoLabel.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_ADDPRODUCT_NOLABEL {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_ADDPRODUCT_NOLABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_AddProduct_NoProduct.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_ADDPRODUCT_NOPRODUCT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_ADDPRODUCT_NOPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Catalog_RetailPrice_Disabled.
        /// </summary>
        internal static string PM_EXCEPTION_CATALOG_RETAILPRICE_DISABLED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CATALOG_RETAILPRICE_DISABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_AccessDenied.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_ACCESSDENIED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_ACCESSDENIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Address_Empty.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_ADDRESS_EMPTY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_ADDRESS_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Approved_Cancellation.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_APPROVED_CANCELLATION {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_APPROVED_CANCELLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Approved_Delete.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_APPROVED_DELETE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_APPROVED_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Approved_DistributorOrder.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_APPROVED_DISTRIBUTORORDER {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_APPROVED_DISTRIBUTORORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_City_Empty.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_CITY_EMPTY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_CITY_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Content_Approved_Add.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_CONTENT_APPROVED_ADD {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_CONTENT_APPROVED_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Content_Approved_Delete.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_CONTENT_APPROVED_DELETE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_CONTENT_APPROVED_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Content_Product_Duplicate.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_CONTENT_PRODUCT_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_CONTENT_PRODUCT_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Content_Product_NoLinks.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_CONTENT_PRODUCT_NOLINKS {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_CONTENT_PRODUCT_NOLINKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Content_Quantity_Zero.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_CONTENT_QUANTITY_ZERO {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_CONTENT_QUANTITY_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Delivery_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_DELIVERY_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_DELIVERY_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Discount_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_DISCOUNT_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_DISCOUNT_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Discount_Negative.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_DISCOUNT_NEGATIVE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_DISCOUNT_NEGATIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_DispatchNumber_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_DISPATCHNUMBER_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_DISPATCHNUMBER_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Fee_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_FEE_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_FEE_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Logistics_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_LOGISTICS_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_LOGISTICS_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Name_Empty.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_NAME_EMPTY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_NAME_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_NotExists.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_NOTEXISTS {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_NOTEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Number_Duplicate.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_NUMBER_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_NUMBER_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Number_Duplicate_PointOfSale.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_NUMBER_DUPLICATE_POINTOFSALE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_NUMBER_DUPLICATE_POINTOFSALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Number_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_NUMBER_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_NUMBER_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Phone_Empty.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_PHONE_EMPTY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_PHONE_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_PrintForm_Unavailable.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_PRINTFORM_UNAVAILABLE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_PRINTFORM_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_ClientOrder_Sum_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_CLIENTORDER_SUM_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_CLIENTORDER_SUM_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Data_DB_Name_Empty.
        /// </summary>
        internal static string PM_EXCEPTION_DATA_DB_NAME_EMPTY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DATA_DB_NAME_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Data_Primary.
        /// </summary>
        internal static string PM_EXCEPTION_DATA_PRIMARY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DATA_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Data_TableExists.
        /// </summary>
        internal static string PM_EXCEPTION_DATA_TABLEEXISTS {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DATA_TABLEEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Dealer_Duplicate.
        /// </summary>
        internal static string PM_EXCEPTION_DEALER_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DEALER_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_DistributorOrder_Approved_Delete.
        /// </summary>
        internal static string PM_EXCEPTION_DISTRIBUTORORDER_APPROVED_DELETE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DISTRIBUTORORDER_APPROVED_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_DistributorOrder_Code_Duplicate.
        /// </summary>
        internal static string PM_EXCEPTION_DISTRIBUTORORDER_CODE_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DISTRIBUTORORDER_CODE_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_DistributorOrder_Code_Empty.
        /// </summary>
        internal static string PM_EXCEPTION_DISTRIBUTORORDER_CODE_EMPTY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DISTRIBUTORORDER_CODE_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_DistributorOrder_NotExists.
        /// </summary>
        internal static string PM_EXCEPTION_DISTRIBUTORORDER_NOTEXISTS {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_DISTRIBUTORORDER_NOTEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_PointOfSale_EmptyName.
        /// </summary>
        internal static string PM_EXCEPTION_POINTOFSALE_EMPTYNAME {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_POINTOFSALE_EMPTYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_PointOfSale_Last.
        /// </summary>
        internal static string PM_EXCEPTION_POINTOFSALE_LAST {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_POINTOFSALE_LAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Price_AddProduct.
        /// </summary>
        internal static string PM_EXCEPTION_PRICE_ADDPRODUCT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PRICE_ADDPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Price_AddProduct_NegativePrice.
        /// </summary>
        internal static string PM_EXCEPTION_PRICE_ADDPRODUCT_NEGATIVEPRICE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PRICE_ADDPRODUCT_NEGATIVEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Price_AddProduct_NoCurrency.
        /// </summary>
        internal static string PM_EXCEPTION_PRICE_ADDPRODUCT_NOCURRENCY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PRICE_ADDPRODUCT_NOCURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Price_AddProduct_NoName.
        /// </summary>
        internal static string PM_EXCEPTION_PRICE_ADDPRODUCT_NONAME {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PRICE_ADDPRODUCT_NONAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_PriceImportFolder_NotFound.
        /// </summary>
        internal static string PM_EXCEPTION_PRICEIMPORTFOLDER_NOTFOUND {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PRICEIMPORTFOLDER_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Project_Backup_NoFolder.
        /// </summary>
        internal static string PM_EXCEPTION_PROJECT_BACKUP_NOFOLDER {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PROJECT_BACKUP_NOFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Project_Corrupted.
        /// </summary>
        internal static string PM_EXCEPTION_PROJECT_CORRUPTED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PROJECT_CORRUPTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Project_Restore_NoFile.
        /// </summary>
        internal static string PM_EXCEPTION_PROJECT_RESTORE_NOFILE {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PROJECT_RESTORE_NOFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Project_Version_BuildType_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_PROJECT_VERSION_BUILDTYPE_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PROJECT_VERSION_BUILDTYPE_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Project_Version_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_PROJECT_VERSION_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_PROJECT_VERSION_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Regions_No_City.
        /// </summary>
        internal static string PM_EXCEPTION_REGIONS_NO_CITY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_REGIONS_NO_CITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Regions_No_Country.
        /// </summary>
        internal static string PM_EXCEPTION_REGIONS_NO_COUNTRY {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_REGIONS_NO_COUNTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Regions_No_Region.
        /// </summary>
        internal static string PM_EXCEPTION_REGIONS_NO_REGION {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_REGIONS_NO_REGION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_AccessDenied.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_ACCESSDENIED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_ACCESSDENIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_Delete_Connected.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_DELETE_CONNECTED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_DELETE_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_Delete_NoMoreAdmins.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_DELETE_NOMOREADMINS {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_DELETE_NOMOREADMINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_Delete_Self.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_DELETE_SELF {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_DELETE_SELF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_Name_Incorrect.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_NAME_INCORRECT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_NAME_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_NoPermission.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_NOPERMISSION {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_NOPERMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_NotAdmin_NoSupport.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_NOTADMIN_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_NOTADMIN_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_RaiseVersion.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_RAISEVERSION {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_RAISEVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_RaiseVersion_Aborted.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_RAISEVERSION_ABORTED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_RAISEVERSION_ABORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_RollBackVersion.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_ROLLBACKVERSION {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_ROLLBACKVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exception_Users_RollBackVersion_NotSupported.
        /// </summary>
        internal static string PM_EXCEPTION_USERS_ROLLBACKVERSION_NOTSUPPORTED {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_USERS_ROLLBACKVERSION_NOTSUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ID.
        /// </summary>
        internal static string PM_FIELDS_ID {
            get {
                return ResourceManager.GetString("PM_FIELDS_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Name.
        /// </summary>
        internal static string PM_FIELDS_NAME {
            get {
                return ResourceManager.GetString("PM_FIELDS_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Links.
        /// </summary>
        internal static string PM_LINKS {
            get {
                return ResourceManager.GetString("PM_LINKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле CatalogProductId в таблице Links.
        /// </summary>
        internal static string PM_LINKS_FIELDS_CATALOGPRODUCTID {
            get {
                return ResourceManager.GetString("PM_LINKS_FIELDS_CATALOGPRODUCTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле PriceRecordIndex в таблице Links.
        /// </summary>
        internal static string PM_LINKS_FIELDS_PRICERECORDINDEX {
            get {
                return ResourceManager.GetString("PM_LINKS_FIELDS_PRICERECORDINDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внешнний ключ для перехода на таблицу CatalogProducts.
        /// </summary>
        internal static string PM_LINKS_FOREIGN_CATALOGPRODUCT {
            get {
                return ResourceManager.GetString("PM_LINKS_FOREIGN_CATALOGPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внешний ключ для перехода на таблицу PriceRecords.
        /// </summary>
        internal static string PM_LINKS_FOREIGN_PRICERECORD {
            get {
                return ResourceManager.GetString("PM_LINKS_FOREIGN_PRICERECORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Primary для таблицы Links.
        /// </summary>
        internal static string PM_LINKS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_LINKS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уникальный индекс для таблицы Links.
        /// </summary>
        internal static string PM_LINKS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_LINKS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Log.
        /// </summary>
        internal static string PM_LOG {
            get {
                return ResourceManager.GetString("PM_LOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле Index из таблицы Log.
        /// </summary>
        internal static string PM_LOG_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_LOG_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле Operation из таблицы Log.
        /// </summary>
        internal static string PM_LOG_FIELDS_OPERATION {
            get {
                return ResourceManager.GetString("PM_LOG_FIELDS_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле Product1 из таблицы Log.
        /// </summary>
        internal static string PM_LOG_FIELDS_PRODUCT1 {
            get {
                return ResourceManager.GetString("PM_LOG_FIELDS_PRODUCT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле Product2 из таблицы Log.
        /// </summary>
        internal static string PM_LOG_FIELDS_PRODUCT2 {
            get {
                return ResourceManager.GetString("PM_LOG_FIELDS_PRODUCT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле Time из таблицы Log.
        /// </summary>
        internal static string PM_LOG_FIELDS_TIME {
            get {
                return ResourceManager.GetString("PM_LOG_FIELDS_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле User из таблицы Log.
        /// </summary>
        internal static string PM_LOG_FIELDS_USER {
            get {
                return ResourceManager.GetString("PM_LOG_FIELDS_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Log_Operation_LinkAdd.
        /// </summary>
        internal static string PM_LOG_OPERATION_LINKADD {
            get {
                return ResourceManager.GetString("PM_LOG_OPERATION_LINKADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Log_Operation_LinkDelete.
        /// </summary>
        internal static string PM_LOG_OPERATION_LINKDELETE {
            get {
                return ResourceManager.GetString("PM_LOG_OPERATION_LINKDELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Log_Operation_ProductAdd.
        /// </summary>
        internal static string PM_LOG_OPERATION_PRODUCTADD {
            get {
                return ResourceManager.GetString("PM_LOG_OPERATION_PRODUCTADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Log_Operation_ProductDelete.
        /// </summary>
        internal static string PM_LOG_OPERATION_PRODUCTDELETE {
            get {
                return ResourceManager.GetString("PM_LOG_OPERATION_PRODUCTDELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Log_Operation_ProductRename.
        /// </summary>
        internal static string PM_LOG_OPERATION_PRODUCTRENAME {
            get {
                return ResourceManager.GetString("PM_LOG_OPERATION_PRODUCTRENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Primary для таблицы Log.
        /// </summary>
        internal static string PM_LOG_PRIMARY {
            get {
                return ResourceManager.GetString("PM_LOG_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уникальный индекс, Index для таблицы Log.
        /// </summary>
        internal static string PM_LOG_UNIQUE_INDEX {
            get {
                return ResourceManager.GetString("PM_LOG_UNIQUE_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages.
        /// </summary>
        internal static string PM_MESSAGES {
            get {
                return ResourceManager.GetString("PM_MESSAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Author.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_AUTHOR {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_AUTHOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Date.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_DATE {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Index.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Kind.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_KIND {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_KIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_LinkedProduct.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_LINKEDPRODUCT {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_LINKEDPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Message.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_MESSAGE {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Processed.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_PROCESSED {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_PROCESSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Recipient.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_RECIPIENT {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_RECIPIENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_RecipientsGroups.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_RECIPIENTSGROUPS {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_RECIPIENTSGROUPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_RecipientsKind.
        /// </summary>
        internal static string PM_MESSAGES_FIELDS_RECIPIENTSKIND {
            get {
                return ResourceManager.GetString("PM_MESSAGES_FIELDS_RECIPIENTSKIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Primary.
        /// </summary>
        internal static string PM_MESSAGES_PRIMARY {
            get {
                return ResourceManager.GetString("PM_MESSAGES_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Unique_Index.
        /// </summary>
        internal static string PM_MESSAGES_UNIQUE_INDEX {
            get {
                return ResourceManager.GetString("PM_MESSAGES_UNIQUE_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Order_Nikodim.
        /// </summary>
        internal static string PM_ORDER_NIKODIM {
            get {
                return ResourceManager.GetString("PM_ORDER_NIKODIM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Order_Nikodim_Template.
        /// </summary>
        internal static string PM_ORDER_NIKODIM_TEMPLATE {
            get {
                return ResourceManager.GetString("PM_ORDER_NIKODIM_TEMPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrdersStatusHistory.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_ClientOrder.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_Date.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_DATE {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_EMail.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_Index.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_Status.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_STATUS {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_User.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_USER {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Index_ClientOrder.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_INDEX_CLIENTORDER {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_INDEX_CLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Primary.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_PRIMARY {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Unique_Index.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_UNIQUE_INDEX {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_UNIQUE_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_DEFAULT {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_QUALALIX {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_QUALALIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_MELROREL {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_MELROREL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_LANVENO {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_LANVENO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_SITE1 {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_SITE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_SITE2 {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_SITE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Торговая точка создана автоматически, соответствует сайту по умолчанию.
        /// </summary>
        internal static string PM_POINTOFSALE_SITE3 {
            get {
                return ResourceManager.GetString("PM_POINTOFSALE_SITE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales.
        /// </summary>
        internal static string PM_POINTSOFSALES {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_ClientOrders_Read.
        /// </summary>
        internal static string PM_POINTSOFSALES_CLIENTORDERS_READ {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_CLIENTORDERS_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_ClientOrders_Read_Order.
        /// </summary>
        internal static string PM_POINTSOFSALES_CLIENTORDERS_READ_ORDER {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_CLIENTORDERS_READ_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_CurrencyExchange.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_CURRENCYEXCHANGE {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_CURRENCYEXCHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_ExportPictureAlways.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_EXPORTPICTUREALWAYS {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_EXPORTPICTUREALWAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_ExportRetailPrices.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_EXPORTRETAILPRICES {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_EXPORTRETAILPRICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_Host.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_HOST {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_HOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_Index.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_Key.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_KEY {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_Picture.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_PICTURE {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_PICTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_RetailCorrection.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_RETAILCORRECTION {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_RETAILCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_RetailCurrency.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_RETAILCURRENCY {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_RETAILCURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Fields_ScriptFile.
        /// </summary>
        internal static string PM_POINTSOFSALES_FIELDS_SCRIPTFILE {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_FIELDS_SCRIPTFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Primary.
        /// </summary>
        internal static string PM_POINTSOFSALES_PRIMARY {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PointsOfSales_Unique_ID.
        /// </summary>
        internal static string PM_POINTSOFSALES_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_POINTSOFSALES_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices.
        /// </summary>
        internal static string PM_PRICES {
            get {
                return ResourceManager.GetString("PM_PRICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_AccumulateBrends.
        /// </summary>
        internal static string PM_PRICES_FIELDS_ACCUMULATEBRENDS {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_ACCUMULATEBRENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_AccumulateBrendsMaxDeep.
        /// </summary>
        internal static string PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_ACCUMULATEBRENDSMAXDEEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_CopyPricesToCatalog.
        /// </summary>
        internal static string PM_PRICES_FIELDS_COPYPRICESTOCATALOG {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_COPYPRICESTOCATALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_CopyPricesToCatalogField.
        /// </summary>
        internal static string PM_PRICES_FIELDS_COPYPRICESTOCATALOGFIELD {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_COPYPRICESTOCATALOGFIELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_CopyQuantitiesToCatalog.
        /// </summary>
        internal static string PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOG {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_CopyQuantitiesToCatalogField.
        /// </summary>
        internal static string PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOGFIELD {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_COPYQUANTITIESTOCATALOGFIELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_DealerID.
        /// </summary>
        internal static string PM_PRICES_FIELDS_DEALERID {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_DEALERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_DefaultCurrency.
        /// </summary>
        internal static string PM_PRICES_FIELDS_DEFAULTCURRENCY {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_DEFAULTCURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_Discount.
        /// </summary>
        internal static string PM_PRICES_FIELDS_DISCOUNT {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_DISCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_FileDate.
        /// </summary>
        internal static string PM_PRICES_FIELDS_FILEDATE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_FILEDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_FileName.
        /// </summary>
        internal static string PM_PRICES_FIELDS_FILENAME {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_FileSheets.
        /// </summary>
        internal static string PM_PRICES_FIELDS_FILESHEETS {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_FILESHEETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_FirstRow.
        /// </summary>
        internal static string PM_PRICES_FIELDS_FIRSTROW {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_FIRSTROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_MaxPriceChange.
        /// </summary>
        internal static string PM_PRICES_FIELDS_MAXPRICECHANGE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_MAXPRICECHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_MinPrice.
        /// </summary>
        internal static string PM_PRICES_FIELDS_MINPRICE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_MINPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_NameRange.
        /// </summary>
        internal static string PM_PRICES_FIELDS_NAMERANGE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_NAMERANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_PriceRange.
        /// </summary>
        internal static string PM_PRICES_FIELDS_PRICERANGE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_PRICERANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_QuantityRange.
        /// </summary>
        internal static string PM_PRICES_FIELDS_QUANTITYRANGE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_QUANTITYRANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_RevisionsCount.
        /// </summary>
        internal static string PM_PRICES_FIELDS_REVISIONSCOUNT {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_REVISIONSCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_Sheet.
        /// </summary>
        internal static string PM_PRICES_FIELDS_SHEET {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_StopReplacements.
        /// </summary>
        internal static string PM_PRICES_FIELDS_STOPREPLACEMENTS {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_STOPREPLACEMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_StopSymbols.
        /// </summary>
        internal static string PM_PRICES_FIELDS_STOPSYMBOLS {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_STOPSYMBOLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_StopWords.
        /// </summary>
        internal static string PM_PRICES_FIELDS_STOPWORDS {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_STOPWORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_TurnDollars.
        /// </summary>
        internal static string PM_PRICES_FIELDS_TURNDOLLARS {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_TURNDOLLARS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_TurnDollarsRate.
        /// </summary>
        internal static string PM_PRICES_FIELDS_TURNDOLLARSRATE {
            get {
                return ResourceManager.GetString("PM_PRICES_FIELDS_TURNDOLLARSRATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Foreign_Dealer.
        /// </summary>
        internal static string PM_PRICES_FOREIGN_DEALER {
            get {
                return ResourceManager.GetString("PM_PRICES_FOREIGN_DEALER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Primary.
        /// </summary>
        internal static string PM_PRICES_PRIMARY {
            get {
                return ResourceManager.GetString("PM_PRICES_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Trigger_RevisionsCount.
        /// </summary>
        internal static string PM_PRICES_TRIGGER_REVISIONSCOUNT {
            get {
                return ResourceManager.GetString("PM_PRICES_TRIGGER_REVISIONSCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Unique_ID.
        /// </summary>
        internal static string PM_PRICES_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_PRICES_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Unique_Name.
        /// </summary>
        internal static string PM_PRICES_UNIQUE_NAME {
            get {
                return ResourceManager.GetString("PM_PRICES_UNIQUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords.
        /// </summary>
        internal static string PM_PRICESRECORDS {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Fields_AlwaysInStock.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Fields_Index.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Fields_PriceId.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_PRICEID {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_PRICEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_Revision_Prefix_Currency.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_Revision_Prefix_Price.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Prices_Fields_Revision_Prefix_Quantity.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Fields_RevisionsCount.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_REVISIONSCOUNT {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_REVISIONSCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Fields_State.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_STATE {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Fields_Used.
        /// </summary>
        internal static string PM_PRICESRECORDS_FIELDS_USED {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FIELDS_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Foreign_Price.
        /// </summary>
        internal static string PM_PRICESRECORDS_FOREIGN_PRICE {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_FOREIGN_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Primary.
        /// </summary>
        internal static string PM_PRICESRECORDS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PriceRecords_Unique_Index.
        /// </summary>
        internal static string PM_PRICESRECORDS_UNIQUE_INDEX {
            get {
                return ResourceManager.GetString("PM_PRICESRECORDS_UNIQUE_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products.
        /// </summary>
        internal static string PM_PRODUCTS {
            get {
                return ResourceManager.GetString("PM_PRODUCTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фиктивный.
        /// </summary>
        internal static string PM_PRODUCTS_FICTIVE_NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FICTIVE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Article.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_ARTICLE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_ARTICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Attributes.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_ATTRIBUTES {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_ATTRIBUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_AttributeValues.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_AutoUpdate.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_AUTOUPDATE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_AUTOUPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_AutoUpdateTests.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_AUTOUPDATETESTS {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_AUTOUPDATETESTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_BasePrice.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_BASEPRICE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_BASEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Boom.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_BOOM {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_BOOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Boomet.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_BOOMET {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_BOOMET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_BrendId.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_BRENDID {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_BRENDID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_BusCategory.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_BUSCATEGORY {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_BUSCATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_BusClass.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_BUSCLASS {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_BUSCLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_CatId.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CATID {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CATID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_CentralHoleDiameter.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CENTRALHOLEDIAMETER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CENTRALHOLEDIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_CentralHoleDiameterDia.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CENTRALHOLEDIAMETERDIA {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CENTRALHOLEDIAMETERDIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_CentralMountingHoleDiameter.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CENTRALMOUNTINGHOLEDIAMETER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CENTRALMOUNTINGHOLEDIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_CentralMountingHoleDiameter2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CENTRALMOUNTINGHOLEDIAMETER2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CENTRALMOUNTINGHOLEDIAMETER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ChildOptions.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CHILDOPTIONS {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CHILDOPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Code.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CODE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Color.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_COLOR {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Comment.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_COMMENT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Country.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_COUNTRY {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_COUNTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Cover.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_COVER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_COVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Currency.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_CURRENCY {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_CURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Description.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DESCRIPTION {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Diameter.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DIAMETER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Distributor.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DISTRIBUTOR {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DISTRIBUTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_DistributorIdentifier.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DISTRIBUTORIDENTIFIER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DISTRIBUTORIDENTIFIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_DistributorNomenclatureIdentifier.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DISTRIBUTORNOMENCLATUREIDENTIFIER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DISTRIBUTORNOMENCLATUREIDENTIFIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_DistributorPrice.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DISTRIBUTORPRICE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DISTRIBUTORPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_DistributorProductName.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DISTRIBUTORPRODUCTNAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DISTRIBUTORPRODUCTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_DistributorStock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_DISTRIBUTORSTOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_DISTRIBUTORSTOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Exists.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_EXISTS {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Extra.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_EXTRA {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_EXTRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ExtraUsed.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_EXTRAUSED {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_EXTRAUSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Height.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_HEIGHT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_HolesCount.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_HOLESCOUNT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_HOLESCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_HolesCount2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_HOLESCOUNT2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_HOLESCOUNT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Identifier.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_IDENTIFIER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_IDENTIFIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_LHW.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_LHW {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_LHW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Load.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_LOAD {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_LOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_LoadIndex1.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_LOADINDEX1 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_LOADINDEX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_LoadIndex2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_LOADINDEX2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_LOADINDEX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_LoadTranscript1.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_LOADTRANSCRIPT1 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_LOADTRANSCRIPT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_LoadTranscript2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_LOADTRANSCRIPT2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_LOADTRANSCRIPT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_MainId.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MAINID {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MAINID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ManufacturerIdentifier.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MANUFACTURERIDENTIFIER {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MANUFACTURERIDENTIFIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Material.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MATERIAL {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Model.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MODEL {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Modificator.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MODIFICATOR {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MODIFICATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ModificatorTranscript.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MODIFICATORTRANSCRIPT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MODIFICATORTRANSCRIPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_MountingHolesCount.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_MOUNTINGHOLESCOUNT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_MOUNTINGHOLESCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Nomenclature.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_NOMENCLATURE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_NOMENCLATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Obsolete.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_OBSOLETE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_OBSOLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ParentArticle.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PARENTARTICLE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PARENTARTICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Photo.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PHOTO {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_PhotoFormat.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PHOTOFORMAT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PHOTOFORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Picture.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PICTURE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PICTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_PictureBig.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PICTUREBIG {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PICTUREBIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_PictureBig2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PICTUREBIG2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PICTUREBIG2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_PictureSmall.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PICTURESMALL {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PICTURESMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_PictureSmall2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PICTURESMALL2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PICTURESMALL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Price.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PRICE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Price2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PRICE2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PRICE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ProductionState.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PRODUCTIONSTATE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PRODUCTIONSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ProductionType.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PRODUCTIONTYPE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PRODUCTIONTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_ProductPublish.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_PRODUCTPUBLISH {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_PRODUCTPUBLISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Radial.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_RADIAL {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_RADIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Radius.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_RADIUS {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_RADIUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Radius2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_RADIUS2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_RADIUS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Season.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_SEASON {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_SEASON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_SeasonWord.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_SEASONWORD {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_SEASONWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Speed.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_SPEED {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_SpeedIndex.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_SPEEDINDEX {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_SPEEDINDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_SpeedTranscript.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_SPEEDTRANSCRIPT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_SPEEDTRANSCRIPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Spikes.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_SPIKES {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_SPIKES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_State.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_STATE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Stock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_STOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Stock2.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_STOCK2 {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_STOCK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_UserChanged.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_USERCHANGED {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_USERCHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Volume.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_VOLUME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse1Name.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE1NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE1NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse1Stock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE1STOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE1STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse2Name.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE2NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE2NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse2Stock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE2STOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE2STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse3Name.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE3NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE3NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse3Stock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE3STOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE3STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse4Name.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE4NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE4NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse4Stock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE4STOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE4STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse5Name.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE5NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE5NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Warehouse5Stock.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WAREHOUSE5STOCK {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WAREHOUSE5STOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Weight.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WEIGHT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_WheelDiskType.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WHEELDISKTYPE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WHEELDISKTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_WheelType.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WHEELTYPE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WHEELTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Fields_Widht.
        /// </summary>
        internal static string PM_PRODUCTS_FIELDS_WIDHT {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FIELDS_WIDHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Foreign_Brend.
        /// </summary>
        internal static string PM_PRODUCTS_FOREIGN_BREND {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FOREIGN_BREND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Foreign_Category.
        /// </summary>
        internal static string PM_PRODUCTS_FOREIGN_CATEGORY {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FOREIGN_CATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Foreign_ParentArticle.
        /// </summary>
        internal static string PM_PRODUCTS_FOREIGN_PARENTARTICLE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_FOREIGN_PARENTARTICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Primary.
        /// </summary>
        internal static string PM_PRODUCTS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Trigger_ParentArticle.
        /// </summary>
        internal static string PM_PRODUCTS_TRIGGER_PARENTARTICLE {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_TRIGGER_PARENTARTICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Unique_ID.
        /// </summary>
        internal static string PM_PRODUCTS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Unique_Label.
        /// </summary>
        internal static string PM_PRODUCTS_UNIQUE_LABEL {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_UNIQUE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products_Unique_Name.
        /// </summary>
        internal static string PM_PRODUCTS_UNIQUE_NAME {
            get {
                return ResourceManager.GetString("PM_PRODUCTS_UNIQUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams.
        /// </summary>
        internal static string PM_PROJECTPARAMS {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_BackupPath.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_BACKUPPATH {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_BACKUPPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_BackupPeriod.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_BackupPeriod_Day.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_BackupPeriod_Hour.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_BackupPeriod_Minute.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_DealerDelta.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_DEALERDELTA {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_DEALERDELTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_DealersCurrencyExchange.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_DEALERSCURRENCYEXCHANGE {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_DEALERSCURRENCYEXCHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_DealersDefaultCurrency.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_DEALERSDEFAULTCURRENCY {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_DEALERSDEFAULTCURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_DistributorsReportsKind.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_DISTRIBUTORSREPORTSKIND {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_DISTRIBUTORSREPORTSKIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_Extra.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_EXTRA {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_EXTRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_LastSiteOrderTime.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_Lock_ClientOrders_Download.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_Lock_ClientOrders_Download_Date.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_MaxAvgDif.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_MAXAVGDIF {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_MAXAVGDIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_MessagesPeriod.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_PriceImportFolder.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_SiteAPIHost.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_SITEAPIHOST {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_SITEAPIHOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_SiteAPIKey.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_SITEAPIKEY {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_SITEAPIKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_SiteAPIScriptFile.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Fields_SiteOrdersPeriod.
        /// </summary>
        internal static string PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Version_WhatsNew_86_1.
        /// </summary>
        internal static string PM_PROJECTPARAMS_VERSION_WHATSNEW_86_1 {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_VERSION_WHATSNEW_86_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Version_WhatsNew_87.
        /// </summary>
        internal static string PM_PROJECTPARAMS_VERSION_WHATSNEW_87 {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_VERSION_WHATSNEW_87", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Version_WhatsNew_88.
        /// </summary>
        internal static string PM_PROJECTPARAMS_VERSION_WHATSNEW_88 {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_VERSION_WHATSNEW_88", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Version_WhatsNew_89.
        /// </summary>
        internal static string PM_PROJECTPARAMS_VERSION_WHATSNEW_89 {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_VERSION_WHATSNEW_89", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProjectParams_Version_WhatsNew_90.
        /// </summary>
        internal static string PM_PROJECTPARAMS_VERSION_WHATSNEW_90 {
            get {
                return ResourceManager.GetString("PM_PROJECTPARAMS_VERSION_WHATSNEW_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_NecessaryWord_Test.
        /// </summary>
        internal static string PM_PROPOSELINKS_NECESSARYWORD_TEST {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_NECESSARYWORD_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original1_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL1_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL1_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original10.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL10 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original10_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL10_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL10_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original11.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL11 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original11_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL11_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL11_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original12.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL12 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original12_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL12_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL12_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original13.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL13 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original13_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL13_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL13_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original2.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL2 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original2_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL2_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL2_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original3.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL3 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original3_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL3_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL3_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original3_Sin2.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL3_SIN2 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL3_SIN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original4.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL4 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original4_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL4_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL4_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original5.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL5 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original5_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL5_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL5_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original6.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL6 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original6_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL6_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL6_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original7.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL7 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original7_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL7_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL7_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original8.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL8 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original8_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL8_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL8_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original8_Sin2.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL8_SIN2 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL8_SIN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original9.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL9 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original9_Sin1.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL9_SIN1 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL9_SIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ProposeLinks_Sinonyms_Original9_Sin2.
        /// </summary>
        internal static string PM_PROPOSELINKS_SINONYMS_ORIGINAL9_SIN2 {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_SINONYMS_ORIGINAL9_SIN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges.
        /// </summary>
        internal static string PM_RETAILRANGES {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Fields_Absolute.
        /// </summary>
        internal static string PM_RETAILRANGES_FIELDS_ABSOLUTE {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_FIELDS_ABSOLUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Fields_Index.
        /// </summary>
        internal static string PM_RETAILRANGES_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Fields_Left.
        /// </summary>
        internal static string PM_RETAILRANGES_FIELDS_LEFT {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_FIELDS_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Fields_Percent.
        /// </summary>
        internal static string PM_RETAILRANGES_FIELDS_PERCENT {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_FIELDS_PERCENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Fields_Right.
        /// </summary>
        internal static string PM_RETAILRANGES_FIELDS_RIGHT {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_FIELDS_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Primary.
        /// </summary>
        internal static string PM_RETAILRANGES_PRIMARY {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RetailRanges_Unique_Index.
        /// </summary>
        internal static string PM_RETAILRANGES_UNIQUE_INDEX {
            get {
                return ResourceManager.GetString("PM_RETAILRANGES_UNIQUE_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ShelvedCommits.
        /// </summary>
        internal static string PM_SHELVEDCOMMITS {
            get {
                return ResourceManager.GetString("PM_SHELVEDCOMMITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ShelvedCommits_Fields_ExistanceId.
        /// </summary>
        internal static string PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID {
            get {
                return ResourceManager.GetString("PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ShelvedCommits_Fields_Index.
        /// </summary>
        internal static string PM_SHELVEDCOMMITS_FIELDS_INDEX {
            get {
                return ResourceManager.GetString("PM_SHELVEDCOMMITS_FIELDS_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ShelvedCommits_Fields_Kind.
        /// </summary>
        internal static string PM_SHELVEDCOMMITS_FIELDS_KIND {
            get {
                return ResourceManager.GetString("PM_SHELVEDCOMMITS_FIELDS_KIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ShelvedCommits_Primary.
        /// </summary>
        internal static string PM_SHELVEDCOMMITS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_SHELVEDCOMMITS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ShelvedCommits_Unique_ID.
        /// </summary>
        internal static string PM_SHELVEDCOMMITS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_SHELVEDCOMMITS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Оплата.
        /// </summary>
        internal static string PM_STATEMENT_OPLATA {
            get {
                return ResourceManager.GetString("PM_STATEMENT_OPLATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Покупка у дистрибьютора.
        /// </summary>
        internal static string PM_STATEMENT_PURCHASE {
            get {
                return ResourceManager.GetString("PM_STATEMENT_PURCHASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Возврат от клиента.
        /// </summary>
        internal static string PM_STATEMENT_REFUND {
            get {
                return ResourceManager.GetString("PM_STATEMENT_REFUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users.
        /// </summary>
        internal static string PM_USERS {
            get {
                return ResourceManager.GetString("PM_USERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Fields_Admin.
        /// </summary>
        internal static string PM_USERS_FIELDS_ADMIN {
            get {
                return ResourceManager.GetString("PM_USERS_FIELDS_ADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Fields_Group.
        /// </summary>
        internal static string PM_USERS_FIELDS_GROUP {
            get {
                return ResourceManager.GetString("PM_USERS_FIELDS_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Groups_Admin.
        /// </summary>
        internal static string PM_USERS_GROUPS_ADMIN {
            get {
                return ResourceManager.GetString("PM_USERS_GROUPS_ADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Groups_Comparer.
        /// </summary>
        internal static string PM_USERS_GROUPS_COMPARER {
            get {
                return ResourceManager.GetString("PM_USERS_GROUPS_COMPARER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Groups_Manager.
        /// </summary>
        internal static string PM_USERS_GROUPS_MANAGER {
            get {
                return ResourceManager.GetString("PM_USERS_GROUPS_MANAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Primary.
        /// </summary>
        internal static string PM_USERS_PRIMARY {
            get {
                return ResourceManager.GetString("PM_USERS_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Unique_ID.
        /// </summary>
        internal static string PM_USERS_UNIQUE_ID {
            get {
                return ResourceManager.GetString("PM_USERS_UNIQUE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users_Unique_Name.
        /// </summary>
        internal static string PM_USERS_UNIQUE_NAME {
            get {
                return ResourceManager.GetString("PM_USERS_UNIQUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Version.
        /// </summary>
        internal static string PM_VERSION {
            get {
                return ResourceManager.GetString("PM_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Version_Fields_BuildType.
        /// </summary>
        internal static string PM_VERSION_FIELDS_BUILDTYPE {
            get {
                return ResourceManager.GetString("PM_VERSION_FIELDS_BUILDTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Version_Fields_Version.
        /// </summary>
        internal static string PM_VERSION_FIELDS_VERSION {
            get {
                return ResourceManager.GetString("PM_VERSION_FIELDS_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_ChangedInOrder.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_CHANGEDINORDER {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_CHANGEDINORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_FIO.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_FIO {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_FIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Lot.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_LOT {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_LOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_Organisation.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_ORGANISATION {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_ORGANISATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EXCESSCATALOGRECORDSCLEAR.
        /// </summary>
        internal static string PM_COMMAND_EXCESSCATALOGRECORDSCLEAR {
            get {
                return ResourceManager.GetString("PM_COMMAND_EXCESSCATALOGRECORDSCLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_CreatorId.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_CREATOR {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_CREATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_DistributorOrder.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_DistributorOrder {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_DistributorOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_PointOfSaleId.
        /// </summary>
        internal static string PM_CLIENTORDERS_FIELDS_POINTOFSALE {
            get {
                return ResourceManager.GetString("PM_CLIENTORDERS_FIELDS_POINTOFSALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ClientOrders_Fields_FIO.
        /// </summary>
        internal static string PM_DISTRIBUTORPRICES_FIELDS_CUSTOMER {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORPRICES_FIELDS_CUSTOMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OrderStatusHistory_Fields_Index.
        /// </summary>
        internal static string PM_ORDERSSTATUSHISTORY_FIELDS_ORDERNUMBER {
            get {
                return ResourceManager.GetString("PM_ORDERSSTATUSHISTORY_FIELDS_ORDERNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Messages_Fields_Processed.
        /// </summary>
        internal static string PM_PROJECTMESSAGES_FIELDS_PROCESSED {
            get {
                return ResourceManager.GetString("PM_PROJECTMESSAGES_FIELDS_PROCESSED", resourceCulture);
            }
        }
    }
}
