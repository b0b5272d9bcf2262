/*
 * Exposes the product-article unique-constraint name, read from the project's resources on each
 * access.
 */
using System;
using PriceMatcher.Core.Properties;
using FENVINEX.DBMS;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
    public partial class Project : TransactSQLProvider
    {
        public static String ProductsArticleUniqueConstraintName { get { return Resources.PM_PRODUCTS_UNIQUE_LABEL; } }
    }
}
