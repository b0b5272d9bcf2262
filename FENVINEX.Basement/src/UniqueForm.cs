/*
 * Windows Forms form that also meets IUnique: it gets a fresh GUID when it is built, and its
 * IUnique Tag maps to the Form's own Tag property.
 */
using System;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
  public class UniqueForm : Form, IUnique
  {
  #region Visual Fields

    [NonSerialized]
    Guid _id;

  #endregion

  #region Properties

    #region Id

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

    public UniqueForm()
    {
      _id = Guid.NewGuid();
    }

  #endregion

    #region IUnique Members

    object IUnique.Tag
    {
      get { return Tag; }
      set { Tag = value; }
    }

    #endregion
  }
}
