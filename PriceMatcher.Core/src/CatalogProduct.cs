/*
 * Models one catalog product with prices, stock, media, identifiers and string attribute fields,
 * plus a price table keyed by point of sale. Three short constructors build fictive placeholders
 * from defaults, while the long constructor normalizes name and article lengths and builds a real
 * product; Clone feeds every property back through that long constructor. A second path lets
 * generic code work with the object through an enum: IsSpecialVisibleProperty and
 * GetVisiblePropertyInternalName describe a property, with a multiplier that switches Price and
 * Stock to alternate resource names, and SetVisiblePropertyValue writes a boxed value into the
 * matching field. After any constructor the retail price table is non-null.
 */
namespace PriceMatcher.Core
{
    using System;
    using FENVINEX.Basement;
    using System.Drawing.Imaging;
    using System.Drawing;
    using System.Collections.Generic;

    public sealed class CatalogProduct : NamedHierarchy<CatalogProduct>
    {
        /// <summary>
        /// True after any of the three short constructors and false after the long one; no member
        /// changes it later, so Fictive shows only which constructor built the object.
        /// </summary>
        private bool _fictive;
        private Guid _brendId;
        /// <summary>
        /// Fictive products start with base price -1.0 and price 1.0; the long constructor takes
        /// both from the caller, and no code here derives one price from the other.
        /// </summary>
        private double _basePrice;
        private double _price;
        /// <summary>
        /// [Key] - это Id точки продажи
        /// Value - это оптовая цена для данной точки продажи
        /// </summary>
        private Dictionary<Guid, double> _retailPrices;
        private int _stock;
        /// <summary>
        /// Starts as Suspicious in fictive products; the long constructor takes it from the caller.
        /// </summary>
        private CatalogProductState _state;
        private bool _userChanged;
        private bool _exists;
        private bool _autoupdate;
        private bool _extraUsed;
        private int _extra;
        /// <summary>
        /// Photo and format are set together by the Photo case of SetVisiblePropertyValue from one
        /// ImageContainer, but the Photo and PhotoFormat properties can also set each one on its
        /// own.
        /// </summary>
        private Image _photo;
        private ImageFormat _photoFormat;
        private bool _autoupdateTests;
        private string _article;
        private string _picture;
        private string _parentArticle;
        private Guid _categoryId;
        private string _childOptions;
        private string _attributes;
        private string _attributeValues;
        private string _productPublish;

        /// <summary>
        /// Classifies a property by a fixed table: Price and Stock are special only when multiplier
        /// differs from 1, so multiplier 1 gives false and 10 gives true; the ten cases from
        /// Autoupdate to ProductPublish always return true; UserChanged, BrendId and Name return
        /// false.
        /// </summary>
        public static bool IsSpecialVisibleProperty(
            CatalogProductVisibleProperties property, int multiplier)
        {
            switch (property)
            {
                case CatalogProductVisibleProperties.UserChanged:
                case CatalogProductVisibleProperties.BrendId:
                case CatalogProductVisibleProperties.Name:
                    return false;
                case CatalogProductVisibleProperties.Price:
                    return multiplier != 1;
                case CatalogProductVisibleProperties.Stock:
                    return multiplier != 1;
                case CatalogProductVisibleProperties.Autoupdate:
                    return true;
                case CatalogProductVisibleProperties.Picture:
                case CatalogProductVisibleProperties.AutoupdateTests:
                    return true;
                case CatalogProductVisibleProperties.Article:
                case CatalogProductVisibleProperties.ParentArticle:
                case CatalogProductVisibleProperties.Category:
                    return true;
                case CatalogProductVisibleProperties.ChildOptions:
                case CatalogProductVisibleProperties.Attributes:
                case CatalogProductVisibleProperties.AttributeValues:
                    return true;
                case CatalogProductVisibleProperties.ProductPublish:
                    return true;
            }
            // Reached by enum values with no case, such as Exists, Photo and PhotoFormat, so they
            // count as not special.
            return false;
        }

