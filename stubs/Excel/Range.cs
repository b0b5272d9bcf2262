// Excel stand-in: Range and its formatting objects (Interior, Font, Borders, Characters, Comment), over NPOI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using HAlign = NPOI.SS.UserModel.HorizontalAlignment;
using VAlign = NPOI.SS.UserModel.VerticalAlignment;

namespace Excel
{
    /// <summary>
    /// Item(n): the n-th cell, or the n-th row/column of a Rows/Columns collection.
    /// </summary>
    public abstract class RangeItems : Fill
    {
        internal int By;   // 0 cells, 1 rows, 2 columns

        [IndexerName("Item")]
        public new Range this[params object[] index]
        {
            get
            {
                // Only the first index is read, so Item(row, column) in this stub gives the row-th
                // cell counted across the range, or the row-th row or column, and the column
                // argument is ignored. Excel's Range.Item takes a row and a column index.
                int n = Convert.ToInt32(index[0]) - 1, width = Column2 - Column1 + 1;
                if (By == 1)
                    return new Range(Owner, Row1 + n, Column1, Row1 + n, Column2);
                if (By == 2)
                    return new Range(Owner, Row1, Column1 + n, Row2, Column1 + n);
                return new Range(Owner, Row1 + n / width, Column1 + n % width, Row1 + n / width, Column1 + n % width);
            }
        }
    }

    /// <summary>
    /// Characters(start, length): part of the text of the range's cells.
    /// </summary>
    public abstract class RangeText : RangeItems
    {
        [IndexerName("Characters")]
        public new Characters this[params object[] startLength]
        {
            // Both Start and Length must be passed here, and a missing one throws. In Excel both
            // arguments of Characters are optional and default to the whole text.
            get { return new Characters((Range)this, Convert.ToInt32(startLength[0]), Convert.ToInt32(startLength[1])); }
        }
    }

    public class Range : RangeText
    {
        private static readonly Dictionary<int, HAlign> Horizontal = new Dictionary<int, HAlign>
        {
            { 1, HAlign.General }, { -4131, HAlign.Left }, { -4108, HAlign.Center },
            { -4152, HAlign.Right }, { 5, HAlign.Fill }, { -4130, HAlign.Justify },
            { 7, HAlign.CenterSelection }, { -4117, HAlign.Distributed }
        };
        private static readonly Dictionary<int, VAlign> Vertical = new Dictionary<int, VAlign>
        {
            { -4160, VAlign.Top }, { -4108, VAlign.Center }, { -4107, VAlign.Bottom },
            { -4130, VAlign.Justify }, { -4117, VAlign.Distributed }
        };
        private static readonly Dictionary<int, int> SubtotalFunctions = new Dictionary<int, int>
        {
            { -4106, 1 }, { -4113, 2 }, { -4112, 3 }, { -4136, 4 }, { -4139, 5 }, { -4149, 6 },
            { -4155, 7 }, { -4156, 8 }, { -4157, 9 }, { -4164, 10 }, { -4165, 11 }
        };

        internal Range(Worksheet owner, int row1, int column1, int row2, int column2, int by = 0)
        {
            Owner = owner;
            Row1 = row1;
            Column1 = column1;
            Row2 = row2;
            Column2 = column2;
            By = by;
        }

        private Workbook Book
        {
            get { return Owner.Workbook; }
        }

        /// <summary>
        /// The cells of the range, created where missing.
        /// </summary>
        internal IEnumerable<ICell> EachCell()
        {
            for (int row = Row1; row <= Row2; row++)
                for (int column = Column1; column <= Column2; column++)
                    yield return Owner.Cell(row, column, true);
        }

        #region Values

        /// <summary>
        /// One cell gives its value (double, string, bool, DateTime for date formats, null when
        /// empty); several give a 1-based object[rows, columns].
        /// </summary>
        public object Value
        {
            get { return Block(cell => Read(cell, false)); }
            set { Write(value, Put); }
        }

        /// <summary>
        /// Like Value, with "=..." for formula cells and text for constants.
        /// </summary>
        public object Formula
        {
            get { return Block(cell => Read(cell, true)); }
            set { Write(value, Put); }
        }

