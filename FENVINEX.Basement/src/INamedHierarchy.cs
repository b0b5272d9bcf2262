/*
 * Extends the hierarchy contract with names, since both the hierarchy and its items are INamed.
 * Items can be deleted, looked up and sorted by name, with an optional culture and CompareOptions.
 */
using System.Globalization;


namespace FENVINEX.Basement
{	
	public interface INamedHierarchy<T>:
		IHierarchy<T>,
		INamed
		where T:INamed
	{
		int DeleteByName(string needName);		

		void Sort(bool recursively);		

		void Sort(CultureInfo culture, CompareOptions options,bool recursively);
		
		void QuickSort(bool recursively);		

		void QuickSort(CultureInfo culture, CompareOptions options, bool recursively);
		/// <summary>
		/// Adds a CompareFunction post-processor to the culture-aware quick sort.
		/// </summary>
		void QuickSort(CultureInfo culture, CompareOptions options, bool recursively, CompareFunction postProcessor);
		
			
		string FullName {get;}
		string NameWithDeep {get;}
		
		T GetFirstItemByName(string needName);
		T GetFirstItemByName(string needName,bool checkRegister);
		INamedHierarchy<T> GetItemsByName(string needName,bool recursively);		
	}
}
