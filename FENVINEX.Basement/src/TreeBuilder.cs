/*
 * Links added items into one tree: each item names its children by key, and BuildRoot attaches
 * them and returns the one item that no other item names as a child.
 */
namespace FENVINEX.Basement
{
    public class TreeBuilder<TKey, TValue>
       where TValue : class, ITreeItem<TKey, TValue>
    {
        public TreeBuilder()
        {
            _items = new System.Collections.Generic.Dictionary<TKey, TValue>();
        }

        public void Add(TValue value)
        {
            _items.Add(value.Key, value);
        }

        public TValue BuildRoot()
        {
            var t = typeof(TValue);
            if (t.GetConstructor(System.Type.EmptyTypes) != null)
                t.Assembly.CreateInstance(t.FullName);

            var usedAsChilds = new System.Collections.Generic.Dictionary<TKey, bool>();

            System.Linq.Enumerable.ToList(_items.Values).ForEach(item =>
            {
                foreach(var childKey in System.Linq.Enumerable.ToList(item.ChildKeys))
                {
                    item.AddChild(_items[childKey]);
                    // A key claimed as a child twice throws here, and a child key that was never
                    // added throws at the lookup above.
                    usedAsChilds.Add(childKey, true);
                }
            });

            // Throws unless exactly one key is unclaimed; with A listing B and C, and B listing D,
            // A is returned.
            return System.Linq.Enumerable.Single(
                System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(_items.Keys,
                                k => !usedAsChilds.ContainsKey(k)), 
                            k => _items[k]));
        }

        private System.Collections.Generic.Dictionary<TKey, TValue> _items;
    }
}
