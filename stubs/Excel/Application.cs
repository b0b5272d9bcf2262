// Excel stand-in: the application, workbooks and sheets that OLEExcel drives by name, over NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Excel
{
    /// <summary>
    /// The application object, created through its ProgID. Window and display settings are only
    /// kept: there is no window.
    /// </summary>
    [ProgId("Excel.Application")]
    public class Application
    {
        internal readonly List<Workbook> Opened = new List<Workbook>();
        private Range _selection;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }
        public object WindowState { get; set; } = -4143;
        public bool Visible { get; set; }
        public bool DisplayScrollBars { get; set; } = true;
        public bool DisplayStatusBar { get; set; } = true;
        public bool DisplayAlerts { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;
        public string Caption { get; set; } = "Microsoft Excel";
        public object Calculation { get; set; } = -4105;
        public object DisplayCommentIndicator { get; set; } = -1;

        public Range Selection
        {
            get { return _selection; }
            internal set { _selection = value; }
        }

        /// <summary>
        /// The first cell of the selection, else A1 of the last opened workbook's active sheet.
        /// </summary>
        public Range ActiveCell
        {
            get
            {
                if (_selection != null)
                    return new Range(_selection.Owner, _selection.Row1, _selection.Column1, _selection.Row1, _selection.Column1);
                return Opened.Count == 0 ? null : new Range(Opened[Opened.Count - 1].ActiveSheet, 1, 1, 1, 1);
            }
        }

        /// <summary>
        /// Closes every workbook without saving.
        /// </summary>
        public void Quit()
        {
            Opened.Clear();
            _selection = null;
        }
    }

    public class Workbooks
    {
        private readonly Application _application;

        internal Workbooks(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// Opens .xls/.xlsx through NPOI. A .csv file gives one sheet with each line as text in
        /// column A.
        /// </summary>
        public Workbook Open(object fileName, object updateLinks, object readOnly)
        {
            string path = (string)fileName;
            IWorkbook book;
            if (Path.GetExtension(path).Equals(".csv", StringComparison.OrdinalIgnoreCase))
            {
                book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet(Path.GetFileNameWithoutExtension(path));
                string[] lines = File.ReadAllLines(path, Encoding.Default);
                for (int i = 0; i < lines.Length; i++)
                    sheet.CreateRow(i).CreateCell(0).SetCellValue(lines[i]);
            }
            else
            {
                book = WorkbookFactory.Create(new MemoryStream(File.ReadAllBytes(path)));
            }
            return Register(new Workbook(_application, book, path));
        }

        /// <summary>
        /// A new workbook with one sheet. It is an .xls book, the format SaveAs writes by default.
        /// </summary>
        public Workbook Add()
        {
            var book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            return Register(new Workbook(_application, book, null));
        }

        private Workbook Register(Workbook workbook)
        {
            _application.Opened.Add(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        internal readonly Application Application;
        internal readonly IWorkbook Book;
        private readonly Dictionary<string, ICellStyle> _styles = new Dictionary<string, ICellStyle>();
        private string _path;
        private bool _xlsx;

        internal Workbook(Application application, IWorkbook book, string path)
        {
            Application = application;
            Book = book;
            _path = path;
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; }

        public Worksheet ActiveSheet
        {
            get { return new Worksheet(this, Book.GetSheetAt(Book.ActiveSheetIndex)); }
        }

        public void Close(object saveChanges)
        {
            if (Convert.ToBoolean(saveChanges) && _path != null)
                Save();
            Application.Opened.Remove(this);
        }

        public void Save()
        {
            if (_path == null)
                throw new InvalidOperationException("The workbook has no file yet: use SaveAs.");
            Write(_path);
        }

        /// <summary>
        /// Excel 5.0/95, 97-2003 and normal workbook formats write .xls (BIFF8), OpenXML writes
        /// .xlsx: an .xls workbook (a new one is .xls) is then written as an .xlsx copy, from then
        /// on also by Save. An .xlsx workbook is not saved as .xls.
        /// </summary>
        public void SaveAs(object fileName, object fileFormat)
        {
            int format = Convert.ToInt32(fileFormat);
            bool xls = format == 39 || format == 43 || format == 56 || format == -4143;
            if (!(xls && Book is HSSFWorkbook) && format != 51)
                throw new NotSupportedException("File format " + format + " is not supported for this workbook.");
            _xlsx = format == 51;
            Write((string)fileName);
            _path = (string)fileName;
        }

        private void Write(string path)
        {
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                (_xlsx && Book is HSSFWorkbook ? ToXlsx() : Book).Write(stream);
        }

        /// <summary>
        /// The .xls workbook copied into a new .xlsx one: sheets, the active sheet, values and
        /// formulas, merged cells, column widths, row heights and cell styles.
        /// </summary>
        private IWorkbook ToXlsx()
        {
            var xlsx = new XSSFWorkbook();
            var styles = new Dictionary<short, ICellStyle>();
            for (int i = 0; i < Book.NumberOfSheets; i++)
            {
                ISheet from = Book.GetSheetAt(i), to = xlsx.CreateSheet(from.SheetName);
                int columns = 0;
                foreach (IRow row in from)
                {
                    IRow copy = to.CreateRow(row.RowNum);
                    copy.Height = row.Height;
                    columns = Math.Max(columns, row.LastCellNum);
                    foreach (ICell cell in row)
                    {
                        ICell target = copy.CreateCell(cell.ColumnIndex);
                        if (cell.CellType == CellType.Numeric)
                            target.SetCellValue(cell.NumericCellValue);
                        else if (cell.CellType == CellType.String)
                            target.SetCellValue(cell.StringCellValue);
                        else if (cell.CellType == CellType.Boolean)
                            target.SetCellValue(cell.BooleanCellValue);
                        else if (cell.CellType == CellType.Formula)
                            target.SetCellFormula(cell.CellFormula);
                        target.CellStyle = XlsxStyle(xlsx, styles, cell.CellStyle);
                    }
                }
                for (int column = 0; column < columns; column++)
                    to.SetColumnWidth(column, from.GetColumnWidth(column));
                foreach (var region in from.MergedRegions)
                    to.AddMergedRegion(region);
            }
            xlsx.SetActiveSheet(Book.ActiveSheetIndex);
            return xlsx;
        }

        private ICellStyle XlsxStyle(IWorkbook xlsx, Dictionary<short, ICellStyle> styles, ICellStyle from)
        {
            ICellStyle style;
            if (styles.TryGetValue(from.Index, out style))
                return style;
            style = styles[from.Index] = xlsx.CreateCellStyle();
            style.Alignment = from.Alignment;
            style.VerticalAlignment = from.VerticalAlignment;
            style.WrapText = from.WrapText;
            style.BorderTop = from.BorderTop;
            style.BorderBottom = from.BorderBottom;
            style.BorderLeft = from.BorderLeft;
            style.BorderRight = from.BorderRight;
            style.FillPattern = from.FillPattern;
            style.FillForegroundColor = from.FillForegroundColor;
            style.DataFormat = xlsx.CreateDataFormat().GetFormat(from.GetDataFormatString());
            style.SetFont(CopyFont(xlsx, from.GetFont(Book), font => { }));
            return style;
        }

        /// <summary>
        /// Gives every cell of the range a style changed as the key names; equal changes of equal
        /// styles share one style.
        /// </summary>
        internal void Restyle(Range range, string key, Action<ICellStyle> change)
        {
            foreach (ICell cell in range.EachCell())
            {
                string styleKey = cell.CellStyle.Index + key;
                ICellStyle style;
                if (!_styles.TryGetValue(styleKey, out style))
                {
                    style = Book.CreateCellStyle();
                    style.CloneStyleFrom(cell.CellStyle);
                    change(style);
                    _styles[styleKey] = style;
                }
                cell.CellStyle = style;
            }
        }

        /// <summary>
        /// The workbook's font that equals the given one after the change, created if missing.
        /// </summary>
        internal IFont Font(IFont from, Action<IFont> change)
        {
            return CopyFont(Book, from, change);
        }

        private static IFont CopyFont(IWorkbook book, IFont from, Action<IFont> change)
        {
            IFont font = book.CreateFont();
            font.FontName = from.FontName;
            font.FontHeightInPoints = from.FontHeightInPoints;
            font.IsBold = from.IsBold;
            font.IsItalic = from.IsItalic;
            font.IsStrikeout = from.IsStrikeout;
            font.Color = from.Color;
            font.Underline = from.Underline;
            font.TypeOffset = from.TypeOffset;
            change(font);
            return font;
        }
    }

    public class Sheets
    {
        private readonly Workbook _workbook;

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        [IndexerName("Item")]
        public Worksheet this[object index]
        {
            get
            {
                ISheet sheet = index is string ? _workbook.Book.GetSheet((string)index)
                    : _workbook.Book.GetSheetAt(Convert.ToInt32(index) - 1);
                return sheet == null ? null : new Worksheet(_workbook, sheet);
            }
        }

        public int Count
        {
            get { return _workbook.Book.NumberOfSheets; }
        }

        /// <summary>
        /// A new sheet before the active one, made active (OLEExcel reads this as a property).
        /// </summary>
        public Worksheet Add
        {
            get
            {
                IWorkbook book = _workbook.Book;
                int number = book.NumberOfSheets + 1;
                while (book.GetSheet("Sheet" + number) != null)
                    number++;
                int active = book.ActiveSheetIndex;
                ISheet sheet = book.CreateSheet("Sheet" + number);
                book.SetSheetOrder(sheet.SheetName, active);
                book.SetActiveSheet(active);
                book.SetSelectedTab(active);
                return new Worksheet(_workbook, sheet);
            }
        }
    }
}
