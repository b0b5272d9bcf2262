/*
 * Gives tree nodes a settable name: Named for single items and NamedHierarchy<T> for lists of
 * named items that can hold further such lists. NamedHierarchy<T> orders its items by name in two
 * ways, an adjacent-swap pass (Sort) or a recursive partition sort (QuickSort). Both move items
 * only through the base hierarchy's UpItem and SwapItems calls. Both compare names with
 * String.Compare under a given culture and options, defaulting to the current culture and ignoring
 * case, and can descend into child hierarchies. The quick sort can also take a CompareFunction
 * whose nonzero result overrides the name comparison and which receives the nesting level. Lookups
 * by name, a dot-joined full path and an indented display name round out the type.
 */
using System;
using System.Globalization;

namespace FENVINEX.Basement
{
    /// <summary>
    /// The name is set only through SetName; until then Name and ToString return null.
    /// </summary>
    [Serializable]
    public abstract class Named : UniqueChild, INamed
    {
        string _name;

        public override string ToString()
        {
            return _name;
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
        }

        public virtual void SetName(string newName)
        {
            _name = newName;
        }

        protected Named(INamed owner) : base(owner)
        {
        }

        protected Named()
        {
        }
    }

    [Serializable]
    public class NamedHierarchy<T> : Hierarchy<T>, INamedHierarchy<T> where T : INamed
    {
        string _name;

        public override string ToString()
        {
            return _name;
        }

        public virtual string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// The blocked check comes before the lookup, so a blocked hierarchy throws
        /// HierarchyBlockedException even when no item has that name; the match is case-sensitive,
        /// and the base Delete result is returned unchanged.
        /// </summary>
        public int DeleteByName(string needName)
        {
            if (IsBlocked)
                throw new HierarchyBlockedException();
            T item = GetFirstItemByName(needName);
            return Delete(item);
        }

        public virtual void SetName(string newName)
        {
            _name = newName;
        }

        /// <summary>
        /// Uses the current culture and ignores case.
        /// </summary>
        public void Sort(bool recursively)
        {
            Sort(CultureInfo.CurrentCulture,CompareOptions.IgnoreCase, recursively);
        }

        /// <summary>
        /// Adjacent-swap sort: for each i the inner loop walks j from the last position down to
        /// i+1, comparing the name at j-1 with the name at j and calling UpItem(j) when the earlier
        /// one compares greater. The count is read once, so items must not be added or removed
        /// during the sort. Example: for names C, A, B at i=0, j=2 compares A with B (no call),
        /// then j=1 compares C with A and calls UpItem(1).
        /// </summary>
        public void Sort(CultureInfo culture, CompareOptions options, bool recursively)
        {
            int iCount = ItemsCount;
            for (int i = 0; i < iCount; i++)
            {
                for (int j = (iCount - 1); j > i; j--)
                {
                    T curItem = GetItemByPosition(j);
                    string name = curItem.Name;
                    T preItem = GetItemByPosition(j - 1);
                    string Prename = preItem.Name;
                    if (String.Compare(Prename, name, culture, options) > 0)
                        UpItem(j);
                    //rekur
                    INamedHierarchy<T> curHierarchyItem = curItem as INamedHierarchy<T>;
                    // With recursion on, each child hierarchy met at position j is sorted here as
                    // well as in the pass after the loops.
                    if (curHierarchyItem != null & recursively)
                        curHierarchyItem.Sort(culture, options, true);
                }
            }
            if (!recursively)
                return;
            foreach (T item in this)
            {
                INamedHierarchy<T> childHierarchy = item as INamedHierarchy<T>;
                if (childHierarchy != null)
                    childHierarchy.Sort(culture, options, true);
            }
        }

        public void QuickSort(bool recursively)
        {
            QuickSort(CultureInfo.CurrentCulture, CompareOptions.IgnoreCase, recursively);
        }