        /// <summary>
        /// Maps each property to a resource string; for Price and Stock a multiplier other than 1
        /// selects the second resource, so multiplier 1 yields PM_PRODUCTS_FIELDS_PRICE and
        /// multiplier 1000 yields PM_PRODUCTS_FIELDS_PRICE2. The multiplier rule matches
        /// IsSpecialVisibleProperty, so a caller passing one multiplier to both gets consistent
        /// answers.
        /// </summary>
        public static string GetVisiblePropertyInternalName(CatalogProductVisibleProperties property, int multiplier)
        {
            switch (property)
            {
                case CatalogProductVisibleProperties.UserChanged:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_USERCHANGED;
                case CatalogProductVisibleProperties.BrendId:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_BRENDID;
                case CatalogProductVisibleProperties.Name:
                        return Properties.Resources.PM_FIELDS_NAME;
                case CatalogProductVisibleProperties.Price:
                        return multiplier != 1 ?
                            Properties.Resources.PM_PRODUCTS_FIELDS_PRICE2 : Properties.Resources.PM_PRODUCTS_FIELDS_PRICE;
                case CatalogProductVisibleProperties.Stock:
                        return multiplier != 1 ?
                            Properties.Resources.PM_PRODUCTS_FIELDS_STOCK2 : Properties.Resources.PM_PRODUCTS_FIELDS_STOCK;
                case CatalogProductVisibleProperties.Exists:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_EXISTS;
                case CatalogProductVisibleProperties.Autoupdate:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_AUTOUPDATE;
                case CatalogProductVisibleProperties.Picture:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_PICTURE;
                case CatalogProductVisibleProperties.Photo:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_PHOTO;
                case CatalogProductVisibleProperties.PhotoFormat:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT;
                case CatalogProductVisibleProperties.AutoupdateTests:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_AUTOUPDATETESTS;
                case CatalogProductVisibleProperties.Article:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_ARTICLE;
                case CatalogProductVisibleProperties.ParentArticle:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE;
                case CatalogProductVisibleProperties.Category:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_CATID;
                case CatalogProductVisibleProperties.ChildOptions:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_CHILDOPTIONS;
                case CatalogProductVisibleProperties.Attributes:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_ATTRIBUTES;
                case CatalogProductVisibleProperties.AttributeValues:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES;
                case CatalogProductVisibleProperties.ProductPublish:
                        return Properties.Resources.PM_PRODUCTS_FIELDS_PRODUCTPUBLISH;
            }
            // Enum values with no case fall through to an empty string rather than throwing.
            return string.Empty;
        }

