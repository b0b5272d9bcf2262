/*
 * Cancels an approved client order in one named transaction. It first rejects a missing, already
 * cancelled or unapproved order, then inserts a cancellation row linked to the order and sets the
 * order's stored state to Cancelled, so both writes commit or roll back together.
 */
using System;

using FENVINEX.Basement;
using PriceMatcher.Core.Properties;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
    public partial class Project
    {
        public Cancellation CreateCancellation(ClientOrder order)
        {
            if (order == null)
            {
                throw new PMClientOrderNotExistsException();
            }

            // The cancelled check comes before the approved check, so an already cancelled order
            // gets the duplicate error rather than the not-approved one.
            if (order.State == ClientOrderStates.Cancelled)
            {
                throw new PMCancellationDuplicateException(order.Date, order.Number);
            }

            if (order.State != ClientOrderStates.Approved)
            {
                throw new PMCancellationNotApprovedException(order.Date, order.Number);
            }

            DBMSStartTransaction("CANCELLATIONCREATE");

            var lst = new NamedList();
            try
            {
                lst.AddValue(Resources.PM_FIELDS_ID, Guid.NewGuid());
                lst.AddValue(Resources.PM_CANCELLATIONS_FIELDS_CLIENTORDERID, order.Id);
                DBMSAddRow(Resources.PM_CANCELLATIONS, lst);

                var values = new NamedValuesArray();
                values.AddValue(Resources.PM_FIELDS_ID, order.Id);

                var changes = new NamedList();
                changes.AddValue(Resources.PM_CLIENTORDERS_FIELDS_STATE, (byte)ClientOrderStates.Cancelled);
                DBMSChangeRecords(Resources.PM_CLIENTORDERS, values, changes);
            }
            catch (Exception ex)
            {
                DBMSCancelAllTransactions("CANCELLATIONCREATE");
                throw ex;
            }
            DBMSEndTransaction("CANCELLATIONCREATE");

            // Built from the same list that was inserted, so the returned object carries the new
            // row's Id.
            return BuildCancellation(lst);
        }
    }
}
