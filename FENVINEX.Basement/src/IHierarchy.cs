/*
 * Declares a container of items that have an Id and a Parent. The container also implements
 * IUniqueChild, so it has its own Id and Parent and can sit inside another hierarchy. Items can be
 * reached by Guid, by position, by tag or by enumeration, and the contract also covers reordering,
 * swapping and blocking.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FENVINEX.Basement
{	
	public interface IHierarchy<T>:
		IUniqueChild,
		IEnumerable<T>
		where T:IUniqueChild
	{
		int LeafsCount { get; }
		
		int DeepestLevel { get; }
		
		T GetFirstItemByTag(object needTag);
		
		
		
		void Block();
		bool IsBlocked { get; }
		
		
		int Deep { get; }
		
		List<Guid> IdsIncludingHierarchy {get;}
		List<Guid> Ids { get; }
		
		void Clear();
		
		bool Contains(T needItem);	        
		
		bool Contains(T needItem,bool isRecursively);
		
		bool ContainsId(Guid needItemId);
		int ItemsCount {get;}
		
		T GetItemById(Guid needId,bool recursively);		
		T GetItemById(Guid needId);
		T this[Guid needId] {get;}

		int Add(T newItem);	
		int Delete(T itemToDelete);
		int DeleteById(Guid needId);
		
		int GetPositionOfItem(T needItem);		
		T GetItemByPosition(int needPosition);
		
		/// <summary>
		/// Besides IEnumerable, the contract offers its own cursor: ResetIterator paired with the
		/// NextItem property.
		/// </summary>
		void ResetIterator();	
		T NextItem {get;}
		
		int Insert(T newItem,int needPosition);
		int DeleteByPosition(int needPosition);
		
		void SwapItems(T item1,T item2);	
		void SwapItems(int item1Position,int item2Position);
		
		void ChangeItemAtPosition(T newItem, int needPosition);

		bool UpItem (int curItemPosition);
		bool DownItem (int curItemPosition);
	}	
}
