/*
 * Renames a brend. The new name must not already be used by any brend, and the undefined brend
 * cannot be renamed.
 */
using System;
using System.Collections.Generic;
using FENVINEX.Basement;
using System.Linq;

namespace PriceMatcher.Core
{
	using M = Properties.Resources;

	public partial class Project
	{
		public void RenameBrend(Guid brendId, string newName)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(M.PM_FIELDS_NAME, newName);

			// Any brend row whose name matches newName makes the rename fail, including the brend
			// being renamed, so renaming a brend to its current name throws the duplicate error.
			if (Enumerable.Count(DBMSWalkRecordsByKnownFields(M.PM_BRENDS, conditions)) > 0)
				throw new PMBrendDuplicateException(newName);

			if (GetUndefinedBrend().Id == brendId)
				throw new PMUndefinedBrendRenameException();

			// The name condition is replaced by an id condition, so the update touches only the
			// row with brendId.
			conditions = new NamedValuesArray();
			conditions.AddValue(M.PM_FIELDS_ID, brendId);

			INamedList newValues = new NamedList();
			newValues.AddValue(M.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, newName));

			DBMSChangeRecords(M.PM_BRENDS, conditions, newValues);
		}
	}
}
