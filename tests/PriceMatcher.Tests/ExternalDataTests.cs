/*
 * Exercises the CSV writer and reader, the OLEExcel workbook wrapper, the FTP manager and the HTML
 * parser against temporary files and against servers bound to the loopback address. Each test
 * writes data through one library class and reads it back, either through the same class or
 * independently through NPOI's WorkbookFactory for saved workbooks, then asserts on the round
 * trip. TempFile gives each test its own path in the temp folder, and FreePort supplies ports for
 * the FTP and HTTP servers; the tests share no other state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FENVINEX.ExternalData;
using NPOI.SS.UserModel;
using Xunit;

namespace PriceMatcher.Tests
{
    /// <summary>
    /// Library parts of FENVINEX.ExternalData (CSV, FTP, HTML, Excel) against real files and servers on loopback.
    /// </summary>
    public class ExternalDataTests
    {
        /// <summary>
        /// Only builds a unique name from a fresh GUID plus the extension; nothing is created on
        /// disk, and an empty extension gives a bare name that the FTP test turns into a directory.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Binding to port 0 makes the system assign an unused port, which is read back and
        /// released; another process could take it before the caller binds it.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void L1_WritesAndReadsCSV()
        {
            string path = TempFile(".csv");
            // The first value contains the separator, the second contains quotes and the third
            // starts with a space, so comparing the read record with this array checks the
            // writer's quoting and that the reader keeps the leading space.
            string[] row = { "A;B", "say \"hi\"", " 12,5" };
            using (var writer = new CSVWriter(path, Encoding.UTF8))
            {
                writer.SetValuesSeparator(";");
                writer.WriteHeader(new[] { "Бренд", "Имя", "Цена" });
                writer.WriteRecord(row);
                writer.WriteRecord(new[] { "C", "", "7" });
            }
            using (var reader = new CSVReader(path, Encoding.UTF8))
            {
                reader.SetValuesSeparator(";");
                reader.SetWithLeadingWhiteSpace(true);
                CSVHeader header = reader.ReadHeader();
                // Header lookup by name gives the column index (Цена is the third header, so 2)
                // and -1 for a name the header lacks, while the record indexer throws
                // CSVNoColumnException for such a name.
                Assert.Equal(new[] { 2, -1 }, new[] { header["Цена"], header["Остаток"] });
                CSVRecord record = reader.ReadRecord();
                Assert.Equal(row, record.Values);
                Assert.Throws<CSVNoColumnException>(() => record["Остаток"]);
                Assert.Equal("7", reader.ReadRecord()["Цена"]);
                // The header row does not count as a record, so the end is reached after the two
                // written records.
                Assert.True(reader.EndOfRecords);
            }
        }

        [Fact]
        public void L4_WritesAndReadsExcelWorkbook()
        {
            string path = TempFile(".xls");
            // The workbook is saved as legacy .xls, then reopened through OLEExcel and read
            // independently through NPOI to check values, number formats, fonts, borders and
            // merges.
            using (var excel = new OLEExcel())
            {
                excel.CreateDocument();
                excel.SetCurrentWorksheetName("Заказ");
                excel.SetRangeValue("A1", "Товар");
                // The two-dimensional array fills the block row by row: A2 and B2 from the first
                // inner row, A3 and B3 from the second.
                excel.SetRangeValue("A2:B3", new object[,] { { "Духи", 12.5 }, { "Мыло", 3.0 } });
                excel.SetRangeFont("A1", new Font("Arial", 14, FontStyle.Bold));
                excel.SetBorder("A1:B3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                excel.MergeCells("A5:B5", OLEExcel.AlignHorizontal.Center, OLEExcel.AlignVertical.Center);
                excel.SetRangeNumberFormat("B2:B3", "0.00");
                // This adds an empty second sheet, so the loop below must tell the sheets apart by
                // content rather than by count.
                excel.AddWorksheet();
                excel.SaveDocumentAs(path, false);
            }
            using (var excel = new OLEExcel())
            {
                excel.OpenDocument(path, true);
                var nonEmpty = new List<string>();
                List<string> names = excel.GetWorksheetsNames();
                for (int i = 0; i < names.Count; i++)
                {
                    excel.SetCurrentWorksheetByIndex(i);
                    // Only sheets with more than one row are counted, and only Заказ is expected
                    // to qualify.
                    if (excel.GetRowsCount() > 1)
                        nonEmpty.Add(names[i]);
                }
                Assert.Equal(new[] { "Заказ" }, nonEmpty);
                // The returned array is 1-based, so values[1, 1] is A1; B1 was never set and reads
                // back as null, while the numbers come back as doubles.
                var values = (object[,])excel.GetRangeValue("A1:B3");
                Assert.Equal(new object[] { "Товар", null, "Духи", 12.5, "Мыло", 3.0 },
                    new[] { values[1, 1], values[1, 2], values[2, 1], values[2, 2], values[3, 1], values[3, 2] });
                Assert.Equal("0.00", excel.GetRangeNumberFormat("B3"));
            }
            IWorkbook book = WorkbookFactory.Create(path);
            ISheet sheet = book.GetSheet("Заказ");
            ICellStyle title = sheet.GetRow(0).GetCell(0).CellStyle;
            Assert.True(title.GetFont(book).IsBold);
            // NPOI rows and cells are 0-based, so row 2, cell 1 is B3, where the border set above
            // is expected to appear as a medium bottom border.
            Assert.Equal(BorderStyle.Medium, sheet.GetRow(2).GetCell(1).CellStyle.BorderBottom);
            Assert.Equal("A5:B5", sheet.GetMergedRegion(0).FormatAsString());
        }

        [Fact]
        public void L4_AddsNamedWorksheetAndSavesXlsx()
        {
            string path = TempFile(".xlsx");
            using (var excel = new OLEExcel())
            {
                excel.CreateDocument();
                excel.SetCurrentWorksheetName("Заказ");
                excel.SetRangeValue("A1", "Товар");
                excel.AddWorksheet("Итог");
                // The assertion below shows that a named sheet added this way becomes current, so
                // this value lands in Итог and not in Заказ.
                excel.SetRangeValue("A1", "Сумма");
                // With OpenXmlWorkbook the file is written in the .xlsx format, which NPOI opens
                // as an XSSFWorkbook.
                excel.SaveDocumentAs(path, false, OLEExcel.ExcelFileFormat.OpenXmlWorkbook);
            }
            IWorkbook book = WorkbookFactory.Create(path);
            Assert.IsType<NPOI.XSSF.UserModel.XSSFWorkbook>(book);
            Assert.Equal(new[] { "Товар", "Сумма" }, new[] { "Заказ", "Итог" }.Select(name => book.GetSheet(name).GetRow(0).GetCell(0).StringCellValue));
        }

        [Fact]
        public void L4_SavesToTheSaveAsPathAfterwards()
        {
            string path = TempFile(".xls");
            using (var excel = new OLEExcel())
            {
                excel.CreateDocument();
                excel.SaveDocumentAs(path, false);
                excel.SetRangeValue("A1", "Товар");
                // SaveDocument writes to the path given to the earlier SaveDocumentAs and leaves
                // the document open, so the NPOI read below sees a value set only after the first
                // save.
                excel.SaveDocument();
                Assert.True(excel.IsDocumentOpened);
            }
            Assert.Equal("Товар", WorkbookFactory.Create(path).GetSheetAt(0).GetRow(0).GetCell(0).StringCellValue);
        }

        [Fact]
        public void L4_ActivatesAndDeletesWorksheetsByIndex()
        {
            string path = TempFile(".xls");
            using (var excel = new OLEExcel())
            {
                excel.CreateDocument();
                excel.AddWorksheet("Итог");
                excel.AddWorksheet("Заказ");
                // The expected order Заказ, Sheet1 follows if each added sheet goes in front of
                // the current one (Заказ, Итог, Sheet1) and the index is 0-based, so index 1
                // removes Итог and ActivateWorksheetByIndex(1) makes Sheet1 active.
                excel.DeleteWorksheetByIndex(1);
                excel.ActivateWorksheetByIndex(1);
                excel.SaveDocumentAs(path, false);
            }
            IWorkbook book = WorkbookFactory.Create(path);
            Assert.Equal(new[] { "Заказ", "Sheet1" }, Enumerable.Range(0, book.NumberOfSheets).Select(book.GetSheetName));
            Assert.Equal(1, book.ActiveSheetIndex);
        }

        [Fact]
        public void L4_SetsCurrentRangeByCornersOfTheSheet()
        {
            using (var excel = new OLEExcel())
            {
                excel.CreateDocument();
                excel.SetCurrentRange("C3");
                // The corner call replaces the C3 range; corners (1, 1) and (2, 2) come back as a
                // 0-based Rectangle at 0, 0 whose width and height are the corner differences, 1,
                // not the cell count 2.
                excel.SetCurrentRangeByCorners(1, 1, 2, 2);
                Assert.Equal(new Rectangle(0, 0, 1, 1), excel.GetCurrentRangeRectangle());
            }
        }

        [Fact]
        public void L4_SetsTopAlignmentAndA3Paper()
        {
            string path = TempFile(".xls");
            using (var excel = new OLEExcel())
            {
                excel.CreateDocument();
                excel.SetVerticalAlignment("A1", OLEExcel.AlignVertical.Top);
                excel.SetPaperSize(OLEExcel.PaperSize.PaperA3);
                excel.SaveDocumentAs(path, false);
            }
            ISheet sheet = WorkbookFactory.Create(path).GetSheetAt(0);
            Assert.Equal(VerticalAlignment.Top, sheet.GetRow(0).GetCell(0).CellStyle.VerticalAlignment);
            // The A3 choice is expected to be stored in the print setup as paper size 8.
            Assert.Equal(8, sheet.PrintSetup.PaperSize);
        }

        [Fact]
        public void L2_SendsAndReceivesFileOverFTP()
        {
            // The root folder is what the FTP server serves; the local file to upload lives
            // outside it.
            string root = Directory.CreateDirectory(TempFile("")).FullName, local = TempFile(".txt");
            File.WriteAllText(local, "прайс");
            int port = FreePort();
            using (Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u price -P secret", port, root)) { UseShellExecute = false, RedirectStandardError = true }))
            {
                try
                {
                    // Standard error is redirected and drained by a no-op handler so the server's
                    // logging cannot fill the pipe and stall the process.
                    server.ErrorDataReceived += (sender, e) => { };
                    server.BeginErrorReadLine();
                    // Process.Start returns before the server listens, so this waits up to 100
                    // tries of 100 ms (10 s) for a connection to succeed.
                    for (int i = 0; i < 100 && !Connects(port); i++)
                        System.Threading.Thread.Sleep(100);
                    string received = null;
                    // The callback receives the local path of each downloaded file; capturing it
                    // lets the test read the content afterwards.
                    var ftp = new FTPManager("127.0.0.1", port, null, "price", "secret", file => received = file);
                    Assert.False(ftp.IsSameFTPFileExists(local));
                    ftp.SendFile(local);
                    Assert.True(ftp.IsSameFTPFileExists(local));
                    // The server-side date of the upload only has to fall within a day either side
                    // of now, which tolerates clock and time-zone differences.
                    Assert.InRange(ftp.GetSameFTPFileDate(local), DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
                    // Downloads the uploaded file into a subfolder of the served root.
                    ftp.ReceiveFile(Path.GetFileName(local), Path.Combine(root, "in"));
                    Assert.Equal("прайс", File.ReadAllText(received));
                }
                finally
                {
                    // Killing the server in finally ends the python process even when an assertion
                    // above fails.
                    server.Kill();
                }
            }
        }

        /// <summary>
        /// Returns true once a TCP connection succeeds; a SocketException such as a refused
        /// connection means the server is not listening yet, and any other exception propagates.
        /// </summary>
        private static bool Connects(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void L3_ParsesPageServedOnLoopback()
        {
            string prefix = string.Format("http://127.0.0.1:{0}/", FreePort());
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                // Only one request is answered, on a continuation, so the listener replies while
                // LoadXml below waits for the page.
                listener.GetContextAsync().ContinueWith(task =>
                {
                    byte[] page = Encoding.UTF8.GetBytes("<html><body><p id=\"price\">Цена 12</p></body></html>");
                    // The content type declares UTF-8 so the Cyrillic text can be decoded from the
                    // response.
                    task.Result.Response.ContentType = "text/html; charset=utf-8";
                    task.Result.Response.OutputStream.Write(page, 0, page.Length);
                    task.Result.Response.Close();
                });
                var document = new HtmlParser(prefix + "price.html").LoadXml();
                // LoadXml returns an XML document, so an XPath query selects the paragraph by its
                // id.
                Assert.Equal("Цена 12", document.SelectSingleNode("//p[@id='price']").InnerText);
            }
        }
    }
}
