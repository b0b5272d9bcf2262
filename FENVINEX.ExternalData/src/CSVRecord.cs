using System;
using System.Collections.Generic;

namespace FENVINEX.ExternalData
{
	#region class CSVRecord
	/// <summary>
	/// Запись CSV: значения по порядку столбцов связанного заголовка.
	/// </summary>
	public sealed class CSVRecord
	{
		#region Fields
		readonly List<String> _values = new List<String>();
		readonly CSVHeader    _linkedHeader;
		#endregion

		#region Interface
		public List<String> Values
		{
			get { return _values; }
		}

		/// <summary>
		/// Значение столбца по имени. Пустое имя (столбец не задан) и значение, которого в короткой записи нет,
		/// дают пустую строку.
		/// </summary>
		public String this[String columnName]
		{
			get
			{
				if (String.IsNullOrEmpty(columnName))
					return String.Empty;
				if (_linkedHeader == null)
					throw new CSVHeaderNotDefinedException(null);
				int index = _linkedHeader[columnName];
				if (index == -1)
					throw new CSVNoColumnException(columnName, null);
				return index < _values.Count ? _values[index] : String.Empty;
			}
		}
		#endregion

		#region Initialization
		public CSVRecord(CSVHeader linkedHeader)
		{
			_linkedHeader = linkedHeader;
		}
		#endregion
	}
	#endregion
}
