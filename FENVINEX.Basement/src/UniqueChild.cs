/*
 * Unique object with an optional parent link, set either through the protected constructor or
 * later through Parent.
 */
using System;

namespace FENVINEX.Basement
{
  [Serializable]
  public class UniqueChild : Unique, IUniqueChild
  {
  #region Fields

    IUnique _parent;

  #endregion

  #region Properties

    public IUnique Parent
    {
      get
      {
        return _parent;
      }

      set
      {
        // The check runs only when a parent is already set, so the first assignment, including the
        // one from the constructor, skips it.
        if ( Parent != null )
        {
          IHierarchy<IUniqueChild> list = value as IHierarchy<IUniqueChild>;

          Assert.FailIf( list != null && !list.Contains( this ) );
        }

        _parent = value;
      }
    }
    

  #endregion

  #region Constructors

    protected UniqueChild(IUnique owner)
    {
      Parent = owner;
    }

    protected UniqueChild()
    {
    }

  #endregion
  }
}
