/*
 * Brings a project database to the schema version this code expects, or takes it back to an older
 * one, before the project starts listening for sites and messages. BaseReadProject first reads the
 * stored version and build type from the version table, then reads the current user, and then
 * applies a fixed series of guards that can each throw. If work is needed, it runs either the
 * ascending upgrade steps or the descending rollback steps, writes the new version number, and
 * commits, all under one named transaction. The steps share one filter variable, namedValuesArray,
 * and they use inherited DBMS helpers together with Project methods that load and delete orders,
 * cancellations and points of sale. The upgrade steps and the rollback steps mirror each other, so
 * a change to one list needs a matching change to the other.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;
using PriceMatcher.Core.Properties;
namespace PriceMatcher.Core
{
	public partial class Project : TransactSQLProvider
	{
		/// <summary>
		/// Reads the stored schema version and build type, checks that the current user may change
		/// the schema, then upgrades the database to CurrentVersion or rolls it back to
		/// rollbackVersion in one transaction. A negative rollbackVersion means no rollback was
		/// asked for. It throws if the version, build type, user rights or upgrade callback rule
		/// the change out.
		/// </summary>
		private void BaseReadProject(int rollbackVersion)
		{
			// -1 stands for "no version found". With it, storedVersion takes every upgrade step
			// from the first, and num2 passes the build type check.
			int storedVersion = -1;
			// Holds the build type read from the version row. It stays -1 when the version table,
			// its row or its build type column is absent.
			int num2 = -1;
			// This filter selects SYSOBJECTS rows by type and name. The same variable is
			// reassigned later as the row filter for many upgrade steps, and each of those steps
			// creates a fresh NamedValuesArray before adding its own conditions.
			NamedValuesArray namedValuesArray = new NamedValuesArray();
			namedValuesArray.AddValue("XTYPE", "U");
			namedValuesArray.AddValue("NAME", Resources.PM_VERSION);
			// The version table is read only if SYSOBJECTS lists a user table ("U") with that
			// name. A database without one is treated as version -1 and gets the full upgrade.
			if (base.DBMSWalkRecordsByKnownFields("SYSOBJECTS", namedValuesArray, null, new SortedColumn[0]).Any<INamedList>())
			{
				// No sort columns are given, so the row that is read is whichever one the walk
				// yields first.
				foreach (INamedList namedList in base.DBMSWalkRecordsByKnownFields(Resources.PM_VERSION, null, null, new SortedColumn[0]))
				{
					// Unboxing with an int cast needs a boxed int. A DBNull or any other numeric
					// type in the version column throws here, before any transaction starts.
					storedVersion = (int)namedList.GetValue(Resources.PM_VERSION_FIELDS_VERSION);
					// Databases from before step 23 have no build type column, so num2 stays -1
					// and the build type check below lets them through.
					if (!namedList.IsElementExists(Resources.PM_VERSION_FIELDS_BUILDTYPE))
					{
						// Leaves the loop with the version set and the build type still -1.
						break;
					}
					// The same unboxing rule holds here: a DBNull build type throws instead of
					// counting as missing.
					num2 = (int)namedList.GetValue(Resources.PM_VERSION_FIELDS_BUILDTYPE);
					// Only the first row of the version table is used.
					break;
				}
			}
			// Only build type 1, or a missing build type, is accepted. Step 23 writes 1 for
			// databases upgraded from older versions.
			if (num2 != -1 && num2 != 1)
			{
				// The exception carries the found build type and the accepted value 1. It is
				// thrown before the user is read, so a database with a wrong build type is refused
				// for every caller.
				throw new PMVersionBuildTypeException(num2, 1, null);
			}
			User user = null;
			// This flag is set to false only in the catch below. It tells a failed user lookup
			// apart from a lookup that worked and found no user.
			bool userRead = true;
			// If GetCurrentUser throws, userRead becomes false and both the access check and the
			// administrator check are skipped. A null user with no exception means the login has
			// no user, and access is refused.
			try
			{
				user = this.GetCurrentUser();
			}
			catch
			{
				// The catch takes every exception type and drops the exception without tracing it.
				userRead = false;
			}
			if (userRead && user == null)
			{
				// The current login is passed so that the exception shows which login has no user.
				throw new PMUserAccessDeniedException(this.GetCurrentLogin(), null);
			}
			// A database with no version table has storedVersion -1, so this is true whenever
			// CurrentVersion is 0 or more.
			bool upgradeNeeded = storedVersion < CurrentVersion;
			// A rollbackVersion of 0 counts as a request. The guard below then refuses any target
			// under 36.
			bool rollbackRequested = rollbackVersion >= 0;
			// If neither an upgrade nor a rollback is needed, control goes to the else-if at the
			// end. A database already at CurrentVersion skips both branches, and only the
			// listeners are started.
			if (upgradeNeeded || rollbackRequested)
			{
				// An out-of-date database cannot be rolled back until it has been upgraded, so
				// asking for both at once throws.
				if (upgradeNeeded && rollbackRequested)
				{
					// This overload carries no version numbers. The overload below, which carries
					// them, is used when the versions are out of range.
					throw new PMUserRollbackVersionException(null);
				}
				// A rollback is accepted only when the stored version is above 36 and the target
				// is 36 or higher. For example, 90 to 36 passes, while 36 to 36 and 90 to 35 both
				// throw.
				if (rollbackRequested && (storedVersion <= 36 || rollbackVersion < 36))
				{
					// An out-of-date database has already been refused above, so any rollback that
					// gets this far starts from a stored version of CurrentVersion or higher.
					throw new PMUserRollbackVersionException(storedVersion, rollbackVersion, null);
				}
				// The callback may veto an upgrade by returning false. It is not asked about
				// rollbacks.
				if (this._onVersionUpgrade != null && !rollbackRequested && !this._onVersionUpgrade(storedVersion, CurrentVersion))
				{
					// The callback receives the stored version and CurrentVersion. A false return
					// throws before the transaction starts, so the schema is untouched.
					throw new PMUserRaiseVersionException(null);
				}
				// Only an administrator may upgrade or roll back, and only when a user could be
				// read at all.
				if (userRead && user.Group != UserGroups.Administrator)
				{
					// Here user is not null when userRead is true, because that case threw above.
					// The callback is consulted before this rights check, so a non-administrator
					// can be asked to confirm an upgrade that is then refused.
					throw new PMUserRaiseVersionException(user.Name, null);
				}
				// Every step below runs inside this one named transaction. If any step throws, the
				// catch cancels the transaction and rethrows, so the stored version row and the
				// schema are left as they were before the call.
				base.DBMSStartTransaction("PROJECTVERSIONUPGRADE");
				// The transaction starts before the try block. If DBMSStartTransaction itself
				// throws, the catch below does not run.
				try
				{
					// Upgrade steps use "storedVersion <= N" tests, so every step from the stored
					// version up to the newest runs in ascending order. A database at version 20 runs the
					// steps for 20, 21 and so on, and skips 0 to 18. Later steps rely on columns
					// and tables made by earlier ones, so new steps belong at the end, in order.
					if (!rollbackRequested)
					{
						// For a database with no version table, this traces "Upgrading from -1 to"
						// followed by CurrentVersion.
						Trace.Message("Upgrading from " + storedVersion.ToString() + " to " + CurrentVersion.ToString() + "...");
						// Version 0 or lower also means the version row may be missing, so
						// PutVersion writes it before any later step changes that row.
						if (storedVersion <= 0)
						{
							this.PutVersion();
							// For version 0 or lower this adds the stop words column, and step 1
							// below then changes the column to the same field definition, so both
							// calls run for such a database.
							base.DBMSAddColumn(Resources.PM_PRICES, this.BuildStopWordsField());
						}
						if (storedVersion <= 1)
						{
							// A database stored at exactly 1 already has the column and only has
							// it changed here.
							base.DBMSChangeColumn(Resources.PM_PRICES, this.BuildStopWordsField());
						}
						if (storedVersion <= 2)
						{
							// The retail currency column is added to the points of sale table and
							// no values are written for existing rows.
							base.DBMSAddColumn(Resources.PM_POINTSOFSALES, this.BuildRetailCurrencyField());
						}
						if (storedVersion <= 3)
						{
							// Price and currency columns are added only for revision indexes 2
							// through RevisionsCount - 1. For example, if RevisionsCount were 4,
							// this would add indexes 2 and 3.
							for (int i = 2; i < RevisionsCount; i++)
							{
								// Each column name is the prefix followed by the index formatted
								// with a null provider, which means the current culture's number
								// format. For example, index 2 gives the price prefix with "2"
								// appended.
								base.DBMSAddColumn(Resources.PM_PRICESRECORDS, new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + i.ToString((IFormatProvider)null), FieldType.Double, -1, -1, true));
								// Each price column gets a matching currency column with the same
								// index suffix, typed as Byte.
								base.DBMSAddColumn(Resources.PM_PRICESRECORDS, new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + i.ToString((IFormatProvider)null), FieldType.Byte, -1, -1, true));
							}
						}
						if (storedVersion <= 4)
						{
							// The maximum average difference column is added to project
							// parameters, and existing rows are not filled in.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_MAXAVGDIF, FieldType.Integer, -1, -1, true));
						}
						if (storedVersion <= 5)
						{
							IList<ForeignKey> foreignKeys = new List<ForeignKey>();
							// The key ties the price record index column of the links table to the
							// index column of the prices records table, with Cascade given for
							// both actions.
							foreignKeys.Add(new ForeignKey(Resources.PM_LINKS_FOREIGN_PRICERECORD, new List<string>
							{
								Resources.PM_LINKS_FIELDS_PRICERECORDINDEX
							}, Resources.PM_PRICESRECORDS, new List<string>
							{
								Resources.PM_PRICESRECORDS_FIELDS_INDEX
							}, Action.Cascade, Action.Cascade));
							// This step runs after step 3, so the prices records table already has
							// every revision column when the key is added.
							base.DBMSAddForeignKeys(Resources.PM_LINKS, foreignKeys, false);
						}
						if (storedVersion <= 6)
						{
							// The users tables are installed inside the same transaction, so a
							// failure here undoes every earlier step as well.
							this.InstallUsers(6);
						}
						if (storedVersion <= 7)
						{
							// The report kind column has to exist before the change below can
							// write to it.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_DISTRIBUTORSREPORTSKIND, FieldType.Byte, -1, -1, true));
							INamedList namedList2 = new NamedList();
							// A null filter changes every project parameters row, so all of them
							// get report kind 2.
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_DISTRIBUTORSREPORTSKIND, (byte)2);
							base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, namedList2);
							// Orders are installed only after every project parameters row holds
							// report kind 2.
							this.InstallOrders(7);
						}
						if (storedVersion <= 8)
						{
							// Only the column is added, and no quantity values are written for
							// existing order content rows.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY, FieldType.Integer, -1, -1, false));
						}
						if (storedVersion <= 9)
						{
							// The unique constraint on order number is dropped here and added back
							// at step 21, after all client orders have been deleted.
							base.DBMSDeleteConstraint(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_UNIQUE_NUMBER);
						}
						if (storedVersion <= 10)
						{
							IList<Uniques> uniques = new List<Uniques>();
							uniques.Add(new Uniques(Resources.PM_CANCELLATIONS_UNIQUE_CLIENTORDER, new List<string>
							{
								Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID
							}));
							// Any exception from adding this constraint reaches the catch below,
							// which cancels the whole upgrade.
							base.DBMSAddUniques(Resources.PM_CANCELLATIONS, uniques, false);
						}
						if (storedVersion <= 11)
						{
							// The approve date column is added to client orders, and no dates are
							// written for existing orders.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_APPROVEDATE, FieldType.DateTime, -1, -1, true));
						}
						if (storedVersion <= 12)
						{
							// The picture column must exist before the default point of sale can
							// receive its logo below.
							base.DBMSAddColumn(Resources.PM_POINTSOFSALES, this.BuildPointOfSalePictureField());
							namedValuesArray = new NamedValuesArray();
							namedValuesArray.AddValue(Resources.PM_FIELDS_NAME, Resources.PM_POINTOFSALE_DEFAULT);
							INamedList namedList2 = new NamedList();
							// Only the default point of sale, matched by name, gets the demo logo
							// picture.
							namedList2.AddValue(Resources.PM_POINTSOFSALES_FIELDS_PICTURE, this._imagesProcessing.GetPictureBytes(new ImageContainer(Resources.demologo, ImageFormat.Jpeg)));
							base.DBMSChangeRecords(Resources.PM_POINTSOFSALES, namedValuesArray, namedList2);
						}
						if (storedVersion <= 13)
						{
							// The same name filter as in step 12 is rebuilt here, because the
							// shared variable is reset for each step.
							base.DBMSAddColumn(Resources.PM_POINTSOFSALES, this.BuildPointOfSaleIndexField());
							namedValuesArray = new NamedValuesArray();
							namedValuesArray.AddValue(Resources.PM_FIELDS_NAME, Resources.PM_POINTOFSALE_DEFAULT);
							INamedList namedList2 = new NamedList();
							// Only the default point of sale, matched by name, gets index 0.
							namedList2.AddValue(Resources.PM_POINTSOFSALES_FIELDS_INDEX, 0);
							// Points of sale other than the default one get no index value from
							// this step.
							base.DBMSChangeRecords(Resources.PM_POINTSOFSALES, namedValuesArray, namedList2);
						}
						if (storedVersion <= 14)
						{
							// Renamed records are gathered first and written after the walk, so
							// the table is not changed while it is being read. Only names that
							// CorrectPriceRecordName actually changes are written.
							Dictionary<int, string> correctedNames = new Dictionary<int, string>();
							// Only the index and name columns are requested, because nothing else
							// is needed to rename a record.
							List<string> fields = new List<string>();
							fields.Add(Resources.PM_PRICESRECORDS_FIELDS_INDEX);
							fields.Add(Resources.PM_FIELDS_NAME);
							foreach (INamedList namedList4 in base.DBMSWalkRecordsByKnownFields(Resources.PM_PRICESRECORDS, null, fields, new SortedColumn[0]))
							{
								// The as cast turns a DBNull name into null, and that null is
								// passed on to CorrectPriceRecordName unchanged.
								string name = namedList4.GetValue(Resources.PM_FIELDS_NAME) as string;
								string correctedName = CorrectPriceRecordName(name);
								// String equality compares by value, and two nulls count as equal,
								// so a record whose name stays the same is never written.
								if (!(correctedName == name))
								{
									// Dictionary.Add throws if two rows share an index, which
									// aborts the whole transaction.
									correctedNames.Add((int)namedList4.GetValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX), correctedName);
								}
							}
							// Each changed record is updated on its own, filtered by its index, so
							// there is one change call per renamed row.
							foreach (int recordIndex in correctedNames.Keys)
							{
								namedValuesArray = new NamedValuesArray();
								namedValuesArray.AddValue(Resources.PM_PRICESRECORDS_FIELDS_INDEX, recordIndex);
								INamedList namedList2 = new NamedList();
								namedList2.AddValue(Resources.PM_FIELDS_NAME, correctedNames[recordIndex]);
								base.DBMSChangeRecords(Resources.PM_PRICESRECORDS, namedValuesArray, namedList2);
							}
						}
						if (storedVersion <= 15)
						{
							// The name column of price records is changed to NText of size 1024.
							// This runs after step 14, so the corrected names are already in
							// place.
							base.DBMSChangeColumn(Resources.PM_PRICESRECORDS, new Field(Resources.PM_FIELDS_NAME, FieldType.NText, 1024, -1, false));
						}
						if (storedVersion <= 16)
						{
							// The comment column is added to the client order contents table.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, this.BuildClientOrderContentCommentField());
						}
						if (storedVersion <= 17)
						{
							// The payment info column is dropped before the discount column is
							// added. Rollbacks stop at 36, so this data loss is never undone here.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_PAYINFO);
							base.DBMSAddColumn(Resources.PM_CLIENTS, this.BuildClientDiscountField());
						}
						if (storedVersion <= 18)
						{
							// The delivery column is added to client orders.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderDeliveryField());
						}
						// No step tests for version 19, so a database stored at 19 or at 20 starts
						// from here.
						if (storedVersion <= 20)
						{
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderPointOfSaleNumberField());
						}
						if (storedVersion <= 21)
						{
							// All distributor orders, cancellations and client orders are deleted
							// before the unique constraint on order number is added, so no
							// existing rows can conflict with it.
							foreach (DistributorOrder order in this.GetDistributorOrders(Constants.NullDate, Constants.NullDate))
							{
								// Distributor orders are deleted first, then cancellations, then
								// client orders, and only after that is the unique constraint
								// added.
								this.DeleteDistributorOrder(order, true, true);
							}
							foreach (Cancellation cancellation in this.GetCancellations())
							{
								this.DeleteCancellation(cancellation);
							}
							// Points of sale are loaded once and passed both to the query and to
							// every delete, rather than being fetched again for each order.
							INamedHierarchy<PointOfSale> allPointsOfSales = this.GetAllPointsOfSales(false);
							foreach (ClientOrder clientOrder in this.GetClientOrders(null, ClientOrderStates.None, Constants.NullDate, Constants.NullDate, Guid.Empty, Guid.Empty, ClientOrderStatus.None, -1, string.Empty, ClientOrderSearchType.None, -1, allPointsOfSales, false))
							{
								this.DeleteClientOrder(clientOrder, true, allPointsOfSales);
							}
							// This adds back the constraint that step 9 removed. The client orders
							// table is empty at this point, so existing numbers cannot clash with
							// it.
							base.DBMSAddUniques(Resources.PM_CLIENTORDERS, new List<Uniques>
							{
								new Uniques(Resources.PM_CLIENTORDERS_UNIQUE_NUMBER, new List<string>
								{
									Resources.PM_CLIENTORDERS_FIELDS_NUMBER
								})
							}, false);
						}
						if (storedVersion <= 22)
						{
							// Two flag columns on prices are added here. Step 25 adds two more,
							// built by different builder methods.
							base.DBMSAddColumn(Resources.PM_PRICES, this.BuildPriceCopyPricesToCatalogField());
							base.DBMSAddColumn(Resources.PM_PRICES, this.BuildPriceCopyQuantitiesToCatalogField());
							// Unlike step 3, the quantity columns start at index 0, so every
							// revision index gets one.
							for (int j = 0; j < RevisionsCount; j++)
							{
								base.DBMSAddColumn(Resources.PM_PRICESRECORDS, new Field(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + j.ToString((IFormatProvider)null), FieldType.Integer, -1, -1, true));
							}
							// A quantity range column of NText size 16 is added to prices after
							// all the per-revision quantity columns.
							base.DBMSAddColumn(Resources.PM_PRICES, new Field(Resources.PM_PRICES_FIELDS_QUANTITYRANGE, FieldType.NText, 16, -1, true));
						}
						if (storedVersion <= 23)
						{
							// The build type column is added and set to 1, the only value the
							// check above accepts apart from a missing one.
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBuildTypeField());
							NamedList namedList5 = new NamedList();
							namedList5.AddValue(Resources.PM_VERSION_FIELDS_BUILDTYPE, 1);
							// With a null filter every version row gets build type 1, although
							// only the first row is read at the top of this method.
							base.DBMSChangeRecords(Resources.PM_VERSION, null, namedList5);
						}
						if (storedVersion <= 24)
						{
							// The autoupdate tests column is added to the products table.
							base.DBMSAddColumn(Resources.PM_PRODUCTS, this.BuildAutoupdateTestsField());
						}
						if (storedVersion <= 25)
						{
							// These builders differ from the ones at step 22 and add two more
							// columns to the prices table.
							base.DBMSAddColumn(Resources.PM_PRICES, this.BuildPriceCopyPricesToCatalogFieldField());
							base.DBMSAddColumn(Resources.PM_PRICES, this.BuildPriceCopyQuantitiesToCatalogFieldField());
						}
						if (storedVersion <= 26)
						{
							// The state column must exist before steps 26 and 27 fill it.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_STATE, FieldType.Byte, -1, -1, true));
							namedValuesArray = new NamedValuesArray();
							// Orders with an approved value of 1 get the Approved state.
							namedValuesArray.AddValue(Resources.PM_CLIENTORDERS_FIELDS_APPROVED, 1);
							INamedList namedList2 = new NamedList();
							namedList2.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATE, (byte)ClientOrderStates.Approved);
							// Orders whose approved value is not 1 keep no state value from this
							// step.
							base.DBMSChangeRecords(Resources.PM_CLIENTORDERS, namedValuesArray, namedList2);
						}
						if (storedVersion <= 27)
						{
							// Every order that has a cancellation gets the Cancelled state.
							foreach (Guid orderId in from cancellation in this.GetAllCancellations()
												  select cancellation.OrderId)
							{
								// Each cancelled order is updated by its id, with one call per
								// cancellation. Step 27 runs after step 26, so an order that was
								// both approved and cancelled ends up Cancelled.
								namedValuesArray = new NamedValuesArray();
								namedValuesArray.AddValue(Resources.PM_FIELDS_ID, orderId);
								INamedList namedList2 = new NamedList();
								namedList2.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATE, (byte)ClientOrderStates.Cancelled);
								base.DBMSChangeRecords(Resources.PM_CLIENTORDERS, namedValuesArray, namedList2);
							}
						}
						if (storedVersion <= 28)
						{
							// The index is created on the client order id column of the contents
							// table. Rollbacks never go below 36, so no rollback step removes it.
							base.DBMSCreateIndex(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_INDEX_ORDERID, new List<string>
							{
								Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID
							});
						}
						if (storedVersion <= 29)
						{
							// The approved column becomes Boolean only after step 26 has used its
							// value 1 as a filter.
							base.DBMSChangeColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_APPROVED, FieldType.Boolean, -1, -1, true));
						}
						if (storedVersion <= 30)
						{
							// The exists flag column is added to products, and no values are
							// written for existing rows.
							base.DBMSAddColumn(Resources.PM_PRODUCTS, new Field(Resources.PM_PRODUCTS_FIELDS_EXISTS, FieldType.Boolean, -1, -1, true));
						}
						if (storedVersion <= 31)
						{
							base.DBMSAddColumn(Resources.PM_USERS, new Field(Resources.PM_USERS_FIELDS_GROUP, FieldType.Byte, -1, -1, true));
							// Users with admin 1 go to the Administrator group, and users with
							// admin 0 to the Manager group. The admin column is dropped only after
							// both updates, and rows whose admin value is neither 0 nor 1 keep a
							// null group.
							namedValuesArray = new NamedValuesArray();
							namedValuesArray.AddValue(Resources.PM_USERS_FIELDS_ADMIN, 1);
							INamedList namedList2 = new NamedList();
							namedList2.AddValue(Resources.PM_USERS_FIELDS_GROUP, (byte)UserGroups.Administrator);
							base.DBMSChangeRecords(Resources.PM_USERS, namedValuesArray, namedList2);
							namedValuesArray = new NamedValuesArray();
							namedValuesArray.AddValue(Resources.PM_USERS_FIELDS_ADMIN, 0);
							namedList2 = new NamedList();
							namedList2.AddValue(Resources.PM_USERS_FIELDS_GROUP, (byte)UserGroups.Manager);
							base.DBMSChangeRecords(Resources.PM_USERS, namedValuesArray, namedList2);
							// After this step, the Group property that the administrator check
							// above reads comes from the new column.
							base.DBMSDeleteColumn(Resources.PM_USERS, Resources.PM_USERS_FIELDS_ADMIN);
						}
						if (storedVersion <= 32)
						{
							// These three frozen price columns must exist before step 33 fills
							// them through SetClientOrderProductFrozenPrice.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, this.BuildClientOrderContentFrozenBasePriceField());
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, this.BuildClientOrderContentFrozenCatalogPriceField());
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, this.BuildClientOrderContentFrozenRetailPriceField());
						}
						if (storedVersion <= 33)
						{
							// productIds keeps each product id once, in the order it is first
							// seen, and is used as the query list for GetCatalogProducts.
							IList<Guid> productIds = new List<Guid>();
							Dictionary<Guid, Dictionary<Guid, int>> quantitiesByProduct = new Dictionary<Guid, Dictionary<Guid, int>>();
							// Order contents are grouped by product and then by client order.
							// Dictionary.Add throws if one order holds the same product twice.
							foreach (INamedList namedList3 in base.DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTORDERSCONTENT, null, null, new SortedColumn[0]))
							{
								Guid productId = (Guid)namedList3.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID);
								if (!productIds.Contains(productId))
								{
									productIds.Add(productId);
								}
								Guid orderId = (Guid)namedList3.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID);
								// The unboxing cast throws if a content row has a DBNull quantity,
								// and that cancels the upgrade.
								int quantity = (int)namedList3.GetValue(Resources.PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY);
								// For a product that was already seen, the dictionary stored for
								// it is used. Otherwise this new one is stored, so each product
								// maps to a single dictionary of order ids shared across its rows.
								Dictionary<Guid, int> quantitiesByOrder = new Dictionary<Guid, int>();
								if (quantitiesByProduct.ContainsKey(productId))
								{
									quantitiesByOrder = quantitiesByProduct[productId];
								}
								else
								{
									quantitiesByProduct.Add(productId, quantitiesByOrder);
								}
								quantitiesByOrder.Add(orderId, quantity);
								quantitiesByProduct[productId] = quantitiesByOrder;
							}
							// Retail ranges and points of sale are read once, before the loop, and
							// the same instances go to every SetClientOrderProductFrozenPrice
							// call.
							IList<RetailRange> retailRanges = this.RetailRanges;
							INamedHierarchy<PointOfSale> allPointsOfSales = this.GetAllPointsOfSales(false);
							// Frozen prices are set only for products returned by
							// GetCatalogProducts. Products that are not in the catalog are
							// skipped.
							foreach (CatalogProduct catalogProduct in this.GetCatalogProducts(productIds).Values)
							{
								// The indexer throws KeyNotFoundException if a returned catalog
								// product has an Id that is not among the product ids gathered
								// from the order contents.
								foreach (Guid clientOrderId in quantitiesByProduct[catalogProduct.Id].Keys)
								{
									// There is one call for each pair of catalog product and
									// client order. For example, a product in three orders gets
									// three calls.
									this.SetClientOrderProductFrozenPrice(clientOrderId, catalogProduct, allPointsOfSales, retailRanges);
								}
							}
						}
						// No step tests for version 34, so a database stored at 34 or at 35 starts
						// from here.
						if (storedVersion <= 35)
						{
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_KIND, FieldType.Byte, -1, -1, true));
						}
						if (storedVersion <= 36)
						{
							// This is the lowest step that a rollback can undo, because rollback
							// targets must be 36 or higher.
							base.DBMSAddColumn(Resources.PM_PRICES, this.BuildPriceAccumulateBrendsMaxDeepField());
						}
						// Step 37 adds the backup settings to the version table, and step 40 moves
						// them to the project parameters table. A database upgraded from 37 or
						// lower therefore creates these columns here, and step 40 removes them
						// again.
						if (storedVersion <= 37)
						{
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPathField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodDayField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodHourField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodMinuteField());
							INamedList namedList2 = new NamedList();
							// The defaults are an empty path, period 1, day 1, hour 0 and minute
							// 0. They go to every version row, because the filter is null.
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH, string.Empty);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD, (byte)1);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY, (byte)1);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR, 0);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE, 0);
							base.DBMSChangeRecords(Resources.PM_VERSION, null, namedList2);
						}
						if (storedVersion <= 38)
						{
							// The always in stock column is added to price records.
							base.DBMSAddColumn(Resources.PM_PRICESRECORDS, this.BuildAlwaysInStockField());
						}
						// No step tests for version 39, so a database stored at 39 or at 40 starts
						// from here.
						if (storedVersion <= 40)
						{
							// The value list is created first but filled only after all five
							// columns exist in the project parameters table.
							INamedList namedList2 = new NamedList();
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPathField());
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodField());
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodDayField());
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodHourField());
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodMinuteField());
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH, string.Empty);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD, (byte)1);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY, (byte)1);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR, 0);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE, 0);
							// Every project parameters row gets the default backup values. The
							// values held in the version table are not copied over before those
							// columns are dropped below.
							base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, namedList2);
							base.DBMSDeleteColumn(Resources.PM_VERSION, Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH);
							base.DBMSDeleteColumn(Resources.PM_VERSION, Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD);
							base.DBMSDeleteColumn(Resources.PM_VERSION, Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY);
							base.DBMSDeleteColumn(Resources.PM_VERSION, Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR);
							base.DBMSDeleteColumn(Resources.PM_VERSION, Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE);
							// The import folder column has to exist before the second change call
							// below writes to it.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildPriceImportFolderField());
							// namedList2 still holds the backup values set above, so this call
							// writes those values again along with the empty import folder.
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_PRICEIMPORTFOLDER, string.Empty);
							base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, namedList2);
						}
						if (storedVersion <= 41)
						{
							namedValuesArray = new NamedValuesArray();
							// Dealers whose kind is still null are set to Distributor. Rows that
							// already have a kind are not changed.
							namedValuesArray.AddValue(Resources.PM_DEALERS_FIELDS_KIND, DBNull.Value);
							INamedList namedList2 = new NamedList();
							namedList2.AddValue(Resources.PM_DEALERS_FIELDS_KIND, (byte)DealerKind.Distributor);
							base.DBMSChangeRecords(Resources.PM_DEALERS, namedValuesArray, namedList2);
						}
						if (storedVersion <= 42)
						{
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildDealersDefaultCurrencyField());
							INamedList namedList2 = new NamedList();
							// Every project parameters row gets Ruble as the dealers default
							// currency.
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_DEALERSDEFAULTCURRENCY, (byte)Currency.Ruble);
							base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, namedList2);
						}
						if (storedVersion <= 43)
						{
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, this.BuildDealersCurrencyExchangeField());
							INamedList namedList2 = new NamedList();
							// The value 70 is written to every project parameters row.
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_DEALERSCURRENCYEXCHANGE, 70);
							base.DBMSChangeRecords(Resources.PM_PROJECTPARAMS, null, namedList2);
						}
						if (storedVersion <= 44)
						{
							// The photo column is an Image field with a size of int.MaxValue.
							base.DBMSAddColumn(Resources.PM_PRODUCTS, new Field(Resources.PM_PRODUCTS_FIELDS_PHOTO, FieldType.Image, int.MaxValue, -1, true));
						}
						if (storedVersion <= 45)
						{
							// The shelved commits table is installed, and the rollback from 46 to
							// 45 drops it.
							this.InstallShelvedCommits(46);
						}
						if (storedVersion <= 46)
						{
							// The host, script file and key columns are added to points of sale.
							// The rollback from 47 to 46 removes all three.
							base.DBMSAddColumn(Resources.PM_POINTSOFSALES, new Field(Resources.PM_POINTSOFSALES_FIELDS_HOST, FieldType.NText, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_POINTSOFSALES, new Field(Resources.PM_POINTSOFSALES_FIELDS_SCRIPTFILE, FieldType.NText, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_POINTSOFSALES, new Field(Resources.PM_POINTSOFSALES_FIELDS_KEY, FieldType.NText, 1024, -1, true));
						}
						if (storedVersion <= 47)
						{
							// The purchase list flag column is added to dealers.
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST, FieldType.Boolean, -1, -1, true));
						}
						if (storedVersion <= 48)
						{
							base.DBMSAddColumn(Resources.PM_PRODUCTS, new Field(Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT, FieldType.NText, 255, -1, true));
						}
						// No step tests for version 49, so a database stored at 49 or at 50 starts
						// from here.
						if (storedVersion <= 50)
						{
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_FIRSTALWAYS, FieldType.Boolean, -1, -1, true));
						}
						if (storedVersion <= 51)
						{
							// The log table is installed here, and step 64 later changes two of
							// its columns.
							this.InstallLog(52);
						}
						if (storedVersion <= 52)
						{
							// These ten client columns come in together. The rollback from 53 to
							// 52 drops all ten, including the password column that step 65 removes
							// and the zip code that step 67 changes to text.
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_EMAIL, FieldType.NVarChar, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_PASSWORD, FieldType.NVarChar, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_LASTNAME, FieldType.NVarChar, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_FATHERNAME, FieldType.NVarChar, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_MOBILEPHONE, FieldType.NVarChar, 64, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_COUNTRY, FieldType.NVarChar, 256, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_ZIPCODE, FieldType.Integer, -1, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_REGION, FieldType.NVarChar, 256, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_METRO, FieldType.NVarChar, 256, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_SUBSCRIBE, FieldType.Boolean, -1, -1, true));
						}
						if (storedVersion <= 53)
						{
							// The dispatch number column is NVarChar with size 14.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER, FieldType.NVarChar, 14, -1, true));
						}
						if (storedVersion <= 54)
						{
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS, FieldType.Double, -1, -1, true));
						}
						if (storedVersion <= 55)
						{
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD, FieldType.Integer, -1, -1, true));
						}
						if (storedVersion <= 56)
						{
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_STATUS, FieldType.Byte, -1, -1, true));
						}
						if (storedVersion <= 57)
						{
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME, FieldType.DateTime, -1, -1, true));
						}
						if (storedVersion <= 58)
						{
							// The status history table is installed here, and step 79 indexes it
							// by client order.
							this.InstallClientOrdersStatusHistory(59);
						}
						if (storedVersion <= 59)
						{
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM, FieldType.Double, -1, -1, true));
						}
						if (storedVersion <= 60)
						{
							// The discount column is added to client orders, but the value 0 below
							// is written to the discount column of every client row, which step 17
							// created.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderDiscountField());
							INamedList namedList2 = new NamedList();
							namedList2.AddValue(Resources.PM_CLIENTS_FIELDS_DISCOUNT, 0);
							base.DBMSChangeRecords(Resources.PM_CLIENTS, null, namedList2);
						}
						if (storedVersion <= 61)
						{
							// The messages table is installed before the period column is added.
							// The rollback from 62 to 61 drops them in the opposite order.
							this.InstallMessages(62);
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD, FieldType.Integer, -1, -1, true));
						}
						if (storedVersion <= 62)
						{
							// The site API host, script file and key columns are added to project
							// parameters as NText of size 255.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIHOST, FieldType.NText, 255, -1, true));
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE, FieldType.NText, 255, -1, true));
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIKEY, FieldType.NText, 255, -1, true));
						}
						if (storedVersion <= 63)
						{
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderDeliveryKindField());
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderPaymentKindField());
						}
						if (storedVersion <= 64)
						{
							// Both log product columns become NText of size 1024. The rollback
							// from 65 to 64 sets them back to size 255.
							base.DBMSChangeColumn(Resources.PM_LOG, new Field(Resources.PM_LOG_FIELDS_PRODUCT1, FieldType.NText, 1024, -1, false));
							base.DBMSChangeColumn(Resources.PM_LOG, new Field(Resources.PM_LOG_FIELDS_PRODUCT2, FieldType.NText, 1024, -1, false));
						}
						if (storedVersion <= 65)
						{
							// The rollback from 66 to 65 adds back an empty password column, so
							// the values dropped here are not restored.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_PASSWORD);
						}
						if (storedVersion <= 66)
						{
							// The order comment column is changed to NVarChar with size 4000.
							base.DBMSChangeColumn(Resources.PM_CLIENTORDERS, new Field(Resources.PM_CLIENTORDERS_FIELDS_COMMENT, FieldType.NVarChar, 4000, -1, true));
						}
						if (storedVersion <= 67)
						{
							// The zip code changes from an integer to text through a temporary
							// column with a "_" suffix. The new column is filled, the old one
							// dropped, and the temporary one renamed. A null or negative code
							// becomes null, and 12345 becomes "12345".
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", FieldType.NVarChar, 256, -1, true));
							Dictionary<Guid, string> zipCodes = new Dictionary<Guid, string>();
							foreach (INamedList namedList6 in base.DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTS, null, null, new SortedColumn[0]))
							{
								object zipCode = namedList6.GetValue(Resources.PM_CLIENTS_FIELDS_ZIPCODE);
								if (zipCode is DBNull || (int)zipCode < 0)
								{
									// The empty string marks a value that becomes null when it is
									// written below.
									zipCode = string.Empty;
								}
								else
								{
									zipCode = ((int)zipCode).ToString((IFormatProvider)null);
								}
								// Dictionary.Add throws if two client rows share an id, which
								// aborts the whole transaction.
								zipCodes.Add((Guid)namedList6.GetValue(Resources.PM_FIELDS_ID), zipCode.ToString());
							}
							foreach (Guid clientId in zipCodes.Keys)
							{
								namedValuesArray = new NamedValuesArray();
								namedValuesArray.AddValue(Resources.PM_FIELDS_ID, clientId);
								INamedList namedList2 = new NamedList();
								string zipCode = zipCodes[clientId];
								// Every client is written, including those whose code becomes
								// null, because the dictionary holds an entry for each client row.
								if (!string.IsNullOrEmpty(zipCode))
								{
									namedList2.AddValue(Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", zipCode);
								}
								else
								{
									namedList2.AddValue(Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", DBNull.Value);
								}
								base.DBMSChangeRecords(Resources.PM_CLIENTS, namedValuesArray, namedList2);
							}
							// The old column is dropped only after every row has been copied. The
							// rename has to come after the drop, since both columns cannot share
							// one name.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_ZIPCODE);
							base.DBMSRenameColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", Resources.PM_CLIENTS_FIELDS_ZIPCODE);
						}
						if (storedVersion <= 68)
						{
							// The fee column is added to client orders.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderFeeField());
						}
						if (storedVersion <= 69)
						{
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID, FieldType.Integer, -1, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN, FieldType.NVarChar, 256, -1, true));
							// The three showcase user columns are added to clients together and
							// removed together by the rollback from 70 to 69.
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD, FieldType.NVarChar, 256, -1, true));
						}
						if (storedVersion <= 70)
						{
							// The showcase internal number column is added to client orders.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderShowcaseInternalNumberField());
						}
						if (storedVersion <= 71)
						{
							// Step 71 deletes every distributor order, then the cancellations that
							// do not belong to phone orders, and then every order that was not
							// placed by phone.
							foreach (DistributorOrder order in this.GetDistributorOrders(Constants.NullDate, Constants.NullDate))
							{
								this.DeleteDistributorOrder(order, true, true);
							}
							// The orders are keyed by id, which lets the cancellation filter below
							// test each cancellation's order id directly.
							Dictionary<Guid, ClientOrder> orders = this.GetClientOrders(null);
							// The cancellations are collected into a list before any of them are
							// deleted, so the deletions do not change the query being walked. A
							// cancellation is removed when its order is missing or was not placed
							// by phone.
							foreach (Cancellation removedCancellation in (from p in from cancellation in this.GetAllCancellations()
																	 select new
																	 {
																		 cancellation = cancellation,
																		 orderId = cancellation.OrderId
																	 }
																	 where !orders.ContainsKey(p.orderId) || orders[p.orderId].Kind != ClientOrderKind.ByPhone
																	 select p.cancellation).ToList<Cancellation>())
							{
								// Cancellations are removed before the orders they belong to,
								// which are deleted in the next loop.
								this.DeleteCancellation(removedCancellation);
							}
							INamedHierarchy<PointOfSale> allPointsOfSales = this.GetAllPointsOfSales(false);
							// Only orders placed by phone are kept. The list is built before
							// deleting so the orders dictionary is not enumerated while it
							// changes.
							foreach (ClientOrder clientOrder in (from order in orders.Values
																  where order.Kind != ClientOrderKind.ByPhone
																  select order).ToList<ClientOrder>())
							{
								// This call passes one more argument than the delete at step 21.
								this.DeleteClientOrder(clientOrder, true, false, allPointsOfSales);
							}
						}
						// No step tests for version 72, so a database stored at 72 or at 73 starts
						// from here.
						if (storedVersion <= 73)
						{
							// The showcase user point of sale column is added to clients as
							// UniqueAscii.
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE, FieldType.UniqueAscii, -1, -1, true));
						}
						if (storedVersion <= 74)
						{
							// The four frozen product name and article columns are added to client
							// order contents, and the rollback from 75 to 74 removes them.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME, FieldType.NText, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE, FieldType.NText, 255, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME, FieldType.NText, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE, FieldType.NText, 255, -1, true));
						}
						if (storedVersion <= 75)
						{
							// Seven contact and ordering columns are added to dealers, and the
							// rollback from 76 to 75 drops all of them.
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_PHONE, FieldType.NText, 64, -1, true));
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_EMAIL, FieldType.NText, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_SENDMAIL, FieldType.Boolean, -1, -1, true));
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_ADDRESS, FieldType.NText, 1024, -1, true));
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_COMMENT, FieldType.NText, 4000, -1, true));
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_PRIORITY, FieldType.Byte, -1, -1, true));
							base.DBMSAddColumn(Resources.PM_DEALERS, new Field(Resources.PM_DEALERS_FIELDS_ORDER, FieldType.Integer, -1, -1, true));
						}
						if (storedVersion <= 76)
						{
							// The dealer delta column is added to project parameters.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_DEALERDELTA, FieldType.Double, -1, -1, true));
						}
						if (storedVersion <= 77)
						{
							// The dealers balance history table is installed, and the rollback
							// from 78 to 77 drops it.
							this.InstallDealersBalanceHistory(78);
						}
						if (storedVersion <= 78)
						{
							// The content id column on distributor orders is added before the
							// contents table is installed. The rollback from 79 to 78 removes them
							// in the opposite order.
							base.DBMSAddColumn(Resources.PM_DISTRIBUTORORDERS, this.BuildDistributorOrderContentIdField());
							this.InstallDistributorsOrdersContents(79);
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS, FieldType.NVarChar, 4000, -1, true));
						}
						if (storedVersion <= 79)
						{
							// The two indexes are on the client id of client orders and the client
							// order of the status history.
							base.DBMSCreateIndex(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_INDEX_CLIENTID, new List<string>
							{
								Resources.PM_CLIENTORDERS_FIELDS_CLIENTID
							});
							base.DBMSCreateIndex(Resources.PM_ORDERSSTATUSHISTORY, Resources.PM_ORDERSSTATUSHISTORY_INDEX_CLIENTORDER, new List<string>
							{
								Resources.PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER
							});
						}
						if (storedVersion <= 80)
						{
							// The hang date column is added to distributor order contents.
							base.DBMSAddColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE, FieldType.DateTime, -1, -1, true));
						}
						if (storedVersion <= 81)
						{
							// The distributor id column is added to distributor order contents as
							// UniqueAscii.
							base.DBMSAddColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID, FieldType.UniqueAscii, -1, -1, true));
						}
						if (storedVersion <= 82)
						{
							// The email column of the status history is VarBinary with size 16000.
							base.DBMSAddColumn(Resources.PM_ORDERSSTATUSHISTORY, new Field(Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL, FieldType.VarBinary, 16000, -1, true));
						}
						if (storedVersion <= 83)
						{
							// The product id column is added to distributor order contents as
							// UniqueAscii.
							base.DBMSAddColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID, FieldType.UniqueAscii, -1, -1, true));
						}
						if (storedVersion <= 84)
						{
							// The hidden flag column is added to distributor order contents.
							base.DBMSAddColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN, FieldType.Boolean, -1, -1, true));
						}
						if (storedVersion <= 85)
						{
							// Null results are cached too, so a content id that repeats across
							// rows is looked up once and added to the orphan list once.
							Dictionary<Guid, DistributorOrder> ordersByContentId = new Dictionary<Guid, DistributorOrder>();
							IList<Guid> orphanContentIds = new List<Guid>();
							// The rows are copied into a list before anything is deleted from the
							// table. Each content id is looked up only once, and ids with no
							// matching distributor order are deleted in one call.
							foreach (INamedList namedList7 in base.DBMSWalkRecordsByKnownFields(Resources.PM_DISTRIBUTORSORDERSCONTENTS, null, null, new SortedColumn[0]).ToList<INamedList>())
							{
								Guid contentId = (Guid)namedList7.GetValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID);
								DistributorOrder distributorOrderByContentId = null;
								if (!ordersByContentId.ContainsKey(contentId))
								{
									distributorOrderByContentId = this.GetDistributorOrderByContentId(contentId);
									if (distributorOrderByContentId == null)
									{
										orphanContentIds.Add(contentId);
									}
									ordersByContentId.Add(contentId, distributorOrderByContentId);
								}
							}
							// Nothing is deleted when every content id has a matching distributor
							// order.
							if (orphanContentIds.Count > 0)
							{
								namedValuesArray = new NamedValuesArray();
								namedValuesArray.AddValue(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_CONTENTID, orphanContentIds.ToArray<Guid>());
								base.DBMSDeleteRecords(Resources.PM_DISTRIBUTORSORDERSCONTENTS, namedValuesArray);
							}
						}
						if (storedVersion <= 86)
						{
							// The lock client orders download column is added to project
							// parameters.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD, FieldType.Integer, -1, -1, true));
						}
						if (storedVersion <= 87)
						{
							// The lock download date column is added to project parameters.
							base.DBMSAddColumn(Resources.PM_PROJECTPARAMS, new Field(Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE, FieldType.DateTime, -1, -1, true));
						}
						if (storedVersion <= 88)
						{
							// The deleted from client order column is added before
							// ProcessHangedOrderRows runs, within the same transaction.
							base.DBMSAddColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, new Field(Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER, FieldType.Boolean, -1, -1, true));
							// A null dictionary is passed by reference. ProcessHangedOrderRows may
							// set it, and the result is not used here.
							Dictionary<string, List<DistributorOrderRow>> hangedRows = null;
							this.ProcessHangedOrderRows(null, ref hangedRows);
						}
						if (storedVersion <= 89)
						{
							// The product add date column is added to client order contents.
							base.DBMSAddColumn(Resources.PM_CLIENTORDERSCONTENT, new Field(Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE, FieldType.DateTime, -1, -1, true));
						}
						if (storedVersion <= 90)
						{
							// The three columns for stop symbols, stop replacements and minimum
							// price on prices are removed together by the first rollback step.
							base.DBMSAddColumn(Resources.PM_PRICES, new Field(Resources.PM_PRICES_FIELDS_STOPSYMBOLS, FieldType.NText, 4000, -1, true));
							base.DBMSAddColumn(Resources.PM_PRICES, new Field(Resources.PM_PRICES_FIELDS_STOPREPLACEMENTS, FieldType.NText, 4000, -1, true));
							base.DBMSAddColumn(Resources.PM_PRICES, new Field(Resources.PM_PRICES_FIELDS_MINPRICE, FieldType.Double, -1, -1, true));
						}
					}
					else
					{
						// For example, rolling back from CurrentVersion to 36 runs every step
						// below.
						Trace.Message("Downgrading from " + storedVersion.ToString() + " to " + rollbackVersion.ToString() + "...");
						// Each rollback step "storedVersion >= N+1 && rollbackVersion <= N" undoes
						// the upgrade step for N. The steps run from newest to oldest, so a column is
						// dropped only after everything added later has been removed. The first
						// test uses CurrentVersion because it undoes the newest step.
						if (storedVersion >= CurrentVersion && rollbackVersion <= 90)
						{
							// This step undoes step 90 and is the only rollback step gated on
							// CurrentVersion rather than on a fixed number.
							base.DBMSDeleteColumn(Resources.PM_PRICES, Resources.PM_PRICES_FIELDS_STOPSYMBOLS);
							base.DBMSDeleteColumn(Resources.PM_PRICES, Resources.PM_PRICES_FIELDS_STOPREPLACEMENTS);
							base.DBMSDeleteColumn(Resources.PM_PRICES, Resources.PM_PRICES_FIELDS_MINPRICE);
						}
						if (storedVersion >= 90 && rollbackVersion <= 89)
						{
							// This removes the product add date column added by step 89.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE);
						}
						if (storedVersion >= 89 && rollbackVersion <= 88)
						{
							// This removes the deleted from client order column added by step 88.
							base.DBMSDeleteColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DELETEDFROMCLIENTORDER);
						}
						if (storedVersion >= 88 && rollbackVersion <= 87)
						{
							// This removes the lock download date column added by step 87.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD_DATE);
						}
						if (storedVersion >= 87 && rollbackVersion <= 86)
						{
							// This removes the lock download column added by step 86.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_LOCK_CLIENTORDERS_DOWNLOAD);
						}
						// Step 85 only deletes rows and has no rollback step, so orphan content
						// rows removed there are not restored.
						if (storedVersion >= 85 && rollbackVersion <= 84)
						{
							base.DBMSDeleteColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HIDDEN);
						}
						if (storedVersion >= 84 && rollbackVersion <= 83)
						{
							// This removes the product id column added by step 83.
							base.DBMSDeleteColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_PRODUCTID);
						}
						if (storedVersion >= 83 && rollbackVersion <= 82)
						{
							// This removes the status history email column added by step 82.
							base.DBMSDeleteColumn(Resources.PM_ORDERSSTATUSHISTORY, Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL);
						}
						if (storedVersion >= 82 && rollbackVersion <= 81)
						{
							// This removes the distributor id column added by step 81.
							base.DBMSDeleteColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_DISTRIBUTOR_ID);
						}
						if (storedVersion >= 81 && rollbackVersion <= 80)
						{
							// This removes the hang date column added by step 80.
							base.DBMSDeleteColumn(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_FIELDS_HANGDATE);
						}
						if (storedVersion >= 80 && rollbackVersion <= 79)
						{
							// The indexes are removed before the rollback from 79 to 78 drops the
							// distributor order contents table, and before the rollback from 59 to
							// 58 drops the status history table.
							base.DBMSDeleteIndex(Resources.PM_ORDERSSTATUSHISTORY, Resources.PM_ORDERSSTATUSHISTORY_INDEX_CLIENTORDER);
							base.DBMSDeleteIndex(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_INDEX_CLIENTID);
							base.DBMSDeleteIndex(Resources.PM_DISTRIBUTORSORDERSCONTENTS, Resources.PM_DISTRIBUTORSORDERSCONTENTS_INDEX_CONTENTID);
						}
						if (storedVersion >= 79 && rollbackVersion <= 78)
						{
							// The client order contents column goes first, then the contents
							// table, then the distributor orders column, which reverses the order
							// of step 78.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_FIELDS_USINGDISTRIBUTORSORDERS);
							base.DBMSDeleteTable(Resources.PM_DISTRIBUTORSORDERSCONTENTS);
							// The column name comes from the same builder that step 78 uses, so
							// both name the same column.
							base.DBMSDeleteColumn(Resources.PM_DISTRIBUTORORDERS, this.BuildDistributorOrderContentIdField().Name);
						}
						if (storedVersion >= 78 && rollbackVersion <= 77)
						{
							// This drops the balance history table installed by step 77.
							base.DBMSDeleteTable(Resources.PM_DEALERSBALANCEHISTORY);
						}
						if (storedVersion >= 76 && rollbackVersion <= 75)
						{
							// This removes the seven dealer columns added by step 75.
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_PHONE);
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_EMAIL);
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_SENDMAIL);
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_ADDRESS);
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_COMMENT);
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_PRIORITY);
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_ORDER);
						}
						if (storedVersion >= 75 && rollbackVersion <= 74)
						{
							// This removes the four frozen product columns added by step 74.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME);
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE);
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME);
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERSCONTENT, Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE);
						}
						if (storedVersion >= 74 && rollbackVersion <= 73)
						{
							// This removes the showcase user point of sale column added by step
							// 73.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPOINTOFSALE);
						}
						// Step 71 has no rollback step, so orders and cancellations deleted there
						// stay deleted.
						if (storedVersion >= 71 && rollbackVersion <= 70)
						{
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderShowcaseInternalNumberField().Name);
						}
						if (storedVersion >= 70 && rollbackVersion <= 69)
						{
							// This removes the three showcase user columns added by step 69.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERID);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERLOGIN);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_SHOWCASEUSERPASSWORD);
						}
						if (storedVersion >= 69 && rollbackVersion <= 68)
						{
							// The fee column name is taken from the builder used at step 68.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderFeeField().Name);
						}
						if (storedVersion >= 68 && rollbackVersion <= 67)
						{
							// This reverses the zip code change through the same "_" column. Text
							// that does not parse as an integer, including null (the "as string"
							// cast gives null for DBNull), becomes -1 and is then stored as null.
							// For example, "12345" becomes 12345, and "" becomes null.
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", FieldType.Integer, -1, -1, true));
							// Step 52's rollback, if it runs later, drops this integer zip code
							// column.
							Dictionary<Guid, int> zipCodes = new Dictionary<Guid, int>();
							foreach (INamedList namedList8 in base.DBMSWalkRecordsByKnownFields(Resources.PM_CLIENTS, null, null, new SortedColumn[0]))
							{
								int zipCode = -1;
								if (!int.TryParse(namedList8.GetValue(Resources.PM_CLIENTS_FIELDS_ZIPCODE) as string, out zipCode))
								{
									zipCode = -1;
								}
								// Dictionary.Add throws if two client rows share an id, which
								// cancels the whole rollback.
								zipCodes.Add((Guid)namedList8.GetValue(Resources.PM_FIELDS_ID), zipCode);
							}
							foreach (Guid clientId in zipCodes.Keys)
							{
								namedValuesArray = new NamedValuesArray();
								namedValuesArray.AddValue(Resources.PM_FIELDS_ID, clientId);
								INamedList namedList2 = new NamedList();
								int zipCode = zipCodes[clientId];
								// A code of 0 is kept, while a parsed negative value such as "-5"
								// is stored as null.
								if (zipCode >= 0)
								{
									namedList2.AddValue(Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", zipCode);
								}
								else
								{
									namedList2.AddValue(Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", DBNull.Value);
								}
								base.DBMSChangeRecords(Resources.PM_CLIENTS, namedValuesArray, namedList2);
							}
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_ZIPCODE);
							base.DBMSRenameColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_ZIPCODE + "_", Resources.PM_CLIENTS_FIELDS_ZIPCODE);
						}
						if (storedVersion >= 66 && rollbackVersion <= 65)
						{
							// The password column comes back empty, because step 65 dropped its
							// values.
							base.DBMSAddColumn(Resources.PM_CLIENTS, new Field(Resources.PM_CLIENTS_FIELDS_PASSWORD, FieldType.NVarChar, 1024, -1, true));
						}
						if (storedVersion >= 65 && rollbackVersion <= 64)
						{
							// This reverses step 64 and sets both log product columns back to
							// NText of size 255.
							base.DBMSChangeColumn(Resources.PM_LOG, new Field(Resources.PM_LOG_FIELDS_PRODUCT1, FieldType.NText, 255, -1, false));
							base.DBMSChangeColumn(Resources.PM_LOG, new Field(Resources.PM_LOG_FIELDS_PRODUCT2, FieldType.NText, 255, -1, false));
						}
						if (storedVersion >= 64 && rollbackVersion <= 63)
						{
							// Payment kind is removed before delivery kind, the reverse of the
							// order in which step 63 adds them.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderPaymentKindField().Name);
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderDeliveryKindField().Name);
						}
						if (storedVersion >= 63 && rollbackVersion <= 62)
						{
							// This removes the three site API columns added by step 62.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIHOST);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_SITEAPISCRIPTFILE);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_SITEAPIKEY);
						}
						if (storedVersion >= 62 && rollbackVersion <= 61)
						{
							// The column is dropped before the messages table, the reverse of step
							// 61.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_MESSAGESPERIOD);
							base.DBMSDeleteTable(Resources.PM_MESSAGES);
						}
						if (storedVersion >= 61 && rollbackVersion <= 60)
						{
							// The discount column name is taken from the builder used at step 60.
							// The client discounts set to 0 there are left as they are.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, this.BuildClientOrderDiscountField().Name);
						}
						if (storedVersion >= 60 && rollbackVersion <= 59)
						{
							// This removes the frozen sum column added by step 59.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_FIELDS_FROZENSUM);
						}
						if (storedVersion >= 59 && rollbackVersion <= 58)
						{
							// The index on this table was already dropped by the rollback from 80
							// to 79.
							base.DBMSDeleteTable(Resources.PM_ORDERSSTATUSHISTORY);
						}
						if (storedVersion >= 58 && rollbackVersion <= 57)
						{
							// This removes the last site order time column added by step 57.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_LASTSITEORDERTIME);
						}
						if (storedVersion >= 57 && rollbackVersion <= 56)
						{
							// This removes the status column added by step 56.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_FIELDS_STATUS);
						}
						if (storedVersion >= 56 && rollbackVersion <= 55)
						{
							// This removes the site orders period column added by step 55.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, Resources.PM_PROJECTPARAMS_FIELDS_SITEORDERSPERIOD);
						}
						if (storedVersion >= 55 && rollbackVersion <= 54)
						{
							// This removes the logistics column added by step 54.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_FIELDS_LOGISTICS);
						}
						if (storedVersion >= 54 && rollbackVersion <= 53)
						{
							// This removes the dispatch number column added by step 53.
							base.DBMSDeleteColumn(Resources.PM_CLIENTORDERS, Resources.PM_CLIENTORDERS_FIELDS_DISPATCHNUMBER);
						}
						if (storedVersion >= 53 && rollbackVersion <= 52)
						{
							// The password column dropped here is the one that the rollback from
							// 66 to 65 added back earlier in the same run.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_EMAIL);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_PASSWORD);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_LASTNAME);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_FATHERNAME);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_MOBILEPHONE);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_COUNTRY);
							// The zip code dropped here is the integer column that the rollback
							// from 68 to 67 restored earlier in the same run.
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_ZIPCODE);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_REGION);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_METRO);
							base.DBMSDeleteColumn(Resources.PM_CLIENTS, Resources.PM_CLIENTS_FIELDS_SUBSCRIBE);
						}
						if (storedVersion >= 52 && rollbackVersion <= 51)
						{
							// The log table is dropped after the rollback from 65 to 64 has
							// changed its columns.
							base.DBMSDeleteTable(Resources.PM_LOG);
						}
						if (storedVersion >= 51 && rollbackVersion <= 50)
						{
							// This removes the first always column added by step 50.
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_FIRSTALWAYS);
						}
						if (storedVersion >= 49 && rollbackVersion <= 48)
						{
							// This removes the photo format column added by step 48.
							base.DBMSDeleteColumn(Resources.PM_PRODUCTS, Resources.PM_PRODUCTS_FIELDS_PHOTOFORMAT);
						}
						if (storedVersion >= 48 && rollbackVersion <= 47)
						{
							// This removes the purchase list column added by step 47.
							base.DBMSDeleteColumn(Resources.PM_DEALERS, Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST);
						}
						if (storedVersion >= 47 && rollbackVersion <= 46)
						{
							// This removes the three point of sale columns added by step 46.
							base.DBMSDeleteColumn(Resources.PM_POINTSOFSALES, Resources.PM_POINTSOFSALES_FIELDS_HOST);
							base.DBMSDeleteColumn(Resources.PM_POINTSOFSALES, Resources.PM_POINTSOFSALES_FIELDS_SCRIPTFILE);
							base.DBMSDeleteColumn(Resources.PM_POINTSOFSALES, Resources.PM_POINTSOFSALES_FIELDS_KEY);
						}
						if (storedVersion >= 46 && rollbackVersion <= 45)
						{
							// This drops the shelved commits table installed by step 45.
							base.DBMSDeleteTable(Resources.PM_SHELVEDCOMMITS);
						}
						if (storedVersion >= 45 && rollbackVersion <= 44)
						{
							// This removes the photo column added by step 44.
							base.DBMSDeleteColumn(Resources.PM_PRODUCTS, Resources.PM_PRODUCTS_FIELDS_PHOTO);
						}
						if (storedVersion >= 44 && rollbackVersion <= 43)
						{
							// This removes the currency exchange column added by step 43.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildDealersCurrencyExchangeField().Name);
						}
						if (storedVersion >= 43 && rollbackVersion <= 42)
						{
							// This removes the default currency column added by step 42.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildDealersDefaultCurrencyField().Name);
						}
						// This undoes step 40. The backup columns go back to the version table
						// with their default values, and the project parameter columns, including
						// the import folder, are dropped.
						if (storedVersion >= 41 && rollbackVersion <= 40)
						{
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPathField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodDayField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodHourField());
							base.DBMSAddColumn(Resources.PM_VERSION, this.BuildBackupPeriodMinuteField());
							INamedList namedList2 = new NamedList();
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPATH, string.Empty);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD, (byte)1);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_DAY, (byte)1);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_HOUR, 0);
							namedList2.AddValue(Resources.PM_PROJECTPARAMS_FIELDS_BACKUPPERIOD_MINUTE, 0);
							// The null filter writes the defaults to every version row. The values
							// held in project parameters are not copied back.
							base.DBMSChangeRecords(Resources.PM_VERSION, null, namedList2);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPathField().Name);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodField().Name);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodDayField().Name);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodHourField().Name);
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildBackupPeriodMinuteField().Name);
							// The import folder column is dropped here as well, because step 40
							// added it along with the backup columns.
							base.DBMSDeleteColumn(Resources.PM_PROJECTPARAMS, this.BuildPriceImportFolderField().Name);
						}
						if (storedVersion >= 39 && rollbackVersion <= 38)
						{
							// This removes the always in stock column added by step 38.
							base.DBMSDeleteColumn(Resources.PM_PRICESRECORDS, this.BuildAlwaysInStockField().Name);
						}
						if (storedVersion >= 38 && rollbackVersion <= 37)
						{
							// When the target is 37 or lower, the rollback from 41 to 40 has just
							// added these columns back, and this step removes them again. For
							// example, rolling back from 41 to 36 runs both steps.
							base.DBMSDeleteColumn(Resources.PM_VERSION, this.BuildBackupPathField().Name);
							base.DBMSDeleteColumn(Resources.PM_VERSION, this.BuildBackupPeriodField().Name);
							base.DBMSDeleteColumn(Resources.PM_VERSION, this.BuildBackupPeriodDayField().Name);
							base.DBMSDeleteColumn(Resources.PM_VERSION, this.BuildBackupPeriodHourField().Name);
							base.DBMSDeleteColumn(Resources.PM_VERSION, this.BuildBackupPeriodMinuteField().Name);
						}
						if (storedVersion >= 37 && rollbackVersion <= 36)
						{
							// This is the last step a rollback can reach, because the target is
							// never below 36.
							base.DBMSDeleteColumn(Resources.PM_PRICES, this.BuildPriceAccumulateBrendsMaxDeepField().Name);
						}
					}
					// The new version is written last, inside the transaction, so it changes only
					// if every step above succeeded. A rollback stores rollbackVersion, and an
					// upgrade stores CurrentVersion.
					INamedList namedList9 = new NamedList();
					namedList9.AddValue(Resources.PM_VERSION_FIELDS_VERSION, rollbackRequested ? rollbackVersion : CurrentVersion);
					// With a null filter every version row gets the new number.
					base.DBMSChangeRecords(Resources.PM_VERSION, null, namedList9);
				}
				catch (Exception ex)
				{
					// The full exception text is traced before the cancel.
					Trace.Message(ex.ToString());
					// The cancel uses the same transaction name that DBMSStartTransaction
					// received.
					base.DBMSCancelAllTransactions("PROJECTVERSIONUPGRADE");
					// The exception reaches the caller after the cancel, so the listeners below
					// are never started.
					throw ex;
				}
				// The transaction is committed only after the try block ends without an exception.
				base.DBMSEndTransaction("PROJECTVERSIONUPGRADE");
			}
			else if (storedVersion > CurrentVersion)
			{
				// A database newer than the code is refused without starting a transaction or the
				// listeners.
				throw new PMVersionException(storedVersion, CurrentVersion, null);
			}
			// The listeners start only after the version checks and any upgrade or rollback have
			// finished without throwing.
			this.ListenSites();
			// Message listening starts only after site listening has been set up.
			this.ListenMessages();
		}
	}
}