        public object FormulaR1C1
        {
            // The R1C1 text is stored through Put just like an A1 formula, with no conversion of
            // R1C1 references. Unlike Excel's read/write FormulaR1C1, this stub has no getter.
            set { Write(value, Put); }
        }

        /// <summary>
        /// The format of the first cell (null when the cells differ).
        /// </summary>
        public object NumberFormat
        {
            get
            {
                string[] formats = EachCell().Select(cell => cell.CellStyle.GetDataFormatString()).Distinct().ToArray();
                return formats.Length == 1 ? formats[0] : null;
            }
            set
            {
                short format = Book.Book.CreateDataFormat().GetFormat((string)value);
                Book.Restyle(this, "|format=" + format, style => style.DataFormat = format);
            }
        }

        private object Block(Func<ICell, object> read)
        {
            if (Row1 == Row2 && Column1 == Column2)
                return read(Owner.Cell(Row1, Column1, false));
            var block = (object[,])Array.CreateInstance(typeof(object), new[] { Row2 - Row1 + 1, Column2 - Column1 + 1 }, new[] { 1, 1 });
            for (int row = Row1; row <= Row2; row++)
                for (int column = Column1; column <= Column2; column++)
                    block[row - Row1 + 1, column - Column1 + 1] = read(Owner.Cell(row, column, false));
            return block;
        }

        /// <summary>
        /// A 2-D array fills the range from its top left cell; any other value goes to every cell.
        /// </summary>
        private void Write(object value, Action<ICell, object> put)
        {
            var block = value as Array;
            for (int row = Row1; row <= Row2; row++)
                for (int column = Column1; column <= Column2; column++)
                {
                    if (block == null || block.Rank != 2)
                        put(Owner.Cell(row, column, true), value);
                    else if (row - Row1 < block.GetLength(0) && column - Column1 < block.GetLength(1))
                        put(Owner.Cell(row, column, true), block.GetValue(block.GetLowerBound(0) + row - Row1, block.GetLowerBound(1) + column - Column1));
                }
        }

        private object Read(ICell cell, bool formula)
        {
            if (cell == null)
                return formula ? "" : null;
            if (formula && cell.CellType == CellType.Formula)
                return "=" + cell.CellFormula;
            CellType type = cell.CellType;
            object value = null;
            if (type == CellType.Formula)
            {
                CellValue result = Book.Book.GetCreationHelper().CreateFormulaEvaluator().Evaluate(cell);
                type = result.CellType;
                value = type == CellType.Numeric ? (object)result.NumberValue : type == CellType.Boolean ? (object)result.BooleanValue : result.StringValue;
            }
            else if (type == CellType.Numeric)
                value = DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
            else if (type == CellType.String)
                value = cell.StringCellValue;
            else if (type == CellType.Boolean)
                value = cell.BooleanCellValue;
            if (type == CellType.Numeric && DateUtil.IsCellDateFormatted(cell) && value is double)
                value = DateUtil.GetJavaDate((double)value);
            return formula ? Convert.ToString(value is DateTime ? (object)DateUtil.GetExcelDate((DateTime)value) : value, CultureInfo.InvariantCulture) : value;
        }

        /// <summary>
        /// As typed into a cell: "'text" stays text, "=..." is a formula, a number in the current
        /// culture becomes a number, "" empties the cell. Dates get the short date format.
        /// </summary>
        private void Put(ICell cell, object value)
        {
            var text = value as string;
            double number;
            if (value == null || text == "")
                cell.SetBlank();
            else if (text != null && text.StartsWith("'"))
                cell.SetCellValue(text.Substring(1));
            else if (text != null && text.StartsWith("=") && text.Length > 1)
                cell.SetCellFormula(text.Substring(1));
            else if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                cell.SetCellValue(number);
            else if (text != null)
                cell.SetCellValue(text);
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
                if (!DateUtil.IsCellDateFormatted(cell))
                    Book.Restyle(new Range(Owner, cell.RowIndex + 1, cell.ColumnIndex + 1, cell.RowIndex + 1, cell.ColumnIndex + 1), "|format=14", style => style.DataFormat = 14);
            }
            else if (value is IConvertible)
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            else
                cell.SetCellValue(value.ToString());
        }

        #endregion

        #region Formatting

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        public Font Font
        {
            get { return new Font(this, null); }
        }

        public Borders Borders
        {
            get { return new Borders(this); }
        }

