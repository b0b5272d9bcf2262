using System;
using System.Collections.Generic;

namespace FENVINEX.ExternalData
{
	#region class CSVHeader
	/// <summary>
	/// Заголовок CSV: имена столбцов по порядку.
	/// </summary>
	public sealed class CSVHeader
	{
		#region Fields
		readonly List<String> _values = new List<String>();
		readonly bool         _caseSensitive;
		#endregion

		#region Interface
		/// <summary>
		/// Имена столбцов.
		/// </summary>
		public List<String> Values
		{
			get { return _values; }
		}

		/// <summary>
		/// Индекс столбца с указанным именем или -1, если такого столбца нет.
		/// </summary>
		public int this[String columnName]
		{
			get
			{
				int index = -1;
				for (int i = 0; i < _values.Count; i++)
				{
					if (String.Compare(_values[i], columnName, !_caseSensitive) != 0)
						continue;
					if (index != -1)
						throw new CSVManyColumnsWithSameNameException(columnName, null);
					index = i;
				}
				return index;
			}
		}
		#endregion

		#region Initialization
		public CSVHeader() : this(new String[0], true)
		{ }

		/// <summary>
		/// caseSensitive: сравнивать ли имена столбцов с учётом регистра.
		/// </summary>
		public CSVHeader(String[] values, bool caseSensitive)
		{
			_values.AddRange(values);
			_caseSensitive = caseSensitive;
		}
		#endregion
	}
	#endregion
}
