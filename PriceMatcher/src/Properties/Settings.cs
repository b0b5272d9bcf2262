// Catalog export settings of the program (user scope), read and written by CatalogExportDialog.
namespace PriceMatcher.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance is created on first use of the class.
        /// ApplicationSettingsBase.Synchronized wraps it so reads and writes from different threads
        /// are serialised.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Every caller, CatalogExportDialog included, goes through this single instance, so a
        /// value set once is seen by any later reader in the same process.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Every setting here is per user. The indexer key must equal the property name, because
        /// ApplicationSettingsBase finds the setting by that name and rejects unknown names.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Артикул")]
        public string CatalogExportArticle
        {
            // The indexer returns object, so the getter casts it. Until a user value is saved, the
            // value comes from the default attribute string converted to the property type.
            get { return ((string)(this["CatalogExportArticle"])); }
            set { this["CatalogExportArticle"] = value; }
        }

        /// <summary>
        /// An assigned value outlives the process only after Settings.Default.Save() is called.
        /// Until then it lives in this instance only.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Атрибуты")]
        public string CatalogExportAttributes
        {
            get { return ((string)(this["CatalogExportAttributes"])); }
            set { this["CatalogExportAttributes"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Значения атрибутов")]
        public string CatalogExportAttributeValues
        {
            // The default text contains spaces. It is kept exactly as written, since the setting
            // is a plain string.
            get { return ((string)(this["CatalogExportAttributeValues"])); }
            set { this["CatalogExportAttributeValues"] = value; }
        }

        /// <summary>
        /// The default string "False" is parsed to false, so this option is off for a user who
        /// never changed it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportAutoOpen
        {
            // An unboxing cast: the stored object must be a bool, which holds because the setting
            // type is taken from this property's declared type.
            get { return ((bool)(this["CatalogExportAutoOpen"])); }
            set { this["CatalogExportAutoOpen"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Опции")]
        public string CatalogExportChildOptions
        {
            get { return ((string)(this["CatalogExportChildOptions"])); }
            set { this["CatalogExportChildOptions"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Страна")]
        public string CatalogExportCountry
        {
            get { return ((string)(this["CatalogExportCountry"])); }
            set { this["CatalogExportCountry"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Валюта")]
        public string CatalogExportCurrency
        {
            get { return ((string)(this["CatalogExportCurrency"])); }
            set { this["CatalogExportCurrency"] = value; }
        }

        /// <summary>
        /// An integer setting whose default string "0" is parsed to 0. Any meaning of the number is
        /// decided by the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CatalogExportDecimalSeparator
        {
            // Unboxing to int throws InvalidCastException if any other type were stored under this
            // name.
            get { return ((int)(this["CatalogExportDecimalSeparator"])); }
            set { this["CatalogExportDecimalSeparator"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Описание")]
        public string CatalogExportDescription
        {
            get { return ((string)(this["CatalogExportDescription"])); }
            set { this["CatalogExportDescription"] = value; }
        }

        /// <summary>
        /// One of two separate destination settings. This one and CatalogExportXLSDestination keep
        /// their own last values independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CatalogExportDestination
        {
            get { return ((string)(this["CatalogExportDestination"])); }
            set { this["CatalogExportDestination"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Диаметр")]
        public string CatalogExportDiameter
        {
            get { return ((string)(this["CatalogExportDiameter"])); }
            set { this["CatalogExportDiameter"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Поставщик")]
        public string CatalogExportDistributor
        {
            get { return ((string)(this["CatalogExportDistributor"])); }
            set { this["CatalogExportDistributor"] = value; }
        }

        /// <summary>
        /// A second integer setting, also starting at 0 and independent of
        /// CatalogExportDecimalSeparator.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CatalogExportEncoding
        {
            get { return ((int)(this["CatalogExportEncoding"])); }
            set { this["CatalogExportEncoding"] = value; }
        }

        /// <summary>
        /// Parsed from "False", so it starts off like the other option flags here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportFlat
        {
            get { return ((bool)(this["CatalogExportFlat"])); }
            set { this["CatalogExportFlat"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Высота")]
        public string CatalogExportHeight
        {
            get { return ((string)(this["CatalogExportHeight"])); }
            set { this["CatalogExportHeight"] = value; }
        }

        /// <summary>
        /// The property name is used as the lookup key as it stands, whatever its default text is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ДхШхВ")]
        public string CatalogExportLhw
        {
            get { return ((string)(this["CatalogExportLhw"])); }
            set { this["CatalogExportLhw"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Есть связи")]
        public string CatalogExportLinksExist
        {
            get { return ((string)(this["CatalogExportLinksExist"])); }
            set { this["CatalogExportLinksExist"] = value; }
        }

        /// <summary>
        /// The two load index settings are stored under separate names, so changing one leaves the
        /// other as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Индекс нагрузки 1")]
        public string CatalogExportLoadIndex1
        {
            get { return ((string)(this["CatalogExportLoadIndex1"])); }
            set { this["CatalogExportLoadIndex1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Индекс нагрузки 2")]
        public string CatalogExportLoadIndex2
        {
            get { return ((string)(this["CatalogExportLoadIndex2"])); }
            set { this["CatalogExportLoadIndex2"] = value; }
        }

        /// <summary>
        /// Paired with CatalogExportLoadTranscript2. Each number keeps its own user value and its
        /// own default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Нагрузка 1")]
        public string CatalogExportLoadTranscript1
        {
            get { return ((string)(this["CatalogExportLoadTranscript1"])); }
            set { this["CatalogExportLoadTranscript1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Нагрузка 2")]
        public string CatalogExportLoadTranscript2
        {
            get { return ((string)(this["CatalogExportLoadTranscript2"])); }
            set { this["CatalogExportLoadTranscript2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Местная валюта")]
        public string CatalogExportLocalCurrency
        {
            get { return ((string)(this["CatalogExportLocalCurrency"])); }
            set { this["CatalogExportLocalCurrency"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Объём")]
        public string CatalogExportLocalVolume
        {
            get { return ((string)(this["CatalogExportLocalVolume"])); }
            set { this["CatalogExportLocalVolume"] = value; }
        }

        /// <summary>
        /// The default here is the short text "ID", not a numeric identifier. Like every string
        /// setting, it is returned as stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ID")]
        public string CatalogExportMainID
        {
            get { return ((string)(this["CatalogExportMainID"])); }
            set { this["CatalogExportMainID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Модель")]
        public string CatalogExportModel
        {
            get { return ((string)(this["CatalogExportModel"])); }
            set { this["CatalogExportModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Модификатор")]
        public string CatalogExportModificator
        {
            get { return ((string)(this["CatalogExportModificator"])); }
            set { this["CatalogExportModificator"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Расшифровка модификатора")]
        public string CatalogExportModificatorTranscript
        {
            get { return ((string)(this["CatalogExportModificatorTranscript"])); }
            set { this["CatalogExportModificatorTranscript"] = value; }
        }

        /// <summary>
        /// This flag starts false. The filtering it controls is done by the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportNotNullPriceAndStockOnly
        {
            get { return ((bool)(this["CatalogExportNotNullPriceAndStockOnly"])); }
            set { this["CatalogExportNotNullPriceAndStockOnly"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Устарел")]
        public string CatalogExportObsolete
        {
            get { return ((string)(this["CatalogExportObsolete"])); }
            set { this["CatalogExportObsolete"] = value; }
        }

        /// <summary>
        /// The name is used as it stands. The property and its key string must stay identical if
        /// either is renamed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportOneColumns
        {
            get { return ((bool)(this["CatalogExportOneColumns"])); }
            set { this["CatalogExportOneColumns"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Артикул родителя")]
        public string CatalogExportParentArticle
        {
            get { return ((string)(this["CatalogExportParentArticle"])); }
            set { this["CatalogExportParentArticle"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Название родителя")]
        public string CatalogExportParentName
        {
            get { return ((string)(this["CatalogExportParentName"])); }
            set { this["CatalogExportParentName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Картинка")]
        public string CatalogExportPictureSmall
        {
            get { return ((string)(this["CatalogExportPictureSmall"])); }
            set { this["CatalogExportPictureSmall"] = value; }
        }

        /// <summary>
        /// Price2, Stock and Stock2 are three independent string settings, each with its own
        /// default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Цена 2")]
        public string CatalogExportPrice2
        {
            get { return ((string)(this["CatalogExportPrice2"])); }
            set { this["CatalogExportPrice2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Радиальная")]
        public string CatalogExportRadial
        {
            get { return ((string)(this["CatalogExportRadial"])); }
            set { this["CatalogExportRadial"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Розничные цены")]
        public string CatalogExportRetailPrices
        {
            get { return ((string)(this["CatalogExportRetailPrices"])); }
            set { this["CatalogExportRetailPrices"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Сезон")]
        public string CatalogExportSeason
        {
            get { return ((string)(this["CatalogExportSeason"])); }
            set { this["CatalogExportSeason"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Сезонность")]
        public string CatalogExportSeasonWord
        {
            get { return ((string)(this["CatalogExportSeasonWord"])); }
            set { this["CatalogExportSeasonWord"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Индекс скорости")]
        public string CatalogExportSpeedIndex
        {
            get { return ((string)(this["CatalogExportSpeedIndex"])); }
            set { this["CatalogExportSpeedIndex"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Скорость")]
        public string CatalogExportSpeedTranscript
        {
            get { return ((string)(this["CatalogExportSpeedTranscript"])); }
            set { this["CatalogExportSpeedTranscript"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Шипы")]
        public string CatalogExportSpikes
        {
            get { return ((string)(this["CatalogExportSpikes"])); }
            set { this["CatalogExportSpikes"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Наличие")]
        public string CatalogExportStock
        {
            get { return ((string)(this["CatalogExportStock"])); }
            set { this["CatalogExportStock"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Наличие 2")]
        public string CatalogExportStock2
        {
            get { return ((string)(this["CatalogExportStock2"])); }
            set { this["CatalogExportStock2"] = value; }
        }

        /// <summary>
        /// This is the only export type flag that defaults to true. CatalogExportTypeOnlyChild and
        /// CatalogExportTypeOnlyParent default to false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CatalogExportTypeAll
        {
            get { return ((bool)(this["CatalogExportTypeAll"])); }
            set { this["CatalogExportTypeAll"] = value; }
        }

        /// <summary>
        /// This class does not keep the three type flags consistent. Whatever combination the
        /// dialog writes is stored as is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportTypeOnlyChild
        {
            get { return ((bool)(this["CatalogExportTypeOnlyChild"])); }
            set { this["CatalogExportTypeOnlyChild"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportTypeOnlyParent
        {
            get { return ((bool)(this["CatalogExportTypeOnlyParent"])); }
            set { this["CatalogExportTypeOnlyParent"] = value; }
        }

        /// <summary>
        /// Another option that starts false until the user enables it and the settings are saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CatalogExportUserChangedOnly
        {
            get { return ((bool)(this["CatalogExportUserChangedOnly"])); }
            set { this["CatalogExportUserChangedOnly"] = value; }
        }

        /// <summary>
        /// The default is a single double quote character, escaped inside the attribute string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"")]
        public string CatalogExportValueBorders
        {
            get { return ((string)(this["CatalogExportValueBorders"])); }
            set { this["CatalogExportValueBorders"] = value; }
        }

        /// <summary>
        /// The default separator is a semicolon. A user may store a longer string, since nothing
        /// here limits its length.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(";")]
        public string CatalogExportValueSeparator
        {
            get { return ((string)(this["CatalogExportValueSeparator"])); }
            set { this["CatalogExportValueSeparator"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Склад")]
        public string CatalogExportWarehouse
        {
            get { return ((string)(this["CatalogExportWarehouse"])); }
            set { this["CatalogExportWarehouse"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ширина")]
        public string CatalogExportWidth
        {
            get { return ((string)(this["CatalogExportWidth"])); }
            set { this["CatalogExportWidth"] = value; }
        }

        /// <summary>
        /// Unlike most flags here, this one is parsed from "True" and starts enabled.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CatalogExportWithHeaders
        {
            get { return ((bool)(this["CatalogExportWithHeaders"])); }
            set { this["CatalogExportWithHeaders"] = value; }
        }

        /// <summary>
        /// This is kept apart from CatalogExportDestination, so choosing one target does not
        /// overwrite the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CatalogExportXLSDestination
        {
            get { return ((string)(this["CatalogExportXLSDestination"])); }
            set { this["CatalogExportXLSDestination"] = value; }
        }
    }
}