        public object HorizontalAlignment
        {
            set { Book.Restyle(this, "|h=" + value, style => style.Alignment = Horizontal[Convert.ToInt32(value)]); }
        }

        public object VerticalAlignment
        {
            set { Book.Restyle(this, "|v=" + value, style => style.VerticalAlignment = Vertical[Convert.ToInt32(value)]); }
        }

        public object WrapText
        {
            set { Book.Restyle(this, "|wrap=" + value, style => style.WrapText = Convert.ToBoolean(value)); }
        }

        /// <summary>
        /// Text rotation in degrees (-90..90).
        /// </summary>
        public object Orientation
        {
            set { Book.Restyle(this, "|rotation=" + value, style => style.Rotation = Convert.ToInt16(value)); }
        }

        /// <summary>
        /// Width in characters of the standard font.
        /// </summary>
        public object ColumnWidth
        {
            set
            {
                for (int column = Column1; column <= Column2; column++)
                    Owner.Sheet.SetColumnWidth(column - 1, Math.Min(255 * 256, (int)Math.Round(Convert.ToDouble(value) * 256)));
            }
        }

        public object RowHeight
        {
            set
            {
                for (int row = Row1; row <= Row2; row++)
                    (Owner.Sheet.GetRow(row - 1) ?? Owner.Sheet.CreateRow(row - 1)).HeightInPoints = Convert.ToSingle(value);
            }
        }

        /// <summary>
        /// Columns fit the longest text of their used cells; rows return to the default height.
        /// </summary>
        public void AutoFit()
        {
            // In this stub, AutoFit on rows resets each existing row to the default height instead
            // of measuring its content. On columns it counts the characters of the formatted text
            // rather than measuring rendered widths as Excel does.
            if (By == 1)
            {
                for (int row = Row1; row <= Row2; row++)
                    if (Owner.Sheet.GetRow(row - 1) != null)
                        Owner.Sheet.GetRow(row - 1).Height = -1;
                return;
            }
            var formatter = new DataFormatter(CultureInfo.CurrentCulture);
            int lastRow = Math.Min(Row2, Owner.LastCell()[0]);
            for (int column = Column1; column <= Column2; column++)
            {
                int longest = 0;
                for (int row = Row1; row <= lastRow; row++)
                {
                    ICell cell = Owner.Cell(row, column, false);
                    if (cell != null)
                        longest = Math.Max(longest, formatter.FormatCellValue(cell).Length);
                }
                if (longest > 0)
                    Owner.Sheet.SetColumnWidth(column - 1, Math.Min(255, longest + 2) * 256);
            }
        }

        public void Merge()
        {
            if (Row1 != Row2 || Column1 != Column2)
                Owner.Sheet.AddMergedRegion(new CellRangeAddress(Row1 - 1, Row2 - 1, Column1 - 1, Column2 - 1));
        }

        #endregion

        #region Structure

        public Range Rows
        {
            get { return new Range(Owner, Row1, Column1, Row2, Column2, 1); }
        }

        public Range Columns
        {
            get { return new Range(Owner, Row1, Column1, Row2, Column2, 2); }
        }

        public Range EntireRow
        {
            get { return new Range(Owner, Row1, 1, Row2, Owner.Column2, 1); }
        }

        public Range EntireColumn
        {
            get { return new Range(Owner, 1, Column1, Owner.Row2, Column2, 2); }
        }

        public int Count
        {
            get { return By == 1 ? Row2 - Row1 + 1 : By == 2 ? Column2 - Column1 + 1 : (Row2 - Row1 + 1) * (Column2 - Column1 + 1); }
        }

        public int Row
        {
            get { return Row1; }
        }

        public int Column
        {
            get { return Column1; }
        }

        /// <summary>
        /// SpecialCells(11): the last used cell of the sheet. Other kinds are not supported.
        /// </summary>
        [IndexerName("SpecialCells")]
        public new Range this[params object[] type]
        {
            get
            {
                // Only kind 11, the last used cell, is handled, and every other kind throws
                // NotSupportedException. Excel's SpecialCells also accepts blanks, constants,
                // formulas, visible cells and other kinds.
                if (Convert.ToInt32(type[0]) != 11)
                    throw new NotSupportedException("SpecialCells(" + type[0] + ")");
                int[] last = Owner.LastCell();
                return new Range(Owner, last[0], last[1], last[0], last[1]);
            }
        }

