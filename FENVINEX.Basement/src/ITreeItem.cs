/*
 * Declares a tree node with a key and child keys, whose children must be nodes of the same kind.
 */
using System.Collections.Generic;

namespace FENVINEX.Basement
{
	public interface ITreeItem<TKey, in TValue> where TValue : class, ITreeItem<TKey, TValue>
	{
		TKey Key { get; }
		ICollection<TKey> ChildKeys { get; }

		void AddChild(TValue value);
	}
}