        /// <summary>
        /// Value types are unboxed with a direct cast, so the box must hold exactly that type: a
        /// boxed int for Price throws InvalidCastException, and null throws NullReferenceException
        /// in the bool, Guid, double and int cases. String cases use as, so a non-string value
        /// stores null instead of throwing. Enum values with no case, such as PhotoFormat, change
        /// nothing.
        /// </summary>
        public void SetVisiblePropertyValue(CatalogProductVisibleProperties property, int multiplier, object value)
        {
            switch (property)
            {
                case CatalogProductVisibleProperties.UserChanged:
                    _userChanged = (bool)value;
                    break;
                case CatalogProductVisibleProperties.BrendId:
                    _brendId = (Guid)value;
                    break;
                case CatalogProductVisibleProperties.Name:
                    // The name goes through the base SetName rather than a field; a non-string
                    // value reaches it as null.
                    SetName(value as string);
                    break;
                case CatalogProductVisibleProperties.Price:
                    _price = (double)value;
                    break;
                case CatalogProductVisibleProperties.Stock:
                    _stock = (int)value;
                    break;
                case CatalogProductVisibleProperties.Exists:
                    _exists = (bool)value;
                    break;
                case CatalogProductVisibleProperties.Autoupdate:
                    _autoupdate = (bool)value;
                    break;
                case CatalogProductVisibleProperties.Picture:
                    _picture = value as string;
                    break;
                // The value must be an ImageContainer: anything else, or null, makes the as-cast
                // yield null and the member access throw NullReferenceException. Image and format
                // both come from the same container, which keeps them consistent.
                case CatalogProductVisibleProperties.Photo:
                    _photo = (value as ImageContainer).Image;
                    _photoFormat = (value as ImageContainer).Format;
                    break;
                case CatalogProductVisibleProperties.AutoupdateTests:
                    _autoupdateTests = (bool)value;
                    break;
                case CatalogProductVisibleProperties.Article:
                    _article = value as string;
                    break;
                case CatalogProductVisibleProperties.ParentArticle:
                    _parentArticle = value as string;
                    break;
                case CatalogProductVisibleProperties.Category:
                    _categoryId = (Guid)value;
                    break;
                case CatalogProductVisibleProperties.ChildOptions:
                    _childOptions = value as string;
                    break;
                case CatalogProductVisibleProperties.Attributes:
                    _attributes = value as string;
                    break;
                case CatalogProductVisibleProperties.AttributeValues:
                    _attributeValues = value as string;
                    break;
                case CatalogProductVisibleProperties.ProductPublish:
                    _productPublish = value as string;
                    break;
            }
        }

        public bool Fictive 
        { 
            get { return _fictive; } 
        }
        public Guid BrendId 
        { 
            get { return _brendId; } 
            set { _brendId = value; }
        }
        public double BasePrice 
        { 
            get { return _basePrice; } 
            set { _basePrice = value; } 
        }
        public double Price 
        { 
            get { return _price; } 
            set { _price = value; } 
        }
        /// <summary>
        /// Copies each key and price into a new dictionary, so a caller can change the result
        /// without touching this product; Clone relies on this to give the copy its own price
        /// table.
        /// </summary>
        public Dictionary<Guid, double> GetAllRetailPrices()
        {
            Dictionary<Guid, double> result = new Dictionary<Guid, double>();
            
            foreach (var retailPriceKey in _retailPrices.Keys)
            {
                result.Add(retailPriceKey, _retailPrices[retailPriceKey]);
            }

            return result;
        }
        /// <summary>
        /// Получить оптовую цену для данной точки продажи
        /// </summary>
        /// <param name="pointOfSaleId"></param>
        /// <returns>Если оптовая цена для данной точки не определена вернет double.MaxValue</returns>
        public double GetRetailPrice(Guid pointOfSaleId)
        {
            // Relies on _retailPrices being non-null, which every constructor ensures; a stored
            // price, even 0 or negative, is returned as is, and only an absent key yields the
            // sentinel.
            if (_retailPrices.ContainsKey(pointOfSaleId))
            {
                return _retailPrices[pointOfSaleId];
            }
            return double.MaxValue;
        }
        /// <summary>
        /// Задание оптовой цены для даной точки продажи
        /// Если ранее цена для этой точки была задана то перезаписывается
        /// </summary>
        /// <param name="pointOfSaleId"/>
        /// <param name="retailPrice"/>
        public void SetRetailPrice(Guid pointOfSaleId, double retailPrice)
        {
            // When a constructor received a caller's dictionary, this writes into that same
            // dictionary object, so the caller sees the change.
            if (_retailPrices.ContainsKey(pointOfSaleId))
            {
                _retailPrices[pointOfSaleId] = retailPrice;
            }
            else
            {
                _retailPrices.Add(pointOfSaleId, retailPrice);
            }
        }
        public int Stock 
        { 
            get { return _stock; } 
            set { _stock = value; } 
        }
        public bool UserChanged 
        { 
            get { return _userChanged; } 
            set { _userChanged = value; } 
        }

