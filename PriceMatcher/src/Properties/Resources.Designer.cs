namespace PriceMatcher.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически с помощью StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PriceMatcher.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon admin {
            get {
                object obj = ResourceManager.GetObject("admin", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap admin_16x16 {
            get {
                object obj = ResourceManager.GetObject("admin_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon autoprice {
            get {
                object obj = ResourceManager.GetObject("autoprice", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap autoprice_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("autoprice_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap autoprice_32x32 {
            get {
                object obj = ResourceManager.GetObject("autoprice_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap autoupdate_16x16 {
            get {
                object obj = ResourceManager.GetObject("autoupdate_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap autoupdate_32x32 {
            get {
                object obj = ResourceManager.GetObject("autoupdate_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon autoupdate_results {
            get {
                object obj = ResourceManager.GetObject("autoupdate_results", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap autoupdateTests_16x16 {
            get {
                object obj = ResourceManager.GetObject("autoupdateTests_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cancellation_16x16 {
            get {
                object obj = ResourceManager.GetObject("cancellation_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap cancellation_48x48 {
            get {
                object obj = ResourceManager.GetObject("cancellation_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap catalog_48x48 {
            get {
                object obj = ResourceManager.GetObject("catalog_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon catalog_add {
            get {
                object obj = ResourceManager.GetObject("catalog_add", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap catalog_add_32x32 {
            get {
                object obj = ResourceManager.GetObject("catalog_add_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon catalog_delete {
            get {
                object obj = ResourceManager.GetObject("catalog_delete", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap catalog_delete_32x32 {
            get {
                object obj = ResourceManager.GetObject("catalog_delete_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap catalog_export_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("catalog_export_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap catalog_import_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("catalog_import_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap catalogback {
            get {
                object obj = ResourceManager.GetObject("catalogback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap checklinks_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("checklinks_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clearpix_16x16 {
            get {
                object obj = ResourceManager.GetObject("clearpix_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clearpix_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("clearpix_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clearpix_32x32 {
            get {
                object obj = ResourceManager.GetObject("clearpix_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clienthistory_16x16_metro {
            get {
                object obj = ResourceManager.GetObject("clienthistory_16x16_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clienthistory_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("clienthistory_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon clientorder {
            get {
                object obj = ResourceManager.GetObject("clientorder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clientorder_32x32 {
            get {
                object obj = ResourceManager.GetObject("clientorder_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clientorder_48x48 {
            get {
                object obj = ResourceManager.GetObject("clientorder_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap clientordercontent_16x16 {
            get {
                object obj = ResourceManager.GetObject("clientordercontent_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap columns_16x16 {
            get {
                object obj = ResourceManager.GetObject("columns_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap columns_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("columns_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copy_16x16 {
            get {
                object obj = ResourceManager.GetObject("copy_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copypicture_16x16 {
            get {
                object obj = ResourceManager.GetObject("copypicture_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dealer_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("dealer_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dealerfirst_16x16 {
            get {
                object obj = ResourceManager.GetObject("dealerfirst_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap disabled {
            get {
                object obj = ResourceManager.GetObject("disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributor_16x16 {
            get {
                object obj = ResourceManager.GetObject("distributor_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributor_large {
            get {
                object obj = ResourceManager.GetObject("distributor_large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributor_new_32x32 {
            get {
                object obj = ResourceManager.GetObject("distributor_new_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributororder_48x48 {
            get {
                object obj = ResourceManager.GetObject("distributororder_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributororder_email_metro_16x16 {
            get {
                object obj = ResourceManager.GetObject("distributororder_email_metro_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributororder_email_metro_26x26 {
            get {
                object obj = ResourceManager.GetObject("distributororder_email_metro_26x26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon distributorsreport {
            get {
                object obj = ResourceManager.GetObject("distributorsreport", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap distributorsreport_32x32 {
            get {
                object obj = ResourceManager.GetObject("distributorsreport_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap doublelinks {
            get {
                object obj = ResourceManager.GetObject("doublelinks", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap doublelinks_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("doublelinks_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap errors_24x24 {
            get {
                object obj = ResourceManager.GetObject("errors_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap errors16x16 {
            get {
                object obj = ResourceManager.GetObject("errors16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap errorsjournal_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("errorsjournal_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon excel {
            get {
                object obj = ResourceManager.GetObject("excel", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject("exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon exportcatalog {
            get {
                object obj = ResourceManager.GetObject("exportcatalog", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exportcatalog_32x32 {
            get {
                object obj = ResourceManager.GetObject("exportcatalog_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap filter_16x16 {
            get {
                object obj = ResourceManager.GetObject("filter_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap filter_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("filter_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon flag {
            get {
                object obj = ResourceManager.GetObject("flag", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap flag16x16 {
            get {
                object obj = ResourceManager.GetObject("flag16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap importcatalog {
            get {
                object obj = ResourceManager.GetObject("importcatalog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap importcatalog_128x128 {
            get {
                object obj = ResourceManager.GetObject("importcatalog_128x128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon importcatalog1 {
            get {
                object obj = ResourceManager.GetObject("importcatalog1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap link_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("link_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon links {
            get {
                object obj = ResourceManager.GetObject("links", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap links_16x16 {
            get {
                object obj = ResourceManager.GetObject("links_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap links_32x32 {
            get {
                object obj = ResourceManager.GetObject("links_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon linkscheck {
            get {
                object obj = ResourceManager.GetObject("linkscheck", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap linkscheck_32x32 {
            get {
                object obj = ResourceManager.GetObject("linkscheck_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon login {
            get {
                object obj = ResourceManager.GetObject("login", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap login16x16 {
            get {
                object obj = ResourceManager.GetObject("login16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loginleft {
            get {
                object obj = ResourceManager.GetObject("loginleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon manufacturer {
            get {
                object obj = ResourceManager.GetObject("manufacturer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap minus {
            get {
                object obj = ResourceManager.GetObject("minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap minus_16x16_metro {
            get {
                object obj = ResourceManager.GetObject("minus_16x16_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap minus_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("minus_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap modified_16x16 {
            get {
                object obj = ResourceManager.GetObject("modified_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap movelefttoend_10x10 {
            get {
                object obj = ResourceManager.GetObject("movelefttoend_10x10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap moveright_16x16 {
            get {
                object obj = ResourceManager.GetObject("moveright_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap options {
            get {
                object obj = ResourceManager.GetObject("options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon options1 {
            get {
                object obj = ResourceManager.GetObject("options1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ordercontent_16x16_metro {
            get {
                object obj = ResourceManager.GetObject("ordercontent_16x16_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ordercontent_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("ordercontent_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap orders_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("orders_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap phone_16x16 {
            get {
                object obj = ResourceManager.GetObject("phone_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap picture_16x16 {
            get {
                object obj = ResourceManager.GetObject("picture_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap plus {
            get {
                object obj = ResourceManager.GetObject("plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap plus_16x16_metro {
            get {
                object obj = ResourceManager.GetObject("plus_16x16_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap plus_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("plus_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ABOUT_TITLE {
            get {
                return ResourceManager.GetString("PM_ABOUT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ABOUT_VERSION {
            get {
                return ResourceManager.GetString("PM_ABOUT_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ADD_CATALOGPRODUCT_ARTICLE_DOUBLE {
            get {
                return ResourceManager.GetString("PM_ADD_CATALOGPRODUCT_ARTICLE_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_AUTOUPDATE_OFF_PROMPT {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_AUTOUPDATE_OFF_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_AUTOUPDATE_ON_PROMPT {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_AUTOUPDATE_ON_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_CURRENCYEXCHANGE_COMMITFAIL {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_CURRENCYEXCHANGE_COMMITFAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_DOLLAR_DOUBLE {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_DOLLAR_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_PERCENT_DOUBLE {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_PERCENT_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_RANGE_DOUBLE {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_RANGE_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_RETAILCORRECTION_COMMITFAIL {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_RETAILCORRECTION_COMMITFAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_AUTOPRICE_RETAILCURRENCY_COMMITFAIL {
            get {
                return ResourceManager.GetString("PM_AUTOPRICE_RETAILCURRENCY_COMMITFAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_BRENDS_NEW {
            get {
                return ResourceManager.GetString("PM_BRENDS_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_BRENDS_RENAME_NULL {
            get {
                return ResourceManager.GetString("PM_BRENDS_RENAME_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_ALLBRENDS {
            get {
                return ResourceManager.GetString("PM_CATALOG_ALLBRENDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_ALLPRICES {
            get {
                return ResourceManager.GetString("PM_CATALOG_ALLPRICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_AUTOSCAN_PROGRESS {
            get {
                return ResourceManager.GetString("PM_CATALOG_AUTOSCAN_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_AUTOUPDATE_FINISHED {
            get {
                return ResourceManager.GetString("PM_CATALOG_AUTOUPDATE_FINISHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_AUTOUPDATE_NORESULTS {
            get {
                return ResourceManager.GetString("PM_CATALOG_AUTOUPDATE_NORESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_AUTOUPDATE_NORESULTS_EMPTY {
            get {
                return ResourceManager.GetString("PM_CATALOG_AUTOUPDATE_NORESULTS_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_AUTOUPDATE_PREPARE_PROGRESS {
            get {
                return ResourceManager.GetString("PM_CATALOG_AUTOUPDATE_PREPARE_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_AUTOUPDATE_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_AUTOUPDATE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_BREND_DELETEPROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_BREND_DELETEPROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_BRENDS_CHANGE_PROGRESS {
            get {
                return ResourceManager.GetString("PM_CATALOG_BRENDS_CHANGE_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_BRENDS_LOADING {
            get {
                return ResourceManager.GetString("PM_CATALOG_BRENDS_LOADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_BRENDS_SELECT {
            get {
                return ResourceManager.GetString("PM_CATALOG_BRENDS_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_CLEARPIX_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CLEARPIX_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_COMMIT_EXCEPTIONS {
            get {
                return ResourceManager.GetString("PM_CATALOG_COMMIT_EXCEPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_COMMIT_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_COMMIT_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_COMMIT_STATUS {
            get {
                return ResourceManager.GetString("PM_CATALOG_COMMIT_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_COMMIT_STATUS_RETRYING {
            get {
                return ResourceManager.GetString("PM_CATALOG_COMMIT_STATUS_RETRYING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_CONTEXT {
            get {
                return ResourceManager.GetString("PM_CATALOG_CONTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_CURRENTCLIENTORDER_CONTENT_REBUILD {
            get {
                return ResourceManager.GetString("PM_CATALOG_CURRENTCLIENTORDER_CONTENT_REBUILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EMPTY_ADDPRICE {
            get {
                return ResourceManager.GetString("PM_CATALOG_EMPTY_ADDPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EMPTY_ADDPRODUCT {
            get {
                return ResourceManager.GetString("PM_CATALOG_EMPTY_ADDPRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EMPTY_IMPORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_EMPTY_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EMPTY_LINKPRICE {
            get {
                return ResourceManager.GetString("PM_CATALOG_EMPTY_LINKPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_DOEXPORTCSV {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_DOEXPORTCSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_DOEXPORTXLS {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_DOEXPORTXLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_DONE {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_PROCESS {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_PROCESS_PREPARE {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_PROCESS_PREPARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_PROCESS_SITE {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_PROCESS_SITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_EXPORT_READY {
            get {
                return ResourceManager.GetString("PM_CATALOG_EXPORT_READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_FILTER_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_FILTER_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_DONE {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_NOLABEL {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_NOLABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_PRICE_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_PRICE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_PROCESS {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_READSTRINGS {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_READSTRINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_READSTRINGS_IMPOSSIBLE {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_READSTRINGS_IMPOSSIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_READY {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_IMPORT_STOCK_DISTRIBUTOR {
            get {
                return ResourceManager.GetString("PM_CATALOG_IMPORT_STOCK_DISTRIBUTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_LINKS_EMPTY {
            get {
                return ResourceManager.GetString("PM_CATALOG_LINKS_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_LINKS_PARENT_DISABLED {
            get {
                return ResourceManager.GetString("PM_CATALOG_LINKS_PARENT_DISABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_NODOUBLELINKS {
            get {
                return ResourceManager.GetString("PM_CATALOG_NODOUBLELINKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_PROCESSEXISTS_PROGRESS {
            get {
                return ResourceManager.GetString("PM_CATALOG_PROCESSEXISTS_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_PROCESSEXISTS_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_PROCESSEXISTS_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_PRODUCTS_LOADING {
            get {
                return ResourceManager.GetString("PM_CATALOG_PRODUCTS_LOADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_PRODUCTS_PROCESSED_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_PRODUCTS_PROCESSED_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_PRODUCTS_UNMODIFY_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_PRODUCTS_UNMODIFY_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_ADD {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_ADD_PARENT {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_ADD_PARENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_ADD_TESTER {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_ADD_TESTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_DELETE_PROMPT {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_DELETE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_ERROR_NOCATEGORY {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_ERROR_NOCATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_ERROR_PRICE {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_ERROR_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_LINK {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_LINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_RECORD_SENDTOCLIENTORDER {
            get {
                return ResourceManager.GetString("PM_CATALOG_RECORD_SENDTOCLIENTORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_UNDO_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_CATALOG_UNDO_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_UNPROCESSED_COUNT {
            get {
                return ResourceManager.GetString("PM_CATALOG_UNPROCESSED_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_UNPROCESSED_REBUILD {
            get {
                return ResourceManager.GetString("PM_CATALOG_UNPROCESSED_REBUILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_UNUSED_COUNT {
            get {
                return ResourceManager.GetString("PM_CATALOG_UNUSED_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CATALOG_UNUSED_REBUILD {
            get {
                return ResourceManager.GetString("PM_CATALOG_UNUSED_REBUILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CHECKLINKS_LICENSE_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_CHECKLINKS_LICENSE_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CHECKLINKS_PRODUCTS_COUNT {
            get {
                return ResourceManager.GetString("PM_CHECKLINKS_PRODUCTS_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CONTACTS_EMAIL {
            get {
                return ResourceManager.GetString("PM_CONTACTS_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_CONTACTS_WEB {
            get {
                return ResourceManager.GetString("PM_CONTACTS_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DEMO_KILL {
            get {
                return ResourceManager.GetString("PM_DEMO_KILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DEMO_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_DEMO_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DEMO_TITLE {
            get {
                return ResourceManager.GetString("PM_DEMO_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_DELETE_PROMPT {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_DELETE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_HANG_PURCHASE_DISABLED {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_HANG_PURCHASE_DISABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORORDERS_SUM_WRONGFORMAT {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORORDERS_SUM_WRONGFORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORS_BALANCE_SUM {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORS_BALANCE_SUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORS_DELETEPROMPT {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORS_DELETEPROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORS_NEWDISTRIBUTOR {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORS_NEWDISTRIBUTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORS_RENAME_DUPLICATE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORS_RENAME_DUPLICATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORS_RENAME_NULL {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORS_RENAME_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORS_UNUSEDINFO {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORS_UNUSEDINFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_DISTRIBUTORSBALANCEHISTORY_DELETE {
            get {
                return ResourceManager.GetString("PM_DISTRIBUTORSBALANCEHISTORY_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ENCODING_DEFAULT {
            get {
                return ResourceManager.GetString("PM_ENCODING_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ERROR_CANTCREATEFOLDERS {
            get {
                return ResourceManager.GetString("PM_ERROR_CANTCREATEFOLDERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_EXCEPTION_ETL_STATMENT_DLG {
            get {
                return ResourceManager.GetString("PM_EXCEPTION_ETL_STATMENT_DLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_FILTER_APPLIED {
            get {
                return ResourceManager.GetString("PM_FILTER_APPLIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_LINKS_DELETE {
            get {
                return ResourceManager.GetString("PM_LINKS_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_LINKS_SETASCURRENT {
            get {
                return ResourceManager.GetString("PM_LINKS_SETASCURRENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_LINKS_TITLE {
            get {
                return ResourceManager.GetString("PM_LINKS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_LOG_EXPORT_FAILED {
            get {
                return ResourceManager.GetString("PM_LOG_EXPORT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_LOGIN_LICENSE {
            get {
                return ResourceManager.GetString("PM_LOGIN_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_LOGIN_VERSIONUPDATE_PROMPT {
            get {
                return ResourceManager.GetString("PM_LOGIN_VERSIONUPDATE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CAPTION {
            get {
                return ResourceManager.GetString("PM_ORDERS_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CAPTION_DOWNLOAD {
            get {
                return ResourceManager.GetString("PM_ORDERS_CAPTION_DOWNLOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CAPTION_DOWNLOAD_FAILED {
            get {
                return ResourceManager.GetString("PM_ORDERS_CAPTION_DOWNLOAD_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENT_EDIT {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENT_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_ERROR_NUMBERNOTEXISTS {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_ERROR_NUMBERNOTEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_EXPANDED_INFORMATION {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_EXPANDED_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_EXPANDING_INFORMATION {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_EXPANDING_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_EXPANDING_MENUITEM {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_EXPANDING_MENUITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_SEARCH_PROGRESS_PERIOD {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_SEARCH_PROGRESS_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_SEARCH_PROGRESS_PERIOD_FROM {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_SEARCH_PROGRESS_PERIOD_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_SEARCH_PROGRESS_PERIOD_TILL {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_SEARCH_PROGRESS_PERIOD_TILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_SEARCH_RESET {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_SEARCH_RESET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_SEARCH_START {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_SEARCH_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_CLIENTORDER_STATUS_CHANGE_MANY_PROMPT {
            get {
                return ResourceManager.GetString("PM_ORDERS_CLIENTORDER_STATUS_CHANGE_MANY_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_DISTRIBUTORORDER_DELETE {
            get {
                return ResourceManager.GetString("PM_ORDERS_DISTRIBUTORORDER_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT {
            get {
                return ResourceManager.GetString("PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT_PURCHASED {
            get {
                return ResourceManager.GetString("PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT_PURCHASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_DISTRIBUTORORDER_PRINT {
            get {
                return ResourceManager.GetString("PM_ORDERS_DISTRIBUTORORDER_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_DISTRIBUTORORDER_SHOW {
            get {
                return ResourceManager.GetString("PM_ORDERS_DISTRIBUTORORDER_SHOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_ORDERS_PRINT_LICENSE_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_ORDERS_PRINT_LICENSE_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_DELETE_PROMPT {
            get {
                return ResourceManager.GetString("PM_PRICE_DELETE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_ALLDISTRIBUTORS {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_ALLDISTRIBUTORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_DONE {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_EXCELPREPARING {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_EXCELPREPARING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_FILENOTFOUND {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_FILENOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_MAXPRICECHANGE_DOUBLE {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_MAXPRICECHANGE_DOUBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_PRICE_ALL {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_PRICE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_PRICE_CHANGEDONLY {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_PRICE_CHANGEDONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_PRICE_NEW {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_PRICE_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_PROCESS {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_PROCESS_NEW {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_PROCESS_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_READY {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_REPORT_EMPTY {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_REPORT_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_REPORT_ERRORS {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_REPORT_ERRORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_REPORT_NEWSHEETFOUND {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_REPORT_NEWSHEETFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_REPORT_SHEETNOTFOUND {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_REPORT_SHEETNOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_REPORT_SKIPPED {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_REPORT_SKIPPED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_REPORT_SUCCESS {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_REPORT_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_RESULTSREFRESHING {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_RESULTSREFRESHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_SHEETS_NEW {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_SHEETS_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_SHEETSENUMERATING {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_SHEETSENUMERATING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PRICE_IMPORT_STOPWORDS_COUNT {
            get {
                return ResourceManager.GetString("PM_PRICE_IMPORT_STOPWORDS_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_CAPTION {
            get {
                return ResourceManager.GetString("PM_PROJECT_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_CONVERT_PROMPT {
            get {
                return ResourceManager.GetString("PM_PROJECT_CONVERT_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_LOGIN_ERROR {
            get {
                return ResourceManager.GetString("PM_PROJECT_LOGIN_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_LOGIN_ERROR_DATABASE {
            get {
                return ResourceManager.GetString("PM_PROJECT_LOGIN_ERROR_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_LOGIN_ERROR_DATABASEEXISTS {
            get {
                return ResourceManager.GetString("PM_PROJECT_LOGIN_ERROR_DATABASEEXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_LOGIN_ERROR_PASSWORD {
            get {
                return ResourceManager.GetString("PM_PROJECT_LOGIN_ERROR_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_LOGOFF_PROMPT {
            get {
                return ResourceManager.GetString("PM_PROJECT_LOGOFF_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_AUTHOR_REMOVED {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_AUTHOR_REMOVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_DEVELOPER {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_DEVELOPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_DEVELOPER_SENDING {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_DEVELOPER_SENDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_DEVELOPER_SUBJECT {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_DEVELOPER_SUBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_ENTERCOMMENT {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_ENTERCOMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_KIND {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_KIND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_KIND_SELECT {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_KIND_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_TELL_QUESTION_MANAGER {
            get {
                return ResourceManager.GetString("PM_PROJECT_TELL_QUESTION_MANAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROJECT_VERSION_ROLLBACK_PROMPT {
            get {
                return ResourceManager.GetString("PM_PROJECT_VERSION_ROLLBACK_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROPOSELINKS_CHECK {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_PROPOSELINKS_LICENSE_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_PROPOSELINKS_LICENSE_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_RECORDS_COUNT {
            get {
                return ResourceManager.GetString("PM_RECORDS_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_RECORDS_COUNT_SUM {
            get {
                return ResourceManager.GetString("PM_RECORDS_COUNT_SUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_REPORTS_DISTRIBUTORS_DEMO {
            get {
                return ResourceManager.GetString("PM_REPORTS_DISTRIBUTORS_DEMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_REPORTS_DISTRIBUTORS_LICENSE_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_REPORTS_DISTRIBUTORS_LICENSE_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_REPORTS_DISTRIBUTORS_NORECORDS {
            get {
                return ResourceManager.GetString("PM_REPORTS_DISTRIBUTORS_NORECORDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_REPORTS_DISTRIBUTORS_RECORDALREADYADD {
            get {
                return ResourceManager.GetString("PM_REPORTS_DISTRIBUTORS_RECORDALREADYADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_REPORTS_DISTRIBUTORS_REPORT_CONTEXT_DELETE {
            get {
                return ResourceManager.GetString("PM_REPORTS_DISTRIBUTORS_REPORT_CONTEXT_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_STATUS_DONE {
            get {
                return ResourceManager.GetString("PM_STATUS_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_STATUS_EXECUTING {
            get {
                return ResourceManager.GetString("PM_STATUS_EXECUTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_TIME_FORMAT {
            get {
                return ResourceManager.GetString("PM_TIME_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_UNPROCESSED_CONTEXT {
            get {
                return ResourceManager.GetString("PM_UNPROCESSED_CONTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_UNPROCESSED_CONTEXT_LINK {
            get {
                return ResourceManager.GetString("PM_UNPROCESSED_CONTEXT_LINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_UNPROCESSED_CONTEXT_TOUNUSED {
            get {
                return ResourceManager.GetString("PM_UNPROCESSED_CONTEXT_TOUNUSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_UNUSED_CONTEXT {
            get {
                return ResourceManager.GetString("PM_UNUSED_CONTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_UNUSED_CONTEXT_TOUNPROCESSED {
            get {
                return ResourceManager.GetString("PM_UNUSED_CONTEXT_TOUNPROCESSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_UNUSED_FILTER_NOSUPPORT {
            get {
                return ResourceManager.GetString("PM_UNUSED_FILTER_NOSUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_USERS_DELETE_NOMOREADMINS {
            get {
                return ResourceManager.GetString("PM_USERS_DELETE_NOMOREADMINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_USERS_DELETE_PROMPT {
            get {
                return ResourceManager.GetString("PM_USERS_DELETE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_USERS_GROUP_CHANGE_PROMPT {
            get {
                return ResourceManager.GetString("PM_USERS_GROUP_CHANGE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_USERS_GROUP_CHANGE_PROMPT2 {
            get {
                return ResourceManager.GetString("PM_USERS_GROUP_CHANGE_PROMPT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_USERS_NEWUSER_NAME {
            get {
                return ResourceManager.GetString("PM_USERS_NEWUSER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку.
        /// </summary>
        internal static string PM_USERS_RENAME_NULL {
            get {
                return ResourceManager.GetString("PM_USERS_RENAME_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap price_16x16 {
            get {
                object obj = ResourceManager.GetObject("price_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap price_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("price_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap price_32x32 {
            get {
                object obj = ResourceManager.GetObject("price_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap price_64x64 {
            get {
                object obj = ResourceManager.GetObject("price_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap price2catalog_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("price2catalog_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap price2catalog_32x32 {
            get {
                object obj = ResourceManager.GetObject("price2catalog_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pricematcher {
            get {
                object obj = ResourceManager.GetObject("pricematcher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pricematcher_ribbon {
            get {
                object obj = ResourceManager.GetObject("pricematcher_ribbon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pricepolitics_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("pricepolitics_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pricesback {
            get {
                object obj = ResourceManager.GetObject("pricesback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap print_16x16 {
            get {
                object obj = ResourceManager.GetObject("print_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap processed_16x16 {
            get {
                object obj = ResourceManager.GetObject("processed_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap processed_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("processed_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap processedall_16x16 {
            get {
                object obj = ResourceManager.GetObject("processedall_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap processexists_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("processexists_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon proposelinks {
            get {
                object obj = ResourceManager.GetObject("proposelinks", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap proposelinks_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("proposelinks_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap proposelinks_32x32 {
            get {
                object obj = ResourceManager.GetObject("proposelinks_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon publish {
            get {
                object obj = ResourceManager.GetObject("publish", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap publish_16x16 {
            get {
                object obj = ResourceManager.GetObject("publish_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap publish_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("publish_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap publishedonly_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("publishedonly_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap purchaseall_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("purchaseall_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon queries {
            get {
                object obj = ResourceManager.GetObject("queries", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap queries_16x16 {
            get {
                object obj = ResourceManager.GetObject("queries_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap queries_32x32 {
            get {
                object obj = ResourceManager.GetObject("queries_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap refresh16x16 {
            get {
                object obj = ResourceManager.GetObject("refresh16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap refresh26x26metro {
            get {
                object obj = ResourceManager.GetObject("refresh26x26metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap refresh26x26metro1 {
            get {
                object obj = ResourceManager.GetObject("refresh26x26metro1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rename16x16 {
            get {
                object obj = ResourceManager.GetObject("rename16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reportbug_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("reportbug_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon search {
            get {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap search_16x16 {
            get {
                object obj = ResourceManager.GetObject("search_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap search_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("search_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap selectall {
            get {
                object obj = ResourceManager.GetObject("selectall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap setcurrent_16x16 {
            get {
                object obj = ResourceManager.GetObject("setcurrent_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon stopwords {
            get {
                object obj = ResourceManager.GetObject("stopwords", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tell_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("tell_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tester_16x16 {
            get {
                object obj = ResourceManager.GetObject("tester_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap undo_16x16 {
            get {
                object obj = ResourceManager.GetObject("undo_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unmodified_16x16 {
            get {
                object obj = ResourceManager.GetObject("unmodified_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unmodify_16x16_metro {
            get {
                object obj = ResourceManager.GetObject("unmodify_16x16_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unprocessed_16x16 {
            get {
                object obj = ResourceManager.GetObject("unprocessed_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unused_16x16 {
            get {
                object obj = ResourceManager.GetObject("unused_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon useradd {
            get {
                object obj = ResourceManager.GetObject("useradd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap warning16x16 {
            get {
                object obj = ResourceManager.GetObject("warning16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap withpictureonly_26x26_metro {
            get {
                object obj = ResourceManager.GetObject("withpictureonly_26x26_metro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
