/*
 * Keeps dealer balance history rows, dealer flags and records, brands, categories, users and price
 * revision slots in the database through the DBMS helper methods. Every method that writes first
 * checks that the current user is in the Administrator or Comparer group; DeleteUser requires
 * Administrator alone. The balance methods and the dealer flag and kind setters each run their
 * writes inside a named transaction that is cancelled on any exception and ended only on success.
 * SetDealerActive and SetDealerKind take snapshots of disabled-dealer price record indexes before
 * the update and pass them to MarkSuspiciousCatalogProducts afterwards. AddRevision either raises
 * a price's revision count or, once RevisionsCount is reached, shifts every revision slot down by
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.Basement;
using FENVINEX.DBMS;
using PriceMatcher.Core.Properties;
using TableFieldName = FENVINEX.DBMS.SQLProvider.TableFieldName;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        #region Баланс и признаки поставщиков
        /// <summary>
        /// Reads one balance history row by id. First() throws if no row matches, so the id must
        /// exist. The fields are unboxed with direct casts, so the columns must hold exactly Guid,
        /// DateTime and double values.
        /// </summary>
        public DealerBalanceHistory GetDealerBalanceById(Guid balance_id)
        {
            DealerBalanceHistory  res = new DealerBalanceHistory();
            NamedValuesArray filter = new NamedValuesArray();

            filter.AddValue(Resources.PM_FIELDS_ID, balance_id);
            INamedList fnd = DBMSWalkRecordsByKnownFields(Resources.PM_DEALERSBALANCEHISTORY, filter).First();
            
            res.Id = (Guid)fnd.GetValue(Resources.PM_FIELDS_ID);
            res.DealerId = (Guid)fnd.GetValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID);
            res.Date = (DateTime)fnd.GetValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DATE);
            res.Fee = (double)fnd.GetValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_FEE);

            return res;
        }

        /// <summary>
        /// Appends a balance history row with a caller-supplied id, stamped with DateTime.Now,
        /// which is local time rather than UTC.
        /// </summary>
        public void AddBalance(Guid id, Guid dealerId, double fee)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // The same transaction name is passed to start, cancel and end, which ties the three
            // calls together.
            DBMSStartTransaction("DEALERBALANCEADD");

            try
            {
                INamedList filter = new NamedList();

                filter.AddValue(Resources.PM_FIELDS_ID, id);
                filter.AddValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID, dealerId);
                filter.AddValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DATE, DateTime.Now);
                filter.AddValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_FEE, fee);
                DBMSAddRow(Resources.PM_DEALERSBALANCEHISTORY, filter);
            }
            catch(Exception ex)
            {
                // Cancelling before rethrowing means a failed insert leaves no row behind.
                DBMSCancelAllTransactions("DEALERBALANCEADD");
                throw ex;
            }
            // Placed after the try block, so it is reached only when the insert did not throw.
            DBMSEndTransaction("DEALERBALANCEADD");
        }

        /// <summary>
        /// Updates only the fee column of the balance row with this id; its dealer and date are
        /// left unchanged.
        /// </summary>
        public void ChangeBalance(Guid balance_id, double newfee)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            DBMSStartTransaction("DEALERBALANCECHANGE");

            try
            {
                // filter selects the rows to change and filter2 holds the new column values;
                // DBMSChangeRecords takes them in that order.
                NamedValuesArray filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_FIELDS_ID, balance_id);

                INamedList filter2 = new NamedList();
                filter2.AddValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_FEE, newfee);

                DBMSChangeRecords(Resources.PM_DEALERSBALANCEHISTORY, filter, filter2);
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("DEALERBALANCECHANGE");
                throw ex;
            }

            DBMSEndTransaction("DEALERBALANCECHANGE");
        }

        /// <summary>
        /// Removes one balance history row by id inside its own transaction.
        /// </summary>
        public void DeleteBalance(Guid balance_id)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            DBMSStartTransaction("DEALERBALANCEDELETE");

            try
            {
                NamedValuesArray filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_FIELDS_ID, balance_id);
                DBMSDeleteRecords(Resources.PM_DEALERSBALANCEHISTORY, filter);
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("DEALERBALANCEDELETE");
                throw ex;
            }

            DBMSEndTransaction("DEALERBALANCEDELETE");
        }

        public void SetDealerFirstAlways(Guid dealerId, bool firstAlways)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            DBMSStartTransaction("DEALERFIRSTALWAYSCHANGE");

            try
            {
                NamedValuesArray filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_FIELDS_ID, dealerId);

                INamedList filter2 = new NamedList();
                // The flag is stored as the integer 1 or 0, matching how ChangeDealer and
                // AddDealer write it.
                filter2.AddValue(Resources.PM_DEALERS_FIELDS_FIRSTALWAYS, firstAlways ? 1 : 0);

                DBMSChangeRecords(Resources.PM_DEALERS, filter, filter2);
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("DEALERFIRSTALWAYSCHANGE");
                throw ex;
            }

            DBMSEndTransaction("DEALERFIRSTALWAYSCHANGE");
        }


        public void SetDealerActive(Guid dealerId, bool active)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // Both index maps are taken before the update and outside the transaction, so
            // MarkSuspiciousCatalogProducts can compare the old disabled-dealer state with the new
            // one. Taking them after the change would lose the old state.
            Dictionary<int, bool> oldWasEnabledDealerOfCompetitor = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
            Dictionary<int, bool> oldWasEnabledDealerOfDistributor = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);
            
            DBMSStartTransaction("DEALERACTIVECHANGE");

            try
            {
                NamedValuesArray filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_FIELDS_ID, dealerId);

                INamedList filter2 = new NamedList();
                filter2.AddValue(Resources.PM_DEALERS_FIELDS_ACTIVE, active ? 1 : 0);

                DBMSChangeRecords(Resources.PM_DEALERS, filter, filter2);
                // Runs inside the same transaction, so a failure while marking products also
                // cancels the active flag change.
                MarkSuspiciousCatalogProducts(oldWasEnabledDealerOfCompetitor, oldWasEnabledDealerOfDistributor, GetAllDealers(true));
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("DEALERACTIVECHANGE");
                throw ex;
            }

            DBMSEndTransaction("DEALERACTIVECHANGE");
        }

        /// <summary>
        /// Follows the same snapshot, update and mark sequence as SetDealerActive, but writes the
        /// kind as a byte.
        /// </summary>
        public void SetDealerKind(Guid dealerId, DealerKind newKind)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            Dictionary<int, bool> oldWasEnabledDealerOfCompetitor = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsCompetitor);
            Dictionary<int, bool> oldWasEnabledDealerOfDistributor = GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.DisabledDealer | SpecialDealerKinds.IsDistributor);

            // The filter is built before the transaction starts; only the update and the marking
            // run inside it.
            NamedValuesArray filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_FIELDS_ID, dealerId);

            DBMSStartTransaction("DEALERKINDCHANGE");

            try
            {
                INamedList filter2 = new NamedList();
                filter2.AddValue(Resources.PM_DEALERS_FIELDS_KIND, (byte)newKind);

                DBMSChangeRecords(Resources.PM_DEALERS, filter, filter2);
                // Passes false to GetAllDealers, where SetDealerActive passes true.
                MarkSuspiciousCatalogProducts(oldWasEnabledDealerOfCompetitor, oldWasEnabledDealerOfDistributor, GetAllDealers(false));
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("DEALERKINDCHANGE");
                throw ex;
            }

            DBMSEndTransaction("DEALERKINDCHANGE");
        }
        #endregion


        /// <summary>
        /// Applies three guards before deleting: at least one other administrator must remain, the
        /// user cannot delete themselves, and the user must not be connected.
        /// </summary>
        public void DeleteUser(User user)
        {
            CheckCurrentUserRights(UserGroups.Administrator);

            // Starts as true so that deleting a non-administrator skips the search entirely.
            bool foundAnotherAdmin = true;

            if (user.Group == UserGroups.Administrator)
                foundAnotherAdmin = System.Linq.Enumerable.Any<User>(this.WalkAllUsers(), delegate(User otherUser)
                {
                    // Names are compared in lower case. For example, with administrators Root and
                    // Boss, deleting Root finds Boss and goes on. With Root as the only
                    // administrator, PMUserDeleteException is thrown.
                    return otherUser.Group == UserGroups.Administrator && otherUser.Name.ToLower() != user.Name.ToLower();
                });

            if (!foundAnotherAdmin)
                throw new PMUserDeleteException(user.Name, null);


            NamedValuesArray filter = new NamedValuesArray();

            // Deleting your own login is refused, and the comparison ignores case.
            if (user.Name.ToLower() == GetCurrentLogin().ToLower())
                throw new PMUserDeleteSelfException(null);

            List<string> lConnectedLogins = new List<string>();
            lConnectedLogins.AddRange(DBMSGetConnectedLogins());

            // List.Contains is case-sensitive and the lookup uses the lowercased name, so a match
            // needs the connected login in lowercase form.
            if(lConnectedLogins.Contains(user.Name.ToLower()))
                throw new PMUserDeleteConnectedException(user.Name, null);

            // The delete filters on the name exactly as given, not lowercased.
            filter.AddValue(Resources.PM_FIELDS_NAME, user.Name);
            DBMSDeleteRecords(Resources.PM_USERS, filter);
        }

        public void DeleteBrend(Guid brendId)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            // The undefined brand returned by GetUndefinedBrend can never be deleted.
            if (GetUndefinedBrend().Id == brendId)
                throw new PMUndefinedBrendDeleteException(null);

            NamedValuesArray filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_FIELDS_ID, brendId);

            // Well, if commit caught exception and it differ from WebException then this
            // mean that it's not a network communications issue...
            try
            { 
                // The showcase commit runs before the local delete. Only a WebResponseException is
                // logged and swallowed; any other exception propagates and leaves the brand row in
                // place.
                this.CommitToShowcase(CommitKinds.DeleteBrend, brendId, null, false, null, false, null, null, null);
            }
            catch (FENVINEX.ExternalData.WebResponseException ex)
            { 
                base.WindowsLog.Write(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
  
            // Reached after a successful commit or after a logged web response failure.
            DBMSDeleteRecords(Resources.PM_BRENDS, filter);
        }

        /// <summary>
        /// Deletes the dealer row first and then every balance history row that carries its id.
        /// Neither delete runs inside a transaction, so each one stands on its own.
        /// </summary>
        public void DeleteDealer(Guid dealerId)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);
            NamedValuesArray filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_FIELDS_ID, dealerId);
            DBMSDeleteRecords(Resources.PM_DEALERS, filter);

            filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_DEALERSBALANCEHISTORY_FIELDS_DISTRIBUTOR_ID, dealerId);
            DBMSDeleteRecords(Resources.PM_DEALERSBALANCEHISTORY, filter);
        }

        /// <summary>
        /// This property and the three after it each build a new one-element list on every get, so
        /// a caller can change the returned list without affecting later calls.
        /// </summary>
        public List<string> PriceFieldsInternal
        {
            get
            {
                List<string> res = new List<string>();
                res.Add(Resources.PM_PRODUCTS_FIELDS_PRICE);
                return res;
            }
        }

        public List<string> PriceFields
        {
            get
            {
                List<string> res = new List<string>();
                res.Add(Resources.PM_CATALOG_PRICE);
                return res;
            }
        }

        public List<string> StockFieldsInternal
        {
            get
            {
                List<string> res = new List<string>();
                res.Add(Resources.PM_PRODUCTS_FIELDS_STOCK);
                return res;
            }
        }

        public List<string> StockFields
        {
            get
            {
                List<string> res = new List<string>();
                res.Add(Resources.PM_CATALOG_STOCK);
                return res;
            }
        }
        
        /// <summary>
        /// Refuses a name that already exists, inserts the row, and builds the returned Brend from
        /// the inserted record. If commitToShowcase is set, it then pushes the new brand to the
        /// showcase.
        /// </summary>
        public Brend AddBrend(Guid id, string name, bool extraUsed = false, int extra = 0, bool commitToShowcase = false)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray select = new NamedValuesArray();
            select.AddValue(Resources.PM_FIELDS_NAME, name);

            // The duplicate check matches the name field exactly as given and throws on any hit.
            if ((from record in DBMSWalkRecordsByKnownFields(Resources.PM_BRENDS, @select)
                 select record).Any<INamedList>())
                throw new PMBrendDuplicateException(name, null);

            INamedList rec = new NamedList();
            // The name is stored wrapped in a ConditionRightPartValue, as the category and dealer
            // text fields are too.
            rec.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, name));
            rec.AddValue(Resources.PM_FIELDS_ID, id);

            rec.AddValue(Resources.PM_BRENDS_FIELDS_EXTRAUSED, extraUsed);
            rec.AddValue(Resources.PM_BRENDS_FIELDS_EXTRA, extra);

            DBMSAddRow(Resources.PM_BRENDS, rec);

            // The Brend is built before the showcase commit, so a commit failure discards an
            // object that has already been built.
            Brend brend = BuildBrend(rec);

            if (commitToShowcase)
                try
                {
                    // Only a timeout rolls the insert back. Any other exception from the commit
                    // propagates and leaves the brand row stored.
                    this.CommitToShowcase(CommitKinds.NewBrend, id, null, false, null, false, null, null, null);
                }
                catch (FENVINEX.ExternalData.WebResponseTimeoutException ex)
                {
                    // Do rollback and resend exception
                    select = new NamedValuesArray();
                    select.AddValue(Resources.PM_FIELDS_ID, id);
                    try
                    {
                        DBMSDeleteRecords(Resources.PM_BRENDS, select);
                    }
                    catch (Exception exInternal)
                    {
                        // A failed rollback raises an assert failure and is logged but not
                        // rethrown, so the caller still receives the original timeout.
                        FENVINEX.Basement.Assert.Fail();
                        this.WindowsLog.Write("Exception in Project::AddBrend catched and killed. Full information: " +exInternal.ToString(), System.Diagnostics.EventLogEntryType.Error);                        
                    }
                    throw ex;
                }

            return brend;
        }

        /// <summary>
        /// Generates and returns a new Guid for the category. Unlike brands and dealers, no
        /// duplicate-name check is made.
        /// </summary>
        public Guid AddCategory(string categoryName)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            Guid id = Guid.NewGuid();

            INamedList rec = new NamedList();
            rec.AddValue(Resources.PM_FIELDS_ID, id);
            rec.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, categoryName));

            DBMSAddRow(Resources.PM_CATEGORIES, rec);

            return id;
        }

        /// <summary>
        /// Refuses a name used by a different dealer, then rewrites every column of the dealer row
        /// with this id.
        /// </summary>
        public void ChangeDealer(Guid id, string name, bool active, DealerKind kind, bool goInPurchaseList, bool firstAlways,
            string phone, string email, string address, string comment, bool sendMail, byte priority, int order)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray select = new NamedValuesArray();
            select.AddValue(Resources.PM_FIELDS_NAME, name);
            bool foundDuplicate = false;
            bool foundDuplicateWithDifferentActivity = false;

            // Walks the rows that carry the new name. A row with another id marks a duplicate and
            // stops the loop. The row for this same dealer only records whether its active flag
            // differs from the requested one.
            foreach (INamedList rec in DBMSWalkRecordsByKnownFields(Resources.PM_DEALERS, select))
            {
                Dealer dealer = BuildDealer(rec);

                if (dealer.Id == id)
                {
                    // Example: dealer A named X is active, and the call passes name X with active
                    // false. The flag is set, so SetDealerActive(A, false) runs before the full
                    // update. If the call renames A to Y, no row matches Y, so SetDealerActive is
                    // skipped and the active change goes only through the plain update below.
                    if (dealer.Active != active)
                        foundDuplicateWithDifferentActivity = true;
                }
                else
                {
                    foundDuplicate = true;
                    break;
                }
            }

            if (foundDuplicate)
                throw new PMDealerDuplicateException(name, null);

            if (foundDuplicateWithDifferentActivity)
                SetDealerActive(id, active);

            select = new NamedValuesArray();
            select.AddValue(Resources.PM_FIELDS_ID, id);

            INamedList rec2 = new NamedList();
            rec2.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, name));
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_ACTIVE, active ? 1 : 0);
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST, goInPurchaseList ? 1 : 0);
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_FIRSTALWAYS, firstAlways ? 1 : 0);
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_PHONE, new ConditionRightPartValue(CompareType.Equal, true, phone));
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_EMAIL, new ConditionRightPartValue(CompareType.Equal, true, email));
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_ADDRESS, new ConditionRightPartValue(CompareType.Equal, true, address));
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, comment));
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_SENDMAIL, sendMail ? 1 : 0);
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_PRIORITY, priority);
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_ORDER, order);
            rec2.AddValue(Resources.PM_DEALERS_FIELDS_KIND, (byte)kind);

            // This update also writes the kind, but it does not call MarkSuspiciousCatalogProducts
            // the way SetDealerKind does.
            DBMSChangeRecords(Resources.PM_DEALERS, select, rec2);
        }

        public void AddDealer(Guid id, string name, bool active, DealerKind kind, bool goInPurchaseList, bool firstAlways, 
            string phone, string email, string address, string comment, bool sendMail, byte priority, int order)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray select = new NamedValuesArray();
            select.AddValue(Resources.PM_FIELDS_NAME, name);

            // Any existing dealer row with this exact name blocks the insert.
            if ((from record in DBMSWalkRecordsByKnownFields(Resources.PM_DEALERS, @select)
                 select record).Any<INamedList>())
                throw new PMDealerDuplicateException(name, null);

            INamedList rec = new NamedList();
            rec.AddValue(Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, name));
            rec.AddValue(Resources.PM_FIELDS_ID, id);

            rec.AddValue(Resources.PM_DEALERS_FIELDS_ACTIVE, active ? 1 : 0);
            rec.AddValue(Resources.PM_DEALERS_FIELDS_GOINPURCHASELIST, goInPurchaseList ? 1 : 0);
            rec.AddValue(Resources.PM_DEALERS_FIELDS_FIRSTALWAYS, firstAlways ? 1 : 0);
            rec.AddValue(Resources.PM_DEALERS_FIELDS_PHONE, new ConditionRightPartValue(CompareType.Equal, true, phone));
            rec.AddValue(Resources.PM_DEALERS_FIELDS_EMAIL, new ConditionRightPartValue(CompareType.Equal, true, email));
            rec.AddValue(Resources.PM_DEALERS_FIELDS_ADDRESS, new ConditionRightPartValue(CompareType.Equal, true, address));
            rec.AddValue(Resources.PM_DEALERS_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, comment));
            rec.AddValue(Resources.PM_DEALERS_FIELDS_SENDMAIL, sendMail ? 1 : 0);
            rec.AddValue(Resources.PM_DEALERS_FIELDS_PRIORITY, priority);
            rec.AddValue(Resources.PM_DEALERS_FIELDS_ORDER, order);
            rec.AddValue(Resources.PM_DEALERS_FIELDS_KIND, (byte)kind);

            DBMSAddRow(Resources.PM_DEALERS, rec);
        }

        /// <summary>
        /// Reads only the revisions count column of the price row with this id and takes the first
        /// match. Returns -1 when no row matches.
        /// </summary>
        public int GetRevisionsCount(Guid priceId)
        {
            NamedValuesArray filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_FIELDS_ID, priceId);

            int count = -1;
            
            foreach (INamedList rec in DBMSWalkRecordsByKnownFields(Resources.PM_PRICES, filter, new List<string>() { Resources.PM_PRICES_FIELDS_REVISIONSCOUNT }))
            {
                count = (int)rec.GetValue(Resources.PM_PRICES_FIELDS_REVISIONSCOUNT);
                break;
            }

            return count;
        }

        /// <summary>
        /// Records a new revision slot for a price's records. The hard-coded slot 9 below matches
        /// the last slot only when RevisionsCount is 10.
        /// </summary>
        public void AddRevision(Guid priceId)
        {
            CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

            NamedValuesArray filter = null;
            INamedList set = null;

            TableFieldName priceFieldName = null, currencyFieldName = null, quantityFieldName = null;

            int revcount = GetRevisionsCount(priceId);

            revcount++;

            // Example with RevisionsCount 10: a stored count of 3 becomes 4 and is written back to
            // the price row, and the step below copies slot 2 into slot 3.
            if (revcount <= RevisionsCount)
            {
                filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_FIELDS_ID, priceId);
                set = new NamedList();
                set.AddValue(Resources.PM_PRICES_FIELDS_REVISIONSCOUNT, revcount);

                DBMSChangeRecords(Resources.PM_PRICES, filter, set);
            }
            else
            {
                // At the limit, a count of 10 becomes 11 and is stepped back to 10, so the count
                // stays at its maximum while the slots are shifted instead.
                revcount--;

                filter = new NamedValuesArray();
                filter.AddValue(Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceId);
                set = new NamedList();

                // Runs RevisionsCount - 1 times, and each slot i takes slot i + 1. The right-hand
                // side is a TableFieldName, so the update copies column values rather than writing
                // constants.
                for (int i = 0; i < RevisionsCount - 1; i++)
                {
                    // revision_0 = revision_1, revision_1 = revision_2, ..., revision_8 = revision_9
                    priceFieldName = new TableFieldName(Resources.PM_PRICESRECORDS, Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + (i + 1).ToString());
                    set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + i.ToString(), priceFieldName);
                    currencyFieldName = new TableFieldName(Resources.PM_PRICESRECORDS, Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + (i + 1).ToString());
                    set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + i.ToString(), currencyFieldName);
                    quantityFieldName = new TableFieldName(Resources.PM_PRICESRECORDS, Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + (i + 1).ToString());
                    set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + i.ToString(), quantityFieldName);
                }

                // After the shift, slot 9 is emptied: price and quantity become NULL and currency
                // becomes None.
                set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + 9.ToString(), DBNull.Value);
                set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + 9.ToString(), (byte)Currency.None);
                set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + 9.ToString(), DBNull.Value);

                DBMSChangeRecords(Resources.PM_PRICESRECORDS, filter, set);
            }

            // A count of 1 means this is the first revision, so there is no earlier slot to copy
            // from.
            if (revcount == 1) return;

            // Only records of this price flagged always in stock get slot revcount - 2 copied into
            // the newest slot revcount - 1. Example: with a count of 10, slot 8 is copied into
            // slot 9, which the shift had just cleared.
            filter = new NamedValuesArray();
            filter.AddValue(Resources.PM_PRICESRECORDS_FIELDS_PRICEID, priceId);
            filter.AddValue(Resources.PM_PRICESRECORDS_FIELDS_ALWAYSINSTOCK, true);
            set = new NamedList();
                
            // Price, currency and quantity are copied together so that the three columns of a slot
            // stay consistent.
            priceFieldName = new TableFieldName(Resources.PM_PRICESRECORDS, Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + (revcount - 2).ToString());
            set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_PRICE + (revcount - 1).ToString(), priceFieldName);
            currencyFieldName = new TableFieldName(Resources.PM_PRICESRECORDS, Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + (revcount - 2).ToString());
            set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_CURRENCY + (revcount - 1).ToString(), currencyFieldName);
            quantityFieldName = new TableFieldName(Resources.PM_PRICESRECORDS, Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + (revcount - 2).ToString());
            set.AddValue(Resources.PM_PRICESRECORDS_FIELDS_REVISION_PREFIX_QUANTITY + (revcount - 1).ToString(), quantityFieldName);

            DBMSChangeRecords(Resources.PM_PRICESRECORDS, filter, set);
        }
    }
}
