/*
 * Collects the fields of a new catalog product and adds it to the project when OK is pressed. Load
 * fills the category, parent and brand lists and then proposes an article. A brand change rebuilds
 * the parent list, and choosing a parent sets price, auto-update and picture. The autoname boxes
 * compose the name. _parentProducts is shared by every parent-related method: ParentArticleBox
 * index i (for i ≥ 1) shows the product at _parentProducts position i − 1, and index 0 is a
 * placeholder meaning "no parent".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Core;

namespace PriceMatcher
{
	public partial class AddProductDialog : RestorableForm
	{
		#region Default button

		/// <summary>
		/// The button is also the form's CancelButton, so Escape ends up here too.
		/// </summary>
		private void CancelACPButton_Click(object sender, EventArgs e)
		{
			this.CancelAndClose();
		}

		/// <summary>
		/// The button is the form's AcceptButton, so Enter also triggers the add.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			this.ApplyAndClose();
		}

		#endregion

		#region Init

		private System.ComponentModel.IContainer components = null;
		
		#endregion

		#region Declaration

		private Project _project;

		/// <summary>
		/// Guid.Empty, or an id not found in _brends, makes Initialize select the first brand.
		/// </summary>
		private Guid _defaultBrendId;
		private INamedHierarchy<Brend> _brends; 

		private INamedHierarchy<Category> _categories;

		/// <summary>
		/// Makes sure _defaultParentProduct is preselected only on the first parent-list rebuild;
		/// later brand changes leave the placeholder selected.
		/// </summary>
		private bool _defaultParentProductSelected;
		private CatalogProduct _defaultParentProduct;
		/// <summary>
		/// Holds the current brand's catalog products, sorted, keeping only those with an empty
		/// ParentArticle.
		/// </summary>
		private INamedHierarchy<CatalogProduct> _parentProducts;

		#endregion

		#region Result

		/// <summary>
		/// Published through Brend only after a successful add, so it stays empty after a failure
		/// or cancel.
		/// </summary>
		private string _brend;
		private CatalogProduct _createdProduct;

        public CatalogProduct CreatedProduct { get { return _createdProduct; } }

        public string Brend { get { return _brend; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Lists are filled on Load, not here, after InitializeComponent has created the controls.
        /// </summary>
        public AddProductDialog(Project matcher, Guid defaultBrendId,
			CatalogProduct defaultParentProduct, INamedHierarchy<Brend> brends)
		{
			_project = matcher;
			_brends = brends;
			_defaultBrendId = defaultBrendId;
			_defaultParentProduct = defaultParentProduct;

			InitializeComponent();
		}

		private void AddCatalogProductDialog_Load(object sender, EventArgs e)
		{
			this.Initialize();
		}

		#endregion

		#region Processing

		/// <summary>
		/// Each failure path shows a message, sets DialogResult to None to keep the dialog open,
		/// and returns. Only the successful path closes with OK.
		/// </summary>
		private void ApplyAndClose()
		{
			string spBrend = this.BrendBox.Text;
			string spName = this.NameBox.Text;
			string strPrice = this.PriceBox.Text;
			double price;
			// A price that fails to parse or is negative is rejected. Zero is accepted.
			if (!NumbersProcessing.TryParseDoubleWithAnyPoint(
				strPrice, CultureInfo.CurrentUICulture, out price)
				|| (price < 0))
			{
				Dialogs.ShowError(this, string.Format(
					Properties.Resources.PM_CATALOG_RECORD_ERROR_PRICE, this.PriceBox.Text));

				this.PriceBox.Focus();
				this.PriceBox.SelectAll();
				this.DialogResult = DialogResult.None;
				return;
			}

			int stock = (int)this.StockBox.Value;
			string volume = this.VolumeBox.Text;
			string currency = this.CurrencyBox.Text;
            string mainID = this.MainIDBox.Text;
            string childOptions = this.ChildOptionsBox.Text;

			string attributes = this.AttributesBox.Text;
			string attributeValues = this.AttributeValuesBox.Text;
			string productPublish = this.ProductPublishBox.Text;
			string picture = this.PictureBox.Text;

			CatalogProduct parent = null;
			string parentArticle = string.Empty;
			// Example: selected index 3 reads _parentProducts position 2.
			if (this.ParentArticleBox.SelectedIndex != 0)
			{
                parent = _parentProducts.GetItemByPosition(this.ParentArticleBox.SelectedIndex - 1);
                parentArticle = parent.Article;
			}

			// An article that already exists in the project stops the add before any brand or
			// category is created.
			CatalogProduct testedProductForChecking = _project.GetCatalogProduct(this.ArticleBox.Text);
			if (testedProductForChecking != null)
			{
				Dialogs.ShowWarning(this, string.Format(Properties.Resources.PM_ADD_CATALOGPRODUCT_ARTICLE_DOUBLE,
					testedProductForChecking.Name));

				this.DialogResult = DialogResult.None;
				return;
			}

			string category = string.Empty;
			// Only top-level products get a category built from the gender radios. If no radio is
			// checked, the flags are None. Child products keep an empty category string.
			if (string.IsNullOrEmpty(parentArticle))
			{
				CategoryFlags flagM = this.MenRadio.Checked ? CategoryFlags.Men :
					(this.WomenRadio.Checked ? CategoryFlags.Women : 
					(this.UnisexRadio.Checked ? CategoryFlags.Unisex : CategoryFlags.None));

				category = CategoryParser.BuildCategory(flagM, true);
			}

			string thisArticle = string.Empty;
			// An empty brand text uses the project's undefined brand. An unknown name is added as
			// a new brand.
			Brend brend = string.IsNullOrEmpty(spBrend) ? _project.GetUndefinedBrend() : _brends.GetFirstItemByName(spBrend);
			if (brend == null)
			{
				try
				{
					brend = _project.AddBrend(Guid.NewGuid(), spBrend, false, 0, true);
				}
				catch (WebResponseException exc)
				{
                    Dialogs.ShowError(this, exc.Message);

                    _createdProduct = null;
                    this.DialogResult = DialogResult.None;
					return;
				}
			}

			Guid brendId = brend.Id;
			
			// Guid.Empty means the category string is not yet in the project, so it is added.
			Guid categoryId = _project.GetCategoryId(category);
			if (categoryId == Guid.Empty)
				categoryId = _project.AddCategory(category);

			// Repeats only while the project reports a unique-constraint clash on the article.
			// Each pass reads the raised article back from ArticleBox and builds a fresh product
			// with a new Guid.
			while(true)
			{

				thisArticle = this.ArticleBox.Text;

				// A top-level product always passes true; a child passes its parent's Exists flag.
				bool useParent = string.IsNullOrEmpty(parentArticle) ? true : parent.Exists;
				_createdProduct = new CatalogProduct(Guid.NewGuid(), brendId, spName,
					price, -1, null, stock, picture, null, null, true, thisArticle, parentArticle, categoryId,
					childOptions, attributes, attributeValues, productPublish, CatalogProductState.None, false, false, -1, this.AutoupdateCheck.Checked,
					useParent);


				try
				{
					_project.AddCatalogProduct(_createdProduct, true);
				}
				catch (PMCatalogAddProductException exc)
				{
					// The clash is recognised by the constraint name appearing in the exception
					// message, compared case-insensitively.
					if (exc.Message.ToLower().Contains(Project.ProductsArticleUniqueConstraintName.ToLower()))
					{
						// Дабл article, надо заюзать другой.
						this.ArticleBox.Text = Project.RaiseArticle(this.ArticleBox.Text);
						continue;
					}
					Dialogs.ShowError(this, exc.Message);
					_createdProduct = null;
					this.DialogResult = DialogResult.None;
					return;
				}
				catch (WebResponseException exc)
				{
					Dialogs.ShowError(this, exc.Message);
					_createdProduct = null;
					this.DialogResult = DialogResult.None;
					return;
				}
				break;
			}

			this.DialogResult = DialogResult.OK;
			_brend = spBrend;
			this.Close();
		}

		private void CancelAndClose()
		{
			this.DialogResult = DialogResult.Cancel;
            Close();
		}

		/// <summary>
		/// Order matters. Setting BrendBox.SelectedIndex changes its text, which rebuilds the
		/// parent list through BrendBox_TextChanged. RefreshArticle runs last so it sees the final
		/// brand and parent selections.
		/// </summary>
		private void Initialize()
		{
			_createdProduct = null;
            _brend = string.Empty;

			this.AutonameKindBox.SelectedIndex = 0;
			this.AutonameVolumeBox.SelectedIndex = 0;

			_defaultParentProductSelected = false;

			_categories = new NamedHierarchy<Category>();
			foreach (Category category in _project.WalkAllCategories())
					_categories.Add(category);

			ComboBox.ObjectCollection items = this.CategoryBox.Items;
			_categories.QuickSort(CultureInfo.CurrentUICulture, CompareOptions.StringSort, false);
			int itemsCount = _categories.ItemsCount;
			for (int i = 0; i < itemsCount; i++)
			{
				Category category = _categories.GetItemByPosition(i);
				items.Add(category.Name);
			}
			if (itemsCount > 0)
				this.CategoryBox.SelectedIndex = 0;

			this.ParentArticleBox.Items.Add(Properties.Resources.PM_CATALOG_RECORD_ADD_PARENT);
			this.ParentArticleBox.SelectedIndex = 0;

			items = this.BrendBox.Items;
			itemsCount = _brends.ItemsCount;
			for (int i = 0; i < itemsCount; i++)
			{
				Brend brend = _brends.GetItemByPosition(i);
				items.Add(brend.Name);
			}

			if (itemsCount > 0)
			{
				Brend brend = (_defaultBrendId == Guid.Empty) ? null :
					_brends.GetItemById(_defaultBrendId);

				// The combo box was filled in _brends order, so a _brends position is also a combo
				// box index.
				this.BrendBox.SelectedIndex = (brend == null) ? 0 : _brends.GetPositionOfItem(brend);
			}

			this.RefreshArticle();
		}

		/// <summary>
		/// Every call resets the list to just the placeholder before refilling it. If the brand
		/// text is empty, only the placeholder remains.
		/// </summary>
		private void ProcessBrendChange()
		{
			ComboBox.ObjectCollection items = this.ParentArticleBox.Items;
			items.Clear();

			items.Add(Properties.Resources.PM_CATALOG_RECORD_ADD_PARENT);

			try
			{
				string brend = this.BrendBox.Text;
				if (string.IsNullOrEmpty(brend))
					return;

				_parentProducts = new NamedHierarchy<CatalogProduct>();

				foreach (CatalogProduct product in _project.GetCatalogProducts(string.Empty, brend))
					_parentProducts.Add(product);

				if (_parentProducts.ItemsCount == 0)
					return;

				_parentProducts.QuickSort(CultureInfo.CurrentUICulture, CompareOptions.StringSort, false);
				int itemsCount = _parentProducts.ItemsCount;
				// The loop walks backwards so that DeleteByPosition never shifts items not yet
				// visited. Inserting each product at index 1 then leaves ascending order: sorted
				// A, B, C are inserted as C, then B, then A, giving placeholder, A, B, C.
				for (int i = itemsCount - 1; i >= 0; i--)
				{
					CatalogProduct product = _parentProducts.GetItemByPosition(i);
					if (!string.IsNullOrEmpty(product.ParentArticle))
					{
						_parentProducts.DeleteByPosition(i);
						continue;
					}

					items.Insert(1, string.Format("{0} ({1})", product.Name, product.Article));
				}
			}
			catch (WebResponseException exc)
			{
				Dialogs.ShowError(this, exc.Message);
			}
			finally
			{
				// Runs even after the early returns. Setting SelectedIndex raises
				// ProcessParentChange through the SelectedIndexChanged handler.
				this.ParentArticleBox.SelectedIndex = 0;
				if (!_defaultParentProductSelected)
				{
					_defaultParentProductSelected = true;

					if (_defaultParentProduct != null)
					{
						// Matches the default parent by article and selects position + 1 to skip
						// the placeholder.
						int itemsCount = _parentProducts.ItemsCount;
						for (int i = 0; i < itemsCount; i++)
						{
							CatalogProduct product = _parentProducts.GetItemByPosition(i);
							if (product.Article == _defaultParentProduct.Article)
							{
								this.ParentArticleBox.SelectedIndex = i + 1;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A child's article is derived from its parent. A top-level article is derived from the
		/// selected brand's id, or from Guid.Empty plus the typed text when no list item is
		/// selected. After a WebResponseException the article box is left empty.
		/// </summary>
		private void RefreshArticle()
		{
			string result = string.Empty;

			try
			{
				if (this.ParentArticleBox.SelectedIndex != 0)
				{
                    CatalogProduct parent = _parentProducts.GetItemByPosition(this.ParentArticleBox.SelectedIndex - 1);
					result = _project.BuildArticleForChildProduct(parent);
				}
				else
				{
					result = _project.BuildArticleForParentProduct(
						this.BrendBox.SelectedIndex >= 0 ? _brends.GetItemByPosition(this.BrendBox.SelectedIndex).Id : Guid.Empty,
						this.BrendBox.Text, false);
				}
			}
			catch (WebResponseException exc)
			{
				Dialogs.ShowError(this, exc.Message);
			}

			this.ArticleBox.Text = result;
		}

		private void BrendBox_TextChanged(object sender, EventArgs e)
		{
			this.ProcessBrendChange();
		}

		/// <summary>
		/// Index 0 (no parent) hides the autoname controls, moves NameBox up into their row, turns
		/// auto-update on and sets price 1. With a parent chosen, the category controls are hidden,
		/// auto-update is copied from the parent and the price is set to 0.
		/// </summary>
		private void ProcessParentChange()
		{
			if (this.ParentArticleBox.SelectedIndex == 0)
			{
				string defChildOptions = string.Empty;

				this.ChildOptionsBox.Text = defChildOptions;
                
				this.AttributesBox.Text = string.Empty;
				this.AttributeValuesBox.Text = string.Empty;
                this.ProductPublishBox.Text = ProductPublishParser.BuildProductPublish(true);

                this.ProcessNameChange();

                this.AutonameKindBox.Visible = false;
                this.AutonameVolumeBox.Visible = false;
                this.AutonameTesterCheck.Visible = false;
                this.NameBox.Top = this.AutonameKindBox.Top;

                this.AutoupdateCheck.Checked = true;
                this.PriceBox.Text = "1";
			}
			else
			{
				this.ChildOptionsBox.Text = string.Empty;

				this.AttributesBox.Text = string.Empty;
				this.AttributeValuesBox.Text = string.Empty;
                this.ProductPublishBox.Text = ProductPublishParser.BuildProductPublish(true);
				this.PictureBox.Text = string.Empty;

				this.CategoryLabel.Visible = false;
				this.MenRadio.Visible = false;
				this.WomenRadio.Visible = false;
				this.UnisexRadio.Visible = false;

				if (this.ParentArticleBox.SelectedIndex != 0)
				{
					CatalogProduct parentProduct = _parentProducts.GetItemByPosition(this.ParentArticleBox.SelectedIndex - 1);
					this.AutoupdateCheck.Checked = parentProduct.Autoupdate;
				}
				this.PriceBox.Text = "0";
			}
		}

		/// <summary>
		/// Only top-level products get a picture name proposed from the product name; child
		/// products keep the picture cleared by ProcessParentChange.
		/// </summary>
		private void ProcessNameChange()
		{
			if (this.ParentArticleBox.SelectedIndex == 0)
			{
				this.PictureBox.Text = Project.ProposePictureName(this.NameBox.Text);
			}
		}

		private void ParentLabelBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ProcessParentChange();
		}

		private void NameBox_TextChanged(object sender, EventArgs e)
		{
			this.ProcessNameChange();
		}

		private void RefreshBox_Click(object sender, EventArgs e)
		{
			this.RefreshArticle();
		}

		private void ShowCategoryFlagsDialog()
		{

		}

		private void SetCategoryFlagsButton_Click(object sender, EventArgs e)
		{
			ShowCategoryFlagsDialog();
		}
		#endregion

        #region Autoname

	    /// <summary>
	    /// Builds the name from kind, volume and tester, skipping index 0 of each combo box because
	    /// it is a placeholder. The parenthesised part is cut from the kind for every item but the
	    /// last one. Example: "туалетная вода (edt)" with "100мл" gives "туалетная вода 100мл".
	    /// Writing NameBox.Text then raises NameBox_TextChanged.
	    /// </summary>
	    private void ExecuteAutoname()
        {
            string pname = string.Empty;

            if (this.AutonameKindBox.SelectedIndex > 0)
            {
                pname = this.AutonameKindBox.SelectedItem as string;
                if (this.AutonameKindBox.SelectedIndex != this.AutonameKindBox.Items.Count - 1)
                {
                    int index = pname.IndexOf('(');
                    int indexc = pname.IndexOf(')');
                    // When ')' is the last character nothing follows it, so only the text before
                    // '(' is kept.
                    if (index >= 0)
                        pname = pname.Substring(0, index) +
                            ((indexc < pname.Length - 1) ? pname.Substring(indexc + 1) : string.Empty);
                }
                pname = pname.Trim();
            }

            if (this.AutonameVolumeBox.SelectedIndex > 0)
                pname = pname + " " + this.AutonameVolumeBox.SelectedItem;

            if (this.AutonameTesterCheck.Checked)
            {
                pname = pname + " " + Properties.Resources.PM_CATALOG_RECORD_ADD_TESTER;
            }

            this.NameBox.Text = pname;
        }

        private void AutonameKindBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ExecuteAutoname();
        }

        private void AutonameVolumeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ExecuteAutoname();
        }

        private void AutonameTesterCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.ExecuteAutoname();
        }
        #endregion

        #region Resources cleaning

        /// <summary>
        /// Disposes the designer components container when it exists, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
