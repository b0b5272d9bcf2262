/*
 * Adds and removes client order lines, creates the users, messages and order-status-history tables
 * when a project is installed, and writes log rows. Adding a line checks rights and duplicate
 * articles, copies prices and names into one row per product, writes all rows in one DBMSAddRow
 * call, then may push each product to the showcase. Removing a line notifies the showcase first,
 * deletes the rows, then rethrows any showcase errors it collected. The public InstallProject
 * overloads log in with SQL or Windows credentials and then call InstallProject(database). Each
 * table installer runs in its own named transaction, and the version number decides whether the
 * table is built and which columns it has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FENVINEX.Basement;
using System.Resources;
using FENVINEX.DBMS;
using FENVINEX.ExternalData;

namespace PriceMatcher.Core
{
	/// <summary>
	/// Класс предоставляет основные механизмы работы с проектом.
	/// </summary>
	public partial class Project : TransactSQLProvider
	{
		/// <summary>
		/// Добавляет товары в заказ.
		/// </summary>
		/// <param name="order">Заказ.</param>
		/// <param name="products">Список товаров.</param>
		/// <param name="quantity">Список количеств.</param>
		/// <param name="productComment">Список комментариев.</param>
		/// <param name="commitToShowcase">Применить эти изменения непосредственно в витринах.</param>
		/// <param name="allPointsOfSales">Список всех торговых точек проекта.</param>
		public void AddToClientOrder(ClientOrder order, IList<CatalogProduct> products, IList<int> quantity, IList<string> productComment, bool commitToShowcase,
			INamedHierarchy<PointOfSale> allPointsOfSales)
		{
			// Rights are checked before anything is read or written, so a refused call leaves the
			// order unchanged.
			CheckClientOrderRights(order);
			// An empty point-of-sale id gives a null pos, and the frozen retail price of every row
			// then stays 0.
			var pos = order.PointOfSaleId == Guid.Empty ? null : GetPointOfSale(order.PointOfSaleId);
			// The order's current articles are compared with the incoming products. The first
			// incoming product whose article is already in the order stops the whole call before
			// any row is built.
			var duplicateProduct = (from existingProduct in GetClientOrderContents(order, GetUndefinedBrend().Id, out bool nonExisting).Products
									from product in products
									where product.Article == existingProduct.Article
									select product).FirstOrDefault();
			if(duplicateProduct != null)
				throw new PMClientOrderContentProductDuplicateException(duplicateProduct.Name);

			IList<INamedList> coContent = new List<INamedList>();
			// Retail ranges are read once here and reused by every CalculateRetailPrice call in
			// the loop.
			var allrr = RetailRanges;
			// quantity and productComment are read at the same index as products, so both lists
			// must have at least as many items as products.
			for(int i = 0; i < products.Count; i++)
			{
				var product = products[i];
				INamedList content = new NamedList();
				content.AddValue(Properties.Resources.PM_FIELDS_ID, Guid.NewGuid());
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, product.Id);
				// A quantity below 1 throws inside the loop. Rows are only written after the loop
				// ends, so none of the rows built so far are saved.
				if(quantity[i] < 1)
					throw new PMClientOrderContentZeroQuantityException();
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_QUANTITY, quantity[i]);
				// Text values are passed wrapped in ConditionRightPartValue with
				// CompareType.Equal, as every string written in this file is.
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_COMMENT, new ConditionRightPartValue(CompareType.Equal, true, productComment[i]));
				// Prices and names are copied into the row so it keeps the values from the moment
				// the product was added.
				double frozenBasePrice = product.BasePrice;
				double frozenCatalogPrice = product.Price;
				double frozenRetailPrice = 0;
				if(pos != null)
				{
					frozenRetailPrice = product.GetRetailPrice(pos.Id);
					// GetRetailPrice returns double.MaxValue when it has no price for this point.
					// In that case the price is calculated from the retail ranges. If the point's
					// retail currency is not rubles, the result goes through GetRubles. A price
					// that GetRetailPrice does return is stored as it is, without conversion.
					if(frozenRetailPrice.Equals(double.MaxValue))
					{
						frozenRetailPrice = CalculateRetailPrice(product, pos, allrr);
						if(pos.RetailCurrency != Currency.Ruble)
							frozenRetailPrice = GetRubles(frozenRetailPrice, pos);
					}
				}
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENBASEPRICE, frozenBasePrice);
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENCATALOGPRICE, frozenCatalogPrice);
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_FROZENRETAILPRICE, frozenRetailPrice);
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENNAME, new ConditionRightPartValue(CompareType.Equal, true, product.Name));
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENARTICLE, new ConditionRightPartValue(CompareType.Equal, true, product.Article));

				// If GetCatalogProduct finds no parent for ParentArticle, the parent name is
				// stored as an empty string. The parent article itself is still stored.
				string productFrozenParentName = string.Empty;

				var parentProductArticle = product.ParentArticle;
				// This lookup runs once for each product in the list.
				var parentProduct = GetCatalogProduct(parentProductArticle);
				if(parentProduct != null)
					productFrozenParentName = parentProduct.Name;
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTNAME, new ConditionRightPartValue(CompareType.Equal, true, productFrozenParentName));
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTFROZENPARENTARTICLE, new ConditionRightPartValue(CompareType.Equal, true, product.ParentArticle));
				// The add date uses local time from DateTime.Now.
				content.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTADDDATE, DateTime.Now);
				coContent.Add(content);
			}
			// All rows go to the database in one call, and only after every product has passed the
			// quantity check.
			DBMSAddRow(Properties.Resources.PM_CLIENTORDERSCONTENT, coContent);
			// The showcase is updated only after the rows are stored. A failure from here on
			// leaves the rows in the database.
			if(commitToShowcase)
			{
				// Only phone and point-of-sale orders reach the showcase; other kinds do nothing.
				// A phone order also needs a client id and a found client with a non-empty e-mail,
				// otherwise break leaves the switch with no error.
				switch(order.Kind)
				{
					case ClientOrderKind.ByPhone:
					case ClientOrderKind.ViaPointOfSale:
						if(order.Kind == ClientOrderKind.ByPhone)
						{
							if(order.ClientId == Guid.Empty)
								break;
							var client = GetClient(order.ClientId, allPointsOfSales);
							if(client == null || string.IsNullOrEmpty(client.EMail))
								break;
						}
						// Each product gets its own ClientOrderProductAdd commit for this order.
						foreach(var product in products)
							CommitToShowcase(CommitKinds.ClientOrderProductAdd, order.Id, product.Id);
						break;
				}
			}
		}

		/// <summary>
		/// Удаляет товары из заказа.
		/// </summary>
		/// <param name="order">Заказ.</param>
		/// <param name="productId">Идентификатор товара.</param>
		/// <param name="allPointsOfSales">Список всех торговых точек проекта.</param>
		/// <param name="allDealers">Список всех дилеров проекта.</param>
		public void DeleteFromClientOrder(ClientOrder order, Guid productId, INamedHierarchy<PointOfSale> allPointsOfSales, INamedHierarchy<Dealer> allDealers)
		{
			// A null order is reported as a missing order before the rights check runs.
			if(order == null)
				throw new PMClientOrderNotExistsException();
			CheckClientOrderRights(order);
			// This list stays null when the order kind or client skips the showcase call, so the
			// check at the end throws nothing.
			List<WebResponseException> commitToShowcaseExceptions = null;
			// The same kind and client e-mail rules as for adding decide whether the showcase is
			// told about the removal.
			switch(order.Kind)
			{
				case ClientOrderKind.ByPhone:
				case ClientOrderKind.ViaPointOfSale:
					if(order.Kind == ClientOrderKind.ByPhone)
					{
						if(order.ClientId == Guid.Empty)
							break;
						var client = GetClient(order.ClientId, allPointsOfSales);
						if(client == null || string.IsNullOrEmpty(client.EMail))
							break;
					}
					// The showcase is called before the database delete, and its errors are
					// collected in the out list instead of stopping the method.
					CommitToShowcase(CommitKinds.ClientOrderProductDelete, order.Id, productId, out commitToShowcaseExceptions, true);
					break;
			}
			var condVals = new NamedValuesArray();
			condVals.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_CLIENTORDERID, order.Id);
			condVals.AddValue(Properties.Resources.PM_CLIENTORDERSCONTENT_FIELDS_PRODUCTID, productId);
			// Every content row that matches both the order id and the product id is deleted.
			DBMSDeleteRecords(Properties.Resources.PM_CLIENTORDERSCONTENT, condVals);
			// Collected showcase errors are thrown only after the delete, so the rows are gone
			// even when the caller gets a WebResponseMultipleException.
			if(commitToShowcaseExceptions != null && commitToShowcaseExceptions.Count > 0)
				throw new WebResponseMultipleException(commitToShowcaseExceptions.ToArray());
		}

		/// <summary>
		/// Инсталлирует новый проект в определённой базе СУБД.
		/// </summary>
		/// <param name="server">Имя сервера.</param>
		/// <param name="user">Имя аккаунта для входа в систему.</param>
		/// <param name="password">Пароль для входа в систему.</param>
		/// <param name="database">Имя базы данных, в которой создавать проект.</param>
		public void InstallProject(string server, string user, string password, string database)
		{
			// A user name and password mean login with an SQL account.
			InstallProject(server, user, password, database, AuthenticationType.SQLAccount);
		}

		/// <summary>
		/// Инсталлирует новый проект в определённой базе СУБД.
		/// </summary>
		/// <param name="server">Имя сервера.</param>
		/// <param name="database">Имя базы данных, в которой создавать проект.</param>
		public void InstallProject(string server, string database)
		{
			// Windows login: user and password are passed as empty strings.
			InstallProject(server, string.Empty, string.Empty, database, AuthenticationType.WindowsAccount);
		}

		/// <summary>
		/// Инсталлирует новый проект в определённой базе СУБД.
		/// </summary>
		/// <param name="server">Имя сервера.</param>
		/// <param name="user">Имя аккаунта для входа в систему.</param>
		/// <param name="password">Пароль для входа в систему.</param>
		/// <param name="database">Имя базы данных, в которой создавать проект.</param>
		/// <param name="authenticationType">Тип аутентификации аккаунта: Windows или SQL</param>
		private void InstallProject(string server, string user, string password, string database, AuthenticationType authenticationType)
		{
			// For any other authentication value no login is done, but InstallProject(database) is
			// still called.
			switch(authenticationType)
			{
				case AuthenticationType.SQLAccount:
					DBMSLogin(server, user, password, true);
					break;
				case AuthenticationType.WindowsAccount:
					DBMSLogin(server, true);
					break;
			}
			InstallProject(database);
		}

		/// <summary>
		/// Выполняет начальную установку таблицы учётных записей.
		/// При запуске СУБД администируется инсталлирующим аккаунтом, т.е. по умолчанию root.
		/// </summary>
		/// <param name="version">Версия обновления проекта.</param>
		private void InstallUsers(int version)
		{
			// The same transaction name is used for start, cancel and end, so these three calls
			// must use the same string.
			DBMSStartTransaction("DBUSERSCREATE");
			try
			{
				// создаём таблицу учётных записей
				var fields1 = new List<Field>();
				fields1.Add(new Field(Properties.Resources.PM_FIELDS_ID, FieldType.Guid, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_FIELDS_NAME, FieldType.NVarChar, 255, -1, false));
				// Version 31 or below gets a non-null boolean admin column. From version 32 on it
				// is a nullable enum group column. For example, 31 gives the admin column and 32
				// gives the group column.
				if(version <= 31)
					fields1.Add(new Field(Properties.Resources.PM_USERS_FIELDS_ADMIN, FieldType.Boolean, -1, -1, false));
				else
					fields1.Add(new Field(Properties.Resources.PM_USERS_FIELDS_GROUP, FieldType.Enum, -1, -1, true));
				var uniques1 = new List<Uniques>();
				// Id and Name are each unique, so two accounts cannot share a login name.
				uniques1.Add(new Uniques(Properties.Resources.PM_USERS_UNIQUE_ID, new List<string>() { Properties.Resources.PM_FIELDS_ID }));
				uniques1.Add(new Uniques(Properties.Resources.PM_USERS_UNIQUE_NAME, new List<string>() { Properties.Resources.PM_FIELDS_NAME }));
				var key = new PrimaryKey(Properties.Resources.PM_USERS_PRIMARY, new List<string> { Properties.Resources.PM_FIELDS_ID });
				DBMSCreateTable(Properties.Resources.PM_USERS, fields1, uniques1, key, null);

				// The login that runs the install is added as the first account and given admin
				// rights in whichever column the version created.
				INamedList content = new NamedList();
				content.AddValue(Properties.Resources.PM_FIELDS_ID, Guid.NewGuid());
				content.AddValue(Properties.Resources.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, GetCurrentLogin()));
				if(version <= 31)
					content.AddValue(Properties.Resources.PM_USERS_FIELDS_ADMIN, true);
				else
					content.AddValue(Properties.Resources.PM_USERS_FIELDS_GROUP, (byte)UserGroups.Administrator);

				DBMSAddRow(Properties.Resources.PM_USERS, content);
			}
			catch(Exception ex)
			{
				// On any failure the named transaction is cancelled before the exception is
				// rethrown, so a half-built table is not committed.
				DBMSCancelAllTransactions("DBUSERSCREATE");
				throw ex;
			}
			// The transaction is ended only when table creation and the seed row both succeeded.
			DBMSEndTransaction("DBUSERSCREATE");
		}

		/// <summary>
		/// Заносит запись в лог.
		/// </summary>
		/// <param name="operation">Вид логируемой операции.</param>
		/// <param name="product1">Первый товар.</param>
		/// <param name="product2">Второй товар.</param>
		private void Log(LogOperation operation, string product1, string product2)
		{
			INamedList symbols = new NamedList();
			symbols.AddValue(Properties.Resources.PM_LOG_FIELDS_OPERATION, (byte)operation);
			// Null or empty product text is stored as an empty string. Longer text is cut to its
			// first 1024 characters, so a 1500-character value keeps 1024.
			symbols.AddValue(Properties.Resources.PM_LOG_FIELDS_PRODUCT1, new ConditionRightPartValue(CompareType.Equal, true, string.IsNullOrEmpty(product1) ? String.Empty : (product1.Length > 1024 ? product1.Substring(0, 1024) : product1)));
			symbols.AddValue(Properties.Resources.PM_LOG_FIELDS_PRODUCT2, new ConditionRightPartValue(CompareType.Equal, true, string.IsNullOrEmpty(product2) ? String.Empty : (product2.Length > 1024 ? product2.Substring(0, 1024) : product2)));
			symbols.AddValue(Properties.Resources.PM_LOG_FIELDS_TIME, DateTime.Now);
			// The user column stores the current user's name, not an id.
			symbols.AddValue(Properties.Resources.PM_LOG_FIELDS_USER, new ConditionRightPartValue(CompareType.Equal, true, GetCurrentUser().Name));
			DBMSAddRow(Properties.Resources.PM_LOG, symbols);
		}

		/// <summary>
		/// Выполняет установку таблицы сообщений.
		/// </summary>
		/// <param name="version">Версия обновления проекта.</param>
		private void InstallMessages(int version)
		{
			// Versions below 62 do not create the messages table.
			if(version < 62)
				return;

			DBMSStartTransaction("DBMESSAGESCREATE");
			try
			{
				// создаём таблицу сообщений
				var fields1 = new List<Field>();
				// The index field is built from its name alone. It is the only column in the
				// unique constraint and in the primary key.
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_INDEX));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_DATE, FieldType.DateTime, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_AUTHOR, FieldType.Guid, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_RECIPIENTSKIND, FieldType.Enum, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_RECIPIENTSGROUPS, FieldType.Enum, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_RECIPIENT, FieldType.Guid, -1, -1, true));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_KIND, FieldType.Enum, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_LINKEDPRODUCT, FieldType.Guid, -1, -1, true));
				// Message text is an NVarChar column limited to 4000 characters.
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_MESSAGE, FieldType.NVarChar, 4000, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_MESSAGES_FIELDS_PROCESSED, FieldType.Boolean, -1, -1, false));
				var uniques1 = new List<Uniques>();
				uniques1.Add(new Uniques(Properties.Resources.PM_MESSAGES_UNIQUE_INDEX, new List<string>() { Properties.Resources.PM_MESSAGES_FIELDS_INDEX }));
				var key = new PrimaryKey(Properties.Resources.PM_MESSAGES_PRIMARY, new List<string> { Properties.Resources.PM_MESSAGES_FIELDS_INDEX });
				DBMSCreateTable(Properties.Resources.PM_MESSAGES, fields1, uniques1, key, null);
			}
			catch(Exception ex)
			{
				DBMSCancelAllTransactions("DBMESSAGESCREATE");
				throw ex;
			}

			DBMSEndTransaction("DBMESSAGESCREATE");
		}

		/// <summary>
		/// Выполняет установку таблицы хранения истории статусов заказов.
		/// </summary>
		/// <param name="version">Версия обновления проекта.</param>
		private void InstallClientOrdersStatusHistory(int version)
		{
			// Versions below 59 do not create the history table.
			if(version < 59)
				return;

			DBMSStartTransaction("DBORDERSSTATUSHISTORYCREATE");
			try
			{
				// создаём таблицу истории статусов заказов
				var fields1 = new List<Field>();
				fields1.Add(new Field(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_INDEX));
				fields1.Add(new Field(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_DATE, FieldType.DateTime, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER, FieldType.Guid, -1, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_USER, FieldType.NVarChar, 255, -1, false));
				fields1.Add(new Field(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_STATUS, FieldType.Enum, -1, -1, false));
				// The nullable e-mail blob column is added only from version 83 on.
				if(version >= 83)
					fields1.Add(new Field(Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_EMAIL, FieldType.Blob, 16000, -1, true));
				var uniques1 = new List<Uniques>();
				uniques1.Add(new Uniques(Properties.Resources.PM_ORDERSSTATUSHISTORY_UNIQUE_INDEX, new List<string>() { Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_INDEX }));
				var key = new PrimaryKey(Properties.Resources.PM_ORDERSSTATUSHISTORY_PRIMARY, new List<string> { Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_INDEX });
				DBMSCreateTable(Properties.Resources.PM_ORDERSSTATUSHISTORY, fields1, uniques1, key, null);
				// The index on the client order column is created in the same transaction as the
				// table, so a failure here cancels both.
				DBMSCreateIndex(Properties.Resources.PM_ORDERSSTATUSHISTORY, Properties.Resources.PM_ORDERSSTATUSHISTORY_INDEX_CLIENTORDER, new List<string>() { Properties.Resources.PM_ORDERSSTATUSHISTORY_FIELDS_CLIENTORDER });

			}
			catch(Exception ex)
			{
				DBMSCancelAllTransactions("DBORDERSSTATUSHISTORYCREATE");
				throw ex;
			}

			DBMSEndTransaction("DBORDERSSTATUSHISTORYCREATE");
		}

	}
}
