/*
 * Declares a string-keyed collection of object values that enumerates as key-value pairs. It can
 * be cloned, read with a typed default, and rendered as JSON or a URL string.
 */
using System.Collections.Generic;
using System.Collections;

namespace FENVINEX.Basement
{	
	public interface INamedList:IEnumerable<KeyValuePair<string, object>>
	{
		INamedList Clone();
		
		object Tag { get;set;}
		
		bool IsElementExists(string elementName);
		
		bool IsValueExists(object elementValue);
		
		int Count { get; }

		void UpdateValue(string elementName, object elementValue);
		void AddValue(string elementName, object elementValue);
		void RemoveValue(string elementName);

		object GetValue(string elementName);
		
		object GetValue(
			string elementName,
			System.Type expectedType,
			object defaultValue);
		
		string BuildJSON();
		
		string BuildUrl();
	}
}