        /// <summary>
        /// The empty check is needed because BaseQuickSort stops only when end == begin, so with
        /// zero items it would get 0 and -1 and try to read position 0.
        /// </summary>
        public void QuickSort(CultureInfo culture, CompareOptions options, bool recursively)
        {
            if (ItemsCount == 0)
                return;
            //super quicksort
            BaseQuickSort(0, ItemsCount - 1, culture, options, null, 0);

            // If necessary sort children
            if (!recursively)
                return;
            // Children are sorted only after this whole list has been partitioned; items that are
            // not INamedHierarchy<T> are skipped.
            foreach (T curItem in this)
            {
                INamedHierarchy<T> curHierarchyItem = curItem as INamedHierarchy<T>;
                if (curHierarchyItem == null)
                    continue;
                curHierarchyItem.QuickSort(culture, options, true);
            }
        }

        /// <summary>
        ///  Fast sorting named hierarchy list. With post-processor
        /// </summary>
        /// <param name="culture">LanguageCulture</param>
        /// <param name="options">CompareOptions</param>
        /// <param name="recursively">Sorting childens also</param>
        /// <param name="postProcessor">Post processor</param>
        public void QuickSort(CultureInfo culture, CompareOptions options, bool recursively, CompareFunction postProcessor)
        {
            // Starts at level 0; each nested hierarchy gets a level one higher, so postProcessor
            // can tell depths apart.
            QuickSort(culture, options, recursively, postProcessor, 0);
        }

        void QuickSort(CultureInfo culture, CompareOptions options, bool recursively, CompareFunction postProcessor, int level)
        {
            if (ItemsCount == 0)
                return;
            //super quicksort
            BaseQuickSort(0, ItemsCount - 1, culture, options, postProcessor, level);

            // If necessary sort children
            if (!recursively)
                return;
            foreach (T curItem in this)
            {
                // The cast is to the concrete NamedHierarchy<T>, since only it has the private
                // level overload; a child that implements only INamedHierarchy<T> is left unsorted
                // on this path.
                NamedHierarchy<T> curHierarchyItem = curItem as NamedHierarchy<T>;
                if (curHierarchyItem == null)
                    continue;
                curHierarchyItem.QuickSort(culture, options, true, postProcessor, level + 1);
            }
        }

        /// <summary>
        ///  Fast sorting named hierarchy list
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="culture"></param>
        /// <param name="options"></param>
        /// <param name="postProcessor"></param>
        /// <param name="level"></param>
        private void BaseQuickSort(int begin, int end, CultureInfo culture, CompareOptions options, CompareFunction postProcessor, int level)
        {
            // Each recursive call keeps begin <= end, because q-1 is used only when q > begin and
            // q+1 only when q < end, so a one-item range is the only base case.
            if (end == begin)
                return;

            int q = GetPivotPoint(begin, end, culture, options, postProcessor, level);
            if (q > begin)
                BaseQuickSort(begin, q - 1, culture, options, postProcessor, level);
            if (q < end)
                BaseQuickSort(q + 1, end, culture, options, postProcessor, level);
        }

