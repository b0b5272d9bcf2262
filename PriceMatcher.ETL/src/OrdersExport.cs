/*
 * Builds Excel workbooks from project data through a hidden OLE Excel automation wrapper: a client
 * order sheet, a supplier statement for a date range, and a purchase-order sheet for a distributor
 * order. Each export runs the same sequence: open the wrapper in a using block, hide it, create a
 * document, write values and formatting to A1-style addresses built from a running row counter,
 * then save under the given file name. Failures to start or save Excel are rethrown as
 * PMETLInternalException. The only state the exports share is the Project given to the
 * constructor, which answers every lookup for points of sale, clients, catalogue products, order
 * contents, price statistics and dealers. The client order export and the recomputed distributor
 * layouts replace item names with a demo text from the third item on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;

using PriceMatcher.ETL.Properties;

namespace PriceMatcher.ETL
{
    /// <summary>
    /// Keeps no per-call state: the three public methods read only the readonly project field, so
    /// one instance can run repeated exports one after another.
    /// </summary>
    public sealed class OrdersExport
    {
        /// <summary>
        /// Set once by the constructor. Every query the exports make, from point-of-sale
        /// hierarchies to dealer and price lookups, goes through this object.
        /// </summary>
        private readonly Project _project;

        /// <summary>
        /// Only stores the project and does no validation or setup. Excel is started separately
        /// inside each export call, not here.
        /// </summary>
        public OrdersExport(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Builds the client order sheet: header at A1:B2, client block at rows 6-9, item list from
        /// row 12, then totals, comment and shop picture. The file is saved through a hidden Excel
        /// instance.
        /// </summary>
        public void ExportClientOrder(ClientOrder order, string xlsFileName)
        {
            // A null order is reported as a missing order rather than as an argument error.
            if (order == null) throw new PMETLClientOrderExportNotExistsException();

            // The full point-of-sale hierarchy is loaded once and reused for client lookups and
            // the ruble total.
            var vAllPoints = _project.GetAllPointsOfSales(false);

            switch (order.Kind)
            {
                case ClientOrderKind.Client:
                    // An empty ClientId skips the e-mail check entirely, so a Client-kind order
                    // with no client attached is still exported.
                    if (order.ClientId != Guid.Empty)
                    {
                        // The lookup reuses the point-of-sale hierarchy already loaded above, so
                        // nothing is loaded a second time. A null result, meaning the client was
                        // not found, is treated like a client without an e-mail, and the export
                        // goes on.
                        var vClient = _project.GetClient(order.ClientId, vAllPoints);
                        if (vClient != null && !String.IsNullOrEmpty(vClient.EMail)) throw new PMETLClientOrderExportImpossibleException(order.Number, order.Date);
                    }
                    // Falls through to the WithDescription export only when the client has no
                    // e-mail on record (or there is no client); a client with an e-mail causes the
                    // impossible-export exception instead.
                    goto case ClientOrderKind.WithDescription;
                // Every kind other than Client and WithDescription is rejected. This label sits
                // between the two cases, so the goto is what carries Client orders past it.
                default:
                    throw new PMETLClientOrderExportImpossibleException(order.Number, order.Date);
                case ClientOrderKind.WithDescription:
                    // The using block makes the wrapper's Dispose run on every exit from this
                    // case, including the exceptions thrown while hiding or saving and the
                    // exceptions from project lookups inside the sheet-building code.
                    using (OLEExcel vXLS = new OLEExcel())
                    {
                        try
                        {
                            // Hiding Excel is the first call made on the wrapper, and it is where
                            // a missing Excel installation is detected. That exception is wrapped,
                            // with the original kept as the inner exception, so callers only
                            // handle the module's own exception types.
                            vXLS.SetVisibility(false);
                        }
                        catch (ExcelApplicationNotInstalledException vException)
                        {
                            throw new PMETLInternalException(vException.Message, vException);
                        }

                        // A document must exist before the sheet can be renamed or written. The
                        // renamed sheet stays current, and every later range call in this case
                        // targets it.
                        vXLS.CreateDocument();
                        vXLS.SetCurrentWorksheetName(Resources.PM_ETL_ORDER_CLIENT_XLS_SHEETNAME);
                        
                        // Header block: each label sits in column A, right-aligned so it lines up
                        // against its value in column B. The number goes to B1 and the date to B2.
                        vXLS.SetRangeValue("A1", Resources.PM_ETL_ORDER_CLIENT_XLS_NUMBER);
                        vXLS.SetHorizontalAlignment("A1", OLEExcel.AlignHorizontal.Right);
                        // The leading apostrophe makes Excel store the value as text, so numbers
                        // keep leading zeros and are not reformatted as numbers or dates.
                        vXLS.SetRangeValue("B1", String.Format("'{0}", order.Number.ToString(CultureInfo.CurrentCulture)));
                        
                        vXLS.SetRangeValue("A2", Resources.PM_ETL_ORDER_CLIENT_XLS_DATE);
                        vXLS.SetHorizontalAlignment("A2", OLEExcel.AlignHorizontal.Right);
                        // Only the date part is kept, and ToShortDateString uses the current
                        // culture's short pattern. The same order can therefore show a differently
                        // formatted date on machines with different regional settings.
                        vXLS.SetRangeValue("B2", order.Date.Date.ToShortDateString());

                        // Row 3 is made tall to leave room for the picture inserted later at
                        // vertical offset 0.
                        vXLS.SetRowHeight("A3", 88);

                        // The client block in rows 6 to 9 is written only for orders that carry a
                        // client id. Without one those rows stay empty, and the item list still
                        // starts at row 12, so the layout below does not shift.
                        if (order.ClientId != Guid.Empty)
                        {
                            // This is a second lookup of the same client. For Client-kind orders
                            // the first one happened in the switch, and for WithDescription orders
                            // this is the only lookup.
                            var vClient = _project.GetClient(order.ClientId, vAllPoints);
                            vXLS.SetRangeValue("A6", Resources.PM_ETL_ORDER_CLIENT_XLS_NAME);
                            vXLS.SetHorizontalAlignment("A6", OLEExcel.AlignHorizontal.Right);
                            // Client fields are written as text for the same reason, so phone
                            // numbers and similar values are not converted to numbers. GetClient
                            // is assumed to return non-null here.
                            vXLS.SetRangeValue("B6", String.Format("'{0}", vClient.FullName));
                            vXLS.SetRangeValue("A7", Resources.PM_ETL_ORDER_CLIENT_XLS_CITY);
                            vXLS.SetHorizontalAlignment("A7", OLEExcel.AlignHorizontal.Right);
                            vXLS.SetRangeValue("B7", String.Format("'{0}", vClient.City));
                            vXLS.SetRangeValue("A8", Resources.PM_ETL_ORDER_CLIENT_XLS_ADDRESS);
                            vXLS.SetHorizontalAlignment("A8", OLEExcel.AlignHorizontal.Right);
                            vXLS.SetRangeValue("B8", String.Format("'{0}", vClient.Address));
                            // Only the address cell wraps. Name, city and phone stay on one line
                            // and are sized by the autofit that runs near the end.
                            vXLS.SetWrapText("B8", true);
                            vXLS.SetRangeValue("A9", Resources.PM_ETL_ORDER_CLIENT_XLS_PHONE);
                            vXLS.SetHorizontalAlignment("A9", OLEExcel.AlignHorizontal.Right);
                            vXLS.SetRangeValue("B9", String.Format("'{0}", vClient.Phone));
                        }

                        // The content label shares row 12 with the first item, which is written to
                        // column B of that same row by the block writes below.
                        vXLS.SetRangeValue("A12", Resources.PM_ETL_ORDER_CLIENT_XLS_CONTENT);
                        vXLS.SetHorizontalAlignment("A12", OLEExcel.AlignHorizontal.Right);

                        // The point of sale controls both the currency symbol and the picture. An
                        // empty id leaves vRow null, and a null vRow also skips the picture
                        // insertion and the temp file further down.
                        PointOfSale vRow = order.PointOfSaleId == Guid.Empty ? null : _project.GetPointOfSale(order.PointOfSaleId);
                        
                        // Culture 1049 gives the rouble symbol and 1033 the dollar symbol. With no
                        // point of sale, the rouble symbol is used.
                        String vCurrency = (vRow == null || vRow.RetailCurrency == Currency.Russian) ?
                            CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol:
                            CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol;

                        // The undefined brand id is passed into the content load and is reused as
                        // the brand of any placeholder parent product built inside the item loop.
                        Guid vBrendId = _project.GetUndefinedBrend().Id;
                        bool vFailed;
                        // vFailed reports a partial load of the order content. The export
                        // continues, and the failure is only flagged in the comment.
                        ClientOrderContent vOrderContent = _project.GetClientOrderContents(order, vBrendId, out vFailed);
                        // Each product carries its per-order data in its Tag as
                        // ClientOrderContentProductInfo. The loop reads price, stock and parent
                        // names from that object, not from the catalogue product itself.
                        List<CatalogProduct> vCatalogProducts = vOrderContent.Products;

                        // vRowIndex starts on the first item row and is moved to the last item row
                        // after the loop. vStringStartRowIndex keeps row 12 as text, so it can
                        // serve as the top of every item range.
                        int vRowIndex = 12;
                        String vStringStartRowIndex = vRowIndex.ToString(CultureInfo.InvariantCulture);
                        // The total is built from prices rounded to whole units, so it can differ
                        // from a sum of the unrounded prices. It is printed in the sum row and is
                        // separate from the grand total below.
                        Int32 vTotalDeviceCosts = 0;
                        Int32 vCountPosition = vCatalogProducts.Count;
                        // With no products the arrays are never built and the block writes are
                        // skipped. B12:D12 stay empty, and only the footer rows follow.
                        if (vCountPosition > 0)
                        {
                            // Three parallel single-column arrays, one row per product. Each
                            // column goes to Excel in one range write instead of one call per
                            // cell.
                            Object[,] vDeviceNames = new Object[vCountPosition, 1];
                            Object[,] vDeviceCosts = new Object[vCountPosition, 1];
                            Object[,] vDeviceCounts = new Object[vCountPosition, 1];
                            for (Int32 i = 0; i < vCountPosition; i++)
                            {
                                CatalogProduct vProduct = vCatalogProducts[i];
                                String vDeviceName = vProduct.Name;
                                ClientOrderContentProductInfo vProductInfo = vProduct.Tag as ClientOrderContentProductInfo;

                                // Products with a parent article get the parent's name in front,
                                // separated by a space. For example, parent "Phone" and product
                                // "Case" give "Phone Case".
                                if (!String.IsNullOrEmpty(vProduct.ParentArticle))
                                {
                                    // The catalogue is queried by article string for every such
                                    // product. This method keeps no cache of parents, unlike the
                                    // distributor export.
                                    CatalogProduct vParentProduct = _project.GetCatalogProduct(vProduct.ParentArticle);
                                    // When the parent article is not in the catalogue, a throwaway
                                    // product is built from the names kept in the order info, so
                                    // the parent name can still be shown. This line dereferences
                                    // vProductInfo before the null assertion below.
                                    if (vParentProduct == null) vParentProduct = new CatalogProduct(Guid.NewGuid(), vBrendId, vProductInfo.ParentName, vProductInfo.ParentArticle, String.Empty, String.Empty, 1, 1, new Dictionary<Guid, Double>());

                                    vDeviceName = String.Format("{0} {1}", vParentProduct.Name, vProduct.Name);
                                }
                                // From the third product on (i >= 2), the real name is replaced by
                                // the demo resource text. Cost and quantity are still written, and
                                // the total still includes those items.
                                if (i >= 2) vDeviceName = Resources.PM_ETL_ORDER_CLIENT_DEMO;

                                // The assertion runs after the name handling, and the two
                                // ternaries below still cope with a null info by using -1 for both
                                // price and quantity.
                                FENVINEX.Basement.Assert.FailIf(vProductInfo == null);
                                // Math.Round uses banker's rounding here, so 2.5 becomes 2 and 3.5
                                // becomes 4 before the value is truncated to Int32.
                                Int32 vDeviceCost = vProductInfo == null ? -1 : Convert.ToInt32(Math.Round(vProductInfo.RetailPrice));
                                Int32 vDeviceCount = vProductInfo == null ? -1 : vProductInfo.Stock;
                                // Running sum of rounded unit price times stock. For example,
                                // 1499.6 rounds to 1500, and at a stock of 2 this adds 3000. A
                                // missing product info contributes -1 * -1 = +1 to the total.
                                vTotalDeviceCosts += vDeviceCost * vDeviceCount;

                                vDeviceNames[i, 0] = vDeviceName;
                                // Cost is written as text: the rounded price followed directly by
                                // the chosen currency symbol with no space, formatted with the
                                // current culture.
                                vDeviceCosts[i, 0] = String.Format("{0}{1}", vDeviceCost.ToString(CultureInfo.CurrentCulture), vCurrency);
                                // Quantity text comes from a resource format that receives the
                                // stock count, already formatted with the current culture, as its
                                // first argument.
                                vDeviceCounts[i, 0] = String.Format(Resources.PM_ETL_ORDER_CLIENT_XLS_QUANTITY, vDeviceCount.ToString(CultureInfo.CurrentCulture));
                            }
                            // vDeviceNames has one column, so Length equals the number of
                            // products. With 3 products starting at row 12, the last row is 12 + 3
                            // - 1 = 14, and the block covers B12:B14.
                            vRowIndex = vRowIndex + vDeviceNames.Length - 1;
                            String vStringRowIndex = vRowIndex.ToString(CultureInfo.InvariantCulture);
                            // The whole column block is written in one call from a [n,1] array
                            // rather than cell by cell. The array's shape must match the range
                            // height, or Excel pads or truncates it.
                            vXLS.SetRangeValue("B" + vStringStartRowIndex + ":B" + vStringRowIndex, vDeviceNames);
                            // Wrapping applies to the whole name block, so long
                            // parent-plus-product names stay inside column B, whose width is fixed
                            // to 50 near the end.
                            vXLS.SetWrapText("B" + vStringStartRowIndex + ":B" + vStringRowIndex, true);
                            vXLS.SetRangeValue("C" + vStringStartRowIndex + ":C" + vStringRowIndex, vDeviceCosts);
                            vXLS.SetRangeValue("D" + vStringStartRowIndex + ":D" + vStringRowIndex, vDeviceCounts);
                        }

                        // With no products, vRowIndex stays at 12, so the sum row lands on 13.
                        // With products, it goes to the row just after the last item.
                        vRowIndex++;
                        // The footer rows follow one after another: sum, discount, delivery, grand
                        // total. With three products they land on rows 15, 16, 17 and 18.
                        vXLS.SetRangeValue("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), Resources.PM_ETL_ORDER_CLIENT_XLS_SUM);
                        vXLS.SetHorizontalAlignment("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Right);
                        // The sum cell shows vTotalDeviceCosts in current-culture format, followed
                        // by the same currency symbol used for the item prices.
                        vXLS.SetRangeValue("C" + vRowIndex.ToString(CultureInfo.InvariantCulture), String.Format("{0}{1}", vTotalDeviceCosts.ToString(CultureInfo.CurrentCulture), vCurrency));

                        vRowIndex++;
                        // The discount is printed as the stored number with a percent sign
                        // appended. None of the figures written here has it applied.
                        Double vDiscount = order.Discount;
                        vXLS.SetRangeValue("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), Resources.PM_ETL_ORDER_CLIENT_XLS_DISCOUNT);
                        vXLS.SetHorizontalAlignment("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Right);
                        vXLS.SetRangeValue("C" + vRowIndex.ToString(CultureInfo.InvariantCulture), String.Format("{0}{1}", vDiscount.ToString(CultureInfo.CurrentCulture), "%"));

                        vRowIndex++;
                        // Fee and delivery are added into one delivery cell. For example, a
                        // delivery of 300 and a fee of 50 print as 350 followed by the currency
                        // symbol.
                        Double vFee = order.Fee;
                        Double vDelivery = order.Delivery;
                        vXLS.SetRangeValue("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), Resources.PM_ETL_ORDER_CLIENT_XLS_DELIVERY);
                        vXLS.SetHorizontalAlignment("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Right);
                        vXLS.SetRangeValue("C" + vRowIndex.ToString(CultureInfo.InvariantCulture), String.Format("{0}{1}", (vDelivery + vFee).ToString(CultureInfo.CurrentCulture), vCurrency));

                        vRowIndex++;
                        vXLS.SetRangeValue("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), Resources.PM_ETL_ORDER_CLIENT_XLS_SUMALL);
                        vXLS.SetHorizontalAlignment("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Right);
                        // The grand total is not derived from the cells above. It comes from the
                        // order content's rubles sum, so it can differ from sum minus discount
                        // plus delivery, and the currency symbol is only appended text.
                        vXLS.SetRangeValue("C" + vRowIndex.ToString(CultureInfo.InvariantCulture), String.Format("{0}{1}", vOrderContent.GetSumInRubles(vAllPoints).ToString(CultureInfo.CurrentCulture), CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol));
                        // Only the grand-total row, columns A to Z, gets the bold 12-point font.
                        // The sum, discount and delivery rows keep the default font.
                        vXLS.SetRangeFont("A" + vRowIndex.ToString(CultureInfo.InvariantCulture) + ":Z" + vRowIndex.ToString(CultureInfo.InvariantCulture), new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold));

                        // Two empty rows separate the grand total from the comment. With three
                        // products the comment label sits on row 21, and the merged comment covers
                        // B21:E22.
                        vRowIndex+=3;
                        vXLS.SetRangeValue("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), Resources.PM_ETL_ORDER_CLIENT_XLS_COMMENT);
                        vXLS.SetHorizontalAlignment("A" + vRowIndex.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Right);

                        String vComment = order.Comment;
                        // A null comment becomes an empty string, so the optional failure text can
                        // be appended and the cell gets a defined value.
                        if (String.IsNullOrEmpty(vComment)) vComment = String.Empty;
                        // The failure marker is appended after any user comment, so a failed
                        // content load stays visible even when there is no comment.
                        if (vFailed) vComment += Resources.PM_ETL_ORDER_FAILED;
                        vXLS.SetRangeValue("B" + vRowIndex.ToString(CultureInfo.InvariantCulture), vComment);
                        // The comment spans B to E across two rows. Wrap text is set after
                        // merging, on the merged cell's anchor.
                        vXLS.MergeCells("B" + vRowIndex.ToString(CultureInfo.InvariantCulture) + ":E" + (vRowIndex + 1).ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Left, OLEExcel.AlignVertical.Center);
                        vXLS.SetWrapText("B" + vRowIndex.ToString(CultureInfo.InvariantCulture), true);

                        // Autofit runs before B is fixed at 50, so the explicit width wins for the
                        // name column while the other columns fit their content.
                        vXLS.SetColumnsAutoFit("A1:Z" + vRowIndex.ToString(CultureInfo.InvariantCulture));
                        vXLS.SetColumnWidth("B1", 50);

                        // Initialised to empty so the finally block around the save can tell
                        // whether a temp file was created and must be removed.
                        String vTempFileName = String.Empty;
                        if (vRow != null)
                        {
                            // The image returned by the Picture getter is disposed a few lines
                            // down, so this method takes ownership of whatever the getter hands
                            // back.
                            Image vImage = vRow.Picture;
                            // The picture is copied into a bitmap before the source image is
                            // disposed. The bitmap's size then sets the placement size in the
                            // sheet.
                            Bitmap vBitPicture = new ImagesProcessing().ExtractBitmap(vImage);
                            vImage.Dispose();
                                
                            // Excel can insert a picture only from a file path, so the bitmap goes
                            // through a temp file. The finally block deletes that file whether
                            // saving succeeds or fails.
                            vTempFileName = Path.GetTempFileName();
                            {
                                // GetTempFileName creates the file with zero length, so OpenWrite
                                // starts from an empty file and no earlier bytes remain after the
                                // bitmap.
                                using (FileStream vFileStream = System.IO.File.OpenWrite(vTempFileName))
                                {
                                    // The bitmap is written as BMP, and the stream is closed by
                                    // the using block before Excel is asked to load the file.
                                    vBitPicture.Save(vFileStream, ImageFormat.Bmp);
                                }
                            }
                            // The picture goes in at offsets 250 and 0, at the bitmap's own width
                            // and height. It sits over the area made tall earlier in row 3.
                            vXLS.AddPicture(vTempFileName, 250, 0, vBitPicture.Width, vBitPicture.Height);
                        }

                        // The save comes after the picture insert because the finally block
                        // deletes the temp file as soon as this call returns or throws.
                        try
                        {
                            vXLS.SaveDocumentAs(xlsFileName, false);
                        }
                        catch (ExcelException vException)
                        {
                            // Unlike the visibility failure above, the Excel exception is not
                            // attached as the inner exception. Only its message is carried over.
                            throw new PMETLInternalException(vException.Message);
                        }
                        finally
                        {
                            // vTempFileName stays empty when there is no point of sale, which
                            // keeps the delete from running.
                            if (!String.IsNullOrEmpty(vTempFileName) && System.IO.File.Exists(vTempFileName))
                            {
                                System.IO.File.Delete(vTempFileName);
                            }
                        }
                    }
                    // Reached only along the WithDescription path, which includes Client orders
                    // that jumped here through the goto.
                    break;
            }
        }

        /// <summary>
        /// Writes a supplier statement for StartDate..EndDate. Rows before the range only set the
        /// opening debt, and rows after the range stop the output. The method assumes rows arrive
        /// in date order.
        /// </summary>
        public void ExportDistributorStatment(Dealer dlr, String xlsFileName, DateTime StartDate, DateTime EndDate)
        {
            // A null dealer throws the client-order-not-exists exception, the same type used when
            // ExportClientOrder gets a null order.
            if (dlr == null) throw new PMETLClientOrderExportNotExistsException();

            var vAllPoints = _project.GetAllPointsOfSales(false);
            // Rows are requested for the dealer with both dates. The loop below still filters by
            // date itself and uses rows before StartDate only as history for the opening debt.
            List<StatementRow> vStatements = _project.GetStatementRows(dlr, StartDate, EndDate);

            // An empty list fails here. A list with no rows inside the date range fails after the
            // loop, with a different exception.
            if (vStatements.Count == 0) throw new PMETLStatmentsExportNotExistsException();

            // Same hidden-Excel setup as the client order export: missing Excel becomes
            // PMETLInternalException, and the wrapper is disposed on every exit.
            using (OLEExcel vXLS = new OLEExcel())
            {
                try
                {
                    vXLS.SetVisibility(false);
                }
                catch (ExcelApplicationNotInstalledException vException)
                {
                    throw new PMETLInternalException(vException.Message, vException);
                }

                // One bold 9-point font is shared by the title, every header cell and the totals
                // row.
                Font vHeadCell = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);

                vXLS.CreateDocument();
                vXLS.SetCurrentWorksheetName(Resources.PM_ETL_STATMENT_TITLE);

                // The resource format receives the supplier name and both dates as arguments 0, 1
                // and 2.
                vXLS.SetRangeValue("A1", String.Format(Resources.PM_ETL_STATMENT_STATMENTDISTR, dlr.Name, StartDate, EndDate));
                // The title spans A to J, the ten columns of the table below it.
                vXLS.MergeCells("A1:J1", OLEExcel.AlignHorizontal.Center, OLEExcel.AlignVertical.Center);
                vXLS.SetRangeFont("A1:J1", vHeadCell);

                // Header row 3: each column gets a caption, a medium continuous border, a fixed
                // width and the bold font. These widths are final, because no autofit runs in this
                // export.
                vXLS.SetRangeValue("A3", Resources.PM_ETL_STATMENT_DATE);
                vXLS.SetHorizontalAlignment("A3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("A3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                // A width set through a single cell address applies to the whole column, so each
                // header call sizes that column for all data rows as well.
                vXLS.SetColumnWidth("A3", 15.43);
                vXLS.SetRangeFont("A3", vHeadCell);

                vXLS.SetRangeValue("B3", Resources.PM_ETL_STATMENT_OPERATION);
                vXLS.SetHorizontalAlignment("B3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("B3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("B3", 10.43);
                vXLS.SetRangeFont("B3", vHeadCell);

                vXLS.SetRangeValue("C3", Resources.PM_ETL_STATMENT_NUMBER);
                vXLS.SetHorizontalAlignment("C3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("C3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("C3", 10.43);
                vXLS.SetRangeFont("C3", vHeadCell);

                vXLS.SetRangeValue("D3", Resources.PM_ETL_STATMENT_NAME);
                vXLS.SetHorizontalAlignment("D3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("D3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("D3", 30.43);
                vXLS.SetRangeFont("D3", vHeadCell);

                vXLS.SetRangeValue("E3", Resources.PM_ETL_STATMENT_COUNT);
                vXLS.SetHorizontalAlignment("E3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("E3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("E3", 8.43);
                vXLS.SetRangeFont("E3", vHeadCell);

                vXLS.SetRangeValue("F3", Resources.PM_ETL_STATMENT_STARTDEBT);
                vXLS.SetHorizontalAlignment("F3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("F3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("F3", 10.43);
                vXLS.SetRangeFont("F3", vHeadCell);
                
                vXLS.SetRangeValue("G3", Resources.PM_ETL_STATMENT_INCREASEDEBT);
                vXLS.SetHorizontalAlignment("G3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("G3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("G3", 19.43);
                vXLS.SetRangeFont("G3", vHeadCell);

                vXLS.SetRangeValue("H3", Resources.PM_ETL_STATMENT_DECREASEDEBT);
                vXLS.SetHorizontalAlignment("H3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("H3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("H3", 19.43);
                vXLS.SetRangeFont("H3", vHeadCell);

                // The end-of-period caption is merged over I3:J3 so it heads both debt columns,
                // which are labelled separately in row 4.
                vXLS.SetRangeValue("I3", Resources.PM_ETL_STATMENT_ENDPERIOD);
                vXLS.SetHorizontalAlignment("I3", OLEExcel.AlignHorizontal.Center);
                vXLS.SetRangeFont("I3", vHeadCell);
                vXLS.MergeCells("I3:J3", OLEExcel.AlignHorizontal.Center, OLEExcel.AlignVertical.Center);      
                vXLS.SetBorder("I3:J3", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetColumnWidth("I3:J3", 20.43);
                vXLS.SetRangeFont("I3:J3", vHeadCell);
                
                // Row 4 is the sub-header. F4 gets no text here and receives the opening debt
                // inside the loop. G4 and H4 hold the plus and minus signs, and I4 and J4 name the
                // two debt sides.
                vXLS.SetHorizontalAlignment("F4", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("F4", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("F4", vHeadCell);

                vXLS.SetRangeValue("G4", "+");
                vXLS.SetHorizontalAlignment("G4", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("G4", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("G4", vHeadCell);

                vXLS.SetRangeValue("H4", "-");
                vXLS.SetHorizontalAlignment("H4", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("H4", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("H4", vHeadCell);

                vXLS.SetRangeValue("I4", Resources.PM_ETL_STATMENT_OURDEBT);
                vXLS.SetHorizontalAlignment("I4", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("I4", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("I4", vHeadCell);

                vXLS.SetRangeValue("J4", Resources.PM_ETL_STATMENT_DISTRDEBT);
                vXLS.SetHorizontalAlignment("J4", OLEExcel.AlignHorizontal.Center);
                vXLS.SetBorder("J4", OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("J4", vHeadCell);
                
                // Data starts on row 5. vPurchaseSum and vSaileSum total columns G and H, vOurDebt
                // adds the positive balances shown in column I, and vStartDebt becomes the running
                // balance once the range begins.
                Int32 vRowNumber = 5;
                Double vPurchaseSum=0, vSaileSum =0, vOurDebt=0, vStartDebt=0;
                // Makes sure the opening debt is written to F4 only once, at the first row on or
                // after StartDate.
                Boolean vFirstStartElement = true;
                foreach (StatementRow sr in vStatements)
                {
                    // Each earlier row overwrites the opening debt with the absolute value of its
                    // Debt, so only the last row before StartDate counts.
                    if (sr.Date < StartDate)
                        vStartDebt = sr.Debt > 0 ? sr.Debt : sr.Debt * (-1);
                    else
                    {
                        // The opening debt goes into F4 once, on the first row at or after
                        // StartDate. If every row is earlier, F4 stays empty.
                        if (vFirstStartElement)
                        {
                            vFirstStartElement = false;
                            // Invariant formatting writes a period as the decimal separator
                            // whatever the locale. For example, 1234.5 appears as "1234.5".
                            vXLS.SetRangeValue("F4", vStartDebt.ToString(CultureInfo.InvariantCulture));
                        }

                        // break, not continue: every row after the first one past EndDate is
                        // skipped, which relies on the list being sorted by date.
                        if (sr.Date > EndDate) break;

                        // Each in-range row fills columns A to E with date, operation, order
                        // number, name and count, each with a border. The calls run in a different
                        // order, but the cell layout is the same.
                        vXLS.SetRangeValue("C" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.ClientOrderNumber);
                        vXLS.SetHorizontalAlignment("C" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Left);
                        vXLS.SetBorder("C" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        vXLS.SetRangeValue("D" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.Name);
                        vXLS.SetHorizontalAlignment("D" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder("D" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        // sr.Count is written as given, and its value also chooses which of the
                        // two balance branches further down is used.
                        vXLS.SetRangeValue("E" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.Count);
                        vXLS.SetHorizontalAlignment("E" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder("E" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        
                        // The date is written with invariant formatting, so the cell text does not
                        // depend on the user's locale.
                        vXLS.SetRangeValue("A" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.Date.ToString(CultureInfo.InvariantCulture));
                        vXLS.SetHorizontalAlignment("A" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder("A" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        
                        vXLS.SetRangeValue("B" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.Operation);
                        vXLS.SetHorizontalAlignment("B" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder("B" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        
                        // Purchases raise the running debt, and other operations lower it. Both
                        // amounts come from sr.Purchase, placed in column G or H respectively.
                        if (sr.bPurchase)
                        {
                            // Example: an opening balance of 1000 and a purchase of 200 make the
                            // balance 1200. A following non-purchase row of 500 brings it to 700.
                            vStartDebt += sr.Purchase;
                            vPurchaseSum +=sr.Purchase; 
                            vXLS.SetRangeValue("G" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.Purchase.ToString(CultureInfo.InvariantCulture));
                            vXLS.SetHorizontalAlignment("G" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                        }
                        else
                        {
                            vStartDebt -= sr.Purchase;
                            // Non-purchase rows add their amount to vSaileSum, which becomes the H
                            // total in the final row.
                            vSaileSum +=sr.Purchase;
                            vXLS.SetRangeValue("H" + vRowNumber.ToString(CultureInfo.InvariantCulture), sr.Purchase.ToString(CultureInfo.InvariantCulture));
                            vXLS.SetHorizontalAlignment("H" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                        }

                        // Rows with Count 0 show the running debt, which already holds their amount.
                        // A debt of zero or below goes to column J with its sign kept.
                        if (sr.Count == 0)
                        {
                            if ( vStartDebt > 0 )
                            {
                                vOurDebt += vStartDebt;
                                vXLS.SetRangeValue("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), vStartDebt.ToString(CultureInfo.InvariantCulture) );
                                vXLS.SetHorizontalAlignment("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                            }
                            else
                            {
                                vXLS.SetRangeValue("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), vStartDebt.ToString(CultureInfo.InvariantCulture));
                                vXLS.SetHorizontalAlignment("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                            }
                        }
                        else
                        {
                            // Rows with items show the running debt itself. A negative value is
                            // negated into column J, so J shows a positive figure here, unlike the
                            // Count 0 branch.
                            double V=vStartDebt;
                            // V copies the balance, so the sign flip in the else branch leaves
                            // vStartDebt untouched. For example, a balance of -300 appears in J as
                            // 300.
                            if (vStartDebt > 0)
                            {
                                vOurDebt += V;
                                vXLS.SetRangeValue("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), V.ToString(CultureInfo.InvariantCulture));
                                vXLS.SetHorizontalAlignment("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                            }
                            else
                            {
                                V *= -1;
                                vXLS.SetRangeValue("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), V.ToString(CultureInfo.InvariantCulture));
                                vXLS.SetHorizontalAlignment("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center);
                            }
                        }

                        // Borders for F to J are drawn on every data row, whether or not the row
                        // wrote a value into those cells.
                        vXLS.SetBorder("F" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        vXLS.SetBorder("G" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        vXLS.SetBorder("H" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        vXLS.SetBorder("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        vXLS.SetBorder("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        
                        // Only rows inside the range advance the sheet row. Earlier rows feed the
                        // opening debt and take no row of their own.
                        vRowNumber++;
                    }
                }

                // Data starts at row 5, so an unchanged row index means no row fell inside the
                // range, even though the list itself was not empty.
                if (vRowNumber == 5)
                    throw new PMETLStatmentsDateExportNotExistsException();

                // The totals row sits directly under the last data row. A to E are merged for the
                // label, while F and J get only a border and the font, with no value.
                vXLS.SetRangeValue("A" + vRowNumber.ToString(CultureInfo.InvariantCulture), Resources.PM_ETL_STATMENT_ITOGO);
                vXLS.MergeCells("A" + vRowNumber.ToString(CultureInfo.InvariantCulture) + ":E" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.AlignHorizontal.Center, OLEExcel.AlignVertical.Center);
                vXLS.SetBorder("A" + vRowNumber.ToString(CultureInfo.InvariantCulture) + ":E" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("A" + vRowNumber.ToString(CultureInfo.InvariantCulture) + ":E" + vRowNumber.ToString(CultureInfo.InvariantCulture), vHeadCell);

                vXLS.SetRangeValue("G" + vRowNumber.ToString(CultureInfo.InvariantCulture), vPurchaseSum.ToString(CultureInfo.InvariantCulture));
                vXLS.SetBorder("G" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("G" + vRowNumber.ToString(CultureInfo.InvariantCulture), vHeadCell);

                vXLS.SetRangeValue("H" + vRowNumber.ToString(CultureInfo.InvariantCulture), vSaileSum.ToString(CultureInfo.InvariantCulture));
                vXLS.SetBorder("H" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("H" + vRowNumber.ToString(CultureInfo.InvariantCulture), vHeadCell);

                vXLS.SetRangeValue("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), vOurDebt.ToString(CultureInfo.InvariantCulture));
                vXLS.SetBorder("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("I" + vRowNumber.ToString(CultureInfo.InvariantCulture), vHeadCell);
                
                vXLS.SetBorder("F" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("F" + vRowNumber.ToString(CultureInfo.InvariantCulture), vHeadCell);
                
                vXLS.SetBorder("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                vXLS.SetRangeFont("J" + vRowNumber.ToString(CultureInfo.InvariantCulture), vHeadCell);
                
                try
                {
                    // The save runs only after the totals. Any exception raised earlier, including
                    // the empty-range one, leaves the target file unwritten.
                    vXLS.SaveDocumentAs(xlsFileName, false);
                }
                catch (ExcelException vException)
                {
                    throw new PMETLInternalException(vException.Message);
                }
            }
        }

        /// <summary>
        /// Builds a purchase-order sheet. byClientOrders lists items grouped by client order.
        /// Otherwise, items are grouped by supplier, and newMechanism takes the rows from the
        /// stored order content instead of recomputing them from client orders.
        /// </summary>
        public void ExportDistributorOrder(DistributorOrder order, String xlsFileName, Boolean byClientOrders, Boolean newMechanism)
        {
            // A null order throws before Excel is started, so no automation instance is created
            // for it.
            if (order == null) throw new PMETLDistributorOrderExportNotExistsException();
            // Without newMechanism, only approved orders can be exported.
            if (!newMechanism && !order.Approved) throw new PMETLDistributorOrderExportImpossibleException(order.Code, order.Date);

            using (OLEExcel vXLS = new OLEExcel())
            {
                try
                {
                    vXLS.SetVisibility(false);
                }
                catch (ExcelApplicationNotInstalledException vException)
                {
                    throw new PMETLInternalException(vException.Message, vException);
                }

                vXLS.CreateDocument();
                vXLS.SetCurrentWorksheetName(Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_SHEETNAME);
                // Page setup is applied before any content: landscape orientation and equal
                // margins of 10 on each side.
                vXLS.SetOrientation(OLEExcel.PageOrientation.Landscape);
                vXLS.SetPageMargins(10, 10, 10, 10);

                // Special-dealer price record indexes, loaded once and passed unchanged into every
                // price statistics call in both layouts.
                Dictionary<Int32, Boolean> vSpecialDealers = _project.GetSpecialDealersPriceRecordsIndexes(SpecialDealerKinds.ClientOrderContent);
                // vPointOfSales is used to render client order numbers. Each GetClientOrders call
                // below loads its own hierarchy instead.
                INamedHierarchy<PointOfSale> vPointOfSales = _project.GetAllPointsOfSales(false);
                // Guid.Empty is used as the key for the base point of sale that the price
                // statistics are computed against.
                PointOfSale vBaseCountry = _project.GetPointOfSale(Guid.Empty);

                // Four fonts: 12 bold for the category-layout title, 9 bold for captions and order
                // numbers, 11 bold for quantities in the category layout, 9 regular for item
                // cells.
                Font vHeadCell = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                Font vHeadCell1 = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);
                Font vHeadCellEmphasys = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);
                Font vCell = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

                // Per-call caches: parent products by article, with nulls kept, dealer id and
                // price name by price id, and category display names by category id. They avoid
                // repeated project queries for items that share them.
                Dictionary<String, CatalogProduct> vArticleToProductIndex = new Dictionary<string, CatalogProduct>();
                Dictionary<Guid, Guid> vPriceIdToDealerIdIndex = new Dictionary<Guid, Guid>();
                Dictionary<Guid, String> vPriceIdToPriceNameIndex = new Dictionary<Guid, String>();
                Guid vBrendId = _project.GetUndefinedBrend().Id;
                Dictionary<Guid, String> vCategoryFullNames = new Dictionary<Guid, string>();

                if (byClientOrders)
                {
                    // By-client layout: a title over A1:F1, captions in row 2, then one row per
                    // real item, with each client order's number shown in column A beside its
                    // items.
                    vXLS.MergeCells("A1:F1", OLEExcel.AlignHorizontal.Center, OLEExcel.AlignVertical.Center);
                    vXLS.SetRangeValue("A1", order.CodeAsText);
                    vXLS.SetRangeFont("A1", new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold));

                    String vCellAddress = "A2";
                    vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_CLIENTORDERNUMBER);
                    vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                    vXLS.SetWrapText(vCellAddress, true);
                    vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                    vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                    vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    // Widths are set through the caption cells and are not autofitted later, so
                    // these values are final for the by-client layout.
                    vXLS.SetColumnWidth(vCellAddress, 13.57);

                    vCellAddress = "B2";
                    vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_NAME);
                    vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                    vXLS.SetWrapText(vCellAddress, true);
                    vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                    vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                    vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    vXLS.SetColumnWidth(vCellAddress, 20.43);

                    vCellAddress = "C2";
                    vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_QUANTITY);
                    vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                    vXLS.SetWrapText(vCellAddress, true);
                    vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                    vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                    vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    vXLS.SetColumnWidth(vCellAddress, 6);

                    vCellAddress = "D2";
                    vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_COST_CATALOG);
                    vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                    vXLS.SetWrapText(vCellAddress, true);
                    vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                    vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                    vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    vXLS.SetColumnWidth(vCellAddress, 9.14);

                    vCellAddress = "E2";
                    vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_DISTRIBUTORSANDPRICES);
                    vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                    vXLS.SetWrapText(vCellAddress, true);
                    vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                    vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                    vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    vXLS.SetColumnWidth(vCellAddress, 29.7);

                    vCellAddress = "F2";
                    vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_COMMENT_2);
                    vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                    vXLS.SetWrapText(vCellAddress, true);
                    vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                    vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                    vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    vXLS.SetColumnWidth(vCellAddress, 16.36);                

                    // Row 2 is made taller so the wrapped captions fit.
                    vXLS.SetRowHeight("A2", 32.25);

                    // vRowIndex counts rows already used. Item cells go to row vRowIndex + 1, so
                    // the first item lands on row 3.
                    Int32 vRowIndex = 2;

                    // Flips after each client order to switch the column A background between the
                    // two colour values.
                    Boolean vAltName = true;

                    Dictionary<Guid, Dealer> vDealersIndex = new Dictionary<Guid, Dealer>();

                    IHierarchy<ClientOrder> vOrders = _project.GetClientOrders(order, ClientOrderStates.Undefined, Constants.NullDate, Constants.NullDate, Guid.Empty,
                        Guid.Empty, ClientOrderStatus.Undefined, -1, String.Empty, ClientOrderSearchType.NumberOrClient, -1, _project.GetAllPointsOfSales(false), false);
                    bool vFailed;
                    Dictionary<Guid, ClientOrderContent> vClientOrdersContent = _project.GetClientOrderContents(vOrders, vBrendId, out vFailed);
                    // Counts real, non-fictive items across every client order in this export, for
                    // the demo cutoff.
                    Int32 vVirtualDevicesCount = 0;

                    foreach (ClientOrder vOrder in vOrders)
                    {
                        // Remembers the row count before this order's items, so the order number
                        // and background can be applied to its rows once they are written.
                        Int32 vFirstLineRowIndex = vRowIndex;
                        List<CatalogProduct> vOrderDevices = vClientOrdersContent[vOrder.Id].Products;
                        for (Int32 i = 0; i < vOrderDevices.Count; i++)
                        {
                            CatalogProduct vProduct = vOrderDevices[i];
                            // Fictive products are skipped, and they do not count toward the demo
                            // limit below.
                            if (vProduct.Fictive) continue;
                            String vDeviceName = vProduct.Name;
                            
                            String vParentArticle = vProduct.ParentArticle;
                            Boolean vHasParentRow = !String.IsNullOrEmpty(vParentArticle);
                            CatalogProduct vParentProduct = null;
                            Guid vCategoryId;
                            if (vHasParentRow)
                            {
                                if (vArticleToProductIndex.ContainsKey(vParentArticle))
                                {
                                    vParentProduct = vArticleToProductIndex[vParentArticle];
                                }
                                else
                                {
                                    // The cache is keyed by the looked-up article string, so each
                                    // parent is fetched once. A parent missing from the catalogue
                                    // is cached as null and the product's own category is used.
                                    vParentProduct = _project.GetCatalogProduct(vParentArticle);
                                    vArticleToProductIndex.Add(vParentArticle, vParentProduct);
                                }
                                vCategoryId = vParentProduct != null ? vParentProduct.CategoryId : vProduct.CategoryId;
                                // A parent that cannot be found switches the parent prefix off, so
                                // the name becomes the product name plus category.
                                vHasParentRow = vParentProduct != null;
                            }
                            else
                            {
                                vCategoryId = vProduct.CategoryId;
                            }

                            String vCategory;
                            if (vCategoryFullNames.ContainsKey(vCategoryId))
                            {
                                vCategory = vCategoryFullNames[vCategoryId];
                            }
                            else
                            {
                                // Category display names are parsed and rebuilt once per category
                                // id and reused across all orders.
                                vCategory = CategoryParser.BuildCategory(CategoryParser.ParseCategory(_project.GetCategoryName(vCategoryId)), false);
                                vCategoryFullNames.Add(vCategoryId, vCategory);
                            }

                            if (vHasParentRow)
                            {
                                // Example: parent "Phone", product "Case" and category text
                                // "Accessories" give "Phone - Case Accessories".
                                vDeviceName = String.Format("{0} - {1}", vParentProduct.Name, vProduct.Name);
                                vDeviceName = String.Format("{0} {1}", vDeviceName, vCategory);
                            }
                            else
                            {
                                vDeviceName = String.Format("{0} {1}", vDeviceName, vCategory);
                            }

                            vCellAddress = String.Format("B{0}", vRowIndex + 1);
                            // The counter spans all client orders in this export, so from the
                            // third real item overall the name becomes the demo text.
                            vVirtualDevicesCount++;
                            if (vVirtualDevicesCount >= 3) vDeviceName = Resources.PM_ETL_ORDER_DISTRIBUTOR_DEMO;
                            vXLS.SetRangeValue(vCellAddress, vDeviceName);
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetWrapText(vCellAddress, true);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Left);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            vCellAddress = String.Format("C{0}", vRowIndex + 1);
                            ClientOrderContentProductInfo vInfo = vProduct.Tag as ClientOrderContentProductInfo;
                            FENVINEX.Basement.Assert.FailIf(vInfo == null);
                            // A missing info gives -1, which falls under the blank-cell rule for
                            // quantities of 1 or less.
                            Int32 vDeviceCount = vInfo == null ? -1 : vInfo.Stock;
                            // A quantity of 1 or less leaves the cell blank, so only multiples
                            // stand out.
                            vXLS.SetRangeValue(vCellAddress, vDeviceCount <= 1 ? String.Empty : String.Format(Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_QUANTITY, vDeviceCount.ToString(CultureInfo.CurrentCulture)));
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            vCellAddress = String.Format("D{0}", vRowIndex + 1);
                            // Number format with one decimal place. It is set before the value, so
                            // a product without a price still gets a formatted empty cell.
                            vXLS.SetRangeNumberFormat(vCellAddress, "0.0");
                            Double vCost = vProduct.Price;
                            // Double.MaxValue marks a product without a price. The cell keeps its
                            // number format but stays empty.
                            if (vCost != Double.MaxValue)
                            {
                                vXLS.SetRangeValue(vCellAddress, vCost);
                            }
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            String vPricesColumnValue = String.Empty;

                            // Unlike the category layout, no FirstAlways dealer list is passed
                            // here (null). The statistics are computed against the base point of
                            // sale.
                            PricesStatistics vDeviceStatistics = _project.CalculateDealersStatistics(null, vProduct.Id, vSpecialDealers, vBaseCountry, true, false);
                            // Records are walked from the end of the descending list, so the
                            // prices appear lowest first, one per line.
                            for (Int32 j = vDeviceStatistics.Count - 1; j >= 0; j--)
                            {
                                // Example: costs stored in descending order as 120, 100, 90 come
                                // out as 90, 100, 120, each followed by an optional absent mark
                                // and its price name.
                                PriceRecord vPriceRecord = vDeviceStatistics.SortedDescRecords[j];
                                String vIsDeleted = vPriceRecord.IsDeleted ? Resources.PM_ETL_ORDER_DISTRIBUTOR_ABSENT : String.Empty;
                                Guid vPriceId = vPriceRecord.PriceId;
                                String vPriceName;
                                Dealer vPriceDealer;
                                if (vPriceIdToPriceNameIndex.ContainsKey(vPriceId))
                                {
                                    vPriceName = vPriceIdToPriceNameIndex[vPriceId];
                                    // Dealers are cached alongside price names under the same
                                    // price id. The two dictionaries are always filled together,
                                    // so the lookup here cannot miss.
                                    vPriceDealer = vDealersIndex[vPriceId];
                                }
                                else
                                {
                                    vPriceName = _project.GetPriceName(vPriceId);
                                    vPriceIdToPriceNameIndex.Add(vPriceId, vPriceName);
                                    vPriceDealer = _project.GetPriceDealer(vPriceId);
                                    vDealersIndex.Add(vPriceId, vPriceDealer);
                                }
                                // Only dealers flagged GoInPurchaseList are listed. Others are
                                // still looked up and cached.
                                if (vPriceDealer.GoInPurchaseList) vPricesColumnValue += String.Format("{0}{1} {2}\r\n", vDeviceStatistics.SortedDescCosts[j], vIsDeleted, vPriceName);
                            }
                            // Drops the trailing "\r\n" (2 chars) after the last price line.
                            if (vPricesColumnValue.Length > 0) vPricesColumnValue = vPricesColumnValue.Substring(0, vPricesColumnValue.Length - 2);

                            vCellAddress = String.Format("E{0}", vRowIndex + 1);
                            vXLS.SetRangeValue(vCellAddress, vPricesColumnValue);
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetWrapText(vCellAddress, true);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Left);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            vCellAddress = String.Format("F{0}", vRowIndex + 1);
                            
                            String vProductComment = vInfo == null ? String.Empty : vInfo.Comment;
                            // With the leading apostrophe the comment is stored as text, and it is
                            // written only when present. Font, wrap, alignment and border are
                            // applied either way.
                            if (!String.IsNullOrEmpty(vProductComment)) vXLS.SetRangeValue(vCellAddress, String.Format("'{0}", vProductComment));
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetWrapText(vCellAddress, true);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Left);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            vRowIndex++;
                        }

                        // The order number is written once on the order's first row after its
                        // items. With no items, the next order reuses the same row.
                        String vFirstCellRow = String.Format("A{0}", vFirstLineRowIndex + 1);
                        String vOrderFailed = vFailed ? Resources.PM_ETL_ORDER_FAILED : string.Empty;
                        // vFailed refers to the whole batch load, so when it is set every order
                        // gets the failure mark.
                        vXLS.SetRangeValue(vFirstCellRow, String.Format("'{0}{1}", vOrder.GetNumberAsString(vPointOfSales), vOrderFailed));
                        vXLS.SetRangeFont(vFirstCellRow, vHeadCell1);
                        vXLS.SetHorizontalAlignment(vFirstCellRow, OLEExcel.AlignHorizontal.Left);
                        vXLS.SetVerticalAlignment(vFirstCellRow, OLEExcel.AlignVertical.Center);

                        // The range runs from the order's first item row to its last. For example,
                        // items on rows 3 to 5 give A3:A5.
                        vFirstCellRow = String.Format("A{0}:A{1}", vFirstLineRowIndex + 1, vRowIndex);
                        // The order-number column alternates between two background colours per
                        // order, so adjacent orders are easy to tell apart.
                        vXLS.SetRangeBackground(vFirstCellRow, vAltName ? 8 : 6, 1);
                        vAltName = !vAltName;
                    }
                }
                else // By categories
                {
                    // Ids of dealers flagged FirstAlways. They are passed as the first argument to
                    // every statistics call in this layout.
                    List<Guid> vAllwaysDealersIndex = new List<Guid>();
                    {
                        foreach (Dealer vDealer in _project.GetAllDealers(false))
                        {
                            // Dealers flagged FirstAlways are passed to the price statistics for
                            // every product.
                            if (vDealer.FirstAlways) vAllwaysDealersIndex.Add(vDealer.Id);
                        }
                    }

                    // Fixed widths: A is narrow and carries only the numbered dealer headings, B
                    // holds item names and C the price.
                    vXLS.SetColumnWidth("A1", 2.14);
                    vXLS.SetColumnWidth("B1", 45);
                    vXLS.SetColumnWidth("C1", 4.86);
                    // newMechanism inserts a catalogue-price column D, which shifts quantity,
                    // order number and comment one column to the right.
                    if (newMechanism) vXLS.SetColumnWidth("D1", 6);
                    vXLS.SetColumnWidth(newMechanism ? "E1" : "D1", 5.86);
                    // The order-number column is 3 narrower in new mode: 11.14 - 3 = 8.14.
                    vXLS.SetColumnWidth(newMechanism ? "F1" : "E1", 11.14 - (newMechanism ? 3 : 0));
                    vXLS.SetColumnWidth(newMechanism ? "G1" : "F1", 25.14);
                    // G gets the comment width in both layouts.
                    vXLS.SetColumnWidth("G1", 25.14);

                    // The title merge covers A1:F1 in both modes, and the title text includes the
                    // order code with a short date.
                    vXLS.MergeCells("A1:F1", OLEExcel.AlignHorizontal.Center, OLEExcel.AlignVertical.Center);
                    vXLS.SetRangeValue("A1", String.Format(Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION, order.CodeAsTextWithShortDate));
                    vXLS.SetBorder("A1:F1", OLEExcel.BorderIndex.DiagonalDown, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                    vXLS.SetRangeFont("A1", vHeadCell);
                    
                    // Содержимое таблицы
                    Dictionary<Guid, List<Object[]>> vOrdersContent = new Dictionary<Guid, List<Object[]>>();
                    // Stays false in new mode, because only the old branch loads client order
                    // contents. It is read when the old-mode comment cells are built.
                    Boolean vFailed = false;
                    {
                        // Item counter for the demo cutoff. It only advances in the old branch, so
                        // new-mode rows keep their stored names.
                        Int32 vDevicesCount = 0;
                        // Old mode rebuilds the rows from the client orders, finds each item's
                        // cheapest dealer and groups the items by that dealer's id in
                        // vOrdersContent.
                        if (!newMechanism)
                        {
                            IHierarchy<ClientOrder> vOrders = _project.GetClientOrders(order, ClientOrderStates.Undefined, Constants.NullDate, Constants.NullDate, Guid.Empty,
                                Guid.Empty, ClientOrderStatus.Undefined, -1, String.Empty, ClientOrderSearchType.NumberOrClient, -1, _project.GetAllPointsOfSales(false), false);

                            Dictionary<Guid, ClientOrderContent> vClientOrdersContent = _project.GetClientOrderContents(vOrders, vBrendId, out vFailed);
                            
                            foreach (ClientOrder vOrder in vOrders)
                            {
                                List<CatalogProduct> vOrderDevices = vClientOrdersContent[vOrder.Id].Products;
                                for (Int32 i = 0; i < vOrderDevices.Count; i++)
                                {
                                    CatalogProduct vProduct = vOrderDevices[i];
                                    if (vProduct.Fictive) continue;
                                    // Row record slots: [0] display name, [1] best price, absent
                                    // text or catalogue price, [2] the product info from Tag, [3]
                                    // the owning client order, [4] the text of the other offers.
                                    Object[] vDeviceInfo = new Object[5];

                                    // Statistics are computed per product with the FirstAlways
                                    // dealer ids included, and the min lookups below read from
                                    // them.
                                    PricesStatistics vDeviceStatistics = _project.CalculateDealersStatistics(vAllwaysDealersIndex.ToArray(), vProduct.Id, vSpecialDealers, vBaseCountry, true, false);
                                    String vDeviceName = vProduct.Name;

                                    String vCategory;
                                    Guid vCategoryId;
                                    String vParentArticle = vProduct.ParentArticle;
                                    Boolean vHasParentRow = !String.IsNullOrEmpty(vParentArticle);
                                    CatalogProduct vParentProduct = null;
                                    if (vHasParentRow)
                                    {
                                        if (vArticleToProductIndex.ContainsKey(vParentArticle))
                                        {
                                            vParentProduct = vArticleToProductIndex[vParentArticle];
                                        }
                                        else
                                        {
                                            vParentProduct = _project.GetCatalogProduct(vParentArticle);
                                            vArticleToProductIndex.Add(vParentArticle, vParentProduct);
                                        }

                                        vCategoryId = vParentProduct != null ? vParentProduct.CategoryId : vProduct.CategoryId;
                                        vHasParentRow = vParentProduct != null;
                                    }
                                    else
                                    {
                                        vCategoryId = vProduct.CategoryId;
                                    }
                                    if (vCategoryFullNames.ContainsKey(vCategoryId))
                                    {
                                        vCategory = vCategoryFullNames[vCategoryId];
                                    }
                                    else
                                    {
                                        vCategory = CategoryParser.BuildCategory(CategoryParser.ParseCategory(_project.GetCategoryName(vCategoryId)), false);
                                        vCategoryFullNames.Add(vCategoryId, vCategory);
                                    }

                                    if (vHasParentRow)
                                    {
                                        vDeviceName = String.Format("{0} - {1}", vParentProduct.Name, vProduct.Name);
                                        vDeviceName = String.Format("{0} {1}", vDeviceName, vCategory);
                                    }
                                    else
                                    {
                                        vDeviceName = String.Format("{0} {1}", vDeviceName, vCategory);
                                    }

                                    vDevicesCount++;
                                    // The same demo rule applies here: from the third real item
                                    // counted across all orders, the name is replaced.
                                    if (vDevicesCount >= 3) vDeviceName = Resources.PM_ETL_ORDER_DISTRIBUTOR_DEMO;

                                    vDeviceInfo[0] = vDeviceName;                               
                                    // CatalogCost
                                    if (vDeviceStatistics.Count > 0)
                                    {
                                        // Column 1 holds the cheapest price, or the absent marker
                                        // when that record is deleted, or the catalogue price when
                                        // there are no statistics.
                                        vDeviceInfo[1] = vDeviceStatistics.GetMin(0);
                                        if (vDeviceStatistics.GetRecordWithMin(0).IsDeleted) vDeviceInfo[1] = Resources.PM_ETL_ORDER_DISTRIBUTOR_ABSENT;
                                    }
                                    else
                                    {
                                        vDeviceInfo[1] = vProduct.Price;
                                    }
                                    vDeviceInfo[2] = vProduct.Tag;
                                    vDeviceInfo[3] = vOrder;

                                    vDeviceInfo[4] = string.Empty;

                                    Guid vDealerId = Guid.Empty;
                                    if (vDeviceStatistics.Count > 0)
                                    {
                                        // Index 0 decides which dealer the item is grouped under.
                                        // Indices 1 to 3 (up to three next-cheapest offers) go
                                        // into the comment as "price name, ".
                                        for (Int32 j = 0; j <= 3; j++)
                                        {
                                            PriceRecord vRecord = vDeviceStatistics.GetRecordWithMin(j);
                                            if (vRecord == null)
                                            {
                                                // A missing record is only unexpected for the
                                                // cheapest slot. Fewer than four offers simply end
                                                // the list.
                                                FENVINEX.Basement.Assert.FailIf(j == 0);
                                                break;
                                            }
                                            Guid vPriceId = vRecord.PriceId;
                                            Guid vPriceDealerId;
                                            if (vPriceIdToDealerIdIndex.ContainsKey(vPriceId))
                                            {
                                                vPriceDealerId = vPriceIdToDealerIdIndex[vPriceId];
                                            }
                                            else
                                            {
                                                // Each price id is resolved to a dealer once and
                                                // then served from vPriceIdToDealerIdIndex for every
                                                // later product.
                                                vPriceDealerId = _project.GetPriceDealer(vPriceId).Id;
                                                // The indexer assignment is used instead of Add, so
                                                // caching here cannot throw on a repeated price id.
                                                vPriceIdToDealerIdIndex[vPriceId] = vPriceDealerId;
                                            }
                                            if (j == 0)
                                            {
                                                vDealerId = vPriceDealerId;
                                            }
                                            else
                                            {
                                                // Example: offers at 105 from P1 and at 110 from P2,
                                                // whose record is deleted, build "105 P1,
                                                // 110<absent> P2, ". The trim below leaves "105 P1,
                                                // 110<absent> P2".
                                                vDeviceInfo[4] = (vDeviceInfo[4] as string) + vDeviceStatistics.GetMin(j);
                                                if (vRecord.IsDeleted) vDeviceInfo[4] = (vDeviceInfo[4] as string) + Resources.PM_ETL_ORDER_DISTRIBUTOR_ABSENT;
                                                String vPriceName;
                                                if (vPriceIdToPriceNameIndex.ContainsKey(vPriceId))
                                                {
                                                    vPriceName = vPriceIdToPriceNameIndex[vPriceId];                                            
                                                }
                                                else
                                                {
                                                    vPriceName = _project.GetPriceName(vPriceId);
                                                    vPriceIdToPriceNameIndex.Add(vPriceId, vPriceName);
                                                }
                                                vDeviceInfo[4] = (vDeviceInfo[4] as string) + " " + vPriceName + ", ";
                                            }
                                        }
                                        // Trims the trailing ", " left by the last offer.
                                        if ((vDeviceInfo[4] as string).Length > 0) vDeviceInfo[4] = (vDeviceInfo[4] as string).Substring(0, (vDeviceInfo[4] as string).Length - 2);
                                    } // if vDeviceStatistics.Count > 0

                                    // Items with no price statistics keep Guid.Empty and are
                                    // grouped under the absent-dealer heading.
                                    if (!vOrdersContent.ContainsKey(vDealerId)) vOrdersContent.Add(vDealerId, new List<Object[]>());
                                    // Appends to the dealer's list. The write-back assigns the
                                    // same list reference that is already stored.
                                    List<Object[]> vDealerDevices = vOrdersContent[vDealerId];
                                    vDealerDevices.Add(vDeviceInfo);
                                    vOrdersContent[vDealerId] = vDealerDevices;
                                }
                            }
                        }
                    }

                    // Подсчитываем количество уникальных дилеров
                    Int32 vIndex = 0;
                    // vIndex numbers the dealer blocks from 1. vRowIndex starts at 0, so the first
                    // block's heading goes to row 2 and the title row is left alone.
                    Int32 vRowIndex = 0;
                    // Holds dealer names (strings) in new mode or dealer ids (Guids) in old mode,
                    // which is why the element type is Object.
                    List<Object> vOrderedDealerIds = new List<Object>();

                    Dictionary<String, List<DistributorOrderRow>> vDistOrderRows = null;
                    if (newMechanism)
                    {
                        // New mode: rows come already grouped by dealer name from the stored
                        // distributor order content, and no statistics are computed.
                        vDistOrderRows = _project.LoadDistributorOrderContent(order, false, false);
                        // SortedDictionary orders the groups by the dealer's Order value,
                        // ascending. Names that share a value stay together in one list.
                        SortedDictionary<Int32, List<String>> vSortDealers = new SortedDictionary<Int32, List<string>>();
                        foreach (String vDealerName in vDistOrderRows.Keys)
                        {
                            // Dealers with no name or not found get order -1, so they sort before
                            // all known dealers. Ties keep the dictionary's key order.
                            Int32 vOrder = -1;
                            if (!String.IsNullOrEmpty(vDealerName))
                            {
                                // The dealer is looked up by name, and its Order value decides
                                // where its block appears in the sheet.
                                Dealer vDealer = _project.GetDealer(vDealerName);
                                if (vDealer != null) vOrder = vDealer.Order;
                            }
                            if (vSortDealers.ContainsKey(vOrder))
                            {
                                vSortDealers[vOrder].Add(vDealerName);
                            }
                            else
                            {
                                vSortDealers.Add(vOrder, new List<string>() { vDealerName });
                            }                            
                        }
                        // Example: dealers with Order values 2, -1 and 1 come out as -1, 1, 2, the
                        // unknown-dealer group first.
                        foreach (Int32 vKey in vSortDealers.Keys)
                        {
                            vOrderedDealerIds.AddRange(vSortDealers[vKey].ToArray());
                        }
                    }
                    else
                    {
                        // In the old mode, groups appear in the dictionary's enumeration order,
                        // not by dealer order.
                        foreach (Guid id in vOrdersContent.Keys)
                        {
                            vOrderedDealerIds.Add(id);
                        }
                    }


                    // Each entry produces one dealer block. The name is the string key in new
                    // mode, or comes from a dealer lookup by id in old mode.
                    foreach (Object vDealerIdObj in vOrderedDealerIds)
                    {
                        String vDealerName = String.Empty;
                        Guid vDealerId = Guid.Empty;
                        List<DistributorOrderRow> vOrderDealerContent = null;
                        if (newMechanism)
                        {
                            vDealerName = vDealerIdObj as String;
                            vOrderDealerContent = vDistOrderRows[vDealerName];
                        }
                        else
                        {
                            vDealerId = (Guid)vDealerIdObj;
                            // Guid.Empty stands for items without a supplier price and is shown
                            // with the absent label instead of a name.
                            vDealerName = vDealerId == Guid.Empty ? Resources.PM_ETL_ORDER_DISTRIBUTOR_ABSENT : _project.GetDealer(vDealerId).Name;
                        }                      

                        // Example: the first block uses row 2 for its heading, row 3 as the
                        // spacer, row 4 for captions and row 5 onward for items.
                        vIndex++;
                        vRowIndex++;
                        
                        // Each dealer block is a numbered heading, a 7.5-high spacer row, a
                        // caption row, then one row per item. vRowIndex is zero-based, and cell
                        // rows are vRowIndex + 1.
                        String vCellAddress = String.Format("A{0}", vRowIndex + 1);
                        vXLS.SetRangeValue(vCellAddress, String.Format("{0}. {1}", vIndex, vDealerName));
                        vXLS.SetRangeFont(vCellAddress, vHeadCell1);
                        
                        vCellAddress = String.Format("A{0}:F{0}", vRowIndex + 1);
                        vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalDown, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        vRowIndex++;
                        vXLS.SetRowHeight(String.Format("A{0}", vRowIndex + 1), 7.5);
                        vRowIndex++;

                        vCellAddress = String.Format("B{0}", vRowIndex + 1);
                        vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_NAME);
                        vXLS.SetRangeFont(vCellAddress, vCell);
                        vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        vCellAddress = String.Format("C{0}", vRowIndex + 1);
                        vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_COST);
                        vXLS.SetRangeFont(vCellAddress, vCell);
                        vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        if (newMechanism)
                        {
                            vCellAddress = String.Format("D{0}", vRowIndex + 1);
                            vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_COSTCATALOG);
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                        }

                        vCellAddress = String.Format(newMechanism ? "E{0}" : "D{0}", vRowIndex + 1);
                        vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_QUANTITY);
                        vXLS.SetRangeFont(vCellAddress, vCell);
                        vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        vCellAddress = String.Format(newMechanism ? "F{0}" : "E{0}", vRowIndex + 1);
                        vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_CLIENTORDERNUMBER);
                        vXLS.SetRangeFont(vCellAddress, vCell);
                        vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                        vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        vCellAddress = String.Format(newMechanism ? "G{0}" : "F{0}", vRowIndex + 1);
                        vXLS.SetRangeValue(vCellAddress, Resources.PM_ETL_ORDER_DISTRIBUTOR_XLS_CAPTION_COMMENT);
                        vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                        vXLS.SetRangeFont(vCellAddress, vCell);
                        vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                        vRowIndex++;

                        // Both sources are copied into one object list, so a single loop can
                        // render either row type and branch on the mode per cell.
                        List<object> vDealerDevices = new List<object>();
                        if (newMechanism)
                        {
                            for (Int32 i = 0; i < vOrderDealerContent.Count; i++)
                            {
                                vDealerDevices.Add(vOrderDealerContent[i]);
                            }
                        }
                        else
                        {
                            // Формируем таблицу
                            foreach (Object[] vInfo in vOrdersContent[vDealerId])
                            {
                                vDealerDevices.Add(vInfo);
                            }
                        }
                        // Each item takes one row across B to F, or B to G in new mode, and
                        // vRowIndex moves by one per item.
                        foreach (Object vDevicesObj in vDealerDevices)
                        {
                            Object[] vDevice = null;
                            DistributorOrderRow vDistRow = null;
                            if (!newMechanism)
                            {
                                vDevice = vDevicesObj as Object[];
                            }
                            else
                            {
                                vDistRow = vDevicesObj as DistributorOrderRow;
                            }

                            // DeviceName
                            vCellAddress = String.Format("B{0}", vRowIndex + 1);
                            // Old mode writes slot 0 as it is. New mode uses the name stored in
                            // the distributor order row.
                            vXLS.SetRangeValue(vCellAddress, newMechanism ? vDistRow.Name : vDevice[0]);
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetWrapText(vCellAddress, true);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Left);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                            // CatalogCost
                            vCellAddress = String.Format("C{0}", vRowIndex + 1);

                            // In new mode the base price is sent as current-culture text in bold.
                            // In old mode slot 1 is sent as its own type: a number or the absent
                            // text.
                            vXLS.SetRangeValue(vCellAddress, newMechanism ? vDistRow.BasePrice.ToString(CultureInfo.CurrentCulture) : vDevice[1]);
                            vXLS.SetRangeFont(vCellAddress, newMechanism ? vHeadCell1 : vCell);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            if (newMechanism)
                            {
                                vCellAddress = String.Format("D{0}", vRowIndex + 1);
                                vXLS.SetRangeValue(vCellAddress, vDistRow.CatalogPrice.ToString(CultureInfo.CurrentCulture));
                                vXLS.SetRangeFont(vCellAddress, vCell);
                                vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                                vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                                vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                            }

                            vCellAddress = String.Format(newMechanism ? "E{0}" : "D{0}", vRowIndex + 1);
                            ClientOrderContentProductInfo vInfo = null;
                            if (newMechanism)
                            {   
                                // A stock of 1 or less leaves the quantity blank, as in the
                                // by-client layout, while the emphasis font is still applied.
                                if (vDistRow.Stock > 1) vXLS.SetRangeValue(vCellAddress, vDistRow.Stock);
                                vXLS.SetRangeFont(vCellAddress, vHeadCellEmphasys);
                            }
                            else
                            {
                                // vInfo is kept after this block because the old-mode comment cell
                                // appends the item's own comment from it.
                                vInfo = vDevice[2] as ClientOrderContentProductInfo;
                                FENVINEX.Basement.Assert.FailIf(vInfo == null);
                                if (vInfo != null)
                                {
                                    Int32 vStock = vInfo.Stock;
                                    if (vStock > 1) vXLS.SetRangeValue(vCellAddress, vStock);
                                    vXLS.SetRangeFont(vCellAddress, vHeadCellEmphasys);
                                }
                            }
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            String vOrderNumber = String.Empty;
                            ClientOrder vOrder = newMechanism ? null : vDevice[3] as ClientOrder;
                            vCellAddress = String.Format(newMechanism ? "F{0}" : "E{0}", vRowIndex + 1);
                            // FailIf is used for its return value as the condition here. In the
                            // old mode, the order number is written only when a client order is
                            // attached.
                            if (newMechanism || FENVINEX.Basement.Assert.FailIf(vOrder == null))
                            {
                                vOrderNumber = newMechanism ? vDistRow.ClientOrderNumber : vOrder.GetNumberAsString(vPointOfSales);
                                vXLS.SetRangeValue(vCellAddress, String.Format("'{0}", vOrderNumber));
                            }
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetHorizontalAlignment(vCellAddress, OLEExcel.AlignHorizontal.Center);
                            vXLS.SetVerticalAlignment(vCellAddress, OLEExcel.AlignVertical.Center);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);

                            vCellAddress = String.Format(newMechanism ? "G{0}" : "F{0}", vRowIndex + 1);
                            // New mode writes FullComment unchanged. Old mode builds the text from
                            // the offers, the failure mark, a separator and the item comment.
                            String vComment = newMechanism ? vDistRow.FullComment : vDevice[4] as String;
                            if (!newMechanism)
                            {
                                if (String.IsNullOrEmpty(vComment)) vComment = String.Empty;
                                if (vFailed) vComment += Resources.PM_ETL_ORDER_FAILED;
                                // The old mode appends, below a "---" separator, the item's own
                                // comment after the offers text and failure mark.
                                vComment = vComment + "\r\n" + "---" + "\r\n" + (vInfo == null ? String.Empty : vInfo.Comment);
                            }
                            vXLS.SetRangeValue(vCellAddress, vComment);
                            vXLS.SetWrapText(vCellAddress, true);
                            vXLS.SetRangeFont(vCellAddress, vCell);
                            vXLS.SetBorder(vCellAddress, OLEExcel.BorderIndex.DiagonalUp, OLEExcel.BorderWeight.Medium, OLEExcel.LineStyle.Continuous);
                                
                            vRowIndex++;
                        }
                        // A thin spacer row closes each dealer block.
                        vXLS.SetRowHeight(String.Format("A{0}", vRowIndex + 1), 7.5);
                    } // foreach
                }

                try
                {
                    // Saving failures from Excel are rethrown as the module's internal exception,
                    // without the inner exception.
                    vXLS.SaveDocumentAs(xlsFileName, false);
                }
                catch (ExcelException vException)
                {
                    throw new PMETLInternalException(vException.Message);
                }
            }
        }
    }
}
