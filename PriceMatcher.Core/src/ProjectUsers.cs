/*
 * Manages users. Each database-level account change (create, rename, delete) is paired with its
 * row in the users table inside one named transaction. Name changes and additions reject empty or
 * already used names with PMUserNameException. CreateUser relies on AddUser for the table row, so
 * AddUser's rights check and name check also apply to creation.
 */
using System;
using System.Linq;

using FENVINEX.Basement;

namespace PriceMatcher.Core
{
	using M = Properties.Resources;

	public partial class Project
	{
		public void SetUserRights(User user, UserGroups group)
		{
			CheckCurrentUserRights(UserGroups.Administrator);

			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(M.PM_FIELDS_ID, user.Id);

			INamedList newValues = new NamedList();
			// The group flags are stored as a single byte.
			newValues.AddValue(M.PM_USERS_FIELDS_GROUP, (byte)group);

			DBMSChangeRecords(M.PM_USERS, conditions, newValues);
		}

		public void RenameUser(User user, string newName, bool needToExistInDB)
		{
			CheckCurrentUserRights(UserGroups.Administrator);

			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(M.PM_FIELDS_NAME, newName);

			// Null, empty and already used names all raise the same exception before the
			// transaction starts.
			bool err = string.IsNullOrEmpty(newName);
			if (!err && (DBMSWalkRecordsByKnownFields(M.PM_USERS, conditions).Any()))
				err = true;
			if (err)
				throw new PMUserNameException(newName);

			DBMSStartTransaction("USERRENAME");
			try
			{
				// When needToExistInDB is false, a failure in renaming the database user or login
				// is ignored. The users-table row is still renamed.
				try
				{
					DBMSRenameUser(user.Name, newName);
					DBMSRenameLogin(user.Name, newName);
				}
				catch (Exception ex)
				{
					if (needToExistInDB)
						throw ex;
				}

				conditions = new NamedValuesArray();
				conditions.AddValue(M.PM_FIELDS_ID, user.Id);

				INamedList newValues = new NamedList();
				newValues.AddValue(M.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, newName));

				DBMSChangeRecords(M.PM_USERS, conditions, newValues);
			}
			catch (Exception ex)
			{
				DBMSCancelAllTransactions("USERRENAME");
				throw ex;
			}
			DBMSEndTransaction("USERRENAME");
		}

		public User CreateUser(string name, string password, UserGroups group)
		{
			CheckCurrentUserRights(UserGroups.Administrator);

			User user = null;

			DBMSStartTransaction("USERCREATE");
			try
			{
				DBMSCreateUser(name, name, password);
				DBMSAddUserToRole(name, FixedRole.PriceMatcherUser);
				// If AddUser throws (rights or duplicate name), the database user and role
				// assignment are rolled back with the transaction.
				user = AddUser(name, group);
			}
			catch (Exception ex)
			{
				DBMSCancelAllTransactions("USERCREATE");
				throw ex;
			}
			DBMSEndTransaction("USERCREATE");
			return user;
		}

		public void EraseUser(User user)
		{
			DBMSStartTransaction("USERERASE");
			try
			{
				// The table row is removed first, then the database user, both within one
				// transaction.
				DeleteUser(user);
				DBMSDeleteUser(user.Name);
			}
			catch (Exception ex)
			{
				DBMSCancelAllTransactions("USERERASE");
				throw ex;
			}
			DBMSEndTransaction("USERERASE");
		}

		public User AddUser(string newName, UserGroups group)
		{
			CheckCurrentUserRights(UserGroups.Administrator);

			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(M.PM_FIELDS_NAME, newName);

			bool err = string.IsNullOrEmpty(newName);
			if (!err && DBMSWalkRecordsByKnownFields(M.PM_USERS, conditions).Any())
				err = true;
			if (err)
				throw new PMUserNameException(newName);

			INamedList newValues = new NamedList();
			// Each added user gets a fresh Guid as its id.
			newValues.AddValue(M.PM_FIELDS_ID, Guid.NewGuid());
			newValues.AddValue(M.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, newName));
			newValues.AddValue(M.PM_USERS_FIELDS_GROUP, (byte)group);

			DBMSAddRow(M.PM_USERS, newValues);
			// The returned User is read back from the table by name rather than built from the
			// inserted values.
			return GetUser(newName);
		}
	}
}