        public void Select()
        {
            Book.Application.Selection = this;
        }

        /// <summary>
        /// Rows (and whole-width ranges) delete their rows, columns their columns; the rest move up.
        /// </summary>
        public void Delete()
        {
            if (By == 2 || (By == 0 && Row1 == 1 && Row2 == Owner.Row2))
                Owner.DeleteColumns(Column1, Column2);
            else
                Owner.DeleteRows(Row1, Row2);
        }

        /// <summary>
        /// Inserts as many rows as the range has before its first row.
        /// </summary>
        public void Insert(object shift)
        {
            // The shift argument is ignored, so cells never move right and whole sheet rows are
            // always inserted. In Excel, Insert with xlShiftToRight shifts cells to the right, and
            // without an argument it picks the direction from the range's shape.
            Owner.InsertRows(Row1, Row2 - Row1 + 1);
        }

        public void Group()
        {
            if (By == 2)
                Owner.Sheet.GroupColumn(Column1 - 1, Column2 - 1);
            else
                Owner.Sheet.GroupRow(Row1 - 1, Row2 - 1);
        }

        public void Ungroup()
        {
            if (By == 2)
                Owner.Sheet.UngroupColumn(Column1 - 1, Column2 - 1);
            else
                Owner.Sheet.UngroupRow(Row1 - 1, Row2 - 1);
        }

        /// <summary>
        /// Deletes the rows of the range that hold no value.
        /// </summary>
        public void DeleteBlankRows()
        {
            for (int row = Math.Min(Row2, Owner.LastCell()[0]); row >= Row1; row--)
            {
                IRow sheetRow = Owner.Sheet.GetRow(row - 1);
                if (sheetRow == null || sheetRow.Cells.All(cell => cell.CellType == CellType.Blank || (cell.CellType == CellType.String && cell.StringCellValue.Length == 0)))
                    Owner.DeleteRows(row, row);
            }
        }

        /// <summary>
        /// The first row is the header. After (below) or before (above) each run of equal values in
        /// the groupBy column a row with SUBTOTAL formulas over the run's total columns is inserted
        /// and the run grouped; a grand total row ends (or starts) the table.
        /// </summary>
        public void Subtotal(object groupBy, object function, object totalList, object replace, object pageBreaks, object summaryBelowData)
        {
            // The replace and pageBreaks arguments are ignored, so existing subtotals are never
            // removed and no page breaks are added. Excel's Subtotal honours both arguments.
            int key = Column1 + Convert.ToInt32(groupBy) - 1, code = SubtotalFunctions[Convert.ToInt32(function)];
            bool below = Convert.ToInt32(summaryBelowData) == 1;
            int[] totals = ((Array)totalList).Cast<object>().Select(total => Column1 + Convert.ToInt32(total) - 1).ToArray();
            int first = Row1 + 1, last = Row2;
            for (int row = first; row <= last; )
            {
                object value = Read(Owner.Cell(row, key, false), false);
                int end = row;
                while (end < last && Equals(Read(Owner.Cell(end + 1, key, false), false), value))
                    end++;
                int at = below ? end + 1 : row;
                AddTotal(at, key, value + " Итог", code, totals, below ? row : row + 1, below ? end : end + 1);
                last++;
                row = end + 2;
            }
            AddTotal(below ? last + 1 : first, key, "Общий итог", code, totals, below ? first : first + 1, below ? last : last + 1);
        }

        private void AddTotal(int at, int key, string title, int code, int[] totals, int from, int to)
        {
            Owner.InsertRows(at, 1);
            Owner.Cell(at, key, true).SetCellValue(title);
            foreach (int column in totals.Where(column => column != key))
            {
                string letters = Worksheet.ColumnLetters(column);
                Owner.Cell(at, column, true).SetCellFormula(string.Format(CultureInfo.InvariantCulture, "SUBTOTAL({0},{1}{2}:{1}{3})", code, letters, from, to));
            }
            if (title != "Общий итог")
                Owner.Sheet.GroupRow(from - 1, to - 1);
        }

        #endregion

        #region Comments

