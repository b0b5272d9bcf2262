/*
 * Creates the clients, client orders, order contents, cancellations and distributor orders tables,
 * choosing columns and constraints by a schema version number so that the table layout for a given
 * version can be produced. Each table is described as a list of Field objects, a list of Uniques,
 * a PrimaryKey and, where needed, ForeignKeys, then handed to DBMSCreateTable. Tables are created
 * in dependency order: clients before client orders, which reference clients, and client orders
 * before contents and cancellations, which reference orders. All work runs inside one named
 * transaction. A failure cancels the transaction and rethrows, so the closing call is reached only
 * when every table was created.
 */
using System;
using System.Collections.Generic;
using PriceMatcher.Core.Properties;
using FENVINEX.DBMS;
using FENVINEX.Basement;
using PriceMatcher.Core;

namespace PriceMatcher.Core
{
    public partial class Project
    {
        /// <summary>
        /// The version argument picks the layout, mostly with thresholds that add a column from
        /// that version on. A few checks apply only up to a version: version 18 gets the pay-info
        /// column while 19 gets the discount field instead. The users and points-of-sale tables
        /// that the order keys reference are not created in this method.
        /// </summary>
        private void InstallOrders(int version)
        {
            // The same transaction name is passed to the cancel call in the catch block and to the
            // final end call, so the three must stay in step.
            DBMSStartTransaction("DBORDERSCREATE");
            try
            {
                //Таблица клиентов.
                var fields = new List<Field>();
                // The ID column is what the unique constraint and primary key below are built on,
                // so its resource name must match in all three places.
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_FIELDS_NAME, FieldType.String, 255));

                fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_CITY, FieldType.String, 255));
                fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_ADDRESS, FieldType.String, 1024));
                fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_PHONE, FieldType.String, 64));
                fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_COMMENT, FieldType.String, 1024, -1, true));
                // Exactly one of the two columns is added: pay info up to version 18, and from 19
                // the discount field built by the helper.
                if (version <= 18)  fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_PAYINFO, FieldType.String, 1024, -1, true));
                else fields.Add(BuildClientDiscountField());
                // Versions 53 and later get the extended contact and showcase account columns in
                // this block.
                if (version >= 53)
                {
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_EMAIL, FieldType.String, 1024, -1, true));
                    // The password column exists only for versions 53 through 65; for example,
                    // version 66 still gets the email column but not this one.
                    if (version <= 65)  fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_PASSWORD, FieldType.String, 1024, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_LASTNAME, FieldType.String, 1024, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_FATHERNAME, FieldType.String, 1024, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_MOBILEPHONE, FieldType.String, 64, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_COUNTRY, FieldType.String, 256, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_ZIPCODE, FieldType.String, 256, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_REGION, FieldType.String, 256, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_METRO, FieldType.String, 256, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_SUBSCRIBE, FieldType.Boolean, -1, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID, FieldType.Long, -1, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN, FieldType.String, 256, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD, FieldType.String, 256, -1, true));
                    // This is nested inside the version 53 block, so it takes effect for 74 and
                    // later.
                    if (version >= 74)
                        fields.Add(new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE, FieldType.Guid, -1, -1, true));
                }
                // The ID gets a named unique constraint in addition to the primary key on the same
                // column.
                var uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_CLIENTS_UNIQUE_ID, new List<string>() { Resources.PM_FIELDS_ID }));
                var primary = new PrimaryKey(Resources.PM_CLIENTS_PRIMARY, new List<string>() { Resources.PM_FIELDS_ID });
                DBMSCreateTable(Resources.PM_CLIENTS, fields, uniques, primary);

                //Таблица заказов клиентов
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_CREATORID, FieldType.Guid, -1, -1, true));
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_NUMBER, FieldType.Long));
                // These checks are not in version order, since the frozen-sum check for 60 comes
                // before the status check for 57. Fields are appended in the order the statements
                // run, so moving a line changes the field's position in the list given to
                // DBMSCreateTable.
                if (version >=53)  fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER, FieldType.String, 14, -1, true));
                if (version >=54)  fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS, FieldType.Double, -1, -1, true));
                if (version >= 60) fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM, FieldType.Double, -1, -1, true));
                if (version >=57)  fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_STATUS, FieldType.Byte, -1, -1, true));
                if (version >=21)  fields.Add(BuildClientOrderPointOfSaleNumberField());
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_DATE, FieldType.DateAndTime));
                if (version >= 12) fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_APPROVEDATE, FieldType.DateAndTime, -1, -1, true));
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_COMMENT, FieldType.String, 4000, -1, true));
                if (version >= 69) fields.Add(BuildClientOrderFeeField());
                if (version >= 71) fields.Add(BuildClientOrderShowcaseInternalNumberField());
                if (version >= 19) fields.Add(BuildClientOrderDeliveryField());
                if (version >= 64)
                {
                    fields.Add(BuildClientOrderDeliveryKindField());
                    fields.Add(BuildClientOrderPaymentKindField());
                }
                // Version 61 and later also keep a discount column on the order itself.
                if (version >= 61) fields.Add(BuildClientOrderDiscountField());
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID, FieldType.Guid, -1, -1, true));
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_KIND, FieldType.Byte));
                fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_CLIENTID, FieldType.Guid, -1, -1, true));
                // Up to version 26 the order has a boolean approved flag; from 27 on it is
                // replaced by a byte state column instead.
                if (version <= 26) fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_APPROVED, FieldType.Boolean));
                else fields.Add(new Field(Resources.PM_CLIENTORDERS_FIELDS_STATE, FieldType.Byte, -1, -1, true));
                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_CLIENTORDERS_UNIQUE_ID, new List<string>() { Resources.PM_FIELDS_ID }));
                // Order numbers are unique only for versions up to 7 and from 22; for example,
                // version 15 builds the table without this constraint.
                if (version <= 7 || version >= 22)
                    uniques.Add(new Uniques(Resources.PM_CLIENTORDERS_UNIQUE_NUMBER, new List<string>() { Resources.PM_CLIENTORDERS_FIELDS_NUMBER }));
                primary = new PrimaryKey(Resources.PM_CLIENTORDERS_PRIMARY, new List<string>() { Resources.PM_FIELDS_ID });
                var keys = new List<ForeignKey>();
                // The creator, point-of-sale and client keys all pair Action.SetNull with
                // Action.Cascade. Each of their columns is declared with the trailing true
                // argument used on the optional columns here.
                keys.Add(new ForeignKey(Resources.PM_CLIENTORDERS_FOREIGN_CREATOR, new List<string>() { Resources.PM_CLIENTORDERS_FIELDS_CREATORID },
                    Resources.PM_USERS, new List<string>() { Resources.PM_FIELDS_ID }, Action.SetNull, Action.Cascade));
                keys.Add(new ForeignKey(Resources.PM_CLIENTORDERS_FOREIGN_POINTOFSALE, new List<string>() { Resources.PM_CLIENTORDERS_FIELDS_POINTOFSALEID },
                    Resources.PM_POINTSOFSALES, new List<string>() { Resources.PM_FIELDS_ID }, Action.SetNull, Action.Cascade));
                // This key points to the clients table, which is why that table is created first
                // in this method.
                keys.Add(new ForeignKey(Resources.PM_CLIENTORDERS_FOREIGN_CLIENT, new List<string>() { Resources.PM_CLIENTORDERS_FIELDS_CLIENTID },
                    Resources.PM_CLIENTS, new List<string>() { Resources.PM_FIELDS_ID }, Action.SetNull, Action.Cascade));
                DBMSCreateTable(Resources.PM_CLIENTORDERS, fields, uniques, primary, keys);
                // The client ID index is created for every version, right after the orders table
                // it belongs to.
                DBMSCreateIndex(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_INDEX_CLIENTID, new List<string>() { Resources.PM_CLIENTORDERS_FIELDS_CLIENTID });

                //Таблица контента заказов клиентов.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, FieldType.Guid));
                // From version 79 each content line gets a 4000-character string column for the
                // distributor orders it uses.
                if (version >= 79) fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS, FieldType.String, 4000, -1, true));
                if (version >= 75)
                {
                    fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME, FieldType.String, 1024, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE, FieldType.String, 255, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME, FieldType.String, 1024, -1, true));
                    fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE, FieldType.String, 255, -1, true));
                }
                // Unlike the other content columns, this date exists only from version 90.
                if (version >= 90) fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE, FieldType.DateAndTime, -1, -1, true));
                // Versions before 9 have no quantity column on content lines.
                if (version >= 9) fields.Add(new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY, FieldType.Long));
                if (version >= 17) fields.Add(BuildClientOrderContentCommentField());
                // From version 33 three price columns are added together from their helpers, in
                // base, catalog, retail order.
                if (version >= 33) {
                    fields.Add(BuildClientOrderContentFrozenBasePriceField());
                    fields.Add(BuildClientOrderContentFrozenCatalogPriceField());
                    fields.Add(BuildClientOrderContentFrozenRetailPriceField());
                }
                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_CLIENTORDERSCONTENT_UNIQUE_ID, new List<string>() { Resources.PM_FIELDS_ID }));
                primary = new PrimaryKey(Resources.PM_CLIENTORDERSCONTENT_PRIMARY, new List<string>() { Resources.PM_FIELDS_ID });
                keys = new List<ForeignKey>();
                // Unlike the order table's keys, this one pairs Action.Cascade with
                // Action.Cascade. It requires the client orders table created above.
                keys.Add(new ForeignKey(Resources.PM_CLIENTORDERSCONTENT_FOREIGN_CLIENTORDER, new List<string>() { Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID },
                    Resources.PM_CLIENTORDERS, new List<string>() { Resources.PM_FIELDS_ID }, Action.Cascade, Action.Cascade));
                DBMSCreateTable(Resources.PM_CLIENTORDERSCONTENT, fields, uniques, primary, keys);
                // The index on the order reference exists only from version 29; earlier layouts
                // rely on the foreign key alone.
                if (version >= 29) DBMSCreateIndex(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_INDEX_ORDERID,
                    new List<string>() { Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID });

                //Таблица аннулированных заказов
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID, FieldType.Guid));
                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_CANCELLATIONS_UNIQUE_ID, new List<string>() { Resources.PM_FIELDS_ID }));
                // From version 11 the unique constraint on the order reference lets each order
                // have at most one cancellation row.
                if (version >= 11) uniques.Add(new Uniques(Resources.PM_CANCELLATIONS_UNIQUE_CLIENTORDER, new List<string>() { Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID }));
                primary = new PrimaryKey(Resources.PM_CANCELLATIONS_PRIMARY, new List<string>() { Resources.PM_FIELDS_ID });
                keys = new List<ForeignKey>();
                keys.Add(new ForeignKey(Resources.PM_CANCELLATIONS_FOREIGN_CLIENTORDER, new List<string>() { Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID },
                    Resources.PM_CLIENTORDERS, new List<string>() { Resources.PM_FIELDS_ID }, Action.Cascade, Action.Cascade));
                DBMSCreateTable(Resources.PM_CANCELLATIONS, fields, uniques, primary, keys);

                //Таблица заказов дистрибьютора.
                fields = new List<Field>();
                fields.Add(new Field(Resources.PM_FIELDS_ID, FieldType.Guid));
                fields.Add(new Field(Resources.PM_DISTRIBUTORORDERS_FIELDS_CODE, FieldType.String, 256));
                fields.Add(new Field(Resources.PM_DISTRIBUTORORDERS_FIELDS_DATE, FieldType.DateAndTime));
                fields.Add(new Field(Resources.PM_DISTRIBUTORORDERS_FIELDS_COMMENT, FieldType.String, 1024, -1, true));
                fields.Add(new Field(Resources.PM_DISTRIBUTORORDERS_FIELDS_APPROVED, FieldType.Boolean));
                // From version 79 the distributor order also gets the field built by this helper.
                if (version >= 79) fields.Add(BuildDistributorOrderContentIdField());
                uniques = new List<Uniques>();
                uniques.Add(new Uniques(Resources.PM_DISTRIBUTORORDERS_UNIQUE_ID, new List<string>() { Resources.PM_FIELDS_ID }));
                // The code column is unique in every version, alongside the ID.
                uniques.Add(new Uniques(Resources.PM_DISTRIBUTORORDERS_UNIQUE_CODE, new List<string>() { Resources.PM_DISTRIBUTORORDERS_FIELDS_CODE }));
                primary = new PrimaryKey(Resources.PM_DISTRIBUTORORDERS_PRIMARY, new List<string>() { Resources.PM_FIELDS_ID });
                DBMSCreateTable(Resources.PM_DISTRIBUTORORDERS, fields, uniques, primary);
            }
            catch (Exception ex)
            {
                // Cancelling before rethrowing drops every table created so far under this
                // transaction name. The caller still receives the exception.
                DBMSCancelAllTransactions("DBORDERSCREATE");
                throw ex;
            }
            // Reached only when no exception was thrown, so a partial set of tables is never
            // committed here.
            DBMSEndTransaction("DBORDERSCREATE");
        }
    }
}
