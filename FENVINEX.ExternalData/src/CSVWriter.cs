/*
 * Turns headers and records into delimited text on a wrapped TextWriter. Every public write
 * overload converts its input (objects, CSVHeader/CSVRecord, DataTable rows) to strings and ends
 * in the private WriteRecord, which joins values with the separator and ends the line, while
 * WriteValue escapes each value through a reusable char buffer. A header may only be written
 * before any line has gone out, because _passedFirstRecord is set by every written line, the
 * header included. Close marks the writer disposed, after which members that call
 * CheckWriterNotDisposed throw CSVWriterClosedException.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using FENVINEX.Basement;
using System.Diagnostics;

namespace FENVINEX.ExternalData
{
	#region class CSVWriter
	public sealed class CSVWriter : IDisposable
	{
		#region Fields
		TextWriter _writer;
		WindowsLog _log;
		bool       _disposed;

		CSVHeader _linkedHeader;
		bool      _markAnyBorders;

		char[] _currentValueBuffer;
		int    _currentValueBufferSize;
		#endregion

		#region Interface
		#region Global properties

		public System.Text.Encoding GetEncoding()
		{
			CheckWriterNotDisposed();
			return _writer.Encoding;
		}

		public bool GetMarkAnyBorders()
		{
			CheckWriterNotDisposed();
			return _markAnyBorders;
		}

		public void SetMarkAnyBorders(bool newIsMarked)
		{
			CheckWriterNotDisposed();
			this._markAnyBorders = newIsMarked;
		}

		public String GetValuesSeparator()
		{
			CheckWriterNotDisposed();
			return _valuesSeparator;
		}

		public void SetValuesSeparator(String newSeparator)
		{
			CheckWriterNotDisposed();
			if (newSeparator.Length != 1)
				throw new CSVIncorrectValuesSeparatorException(null);
			// When called from the constructor, _valueBordersCharacter has not been assigned yet,
			// so this compares against '\0' and cannot fail there.
			if (newSeparator == _valueBordersCharacter.ToString())
				throw new CSVBordersCharacterEqualsSeparatorException(null);
			this._valuesSeparator = newSeparator;
		}
		String   _valuesSeparator;

		public char GetValueBordersCharacter()
		{
			CheckWriterNotDisposed();
			return _valueBordersCharacter;
		}

		public void SetValueBordersCharacter(char newCharacter)
		{
			CheckWriterNotDisposed();
			if (newCharacter.ToString() == _valuesSeparator)
				throw new CSVBordersCharacterEqualsSeparatorException(null);
			this._valueBordersCharacter = newCharacter;
		}
		char     _valueBordersCharacter;

		public String GetNewLineCharacter()
		{
			CheckWriterNotDisposed();
			return _writer.NewLine;
		}

		public void SetNewLineCharacter(String newLineCharacter)
		{
			CheckWriterNotDisposed();
			_writer.NewLine = newLineCharacter;
		}

		public CSVHeader GetLinkedHeader()
		{
			CheckWriterNotDisposed();
			return _linkedHeader;
		}
		#endregion

		#region Indexed access

		public long GetCurrentRecordIndex()
		{
			CheckWriterNotDisposed();
			return _currentRecordIndex;
		}
		/// <summary>
		/// Counts only data lines; header lines are written with the increment flag off, so a
		/// header followed by two records leaves this at 2.
		/// </summary>
		long _currentRecordIndex;
		/// <summary>
		/// Set after any line, header included, so a second WriteHeader call throws
		/// CSVPassedFirstRecordException.
		/// </summary>
		bool _passedFirstRecord;
		#endregion

		#region Other

		public void Close()
		{
			// No disposed check here, so Close may be called again; closing the wrapped writer
			// also ends use of any stream it was built on.
			if (_writer != null)
				_writer.Close();
			this._disposed = true;
		}

		public void Flush()
		{
			CheckWriterNotDisposed();
			_writer.Flush();
		}
		#endregion
		#endregion

		#region Public methods
		public void WriteHeader(CSVHeader header)
		{
			if (header == null) throw new ArgumentNullException("header");
			if (_passedFirstRecord) throw new CSVPassedFirstRecordException(null);
			// The caller's header object itself becomes the linked header, and its Values are
			// written as the first line.
			_linkedHeader = header;
			WriteRecord(header.Values, false);
		}

		/// <summary>
		/// Nulls become empty strings, then the String[] overload does the checks and writing.
		/// </summary>
		public void WriteHeader(params object[] header)
		{
			if (header == null) throw new ArgumentNullException("header");
			if (_passedFirstRecord) throw new CSVPassedFirstRecordException(null);

			var headerAsStrings = new String[header.Length];
			for (int i = 0; i < headerAsStrings.Length; i++)
			{
				var value = header[i];
				headerAsStrings[i] = value == null ? string.Empty : value.ToString();
			}

			WriteHeader(headerAsStrings);
		}

		public void WriteHeader(String[] header)
		{
			if (header == null) throw new ArgumentNullException("header");
			if (_passedFirstRecord) throw new CSVPassedFirstRecordException(null);
			
			CheckWriterNotDisposed();

			_linkedHeader = new CSVHeader(header, true);
			WriteRecord(header, false);
		}

		public void WriteRecord(CSVRecord record)
		{
			if (record == null) throw new ArgumentNullException("record");
			CheckWriterNotDisposed();
			WriteRecord(record.Values, true);
		}

		/// <summary>
		/// A String[] argument binds to the String[] overload instead of this one; elements here
		/// are turned into text with ToString, null giving an empty string.
		/// </summary>
		public void WriteRecord(params object[] record)
		{
			if (record == null) throw new ArgumentNullException("record");

			var recordAsStrings = new String[record.Length];
			for (int i = 0; i < recordAsStrings.Length; i++)
			{
				var value = record[i];
				recordAsStrings[i] = value == null ? String.Empty : value.ToString();
			}

			WriteRecord(recordAsStrings);
		}

		public void WriteRecord(String[] record)
		{
			if (record == null) throw new ArgumentNullException("record");
			CheckWriterNotDisposed();
			WriteRecord(record, true);
		}

		public void WriteRecord(ICollection<CSVRecord> records)
		{
			if (records == null) throw new ArgumentNullException("records");
			CheckWriterNotDisposed();
			foreach (var record in records)
				WriteRecord(record.Values, true);
		}

		public void WriteRecord(ICollection<String[]> records)
		{
			if (records == null) throw new ArgumentNullException("records");
			CheckWriterNotDisposed();
			foreach (var record in records)
				WriteRecord(record, true);
		}

		public void WriteRecordsFromTable(DataTable table)
		{
			WriteRecordsFromTable(table, true);
		}

		public void WriteRecordsFromTable(DataTable table, bool toWriteHeader)
		{
			if (table == null) throw new ArgumentNullException("table");
			CheckWriterNotDisposed();

			if (toWriteHeader)
			{
				// Column names form the header; this throws CSVPassedFirstRecordException if any
				// line was already written, so header mode works only on a fresh writer.
				var header = new CSVHeader();
				for (int i = 0; i < table.Columns.Count; i++)
					header.Values.Add(table.Columns[i].ColumnName);
				WriteHeader(header);
			}

			foreach (DataRow row in table.Rows)
			{
				// With toWriteHeader false and no earlier header, _linkedHeader is still null
				// here; each cell goes through ToString, so DBNull cells come out empty.
				var values = new CSVRecord(_linkedHeader);
				for (int i = 0; i < row.ItemArray.Length; i++)
				{
					object value = row.ItemArray[i];
					values.Values.Add(value == null ? String.Empty : value.ToString());
				}
				WriteRecord(values);
			}
        }

		public void WriteRecordsFromTable(DataSet dataSet)
		{
			WriteRecordsFromTable(dataSet, true);
		}

		public void WriteRecordsFromTable(DataSet dataSet, bool toWriteHeader)
		{
			if (dataSet == null) throw new ArgumentNullException("dataSet");
			CheckWriterNotDisposed();
			// Only the first table is written; an empty DataSet writes nothing.
			if (dataSet.Tables.Count > 0)
				WriteRecordsFromTable(dataSet.Tables[0], toWriteHeader);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Example: values "a" and "b" with separator ";" produce "a;b" followed by the writer's
		/// NewLine.
		/// </summary>
		private void WriteRecord(IEnumerable<String> record, bool toIncrementCurrentRecordIndex)
		{
			bool isFirstValue = true;
			foreach (String value in record)
			{
				if (!isFirstValue)
					_writer.Write(_valuesSeparator);
				else
					isFirstValue = false;
				WriteValue(value);
			}
			_writer.WriteLine();
			_passedFirstRecord = true;
			if (toIncrementCurrentRecordIndex)
				_currentRecordIndex++;
		}

		private void WriteValue(String value)
		{
			// The buffer is shared by all values, so the count is reset before each value.
			_currentValueBufferSize = 0;

			bool thisValueAlwaysBordered = _markAnyBorders;
			if (!String.IsNullOrEmpty(value))
			{
				// Leading or trailing spaces force border characters so the spaces survive as part
				// of the value.
				if (value[0] == ' ' || value[value.Length - 1] == ' ')
					thisValueAlwaysBordered = true;

				for (int i = 0; i < value.Length; i++)
				{
					char c = value[i];
					// Separators and line breaks are copied unchanged; enclosing the value in
					// border characters is what keeps them inside one field.
					if (c.ToString() == _valuesSeparator || c == '\r' || c == '\n')
					{
						AppendCurrentValue(c);
						thisValueAlwaysBordered = true;
					}
					else if (c == _valueBordersCharacter)
					{
						// Border characters are doubled; with the default '"' the value say "hi"
						// is written as "say ""hi""".
						AppendCurrentValue(_valueBordersCharacter);
						AppendCurrentValue(_valueBordersCharacter);
						thisValueAlwaysBordered = true;
					}
					else
					{
						AppendCurrentValue(c);
					}
				}
			}

			// A null or empty value writes nothing unless _markAnyBorders is set, in which case it
			// becomes two border characters.
			if (thisValueAlwaysBordered)
				_writer.Write(_valueBordersCharacter);
			_writer.Write(_currentValueBuffer, 0, _currentValueBufferSize);
			if (thisValueAlwaysBordered)
				_writer.Write(_valueBordersCharacter);

			_currentValueBufferSize = 0;
		}

		private void AppendCurrentValue(char character)
		{
			ExpandCurrentValueBufferIfNecessary(1);
			_currentValueBuffer[_currentValueBufferSize++] = character;
		}

		private void ExpandCurrentValueBufferIfNecessary(int count)
		{
			if (_currentValueBufferSize + count <= _currentValueBuffer.Length)
				return;

			// With count 1, (1 >> 1) << 2 is 0, so the doubled length wins: a full 128-char buffer
			// grows to 256 and its 128 chars are copied over.
			char[] newBuffer = new char[Math.Max(_currentValueBuffer.Length * 2, ((count >> 1) << 2))];
			for (int i = 0; i < _currentValueBufferSize; i++)
				newBuffer[i] = _currentValueBuffer[i];

			_currentValueBuffer = newBuffer;
		}

		private void CheckWriterNotDisposed()
		{
			if (_disposed)
				throw new CSVWriterClosedException(null);
		}
		#endregion

		#region Initialization/finalization
		public CSVWriter(Stream stream) : this(stream, Encoding.Default)
		{ }

		public CSVWriter(Stream stream, Encoding encoding)
			: this(new StreamWriter(stream, encoding))
		{ }

		public CSVWriter(String path) : this(path, false, Encoding.Default)
		{ }

		public CSVWriter(String path, Encoding encoding) : this(path, false, encoding)
		{ }

		public CSVWriter(String path, bool append) : this(path, append, Encoding.Default)
		{ }

		public CSVWriter(String path, bool append, Encoding encoding)
			: this(new StreamWriter(path, append, encoding))
		{ }

		/// <summary>
		/// Every other constructor ends here; the writer passed in is owned and closed by Close.
		/// </summary>
		public CSVWriter(TextWriter writer)
		{
			_log = new WindowsLog();
			_writer = writer;

			try
			{
				// CurrentCulture is same as Control Planel -> 
				// -> Region and Language -> 
				// -> Additional settings (button) -> 
				// -> Formats (tab) -> 
				// -> List separator
				SetValuesSeparator(CultureInfo.CurrentCulture.TextInfo.ListSeparator);
			}
			catch (CSVIncorrectValuesSeparatorException e)
			{
				FENVINEX.Basement.Trace.StartBlock("System list separator error");
				// The error is only logged as information; construction continues with a fallback
				// separator.
				_log.Write("Exception catched in CSVWriter::CSVWriter and silently killed, because of development restrictions.", EventLogEntryType.Information);
				_log.Write("Exception text: " + e.ToString(), EventLogEntryType.Information);
				FENVINEX.Basement.Trace.EndBlock();

				// Assigned directly, bypassing the setter's checks.
				_valuesSeparator = ";";
			}
			// Set after the separator, which is why the setter's comparison above saw '\0' during
			// construction.
			_valueBordersCharacter = '"';

			// Starting capacity of 128 chars; longer values grow it by doubling.
			_currentValueBuffer = new char[128];
		}

		/// <summary>
		/// Disposal through using goes through Close, which marks the writer disposed.
		/// </summary>
		void IDisposable.Dispose()
		{
			Close();
			Dispose(/*disposing=*/true);
		}

		private void Dispose(bool disposing)
		{ }
		#endregion
	}
	#endregion
}
