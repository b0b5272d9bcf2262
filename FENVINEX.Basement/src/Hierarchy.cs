namespace FENVINEX.Basement
{
  /// <summary>
  /// Описывает реализацию иерархии для узла вида КОМПАНИЯ-ДЕПАРТАМЕНТ-ГРУППА
  /// </summary>
  [System.Serializable]
  public class Hierarchy<T> : UniqueChild, IHierarchy<T>
    where T : IUniqueChild
  {
    /// <summary>
    /// Runs from both constructors and after deserialization. _isBlocked is not serialized, so a
    /// deserialized list always starts unblocked, and the null checks keep any items that were
    /// deserialized.
    /// </summary>
    private void InitializeClass()
    {
      _isBlocked = false;
      if(_items == null) _items = new ValuePredominanceDictionary<T>();
      if(_positions == null) _positions = new System.Collections.Generic.List<System.Guid>();
      ResetIterator();
    }

    [System.NonSerialized]
    bool _isBlocked;

    [System.Runtime.Serialization.OnDeserialized]
    private void WhenDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      // Класс был десериализован
      InitializeClass();
    }

    #region Implement IHierarchy<T>
    private ValuePredominanceDictionary<T> _items;
    /// <summary>
    /// Holds the same ids as _items and sets their order. Every change must update both.
    /// </summary>
    private System.Collections.Generic.List<System.Guid> _positions;
    private int _iterationItem;
    private bool _modifiedDuringIteration;
    [System.NonSerialized]
    private IHierarchy<T> _activeChild;

    /// <summary>
    /// Сбрасывает итератор
    /// </summary>
    public void ResetIterator()
    {
      // -2 is the state before the walk. The first NextItem moves to -1, which stands for this
      // node itself, and then to 0 and on through the positions.
      _iterationItem = -2;
      _modifiedDuringIteration = false;
      _activeChild = null;
    }

    /// <summary>
    /// Получает перечислитель для списка
    /// </summary>
    public System.Collections.Generic.IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }

    /// <summary>
    /// Получает перечислитель для списка
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
      
    /// <summary>
    /// Число подчиненных конечных элементов
    /// </summary>
    public int LeafsCount
    {
      get
      {
        var nNum = ItemsCount;
        var nCel = 0;
        for(var i = 0; i < nNum; i++)
        {
          var zhItem = GetItemByPosition(i) as IHierarchy<T>;
          nCel += zhItem != null ? zhItem.LeafsCount : 1;
        }
        // A node with no children counts as one leaf, and so does each child that is not a
        // hierarchy, so two empty sub-hierarchies give 2.
        return nNum > 0 ? nCel : 1;
      }
    }

    /// <summary>
    /// Глубина подчиненности дерева
    /// </summary>
    public int DeepestLevel
    {
      get
      {
        var lenNum = ItemsCount;
        var nCel = -1;
        for(var i = 0; i < lenNum; i++)
        {
          var zhItem = GetItemByPosition(i) as IHierarchy<T>;
          if(zhItem == null) continue;
          var n = zhItem.DeepestLevel;
          if(n > nCel) nCel = n;
        }
        // A node with no nested hierarchies gives 0, and one level of nesting gives 1.
        return nCel + 1;
      }
    }

    public T GetFirstItemByTag(object needTag)
    {
      // Depth-first search, returning the first match in enumeration order, or default when
      // nothing matches.
      foreach (var t in this)
      {
        if (t.Tag.Equals(needTag))
        {
          return t;
        }
        var h = t as IHierarchy<T>;
        if (h != null)
        {
          var itemInTheHierarchy = h.GetFirstItemByTag(needTag);
          if (itemInTheHierarchy != null)
          {
            return itemInTheHierarchy;
          }
        }
      }
      return default(T);
    }

    /// <summary>
    /// Заблокирован ли список
    /// </summary>
    public bool IsBlocked { get { return _isBlocked; } }

    /// <summary>
    /// Глубина подчиненности в иерархии списков
    /// </summary>
    public int Deep
    {
      get
      {
        var parent = Parent as IHierarchy<T>;
        // The root is depth 0.
        return parent != null ? parent.Deep + 1 : 0;
      }
    }

    /// <summary>
    /// Список идентификаторов, в том числе с вложенными
    /// </summary>
    public System.Collections.Generic.List<System.Guid> IdsIncludingHierarchy
    {
      get
      {
        var ids = new System.Collections.Generic.List<System.Guid> { Id };
        using (var valueEnumerator = GetEnumerator())
        {
          while (valueEnumerator.MoveNext())
          {
            var hierarchy = valueEnumerator.Current as IHierarchy<T>;
            if (hierarchy != null) ids.AddRange(hierarchy.IdsIncludingHierarchy);
            else ids.Add(valueEnumerator.Current.Id);
          }
        }
        return ids;
      }
    }

    /// <summary>
    /// Список идентификаторов верхнего уровня
    /// </summary>
    public System.Collections.Generic.List<System.Guid> Ids
    {
      get
      {
        var ids = new System.Collections.Generic.List<System.Guid>();
        foreach (var t in this)
        {
          var h = t as IHierarchy<T>;
          if (h != null)
          {
            // A nested node's own id comes before the ids beneath it.
            ids.AddRange(h.IdsIncludingHierarchy);
          }
          else
          {
            ids.Add(t.Id);
          }
        }
        return ids;
      }
    }

    /// <summary>
    /// Очищает список
    /// </summary>
    public virtual void Clear()
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      // A change is flagged only once the walk has reached a child. After that, NextItem throws
      // until ResetIterator is called.
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
      _items.Clear();
      _positions.Clear();
    }

    /// <summary>
    /// Проверяет наличие объекта в списке
    /// </summary>
    public bool Contains(T needItem) { return _items.ContainsValue(needItem); }

    /// <summary>
    /// Проверяет наличие объекта в списке, в том числе во вложенных
    /// </summary>
    public bool Contains(T needItem, bool isRecursively)
    {
      var contains = Contains(needItem);
      if(contains || !isRecursively) return contains;
      foreach(var item in _items)
      {
        if(item is IHierarchy<T> && (item as IHierarchy<T>).Contains(needItem, true))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Проверяет наличие объекта с данным идентификтором в списке
    /// </summary>
    public bool ContainsId(System.Guid needItemId) { return _items.ContainsKey(needItemId); }

    /// <summary>
    /// Получает число объектов в списке
    /// </summary>
    public int ItemsCount { get { return _items.Count; } }

    /// <summary>
    /// Получает объект по его идентификатору
    /// </summary>
    public T GetItemById(System.Guid needId, bool recursively)
    {
      if(!recursively)
      {
        T item;
        _items.TryGetValue(needId, out item);
        return item;
      }

      // Выполняем реккурсивный поиск
      foreach(var item in _items)
      {
        if(item.Id.Equals(needId)) return item;
        var hierarchy = item as IHierarchy<T>;
        if(hierarchy != null)
        {
          var needItem = hierarchy.GetItemById(needId, true);
          if(needItem != null) return needItem;
        }
      }
      return default(T);
    }

    /// <summary>
    /// Получает объект по его идентификатору
    /// </summary>
    public T GetItemById(System.Guid needId)
    {
      T item;
      _items.TryGetValue(needId, out item);
      return item;
    }

    /// <summary>
    /// Получает объект по его идентификатору
    /// </summary>
    public T this[System.Guid needId] { get { return GetItemById(needId); } }

    /// <summary>
    /// Добавляет новый объект в список
    /// </summary>
    public virtual int Add(T newItem)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      _items.Add(newItem.Id, newItem);
      // An item that already has a parent keeps it.
      if(newItem.Parent == null) newItem.Parent = this;
      _positions.Add(newItem.Id);
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
      return ItemsCount;
    }

    /// <summary>
    /// Получает следующий объект итератора
    /// </summary>
    /// <returns>Если при итерации список был изменен, итератор вернет null и сгенерирует исключение</returns>
    public T NextItem
    {
      get
      {
        if(_modifiedDuringIteration) throw new HierarchyModifiedException();
        // While a nested node is being walked, the walk goes on inside it. When it finishes, it
        // continues here and moves this level on.
        if(_activeChild != null)
        {
          var child = _activeChild;
          _activeChild = null;
          var position = _iterationItem;
          var next = child.NextItem;
          if(_iterationItem == position && _activeChild == null) _activeChild = child;
          return next;
        }
        _iterationItem++;
        // A nested node yields itself first. The root has no hierarchy parent, so it skips itself
        // and goes straight to position 0.
        if(_iterationItem == -1)
        {
          return Parent is IHierarchy<T> ? (T) (object) this : NextItem;
        }

        // When this level is finished, the walk continues in the parent. For a root holding [A,
        // H[B]], the walk yields A, H, B, and then default.
        if(_iterationItem >= _items.Count)
        {
          var parent = Parent as IHierarchy<T>;
          return parent != null ? parent.NextItem : default(T);
        }
        
        var item = GetItemByPosition(_iterationItem);
        var hierarchy = item as IHierarchy<T>;
        if(hierarchy == null) return item;
        // Restarts the child's walk so that it yields the child itself first.
        hierarchy.ResetIterator();
        _activeChild = hierarchy;
        return NextItem;
      }
    }

    /// <summary>
    /// Удаляет объект из списка
    /// </summary>
    public virtual int Delete(T itemToDelete)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      Assert.FailIf(!_items.ContainsValue(itemToDelete));
      _items.Remove(itemToDelete.Id);
      // Only the first matching position is removed.
      for(var i = 0; i < _positions.Count; i++)
      {
        if(_positions[i] == itemToDelete.Id)
        {
          _positions.RemoveAt(i);
          break;
        }
      }
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
      return ItemsCount;
    }

    /// <summary>
    /// Удаляет объект из списка
    /// </summary>
    public int DeleteById(System.Guid needId)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      var item = GetItemById(needId);
      // When the id is not found, the count comes back unchanged.
      return item != null ? Delete(item) : ItemsCount;
    }

    /// <summary>
    /// Получает позицию объекта в списке
    /// </summary>
    public int GetPositionOfItem(T needItem)
    {
      for(var i = 0; i < _positions.Count; i++)
      {
        if(_positions[i] == needItem.Id) return i;
      }
      // -1 means the item is not at this level.
      return -1;
    }

    /// <summary>
    /// Получает объект по его позиции
    /// </summary>
    public T GetItemByPosition(int needPosition) { return GetItemById(_positions[needPosition]); }

    /// <summary>
    /// Вставляет новый объект в нужную позицию
    /// </summary>
    public virtual int Insert(T newItem, int needPosition)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      Assert.FailIf(needPosition < 0);
      // A position past the end appends. With 3 items, position 10 becomes 3.
      needPosition = needPosition <= ItemsCount ? needPosition : ItemsCount;
      _items.Add(newItem.Id, newItem);
      _positions.Insert(needPosition, newItem.Id);
      if(newItem.Parent == null) newItem.Parent = this;
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
      return ItemsCount;
    }

    /// <summary>
    /// Удаляет объект по его позиции
    /// </summary>
    public virtual int DeleteByPosition(int needPosition)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      Assert.FailIf(needPosition < 0 || needPosition >= _items.Count);
      // The id is taken from _positions before RemoveAt shifts the list.
      _items.Remove(_positions[needPosition]);
      _positions.RemoveAt(needPosition);
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
      return ItemsCount;
    }

    /// <summary>
    /// Меняет объекты местами
    /// </summary>
    public virtual void SwapItems(int item1Position, int item2Position)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      var id = _positions[item1Position];
      _positions[item1Position] = _positions[item2Position];
      _positions[item2Position] = id;
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
    }

    /// <summary>
    /// Меняет объекты местами
    /// </summary>
    public virtual void SwapItems(T item1, T item2)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      // If an item is absent, its position is -1, and the indexer below throws.
      var position1 = GetPositionOfItem(item1);
      var position2 = GetPositionOfItem(item2);
      _positions[position1] = item2.Id;
      _positions[position2] = item1.Id;
      if(_iterationItem >= 0) _modifiedDuringIteration = true;
    }

    /// <summary>
    /// Меняет объект, удаляя тот, который был в нужной позиции
    /// </summary>
    public void ChangeItemAtPosition(T newItem, int needPosition)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      // Delete comes before Insert at the same index, so the new item takes the old one's slot.
      // Both calls go through the virtual overrides.
      DeleteByPosition(needPosition);
      Insert(newItem, needPosition);
    }

    /// <summary>
    /// Сдвигает объект на 1 вверх
    /// </summary>
    public virtual bool UpItem(int curItemPosition)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      // Position 0 cannot move up, so this returns false.
      if(curItemPosition <= 0) return false;
      SwapItems(GetItemByPosition(curItemPosition), GetItemByPosition(curItemPosition-1));
      return curItemPosition > 0;
    }

    /// <summary>
    /// Сдвигает объект на 1 вниз
    /// </summary>
    public virtual bool DownItem(int curItemPosition)
    {
      if(IsBlocked) throw new HierarchyBlockedException();
      // The last position cannot move down, so this returns false.
      if(curItemPosition >= ItemsCount-1) return false;
      SwapItems(GetItemByPosition(curItemPosition), GetItemByPosition(curItemPosition+1));
      return curItemPosition < ItemsCount-1;
    }

    /// <summary>
    /// Блокирует список от добавлений в него
    /// </summary>
    public void Block() { _isBlocked = true; }
    #endregion

    #region Simple list operations

    /// <summary>
    /// Конструктор для объекта в иерархии
    /// </summary>
    public Hierarchy(IHierarchy<T> owner) : base(owner) { InitializeClass(); }
    /// <summary>
    /// Конструктор
    /// </summary>
    public Hierarchy() { InitializeClass(); }
    #endregion
  }
}
