/*
 * Four private methods each create one database table, but only once the version argument reaches
 * that table's threshold: 79, 73, 52 and 46. Below the threshold they return without touching the
 * database. Each method starts a named transaction, builds a column list, a unique constraint and
 * a primary key, and calls DBMSCreateTable. It ends the transaction on success. On any exception
 * it calls DBMSCancelAllTransactions with the same name and rethrows, so the start, cancel and end
 * calls within a method must all use one identical name string. The version number also decides
 * which optional columns go into the distributors' order contents table.
 */
namespace PriceMatcher.Core
{
	using FENVINEX.DBMS;
	using PriceMatcher.Core.Properties;
    using System;
    using System.Collections.Generic;
	
	/// <summary>
	/// Класс, реализующий организацию БД
	/// </summary>
    public partial class Project: TransactSQLProvider
    {

        #region Private

        /// <summary>
        /// Creates the distributors' order contents table for version 79 and later. Further checks
        /// add columns introduced in later versions. For example, version 84 gets the hang date
        /// (81), distributor id (82) and product id (84) columns, but not the hidden (85) or
        /// deleted-from-client-order (89) flags.
        /// </summary>
        private void InstallDistributorsOrdersContents(int version)
        {
            if (version < 79)
            {
                return;
            }

            // The same name string is passed to the cancel call in the catch block and to
            // DBMSEndTransaction at the end, so all three must stay identical.
            DBMSStartTransaction("DBDISTRSORDERSCONTENTSCREATE");

            try
            {
                #region поля

                // The version-gated columns are inserted between unconditional ones. A version
                // therefore changes which columns appear but never the relative order of the
                // columns that are always present.
                List<Field> fields = new List<Field>();

                fields.Add(new Field(Resources.PM_FIELDS_ID,
                    FieldType.Guid));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID,
                    FieldType.Guid));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_NAME,
                    FieldType.STRING, 1024));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERNUMBER,
                    FieldType.STRING, 1024));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CLIENTORDERID,
                    FieldType.Guid));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_COMMENT,
                    FieldType.STRING, 1024));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CHEAPDISTRIBUTORSRECORDSCOMMENTSUFFIX,
                    FieldType.STRING, 1024));
                if (version >= 81)
                {
                    // This is the only column built with the five-argument Field constructor. The
                    // refund date column below, for example, uses the two-argument form.
                    fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE,
                        FieldType.DATE, -1, -1, true));
                }
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSPRICES,
                    FieldType.STRING, 1024));
                // At 4000 characters this is the widest string column in the table; the other
                // string columns use 1024.
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_LEASTMINIMUMSDEALERS,
                    FieldType.STRING, 4000));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR, 
                    FieldType.STRING,1024));
                if (version >= 82)
                {
                    fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID,
                        FieldType.Guid));
                }
                if (version >= 84)
                {
                    fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID,
                        FieldType.Guid));
                }
                if (version >= 85)
                {
                    fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN,
                        FieldType.LOGICAL_BOOLEAN));
                }
                if (version >= 89)
                {
                    fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER,
                        FieldType.LOGICAL_BOOLEAN));
                }
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTORREAL,
                    FieldType.STRING, 1024));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICE,
                    FieldType.FLOAT));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICE,
                    FieldType.FLOAT));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICE,
                    FieldType.FLOAT));
                // Each of the three price columns has a matching currency column, stored as Byte.
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_BASEPRICECURRENCY,
                    FieldType.Byte));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CATALOGPRICECURRENCY,
                    FieldType.Byte));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASEPRICECURRENCY,
                    FieldType.Byte));
                // Stock is a NUMBER column, while the prices above are FLOAT.
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_STOCK,
                    FieldType.NUMBER));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PURCHASE,
                    FieldType.LOGICAL_BOOLEAN));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUND,
                    FieldType.LOGICAL_BOOLEAN));
                fields.Add(new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_REFUNDDATE,
                    FieldType.DATE));

                #endregion

                #region индексы

                // The unique constraint covers the same single id column as the primary key below.
                IList<Uniques> uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_DISTRIBUTORSORDERSCONTENTS_UNIQUE_ID,
                        new List<string>() { Resources.PM_FIELDS_ID }));

                #endregion

                #region первичный ключ

                PrimaryKey primaryKey = new PrimaryKey(
                    Resources.PM_DISTRIBUTORSORDERSCONTENTS_PRIMARY,
                    new List<string>() { Resources.PM_FIELDS_ID });

                #endregion

                // The table is created only after the whole column list, constraint and key have
                // been built. Any exception thrown by this call goes to the catch block.
                DBMSCreateTable(Resources.PM_DISTRIBUTORSORDERSCONTENTS,
                fields,
                uniques,
                primaryKey);

                #region индексы

                // The content id index is created after the table, inside the same transaction. If
                // this call fails, the catch block cancels the transaction named above even though
                // the table call succeeded.
                DBMSCreateIndex(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_INDEX_CONTENTID,
                    new List<string>() { Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID });

                #endregion

            }
            catch (Exception e)
            {
                // The transaction is cancelled before rethrowing, so the caller still receives the
                // error. The throw leaves the method, so DBMSEndTransaction below is never reached
                // after a failure.
                DBMSCancelAllTransactions("DBDISTRSORDERSCONTENTSCREATE");

                throw e;
            }

            // This is reached only when table and index creation both completed without an
            // exception.
            DBMSEndTransaction("DBDISTRSORDERSCONTENTSCREATE");
        }

        /// <summary>
        /// Creates the dealers' balance history table for version 73 and later. It has a fixed set
        /// of four columns: id, distributor id, date and a float fee. None of its columns depend on
        /// the version.
        /// </summary>
        private void InstallDealersBalanceHistory(int version)
        {
            if (version < 73)
            {
                return;
            }

            // This transaction name must match the cancel call in the catch block and the end call
            // below.
            DBMSStartTransaction("DBDEALERSBALANCEHISTORYCREATE");

            try
            {
                #region поля

                List<Field> fields = new List<Field>();

                fields.Add(new Field(Resources.PM_FIELDS_ID,
                    FieldType.Guid));
                fields.Add(new Field(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID,
                    FieldType.Guid));
                fields.Add(new Field(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DATE,
                    FieldType.DATE));
                fields.Add(new Field(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_FEE,
                    FieldType.FLOAT));

                #endregion

                #region индексы

                IList<Uniques> uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_DEALERSBALANCEHISTORY_UNIQUE_ID,
                        new List<string>() { Resources.PM_FIELDS_ID }));

                #endregion

                #region первичный ключ

                PrimaryKey primaryKey = new PrimaryKey(
                    Resources.PM_DEALERSBALANCEHISTORY_PRIMARY,
                    new List<string>() { Resources.PM_FIELDS_ID });

                #endregion

                // Unlike the order contents table, no secondary index is created after this table.
                DBMSCreateTable(Resources.PM_DEALERSBALANCEHISTORY,
                fields,
                uniques,
                primaryKey);
            }
            catch (Exception e)
            {
                // The transaction is cancelled and the exception rethrown, which skips the end
                // call.
                DBMSCancelAllTransactions("DBDEALERSBALANCEHISTORYCREATE");

                throw e;
            }

            DBMSEndTransaction("DBDEALERSBALANCEHISTORYCREATE");
        }

        /// <summary>
        /// Creates the log table for version 52 and later. Unlike the other three tables, it is
        /// keyed by its index column rather than by a Guid id.
        /// </summary>
        private void InstallLog(int version)
        {
            if (version < 52)
            {
                return;
            }

            DBMSStartTransaction("DBLOGCREATE");

            try
            {
                #region поля

                IList<Field> fields = new List<Field>();

                // The index column is the only column in these methods added without an explicit
                // FieldType, so its type comes from the single-argument Field constructor.
                fields.Add(new Field(Resources.PM_LOG_FIELDS_INDEX));
                fields.Add(new Field(Resources.PM_LOG_FIELDS_OPERATION, FieldType.Byte));
                fields.Add(new Field(Resources.PM_LOG_FIELDS_TIME, FieldType.DATE));
                // The user name is capped at 255 characters, while each product text column is
                // capped at 1024.
                fields.Add(new Field(Resources.PM_LOG_FIELDS_USER, FieldType.STRING, 255));
                fields.Add(new Field(Resources.PM_LOG_FIELDS_PRODUCT1, FieldType.STRING, 1024));
                fields.Add(new Field(Resources.PM_LOG_FIELDS_PRODUCT2, FieldType.STRING, 1024));
                #endregion

                #region индексы

                IList<Uniques> uniques = new List<Uniques>();
                // Both the unique constraint and the primary key use the index column instead of
                // the shared id field.
                uniques.Add(new Uniques(Resources.PM_LOG_UNIQUE_INDEX,
                        new List<string>() { Resources.PM_LOG_FIELDS_INDEX }));

                #endregion

                #region первичный ключ

                PrimaryKey primaryKey = new PrimaryKey(
                    Resources.PM_LOG_PRIMARY,
                    new List<string>() { Resources.PM_LOG_FIELDS_INDEX });

                #endregion

                DBMSCreateTable(Resources.PM_LOG,
                fields,
                uniques,
                primaryKey);
            }
            catch (Exception e)
            {
                // The transaction is cancelled and the exception rethrown; the table is not
                // created.
                DBMSCancelAllTransactions("DBLOGCREATE");

                throw e;
            }

            DBMSEndTransaction("DBLOGCREATE");
        }

        /// <summary>
        /// Creates the shelved commits table for version 46 and later, with a Guid id primary key
        /// and four fixed columns.
        /// </summary>
        private void InstallShelvedCommits(int version)
        {
            if (version < 46)
            {
                return;
            }

            DBMSStartTransaction("DBSHELVEDCOMMITSCREATE");

            try
            {
                #region поля

                IList<Field> fields = new List<Field>();

                fields.Add(new Field(Resources.PM_FIELDS_ID,
                    FieldType.Guid));
                // The index column is typed NUMBER, while kind uses Integer. The two are declared
                // with different FieldType values.
                fields.Add(new Field(Resources.PM_SHELVEDCOMMITS_FIELDS_INDEX,
                    FieldType.NUMBER));
                fields.Add(new Field(Resources.PM_SHELVEDCOMMITS_FIELDS_KIND,
                    FieldType.Integer));
                // The existence id is stored as a Guid, the same type as the row id.
                fields.Add(new Field(Resources.PM_SHELVEDCOMMITS_FIELDS_EXISTANCEID,
                    FieldType.Guid));

                #endregion

                #region индексы

                IList<Uniques> uniques = new List<Uniques>();
                // The unique constraint and the primary key again share the single id column.
                uniques.Add(new Uniques(Resources.PM_SHELVEDCOMMITS_UNIQUE_ID,
                        new List<string>() { Resources.PM_FIELDS_ID }));

                #endregion

                #region первичный ключ

                PrimaryKey primaryKey = new PrimaryKey(
                    Resources.PM_SHELVEDCOMMITS_PRIMARY,
                    new List<string>() { Resources.PM_FIELDS_ID });

                #endregion

                DBMSCreateTable(Resources.PM_SHELVEDCOMMITS,
                fields,
                uniques,
                primaryKey);
            }
            catch (Exception e)
            {
                // The transaction is cancelled and the exception rethrown, so the end call below
                // runs only on success.
                DBMSCancelAllTransactions("DBSHELVEDCOMMITSCREATE");

                throw e;
            }

            DBMSEndTransaction("DBSHELVEDCOMMITSCREATE");
        }

        #endregion

    }
}
