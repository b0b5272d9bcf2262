/*
 * Guid-keyed dictionary of IUnique items whose typed enumeration yields the values rather than
 * key/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FENVINEX.Basement
{
  [Serializable]
  public sealed class ValuePredominanceDictionary<T2> : Dictionary<Guid, T2>, IEnumerable<T2> 
    where T2 : IUnique
  {
  #region Methods

    readonly object _synchronizer = new object();

    public new IEnumerator<T2> GetEnumerator()
    {
      // The lock is held from the first MoveNext until iteration ends or the enumerator is
      // disposed; inherited Add and Remove do not take it.
      lock ( _synchronizer )
      {
        foreach ( T2 value in Values )
          yield return value;
      }
    }

  #endregion

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

  #region Constructors

    /// <summary>
    /// Deserialization constructor that the base Dictionary's serialization support needs.
    /// </summary>
    private ValuePredominanceDictionary(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public ValuePredominanceDictionary()
    {
    }

  #endregion
  }
}
