/*
 * Shows price records as rows in a sortable details list and lets the user copy their names or
 * open a details dialog for the selected rows. Initialize runs first: it stores the project and
 * builds the visible columns from a set of content flags plus a count of previous revisions.
 * SetRecords, or SetLinks, which resolves links to records, then fills one row per record. Each
 * row's cells are appended in the same order the columns were added, and the price cells are
 * filled from the record's newest revisions. Each row's Tag carries a link, and the copy and
 * dialog actions use it to fetch the project's record again.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using FENVINEX.Basement;
using FENVINEX.Components;

using PriceMatcher.Controls.Properties;
using PriceMatcher.Core;

#endregion

namespace PriceMatcher.Controls
	{
	/// <summary>
	/// Initialize has to run before SetRecords, SetLinks, copying or the dialog, since those read
	/// _project and _previousRevisionsColumns, which only Initialize sets.
	/// </summary>
	public sealed class PriceRecordsBox : SortableListView
    {
    #region Instance Fields

        /// <summary>
        /// Set by Initialize and used for record lookup, price and dealer lookup, and currency and
        /// retail conversion.
        /// </summary>
        private Project _project;

        /// <summary>
        /// A column field stays null when its content flag was not passed to Initialize, and
        /// SetRecords tests these fields for null to decide which cells a row gets.
        /// </summary>
        private ColumnHeader _distributorColumn;
        private ColumnHeader _priceSheetColumn;
        private ColumnHeader _nameColumn;
        /// <summary>
        /// Holds one header per previous revision, and its length is the revision count N that
        /// SetRecords uses to size its revision arrays.
        /// </summary>
        private ColumnHeader[] _previousRevisionsColumns;
        /// <summary>
        /// The current-price columns keep no header field, so these flags record which of them
        /// exist for SetRecords.
        /// </summary>
        private bool _hasCostDollars;
        private bool _hasCostRubles;
        private bool _hasCostRetail;
        private ColumnHeader _quantityColumn;
        private ColumnHeader _differenceColumn;

        /// <summary>
        /// Created once in the constructor, and RefreshAbilities switches them on and off.
        /// </summary>
        private ToolStripMenuItem _copyItem;
        private ToolStripMenuItem _selectAllItem;
        private ToolStripMenuItem _moreItem;

    #endregion

    #region Construction

        /// <summary>
        /// Sets up a multi-select, full-row details view with grid lines and builds the context
        /// menu; no columns exist until Initialize is called.
        /// </summary>
        public PriceRecordsBox()
            : base()
            {
            BorderStyle = BorderStyle.FixedSingle;
            View = View.Details;

            HideSelection = false;
            MultiSelect = true;
            GridLines = true;
            FullRowSelect = true;

        // context menu

            _copyItem = (ToolStripMenuItem)ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_PRICERECORDSBOX_CONTEXT_COPY);
            _copyItem.ShortcutKeys = ( Keys.Control | Keys.C );
            // Every command starts disabled, because the list is empty until RefreshAbilities runs
            // on a selection change or when the menu opens.
            _copyItem.Enabled = false;
            _copyItem.Click += copyItem_Click;

            _selectAllItem = (ToolStripMenuItem)ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_PRICERECORDSBOX_CONTEXT_SELECTALL);
            _selectAllItem.ShortcutKeys = ( Keys.Control | Keys.A );
            _selectAllItem.Enabled = false;
            _selectAllItem.Click += selectAllItem_Click;

            ContextMenuStrip.Items.Add(new ToolStripSeparator());

            _moreItem = (ToolStripMenuItem)ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_PRICERECORDSBOX_CONTEXT_MORE, Resources.pricerecordsinfo_16x16);
            // The bold item opens the same dialog that a double click or the Enter key opens.
            _moreItem.Font = new Font(_moreItem.Font, FontStyle.Bold);
            _moreItem.Enabled = false;
            _moreItem.Click += moreItem_Click;

            // Refreshing on Opening also catches rows added by SetRecords, which does not itself
            // update the menu items.
            ContextMenuStrip.Opening += ContextMenuStrip_Opening;

        // events

            SelectedIndexChanged += PriceRecordsBox_SelectedIndexChanged;
            DoubleClick += PriceRecordsBox_DoubleClick;
            KeyDown += PriceRecordsBox_KeyDown;
            }

        #region Event Handlers

            /// <summary>
            /// Only Enter is handled here; with nothing selected it returns without opening
            /// anything.
            /// </summary>
            private void PriceRecordsBox_KeyDown(object sender, KeyEventArgs args)
                {
                Keys keyCode = args.KeyCode;
                switch ( keyCode )
                    {
                        case Keys.Return:
                            {
                                if ( SelectedItems.Count == 0 )
                                    { return; }

                                ShowMoreDialog();

                                break;
                            }
                    }                
                }

            /// <summary>
            /// Opens the details dialog for the current selection, and does nothing when no row is
            /// selected.
            /// </summary>
            private void PriceRecordsBox_DoubleClick(object sender, EventArgs args)
                {
                if ( SelectedItems.Count == 0 )
                    { return; }

                ShowMoreDialog();
                }

            /// <summary>
            /// Looks up the project's record for each selected row through the PriceRecordIndex of
            /// the row's Link tag, collects the records, and shows them in one modal dialog.
            /// </summary>
            private void ShowMoreDialog()
                {
                if ( SelectedItems.Count == 0 )
                    { return; }

                var records = new NamedHierarchy<PriceRecord>();
                // The wait cursor covers only the record lookups, and the finally block puts the
                // cursor back even if a lookup throws.
                Cursor = Cursors.WaitCursor;
                try
                    {
                        foreach ( ListViewItem item in SelectedItems )
                            {
                                var link = (Link)item.Tag;

                                records.Add(_project.GetPriceRecord(link.PriceRecordIndex));
                            }

                    }
                finally
                    {
                        Cursor = Cursors.Default;
                    }

                // The dialog is modal and owned by this control, so this method returns only after
                // the dialog is closed.
                var dialog = new PriceRecordsInfoDialog(_project, records);
                dialog.ShowDialog(this);                
                }

    #endregion

    #endregion

    #region Interface

        #region Initialize Methods

            /// <summary>
            /// Same as the three-argument overload with no previous-revision columns.
            /// </summary>
            public void Initialize(Project project, PriceRecordsDisplayedContents contents)
                {
                Initialize(project, contents, 0);
                }

            /// <summary>
            /// Adds columns in a fixed order: distributor, price sheet, name, quantity, then min,
            /// avg, max, previous revisions, dollars, rubles, retail and difference, each only when
            /// enabled. SetRecords appends a row's cells in this same order, so the two must be
            /// changed together.
            /// </summary>
            public void Initialize(Project project, PriceRecordsDisplayedContents contents, int previousRevisionsCount)
                {
                _project = project;

            // columns

                if ( (contents & PriceRecordsDisplayedContents.Distributor) == PriceRecordsDisplayedContents.Distributor )
                    {
                        _distributorColumn = Columns.Add(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_DISTRIBUTOR_INTERNAL,
                                                         Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_DISTRIBUTOR,
                                                         100);
                        // The text columns assign DefaultSearchField unconditionally, so the last
                        // one shown wins: name over price sheet over distributor. The columns
                        // after them set it only while it is still empty.
                        DefaultSearchField = _distributorColumn.Name;
                    }

                if ( (contents & PriceRecordsDisplayedContents.PriceSheet) == PriceRecordsDisplayedContents.PriceSheet )
                    {
                        _priceSheetColumn = Columns.Add("priceSheetColumn", Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_PRICESHEET, 100);
                        DefaultSearchField = _priceSheetColumn.Name;
                    }

                if ( (contents & PriceRecordsDisplayedContents.Name) == PriceRecordsDisplayedContents.Name )
                    {
                        _nameColumn = Columns.Add(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME_INTERNAL, Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME, 180);
                        DefaultSearchField = _nameColumn.Name;
                    }

                if ( (contents & PriceRecordsDisplayedContents.Quantity) == PriceRecordsDisplayedContents.Quantity )
                    {
                        _quantityColumn = Columns.Add(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_QUANTITY_INTERNAL,
                                                      Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_QUANTITY,
                                                      70);
                    }

                // With a count of 0 this is an empty array, which SetRecords reads as showing no
                // previous revisions.
                _previousRevisionsColumns = new ColumnHeader[previousRevisionsCount];

                var integerColumns = new List<Int32>();
                // The min, avg and max columns exist only together with previous-revision columns,
                // and their indices go into integerColumns along with them.
                if ( previousRevisionsCount > 0 )
                    {
                        integerColumns.Add(Columns.Add("minColumn", Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_STAT_MIN, 70).Index);
                        integerColumns.Add(Columns.Add("avgColumn", Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_STAT_AVG, 70).Index);
                        integerColumns.Add(Columns.Add("maxColumn", Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_STAT_MAX, 70).Index);

                        // The min column becomes the default search field only when no text column
                        // was shown.
                        if ( string.IsNullOrEmpty(DefaultSearchField) )
                            { DefaultSearchField = "minColumn"; }
                    }

                for ( var i = 0; i < previousRevisionsCount; i++ )
                    {
                        // Previous-revision headers are numbered from 1 and their names from 0.
                        // With N = 2 the headers carry the currency symbol plus 1 and plus 2, and
                        // the names are formatted with 0 and 1.
                        _previousRevisionsColumns[i] = Columns.Add(
                            string.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTDOLLARS_INTERNAL, i),
                            string.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COST,
                                          CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol + " " + (i + 1)),
                            70);

                        if ( string.IsNullOrEmpty(DefaultSearchField) )
                            { DefaultSearchField = _previousRevisionsColumns[i].Name; }

                        integerColumns.Add(_previousRevisionsColumns[i].Index);
                    }

                // The current dollars column continues that numbering. With N = 2 its header ends
                // in 3 and its name is formatted with 2. With N = 0 it gets the unnumbered header
                // and the standalone name.
                if ( (contents & PriceRecordsDisplayedContents.PriceDollars) == PriceRecordsDisplayedContents.PriceDollars )
                    {
                        var header = string.Format(
                            Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COST,
                            CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol + (previousRevisionsCount == 0 ? String.Empty : " " + ( previousRevisionsCount + 1 )));
                        // The name is formatted with previousRevisionsCount, so it follows
                        // straight after the last previous-revision name.
                        var name = previousRevisionsCount == 0 ? 
                            Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTDOLLARSALONE_INTERNAL :
                            string.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTDOLLARS_INTERNAL, previousRevisionsCount);

                        _hasCostDollars = true;

                        var column = Columns.Add(name, header, 70);
                        if ( string.IsNullOrEmpty(DefaultSearchField) )
                            { DefaultSearchField = column.Name; }
                        integerColumns.Add(column.Index);
                    }

                // The current rubles column uses the same numbering as the dollars column, with a
                // literal ruble abbreviation in place of a culture symbol.
                if ( (contents & PriceRecordsDisplayedContents.PriceRubles) == PriceRecordsDisplayedContents.PriceRubles )
                    {
                        var header = string.Format(
                            Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COST,
                            "р." + (previousRevisionsCount == 0 ? String.Empty : " " + ( previousRevisionsCount + 1 )));
                        var name = previousRevisionsCount == 0 ? 
                            Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE_INTERNAL :
                            string.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, previousRevisionsCount);

                        _hasCostRubles = true;
                        var column = Columns.Add(name, header, 70);

                        integerColumns.Add(column.Index);
                    }

                // The retail column has a single fixed header and name, whatever the revision
                // count.
                if ( (contents & PriceRecordsDisplayedContents.PriceRetail) == PriceRecordsDisplayedContents.PriceRetail )
                    {
                        var header = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRETAIL;
                        var name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRETAIL_INTERNAL;
                        _hasCostRetail = true;

                        var column = Columns.Add(name, header, 70);

                        integerColumns.Add(column.Index);
                    }

                // Assigned before the difference column is added, so the difference column's index
                // is never in this list.
                IntegerColumns = integerColumns;

                if ( (contents & PriceRecordsDisplayedContents.PriceDifference) == PriceRecordsDisplayedContents.PriceDifference )
                    {
                        _differenceColumn = Columns.Add("differenceColumn", Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_DIFFERENCE, 70);
                        if ( string.IsNullOrEmpty(DefaultSearchField) )
                            { DefaultSearchField = _differenceColumn.Name; }
                    }

                // Called after every column exists, so any saved column state is applied to the
                // full set of columns.
                RestoreColumnsState();
                }

        #endregion

    #region Displaying Methods

        #region Event Handlers

            /// <summary>
            /// Keeps the copy and details commands in step with the selection.
            /// </summary>
            private void PriceRecordsBox_SelectedIndexChanged(object sender, EventArgs args)
                {
                RefreshAbilities();
                }

            /// <summary>
            /// Re-evaluates the commands each time the context menu opens.
            /// </summary>
            private void ContextMenuStrip_Opening(object sender, EventArgs args)
                {
                RefreshAbilities();
                }

        #endregion

        #region Private methods

            /// <summary>
            /// Copy and details need at least one selected row, while Select All needs only a
            /// non-empty list.
            /// </summary>
            private void RefreshAbilities()
                {
                bool selected = SelectedItems.Count > 0;

                _copyItem.Enabled = selected;
                _moreItem.Enabled = selected;
                _selectAllItem.Enabled = Items.Count > 0;
                }

        #endregion

        #region CopySelectedRecords

            /// <summary>
            /// Joins the names of the selected rows' records with CR LF in selection order. For
            /// example, rows named A and B give "A", CR LF, "B" once the trailing pair is cut.
            /// </summary>
            public void CopySelectedRecords()
                {
                string records = string.Empty;
                foreach ( ListViewItem item in SelectedItems )
                    {
                        var link = (Link)item.Tag;

                        records += ( _project.GetPriceRecord(link.PriceRecordIndex).Name + Char.ConvertFromUtf32(0xD) + Char.ConvertFromUtf32(0xA) );
                        }

			if ( !string.IsNullOrEmpty(records) )
				{
				// removing last 0xD 0xA
				
				records = records.Substring(0, records.Length - 2);

                // Nothing is copied when no row is selected, because the string stays empty.
                ClipboardEx.CopyText(records);
				}
                }

        #endregion

        #region Event Handlers

            private void copyItem_Click(object sender, EventArgs args)
                {
                CopySelectedRecords();
                }

            /// <summary>
            /// BeginUpdate and EndUpdate wrap the loop so the list redraws once instead of once per
            /// selected item; the finally block ensures EndUpdate runs.
            /// </summary>
            private void selectAllItem_Click(object sender, EventArgs args)
                {
                BeginUpdate();
                try
                    {
                        foreach ( ListViewItem item in Items )
                            { item.Selected = true; }
                    }
                finally
                    {
                        EndUpdate();
                    }
                }

            private void moreItem_Click(object sender, EventArgs args)
                {
                ShowMoreDialog();
                }

        #endregion

        #region DisplayPriceRecords

            /// <summary>
            /// Same as the three-argument overload with unused records hidden.
            /// </summary>
            public void SetRecords(INamedHierarchy<PriceRecord> priceRecords, ref INamedHierarchy<Price> cachedPrices)
                {
                SetRecords(priceRecords, false, ref cachedPrices);
                }

            /// <summary>
            /// Replaces all rows with one row per record that is used, or any record when
            /// unusedAreDisplayed is true, and that is not deleted. cachedPrices is read and
            /// extended by reference, so a caller can reuse the same cache across calls to avoid
            /// fetching prices again.
            /// </summary>
            public void SetRecords(INamedHierarchy<PriceRecord> priceRecords, bool unusedAreDisplayed, ref INamedHierarchy<Price> cachedPrices)
                {
                ListViewItemCollection items = Items;

                BeginUpdate();
                items.Clear();

                // The dollars and rubles suffixes come from the currency symbols of cultures 1033
                // and 1049.
                var dollarsSymbol = CultureInfo.GetCultureInfo(1033).NumberFormat.CurrencySymbol;
                var rublesSymbol = CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol;

                var entities = new List<ListViewItem>();
                // Caches dealers for this call only, keyed by price id, so records sharing a price
                // look their dealer up once.
                var dealers = new Dictionary<Guid, Dealer>();

                var count = priceRecords.ItemsCount;
                // Every currency conversion and retail calculation in this method uses the point
                // of sale returned for Guid.Empty.
                var defaultPointOfSale = _project.GetPointOfSale(Guid.Empty);
                for ( var i = 0; i < count; i++ )
                    {
                        var record = priceRecords.GetItemByPosition(i);
                        if ( record.Used || unusedAreDisplayed )
                            {
                                if ( !record.IsDeleted )
                                    {
                                        var priceId = record.PriceId;

                                        Price price = null;
                                        // A price is fetched from the project only on a cache
                                        // miss, and is then added to the shared cache.
                                        if ( cachedPrices.GetItemById(priceId) != null )
                                            { price = cachedPrices[priceId]; }
                                        else
                                            {
                                                price = _project.GetPrice(priceId);
                                                cachedPrices.Add(price);
                                                }

                                        var rnum = record.RevisionsCount;

                                        // One slot per previous-revision column, followed by the
                                        // dollars, rubles and retail slots in that order, each
                                        // only if shown. Retail sits at Length - 1, rubles at
                                        // Length - 1 - rublesIndex, and dollars at Length - 1 -
                                        // dollarsIndex. With N = 2, dollars and rubles, Length is
                                        // 4: previous revisions at 0 and 1, dollars at 2, rubles
                                        // at 3.
                                        var revisions = new String[_previousRevisionsColumns.Length + ( _hasCostDollars ? 1 : 0 ) + ( _hasCostRubles ? 1 : 0 ) +
                                                                   ( _hasCostRetail ? 1 : 0 )];
                                        // One quantity per previous revision, plus one when any
                                        // current-price column exists. The newest quantity always
                                        // goes in the last slot.
                                        var quantities = new String[_previousRevisionsColumns.Length + ( _hasCostDollars || _hasCostRubles || _hasCostRetail ? 1 : 0 )];

                                        // -1 marks a current price that was not computed; these
                                        // values are filled only for the newest revision, j = 0.
                                        var firstDollars = -1d;
                                        var firstRubles = -1d;
                                        var firstRetail = -1d;
                                        // The extreme sentinels make the first non-null revision
                                        // become both the minimum and the maximum.
                                        var minPrice = double.MaxValue;
                                        var maxPrice = double.MinValue;
                                        var avgPrice = 0d;
                                        var nonNullPriceRevisionsCount = 0;

                                        // dollarsIndex and rublesIndex are the distances of those
                                        // slots from the end of revisions. With rubles and retail
                                        // both shown, dollarsIndex is 2 and rublesIndex is 1.
                                        var dollarsIndex = _hasCostRetail ? 1 : 0;
                                        if ( _hasCostRubles )
                                            { dollarsIndex++; }
                                        var rublesIndex = _hasCostRetail ? 1 : 0;
                                        
                                        // Walks revisions from newest to oldest: j = 0 reads
                                        // Values[rnum - 1]. With no previous-revision columns only
                                        // the newest revision is read, and with N such columns at
                                        // most N, or N + 1 with a current-price column, are read,
                                        // so the oldest ones drop out.
                                        for ( var j = 0; j < rnum; j++ )
                                            {
                                                // j = 0 is always processed; after that,
                                                // quantities.Length sets the bound that the loop
                                                // comment above describes.
                                                if ( j > 0 && j >= quantities.Length )
                                                    { break; }

                                                var revision = record.Values[rnum - j - 1];

                                                var currency = default(Currency);
                                                var tprice = -1d;
                                                var quantity = -1;
                                                var tpriceString = String.Empty;
                                                var dpriceString = String.Empty;
                                                var quantityString = String.Empty;
                                                // A null revision leaves every string empty and is
                                                // left out of the min, avg and max figures, but its
                                                // slot is still written.
                                                if ( revision != null )
                                                    {
                                                        tprice = revision.Price;
                                                        currency = revision.Currency;
                                                        quantity = revision.Quantity;
                                                        tpriceString = String.Format(
                                                            "{0}{1}", tprice.ToString(CultureInfo.CurrentUICulture),
                                                            ( currency == Currency.Dollars ? dollarsSymbol : rublesSymbol ));
                                                        // dpriceString holds the price converted to the
                                                        // other currency, rounded to two decimals, with that
                                                        // currency's symbol.
                                                        dpriceString = String.Format(
                                                            "{0}{1}", ( currency == Currency.Rubles ? Math.Round(_project.GetDollars(tprice, defaultPointOfSale), 2).ToString(CultureInfo.CurrentUICulture) : Math.Round(_project.GetRubles(tprice, defaultPointOfSale), 2).ToString(CultureInfo.CurrentUICulture)),
                                                            ( currency == Currency.Rubles ? dollarsSymbol : rublesSymbol ));

                                                        // A quantity of Int32.MaxValue is shown as an empty
                                                        // cell.
                                                        quantityString = quantity == Int32.MaxValue ? String.Empty : quantity.ToString(CultureInfo.CurrentUICulture);

                                                        // The figures are kept in dollars, with ruble prices
                                                        // converted and rounded to two decimals first, so
                                                        // that min, avg and max compare the same unit.
                                                        var priceInDollars = currency == Currency.Rubles ? Math.Round(_project.GetDollars(tprice, defaultPointOfSale), 2) : tprice;
                                                        if ( priceInDollars < minPrice )
                                                            { minPrice = priceInDollars; }
                                                        if ( priceInDollars > maxPrice )
                                                            { maxPrice = priceInDollars; }
                                                        avgPrice = avgPrice + priceInDollars;
                                                        nonNullPriceRevisionsCount++;
                                                    }

                                                // first

                                                if ( j == 0 )
                                                    {
                                                        // For the newest revision, the price is expressed in
                                                        // both currencies, and the retail price is computed
                                                        // from the dollar figure and the project's retail
                                                        // ranges.
                                                        firstDollars = currency == Currency.Dollars ? tprice : Math.Round(_project.GetDollars(tprice, defaultPointOfSale), 2);
                                                        firstRubles = currency == Currency.Rubles ? tprice : Math.Round(_project.GetRubles(tprice, defaultPointOfSale), 2);
                                                        firstRetail = _project.CalculateRetailPrice(firstDollars, defaultPointOfSale, _project.RetailRanges);

                                                        // The first switch writes the original price string
                                                        // into the column of its own currency, if that
                                                        // column is shown.
                                                        switch ( currency )
                                                            {
                                                                case Currency.Rubles:
                                                                    {
                                                                        if ( _hasCostRubles )
                                                                            { revisions[revisions.Length - j - 1 - rublesIndex] = tpriceString; }
                                                                        break;
                                                                    }
                                                                case Currency.Dollars:
                                                                    {
                                                                        if ( _hasCostDollars )
                                                                            { revisions[revisions.Length - j - 1 - dollarsIndex] = tpriceString; }
                                                                        break;
                                                                    }
                                                                default:
                                                                    throw new ArgumentOutOfRangeException();
                                                                    }
                                                        // The second switch writes the converted string into
                                                        // the other currency's column. With both shown, a
                                                        // ruble price fills the rubles cell with its own
                                                        // string and the dollars cell with its conversion.
                                                        switch ( currency )
                                                            {
                                                                case Currency.Rubles:
                                                                    {
                                                                        if ( _hasCostDollars )
                                                                            { revisions[revisions.Length - j - 1 - dollarsIndex] = dpriceString; }
                                                                        break;
                                                                    }
                                                                case Currency.Dollars:
                                                                    {
                                                                        if ( _hasCostRubles )
                                                                            { revisions[revisions.Length - j - 1 - rublesIndex] = dpriceString; }
                                                                        break;
                                                                    }

                                                                default:
                                                                    throw new ArgumentOutOfRangeException();
                                                                    }

                                                        if ( _hasCostRetail )
                                                            {
                                                                // The retail value is written with the default
                                                                // double formatting and the culture 1049 currency
                                                                // symbol, without rounding.
                                                                revisions[revisions.Length - j - 1] = string.Concat(firstRetail,
                                                                                                                    CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol);
                                                                }

                                                        // With no current-price column, the newest price
                                                        // takes the last slot, which is the last
                                                        // previous-revision column. With N = 2, Length is 2,
                                                        // so j = 0 writes slot 1 and j = 1 writes slot 0.
                                                        if ( !_hasCostDollars && !_hasCostRubles && !_hasCostRetail )
                                                            { revisions[revisions.Length - j - 1] = tpriceString; }
                                                        }
                                                // others

                                                    else
                                                        {
                                                            // The offset skips the current-price slots except
                                                            // one, which j itself accounts for. With N = 2,
                                                            // dollars and rubles, index is 1, so j = 1 lands on
                                                            // slot 1 and j = 2 on slot 0.
                                                            var index = ( _hasCostDollars ? 1 : 0 ) + ( _hasCostRubles ? 1 : 0 ) + ( _hasCostRetail ? 1 : 0 ) - 1;
                                                            if ( index < 0 )
                                                                { index = 0; }
                                                            revisions[revisions.Length - j - 1 - index] = tpriceString;
                                                            }
                        
                                                // Quantities fill from the end backward in the same
                                                // newest-to-oldest order as revisions.
                                                quantities[quantities.Length - j - 1] = quantityString;
                                            }

                                        var prevPricesAvg = string.Empty;
                                        var minPriceString = string.Empty;
                                        var maxPriceString = string.Empty;
                                        // Min, avg and max cover every non-null revision the loop
                                        // read, the newest included. For prices of 10 and 12
                                        // dollars they give 10, 11 and 12 with the dollars symbol,
                                        // and they stay empty when all read revisions were null.
                                        if ( revisions.Length > 0 )
                                            {
                                                var dollarsString = dollarsSymbol;

                                                prevPricesAvg = nonNullPriceRevisionsCount > 0 ? String.Format(
                                                    "{0}{1}", Math.Round(avgPrice / nonNullPriceRevisionsCount, 2).ToString(CultureInfo.CurrentUICulture),
                                                    dollarsString) : string.Empty;

                                                minPriceString = nonNullPriceRevisionsCount > 0 ? String.Format(
                                                    "{0}{1}", Math.Round(minPrice, 2).ToString(CultureInfo.CurrentUICulture),
                                                    dollarsString) : string.Empty;

                                                maxPriceString = nonNullPriceRevisionsCount > 0 ? String.Format(
                                                    "{0}{1}", Math.Round(maxPrice, 2).ToString(CultureInfo.CurrentUICulture),
                                                    dollarsString) : string.Empty;
                                                }

                                        var difference = string.Empty;
                                        if ( rnum > 1 )
                                            {
                                                // The change is measured between the newest price in
                                                // dollars and the second newest, Values[rnum - 2],
                                                // converted to dollars. A null previous revision, or
                                                // no difference column, gives the "new" text
                                                // instead.
                                                var prev = record.Values[rnum - 2];
                                                if ( prev != null && _differenceColumn != null )
                                                    {
                                                        var prevPrice = prev.Price;
                                                        var prevCurrency = prev.Currency;

                                                        var dPrice = firstDollars;
                                                        var dPrevPrice = prevPrice;
                                                        if ( prevCurrency != Currency.Dollars )
                                                            { dPrevPrice = _project.GetDollars(dPrevPrice, defaultPointOfSale); }

                                                        var dDifference = Math.Round(dPrice - dPrevPrice, 2);

                                                        // The difference is shown only when its absolute
                                                        // value exceeds the price's MaxPriceChange, and it
                                                        // is otherwise left blank. For a newest price of 105
                                                        // against a previous 100 with a limit of 3, the cell
                                                        // shows +5 with the dollars symbol; with a limit of
                                                        // 5 it stays blank.
                                                        if ( Math.Abs(dDifference) > price.MaxPriceChange )
                                                            {
                                                                difference = String.Format(
                                                                    "{0}{1}", dDifference.ToString(CultureInfo.CurrentUICulture),
                                                                    dollarsSymbol);
                                                                if ( dDifference > 0 )
                                                                    { difference = "+" + difference; }
                                                            }
                                                        }
                                                    else
                                                        { difference = Resources.PM_CONTROLS_PRICERECORDSBOX_DIFFERENCE_NEW; }
                                                }
                                            else
                                            {
                                                // A record with fewer than two revisions counts as
                                                // new.
                                                difference = Resources.PM_CONTROLS_PRICERECORDSBOX_DIFFERENCE_NEW;
                                                }

                                        Dealer dealer = null;
                                        // A dealer is resolved through the price and cached for
                                        // the rest of this call.
                                        if ( dealers.ContainsKey(priceId) )
                                            { dealer = dealers[priceId]; }
                                        else
                                            {
                                                dealer = _project.GetPriceDealer(price);
                                                dealers.Add(priceId, dealer);
                                                }

                                        // display

                                        ListViewItem item = null;
                                        // columns and appendPrices remember which content already
                                        // filled the first cell, so the appending block below
                                        // skips it. The rest are appended in Initialize's column
                                        // order.
                                        PriceRecordsDisplayedContents columns = PriceRecordsDisplayedContents.None;
                                        var appendPrices = false;

                                        // The first cell takes the first shown content in column
                                        // order, since a list view item's text is its first
                                        // column.
                                        if ( _distributorColumn != null )
                                            {
                                                columns = PriceRecordsDisplayedContents.Distributor;
                                                item = new ListViewItem(dealer.Name);
                                                item.Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_DISTRIBUTOR_INTERNAL;
                                            }
                                        else if ( _priceSheetColumn != null )
                                            {
                                                columns = PriceRecordsDisplayedContents.PriceSheet;
                                                item = new ListViewItem(price.Name);
                                            }
                                        else if ( _nameColumn != null )
                                            {
                                                columns = PriceRecordsDisplayedContents.Name;
                                                item = new ListViewItem(record.Name);
                                                item.Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME_INTERNAL;
                                            }
                                        else if ( _quantityColumn != null )
                                            {
                                                columns = PriceRecordsDisplayedContents.Quantity;
                                                // The last quantity slot holds the newest revision's
                                                // quantity.
                                                item = new ListViewItem(quantities[quantities.Length - 1]);
                                                item.Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_QUANTITY_INTERNAL;
                                            }
                                        else if ( _previousRevisionsColumns.Length > 0 )
                                            {
                                                // When the previous-revision block comes first, min
                                                // is the item text and avg, max and the previous
                                                // prices follow at once.
                                                appendPrices = true;
                                                item = new ListViewItem(minPriceString);
                                                item.SubItems.Add(prevPricesAvg);
                                                item.SubItems.Add(maxPriceString);
                                                // Covers only the previous-revision slots. With
                                                // previous revisions shown, only the current
                                                // dollars, rubles or retail cells come after them,
                                                // so any of these that is shown gets added
                                                // separately below.
                                                for ( var j = 0; j < _previousRevisionsColumns.Length; j++ )
                                                    { item.SubItems.Add(revisions[j]).Name = String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, j); }
                                            }
                                        else if ( _hasCostDollars )
                                            {
                                                columns = PriceRecordsDisplayedContents.PriceDollars;
                                                // With no previous-revision columns, slot 0 is the
                                                // current column that comes first. For example, with
                                                // rubles and retail shown, rubles sits at Length - 1
                                                // - 1 = 0.
                                                item = new ListViewItem(revisions[0]);
                                                item.Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTDOLLARSALONE_INTERNAL;
                                            }
                                        else if ( _hasCostRubles )
                                            {
                                                columns = PriceRecordsDisplayedContents.PriceRubles;
                                                item = new ListViewItem(revisions[0]);
                                                item.Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE_INTERNAL;
                                            }
                                        else if ( _hasCostRetail )
                                            {
                                                columns = PriceRecordsDisplayedContents.PriceRetail;
                                                item = new ListViewItem(revisions[0]);
                                                item.Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRETAIL_INTERNAL;
                                            }
                                        else if ( _differenceColumn != null )
                                            {
                                                columns = PriceRecordsDisplayedContents.PriceDifference;
                                                item = new ListViewItem(difference);
                                            }

                                        // The item's name names its first cell; Mono keeps the two apart, so
                                        // SubItems[name] finds the first column only when both are set.
                                        item.SubItems[0].Name = item.Name;

                                        // next columns

                                        if ( _priceSheetColumn != null && ( columns & PriceRecordsDisplayedContents.PriceSheet ) != PriceRecordsDisplayedContents.PriceSheet )
                                            { item.SubItems.Add(price.Name); }

                                        // The record name cell is named so it can be found by the
                                        // name column's internal name.
                                        if ( _nameColumn != null && ( columns & PriceRecordsDisplayedContents.Name ) != PriceRecordsDisplayedContents.Name )
                                            { item.SubItems.Add(record.Name).Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_NAME_INTERNAL; }

                                        if ( _quantityColumn != null && ( columns & PriceRecordsDisplayedContents.Quantity ) != PriceRecordsDisplayedContents.Quantity )
                                            { item.SubItems.Add(quantities[quantities.Length - 1]).Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_QUANTITY_INTERNAL; }

                                        // Appends the min, avg, max and previous-revision cells
                                        // when they were not already used as the first cell.
                                        if ( _previousRevisionsColumns.Length > 0 && !appendPrices )
                                            {
                                                item.SubItems.Add(minPriceString);
                                                item.SubItems.Add(prevPricesAvg);
                                                item.SubItems.Add(maxPriceString);
                                                for ( var j = 0; j < _previousRevisionsColumns.Length; j++ )
                                                    { item.SubItems.Add(revisions[j]).Name = String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, j); }
                                            }
                                        // The dollars cell is named to match the name Initialize
                                        // gave its column: numbered with N when previous revisions
                                        // are shown, and the standalone name otherwise.
                                        if ( _hasCostDollars && ( columns & PriceRecordsDisplayedContents.PriceDollars ) != PriceRecordsDisplayedContents.PriceDollars )
                                            {
                                                item.SubItems.Add(revisions[revisions.Length - 1 - dollarsIndex]).Name = _previousRevisionsColumns.Length > 0 ?
                                                                              String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTDOLLARS_INTERNAL, _previousRevisionsColumns.Length) :
                                                                              Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTDOLLARSALONE_INTERNAL;
                                                }
                                        // The rubles cell follows the same naming rule, reading
                                        // its slot at Length - 1 - rublesIndex.
                                        if ( _hasCostRubles && ( columns & PriceRecordsDisplayedContents.PriceRubles ) != PriceRecordsDisplayedContents.PriceRubles )
                                            {
                                                item.SubItems.Add(revisions[revisions.Length - 1 - rublesIndex]).Name = _previousRevisionsColumns.Length > 0 ?
                                                                              String.Format(Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLES_INTERNAL, _previousRevisionsColumns.Length) :
                                                                              Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRUBLESALONE_INTERNAL;
                                                }
                                        // Retail is always the last slot of revisions.
                                        if ( _hasCostRetail && ( columns & PriceRecordsDisplayedContents.PriceRetail ) != PriceRecordsDisplayedContents.PriceRetail )
                                            { item.SubItems.Add(revisions[revisions.Length - 1]).Name = Resources.PM_CONTROLS_PRICERECORDSBOX_COLUMNS_COSTRETAIL_INTERNAL; }
                                        if ( _differenceColumn != null && ( columns & PriceRecordsDisplayedContents.PriceDifference ) != PriceRecordsDisplayedContents.PriceDifference )
                                            { item.SubItems.Add(difference); }

                                        // Records whose state is New or ReReleased get the marked
                                        // background color.
                                        if ( record.State == PriceRecordModificationState.New ||
                                             record.State == PriceRecordModificationState.ReReleased )
                                            { item.BackColor = UIDefinitions.MarkedPriceRecordColor; }

                                        // Each row gets a fresh link; ShowMoreDialog and
                                        // CopySelectedRecords read only its PriceRecordIndex.
                                        item.Tag = new Link(Guid.NewGuid(), Guid.Empty, record.Index);
                                        entities.Add(item);
                                        }
                                }
                    }

                // The rows are added in a single AddRange and then sorted, all while updates are
                // suspended.
                items.AddRange(entities.ToArray());

                Sort();

                EndUpdate();
                }

            /// <summary>
            /// Collects every link the project walks for the product's id and shows their records
            /// through the other overload.
            /// </summary>
            public void SetLinks(CatalogProduct catalogProduct)
                {
                var hierarchy = new Hierarchy<Link>();
                foreach ( Link link in _project.WalkLinks(catalogProduct.Id) )
                    { hierarchy.Add(link); }
                SetLinks(hierarchy);
                }

            /// <summary>
            /// Resolves each link's record through its PriceRecordIndex and shows them with unused
            /// records hidden. The price cache is new for each call, so nothing is reused between
            /// calls.
            /// </summary>
            public void SetLinks(IHierarchy<Link> links)
                {
                var priceRecords = new NamedHierarchy<PriceRecord>();
                var count = links.ItemsCount;
                for ( var i = 0; i < count; i++ )
                    {
                        var link = links.GetItemByPosition(i);
                        var record = _project.GetPriceRecord(link.PriceRecordIndex);
                        priceRecords.Add(record);
                        }
                INamedHierarchy<Price> cached = new NamedHierarchy<Price>();
                SetRecords(priceRecords, false, ref cached);
                }

        #endregion

    #endregion

    #endregion
    }
	}
