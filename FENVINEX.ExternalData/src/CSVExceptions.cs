using System;
using FENVINEX.Basement;
using FENVINEX.ExternalData.Properties;

namespace FENVINEX.ExternalData
{
	/// <summary>
	/// Базовый класс для исключений, генерируемых классами CSVWriter и CSVReader.
	/// </summary>
	public abstract class CSVException : FENVINEXException
	{
		/// <summary>
		/// Messages come from resource strings. Derived classes format them with their arguments
		/// before passing them up.
		/// </summary>
		protected CSVException(String msg, Exception innerException) : base(msg, innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает, когда в заголовке нет столбца с указанным именем.
	/// </summary>
	public class CSVNoColumnException : CSVException
	{
		/// <summary>
		/// The column name fills the first placeholder of the resource message.
		/// </summary>
		public CSVNoColumnException(String columnName, Exception innerException)
			: base(String.Format(Resources.EXTERNALDATA_EXCEPTION_CSV_NOCOLUMN, columnName), innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает, когда в заголовке несколько столбцов с указанным именем.
	/// </summary>
	public class CSVManyColumnsWithSameNameException : CSVException
	{
		public CSVManyColumnsWithSameNameException(String columnName, Exception innerException)
			: base(String.Format(Resources.EXTERNALDATA_EXCEPTION_CSV_MANYCOLUMNSWITHSAMENAME, columnName), innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает, когда количество столбцов больше допустимого.
	/// </summary>
	public class CSVTooManyColumnsException : CSVException
	{
		/// <summary>
		/// Both counts are passed to the message in this order: the requested count first, then the
		/// allowed count.
		/// </summary>
		public CSVTooManyColumnsException(int columnsCountDesired, int columnsCountNeed, Exception innerException)
			: base(String.Format(Resources.EXTERNALDATA_EXCEPTION_CSV_TOOMANYCOLUMNS, columnsCountDesired, columnsCountNeed), innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает при попытке установить равными разделитель значений и символ-защитник значений.
	/// Эти символы должны отличаться.
	/// </summary>
	public class CSVBordersCharacterEqualsSeparatorException : CSVException
	{
		/// <summary>
		/// Thrown by both setters of CSVWriter when the new separator or bordering character would
		/// equal the other.
		/// </summary>
		public CSVBordersCharacterEqualsSeparatorException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_BORDERCHAREQUALSSEPARATOR, innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает при попытке установить разделитель значений, состоящий не из одного символа.
	/// </summary>
	public class CSVIncorrectValuesSeparatorException : CSVException
	{
		/// <summary>
		/// Thrown for any separator whose length is not 1. This includes an empty string.
		/// </summary>
		public CSVIncorrectValuesSeparatorException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_VALUESSEPARATORINCORRECT, innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает при попытке установить CSV-заголовок после записи первой строки.
	/// </summary>
	public class CSVPassedFirstRecordException : CSVException
	{
		/// <summary>
		/// Thrown once any line, header or record, has been written.
		/// </summary>
		public CSVPassedFirstRecordException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_PASSEDFIRSTRECORD, innerException) { }
	}

	/// <summary>
	/// Исключение, которое возникает при попытке произвести запись CSV уже закрытым CSVWriter'ом.
	/// </summary>
	public class CSVWriterClosedException : CSVException
	{
		/// <summary>
		/// Thrown by every CSVWriter member that checks for disposal after Close.
		/// </summary>
		public CSVWriterClosedException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_WRITERCLOSED, innerException) { }
	}

	/// <summary>
	///  Исключение, которое возникает при попытке произвести чтение CSV, уже закрытым CSVReader'ом.
	/// </summary>
	public class CSVReaderClosedException : CSVException
	{
		public CSVReaderClosedException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_READERCLOSED, innerException) { }
	}

	/// <summary>
	///  Исключение, которое возникает при попытке установить CSV-заголовок, когда он у CSV-объекта уже установлен.
	/// </summary>
	public class CSVHeaderAlreadyDefinedException : CSVException
	{
		public CSVHeaderAlreadyDefinedException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_HEADERALREADYDEFINED, innerException) { }
	}

	/// <summary>
	///  Исключение, которое возникает при обращении к CSV-заголовку, когда он у CSV-объекта не установлен.
	/// </summary>
	public class CSVHeaderNotDefinedException : CSVException
	{
		public CSVHeaderNotDefinedException(Exception innerException)
			: base(Resources.EXTERNALDATA_EXCEPTION_CSV_HEADERNOTDEFINED, innerException) { }
	}
}
