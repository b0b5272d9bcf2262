/*
 * Shows catalog products in a grid, one row per product, with child products indented after their
 * parents, and turns clicks and edits in that grid into catalog changes through the Project.
 * Initialize must run first. It stores the project, wires the grid and context-menu events, and
 * adds every column under an internal resource name, which SetCatalogProducts, GetColumn,
 * GetColumnKey and GetCell look up later. SetCatalogProducts fills the rows and keeps a list of
 * product clones whose index equals the row index, and every handler finds its product through
 * that index. Edits are saved through the project and reported through the Changing, Changed and
 * ChangeFailed delegates. _programCatalogBuild is raised around cell writes made by the code
 * itself, so the grid events those writes fire do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using FENVINEX.Basement;
using FENVINEX.Components;
using FENVINEX.ExternalData;
using PriceMatcher.Core;

namespace PriceMatcher.Controls
{
	/// <summary>
	/// The grid keeps no binding to a data source: rows are built from value arrays, and every cell
	/// is reached through GetCell by internal column name and row index.
	/// </summary>
	public sealed class CatalogProductsBox : CustomizedDataGrid
	{
		private ProductVisiblePropertyChangeDelegate _productVisiblePropertyChanging;
		private ProductVisiblePropertyChangeDelegate _productVisiblePropertyChanged;
		private ProductVisiblePropertyChangeDelegate _productVisiblePropertyChangeFailed;
		private Project _project;
		private EventHandler _processProductItemClick;
		private CellContentClickDelegate _cellContentClick;
		private ToolStripLabel _nonActualLabel;
		private ToolStripMenuItem _clearColumnItem;
		private ToolStripMenuItem _processedProductItem;
		private ToolStripSeparator _processedProductSeparator;
		private ToolStripMenuItem _renameProductItem;
		private ToolStripMenuItem _renameArticulItem;
		private ToolStripMenuItem _copyPictureItem;
		/// <summary>
		/// Product clones in row order, so _products[row.Index] is the product behind a row.
		/// SetCatalogProducts rebuilds it, and every column is made not sortable, so the rows
		/// cannot be reordered away from this list.
		/// </summary>
		private List< CatalogProduct > _products;
		/// <summary>
		/// Holds the same clones as _products, as a hierarchy.
		/// DeleteSelectedProductsFromClientOrder reads product ids from it by row position.
		/// </summary>
		private INamedHierarchy< CatalogProduct > _productsHierarchy;
		/// <summary>
		/// While true, the begin-edit, end-edit and content-click handlers return at once. The code
		/// raises it around its own cell writes, so the CellValueChanged those writes raise does
		/// not run the click logic again.
		/// </summary>
		private bool _programCatalogBuild;
		/// <summary>
		/// Set by Initialize. When false, the rename commands return at once and the category,
		/// publish and icon columns stay read-only.
		/// </summary>
		private bool _allowUserChange;
		/// <summary>
		/// Each point of sale gets its own retail price column. Its position i in this list is
		/// formatted into that column's internal name, and SetCatalogProducts uses the same format
		/// to find the column again.
		/// </summary>
		private List<PointOfSale> _pointsOfSalesColumns;
		/// <summary>
		/// Extra data per product id. Initialize replaces it with an empty dictionary, so entries
		/// must be set after Initialize and before SetCatalogProducts for the purchased check boxes
		/// to show them.
		/// </summary>
		private Dictionary<Guid, CatalogProductAdditionalInfo> _additinalProductInfo;
		/// <summary>
		/// False from the constructor and set by Initialize. It decides whether the purchased
		/// column is created, and SetCatalogProducts looks that column up only when it is true.
		/// </summary>
		private bool _showPurchasedColumn;


		/// <summary>
		/// The project after a reconnect; columns and menu items stay as Initialize made them.
		/// </summary>
		public Project Project
		{
			get { return _project; }
			set { _project = value; }
		}

		/// <summary>
		/// Lets an owner fill or change cells without the edit and click handlers saving anything.
		/// The click handlers save the old value of this flag and restore it, so a value raised by
		/// the owner is kept.
		/// </summary>
		public bool ProgramCatalogBuild
		{
			get { return _programCatalogBuild; }
			set { _programCatalogBuild = value; }
		}

		/// <summary>
		/// Called before a visible property is saved, with the product id, the property and the new
		/// value. In the handlers that catch save errors, ProductVisiblePropertyChangeFailed
		/// follows when the save throws and ProductVisiblePropertyChanged follows when it succeeds.
		/// </summary>
		public ProductVisiblePropertyChangeDelegate ProductVisiblePropertyChanging
		{
			get { return _productVisiblePropertyChanging; }
			set { _productVisiblePropertyChanging = value; }
		}

		public ProductVisiblePropertyChangeDelegate ProductVisiblePropertyChanged
		{
			get { return _productVisiblePropertyChanged; }
			set { _productVisiblePropertyChanged = value; }
		}

		public ProductVisiblePropertyChangeDelegate ProductVisiblePropertyChangeFailed
		{
			get { return _productVisiblePropertyChangeFailed; }
			set { _productVisiblePropertyChangeFailed = value; }
		}

		/// <summary>
		/// Called once by MarkSelectedCatalogProducts after all selected rows are updated, with
		/// this box as sender.
		/// </summary>
		public EventHandler ProcessedProductItemClick
		{
			get { return _processProductItemClick; }
			set { _processProductItemClick = value; }
		}

		/// <summary>
		/// Called with the clicked row and column index after an Exists, Photo or Autoupdate click.
		/// It runs once for each selected row handled, always with the same clicked indexes.
		/// </summary>
		public CellContentClickDelegate ProductCellContentClick
		{
			get { return _cellContentClick; }
			set { _cellContentClick = value; }
		}

		/// <summary>
		/// Initialize replaces this dictionary with an empty one. SetCatalogProducts reads the
		/// purchased flag from the entry whose key is the product id.
		/// </summary>
		public Dictionary<Guid, CatalogProductAdditionalInfo> AdditinalProductInfo
		{
			get { return _additinalProductInfo; }
			set { _additinalProductInfo = value; }
		}

		/// <summary>
		/// Empties every writable cell of the selected column (a check box cell is unchecked, an
		/// image cell gets the blank image) after a confirmation, saving each one as if the user
		/// had edited it. Read-only cells, such as locked child cells, are left alone.
		/// </summary>
		private void ProductsBoxClearColumnItem_Click ( object sender, EventArgs e )
		{
			// The selected column's header text goes into the prompt. Answering No leaves every
			// cell as it was.
			if ( Dialogs.ShowWarning ( 
				this, 
				string.Format ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CLEARCOLUMN_PROMPT, Columns[ SelectedColumnIndex ].HeaderText ), 
				MessageBoxButtons.YesNo ) == DialogResult.No ) return;

			Cursor = Cursors.WaitCursor;

			try
			{
				// Setting a cell's Value raises CellValueChanged, which runs
				// ProcessCatalogCellContentClick for the selected rows. ProcessCatalogCellEndEdit
				// then saves only Article and Name edits and returns without action for other
				// columns.
				for ( int rowNdx = 0; rowNdx < RowCount; rowNdx++ )
				{
					DataGridViewCell cell = Rows[ rowNdx ].Cells[ SelectedColumnIndex ];
					// Cells locked per row, such as the category check boxes of child or cosmetic
					// rows, keep their values.
					if ( cell.ReadOnly ) continue;
					// A check box gets false, an image cell gets a new blank 16x16 bitmap, and any
					// other cell gets an empty string.
					cell.Value = cell is DataGridViewCheckBoxCell ? ( object ) false : cell is DataGridViewImageCell ? ( object ) new Bitmap ( 16, 16 ) : string.Empty;
					ProcessCatalogCellEndEdit ( rowNdx, SelectedColumnIndex );
				}
			}
			finally
			{
				// The wait cursor is reset even when a save or handler inside the loop throws.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Removes the products of the selected rows from a client order after a confirmation. No
		/// at the first prompt sets suspendDeletePrompt and returns false, with no events and no
		/// reload. After that, finally always reloads content from the project and calls
		/// onAfterDeleteAll, also when a purchased-row prompt is answered No or a handled exception
		/// ends the work. The result is true only when every selected row is processed. onProgress
		/// fires for each content product examined.
		/// </summary>
		public bool DeleteSelectedProductsFromClientOrder (
			ref ClientOrderContent content,
			ref bool suspendDeletePrompt,
			EventHandler onBeforeDeleteAll,
			EventHandler onProgress,
			EventHandler onAfterDeleteAll )
		{
			if ( Dialogs.ShowWarning ( this, Properties.Resources.PM_CONTROLS_CLIENTORDERBOX_CONTENT_PRODUCTS_DELETE_PROMPT, MessageBoxButtons.YesNo ) == DialogResult.No )
			{
				suspendDeletePrompt = true;
				return false;
			}

			// onBeforeDeleteAll runs only after the user has confirmed.
			if ( onBeforeDeleteAll != null )
				onBeforeDeleteAll ( this, new EventArgs () );

			try
			{
				// Both hierarchies are read once and passed to every DeleteFromClientOrder call
				// below.
				INamedHierarchy< PointOfSale > pointOfSaleHierarchy = _project.GetAllPointsOfSales ( false );
				INamedHierarchy< Dealer > dealerHierarchy = _project.GetAllDealers ( true );

				foreach ( DataGridViewRow row in SelectedRows )
				{
					// The id comes from the hierarchy at the row's position, which matches the row
					// order SetCatalogProducts built.
					Guid productId = _productsHierarchy.GetItemByPosition ( row.Index ).Id;
					// A null result means the row has no catalog product. Then only the plain id
					// match further down can remove it.
					CatalogProduct catalogProduct = _project.GetCatalogProduct ( productId );

					//
					// Если это товар каталога
					//
					if ( catalogProduct != null )
					{
						// The distributor order row is found by product id first and by product
						// name as a fallback.
						DistributorOrderRow catalogRow = _project.GetDistributorOrderRow ( content.Order.Id, catalogProduct.Id );
						if ( catalogRow == null )
							catalogRow = _project.GetDistributorOrderRow ( content.Order.Id, catalogProduct.Name );

						// A purchased order row needs a second confirmation. No there ends the
						// whole deletion with false, but finally still reloads content.
						if ( catalogRow != null && catalogRow.Purchase && Dialogs.ShowWarning ( this, Properties.Resources.PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT_PURCHASED, MessageBoxButtons.YesNo ) == DialogResult.No )
						{
							suspendDeletePrompt = true;
							return false;
						}

						// Deleted entries are collected and removed after the loops, because
						// removing from content.Products while a foreach runs over it would make
						// the enumerator throw.
						List< CatalogProduct > _deleted = new List< CatalogProduct > ();
						// The project returns the products related to catalogProduct, keyed by id.
						// Content products whose ParentArticle equals its Article are added too
						// and remembered in additional, so they are deleted even if the project
						// did not return them.
						Dictionary< Guid, CatalogProduct > allProducts = _project.GetCatalogProducts ( CatalogProductVisibleProperties.None, string.Empty, catalogProduct );

						List< Guid > additional = new List< Guid > ();
						foreach ( CatalogProduct contentProduct in content.Products )
						{
							if ( !allProducts.ContainsKey ( contentProduct.Id ) && contentProduct.ParentArticle == catalogProduct.Article )
							{
								allProducts.Add ( contentProduct.Id, contentProduct );
								additional.Add ( contentProduct.Id );
							}
						}

						foreach ( CatalogProduct articul in allProducts.Values )
						{
							foreach ( CatalogProduct contentProduct in content.Products )
							{
								// A content product is deleted when its id is a key here, or when
								// it was one of the added children and its article matches this
								// entry's article. Example: parent article P and a content child C
								// whose ParentArticle is P but that the project did not return. C
								// enters allProducts and additional, then matches on its own id
								// and is deleted.
								if ( articul.Id == contentProduct.Id || ( additional.Contains ( contentProduct.Id ) && articul.Article == contentProduct.Article ) )
								{
									_project.DeleteFromClientOrder ( content.Order, contentProduct.Id, pointOfSaleHierarchy, dealerHierarchy );
									_deleted.Add ( contentProduct );
								}

								// onProgress fires for every pair examined, so it fires entries
								// times content products, not once per deletion.
								if ( onProgress != null )
									onProgress ( this, new EventArgs () );
							}
						}

						// The collected entries leave the caller's list here, after both foreach
						// loops have ended.
						foreach ( CatalogProduct deleted in _deleted )
							content.Products.Remove ( deleted );
					}

					//
					// Остальные продукты
					//
					foreach ( CatalogProduct contentProduct in content.Products )
					{
						// This runs for every selected row, catalog product or not. The first
						// content entry with the row's id is deleted and removed, and break leaves
						// the foreach right after the Remove, so the changed list is not
						// enumerated further.
						if ( contentProduct.Id == productId )
						{
							_project.DeleteFromClientOrder ( content.Order, productId, pointOfSaleHierarchy, dealerHierarchy );
							content.Products.Remove ( contentProduct );
							break;
						}

						if ( onProgress != null )
							onProgress ( this, new EventArgs () );
					}
				}
			}
			catch ( PMClientOrderException exception )
			{
				// Each of the three handled exception types is shown and ends the deletion with
				// false. Deletions already made stay done, and finally still runs. Any other
				// exception propagates after the reload.
				Dialogs.ShowError ( this, exception.Message );
				return false;
			}
			catch ( PMShowcaseWrongStateException exception )
			{
				Dialogs.ShowError ( this, exception.Message );
				return false;
			}
			catch ( WebResponseException exception )
			{
				Dialogs.ShowError ( this, exception.Message );
				return false;
			}
			finally
			{
				bool hasMore;
				// The reload replaces the caller's content with the project's current state, so a
				// partial deletion before an error is reflected. hasMore is not used.
				content = _project.GetClientOrderContents ( content.Order, _project.GetUndefinedBrend ().Id, out hasMore );

				if ( onAfterDeleteAll != null )
					onAfterDeleteAll ( this, new EventArgs () );
			}

			return true;
		}

		/// <summary>
		/// Copies a picture file name as text to the clipboard for the first selected row, so at
		/// least one row must be selected. A child row uses its parent's picture, fetched by
		/// ParentArticle. When the product has no picture, Project.ProposePictureName builds a name
		/// from the product name.
		/// </summary>
		public void CopyPictureOfSelectedProduct ()
		{
			CatalogProduct catalogProduct = _products[ SelectedRows[ 0 ].Index ];
			if ( !string.IsNullOrEmpty ( catalogProduct.ParentArticle ) )
			{
				// A network error while fetching the parent is shown, and nothing is copied.
				try
				{
					catalogProduct = _project.GetCatalogProduct ( catalogProduct.ParentArticle );
				}
				catch ( WebResponseException exception )
				{
					Dialogs.ShowError ( this, exception.Message );
					return;
				}
			}
			string pictureName = catalogProduct.Picture;
			if ( string.IsNullOrEmpty ( pictureName ) )
				pictureName = Project.ProposePictureName ( catalogProduct.Name );
			ClipboardEx.CopyText ( pictureName );
		}

		private void ProductsBoxCopyPictureItem_Click ( object sender, EventArgs e )
		{
			CopyPictureOfSelectedProduct ();
		}

		/// <summary>
		/// Opens an in-place edit of the Name cell of the first selected row. The column is shown
		/// if hidden, and the cell becomes the current cell. ProcessCatalogCellBeginEdit then
		/// strips a child's indent, and ProcessCatalogCellEndEdit saves the name and locks the
		/// column again.
		/// </summary>
		public void RenameSelectedProduct ()
		{
			if ( !_allowUserChange )
				return;

			DataGridViewCell cell = GetCell ( SelectedRows[ 0 ].Index, CatalogProductVisibleProperties.Name, 1 );
			if ( !cell.Visible )
				cell.OwningColumn.Visible = true;
			CurrentCell = cell;
			// The column is unlocked just for this edit (under Mono a cell of a read-only column
			// stays locked); ProcessCatalogCellEndEdit locks it again.
			cell.OwningColumn.ReadOnly = false;
			BeginEdit ( true );
		}

		/// <summary>
		/// Follows the same flow for the Article cell. A row with an empty article is not opened. A
		/// duplicate article is refused when the edit ends, and the old value is put back.
		/// </summary>
		public void RenameSelectedProductArticle ()
		{
			if ( !_allowUserChange )
				return;

			DataGridViewCell cell = GetCell ( SelectedRows[ 0 ].Index, CatalogProductVisibleProperties.Article, 1 );
			// The cast expects the Article cell to hold a string or null, which is what
			// SetCatalogProducts writes there.
			if ( string.IsNullOrEmpty ( ( string ) cell.Value ) )
				return;

			if ( !cell.Visible )
				cell.OwningColumn.Visible = true;
			CurrentCell = cell;
			cell.OwningColumn.ReadOnly = false;
			BeginEdit ( true );
		}

		private void ProductsBoxRenameProductItem_Click ( object sender, EventArgs e )
		{
			RenameSelectedProduct();
		}

		private void ProductsBoxRenameArticleProductItem_Click ( object sender, EventArgs e )
		{
			RenameSelectedProductArticle();
		}

		/// <summary>
		/// Sets the state of every selected product in the project and on the local clone, then
		/// recolors its row. Undefined returns the row to the grid's default back color, and any
		/// other state uses the marked color. The two price record index maps are read once and
		/// passed to every SetCatalogProductState call. userCall also shows the user-changed icon.
		/// </summary>
		private void MarkSelectedCatalogProducts ( CatalogProductState state, bool userCall, PointOfSale pointOfSale )
		{
			Dictionary< int, bool > specialPriceRecordIndexes = _project.GetSpecialDealersPriceRecordsIndexes ( SpecialDealerKinds.Maximum );
			Dictionary< int, bool > simplePriceRecordIndexes = _project.GetSpecialDealersPriceRecordsIndexes ( SpecialDealerKinds.UserSpecial );

			foreach ( DataGridViewRow row in SelectedRows )
			{
				CatalogProduct product = _products[ row.Index ];
				_project.SetCatalogProductState ( product.Id, state, userCall, specialPriceRecordIndexes, simplePriceRecordIndexes, pointOfSale );
				product.State = state;

				// A row's default style overrides a column's default style, but a cell's own style
				// overrides both. Copying the column colors onto the three perfume cells keeps
				// them colored after the row color changes.
				Color menParfumeColor = GetColumnBackColor ( CatalogProductVisibleProperties.MenParfume, 1 );
				Color womenParfumeColor = GetColumnBackColor ( CatalogProductVisibleProperties.WomenParfume, 1 );
				Color unisexParfumeColor = GetColumnBackColor ( CatalogProductVisibleProperties.UnisexParfume, 1 );

				row.DefaultCellStyle.BackColor = state == CatalogProductState.Undefined ? DefaultCellStyle.BackColor : UIDefinitions.MarkedCatalogProductColor;
				GetCell ( row.Index, CatalogProductVisibleProperties.MenParfume, 1 ).Style.BackColor = menParfumeColor;
				GetCell ( row.Index, CatalogProductVisibleProperties.WomenParfume, 1 ).Style.BackColor = womenParfumeColor;
				GetCell ( row.Index, CatalogProductVisibleProperties.UnisexParfume, 1 ).Style.BackColor = unisexParfumeColor;

				if ( userCall )
					GetCell ( row.Index, CatalogProductVisibleProperties.UserChanged, 1 ).Value = Properties.Resources.modified_16x16;
			}

			// Runs once, after every selected row is updated.
			if ( ProcessedProductItemClick != null )
				ProcessedProductItemClick ( this, new EventArgs () );
		}

		private void ProductsBoxProcessedProductItem_Click ( object sender, EventArgs e )
		{
			// Resets the selected rows to Undefined with userCall false, so no user-changed icon
			// is set for this reset.
			MarkSelectedCatalogProducts ( CatalogProductState.Undefined, false, _project.GetPointOfSale ( Guid.Empty ) );
		}

		/// <summary>
		/// Decides which context items show each time the menu opens. The clear-column item shows
		/// only when rows exist, no row is selected and the selected column is writable. The
		/// non-actual label shows when the row under the menu's top-left corner has the marked
		/// color. The processed item and its separator show when the first selected row has that
		/// color.
		/// </summary>
		private void ContextMenuStrip_Opening ( object sender, System.ComponentModel.CancelEventArgs args )
		{
			_nonActualLabel.Visible = false;

			if ( _clearColumnItem != null )
				_clearColumnItem.Visible = false;

			// With no rows the scan below has nothing to look at, so the label and the clear item
			// stay hidden.
			if ( Rows.Count == 0 ) return;

			if ( SelectedRowIndex < 0 && SelectedColumnIndex >= 0 && !Columns[ SelectedColumnIndex ].ReadOnly && _clearColumnItem != null )
				_clearColumnItem.Visible	= true;
			
			// Scans displayed rows from the first visible one until a row starts below the
			// control's bottom or the last row is passed. The menu's screen position is converted
			// to client coordinates to compare it with each row's rectangle.
			int rowIndex = FirstDisplayedScrollingRowIndex;
			do
			{
				Rectangle rect = GetRowDisplayRectangle ( rowIndex, true );
				if ( rect.Top > Bottom )
					break;
				
				if ( rect.Contains ( PointToClient ( new Point ( ContextMenuStrip.Left, ContextMenuStrip.Top ) ) ) )
				{
					bool showNonActual = false;
					showNonActual = Rows[ rowIndex ].DefaultCellStyle.BackColor == UIDefinitions.MarkedCatalogProductColor;
					_nonActualLabel.Visible = showNonActual;
					break;
				}

				rowIndex++;
			}
			while ( rowIndex != Rows.Count );

			// This item exists only for administrators initialized with allowUserChange.
			if ( _processedProductItem != null )
			{
				bool showProcessed = false;
				if ( SelectedRows.Count > 0 )
				{
					showProcessed = SelectedRows[ 0 ].DefaultCellStyle.BackColor == UIDefinitions.MarkedCatalogProductColor;
				}
				_processedProductItem.Visible = showProcessed;
				_processedProductSeparator.Visible = showProcessed;
			}
		}

		/// <summary>
		/// Saves an in-place edit of the Article or Name cell, for administrators and product
		/// editors only; other groups and other columns return without saving. The column must
		/// still be writable, and only the rename commands make it so. After success or failure the
		/// cell gets the final value under the guard flag, and the column becomes read-only again.
		/// </summary>
		private void ProcessCatalogCellEndEdit ( int rowIndex, int columnIndex )
		{
			UserGroups group = _project.GetCurrentUser ().Group;
			switch ( group )
			{
				case UserGroups.Administrator:
				case UserGroups.ProductEditor :
				{
					// Writes made by the code itself are ignored, and so are header cells, which
					// have a negative row index.
					if ( _programCatalogBuild ) return;
					if ( rowIndex < 0 ) return;

					DataGridViewRow row = Rows[ rowIndex ];
					CatalogProduct product = _products[ row.Index ];

					int multiplier = 1;
					DataGridViewCell cell = row.Cells[ columnIndex ];
					if ( Columns[ columnIndex ].ReadOnly )
						return;
					CatalogProductVisibleProperties columnEnum = GetColumn ( columnIndex, out multiplier );

					bool articleChanged = columnEnum == CatalogProductVisibleProperties.Article;
					if ( articleChanged )
					{
						// cell.Value holds the typed text, while the clone still holds the old
						// article until the end of this branch.
						string newArticle = cell.Value as string;

						bool failed = false;

						// Changing is called before the duplicate check, so it also runs for a
						// rename that is refused as a duplicate.
						if ( ProductVisiblePropertyChanging != null )
							ProductVisiblePropertyChanging ( product.Id, CatalogProductVisibleProperties.Article, newArticle );
						try
						{
							// A product that already has the new article makes this a duplicate.
							// The cell gets the old article back, the column is locked, and a
							// warning names the existing product. Neither Changed nor ChangeFailed
							// is called then, because the return skips both.
							CatalogProduct existingProduct = _project.GetCatalogProduct ( newArticle );
							if ( existingProduct != null )
							{
								cell.Value = product.Article;
								cell.OwningColumn.ReadOnly = true;

								Dialogs.ShowWarning ( this,
													  string.Format ( Properties.Resources.PM_ADD_CATALOGPRODUCT_ARTICLE_DOUBLE, existingProduct.Name ) );
								return;
							}
							else
							{
								string oldArticle = product.Article;
								// Children are read before the article is changed and decide only
								// whether rows must be relinked. If any exist, each row whose
								// ParentArticle cell equals the old article gets the new one, in
								// the cell and in the project. Example: renaming A1 to A2 moves
								// every row with parent A1 to parent A2.
								INamedHierarchy< CatalogProduct > childProducts = _project.GetChildProducts ( product );
								_project.SetCatalogProductVisiblePropertyValue ( ref product, columnEnum, multiplier, newArticle );

								if ( childProducts.ItemsCount > 0 )
								{
									for ( int i = 0; i < RowCount; i++ )
									{
										CatalogProduct productWithParentArticle = _products[ i ];
										if ( ( string ) GetCell ( i, CatalogProductVisibleProperties.ParentArticle, 1 ).Value == oldArticle )
										{
											GetCell ( i, CatalogProductVisibleProperties.ParentArticle, 1 ).Value = newArticle;
											_project.SetCatalogProductVisiblePropertyValue ( ref productWithParentArticle, CatalogProductVisibleProperties.ParentArticle, multiplier, newArticle );
										}

									}
								}
							}
						}
						catch ( PMCatalogAddProductException exception )
						{
							// A failed save shows the error and puts the product's current article
							// in newArticle, so the cell is restored to it below.
							Dialogs.ShowError ( this, exception.Message );
							newArticle = articleChanged ? product.Article : product.ParentArticle;
							failed = true;
						}
						catch ( WebResponseException exception )
						{
							Dialogs.ShowError ( this, exception.Message );
							newArticle = articleChanged ? product.Article : product.ParentArticle;
							failed = true;
						}
						finally
						{
							if ( failed && ProductVisiblePropertyChangeFailed != null )
								ProductVisiblePropertyChangeFailed ( product.Id, CatalogProductVisibleProperties.Article, newArticle );
						}

						if ( !failed && ProductVisiblePropertyChanged != null )
							ProductVisiblePropertyChanged ( product.Id, CatalogProductVisibleProperties.Article, newArticle );

						// The final value is written with the guard raised, so the
						// CellValueChanged this write fires is ignored.
						_programCatalogBuild = true;
						cell.Value = newArticle;
						_programCatalogBuild = false;

						if ( articleChanged )
							product.Article = newArticle;
						else
							product.ParentArticle = newArticle;

						// Article and Name columns are made writable only for one edit by the rename
						// commands; setting them back to read-only ends that permission.
						cell.OwningColumn.ReadOnly = true;
					}
					else if ( columnEnum == CatalogProductVisibleProperties.Name )
					{
						string newName = cell.Value as string;

						bool failed = false;

						if ( ProductVisiblePropertyChanging != null )
							ProductVisiblePropertyChanging ( product.Id, CatalogProductVisibleProperties.Name, newName );
						try
						{
							// The name is saved by product id without the child indent, because
							// ProcessCatalogCellBeginEdit removed it when the edit began.
							_project.SetCatalogProductName ( product.Id, newName );
						}
						catch ( PMCatalogAddProductException exception )
						{
							Dialogs.ShowError ( this, exception.Message );
							// A failed save restores the product's stored name into the cell.
							newName = product.Name;
							failed = true;
						}
						catch ( WebResponseException exception )
						{
							Dialogs.ShowError ( this, exception.Message );
							newName = product.Name;
							failed = true;
						}
						finally
						{
							if ( failed && ProductVisiblePropertyChangeFailed != null )
								ProductVisiblePropertyChangeFailed ( product.Id, CatalogProductVisibleProperties.Name, newName );
						}

						if ( !failed && ProductVisiblePropertyChanged != null )
							ProductVisiblePropertyChanged ( product.Id, CatalogProductVisibleProperties.Name, newName );

						// Child rows show their name after SpacesBeforeChilds, so the prefix is
						// added back for the cell. Example: a child edited to Rose is saved as
						// Rose, and the cell shows five spaces followed by Rose.
						if ( !string.IsNullOrEmpty ( product.ParentArticle ) )
							newName = SpacesBeforeChilds + newName;

						_programCatalogBuild = true;
						cell.Value = newName;
						_programCatalogBuild = false;

						product.SetName ( newName );

						// Locks the Name column again after the single edit that
						// RenameSelectedProduct allowed.
						cell.OwningColumn.ReadOnly = true;
					}
					else
					{
						return;
					}
					break;
				}
			}
		}

		private void ProductsBox_CellBeginEdit ( object sender, DataGridViewCellCancelEventArgs e )
		{
			// The edit is cancelled when ProcessCatalogCellBeginEdit returns false, which happens
			// for every group other than administrators and product editors.
			e.Cancel = !ProcessCatalogCellBeginEdit ( e.RowIndex, e.ColumnIndex );
		}

		private void ProductsBox_CellEndEdit ( object sender, DataGridViewCellEventArgs e )
		{
			// Every end of an edit goes through the same saving logic that clearing a column uses.
			ProcessCatalogCellEndEdit ( e.RowIndex, e.ColumnIndex );
		}

		/// <summary>
		/// Returns whether an edit may start: true for administrators and product editors, false
		/// for any other group. For a child's Name cell it also removes the leading
		/// SpacesBeforeChilds, so the user edits the bare name. Example: a cell holding five spaces
		/// and Rose becomes Rose, and ProcessCatalogCellEndEdit adds the spaces back.
		/// </summary>
		private bool ProcessCatalogCellBeginEdit ( int rowIndex, int columnIndex )
		{
			UserGroups group = _project.GetCurrentUser ().Group;
			switch ( group )
			{
				case UserGroups.Administrator:
				case UserGroups.ProductEditor :
				{
					if ( _programCatalogBuild ) return true;
					if ( rowIndex < 0 ) return true;

					DataGridViewRow row = Rows[ rowIndex ];
					CatalogProduct product = _products[ row.Index ];

					int multiplier = 1;
					DataGridViewCell cell = row.Cells[ columnIndex ];
					CatalogProductVisibleProperties columnEnum = GetColumn ( columnIndex, out multiplier );
					if ( columnEnum == CatalogProductVisibleProperties.Name )
					{
						if ( string.IsNullOrEmpty ( product.ParentArticle ) )
							return true;
						string val = cell.Value as string;
						// Substring removes as many characters as the prefix has.
						// SetCatalogProducts and the end-edit step put the prefix on every child
						// name.
						cell.Value = val.Substring ( SpacesBeforeChilds.Length );
						return true;
					}

					return true;
				}
			}
			return false;
		}

		private void ProductsBox_SelectionChanged ( object sender, EventArgs args )
		{
			// The rename and copy commands act on SelectedRows[0], so they are enabled only with
			// exactly one selected row. _renameArticulItem is created together with
			// _renameProductItem, so one null check covers both.
			bool oneRowSelected = SelectedRows.Count == 1;
			if ( _renameProductItem != null )
			{
				_renameArticulItem.Enabled = oneRowSelected;
				_renameProductItem.Enabled = oneRowSelected;
			}
			if ( _copyPictureItem != null )
				_copyPictureItem.Enabled = oneRowSelected;
		}

		/// <summary>
		/// Handles clicks on the icon and check-box columns, and also runs from CellValueChanged.
		/// The clicked column chooses the action, which is then applied to every selected row, not
		/// only the clicked one. Administrators and product editors can use every column. Other
		/// users reach only the Photo column, and for them notReadonly is true when it is passed to
		/// ProductPhotoDialog.
		/// </summary>
		private void ProcessCatalogCellContentClick ( int rowIndex, int columnIndex )
		{
			UserGroups group = _project.GetCurrentUser ().Group;
			// Writes made by the code itself, and header cells with a negative row index, are
			// ignored.
			if ( ProgramCatalogBuild )
				return;

			if ( rowIndex < 0 )
				return;

			DataGridViewRow row = Rows[ rowIndex ];
			DataGridViewCell cell = row.Cells[ columnIndex ];

			int multiplier = 1;
			CatalogProductVisibleProperties columnEnum = GetColumn ( columnIndex, out multiplier );

			bool notReadonly = false;
			switch ( group )
			{
				case UserGroups.Administrator :
					break;
				case UserGroups.ProductEditor :
					break;
				default :
					if ( columnEnum != CatalogProductVisibleProperties.Photo )
						return;
					notReadonly = true;
					break;
			}

			foreach ( DataGridViewRow selectedRow in SelectedRows )
			{
				CatalogProduct selectedProduct = _products[ selectedRow.Index ];
				if ( columnEnum == CatalogProductVisibleProperties.Exists )
				{
					// The new value is the inverse of the selected product's own flag. It is saved
					// in the project before the grid changes, and rows that follow get the same
					// value.
					bool exists = !selectedProduct.Exists;

					if ( ProductVisiblePropertyChanging != null )
						ProductVisiblePropertyChanging ( selectedProduct.Id, columnEnum, exists );

					_project.SetCatalogProductExists ( selectedProduct, exists );

					// The previous guard value is kept and restored after the loop, so a guard
					// raised by the owner stays raised.
					bool oldProgramCatalogBuild = ProgramCatalogBuild;
					string productArticle = selectedProduct.Article;
					CatalogProduct catalogProduct = selectedProduct;
					ProgramCatalogBuild = true;
					// Rows after the row of selectedProduct are used, so with several rows
					// selected each one spreads from its own row.
					int ndx = selectedRow.Index;
					// The toggle spreads from that row down through the rows that follow
					// while they carry the same article or name it as parent. This relies on
					// children being placed right after their parent. A child row changes only
					// itself, because of the break below.
					while ( catalogProduct != null && ( catalogProduct.Article == productArticle || catalogProduct.ParentArticle == productArticle ) )
					{
						catalogProduct.Exists = exists;
						GetCell ( ndx, CatalogProductVisibleProperties.Exists, 1 ).Value = exists ? Properties.Resources.exists_16x16 : new Bitmap ( 16, 16 );

						if ( !string.IsNullOrEmpty ( selectedProduct.ParentArticle ) )
							break;
						// The next product comes from _products at ndx + 1. ndx advances only when
						// that product exists, so the cell write never goes past the last row.
						catalogProduct = ndx < _products.Count - 1 ? _products[ ndx + 1 ] : null;
						if ( catalogProduct != null )
							ndx++;
					}
					ProgramCatalogBuild = oldProgramCatalogBuild;

					if ( ProductCellContentClick != null )
						ProductCellContentClick ( rowIndex, columnIndex );

					if ( ProductVisiblePropertyChanged != null )
						ProductVisiblePropertyChanged ( selectedProduct.Id, columnEnum, exists );
				}
				else if ( columnEnum == CatalogProductVisibleProperties.Photo && string.IsNullOrEmpty ( selectedProduct.ParentArticle ) )
				{
					// Photos are read for a one-item hierarchy that holds only this product. A
					// network error is shown and ends the method, so the remaining selected rows
					// are not handled either.
					INamedHierarchy< CatalogProduct > products = new NamedHierarchy< CatalogProduct > ();
					products.Add ( selectedProduct );

					try
					{
						_project.ReadShowcaseProductPhotos ( ref products, _project.GetAllPointsOfSales ( false ) );
					}
					catch ( WebResponseException exception )
					{
						Dialogs.ShowError ( this, exception.Message );
						return;
					}

					// Only parent rows reach this branch, so the break for child rows in the loop
					// below never fires here. The photo spreads to the rows that follow only when
					// the dialog reports a change.
					ProductPhotoDialog dialog = new ProductPhotoDialog ( _project, selectedProduct, notReadonly );
					dialog.ShowDialog ( this );
					if ( dialog.Changed )
					{
						bool oldProgramCatalogBuild = ProgramCatalogBuild;
						string productArticle = selectedProduct.Article;
						CatalogProduct catalogProduct = selectedProduct;
						ProgramCatalogBuild = true;
						int ndx = selectedRow.Index;
						while ( catalogProduct != null && ( catalogProduct.Article == productArticle || catalogProduct.ParentArticle == productArticle ) )
						{
							catalogProduct.Photo = dialog.Photo.Image;
							catalogProduct.PhotoFormat = dialog.Photo.Format;
							GetCell ( ndx, CatalogProductVisibleProperties.Photo, 1 ).Value = dialog.Photo != null ? Properties.Resources.photo_16x16 : new Bitmap ( 16, 16 );

							if ( !string.IsNullOrEmpty ( selectedProduct.ParentArticle ) )
								break;
							catalogProduct = ndx < _products.Count - 1 ? _products[ ndx + 1 ] : null;
							if ( catalogProduct != null )
								ndx++;
						}
						ProgramCatalogBuild = oldProgramCatalogBuild;

						if ( ProductVisiblePropertyChanged != null )
							ProductVisiblePropertyChanged ( selectedProduct.Id, columnEnum, dialog.Photo );
					}

					// Called after the dialog closes, whether or not the photo changed.
					if ( ProductCellContentClick != null )
						ProductCellContentClick ( rowIndex, columnIndex );
				}
				else if ( columnEnum == CatalogProductVisibleProperties.Autoupdate )
				{
					// Follows the same flow as Exists: invert the flag, save, spread it over the
					// row's children, then notify.
					bool autoupdate = !selectedProduct.Autoupdate;

					if ( ProductVisiblePropertyChanging != null )
						ProductVisiblePropertyChanging ( selectedProduct.Id, columnEnum, autoupdate );

					_project.SetCatalogProductAutoupdate ( selectedProduct, autoupdate );

					bool oldProgramCatalogBuild = ProgramCatalogBuild;
					string productArticle = selectedProduct.Article;
					CatalogProduct catalogProduct = selectedProduct;
					ProgramCatalogBuild = true;
					int ndx = selectedRow.Index;
					while ( catalogProduct != null && ( catalogProduct.Article == productArticle || catalogProduct.ParentArticle == productArticle ) )
					{
						catalogProduct.Autoupdate = autoupdate;
						GetCell ( ndx, CatalogProductVisibleProperties.Autoupdate, 1 ).Value = autoupdate ? Properties.Resources.autoupdate_16x16 : new Bitmap ( 16, 16 );

						if ( !string.IsNullOrEmpty ( selectedProduct.ParentArticle ) )
							break;
						catalogProduct = ndx < _products.Count - 1 ? _products[ ndx + 1 ] : null;
						if ( catalogProduct != null )
							ndx++;
					}
					ProgramCatalogBuild = oldProgramCatalogBuild;

					if ( ProductCellContentClick != null )
						ProductCellContentClick ( rowIndex, columnIndex );

					if ( ProductVisiblePropertyChanged != null )
						ProductVisiblePropertyChanged ( selectedProduct.Id, columnEnum, autoupdate );
				}
				else if ( columnEnum == CatalogProductVisibleProperties.AutoupdateTests )
				{
					// Unlike the other toggles, Changed runs right after the save and before the
					// grid is updated, and ProductCellContentClick is not called.
					bool autoupdateTests = !selectedProduct.AutoupdateTests;

					if ( ProductVisiblePropertyChanging != null )
						ProductVisiblePropertyChanging ( selectedProduct.Id, columnEnum, autoupdateTests );

					_project.SetCatalogProductAutoupdateTests ( selectedProduct, autoupdateTests );

					if ( ProductVisiblePropertyChanged != null )
						ProductVisiblePropertyChanged ( selectedProduct.Id, CatalogProductVisibleProperties.AutoupdateTests, autoupdateTests );

					string productArticle = selectedProduct.Article;
					CatalogProduct catalogProduct = selectedProduct;
					bool oldProgramCatalogBuild = ProgramCatalogBuild;
					ProgramCatalogBuild = true;
					int ndx = selectedRow.Index;
					while ( catalogProduct != null && ( catalogProduct.Article == productArticle || catalogProduct.ParentArticle == productArticle ) )
					{
						catalogProduct.AutoupdateTests = autoupdateTests;
						GetCell ( ndx, CatalogProductVisibleProperties.AutoupdateTests, 1 ).Value = autoupdateTests ? Properties.Resources.autoupdateTests_16x16 : new Bitmap ( 16, 16 );

						if ( !string.IsNullOrEmpty ( selectedProduct.ParentArticle ) )
							break;
						catalogProduct = ndx < _products.Count - 1 ? _products[ ndx + 1 ] : null;
						if ( catalogProduct != null )
							ndx++;
					}
					ProgramCatalogBuild = oldProgramCatalogBuild;
				}
				else if ( columnEnum == CatalogProductVisibleProperties.Cosmetics )
				{
					// Cosmetics is never saved here. A locked cell only shows an error when the
					// grid allows user changes.
					if ( cell.ReadOnly && _allowUserChange )
						Dialogs.ShowError ( this, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_ERROR_CATEGORY_CELLDISABLED );
				}
				else if ( columnEnum == CatalogProductVisibleProperties.MenParfume || 
						  columnEnum == CatalogProductVisibleProperties.WomenParfume ||
						  columnEnum == CatalogProductVisibleProperties.UnisexParfume ||
					      columnEnum == CatalogProductVisibleProperties.SetParfume ||
					      columnEnum == CatalogProductVisibleProperties.VintageParfume ||
					      columnEnum == CatalogProductVisibleProperties.Scent )
				{
					// Cells that SetCatalogProducts locked, on cosmetic or child rows, skip this
					// selected row, and the rest of the selection is still handled.
					if ( cell.ReadOnly )
					{
						if ( _allowUserChange )
							Dialogs.ShowError ( this, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_ERROR_CATEGORY_CELLDISABLED );
						continue;
					}

					// Each clicked column maps to one category flag, which is then set or cleared
					// in the product's current category.
					CategoryFlags categoryFlag = CategoryFlags.None;
					switch ( columnEnum )
					{
						case CatalogProductVisibleProperties.MenParfume:
							categoryFlag = CategoryFlags.MenParfume;
							break;
						case CatalogProductVisibleProperties.WomenParfume:
							categoryFlag = CategoryFlags.WomenParfume;
							break;
						case CatalogProductVisibleProperties.UnisexParfume:
							categoryFlag = CategoryFlags.UnisexParfume;
							break;
						case CatalogProductVisibleProperties.SetParfume:
							categoryFlag = CategoryFlags.SetParfume;
							break;
						case CatalogProductVisibleProperties.VintageParfume:
							categoryFlag = CategoryFlags.VintageParfume;
							break;
						case CatalogProductVisibleProperties.Scent:
							categoryFlag = CategoryFlags.Scent;
							break;
					}

					// EndEdit commits the check box, so cell.Value holds the new tick. The clicked
					// cell's state is applied to every selected row.
					EndEdit ();

					bool isSet = ( bool ) cell.Value;

					// The current category name is parsed into flags, the clicked flag is added or
					// removed, and the flags are built back into a name. Example: a category with
					// only MenParfume, with SetParfume ticked, becomes MenParfume | SetParfume,
					// and the id for the name built from those two flags is looked up.
					CategoryFlags categories = CategoryParser.ParseCategory ( _project.GetCategoryName ( selectedProduct.CategoryId ) );
					categories = isSet ? categories | categoryFlag : categories & ~categoryFlag;
					string newCategoryName = CategoryParser.BuildCategory ( categories, true );
					// A null name from BuildCategory becomes an empty string before the lookup.
					if ( string.IsNullOrEmpty ( newCategoryName ) )
						newCategoryName = string.Empty;

					Guid newCategoryId = _project.GetCategoryId ( newCategoryName );

					if ( ProductVisiblePropertyChanging != null )
						ProductVisiblePropertyChanging ( selectedProduct.Id, CatalogProductVisibleProperties.Category, newCategoryId );

					// When the lookup gives no id, AddCategory creates the category and its new id
					// is used.
					if ( newCategoryId == Guid.Empty )
						newCategoryId = _project.AddCategory ( newCategoryName );

					bool failed = false;
					try
					{
						_project.SetCatalogProductCategory ( ref selectedProduct, newCategoryId );
					}
					catch ( WebResponseException exception )
					{
						failed = true;
						Dialogs.ShowError ( this, exception.Message );
					}
					finally
					{
						if ( failed && ProductVisiblePropertyChangeFailed != null )
							ProductVisiblePropertyChangeFailed ( selectedProduct.Id, CatalogProductVisibleProperties.Category, newCategoryId );
					}

					// A failed save skips the grid update for this row and continues with the next
					// selected row.
					if ( failed )
						continue;

					if ( ProductVisiblePropertyChanged != null )
						ProductVisiblePropertyChanged ( selectedProduct.Id, CatalogProductVisibleProperties.Category, newCategoryId );

					// On success the clone is marked user-changed, its state is reset to Undefined
					// and its category id is replaced, and the UserChanged and Category cells
					// follow.
					GetCell ( selectedRow.Index, CatalogProductVisibleProperties.UserChanged, 1 ).Value = Properties.Resources.modified_16x16;
					selectedProduct.UserChanged = true;
					selectedProduct.State = CatalogProductState.Undefined;
					selectedProduct.CategoryId = newCategoryId;
					GetCell ( selectedRow.Index, CatalogProductVisibleProperties.Category, 1 ).Value = newCategoryName;

					// Ticking the men, women or unisex flag clears the other two of those three
					// check boxes in the clicked row.
					if ( isSet )
					{
						switch ( categoryFlag )
						{
							case CategoryFlags.MenParfume:
								GetCell ( rowIndex, CatalogProductVisibleProperties.WomenParfume, 1 ).Value = false;
								GetCell ( rowIndex, CatalogProductVisibleProperties.UnisexParfume, 1 ).Value = false;
								break;
							case CategoryFlags.WomenParfume:
								GetCell ( rowIndex, CatalogProductVisibleProperties.MenParfume, 1 ).Value = false;
								GetCell ( rowIndex, CatalogProductVisibleProperties.UnisexParfume, 1 ).Value = false;
								break;
							case CategoryFlags.UnisexParfume:
								GetCell ( rowIndex, CatalogProductVisibleProperties.MenParfume, 1 ).Value = false;
								GetCell ( rowIndex, CatalogProductVisibleProperties.WomenParfume, 1 ).Value = false;
								break;
						}
					}
				}
				else if ( columnEnum == CatalogProductVisibleProperties.PublishFlag )
				{
					// EndEdit commits the tick first. The flag is turned into a publish string and
					// saved, and a failure continues with the next selected row.
					EndEdit ();

					bool isSet = ( bool ) cell.Value;

					string newProductPublish = ProductPublishParser.BuildProductPublish ( isSet );

					if ( ProductVisiblePropertyChanging != null )
						ProductVisiblePropertyChanging ( selectedProduct.Id, CatalogProductVisibleProperties.PublishFlags, newProductPublish );

					bool failed = false;
					try
					{
						_project.SetCatalogProductPublish ( selectedProduct, newProductPublish );
					}
					catch ( WebResponseException exception )
					{
						failed = true;
						Dialogs.ShowError ( this, exception.Message );
					}
					finally
					{
						if ( failed && ProductVisiblePropertyChangeFailed != null )
							ProductVisiblePropertyChangeFailed ( selectedProduct.Id, CatalogProductVisibleProperties.PublishFlags, newProductPublish );
					}

					if ( failed )
						continue;

					if ( ProductVisiblePropertyChanged != null )
						ProductVisiblePropertyChanged ( selectedProduct.Id, CatalogProductVisibleProperties.PublishFlags, newProductPublish );

					string productArticle = selectedProduct.Article;
					CatalogProduct catalogProduct = selectedProduct;
					bool oldProgramCatalogBuild = ProgramCatalogBuild;
					ProgramCatalogBuild = true;
					// selectedRow.Index is the row of selectedProduct, the same start point as in
					// the other branches.
					int ndx = selectedRow.Index;
					// Every row reached gets the publish string and the flag, and is marked
					// user-changed. This loop has no early break for child rows.
					while ( catalogProduct != null && ( catalogProduct.Article == productArticle || catalogProduct.ParentArticle == productArticle ) )
					{
						catalogProduct.ProductPublish = newProductPublish;

						GetCell ( ndx, CatalogProductVisibleProperties.UserChanged, 1 ).Value = Properties.Resources.modified_16x16;
						catalogProduct.UserChanged = true;
						GetCell ( ndx, CatalogProductVisibleProperties.PublishFlag, 1 ).Value = isSet;
						GetCell ( ndx, CatalogProductVisibleProperties.PublishFlags, 1 ).Value = newProductPublish;

						catalogProduct = ndx < _products.Count - 1 ? _products[ ndx + 1 ] : null;
						if ( catalogProduct != null )
							ndx++;
					}
					ProgramCatalogBuild = oldProgramCatalogBuild;
				}
			}
		}

		private void ProductsBox_CellContentClick ( object sender, DataGridViewCellEventArgs e )
		{
			// Only the row and column of the event are passed on; the handler then works on the
			// whole selection.
			ProcessCatalogCellContentClick ( e.RowIndex, e.ColumnIndex );
		}

		private void ProductsBox_CellValueChanged ( object sender, DataGridViewCellEventArgs e )
		{
			// Cell value changes run the same handler as content clicks, which is why the code
			// raises _programCatalogBuild around its own writes.
			ProcessCatalogCellContentClick ( e.RowIndex, e.ColumnIndex );
		}

		/// <summary>
		/// Sets up the grid without point-of-sale price columns and without the purchased column.
		/// </summary>
		public void Initialize ( Project project, bool userChangedVisible, bool autoupdateVisible, bool autoupdateTestsVisible, bool existsVisible, bool allowUserChange, bool allowUserDeleteProducts )
		{
			Initialize(project, userChangedVisible, autoupdateVisible, autoupdateTestsVisible, existsVisible, allowUserChange, allowUserDeleteProducts, null, false);
		}

		/// <summary>
		/// Must run before SetCatalogProducts and before any handler, since it sets _project and
		/// creates every column those members look up by name. Each call adds its handlers, menu
		/// items and columns again. Context items go in at fixed positions: the non-actual label at
		/// 0, and for administrators with allowUserChange the clear-column item, the processed item
		/// and a separator at 1 to 3. The rename items and copy picture are appended at the end.
		/// </summary>
		public void Initialize(Project project, bool userChangedVisible, bool autoupdateVisible, bool autoupdateTestsVisible, bool existsVisible, bool allowUserChange, bool allowUserDeleteProducts, List<PointOfSale> pointsOfSalesColumns, bool showPurchasedColumn)
		{
			_additinalProductInfo = new Dictionary<Guid, CatalogProductAdditionalInfo>();

			_pointsOfSalesColumns = pointsOfSalesColumns;

			_allowUserChange = allowUserChange;
			_project = project;

			SelectionChanged += ProductsBox_SelectionChanged;

			// The grid's existing ContextMenuStrip is extended and used without a null check, so
			// one must be set before this call.
			ContextMenuStrip contextMenuStrip = ContextMenuStrip;
			_nonActualLabel = new ToolStripLabel ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CONTEXT_NONACTUAL, Properties.Resources.warning16x16 );
			// The label uses a small 7-point font and red text. It starts hidden, and only the
			// Opening handler shows it.
			_nonActualLabel.Font = new Font ( _nonActualLabel.Font.FontFamily, 7 );
			_nonActualLabel.ForeColor = Color.Red;

			contextMenuStrip.Items.Insert ( 0, _nonActualLabel );
			_nonActualLabel.Visible = false;
			contextMenuStrip.Opening += ContextMenuStrip_Opening;

			CellBeginEdit += ProductsBox_CellBeginEdit;
			CellEndEdit += ProductsBox_CellEndEdit;
			CellContentClick += ProductsBox_CellContentClick;
			CellValueChanged += ProductsBox_CellValueChanged;

			// The user's group is read once here, so the menu items built for it do not follow
			// later changes of the current user.
			UserGroups group = _project.GetCurrentUser ().Group;
			bool isAdmin = group == UserGroups.Administrator;
			bool isEditor = group == UserGroups.ProductEditor;
			_showPurchasedColumn = showPurchasedColumn;

			if ( isAdmin )
			{
				if ( allowUserChange )
				{
					_clearColumnItem = new ToolStripMenuItem ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CONTEXT_CLEARCOLUMN );
					_clearColumnItem.Click += ProductsBoxClearColumnItem_Click;
					_clearColumnItem.Visible = false;
					contextMenuStrip.Items.Insert ( 1, _clearColumnItem );

					_processedProductItem = new ToolStripMenuItem ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CONTEXT_PROCESSED );
					contextMenuStrip.Items.Insert ( 2, _processedProductItem );
					_processedProductItem.Click += ProductsBoxProcessedProductItem_Click;
					_processedProductItem.ForeColor = Color.Red;
					_processedProductItem.Visible = false;

					_processedProductSeparator = new ToolStripSeparator ();
					_processedProductSeparator.Visible = false;
					contextMenuStrip.Items.Insert ( 3, _processedProductSeparator );
				}
			}
			if ( ( isAdmin || isEditor ) && allowUserChange )
			{
				_renameProductItem = ( ToolStripMenuItem ) contextMenuStrip.Items.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CONTEXT_RENAME );
				_renameProductItem.ShortcutKeys = Keys.F2;
				_renameProductItem.Click += ProductsBoxRenameProductItem_Click;
				// Starts disabled. ProductsBox_SelectionChanged enables it only while exactly one
				// row is selected.
				_renameProductItem.Enabled = false;

				_renameArticulItem = ( ToolStripMenuItem ) contextMenuStrip.Items.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CONTEXT_RENAME_ARTICLE );
				_renameArticulItem.Click += ProductsBoxRenameArticleProductItem_Click;
				_renameArticulItem.Enabled = false;
			}

			_copyPictureItem = ( ToolStripMenuItem ) contextMenuStrip.Items.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_CONTEXT_COPYPICTURE );
			_copyPictureItem.Click += ProductsBoxCopyPictureItem_Click;
			_copyPictureItem.Enabled = false;

			new DataGridViewImageColumn ();
			// Every column starts read-only and not sortable, so user sorting cannot move rows
			// away from their _products index. Columns are found later by internal name, not by
			// position.
			int columnIndex = Columns.Add ( new DataGridViewImageColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewImageColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewImageColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PHOTO_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PHOTO;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PHOTO_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = true;

			columnIndex = Columns.Add ( new DataGridViewImageColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewImageColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CATEGORY_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CATEGORY );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			// Check-box columns hold bool values that SetCatalogProducts derives from the category
			// flags.
			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME_TIP;
			// The three perfume columns get fixed back colors, which MarkSelectedCatalogProducts
			// copies onto their cells when it recolors a row.
			Columns[ columnIndex ].DefaultCellStyle.BackColor = Color.LightBlue;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME_TIP;
			Columns[ columnIndex ].DefaultCellStyle.BackColor = Color.HotPink;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME_TIP;
			Columns[ columnIndex ].DefaultCellStyle.BackColor = Color.LightGreen;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_BREND_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_BREND );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_NAME_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_NAME );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = true;

			if (pointsOfSalesColumns != null)
			{
				// One price column per point of sale, its position i formatted into the internal
				// name. Example: two points of sale give the names formatted with 0 and 1. The
				// header shows the point of sale's name.
				for (int i = 0; i < pointsOfSalesColumns.Count; i++)
				{
					columnIndex = Columns.Add(string.Format(Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_POINTOFSALE_INTERNAL, i), string.Format(Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_POINTOFSALE, pointsOfSalesColumns[i].Name));
					Columns[columnIndex].ReadOnly = true;
					Columns[columnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
					Columns[columnIndex].Width = 100;
					Columns[columnIndex].Visible = true;
				}
			}

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = true;


			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_STOCK_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_STOCK );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PICTURE_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PICTURE );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ARTICLE_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ARTICLE );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PARENTARTICLE_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PARENTARTICLE );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CHILDOPTIONS_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CHILDOPTIONS );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTES_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTES );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTEVALUES_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTEVALUES );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRODUCTPUBLISH_INTERNAL, Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRODUCTPUBLISH );
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 100;
			Columns[ columnIndex ].Visible = false;

			columnIndex = Columns.Add ( new DataGridViewCheckBoxColumn () );
			Columns[ columnIndex ].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG_INTERNAL;
			Columns[ columnIndex ].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG;
			Columns[ columnIndex ].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG_TIP;
			Columns[ columnIndex ].ReadOnly = true;
			Columns[ columnIndex ].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[ columnIndex ].Width = 25;
			Columns[ columnIndex ].Visible = false;

			if (_showPurchasedColumn)
			{
				// The purchased column is added only when requested, and SetCatalogProducts looks
				// it up only then.
				columnIndex = Columns.Add(new DataGridViewCheckBoxColumn());
				Columns[columnIndex].Name = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PURCHASED_INTERNAL;
				Columns[columnIndex].HeaderText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PURCHASED;
				Columns[columnIndex].ToolTipText = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PURCHASED_TIP;
				Columns[columnIndex].ReadOnly = true;
				Columns[columnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
				Columns[columnIndex].Width = 25;
				Columns[columnIndex].Visible = true;
			}

			// The four icon columns get their visibility from the arguments, replacing the
			// defaults set above.
			Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED_INTERNAL ].Visible = userChangedVisible;
			Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_INTERNAL ].Visible = existsVisible;
			Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_INTERNAL ].Visible = autoupdateVisible;
			Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_INTERNAL ].Visible = autoupdateTestsVisible;

			// With allowUserChange the category, publish and icon columns become writable, except
			// for the cells that SetCatalogProducts locks per row. Name and Article stay read-only
			// and are unlocked only by the rename commands.
			if ( allowUserChange )
			{
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_INTERNAL ].ReadOnly = false;
				Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_INTERNAL ].ReadOnly = false;
			}

			AllowUserToDeleteRows = allowUserDeleteProducts;

			// Runs after every column exists, so all columns created here are in place for it.
			RestoreColumnsState();
		}

		/// <summary>
		/// The container argument is ignored; this constructor sets up the same grid as the one
		/// without arguments.
		/// </summary>
		public CatalogProductsBox ( System.ComponentModel.IContainer parent ) : this ()
		{
		}

		/// <summary>
		/// Sets a fixed look: full-row selection, no row headers, no user-added rows, clipboard
		/// copy disabled, and error, tooltip and editing marks hidden.
		/// </summary>
		public CatalogProductsBox ()
		{
			BackgroundColor = SystemColors.Window;
			ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			RowHeadersVisible = false;
			ShowCellErrors = false;
			ShowCellToolTips = false;
			ShowEditingIcon = false;
			ShowRowErrors = false;
			AllowUserToAddRows = false;
			ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			_showPurchasedColumn = false;
		}

		public INamedHierarchy < CatalogProduct > SetCatalogProducts ( List < CatalogProduct > productsPlain,
																	   Dictionary < Guid, string > cachedBrends, Dictionary < Guid, string > cachedCategories )
		{
			return SetCatalogProducts( productsPlain, cachedBrends, cachedCategories, false);
		}

		public INamedHierarchy<CatalogProduct> SetCatalogProducts(List<CatalogProduct> productsPlain, 
															   Dictionary<Guid, string> cachedBrends, 
															   Dictionary<Guid, string> cachedCategories,
															   bool highlightWithTrue)
		{
			// The project turns the plain list into a hierarchy, which is then shown without
			// highlighting.
			INamedHierarchy<CatalogProduct> sortedProductsHierarchy = _project.GetHierarchyOfCatalogProducts(productsPlain, true);
			return SetCatalogProducts(sortedProductsHierarchy, cachedBrends, cachedCategories, highlightWithTrue);
		}

		public INamedHierarchy<CatalogProduct> SetCatalogProducts(INamedHierarchy<CatalogProduct> sortedProductsHierarchy, Dictionary<Guid, string> cachedBrends, Dictionary<Guid, string> cachedCategories)
		{
			return SetCatalogProducts(sortedProductsHierarchy, cachedBrends, cachedCategories, false);
		}

		/// <summary>
		/// Replaces all rows with the hierarchy's products in its walk order and returns a new
		/// hierarchy of their clones. _products is filled in the same order, so a row's index finds
		/// its product. A brand or category id missing from its cache throws ApplicationException
		/// naming that id. Rows are added only at the end, so such a failure leaves the grid empty.
		/// Rows are built off-grid and added in one AddRange between BeginInit and EndInit.
		/// </summary>
		public INamedHierarchy<CatalogProduct> SetCatalogProducts ( INamedHierarchy< CatalogProduct > sortedProductsHierarchy,
															      Dictionary < Guid, string > cachedBrends,
															      Dictionary < Guid, string > cachedCategories, bool highlightWithTrue)
		{
			Rows.Clear ();

			_products = new List< CatalogProduct >();
			// Column indexes are looked up once per call and reused for every row.
			int userChangedColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED_INTERNAL ].Index;
			int brendColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_BREND_INTERNAL ].Index;
			int nameColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_NAME_INTERNAL ].Index;

			Dictionary<int, int> pointsOfSalesColumnsIndexes = new Dictionary<int, int>();

			if (_pointsOfSalesColumns != null)
			{
				for (int i = 0; i < _pointsOfSalesColumns.Count; i ++)
				{
					// Finds each point-of-sale column with the same name format Initialize used,
					// keyed by list position.
					pointsOfSalesColumnsIndexes.Add(i, Columns[string.Format(Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_POINTOFSALE_INTERNAL, i)].Index);
				}
			}

			int priceColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_INTERNAL ].Index;
			int stockColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_STOCK_INTERNAL ].Index;
			int existsColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_INTERNAL ].Index;
			int autoupdateColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_INTERNAL ].Index;
			int pictureColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PICTURE_INTERNAL ].Index;
			int photoColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PHOTO_INTERNAL ].Index;
			int autoupdateTestsColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_INTERNAL ].Index;
			int articleColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ARTICLE_INTERNAL ].Index;
			int parentArticleColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PARENTARTICLE_INTERNAL ].Index;
			int categoryColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CATEGORY_INTERNAL ].Index;
			int cosmeticsColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS_INTERNAL ].Index;
			int menColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME_INTERNAL ].Index;
			int womenColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME_INTERNAL ].Index;
			int unisexColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME_INTERNAL ].Index;
			int setColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME_INTERNAL ].Index;
			int vintageColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME_INTERNAL ].Index;
			int scentColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS_INTERNAL ].Index;
			int childOptionsColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CHILDOPTIONS_INTERNAL ].Index;
			int attributesColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTES_INTERNAL ].Index;
			int attributeValuesColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTEVALUES_INTERNAL ].Index;
			int productPublishColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRODUCTPUBLISH_INTERNAL ].Index;
			int publishFlagColumnIndex = Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG_INTERNAL ].Index;
			// The purchased index stays -1 when the column does not exist and is used only under
			// _showPurchasedColumn.
			int purchasedColumnIndex = _showPurchasedColumn ? Columns[Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PURCHASED_INTERNAL].Index : -1;

			_productsHierarchy = new NamedHierarchy< CatalogProduct > ();

			SuspendLayout ();
			( ( ISupportInitialize ) this ).BeginInit ();
			try
			{
				if ( sortedProductsHierarchy.ItemsCount > 0 )
				{
					int totalColumns = Columns.Count;
					// The price's currency symbol comes from the fixed culture 1033, not from the
					// user's culture, while the number itself uses the current UI culture.
					string currencySymbol = System.Globalization.CultureInfo.GetCultureInfo ( 1033 ).NumberFormat.CurrencySymbol;
					Font nameFont = new Font ( DefaultCellStyle.Font, FontStyle.Bold );
					// The walk starts from the hierarchy's first item, and each product's NextItem
					// gives the next one until null.
					sortedProductsHierarchy.ResetIterator ();

					List< DataGridViewRow > parsedRows = new List< DataGridViewRow > ();
					CatalogProduct currentProduct = sortedProductsHierarchy.NextItem;
					// One blank 16x16 bitmap and the icon bitmaps are shared by every row, instead
					// of being created per cell.
					Bitmap blank = new Bitmap ( 16, 16 );
					Bitmap userChangedBitmap = Properties.Resources.modified_16x16;
					Bitmap existsBitmap = Properties.Resources.exists_16x16;
					Bitmap photoBitmap = Properties.Resources.photo_16x16;
					Bitmap autoupdateBitmap = Properties.Resources.autoupdate_16x16;
					Bitmap autoupdateTestsBitmap = Properties.Resources.autoupdateTests_16x16;

					List<RetailRange> retailRanges = _project.RetailRanges;

					while ( currentProduct != null )
					{
						object[] values = new object[ totalColumns ];

						// A product without an entry gets null here, and its purchased check box
						// is false.
						CatalogProductAdditionalInfo additionalInfo = _additinalProductInfo.ContainsKey(currentProduct.Id) ? _additinalProductInfo[currentProduct.Id] : null;

						//
						// Видимые значения
						//
						values[ userChangedColumnIndex ] = currentProduct.UserChanged ? userChangedBitmap : blank;
						values[ existsColumnIndex ]		 = currentProduct.Exists ? existsBitmap : blank;
						values[ photoColumnIndex ]		 = currentProduct.Photo == null ? blank : photoBitmap;
						values[ autoupdateColumnIndex ]	 = currentProduct.Autoupdate ? autoupdateBitmap : blank;

						string brend = string.Empty;
						try
						{
							// A missing key throws, and the throw is wrapped with the brand id so
							// the failing product can be found.
							brend = cachedBrends[ currentProduct.BrendId ];
						}
						catch ( Exception exception )
						{
							throw new ApplicationException ( string.Format ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_INTERNALERROR_BREND, currentProduct.BrendId ), exception );
						}
						values[ brendColumnIndex ] = brend;

						string name = currentProduct.Name;
						// A product without ParentArticle is a parent row. Child rows get the
						// indent, point-of-sale prices, price and stock, while parent rows leave
						// those cells empty.
						bool product = string.IsNullOrEmpty( currentProduct.ParentArticle );
						if ( !product )
							name = SpacesBeforeChilds + name;
						values[ nameColumnIndex ] = name;

						if (!product)
						{
							foreach (int ind in pointsOfSalesColumnsIndexes.Keys)
							{
								PointOfSale pos = _pointsOfSalesColumns[ind];

								double salesPrice = currentProduct.GetRetailPrice(pos.Id);
								
								// double.MaxValue from GetRetailPrice makes the code compute a
								// rounded price from the project's retail ranges instead. The text
								// is the number in the current UI culture, followed by the
								// currency name from Project.GetCurrencyHumanName.
								if (salesPrice == double.MaxValue)
									salesPrice = _project.CalculateRetailPriceRounded(currentProduct, pos, retailRanges);
								
								values[pointsOfSalesColumnsIndexes[ind]] = salesPrice.ToString(CultureInfo.CurrentUICulture)
												 + Project.GetCurrencyHumanName(pos.RetailCurrency);
							}
						}

						double price = currentProduct.Price;
						// A price of double.MaxValue is shown empty too. Otherwise, for example,
						// 12.5 in a culture with a decimal comma shows as 12,5 followed by the
						// currency symbol.
						values[ priceColumnIndex ] = product ? string.Empty
										 : price == double.MaxValue ? string.Empty : price.ToString ( CultureInfo.CurrentUICulture ) + currencySymbol;


						values[ stockColumnIndex ] = product ? string.Empty
										 : currentProduct.Stock.ToString ( CultureInfo.CurrentUICulture );

						values[ pictureColumnIndex ] = currentProduct.Picture;
						values[ autoupdateTestsColumnIndex ] = currentProduct.AutoupdateTests ? autoupdateTestsBitmap : blank;

						values[ articleColumnIndex ] = currentProduct.Article;
						values[ parentArticleColumnIndex ] = currentProduct.ParentArticle;

						string category = string.Empty;
						// A category id is resolved only when it is not Guid.Empty, and a missing
						// cache entry throws with that id.
						if ( currentProduct.CategoryId != Guid.Empty )
						{
							try
							{
								category = cachedCategories[ currentProduct.CategoryId ];
							}
							catch ( Exception exception )
							{
								throw new ApplicationException ( string.Format ( Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_INTERNALERROR_CATEGORY, currentProduct.CategoryId ), exception );
							}
						}
						values[ categoryColumnIndex ] = category;

						// The category text is parsed once, and each category check box shows
						// whether its flag is set.
						CategoryFlags categoryFlags = CategoryParser.ParseCategory( category );

						bool isCosmetic = ( categoryFlags & CategoryFlags.Cosmetics ) == CategoryFlags.Cosmetics;
						values[ cosmeticsColumnIndex ] = isCosmetic;
						values[ menColumnIndex ] = ( categoryFlags & CategoryFlags.MenParfume ) == CategoryFlags.MenParfume;
						values[ womenColumnIndex ] = ( categoryFlags & CategoryFlags.WomenParfume ) == CategoryFlags.WomenParfume;
						values[ unisexColumnIndex ] = ( categoryFlags & CategoryFlags.UnisexParfume ) == CategoryFlags.UnisexParfume;
						values[ setColumnIndex ] = ( categoryFlags & CategoryFlags.SetParfume ) == CategoryFlags.SetParfume;
						values[ vintageColumnIndex ] = ( categoryFlags & CategoryFlags.VintageParfume ) == CategoryFlags.VintageParfume;
						values[ scentColumnIndex ] = ( categoryFlags & CategoryFlags.Scent ) == CategoryFlags.Scent;
						values[ childOptionsColumnIndex ] = currentProduct.ChildOptions;
						values[ attributesColumnIndex ] = currentProduct.Attributes;
						values[ attributeValuesColumnIndex ] = currentProduct.AttributeValues;
						values[ productPublishColumnIndex ] = currentProduct.ProductPublish;
						values[ publishFlagColumnIndex ] = ProductPublishParser.ParseProductPublish(currentProduct.ProductPublish);

						if (_showPurchasedColumn)
							values[purchasedColumnIndex] = additionalInfo != null ? additionalInfo.Purchased : false;

						DataGridViewRow row = new DataGridViewRow ();
						row.CreateCells ( this, values );

						//
						// Блокируем отдушечность
						//
						if ( isCosmetic || !product )
						{
							// Cosmetic parent rows lock the six perfume-kind cells but keep
							// Cosmetics writable. Child rows lock those six cells and Cosmetics as
							// well. ProcessCatalogCellContentClick checks these cell flags before
							// saving a category change.
							if ( !product )
								row.Cells[ cosmeticsColumnIndex ].ReadOnly = true;
							row.Cells[ menColumnIndex ].ReadOnly = true;
							row.Cells[ womenColumnIndex ].ReadOnly = true;
							row.Cells[ unisexColumnIndex ].ReadOnly = true;
							row.Cells[ setColumnIndex ].ReadOnly = true;
							row.Cells[ vintageColumnIndex ].ReadOnly = true;
							row.Cells[ scentColumnIndex ].ReadOnly = true;
						}

						// Processed rows get the marked color. A bool Tag that is true replaces it
						// with the highlight color when highlightWithTrue is set.
						if (currentProduct.State == CatalogProductState.Processed)
							row.DefaultCellStyle.BackColor = UIDefinitions.MarkedCatalogProductColor;

						if (highlightWithTrue && currentProduct.Tag is bool && (bool)currentProduct.Tag)
							row.DefaultCellStyle.BackColor = UIDefinitions.HighlightedCatalogProductColor;
						
						// Parent rows show their name in bold, using one font created for the
						// whole fill.
						if ( product )
							row.Cells[ nameColumnIndex ].Style.Font = nameFont;

						parsedRows.Add ( row );

						// The clone goes into the returned hierarchy and into _products at the
						// position that matches this row.
						CatalogProduct clone = currentProduct.Clone ();
						_productsHierarchy.Add ( clone );
						_products.Add ( clone );

						currentProduct = currentProduct.NextItem;

						values = null;
					}

					// All rows are added in one call after the walk, so the grid never shows a
					// partly filled list.
					Rows.AddRange ( parsedRows.ToArray () );
				}
			}
			finally
			{
				( ( ISupportInitialize ) this ).EndInit ();
			}

			ResumeLayout ( true );

			return _productsHierarchy;
		}

		/// <summary>
		/// Reads the column's default back color by internal name, as set in Initialize.
		/// </summary>
		public Color GetColumnBackColor ( CatalogProductVisibleProperties column, int multiplier )
		{
			return Columns[ GetColumnKey ( column, multiplier ) ].DefaultCellStyle.BackColor; 
		}

		/// <summary>
		/// Maps a column index back to its property by comparing it with each named column's index;
		/// multiplier is always 1. Point-of-sale price columns, the purchased column and any other
		/// index give None.
		/// </summary>
		public CatalogProductVisibleProperties GetColumn ( int columnIndex, out int multiplier )
		{
			multiplier = 1;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_BREND_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Brend;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_NAME_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Name;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Price;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_STOCK_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Stock;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.UserChanged;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Exists;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Autoupdate;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PICTURE_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Picture;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PHOTO_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Photo;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ARTICLE_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Article;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PARENTARTICLE_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.ParentArticle;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.AutoupdateTests;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Cosmetics;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.WomenParfume;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTES_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Attributes;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTEVALUES_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.AttributeValues;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CATEGORY_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Category;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CHILDOPTIONS_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.ChildOptions;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.MenParfume;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.SetParfume;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.VintageParfume;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.Scent;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRODUCTPUBLISH_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.PublishFlags;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.PublishFlag;
			if ( Columns[ Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME_INTERNAL ].Index == columnIndex )
				return CatalogProductVisibleProperties.UnisexParfume;
			return CatalogProductVisibleProperties.None;
		}

		/// <summary>
		/// Returns the internal column name for a property. Price and Stock pick a second key when
		/// multiplier is not 1, and any property not listed gives an empty string.
		/// </summary>
		public string GetColumnKey ( CatalogProductVisibleProperties column, int multiplier )
		{
			string result = string.Empty;
			switch ( column )
			{
				case CatalogProductVisibleProperties.UserChanged :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_USERCHANGED_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Brend :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_BREND_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Name :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_NAME_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Price :
					result = multiplier == 1 ? Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE_INTERNAL : Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRICE2_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Stock :
					result = multiplier == 1 ? Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_STOCK_INTERNAL : Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_STOCK2_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Exists :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_EXISTS_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Autoupdate :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATE_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Picture :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PICTURE_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Photo:
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PHOTO_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Article :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ARTICLE_INTERNAL;
					break;
				case CatalogProductVisibleProperties.ParentArticle :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PARENTARTICLE_INTERNAL;
					break;
				case CatalogProductVisibleProperties.AutoupdateTests :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_AUTOUPDATETESTS_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Cosmetics :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_COSMETICS_INTERNAL;
					break;
				case CatalogProductVisibleProperties.WomenParfume:
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_WOMENPARFUME_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Attributes :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTES_INTERNAL;
					break;
				case CatalogProductVisibleProperties.AttributeValues :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_ATTRIBUTEVALUES_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Category :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CATEGORY_INTERNAL;
					break;
				case CatalogProductVisibleProperties.ChildOptions :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_CHILDOPTIONS_INTERNAL;
					break;
				case CatalogProductVisibleProperties.MenParfume :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_MENPARFUME_INTERNAL;
					break;
				case CatalogProductVisibleProperties.SetParfume :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SETPARFUME_INTERNAL;
					break;
				case CatalogProductVisibleProperties.VintageParfume :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_VINTAGEPARFUME_INTERNAL;
					break;
				case CatalogProductVisibleProperties.Scent :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_SCENTS_INTERNAL;
					break;
				case CatalogProductVisibleProperties.PublishFlags :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PRODUCTPUBLISH_INTERNAL;
					break;
				case CatalogProductVisibleProperties.PublishFlag :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_PUBLISHFLAG_INTERNAL;
					break;
				case CatalogProductVisibleProperties.UnisexParfume :
					result = Properties.Resources.PM_CONTROLS_CATALOGPRODUCTSBOX_COLUMNS_UNISEXPARFUME_INTERNAL;
					break;
			}
			return result;
		}

		/// <summary>
		/// Finds a cell by row index and internal column name. Every property is turned into a name
		/// through GetColumnKey.
		/// </summary>
		public DataGridViewCell GetCell ( int rowIndex, CatalogProductVisibleProperties column, int multiplier )
		{
			return Rows[ rowIndex ].Cells[ GetColumnKey ( column, multiplier ) ];
		}

		/// <summary>
		/// Five spaces put in front of child names in the Name cell to indent them. Begin-edit
		/// removes exactly this many characters, and end-edit and SetCatalogProducts add them back.
		/// </summary>
		public static readonly string SpacesBeforeChilds = "     ";
	}
}
