// Excel stand-in: worksheets, cell addressing and sheet-level objects (shapes, links, breaks, page setup), over NPOI.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Excel
{
    /// <summary>
    /// A rectangle of cells (1-based, inclusive). Worksheet and Range share it, so Cells read
    /// through either type works on both.
    /// </summary>
    public abstract class Area
    {
        internal Worksheet Owner;
        internal int Row1, Column1, Row2, Column2;

        /// <summary>
        /// Without arguments the area itself; with (row, column) the cell counted from its top
        /// left corner.
        /// </summary>
        [IndexerName("Cells")]
        public Range this[params object[] rowColumn]
        {
            get
            {
                if (rowColumn.Length == 0)
                    return new Range(Owner, Row1, Column1, Row2, Column2);
                // A single argument fails here because the column is missing, unlike Excel, where
                // Cells(n) counts cells across each row of the range and then down.
                int row = Row1 + Convert.ToInt32(rowColumn[0]) - 1, column = Column1 + Convert.ToInt32(rowColumn[1]) - 1;
                return new Range(Owner, row, column, row, column);
            }
        }
    }

    public class Worksheet : Area
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
            Owner = this;
            Row1 = Column1 = 1;
            Row2 = workbook.Book.SpreadsheetVersion.MaxRows;
            Column2 = workbook.Book.SpreadsheetVersion.MaxColumns;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value); }
        }

        /// <summary>
        /// Range("A1"), Range("A1:C3"), Range("A:B"), Range("2:4") or Range(corner1, corner2),
        /// the corners being addresses or ranges.
        /// </summary>
        [IndexerName("Range")]
        public new Range this[params object[] cells]
        {
            get
            {
                Range first = Parse(cells[0]), last = cells.Length > 1 ? Parse(cells[1]) : first;
                return new Range(this, Math.Min(first.Row1, last.Row1), Math.Min(first.Column1, last.Column1),
                    Math.Max(first.Row2, last.Row2), Math.Max(first.Column2, last.Column2));
            }
        }

        public void Activate()
        {
            int index = Workbook.Book.GetSheetIndex(Sheet);
            Workbook.Book.SetActiveSheet(index);
            Workbook.Book.SetSelectedTab(index);
        }

        public void Delete()
        {
            Workbook.Book.RemoveSheetAt(Workbook.Book.GetSheetIndex(Sheet));
        }

        public Shapes Shapes
        {
            get { return new Shapes(this); }
        }

        public Hyperlinks Hyperlinks
        {
            get { return new Hyperlinks(this); }
        }

        public PageBreaks HPageBreaks
        {
            get { return new PageBreaks(this, true); }
        }

        public PageBreaks VPageBreaks
        {
            get { return new PageBreaks(this, false); }
        }

        public PageSetup PageSetup
        {
            get { return new PageSetup(Sheet); }
        }

        private Range Parse(object address)
        {
            if (address is Range)
                return (Range)address;
            var bounds = new int[4];
            string[] corners = ((string)address).Replace("$", "").ToUpperInvariant().Split(':');
            if (corners.Length > 2)
                throw new ArgumentException("Incorrect range: " + address);
            for (int i = 0; i < 2; i++)
            {
                Match match = Regex.Match(corners[Math.Min(i, corners.Length - 1)], "^([A-Z]{0,3})([0-9]{0,7})$");
                if (!match.Success || match.Length == 0 || (corners.Length == 1 && (match.Groups[1].Length == 0 || match.Groups[2].Length == 0)))
                    throw new ArgumentException("Incorrect range: " + address);
                bounds[i * 2] = match.Groups[2].Length == 0 ? (i == 0 ? 1 : Row2) : int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
                bounds[i * 2 + 1] = match.Groups[1].Length == 0 ? (i == 0 ? 1 : Column2) : ColumnNumber(match.Groups[1].Value);
            }
            if (bounds[0] < 1 || bounds[2] > Row2 || bounds[1] < 1 || bounds[3] > Column2)
                throw new ArgumentException("Incorrect range: " + address);
            return new Range(this, bounds[0], bounds[1], bounds[2], bounds[3]);
        }

        internal static int ColumnNumber(string letters)
        {
            int number = 0;
            foreach (char letter in letters)
                number = number * 26 + letter - 'A' + 1;
            return number;
        }

        internal static string ColumnLetters(int number)
        {
            string letters = "";
            for (; number > 0; number = (number - 1) / 26)
                letters = (char)('A' + (number - 1) % 26) + letters;
            return letters;
        }

        internal ICell Cell(int row, int column, bool create)
        {
            IRow sheetRow = Sheet.GetRow(row - 1) ?? (create ? Sheet.CreateRow(row - 1) : null);
            return sheetRow == null ? null : sheetRow.GetCell(column - 1) ?? (create ? sheetRow.CreateCell(column - 1) : null);
        }

        /// <summary>
        /// The last used row and column (1, 1 on an empty sheet).
        /// </summary>
        internal int[] LastCell()
        {
            int[] last = { 1, 1 };
            foreach (IRow row in Sheet)
            {
                if (row.LastCellNum <= 0)
                    continue;
                last[0] = Math.Max(last[0], row.RowNum + 1);
                last[1] = Math.Max(last[1], row.LastCellNum);
            }
            return last;
        }

        /// <summary>
        /// Deletes rows first..last and moves the rows below up.
        /// </summary>
        internal void DeleteRows(int first, int last)
        {
            for (int row = first; row <= last; row++)
                if (Sheet.GetRow(row - 1) != null)
                    Sheet.RemoveRow(Sheet.GetRow(row - 1));
            if (last < Sheet.LastRowNum + 1)
                Sheet.ShiftRows(last, Sheet.LastRowNum, first - last - 1);
        }

        /// <summary>
        /// Inserts count empty rows before the row, moving it and the rows below down.
        /// </summary>
        internal void InsertRows(int before, int count)
        {
            if (before <= Sheet.LastRowNum + 1)
                Sheet.ShiftRows(before - 1, Sheet.LastRowNum, count);
        }

        /// <summary>
        /// Deletes columns first..last and moves the cells to their right left.
        /// </summary>
        internal void DeleteColumns(int first, int last)
        {
            foreach (IRow row in Sheet)
            {
                for (int column = first; column <= last; column++)
                    if (row.GetCell(column - 1) != null)
                        row.RemoveCell(row.GetCell(column - 1));
                for (int column = last; column < row.LastCellNum; column++)
                    if (row.GetCell(column) != null)
                        row.MoveCell(row.GetCell(column), column - (last - first + 1));
            }
        }

        internal double ColumnPoints(int column)
        {
            return Sheet.GetColumnWidthInPixels(column) * 0.75;
        }

        internal double RowPoints(int row)
        {
            IRow sheetRow = Sheet.GetRow(row);
            return sheetRow == null ? Sheet.DefaultRowHeightInPoints : sheetRow.HeightInPoints;
        }
    }

    public class Shapes
    {
        private readonly Worksheet _sheet;

        internal Shapes(Worksheet sheet)
        {
            _sheet = sheet;
        }

        private IDrawing Drawing
        {
            get { return _sheet.Sheet.DrawingPatriarch ?? _sheet.Sheet.CreateDrawingPatriarch(); }
        }

        public int Count
        {
            get
            {
                IDrawing drawing = Drawing;
                return drawing is HSSFPatriarch ? ((HSSFPatriarch)drawing).Children.Count : ((XSSFDrawing)drawing).GetShapes().Count;
            }
        }

        public Shape Item(object index)
        {
            return new Shape(Drawing, Convert.ToInt32(index) - 1);
        }

        /// <summary>
        /// Places the picture file (PNG, JPEG or BMP) at left/top, sized width x height, all in
        /// points, snapped to the cell grid.
        /// </summary>
        public Shape AddPicture(object fileName, object linkToFile, object saveWithDocument, object left, object top, object width, object height)
        {
            string path = (string)fileName;
            string extension = Path.GetExtension(path).ToLowerInvariant();
            PictureType type = extension == ".png" ? PictureType.PNG : extension == ".bmp" ? PictureType.DIB : PictureType.JPEG;
            // The linkToFile and saveWithDocument arguments are ignored in this stub, so the
            // file's bytes are always embedded; Excel links to the file instead when linkToFile is
            // true.
            int picture = _sheet.Workbook.Book.AddPicture(File.ReadAllBytes(path), type);
            double x = Convert.ToDouble(left), y = Convert.ToDouble(top);
            // Excel puts the picture at the exact point offsets given; this stub moves each corner
            // to the start of the cell that holds it.
            int column1 = Cell(x, _sheet.ColumnPoints), row1 = Cell(y, _sheet.RowPoints);
            int column2 = Math.Max(column1 + 1, Cell(x + Convert.ToDouble(width), _sheet.ColumnPoints));
            int row2 = Math.Max(row1 + 1, Cell(y + Convert.ToDouble(height), _sheet.RowPoints));
            IDrawing drawing = Drawing;
            drawing.CreatePicture(drawing.CreateAnchor(0, 0, 0, 0, column1, row1, column2, row2), picture);
            return new Shape(drawing, Count - 1);
        }

        private static int Cell(double points, Func<int, double> size)
        {
            int index = 0;
            for (double edge = size(0); edge <= points; edge += size(++index))
            { }
            return index;
        }
    }

    public class Shape
    {
        private readonly IDrawing _drawing;
        private readonly int _index;

        internal Shape(IDrawing drawing, int index)
        {
            _drawing = drawing;
            _index = index;
        }

        public void Delete()
        {
            var patriarch = _drawing as HSSFPatriarch;
            // In this stub, shapes of .xlsx books throw here; Excel deletes a shape in any
            // workbook.
            if (patriarch == null)
                throw new NotSupportedException("Shapes of .xlsx books are not deleted.");
            patriarch.RemoveShape(patriarch.Children[_index]);
        }
    }

    public class Hyperlinks
    {
        private readonly Worksheet _sheet;

        internal Hyperlinks(Worksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Links the anchor's first cell to the address; an empty cell shows the address.
        /// </summary>
        public void Add(object anchor, object address)
        {
            var range = (Range)anchor;
            ICell cell = _sheet.Cell(range.Row1, range.Column1, true);
            IHyperlink link = _sheet.Workbook.Book.GetCreationHelper().CreateHyperlink(HyperlinkType.Url);
            link.Address = (string)address;
            cell.Hyperlink = link;
            if (cell.CellType == CellType.Blank)
                cell.SetCellValue((string)address);
        }
    }

    public class PageBreaks
    {
        private readonly Worksheet _sheet;
        private readonly bool _horizontal;

        internal PageBreaks(Worksheet sheet, bool horizontal)
        {
            _sheet = sheet;
            _horizontal = horizontal;
        }

        /// <summary>
        /// A page break before the range's first row (horizontal) or first column (vertical).
        /// </summary>
        public void Add(object before)
        {
            var range = (Range)before;
            if (_horizontal)
                _sheet.Sheet.SetRowBreak(range.Row1 - 2);
            else
                _sheet.Sheet.SetColumnBreak(range.Column1 - 2);
        }
    }

    /// <summary>
    /// Print settings; margins are in points.
    /// </summary>
    public class PageSetup
    {
        private readonly ISheet _sheet;

        internal PageSetup(ISheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// In this stub, these page settings can only be set, while Excel also lets them be read.
        /// </summary>
        public object Orientation
        {
            set { _sheet.PrintSetup.Landscape = Convert.ToInt32(value) == 2; }
        }

        public object LeftMargin
        {
            set { _sheet.SetMargin(MarginType.LeftMargin, Convert.ToDouble(value) / 72); }
        }

        public object RightMargin
        {
            set { _sheet.SetMargin(MarginType.RightMargin, Convert.ToDouble(value) / 72); }
        }

        public object TopMargin
        {
            set { _sheet.SetMargin(MarginType.TopMargin, Convert.ToDouble(value) / 72); }
        }

        public object BottomMargin
        {
            set { _sheet.SetMargin(MarginType.BottomMargin, Convert.ToDouble(value) / 72); }
        }

        public object PaperSize
        {
            set { _sheet.PrintSetup.PaperSize = Convert.ToInt16(value); }
        }

        public object Zoom
        {
            set { _sheet.PrintSetup.Scale = Convert.ToInt16(value); }
        }
    }
}
