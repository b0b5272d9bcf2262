/*
 * Shows one distributor order's content, grouped by dealer. On Load the dealer list is filled from
 * the loaded content, and picking a dealer rebuilds the grid from that dealer's rows, each grid
 * row keeping its DistributorOrderRow in Tag. Cell edits are written straight into those row
 * objects by ApplyCell, which sets _changed and redraws the row, while SplitRow replaces a row in
 * the dealer's list with clones. Saving writes the whole dictionary only if _changed is set, and
 * the _filling flag keeps ShowRow's own writes from being applied back as edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    /// <summary>
    /// Содержимое заявки поставщикам: строки по поставщикам, их закупка, цена закупки, возврат,
    /// скрытие и откладывание; «Сохранить» записывает содержимое заново.
    /// </summary>
    public partial class DistributorOrderContentDialog : RestorableForm
    {
        private Project _project;
        private DistributorOrder _order;
        /// <summary>
        /// Rows by dealer name, loaded once; the grid edits these same objects, so saving writes
        /// whatever the grid changed.
        /// </summary>
        private Dictionary<string, List<DistributorOrderRow>> _content;
        /// <summary>
        /// Set by every applied cell change or split; without it SaveAndClose closes without
        /// writing.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// True while ShowRow writes cell values, so the CellValueChanged events they raise are
        /// ignored by ApplyCell instead of being re-applied and looping back into ShowRow.
        /// </summary>
        private bool _filling;

        public DistributorOrderContentDialog(Project project, DistributorOrder order)
        {
            _project = project;
            _order = order;
            InitializeComponent();
            Text = String.Format(CultureInfo.CurrentCulture, "{0} {1}", Resources.PM_ORDERS_DISTRIBUTORORDER_SHOW, order.CodeAsText);
        }

        #region Содержимое

        private void Initialize()
        {
            _content = _project.LoadDistributorOrderContent(_order, false);
            foreach (string dealer in _content.Keys)
            {
                DealersBox.Items.Add(dealer);
            }
            if (DealersBox.Items.Count > 0)
            {
                // Changing the index from -1 to 0 raises SelectedIndexChanged, which shows the
                // first dealer's rows; with no dealers the grid stays empty.
                DealersBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Строки поставщика, выбранного слева.
        /// </summary>
        private void ShowRows()
        {
            // Cleared first so that with no selection or an unknown dealer the grid is empty
            // rather than still showing the previous dealer.
            RowsGrid.Rows.Clear();
            List<DistributorOrderRow> rows;
            if (DealersBox.SelectedItem == null || !_content.TryGetValue((string)DealersBox.SelectedItem, out rows))
            {
                return;
            }
            foreach (DistributorOrderRow row in rows)
            {
                DataGridViewRow gridRow = RowsGrid.Rows[RowsGrid.Rows.Add()];
                // The Tag is the link ApplyCell and SplitRow use to reach the order row behind a
                // grid row.
                gridRow.Tag = row;
                ShowRow(gridRow);
            }
        }

        private void ShowRow(DataGridViewRow gridRow)
        {
            DistributorOrderRow row = (DistributorOrderRow)gridRow.Tag;
            _filling = true;
            // Values go in column order; newlines in the name become spaces, a negative purchase
            // price means none and shows an empty cell, and the hang check is on whenever HangDate
            // is not the null date.
            gridRow.SetValues(row.Name.Replace(StringsProcessing.NewLineSymbol, " "), row.ClientOrderNumber, row.Stock,
                row.BasePrice.ToString(CultureInfo.CurrentCulture), row.Purchase,
                row.PurchasePrice < 0 ? String.Empty : row.PurchasePrice.ToString(CultureInfo.CurrentCulture),
                row.Refund, row.Hidden, row.HangDate != Constants.NullDate, row.FullComment);
            // Color.Empty falls back to the grid's default text color, so unhiding a row restores
            // it.
            gridRow.DefaultCellStyle.ForeColor = row.Hidden ? Color.Gray : Color.Empty;
            _filling = false;
        }

        /// <summary>
        /// Переносит изменённую ячейку в строку заявки. Закупленной строке без цены закупки дается
        /// базовая цена; закупленную строку нельзя отложить.
        /// </summary>
        private void ApplyCell(int rowIndex, int columnIndex)
        {
            // A negative index (header row) yields no row and nothing is applied.
            DataGridViewRow gridRow = rowIndex < 0 ? null : RowsGrid.Rows[rowIndex];
            DistributorOrderRow row = gridRow == null ? null : gridRow.Tag as DistributorOrderRow;
            if (_filling || row == null)
            {
                return;
            }
            object value = gridRow.Cells[columnIndex].Value;
            if (columnIndex == PurchaseColumn.Index)
            {
                row.Purchase = (bool)value;
                // Example: checking purchase on a row with price -1 and base price 120 sets
                // purchase price 120 in the base currency; an existing price of zero or more is
                // kept.
                if (row.Purchase && row.PurchasePrice < 0)
                {
                    row.PurchasePrice = row.BasePrice;
                    row.PurchasePriceCurrency = row.BasePriceCurrency;
                }
            }
            else if (columnIndex == PurchasePriceColumn.Index)
            {
                string text = Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
                double price = -1;
                // Empty text leaves price at -1, which clears the purchase price and sets currency
                // None; unparsable text only shows an error.
                if (text.Length > 0 && !Double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out price))
                {
                    Dialogs.ShowError(this, String.Format(CultureInfo.CurrentCulture, Resources.PM_DISTRIBUTORORDERS_SUM_WRONGFORMAT, text));
                }
                else
                {
                    row.PurchasePrice = price;
                    row.PurchasePriceCurrency = price < 0 ? Currency.None : row.BasePriceCurrency;
                }
            }
            else if (columnIndex == RefundColumn.Index)
            {
                row.Refund = (bool)value;
                row.RefundDate = row.Refund ? DateTime.Today : Constants.NullDate;
            }
            else if (columnIndex == HiddenColumn.Index)
            {
                row.Hidden = (bool)value;
            }
            else if (columnIndex == HangColumn.Index)
            {
                // Hanging a purchased row is refused; the redraw below then unchecks the cell,
                // since HangDate did not change.
                if ((bool)value && row.Purchase)
                {
                    Dialogs.ShowError(this, Resources.PM_DISTRIBUTORORDERS_HANG_PURCHASE_DISABLED);
                }
                else
                {
                    row.HangDate = (bool)value ? _order.Date.Date : Constants.NullDate;
                }
            }
            // Set even when an edit was refused; ShowRow then puts the row's real values back into
            // the cells and updates the gray color.
            _changed = true;
            ShowRow(gridRow);
        }

        /// <summary>
        /// Делит текущую строку на две по количеству (часть позиций закупается отдельно).
        /// </summary>
        private void SplitRow()
        {
            if (RowsGrid.CurrentRow == null)
            {
                return;
            }
            DistributorOrderRow row = (DistributorOrderRow)RowsGrid.CurrentRow.Tag;
            string text;
            int stock;
            if (Dialogs.ShowInputDialog(this, "Количество в новой строке:", "1", out text) != DialogResult.OK)
            {
                return;
            }
            // The new row must keep at least one unit in each part: with Stock 5, input 2 gives
            // quantities 3 and 2, while 0 or 5 is rejected.
            if (!Int32.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out stock) || stock < 1 || stock >= row.Stock)
            {
                Dialogs.ShowError(this, String.Format(CultureInfo.CurrentCulture, "Количество должно быть больше нуля и меньше {0}.", row.Stock));
                return;
            }
            // The current row comes from the selected dealer's list, since ShowRows built the grid
            // from it.
            List<DistributorOrderRow> rows = _content[(string)DealersBox.SelectedItem];
            int index = rows.IndexOf(row);
            rows.RemoveAt(index);
            // The clones take the original's place in the list, requested as the remainder first
            // and then the split-off quantity.
            rows.InsertRange(index, _order.GenerateClonesByStock(row, new int[] { row.Stock - stock, stock }));
            _changed = true;
            // Rebuilt in full because the number of rows changed.
            ShowRows();
        }

        /// <summary>
        /// Сохраняет изменённое содержимое; закупленные отложенные строки отмечаются закупленными и
        /// в прежних заявках.
        /// </summary>
        private void SaveAndClose()
        {
            if (_changed)
            {
                List<KeyValuePair<Guid, Guid>> purchasedHangs = new List<KeyValuePair<Guid, Guid>>();
                foreach (List<DistributorOrderRow> rows in _content.Values)
                {
                    foreach (DistributorOrderRow row in rows)
                    {
                        // Rows both purchased and hung are passed on as (client order id, product
                        // id) pairs.
                        if (row.Purchase && row.HangDate != Constants.NullDate)
                        {
                            purchasedHangs.Add(new KeyValuePair<Guid, Guid>(row.ClientOrderId, row.ProductId));
                        }
                    }
                }
                Cursor = Cursors.WaitCursor;
                try
                {
                    // The id returned by the save becomes the order's ContentId.
                    _order.ContentId = _project.SaveDistributorOrderContent(_order, _content, purchasedHangs);
                }
                catch (FENVINEXException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                    // On a FENVINEXException the dialog stays open with the edits kept; finally
                    // still restores the cursor.
                    return;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Обработчики

        private void DistributorOrderContentDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void DealersBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowRows();
        }

        private void RowsGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A check box is applied at once, not when the cell is left.
            if (RowsGrid.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Committing the edit makes CellValueChanged fire now, so ApplyCell runs on the
                // click itself.
                RowsGrid.EndEdit();
            }
        }

        private void RowsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ApplyCell(e.RowIndex, e.ColumnIndex);
        }

        private void SplitButton_Click(object sender, EventArgs e)
        {
            SplitRow();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        #endregion
    }
}