        /// <summary>
        /// Partitions begin..end around the item at begin and returns its final position. k scans
        /// right from begin+1 (never past end) to the first item that belongs after the pivot; r
        /// scans left from end (never below begin) to the first item that belongs before it.
        /// Out-of-place pairs are swapped until the scans cross, then the pivot is swapped into r,
        /// and items equal to the pivot stop neither scan. Example: B, A, C: k passes A and stops
        /// at end, r passes C and stops on A at 1; since k &gt; r nothing is swapped, so positions
        /// 1 and 0 swap to give A, B, C and 1 is returned.
        /// </summary>
        private int GetPivotPoint(int begin, int end, CultureInfo culture, CompareOptions options, CompareFunction postProcessor, int level)
        {
            int m = begin;	//right-side marker
            int k = m + 1;	//left-side index
            int r = end;	//right-side index
            T refItem = GetItemByPosition(m);
            string refName = refItem.Name;
            T curItem;
            string curName;
            int post;
            while (k < end)
            {
                curItem = GetItemByPosition(k);
                curName = curItem.Name;
                post = 0;
                if (postProcessor != null)
                    post = postProcessor(refItem, curItem, level);
                // A nonzero postProcessor(ref, cur, level) result decides alone: negative puts the
                // current item after the pivot, positive before it, and only zero falls back to
                // the name comparison.
                if (post < 0 || (post <= 0 && String.Compare(refName, curName, culture, options) < 0))
                    break;
                k++;
            }
            while (r > begin)
            {
                curItem = GetItemByPosition(r);
                curName = curItem.Name;
                post = 0;
                if (postProcessor != null)
                    post = postProcessor(refItem, curItem, level);
                if (post > 0 || (post >= 0 && String.Compare(refName, curName, culture, options) > 0))
                    break;
                r--;
            }
            while (k < r)
            {
                SwapItems(k, r);
                while (k < end)
                {
                    curItem = GetItemByPosition(k);
                    curName = curItem.Name;
                    post = 0;
                    if (postProcessor != null)
                        post = postProcessor(refItem, curItem, level);
                    if (post < 0 || (post <= 0 && String.Compare(refName, curName, culture, options) < 0))
                        break;
                    k++;
                }
                while (r > begin)
                {
                    curItem = GetItemByPosition(r);
                    curName = curItem.Name;
                    post = 0;
                    if (postProcessor != null)
                        post = postProcessor(refItem, curItem, level);
                    if (post > 0 || (post >= 0 && String.Compare(refName, curName, culture, options) > 0))
                        break;
                    r--;
                }
            }
            // When r is still begin, no item sorts before the pivot, so it stays where it is.
            if (m != r)
                SwapItems(r, m);
            return r;
        }

        /// <summary>
        /// Left-pads the name with Deep spaces, e.g. "abc" at Deep 2 gives "  abc".
        /// </summary>
        public string NameWithDeep
        {
            get { return _name.PadLeft(Deep + _name.Length, ' '); }
        }

        /// <summary>
        /// Joins names with dots from the outermost INamedHierarchy&lt;T&gt; ancestor down, e.g.
        /// child "b" under root "a" gives "a.b"; a parent of any other type ends the chain.
        /// </summary>
        public virtual string FullName
        {
            get
            {
                if (Parent == null || Parent as INamedHierarchy<T> == null)
                    return Name;
                return (Parent as INamedHierarchy<T>).FullName + "." + Name;
            }
        }

        /// <summary>
        /// Get first items by item Name WITH register checking
        /// </summary>
        /// <param name="needName">Name of item</param>
        /// <returns>first item or null</returns>
        public T GetFirstItemByName(string needName)
        {
            return GetFirstItemByName(needName, true);
        }

        /// <summary>
        /// With checkRegister true names are compared with == (exact, case-sensitive); with false
        /// both sides are lower-cased under the current culture. Returns default(T), null for
        /// reference types, when nothing matches.
        /// </summary>
        public T GetFirstItemByName(string needName, bool checkRegister)
        {
            foreach (T item in this)
                if ((checkRegister && item.Name == needName) ||
                    (!checkRegister && item.Name.ToLower() == needName.ToLower()))
                    return item;
            return default(T);
        }

        /// <summary>
        /// Collects exact, case-sensitive matches into a new NamedHierarchy&lt;T&gt; depth-first:
        /// with recursion on, each item's own match is added before the matches found among its
        /// children.
        /// </summary>
        public INamedHierarchy<T> GetItemsByName(string needName, bool recursively)
        {
            INamedHierarchy<T> resultList = new NamedHierarchy<T>();
            foreach (T item in this)
            {
                if (item.Name.Equals(needName))
                    resultList.Add(item);
                if (!recursively)
                    continue;
                INamedHierarchy<T> childHierarchy = item as INamedHierarchy<T>;
                if (childHierarchy == null)
                    continue;
                foreach (T childItem in childHierarchy.GetItemsByName(needName, true))
                    resultList.Add(childItem);
            }
            return resultList;
        }

        /// <summary>
        /// The owner is handed to the base hierarchy; the name stays unset until SetName.
        /// </summary>
        public NamedHierarchy(INamedHierarchy<T> owner)
            : base(owner)
        {
        }

        public NamedHierarchy()
        {
        }
    }

}
