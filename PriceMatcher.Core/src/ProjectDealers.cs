/*
 * Renames a dealer by rewriting the name of the dealers row with the given id, after the same
 * rights check as brend renaming but with no duplicate-name check.
 */
using System;
using System.Collections.Generic;
using FENVINEX.Basement;

namespace PriceMatcher.Core
{
	using M = Properties.Resources;

	public partial class Project
	{
		public void RenameDealer(Guid dealerId, string newName)
		{
			CheckCurrentUserRights(UserGroups.Administrator | UserGroups.Comparer);

			NamedValuesArray conditions = new NamedValuesArray();
			conditions.AddValue(M.PM_FIELDS_ID, dealerId);

			INamedList newValues = new NamedList();
			newValues.AddValue(M.PM_FIELDS_NAME, new ConditionRightPartValue(CompareType.Equal, true, newName));

			DBMSChangeRecords(M.PM_DEALERS, conditions, newValues);
		}
	}
}