        public CatalogProductState State 
        { 
            get { return _state; } 
            set { _state = value; } 
        }
        public bool Exists 
        {
            get { return _exists; } 
            set { _exists = value; }
        }
        public bool Autoupdate 
        {
            get { return _autoupdate; } 
            set { _autoupdate = value; } 
        }
        public bool ExtraUsed 
        {
            get { return _extraUsed; } 
            set { _extraUsed = value; } 
        }
        public int Extra 
        {
            get { return _extra; } 
            set { _extra = value; } 
        }
        public string Picture 
        {
            get { return _picture; } 
            set { _picture = value; } 
        }

        public Image Photo 
        {
            get { return _photo; } 
            set { _photo = value; } 
        }
        public ImageFormat PhotoFormat 
        {
            get { return _photoFormat; } 
            set { _photoFormat = value; } 
        }
        public bool AutoupdateTests 
        {
            get { return _autoupdateTests; }
            set { _autoupdateTests = value; }
        }
        public string Article 
        {
            get { return _article; }
            set { _article = value; } 
        }
        public string ParentArticle 
        {
            get { return _parentArticle; } 
            set { _parentArticle = value; } 
        }
        public Guid CategoryId 
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
        public string ChildOptions 
        {
            get { return _childOptions; } 
            set { _childOptions = value; } 
        }
        public string Attributes 
        { 
            get { return _attributes; } 
            set { _attributes = value; } 
        }
        public string AttributeValues 
        { 
            get { return _attributeValues; } 
            set { _attributeValues = value; } 
        }
        /// <summary>
        /// Есть ли у товара связи с позициями прайс-листов (заполняется при обходе каталога с NoLinks).
        /// </summary>
        public bool HasLinks { get; internal set; }

        public string ProductPublish 
        { 
            get { return _productPublish; } 
            set { _productPublish = value; } 
        }

        /// <summary>
        /// Starts from the fictive defaults of the two-argument constructor, so the product stays
        /// fictive, with Suspicious state, stock 1 and no photo, then overrides name, article,
        /// parent article, both prices and the retail table. Unlike the long constructor, it stores
        /// article and parent article as given, without the empty-string or 255-character
        /// normalization, and keeps a non-null retailPrices dictionary by reference instead of
        /// copying it.
        /// </summary>
        public CatalogProduct(
            Guid productId, Guid undefinedBrendId,
            string name, string article, string parentName, string parentArticle, 
            double basePrice, double catalogPrice, Dictionary<Guid, double> retailPrices)
            : this(productId, undefinedBrendId)
        {
            SetName(name);
            _article = article;
            _parentArticle = parentArticle;
            _basePrice = basePrice;
            _price = catalogPrice;
            _retailPrices = retailPrices == null ? new Dictionary<Guid, double>() : retailPrices;
        }

        /// <summary>
        /// Also fictive; the name becomes the fictive-name resource, a space, then the given name,
        /// so "Rose" gives the resource text followed by " Rose", and a null name leaves the
        /// resource text and a trailing space because string.Format writes null as empty.
        /// </summary>
        public CatalogProduct(Guid productId, Guid undefinedBrendId,
            string name, Dictionary<Guid, double> retailPrices)
            : this(productId, undefinedBrendId)
        {
            SetName(string.Format("{0} {1}", Properties.Resources.PM_PRODUCTS_FICTIVE_NAME, name));
            _retailPrices = retailPrices == null ? new Dictionary<Guid, double>() : retailPrices;
        }

