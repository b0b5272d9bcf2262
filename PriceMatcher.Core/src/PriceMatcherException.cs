/*
 * Defines the exception types raised for database tables, project backup and restore, the
 * catalogue, users and data versions, write-offs, distributor orders, client orders and login.
 * Each constructor picks one text from Properties.Resources and hands it to DBException or
 * FENVINEXException, together with an optional inner exception and any values for the message.
 * Abstract bases for catalogue, write-off, distributor-order and client-order errors let one
 * handler catch a whole family. The add-product subclasses send their own text through the
 * PMCatalogAddProductException constructor as its moreInfo value, and a few constructors fill
 * their text with string.Format themselves before passing it on.
 */
using System;
using FENVINEX.DBMS;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    /// <summary>
    /// Base message formatted with the table name.
    /// </summary>
    public class PMTableExistsException: DBException
    {
        /// <summary>
        /// tableName is the only value passed after the inner exception; innerException defaults to
        /// null so callers can leave it out.
        /// </summary>
        public PMTableExistsException(string tableName, Exception innerException = null) : base(Properties.Resources.PM_EXCEPTION_DATA_TABLEEXISTS, innerException, tableName) {}
    }

    /// <summary>
    /// Passes no message values, so the resource text is used as it stands.
    /// </summary>
    public class PMTablePrimaryException: DBException
    {
        public PMTablePrimaryException(Exception innerException = null) : base(Properties.Resources.PM_EXCEPTION_DATA_PRIMARY, innerException) {}
    }


    /// <summary>
    /// Derives from FENVINEXException, not DBException, so a handler that catches only DBException
    /// will not see this error or the backup error below.
    /// </summary>
    public class PMProjectRestoreNoFileException : FENVINEXException
    {
        /// <summary>
        /// filePath is the single message value passed to the base.
        /// </summary>
        public PMProjectRestoreNoFileException( string filePath, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_PROJECT_RESTORE_NOFILE, innerException, filePath )
        { }
    }

    public class PMProjectBackupNoFolderException : FENVINEXException
    {
        /// <summary>
        /// folder and projectName are passed in that order, so the placeholders in the resource
        /// text must follow the same order.
        /// </summary>
        public PMProjectBackupNoFolderException( string folder, string projectName, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_PROJECT_BACKUP_NOFOLDER, innerException, folder, projectName )
        { }
    }

    /// <summary>
    /// Common base for catalogue errors, so callers can catch all of them with one handler.
    /// </summary>
    public abstract class PMCatalogException : FENVINEXException
    {
        /// <summary>
        /// Protected, so only subclasses can build one; message, innerException and msgParams go to
        /// the base unchanged, and each subclass supplies its own resource text.
        /// </summary>
        protected PMCatalogException( string message, Exception innerException, params object[] msgParams )
            : base( message, innerException, msgParams )
        { }
    }

    public class PMCatalogRetailPriceException : PMCatalogException
    {
        /// <summary>
        /// Takes no values; the resource text alone describes the disabled retail price.
        /// </summary>
        public PMCatalogRetailPriceException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CATALOG_RETAILPRICE_DISABLED, innerException )
        { }
    }

    public class PMCatalogAddProductException : PMCatalogException
    {
        /// <summary>
        /// moreInfo is the one value passed with the add-product text, and the subclasses below
        /// reuse this constructor, so they all end up with that same resource text.
        /// </summary>
        public PMCatalogAddProductException(string moreInfo, Exception innerException = null): base(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT, innerException, moreInfo) {}
    }

    /// <summary>
    /// Formats the message before passing it on, so the parent's string.Format runs again on the
    /// finished text; a brace in moreInfo can make that throw FormatException.
    /// </summary>
    public class PMCatalogAddProductConstraintException : PMCatalogAddProductException
    {
        /// <summary>
        /// string.Format fills the add-product text with moreInfo using the current culture; the
        /// finished text then enters the parent constructor as its moreInfo and is passed on beside
        /// the same add-product resource.
        /// </summary>
        public PMCatalogAddProductConstraintException(string moreInfo, Exception innerException = null) : base(string.Format(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT, moreInfo), innerException) { }
    }

    public class PMCatalogAddProductNoBrendException : PMCatalogAddProductException
    {
        /// <summary>
        /// base(resource, innerException) binds to the parent's (string moreInfo, Exception)
        /// constructor, so the no-brand resource text becomes the moreInfo value rather than the
        /// message itself.
        /// </summary>
        public PMCatalogAddProductNoBrendException(Exception innerException = null) : base(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT_NOBREND, innerException) {}
    }

    public class PMCatalogAddProductNoProductNameException : PMCatalogAddProductException
    {
        /// <summary>
        /// The missing-name text reaches the parent as moreInfo, in the same way as the no-brand
        /// error above.
        /// </summary>
        public PMCatalogAddProductNoProductNameException(Exception innerException = null) : base(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT_NOPRODUCT, innerException) {}
    }

    public class PMCatalogAddProductNoArticleException : PMCatalogAddProductException
    {
        /// <summary>
        /// The missing-article text reaches the parent as moreInfo, in the same way as the no-brand
        /// error above.
        /// </summary>
        public PMCatalogAddProductNoArticleException(Exception innerException = null) : base(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT_NOLABEL, innerException) {}
    }

    /// <summary>
    /// The price is formatted into the text before it reaches the parent, which formats that text
    /// once more.
    /// </summary>
    public class PMCatalogAddProductNegativePriceException : PMCatalogAddProductException
    {
        /// <summary>
        /// Any double is accepted here, and formatting follows the current culture, so a price of
        /// -12.5 shows as "-12.5" or "-12,5" depending on the decimal separator.
        /// </summary>
        public PMCatalogAddProductNegativePriceException(double price, Exception innerException = null) : base(string.Format(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT_NEGATIVEPRICE, price), innerException) {}
    }

    public class PMCatalogAddProductNegativeStockException : PMCatalogAddProductException
    {
        /// <summary>
        /// The stock value is formatted into the text with string.Format before the text is passed
        /// to the parent as moreInfo, for example -3 becomes "-3" in the message.
        /// </summary>
        public PMCatalogAddProductNegativeStockException(int stock, Exception innerException = null) : base(string.Format(Properties.Resources.PM_EXCEPTION_CATALOG_ADDPRODUCT_NEGATIVESTOCK, stock), innerException) {}
    }

    /// <summary>
    /// Raised when deleting this user would leave no administrator.
    /// </summary>
    public class PMUserDeleteException: FENVINEXException
    {
        /// <summary>
        /// userName is the single message value.
        /// </summary>
        public PMUserDeleteException(string userName, Exception innerException = null)
            : base(Properties.Resources.PM_EXCEPTION_USERS_DELETE_NOMOREADMINS, innerException, userName)
        { }
    }

    public class PMUserDeleteConnectedException: FENVINEXException
    {
        /// <summary>
        /// userName is the single message value.
        /// </summary>
        public PMUserDeleteConnectedException(string userName, Exception innerException = null) : 
            base(Properties.Resources.PM_EXCEPTION_USERS_DELETE_CONNECTED, innerException, userName)
        { }
    }

    public class PMUserNoPermissionException : FENVINEXException
    {
        /// <summary>
        /// Uses the same resource text as LoginException, which also records the needed groups.
        /// </summary>
        public PMUserNoPermissionException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_NOPERMISSION, innerException )
        { }
    }

    public class PMUserDeleteSelfException : FENVINEXException
    {
        /// <summary>
        /// Carries no values, so the message cannot name the user.
        /// </summary>
        public PMUserDeleteSelfException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_DELETE_SELF, innerException )
        { }
    }

    public class PMUserNotAdminException : FENVINEXException
    {
        /// <summary>
        /// Carries no values; the resource text alone states the limitation.
        /// </summary>
        public PMUserNotAdminException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_NOTADMIN_NOSUPPORT, innerException )
        { }
    }

    public class PMUserNameException : FENVINEXException
    {
        /// <summary>
        /// The rejected userName is passed as the single message value.
        /// </summary>
        public PMUserNameException( string userName, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_NAME_INCORRECT, innerException, userName )
        { }
    }

    public class PMUserAccessDeniedException : FENVINEXException
    {
        /// <summary>
        /// userName is the single message value.
        /// </summary>
        public PMUserAccessDeniedException( string userName, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_ACCESSDENIED, innerException, userName )
        { }
    }

    public class PMUserRollbackVersionException : FENVINEXException
    {
        /// <summary>
        /// This overload uses the general rollback text; the two-integer overload below switches to
        /// the not-supported text.
        /// </summary>
        public PMUserRollbackVersionException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_ROLLBACKVERSION, innerException )
        { }

        /// <summary>
        /// Carries both version numbers in the message so the user sees which version is needed.
        /// </summary>
        public PMUserRollbackVersionException( int currentVersion, int needVersion, Exception innerException = null)
            : base( Properties.Resources.PM_EXCEPTION_USERS_ROLLBACKVERSION_NOTSUPPORTED, innerException, currentVersion, needVersion )
        { }
    }

    public class PMUserRaiseVersionException : FENVINEXException
    {
        /// <summary>
        /// With no user name this overload uses the aborted text; the string overload uses a
        /// different resource. A bare null argument fits both this overload and the string one, so
        /// the call is ambiguous and will not compile without a cast.
        /// </summary>
        public PMUserRaiseVersionException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_RAISEVERSION_ABORTED, innerException )
        { }

        /// <summary>
        /// userName is the single value for the raise-version text.
        /// </summary>
        public PMUserRaiseVersionException( string userName, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_USERS_RAISEVERSION, innerException, userName )
        { }
    }

    /// <summary>
    /// Base for write-off errors; these constructors are public although the class is abstract, so
    /// only subclasses can call them.
    /// </summary>
    public abstract class PMCancellationException: FENVINEXException
    {
        /// <summary>
        /// Forwards message, innerException and msgParams to the base unchanged.
        /// </summary>
        public PMCancellationException( string message, Exception innerException, params object[] msgParams )
            : base( message, innerException, msgParams )
        { }
    }

    public class PMCancellationNotExistsException : PMCancellationException
    {
        /// <summary>
        /// Takes no values, so the message cannot identify which write-off was missing.
        /// </summary>
        public PMCancellationNotExistsException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CANCELLATION_NOTEXISTS, innerException )
        { }
    }

    public class PMCancellationDuplicateException : PMCancellationException
    {
        /// <summary>
        /// Only the date part is shown, in the current culture's short format; the number comes
        /// before the date.
        /// </summary>
        public PMCancellationDuplicateException( DateTime date, int number, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CANCELLATION_DUPLICATE, innerException, number, date.Date.ToShortDateString() )
        { }
    }

    public class PMCancellationNotApprovedException : PMCancellationException
    {
        /// <summary>
        /// Passes the number before the short date, the same order as the duplicate write-off
        /// error.
        /// </summary>
        public PMCancellationNotApprovedException( DateTime date, int number, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CANCELLATION_NOTAPPROVED, innerException, number, date.Date.ToShortDateString() )
        { }
    }

    /// <summary>
    /// Base for distributor order errors, for catching them together.
    /// </summary>
    public abstract class PMDistributorOrderException : FENVINEXException
    {
        /// <summary>
        /// Forwards message, innerException and msgParams unchanged; being abstract, it is only
        /// built through the subclasses below.
        /// </summary>
        public PMDistributorOrderException( string message, Exception innerException, params object[] msgParams )
            : base( message, innerException, msgParams )
        { }
    }


    public class PMDistributorOrderEmptyCodeException : PMDistributorOrderException
    {
        /// <summary>
        /// Takes no values, because an empty code has nothing to show.
        /// </summary>
        public PMDistributorOrderEmptyCodeException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_DISTRIBUTORORDER_CODE_EMPTY, innerException )
        { }
    }

    public class PMDistributorOrderCodeDuplicateException : PMDistributorOrderException
    {
        /// <summary>
        /// Code comes before the date here, but the delete error below passes the date first.
        /// </summary>
        public PMDistributorOrderCodeDuplicateException( string code, DateTime date, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_DISTRIBUTORORDER_CODE_DUPLICATE, innerException, code, date.ToShortDateString() )
        { }
    }

    public class PMDistributorOrderDeleteApprovedException : PMDistributorOrderException
    {
        /// <summary>
        /// The constructor's parameters and the values passed on both run date first, then code, so
        /// the resource placeholders must expect the date first.
        /// </summary>
        public PMDistributorOrderDeleteApprovedException( DateTime date, string code, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_DISTRIBUTORORDER_APPROVED_DELETE, innerException, date.Date.ToShortDateString(), code )
        { }
    }

    public class PMDistributorOrderNotExistsException : PMDistributorOrderException
    {
        /// <summary>
        /// Takes no values.
        /// </summary>
        public PMDistributorOrderNotExistsException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_DISTRIBUTORORDER_NOTEXISTS, innerException )
        { }
    }

    /// <summary>
    /// Base for client order errors, for catching them together.
    /// </summary>
    public abstract class PMClientOrderException : FENVINEXException
    {
        /// <summary>
        /// Forwards message, innerException and msgParams unchanged to FENVINEXException.
        /// </summary>
        public PMClientOrderException( string message, Exception innerException, params object[] msgParams )
            : base( message, innerException, msgParams )
        { }
    }

    public class PMClientOrderUnavailablePrintFormException : PMClientOrderException
    {
        /// <summary>
        /// Takes no values.
        /// </summary>
        public PMClientOrderUnavailablePrintFormException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_PRINTFORM_UNAVAILABLE, innerException )
        { }
    }

    public class PMClientOrderNotExistsException : PMClientOrderException
    {
        /// <summary>
        /// Takes no values.
        /// </summary>
        public PMClientOrderNotExistsException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_NOTEXISTS, innerException )
        { }
    }

    public class PMClientOrderIncorrectNumberException : PMClientOrderException
    {
        /// <summary>
        /// The rejected number is the single message value.
        /// </summary>
        public PMClientOrderIncorrectNumberException( int number, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_NUMBER_INCORRECT, innerException, number )
        { }
    }

    public class PMClientOrderIncorrectDispatchNumberException : PMClientOrderException
    {
        /// <summary>
        /// Like the logistics, fee, delivery, discount and sum errors below, this carries no
        /// values, so the message cannot show the wrong figure.
        /// </summary>
        public PMClientOrderIncorrectDispatchNumberException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_DISPATCHNUMBER_INCORRECT, innerException )
        { }
    }

    public class PMClientOrderIncorrectLogisticsException : PMClientOrderException
    {
        public PMClientOrderIncorrectLogisticsException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_LOGISTICS_INCORRECT, innerException )
        { }
    }

    public class PMClientOrderIncorrectFeeException : PMClientOrderException
    {
        public PMClientOrderIncorrectFeeException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_FEE_INCORRECT, innerException )
        { }
    }

    public class PMClientOrderIncorrectDeliveryException : PMClientOrderException
    {
        public PMClientOrderIncorrectDeliveryException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_DELIVERY_INCORRECT, innerException )
        { }
    }

    public class PMClientOrderIncorrectDiscountException : PMClientOrderException
    {
        public PMClientOrderIncorrectDiscountException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_DISCOUNT_INCORRECT, innerException )
        { }
    }

    public class PMClientOrderIncorrectSumException : PMClientOrderException
    {
        public PMClientOrderIncorrectSumException( Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_SUM_INCORRECT, innerException )
        { }
    }

    public class PMClientOrderApproveWithCancellationException : PMClientOrderException
    {
        /// <summary>
        /// Passes the number before the short date of the client order.
        /// </summary>
        public PMClientOrderApproveWithCancellationException( DateTime date, int number, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_APPROVED_CANCELLATION, innerException, number, date.Date.ToShortDateString() )
        { }
    }

    public class PMClientOrderApproveWithDistributorOrderException : PMClientOrderException
    {
        /// <summary>
        /// Passes the number before the short date, the same order as the write-off approval error
        /// above.
        /// </summary>
        public PMClientOrderApproveWithDistributorOrderException( DateTime date, int number, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_APPROVED_DISTRIBUTORORDER, innerException, number, date.Date.ToShortDateString() )
        { }
    }

    public class PMClientOrderDeleteApprovedException : PMClientOrderException
    {
        /// <summary>
        /// Date comes before number, unlike the approve errors above.
        /// </summary>
        public PMClientOrderDeleteApprovedException( DateTime date, int number, Exception innerException = null) :
            base( Properties.Resources.PM_EXCEPTION_CLIENTORDER_APPROVED_DELETE, innerException, date.Date.ToShortDateString(), number )
        { }
    }

    /// <summary>
    /// For example, number 17 with siteNumber -1 gives the short text filled with 17; siteNumber 0
    /// gives the outlet text filled with 17 and 0. The finished text is passed to the base with no
    /// further values.
    /// </summary>
    public class PMClientOrderNumberDuplicateException : PMClientOrderException
    {
        /// <summary>
        /// A negative siteNumber means there is no outlet, so the shorter message is used; zero or
        /// more selects the message naming the outlet number.
        /// </summary>
        public PMClientOrderNumberDuplicateException( int number, int siteNumber, Exception innerException = null) :
            base( siteNumber < 0
                    ? string.Format( Properties.Resources.PM_EXCEPTION_CLIENTORDER_NUMBER_DUPLICATE, number )
                    : string.Format( Properties.Resources.PM_EXCEPTION_CLIENTORDER_NUMBER_DUPLICATE_POINTOFSALE, number, siteNumber ),
                innerException )
        { }
    }

    /// <summary>
    /// Current user is in none of the groups the action needs.
    /// </summary>
    public class LoginException : FENVINEXException
    {
        /// <summary>
        /// Set only in the constructor, so a handler can read which groups the action needed.
        /// </summary>
        public UserGroups NeedGroups { get; private set; }

        /// <summary>
        /// The groups are not put into the message text; they are kept only in NeedGroups.
        /// </summary>
        public LoginException(UserGroups needGroups, Exception innerException = null) :
            base(Properties.Resources.PM_EXCEPTION_USERS_NOPERMISSION, innerException)
        {
            // Stores the needed groups after the base has been given the no-permission text.
            NeedGroups = needGroups;
        }
    }
}
