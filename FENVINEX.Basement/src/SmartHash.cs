/*
 * A Hashtable whose values are items of type T, with typed enumeration and lookups by a property
 * value read through reflection. GetEnumerator walks the stored values, casting each to T, and the
 * non-generic enumerator delegates to it. As a result, foreach over the instance inside the lookup
 * methods goes through this typed path. GetElementByPropertyValue returns the first match in the
 * table's enumeration order, or default(T). GetAllElementsByPropertyValue copies every match into
 * a new SmartHash, keyed by each element's "id" property.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FENVINEX.Basement
{
	/// <summary>
	/// Хеш, который даже может себя переспросить.
	/// </summary>
	[Serializable]
	public class SmartHash<T> : Hashtable, ISmartHash<T> where T:IUnique
	{
		public SmartHash()
		{
		}

		protected SmartHash(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region IEnumerable<T> Members

		public new IEnumerator<T> GetEnumerator()
		{
			// The lock is held across yields and is released only when enumeration ends or the
			// enumerator is disposed.
			lock(this.SyncRoot)
			{
				IDictionaryEnumerator colEnumerator = base.GetEnumerator();
				while (colEnumerator.MoveNext())
				{
					// Throws InvalidCastException if a stored value is not a T.
					yield return (T)colEnumerator.Value;
				}
			}
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		/// <summary>
		/// Получить первый найденный по заданному параметру элемент
		/// </summary>
		/// <param name="propertyName">Имя свойства</param>
		/// <param name="needValue">Нужное значение</param>
		/// <returns>Элемент</returns>
		public T GetElementByPropertyValue(string propertyName, object needValue)
		{
			foreach(T elem in this)
			{
				// GetProperty returns null for an unknown property name, so the GetValue call then
				// throws NullReferenceException.
				if (Comparer.Identical(elem.GetType().GetProperty(propertyName).GetValue(elem, null), needValue))
				{
					return elem;
				}
			}
			return default(T);
		}

		#region ISmartHash<Key,Value> Members

		/// <summary>
		/// Получить все необходимые элементы
		/// </summary>
		/// <param name="needValue">Необходимое значение</param>
		/// <returns>Найденные объекты</returns>
		public ISmartHash<T> GetAllElementsByPropertyValue(string propertyName, object needValue)
		{
			ISmartHash<T> retval = new SmartHash<T>();
			foreach (T elem in this)
			{
				Type elemType = elem.GetType();
				if (Comparer.Identical(elemType.GetProperty(propertyName).GetValue(elem, null), needValue))
				{
					// The key is the value of the element's public "id" property, read by
					// reflection.
					retval.Add(elemType.GetProperty("id").GetValue(elem, null), elem);
				}
			}
			return retval;
		}

		#endregion
	}
}
