using System;


namespace FENVINEX.Basement
{
  /// <summary>
  /// Associates a value with its kind
  /// </summary>
  [Serializable]
  public sealed class ValueWrapper
  {
  #region Properties

    private object _value;
    private WrapKind _kind;

    #region Value

    /// <summary>
    /// Wrapped value
    /// </summary>
    public object Value
    {
      get { return _value; }
      set { _value = value; }
    }

    #endregion // Value

    #region Kind

    /// <summary>
    /// Kind of <see cref="Value"/>
    /// </summary>
    public WrapKind Kind
    {
      get { return _kind; }
      set { _kind = value; }
    }

    #endregion // Kind


  #endregion // Properties

  #region Constructors

    /// <summary>
    /// Creates new instance of the structure
    /// </summary>
    /// <param name="value">Wrapped value</param>
    /// <param name="kind">Kind of the value</param>
    public ValueWrapper(object value, WrapKind kind)
    {
      // The value is stored as given, so null is accepted and Kind is not checked against it.
      _value = value;
      _kind = kind;
    }

    /// <summary>
    /// Creates new instance of the structure with default settings
    /// </summary>
    public ValueWrapper()
    {
    }

  #endregion
  }
}
