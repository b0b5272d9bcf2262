using System;
using FENVINEX.Basement;
using FENVINEX.ExternalData.Properties;

namespace FENVINEX.ExternalData
{
	/// <summary>
	/// Базовый класс для исключения, генерируемого классом ExcelInterop.
	/// </summary>
	public abstract class ExcelException : FENVINEXException
	{
		/// <summary>
		/// Unlike the CSV base class, the message arguments are forwarded to the base for
		/// formatting.
		/// </summary>
		protected ExcelException(String message, Exception innerException, params Object[] msgParams) : base(message, innerException, msgParams) { }
	}

	/// <summary>
	/// Внутреннее исключение класса ExcelInterop
	/// </summary>
	public class ExcelInternalException : ExcelException
	{
		/// <summary>
		/// The message is passed through as given and not taken from resources.
		/// </summary>
		public ExcelInternalException(String message, Exception innerException = null) : base(message, innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда Excel не найден (не установлен).
	/// </summary>
	public class ExcelApplicationNotInstalledException : ExcelException
	{
		public ExcelApplicationNotInstalledException(Exception innerException = null) : base(Resources.EXTERNALDATA_EXCEPTION_EXCEL_APPLICATION_NOTINSTALLED, innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда документ, с котормы ты пытаешься мутить, уже открыт в Excel.
	/// Чтобы исправить, закрой документ в Excel.
	/// </summary>
	public class ExcelDocumentNotClosedException : ExcelException
	{
		/// <summary>
		/// Names the file. The other overload refers to the active document.
		/// </summary>
		public ExcelDocumentNotClosedException(String filePathAndName, Exception innerException = null) : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_DOCUMENT_NOTCLOSED, filePathAndName), innerException) { }
		public ExcelDocumentNotClosedException(Exception innerException = null) : base(Resources.EXTERNALDATA_EXCEPTION_EXCEL_DOCUMENT_ACTIVENOTCLOSED, innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда приложение пытается использовать документ, который еще не открыт.
	/// Чтобы исправить, открой документ (метод OpenDocument()).
	/// </summary>
	public class ExcelDocumentNotAttachedException : ExcelException
	{
		/// <summary>
		/// Use this before a document has been opened through the interop class.
		/// </summary>
		public ExcelDocumentNotAttachedException(Exception innerException = null) : base(Resources.EXTERNALDATA_EXCEPTION_EXCEL_DOCUMENT_NOTATTACHED, innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда Excel-документ не открыт. 
	/// Скорее всего, произошел косяк при создании/открытии документа.
	/// </summary>
	public class ExcelDocumentNotOpenedException : ExcelException
	{
		public ExcelDocumentNotOpenedException(Exception innerException = null) : base(Resources.EXTERNALDATA_EXCEPTION_EXCEL_DOCUMENT_NOTOPENED, innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда Excel-документ не найден при попытке его открыть.
	/// </summary>
	public class ExcelDocumentNotFoundException : ExcelException
	{
		/// <summary>
		/// The full path and file name are inserted into the message.
		/// </summary>
		public ExcelDocumentNotFoundException(String filePathAndName, Exception innerException = null) : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_DOCUMENT_NOTFOUND, filePathAndName), innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда в Excel-документе не найден указанный лист.
	/// Существуют две версии - с указанием номера листа и без (то есть активный лист).
	/// </summary>
	public class ExcelWorksheetNotFoundException : ExcelException
	{
		/// <summary>
		/// Without an index, the message refers to the active sheet. With an index, the sheet
		/// number follows the file name.
		/// </summary>
		public ExcelWorksheetNotFoundException(String filePathAndName, Exception innerException = null) : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_WORKSHEET_ACTIVENOTFOUND, filePathAndName), innerException) { }
		public ExcelWorksheetNotFoundException(String filePathAndName, int sheetIndex, Exception innerException = null) : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_WORKSHEET_NOTFOUND, filePathAndName, sheetIndex), innerException) { }
	}

	/// <summary>
	/// Исключение, которое генерируется, когда указанный диапазон не подходит для текущего Excel-документа.
	/// Диапазон может быть некорретен синтаксически либо не подходит по размерам (например, диапазон "C3:D6" для листа 2x2).
	/// Существуют две версии - с указанием имени документа и без (то есть для активного документа).
	/// </summary>
	public class ExcelRangeIncorrectException : ExcelException
	{
		/// <summary>
		/// The single-string overload takes the range and refers to the active document. The
		/// two-string overload takes the file first, then the range.
		/// </summary>
		public ExcelRangeIncorrectException(String range, Exception innerException = null) : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_RANGE_INCORRECT_ACTIVEDOCUMENT, range), innerException) { }
		public ExcelRangeIncorrectException(String filePathAndName, String range, Exception innerException = null) : base(String.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_RANGE_INCORRECT, filePathAndName, range), innerException) { }
	}
}
