/*
 * Joins the non-generic dictionary contract with typed enumeration and adds lookups by a named
 * property's value.
 */
using System.Collections;
using System.Collections.Generic;

namespace FENVINEX.Basement
{	
	public interface ISmartHash<T>:
		IDictionary,
		ICollection,
		IEnumerable,
		IEnumerable<T>
	{
		T GetElementByPropertyValue(string propertyName,object needValue);
		ISmartHash<T> GetAllElementsByPropertyValue(string propertyName,object needValue);
	}
}