        public void AddComment()
        {
            ICell cell = Owner.Cell(Row1, Column1, true);
            IDrawing drawing = Owner.Sheet.DrawingPatriarch ?? Owner.Sheet.CreateDrawingPatriarch();
            cell.CellComment = drawing.CreateCellComment(drawing.CreateAnchor(0, 0, 0, 0, Column1, Row1 - 1, Column1 + 2, Row1 + 3));
        }

        public Comment Comment
        {
            get
            {
                ICell cell = Owner.Cell(Row1, Column1, false);
                return cell == null || cell.CellComment == null ? null : new Comment(cell.CellComment, Book.Book);
            }
        }

        public void ClearComments()
        {
            foreach (ICell cell in EachCell())
                if (cell.CellComment != null)
                    cell.RemoveCellComment();
        }

        #endregion
    }

    public class Comment
    {
        private readonly IComment _comment;
        private readonly IWorkbook _book;

        internal Comment(IComment comment, IWorkbook book)
        {
            _comment = comment;
            _book = book;
        }

        public bool Visible
        {
            get { return _comment.Visible; }
            set { _comment.Visible = value; }
        }

        public string Text(object text)
        {
            // This stub takes no Start or Overwrite arguments. It always replaces the whole
            // comment text and returns the argument it was given, whereas Excel's Comment.Text can
            // insert at a position and returns the comment's full text.
            _comment.String = _book.GetCreationHelper().CreateRichTextString((string)text);
            return (string)text;
        }
    }

    /// <summary>
    /// Fill of the cells. ColorIndex is Excel's palette index (1..56, -4142 for none). Range
    /// shares these members with Interior because OLEExcel looks them up on the Range type.
    /// </summary>
    public abstract class Fill : Area
    {
        private void Restyle(string key, Action<ICellStyle> change)
        {
            Owner.Workbook.Restyle(new Range(Owner, Row1, Column1, Row2, Column2), key, change);
        }

        public object Color
        {
            set
            {
                short index = Palette.Nearest(Convert.ToInt32(value));
                Restyle("|fill=" + index, style => { style.FillForegroundColor = index; style.FillPattern = FillPattern.SolidForeground; });
            }
        }

        public object ColorIndex
        {
            get
            {
                // Only the first cell is read, and it is created if missing. For a range whose
                // cells have different fills, Excel returns null instead.
                ICellStyle style = Owner.Cell(Row1, Column1, true).CellStyle;
                return style.FillPattern == FillPattern.NoFill ? -4142 : style.FillForegroundColor - 7;
            }
            set
            {
                int index = Convert.ToInt32(value);
                Restyle("|fillindex=" + index, style =>
                {
                    style.FillPattern = index < 1 ? FillPattern.NoFill : FillPattern.SolidForeground;
                    if (index >= 1)
                        style.FillForegroundColor = (short)(index + 7);
                });
            }
        }

        /// <summary>
        /// 1 (xlSolid) fills, -4142 (xlNone) clears; other patterns are drawn solid.
        /// </summary>
        public object Pattern
        {
            set
            {
                int pattern = Convert.ToInt32(value);
                Restyle("|pattern=" + pattern, style => style.FillPattern = pattern == -4142 || pattern == 0 ? FillPattern.NoFill : FillPattern.SolidForeground);
            }
        }
    }

    public class Interior : Fill
    {
        internal Interior(Range range)
        {
            Owner = range.Owner;
            Row1 = range.Row1;
            Column1 = range.Column1;
            Row2 = range.Row2;
            Column2 = range.Column2;
        }
    }

    /// <summary>
    /// Font of whole cells, or of a part of their text (Characters). Colors are OLE colors
    /// (0x00BBGGRR), drawn with the nearest palette color.
    /// </summary>
    public class Font
    {
        private readonly Range _range;
        private readonly Characters _characters;
        private readonly List<Action<IFont>> _changes = new List<Action<IFont>>();

        internal Font(Range range, Characters characters)
        {
            _range = range;
            _characters = characters;
        }

        private void Change(string key, Action<IFont> change)
        {
            Workbook book = _range.Owner.Workbook;
            if (_characters == null)
            {
                book.Restyle(_range, "|font." + key, style => style.SetFont(book.Font(style.GetFont(book.Book), change)));
                return;
            }
            _changes.Add(change);
            foreach (ICell cell in _range.EachCell())
            {
                if (cell.CellType != CellType.String)
                    continue;
                IRichTextString text = cell.RichStringCellValue;
                int start = Math.Min(_characters.Start - 1, text.Length), end = Math.Min(start + _characters.Length, text.Length);
                text.ApplyFont(start, end, book.Font(cell.CellStyle.GetFont(book.Book), font => _changes.ForEach(apply => apply(font))));
                cell.SetCellValue(text);
            }
        }

        public object Color
        {
            set { short index = Palette.Nearest(Convert.ToInt32(value)); Change("color=" + index, font => font.Color = index); }
        }

        public object ColorIndex
        {
            set { short index = (short)(Convert.ToInt32(value) + 7); Change("color=" + index, font => font.Color = index); }
        }

        public object Name
        {
            set { Change("name=" + value, font => font.FontName = (string)value); }
        }

        public object Size
        {
            set { Change("size=" + value, font => font.FontHeightInPoints = Convert.ToDouble(value)); }
        }

        public object Bold
        {
            set { Change("bold=" + value, font => font.IsBold = Convert.ToBoolean(value)); }
        }

        public object Italic
        {
            set { Change("italic=" + value, font => font.IsItalic = Convert.ToBoolean(value)); }
        }

        public object Strikethrough
        {
            set { Change("strike=" + value, font => font.IsStrikeout = Convert.ToBoolean(value)); }
        }

        /// <summary>
        /// "Regular", "Bold", "Italic", "Bold Italic" (or the Russian names).
        /// </summary>
        public object FontStyle
        {
            set
            {
                string style = ((string)value).ToLowerInvariant();
                bool bold = style.Contains("bold") || style.Contains("полужирный"), italic = style.Contains("italic") || style.Contains("курсив");
                Change("style=" + style, font => { font.IsBold = bold; font.IsItalic = italic; });
            }
        }
    }

    public class Characters
    {
        internal readonly int Start, Length;
        private readonly Range _range;

        internal Characters(Range range, int start, int length)
        {
            _range = range;
            Start = start;
            Length = length;
        }

        public Font Font
        {
            get { return new Font(_range, this); }
        }
    }

    /// <summary>
    /// All edges of every cell of the range (the collection without an index).
    /// </summary>
    public class Borders
    {
        private readonly Range _range;
        private int _weight = 2, _lineStyle = 1;

        internal Borders(Range range)
        {
            _range = range;
        }

        public object Weight
        {
            set { _weight = Convert.ToInt32(value); Apply(); }
        }

        public object LineStyle
        {
            set { _lineStyle = Convert.ToInt32(value); Apply(); }
        }

        private void Apply()
        {
            bool medium = _weight == -4138 || _weight == 4;
            BorderStyle border;
            switch (_lineStyle)
            {
                case -4142: case 0: border = BorderStyle.None; break;
                case -4115: border = medium ? BorderStyle.MediumDashed : BorderStyle.Dashed; break;
                case -4118: border = BorderStyle.Dotted; break;
                case -4119: border = BorderStyle.Double; break;
                case 4: border = medium ? BorderStyle.MediumDashDot : BorderStyle.DashDot; break;
                case 5: border = medium ? BorderStyle.MediumDashDotDot : BorderStyle.DashDotDot; break;
                case 13: border = BorderStyle.SlantedDashDot; break;
                default: border = _weight == 1 ? BorderStyle.Hair : _weight == -4138 ? BorderStyle.Medium : _weight == 4 ? BorderStyle.Thick : BorderStyle.Thin; break;
            }
            _range.Owner.Workbook.Restyle(_range, "|border=" + border, style =>
            {
                style.BorderLeft = style.BorderRight = style.BorderTop = style.BorderBottom = border;
            });
        }
    }

    internal static class Palette
    {
        /// <summary>
        /// The palette index nearest to an OLE color.
        /// </summary>
        internal static short Nearest(int ole)
        {
            int red = ole & 0xFF, green = (ole >> 8) & 0xFF, blue = (ole >> 16) & 0xFF;
            return HSSFColor.GetIndexHash().Values
                .OrderBy(color => Math.Pow(color.GetTriplet()[0] - red, 2) + Math.Pow(color.GetTriplet()[1] - green, 2) + Math.Pow(color.GetTriplet()[2] - blue, 2))
                .First().Indexed;
        }
    }
}