        /// <summary>
        /// Base for the fictive constructors: it allocates the retail table first so it is never
        /// null, sets the id through SetId and fills every field with a placeholder. The brand
        /// becomes the caller's undefinedBrendId rather than Guid.Empty, category is Guid.Empty,
        /// and text fields are empty strings, not null.
        /// </summary>
        public CatalogProduct(Guid productId, Guid undefinedBrendId)
        {
            _retailPrices = new Dictionary<Guid, double>();

            SetId(productId);
            _fictive = true;
            _brendId = undefinedBrendId;
            SetName(Properties.Resources.PM_PRODUCTS_FICTIVE_NAME);
            _basePrice = -1.0;
            _userChanged = false;
            _state = CatalogProductState.Suspicious;
            _extraUsed = false;
            _extra = 0;
            _exists = false;
            _autoupdate = false;
            _price = 1.0;
            _stock = 1;
            _picture = string.Empty;
            _photo = null;
            _photoFormat = null;
            _autoupdateTests = true;
            _article = string.Empty;
            _parentArticle = string.Empty;
            _categoryId = Guid.Empty;
            _childOptions = string.Empty;
            _attributes = string.Empty;
            _attributeValues = string.Empty;
            _productPublish = string.Empty;
        }

        /// <summary>
        /// Rebuilds the product through the long constructor from its public properties, passing
        /// GetAllRetailPrices so the copy gets an independent price table, then copies Tag with an
        /// object initializer after construction. Photo is passed as a reference, so both objects
        /// share one Image instance, and name and articles go through the long constructor's
        /// normalization again.
        /// </summary>
        public CatalogProduct Clone()
        {
            return new CatalogProduct(Id, BrendId, Name, Price, BasePrice, GetAllRetailPrices(), Stock,
                Picture, Photo, PhotoFormat, AutoupdateTests, Article, ParentArticle, CategoryId, ChildOptions,
                Attributes, AttributeValues, ProductPublish, State, UserChanged, ExtraUsed, Extra, Autoupdate, Exists)
            {
                Tag = Tag
            };
        }

        /// <summary>
        /// Builds a non-fictive product. Name, article and parent article are normalized before any
        /// field is set: null or empty becomes an empty string and longer text is cut, to 1024
        /// characters for the name and 255 for each article, so a 300-character article keeps its
        /// first 255. The other strings, including picture and the attribute fields, are stored as
        /// given and may be null.
        /// </summary>
        public CatalogProduct(Guid id, Guid brendId, string name,
            double price, double basePrice, Dictionary<Guid, double> allRetailPrices, int stock,
            string picture, Image photo, ImageFormat photoFormat, bool autoupdateTests, 
            string article, string parentArticle, Guid categoryId, string childOptions, 
            string attributes, string attributeValues, string productPublish, 
            CatalogProductState state, bool userChanged, bool extraUsed, int extra, 
            bool autoupdate, bool exists)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = string.Empty;
            }
            else
            {
                if (name.Length > 1024)
                {
                    name = name.Substring(0, 1024);
                }
            }

            if (string.IsNullOrEmpty(article))
            {
                article = string.Empty;
            }
            else
            {
                if (article.Length > 255)
                {
                    article = article.Substring(0, 255);
                }
            }

            if (string.IsNullOrEmpty(parentArticle))
            {
                parentArticle = string.Empty;
            }
            else
            {
                if (parentArticle.Length > 255)
                {
                    parentArticle = parentArticle.Substring(0, 255);
                }
            }

            _fictive = false;
            SetId(id);
            _categoryId = categoryId;
            _brendId = brendId;
            SetName(name);
            _price = price;
            _basePrice = basePrice;
            // A null table becomes a new empty dictionary; a non-null one is kept by reference, so
            // caller and product share it.
            _retailPrices = allRetailPrices == null ? new Dictionary<Guid, double>() : allRetailPrices;
            _stock = stock;
            _article = article;
            _parentArticle = parentArticle;
            _childOptions = childOptions;
            _attributes = attributes;
            _attributeValues = attributeValues;
            _productPublish = productPublish;
            _picture = picture;
            _photo = photo;
            _photoFormat = photoFormat;
            _state = state;
            _userChanged = userChanged;
            _extraUsed = extraUsed;
            _extra = extra;
            _exists = exists;
            _autoupdate = autoupdate;
            _autoupdateTests = autoupdateTests;
        }
    }
}
