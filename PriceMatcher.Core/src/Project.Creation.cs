/*
 * Builds a new project database from the ground up inside nested named transactions. It creates
 * and connects to the database and installs the user data. It then creates the categories, brends,
 * products, dealers, prices, price records, links, retail ranges, project parameters and
 * points-of-sale tables with their keys, seeding default rows where needed, and calls the Install*
 * methods with CurrentVersion and then PutVersion. A second inner transaction adds two triggers.
 * Tables are created so that each foreign key's target table already exists, and any failure
 * cancels the transactions, deletes the project and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using FENVINEX.Basement;
using FENVINEX.DBMS;

using PriceMatcher.Core.Properties;


namespace PriceMatcher.Core
{
    /// <summary>
    /// Прокси-класс проекта
    /// </summary>
    public partial class Project : TransactSQLProvider
    {
        #region Создание проекта

        /// <summary>
        /// Создает новый проект
        /// </summary>
        /// <param name="database">Имя БД</param>
        private void InstallProject(String database)
        {
            // The database is created before any transaction is started. The catch block passes
            // this same name to DeleteProject after cancelling, so a failed install does not rely
            // on transaction cancellation alone.
            DBMSCreateDatabase(database);
            // The outer named transaction spans both inner ones. It is ended after the try block
            // only when every step succeeds, and it is cancelled by name in the catch block.
            DBMSStartTransaction("DBPROJECTCREATE");
            try
            {
                // The first inner transaction covers the connection, user setup, every table, seed
                // row and Install* call, and the version data. It is ended before the trigger
                // transaction starts.
                DBMSStartTransaction("DBPROJECTCREATEMAIN");
                // Connecting comes after the database exists and before any table is created, so
                // the table calls that follow have a database to work in.
                DBMSConnectDatabase(database);     

                // User setup is the first install step, and GetCurrentUser runs right after it,
                // before any project table exists.
                InstallUsers(CurrentVersion);
                GetCurrentUser();

                // Categories table: a Guid id and a 255-character name, each with its own unique
                // constraint, and the id is also the primary key. It has no foreign keys, so it
                // can be created before products, which reference it.
                IList<Field> fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 255));

                IList<Uniques> uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_CATEGORIES_UNIQUE_ID, new List<String> { Resources.PM_FIELDS_ID }));
                uniques.Add(new Uniques(Resources.PM_CATEGORIES_UNIQUE_NAME, new List<String> { Resources.PM_FIELDS_NAME }));

                // The primary key is on the id column. The same column also carries the unique
                // constraint above.
                PrimaryKey primary = new PrimaryKey(Resources.PM_CATEGORIES_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                DBMSCreateTable(
                    Resources.PM_CATEGORIES,
                    fields,
                    uniques,
                    primary,
                    null);

                // Brends table: the same id and name layout as categories, plus a Boolean
                // extra-used flag and an Integer extra value. Products reference it, so it must
                // also exist before products.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 255));
                fields.Add(new Field(Resources.PM_BRENDS_FIELDS_EXTRAUSED, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_BRENDS_FIELDS_EXTRA, FieldType.Integer));

                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_BRENDS_UNIQUE_ID, new List<String> { Resources.PM_FIELDS_ID }));
                uniques.Add(new Uniques(Resources.PM_BRENDS_UNIQUE_NAME, new List<String> { Resources.PM_FIELDS_NAME }));

                primary = new PrimaryKey(Resources.PM_BRENDS_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                DBMSCreateTable(
                    Resources.PM_BRENDS,
                    fields,
                    uniques,
                    primary,
                    null);

                // One default brend row is seeded right after its table is created, with a fresh
                // Guid, extra-used false and extra 0.
                NamedList values = new NamedList();
                values.AddValue(Resources.PM_FIELDS_ID, Guid.NewGuid());
                // The name is passed as a ConditionRightPartValue built from CompareType.IsNull,
                // true and the undefined-brend resource, not as a plain string.
                values.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.IsNull, true, Resources.PM_BREND_UNDEFINED));
                values.AddValue(Resources.PM_BRENDS_FIELDS_EXTRAUSED, false);
                values.AddValue(Resources.PM_BRENDS_FIELDS_EXTRA, 0);
                DBMSAddRow(Resources.PM_BRENDS, values);

                // Products table, with names up to 1024 characters. Columns built with the longer
                // Field form end in a true flag that the required columns leave out, for example
                // base price, stock, exists, picture, photo and category id. The -1 values fill
                // argument slots that do not apply to that column.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 1024));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_BRENDID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_PRICE, FieldType.Float));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_BASEPRICE, FieldType.Float, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_STOCK, FieldType.Integer, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_STATE, FieldType.Byte));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_USERCHANGED, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_EXISTS, FieldType.Boolean, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_AUTOUPDATE, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_EXTRAUSED, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_EXTRA, FieldType.Integer));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_PICTURE, FieldType.String, 255, -1, true));
                // The photo column is a BLOB whose size argument is Int32.MaxValue rather than a
                // fixed length like the string columns.
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_PHOTO, FieldType.BLOB, Int32.MaxValue, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT, FieldType.String, 255, -1, true));
                fields.Add(BuildAutoupdateTestsField());
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_ARTICLE, FieldType.String, 255));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_CATID, FieldType.Guid, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_CHILDOPTIONS, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_ATTRIBUTES, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_ATTRIBUTEVALUES, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PRODUCTS_FIELDS_PRODUCTPUBLISH, FieldType.String, 255, -1, true));

                // Besides the id, the article column is unique, so no two products can share an
                // article. The delete trigger below matches child products by this article.
                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_PRODUCTS_UNIQUE_ID, new List<String> { Resources.PM_FIELDS_ID }));
                uniques.Add(new Uniques(Resources.PM_PRODUCTS_UNIQUE_LABEL, new List<String> { Resources.PM_PRODUCTS_FIELDS_ARTICLE }));

                primary = new PrimaryKey(Resources.PM_PRODUCTS_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                // Category id points to the categories id, and its key passes Action.SetNull then
                // Action.Cascade. The category id column is one of the columns with the trailing
                // true flag.
                IList<ForeignKey> foreigns = new List<ForeignKey>();
                foreigns.Add(new ForeignKey(
                    Resources.PM_PRODUCTS_FOREIGN_CATEGORY,
                    new List<String> { Resources.PM_PRODUCTS_FIELDS_CATID },
                    Resources.PM_CATEGORIES,
                    new List<String> { Resources.PM_FIELDS_ID },
                    Action.SetNull,
                    Action.Cascade));
                // Brend id points to the brends id with Cascade passed for both actions. The brend
                // id column is declared without the trailing flag.
                foreigns.Add(new ForeignKey(
                    Resources.PM_PRODUCTS_FOREIGN_BREND,
                    new List<String> { Resources.PM_PRODUCTS_FIELDS_BRENDID },
                    Resources.PM_BRENDS,
                    new List<String> { Resources.PM_FIELDS_ID },
                    Action.Cascade,
                    Action.Cascade));

                // Products are created only now, after categories and brends, because both foreign
                // keys need their target tables to exist.
                DBMSCreateTable(
                    Resources.PM_PRODUCTS,
                    fields,
                    uniques,
                    primary,
                    foreigns);

                // Dealers table: an id and a unique name, a required active flag, and optional
                // contact, comment, priority, order and kind columns. It has no foreign keys, and
                // prices reference it, so it comes before prices.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 255));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_ACTIVE, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST, FieldType.Boolean, -1, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_FIRSTALWAYS, FieldType.Boolean, -1, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_PHONE, FieldType.String, 64, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_EMAIL, FieldType.String, 1024, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_SENDMAIL, FieldType.Boolean, -1, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_ADDRESS, FieldType.String, 1024, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_COMMENT, FieldType.String, 4000, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_PRIORITY, FieldType.Byte, -1, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_ORDER, FieldType.Integer, -1, -1, true));
                fields.Add(new Field(Resources.PM_DEALERS_FIELDS_KIND, FieldType.Byte, -1, -1, true));

                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_DEALERS_UNIQUE_ID, new List<String> { Resources.PM_FIELDS_ID }));
                uniques.Add(new Uniques(Resources.PM_DEALERS_UNIQUE_NAME, new List<String> { Resources.PM_FIELDS_NAME }));

                primary = new PrimaryKey(Resources.PM_DEALERS_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                DBMSCreateTable(
                    Resources.PM_DEALERS,
                    fields,
                    uniques,
                    primary,
                    null);

                // Prices table: a unique name, a required revisions count, and an optional dealer
                // id. The update trigger created at the end copies the revisions count into the
                // matching price records.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 255));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_REVISIONSCOUNT, FieldType.Integer));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_DEALERID, FieldType.Guid, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_DISCOUNT, FieldType.Float));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_DEFAULTCURRENCY, FieldType.Byte));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_TURNDOLLARS, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_TURNDOLLARSRATE, FieldType.Integer));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_MAXPRICECHANGE, FieldType.Currency));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_SHEET, FieldType.String, 1024));
                // The name, price and quantity range columns hold at most 16 characters, and only
                // the quantity range carries the trailing flag.
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_NAMERANGE, FieldType.String, 16));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_PRICERANGE, FieldType.String, 16));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_QUANTITYRANGE, FieldType.String, 16, -1, true));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_FIRSTROW, FieldType.Integer));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_ACCUMULATEBRENDS, FieldType.Boolean));
                // The accumulate-brends depth, copy-to-catalog, stop-word, stop-symbol and
                // stop-replacement columns come from Build*Field helpers, added in this fixed
                // order after the inline columns.
                fields.Add(BuildPriceAccumulateBrendsMaxDeepField());
                fields.Add(BuildPriceCopyPricesToCatalogField());
                fields.Add(BuildPriceCopyQuantitiesToCatalogField());
                fields.Add(BuildPriceCopyPricesToCatalogFieldField());
                fields.Add(BuildPriceCopyQuantitiesToCatalogFieldField());
                fields.Add(BuildStopWordsField());
                fields.Add(BuildStopSymbolsField());
                fields.Add(BuildStopReplacementsField());
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_MINPRICE, FieldType.Float, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_FILENAME, FieldType.String, 1024, -1, true));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_FILEDATE, FieldType.DateTime, -1, -1, true));
                fields.Add(new Field(Resources.PM_PRICES_FIELDS_FILESHEETS, FieldType.String, 1024, -1, true));

                // The id and the name each get their own unique constraint, as in the categories,
                // brends and dealers tables.
                uniques = new List<Uniques>()
                {
                    new Uniques(Resources.PM_PRICES_UNIQUE_ID, new List<String>{Resources.PM_FIELDS_ID}),                    
                    new Uniques(Resources.PM_PRICES_UNIQUE_NAME, new List<String>{Resources.PM_FIELDS_NAME})                    
                };

                primary = new PrimaryKey(Resources.PM_PRICES_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                // The only foreign key ties dealer id to the dealers id with Cascade for both
                // actions, which is why prices must follow dealers.
                foreigns = new List<ForeignKey>()
                {
                     new ForeignKey(
                        Resources.PM_PRICES_FOREIGN_DEALER,
                        new List<String>{ Resources.PM_PRICES_FIELDS_DEALERID},
                        Resources.PM_DEALERS,
                        new List<String>{Resources.PM_FIELDS_ID},
                        Action.Cascade,
                        Action.Cascade)
                };

                DBMSCreateTable(
                    Resources.PM_PRICES,
                    fields,
                    uniques,
                    primary,
                    foreigns);

                // Price records table, keyed by an index column instead of a Guid id.
                fields = new List<Field>();
                // The index column uses the name-only Field form. It is the unique key and the
                // primary key here, and the links table's Integer record-index column points to
                // it.
                fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_INDEX));
                fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_PRICEID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 1024));
                fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_STATE, FieldType.Byte));
                fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_USED, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISIONSCOUNT, FieldType.Integer));
                // The always-in-stock column comes from its helper and is placed before the
                // per-revision columns.
                fields.Add(BuildAlwaysInStockField());
                
                // Adds three optional columns per revision, each named by a prefix plus the
                // revision number: a Float price, a Byte currency and an Integer quantity. With
                // RevisionsCount = 3 this adds nine columns with suffixes 0, 1 and 2, and with 0
                // it adds none. RevisionsCount is read only here, so the number of revision
                // columns is fixed when the table is created.
                for (Int32 j = 0; j < RevisionsCount; j++)
                {
                    fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + j.ToString(), FieldType.Float, -1, -1, true));
                    fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + j.ToString(), FieldType.Byte, -1, -1, true));
                    fields.Add(new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + j.ToString(), FieldType.Integer, -1, -1, true));
                }

                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_PRICESRECORDS_UNIQUE_INDEX, new List<String> { Resources.PM_PRICESRECORDS_FIELDS_INDEX }));

                primary = new PrimaryKey(Resources.PM_PRICESRECORDS_PRIMARY, new List<String> { Resources.PM_PRICESRECORDS_FIELDS_INDEX });

                foreigns = new List<ForeignKey>();
                // Each record belongs to a price through its price id, with Cascade for both
                // actions, so this table must come after prices.
                foreigns.Add(new ForeignKey(
                    Resources.PM_PRICESRECORDS_FOREIGN_PRICE,
                    new List<String> { Resources.PM_PRICESRECORDS_FIELDS_PRICEID },
                    Resources.PM_PRICES,
                    new List<String> { Resources.PM_FIELDS_ID },
                    Action.Cascade,
                    Action.Cascade));

                DBMSCreateTable(
                    Resources.PM_PRICESRECORDS,
                    fields,
                    uniques,
                    primary,
                    foreigns);

                // Links table: each row joins one product id to one price record index and has its
                // own Guid id as its key.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_LINKS_FIELDS_PRICERECORDINDEX, FieldType.Integer));

                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_LINKS_UNIQUE_ID, new List<String> { Resources.PM_FIELDS_ID }));

                primary = new PrimaryKey(Resources.PM_LINKS_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                // Both foreign keys use Cascade for both actions and point at products and price
                // records, so both of those tables have to exist before this one is created.
                foreigns = new List<ForeignKey>();
                foreigns.Add(new ForeignKey(
                    Resources.PM_LINKS_FOREIGN_CATALOGPRODUCT,
                    new List<String> { Resources.PM_LINKS_FIELDS_CATALOGPRODUCTID },
                    Resources.PM_PRODUCTS,
                    new List<String> { Resources.PM_FIELDS_ID },
                    Action.Cascade,
                    Action.Cascade));
                foreigns.Add(new ForeignKey(
                    Resources.PM_LINKS_FOREIGN_PRICERECORD,
                    new List<String> { Resources.PM_LINKS_FIELDS_PRICERECORDINDEX },
                    Resources.PM_PRICESRECORDS,
                    new List<String> { Resources.PM_PRICESRECORDS_FIELDS_INDEX },
                    Action.Cascade,
                    Action.Cascade));

                DBMSCreateTable(
                    Resources.PM_LINKS,
                    fields,
                    uniques,
                    primary,
                    foreigns);

                // Retail ranges table: an index key, left and right bounds with the trailing flag,
                // an Integer percent and a Float absolute value.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_RETAILRANGES_FIELDS_INDEX));
                fields.Add(new Field(Resources.PM_RETAILRANGES_FIELDS_LEFT, FieldType.Float, -1, -1, true));
                fields.Add(new Field(Resources.PM_RETAILRANGES_FIELDS_RIGHT, FieldType.Float, -1, -1, true));
                fields.Add(new Field(Resources.PM_RETAILRANGES_FIELDS_PERCENT, FieldType.Integer));
                fields.Add(new Field(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE, FieldType.Float));

                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_RETAILRANGES_UNIQUE_INDEX, new List<String> { Resources.PM_RETAILRANGES_FIELDS_INDEX }));

                primary = new PrimaryKey(Resources.PM_RETAILRANGES_PRIMARY, new List<String> { Resources.PM_RETAILRANGES_FIELDS_INDEX });

                DBMSCreateTable(
                    Resources.PM_RETAILRANGES,
                    fields,
                    uniques,
                    primary,
                    null);

                // Five seed ranges follow, each starting where the previous one ends: 0–30 at 38,
                // 30–40 at 35, 40–50 at 31, 50–70 at 29, and from 70 upward at 28, all with
                // absolute 0. None of these rows sets the index column.
                values = new NamedList();
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_LEFT, 0);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_RIGHT, 30);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_PERCENT, 38);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE, 0);
                DBMSAddRow(Resources.PM_RETAILRANGES, values);
                values = new NamedList();
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_LEFT, 30);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_RIGHT, 40);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_PERCENT, 35);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE, 0);
                DBMSAddRow(Resources.PM_RETAILRANGES, values);
                values = new NamedList();
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_LEFT, 40);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_RIGHT, 50);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_PERCENT, 31);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE, 0);
                DBMSAddRow(Resources.PM_RETAILRANGES, values);
                values = new NamedList();
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_LEFT, 50);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_RIGHT, 70);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_PERCENT, 29);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE, 0);
                DBMSAddRow(Resources.PM_RETAILRANGES, values);
                values = new NamedList();
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_LEFT, 70);
                // DBNull.Value leaves the last range with no right bound, so it is the only
                // open-ended range among the five.
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_RIGHT, DBNull.Value);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_PERCENT, 28);
                values.AddValue(Resources.PM_RETAILRANGES_FIELDS_ABSOLUTE, 0);
                DBMSAddRow(Resources.PM_RETAILRANGES, values);

                // Project parameters table, meant to hold one settings row. It is created with
                // null passed for the unique, primary and foreign key arguments.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_EXTRA, FieldType.Integer));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_MAXAVGDIF, FieldType.Integer, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_DEALERDELTA, FieldType.Float, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD, FieldType.Integer, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIHOST, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIKEY, FieldType.String, 255, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD, FieldType.Integer, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME, FieldType.DateTime, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_DISTRIBUTORSREPORTSKIND, FieldType.Byte, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD, FieldType.Integer, -1, -1, true));
                fields.Add(new Field(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE, FieldType.DateTime, -1, -1, true));
                // The backup, dealer currency and price import folder columns come from helpers.
                // The seed row below fills the backup and import folder columns but not the two
                // dealer currency columns.
                fields.Add(BuildBackupPathField());
                fields.Add(BuildBackupPeriodField());
                fields.Add(BuildBackupPeriodDayField());
                fields.Add(BuildBackupPeriodHourField());
                fields.Add(BuildBackupPeriodMinuteField());
                fields.Add(BuildDealersDefaultCurrencyField());
                fields.Add(BuildDealersCurrencyExchangeField());
                fields.Add(BuildPriceImportFolderField());

                DBMSCreateTable(
                    Resources.PM_PROJECTPARAMS,
                    fields,
                    null,
                    null,
                    null);

                // Seeds the single parameters row. Columns not named here get no value from this
                // call, including both client-orders download lock columns and the two dealer
                // currency columns.
                values = new NamedList();
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_EXTRA, 0);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_MAXAVGDIF, 25);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_DEALERDELTA, 0.3);
                // The site orders period starts at -1 and the messages period at 1. The site API
                // host, script file and key are stored as DBNull.Value, not as empty strings.
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD, -1);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIHOST, DBNull.Value);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE, DBNull.Value);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIKEY, DBNull.Value);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD, 1);
                // The last site order time is set to Constants.NullDate rather than DBNull.Value.
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME, Constants.NullDate);
                // Cast to Byte to match the Byte type declared for this column above.
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_DISTRIBUTORSREPORTSKIND, (Byte)2);
                // The backup path and price import folder start as String.Empty. The backup
                // schedule starts with period 1, day 1, hour 0 and minute 0.
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH, String.Empty);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD, (Byte)1);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY, (Byte)1);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR, 0);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE, 0);
                values.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER, String.Empty);
                DBMSAddRow(Resources.PM_PROJECTPARAMS, values);

                // Points-of-sale table: an id key, a name, currency exchange, retail correction
                // and export flags, plus retail currency, picture and index columns from helpers.
                // Unlike the other named tables, only the id is unique here.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 255));
                fields.Add(new Field(Resources.PM_POINTSOFSALES_FIELDS_CURRENCYEXCHANGE, FieldType.Float));
                fields.Add(new Field(Resources.PM_POINTSOFSALES_FIELDS_RETAILCORRECTION, FieldType.Integer));
                fields.Add(BuildRetailCurrencyField());
                fields.Add(new Field(Resources.PM_POINTSOFSALES_FIELDS_EXPORTRETAILPRICES, FieldType.Boolean));
                fields.Add(new Field(Resources.PM_POINTSOFSALES_FIELDS_EXPORTPICTUREALWAYS, FieldType.Boolean));
                fields.Add(BuildPointOfSalePictureField());
                fields.Add(BuildPointOfSaleIndexField());

                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_POINTSOFSALES_UNIQUE_ID, new List<String> { Resources.PM_FIELDS_ID }));

                primary = new PrimaryKey(Resources.PM_POINTSOFSALES_PRIMARY, new List<String> { Resources.PM_FIELDS_ID });

                DBMSCreateTable(
                    Resources.PM_POINTSOFSALES,
                    fields,
                    uniques,
                    primary,
                    null);

                // One default point of sale is added through AddPointOfSale rather than
                // DBMSAddRow, so it depends on the table created just above. It is given a fresh
                // Guid, the default name resource, Currency.Ruble and the demologo resource.
                AddPointOfSale(new PointOfSale(Guid.NewGuid(), Resources.PM_POINTOFSALE_DEFAULT, 70, 0, Currency.Ruble, true, false, Resources.demologo, 0));

                // The remaining install steps all run with CurrentVersion, still inside the main
                // transaction, after every table this method builds itself.
                InstallOrders(CurrentVersion);
                InstallShelvedCommits(CurrentVersion);
                InstallLog(CurrentVersion);
                InstallClientOrdersStatusHistory(CurrentVersion);
                InstallMessages(CurrentVersion);
                InstallDealersBalanceHistory(CurrentVersion);
                InstallDistributorsOrdersContents(CurrentVersion);

                PutVersion();

                values = new NamedList();
                // The build type column is added to the version table only after PutVersion.
                // DBMSChangeRecords then sets it to 1, with null passed as its condition.
                DBMSAddColumn(Resources.PM_VERSION, BuildBuildTypeField());
                values.AddValue(Resources.PM_VERSION_FIELDS_BUILDTYPE, 1);
                DBMSChangeRecords(Resources.PM_VERSION, null, values);

                // The main transaction is ended before any trigger is created, so the triggers get
                // their own inner transaction and are made after every table they refer to exists.
                DBMSEndTransaction("DBPROJECTCREATEMAIN");

                DBMSStartTransaction("DBPROJECTCREATETRIGGERS");

                // Body of the products delete trigger: any product whose parent article equals the
                // article of a deleted row is deleted too. For example, deleting the product with
                // article A also removes each product whose parent article is A.
                String proc = String.Format(@"            
            begin
                delete from {0} where {1} in (select {2} from deleted)                
            end
            ", Resources.PM_PRODUCTS
             , Resources.PM_PRODUCTS_FIELDS_PARENTARTICLE
             , Resources.PM_PRODUCTS_FIELDS_ARTICLE);
                // Registered to fire after deletes on the products table.
                DBMSCreateTrigger(Resources.PM_PRODUCTS_TRIGGER_PARENTARTICLE, Resources.PM_PRODUCTS, ActionTime.After, DMLAction.Delete, proc);

                // Body of the prices update trigger. T-SQL's update() is true when the column
                // appears in the update, even if its value did not change. Each price record whose
                // price id matches the updated id then gets the new revisions count; for example,
                // setting a price's count to 5 writes 5 into all of that price's records.
                proc = String.Format(@"            
            if update({0})
            begin
                update {1} set {2}=(select {0} from inserted) where {3}=(select {4} from inserted)
            end
            "
/*0*/, Resources.PM_PRICES_FIELDS_REVISIONSCOUNT
/*1*/, Resources.PM_PRICESRECORDS
/*2*/, Resources.PM_PRICESRECORDS_FIELDS_REVISIONSCOUNT
/*3*/, Resources.PM_PRICESRECORDS_FIELDS_PRICEID
/*4*/, Resources.PM_FIELDS_ID
               );
                // Registered to fire after updates on the prices table.
                DBMSCreateTrigger(Resources.PM_PRICES_TRIGGER_REVISIONSCOUNT, Resources.PM_PRICES, ActionTime.After, DMLAction.Update, proc);

                DBMSEndTransaction("DBPROJECTCREATETRIGGERS");
            }
            catch (Exception err)
            {
                // Cancels the transactions under the outer name, whichever step failed.
                DBMSCancelAllTransactions("DBPROJECTCREATE");
                // The database was created outside the transactions, so it is handed to
                // DeleteProject after the cancel.
                DeleteProject(database);
                // Rethrows so the caller sees the failure. The outer end and the two listener
                // calls below are skipped.
                throw err;
            }
            // Reached only when no step threw; ends the outer transaction begun before the try
            // block.
            DBMSEndTransaction("DBPROJECTCREATE");
            // Site and message listening start only after the whole install has been ended
            // successfully.
            ListenSites();
            ListenMessages();
        }
        #endregion
    }
}
