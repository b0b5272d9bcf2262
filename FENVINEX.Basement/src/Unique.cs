/*
 * Base class that gives each derived object a GUID identity, created fresh at construction, and a
 * free-form Tag object.
 */
using System;

namespace FENVINEX.Basement
{
  [Serializable]
  public abstract class Unique : IUnique
  {
  #region Fields

    private Guid _id;
    private object _tag;

  #endregion

  #region Properties

    public object Tag
    {
      get
      {
        return _tag;
      }

      set
      {
        _tag = value;
      }
    }

    #region Id

    /// <summary>
    /// This setter is not virtual, so it writes the field even when a subclass overrides Id.
    /// </summary>
    protected void SetId(Guid newId)
    {
      _id = newId;
    }

    public virtual Guid Id
    {
      get
      {
        return _id;
      }

      set
      {
        _id = value;
      }
    }

    #endregion

    #endregion

  #region Constructors

    protected Unique()
    {
      _id = Guid.NewGuid();
    }

  #endregion
  }
}
