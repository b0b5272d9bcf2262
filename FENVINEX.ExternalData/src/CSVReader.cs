using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FENVINEX.ExternalData
{
	#region class CSVReader
	/// <summary>
	/// Reads delimited text lines written as CSVWriter writes them: values bordered by the
	/// bordering character may hold the separator, line breaks and doubled border characters.
	/// It owns the TextReader and closes it in Close and Dispose.
	/// </summary>
	public sealed class CSVReader : IDisposable
	{
		#region Fields
		TextReader _reader;
		bool       _disposed;

		CSVHeader _linkedHeader;
		String    _valuesSeparator;
		char      _valueBordersCharacter;
		bool      _withLeadingWhiteSpace;
		bool      _withTrailingWhiteSpace;
		#endregion

		#region Interface
		public void SetValuesSeparator(String newSeparator)
		{
			CheckReaderNotDisposed();
			if (newSeparator == null || newSeparator.Length != 1)
				throw new CSVIncorrectValuesSeparatorException(null);
			if (newSeparator[0] == _valueBordersCharacter)
				throw new CSVBordersCharacterEqualsSeparatorException(null);
			_valuesSeparator = newSeparator;
		}

		public void SetValueBordersCharacter(char newCharacter)
		{
			CheckReaderNotDisposed();
			if (newCharacter.ToString() == _valuesSeparator)
				throw new CSVBordersCharacterEqualsSeparatorException(null);
			_valueBordersCharacter = newCharacter;
		}

		/// <summary>
		/// true: пробельные символы перед значением (вне граничных символов) пропускаются.
		/// </summary>
		public void SetWithLeadingWhiteSpace(bool withLeadingWhiteSpace)
		{
			CheckReaderNotDisposed();
			_withLeadingWhiteSpace = withLeadingWhiteSpace;
		}

		/// <summary>
		/// true: пробельные символы после значения (вне граничных символов) отбрасываются.
		/// </summary>
		public void SetWithTrailingWhiteSpace(bool withTrailingWhiteSpace)
		{
			CheckReaderNotDisposed();
			_withTrailingWhiteSpace = withTrailingWhiteSpace;
		}

		public bool EndOfRecords
		{
			get
			{
				CheckReaderNotDisposed();
				return _reader.Peek() == -1;
			}
		}

		/// <summary>
		/// Reads the first line as the header and links it to the records read after it. Gives
		/// null for an empty file.
		/// </summary>
		public CSVHeader ReadHeader()
		{
			CheckReaderNotDisposed();
			if (_linkedHeader != null)
				throw new CSVHeaderAlreadyDefinedException(null);
			List<String> values = ReadValues();
			if (values != null)
				_linkedHeader = new CSVHeader(values.ToArray(), true);
			return _linkedHeader;
		}

		public CSVHeader GetLinkedHeader()
		{
			CheckReaderNotDisposed();
			if (_linkedHeader == null)
				throw new CSVHeaderNotDefinedException(null);
			return _linkedHeader;
		}

		/// <summary>
		/// Gives null past the last record. A record with more values than the header throws
		/// CSVTooManyColumnsException.
		/// </summary>
		public CSVRecord ReadRecord()
		{
			CheckReaderNotDisposed();
			List<String> values = ReadValues();
			if (values == null)
				return null;
			if (_linkedHeader != null && values.Count > _linkedHeader.Values.Count)
				throw new CSVTooManyColumnsException(values.Count, _linkedHeader.Values.Count, null);
			var record = new CSVRecord(_linkedHeader);
			record.Values.AddRange(values);
			return record;
		}

		public void Close()
		{
			if (_reader != null)
				_reader.Close();
			_disposed = true;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Reads one record. A bordering character opens or closes a bordered part; doubled inside
		/// it, it stands for itself. Whitespace is trimmed only outside bordered parts.
		/// </summary>
		private List<String> ReadValues()
		{
			if (_reader.Peek() == -1)
				return null;

			var values = new List<String>();
			var value = new StringBuilder();
			bool bordered = false;
			bool borderSeen = false;
			int keepLength = 0;
			while (true)
			{
				int next = _reader.Read();
				char c = (char)next;
				if (bordered && next != -1)
				{
					if (c != _valueBordersCharacter)
						value.Append(c);
					else if (_reader.Peek() == _valueBordersCharacter)
						value.Append((char)_reader.Read());
					else
					{
						bordered = false;
						keepLength = value.Length;
					}
					continue;
				}
				if (next == -1 || c == '\n' || c == '\r' || c == _valuesSeparator[0])
				{
					int length = value.Length;
					if (_withTrailingWhiteSpace)
						while (length > keepLength && Char.IsWhiteSpace(value[length - 1]))
							length--;
					values.Add(value.ToString(0, length));
					if (c == '\r' && _reader.Peek() == '\n')
						_reader.Read();
					if (next == -1 || c == '\n' || c == '\r')
						return values;
					value.Length = 0;
					borderSeen = false;
					keepLength = 0;
				}
				else if (c == _valueBordersCharacter)
				{
					bordered = borderSeen = true;
				}
				else if (!(_withLeadingWhiteSpace && !borderSeen && value.Length == 0 && Char.IsWhiteSpace(c)))
				{
					value.Append(c);
				}
			}
		}

		private void CheckReaderNotDisposed()
		{
			if (_disposed)
				throw new CSVReaderClosedException(null);
		}
		#endregion

		#region Initialization/finalization
		public CSVReader(String path, Encoding encoding) : this(new StreamReader(path, encoding))
		{ }

		/// <summary>
		/// The separator starts as the system list separator (';' when that is not one character)
		/// and the bordering character as '"', as in CSVWriter.
		/// </summary>
		public CSVReader(TextReader reader)
		{
			_reader = reader;
			String listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			_valuesSeparator = listSeparator.Length == 1 ? listSeparator : ";";
			_valueBordersCharacter = '"';
		}

		void IDisposable.Dispose()
		{
			Close();
		}
		#endregion
	}
	#endregion
}
