/*
 * Shows one client order's positions and lets the user change a single position's quantity or
 * delete positions, writing each change straight to the project. Adding positions closes the
 * dialog with ClosedToAddPosition set, so the caller can open the catalog. The constructor stores
 * its arguments and derives _changesAllowed from the order state. Load calls Initialize, which
 * fills the header fields, optionally recalculates delivery and fee, and then calls ReadContent.
 * After every edit ReadContent fetches the order and its content again, rebuilds the list and
 * keeps the selection. _changed records any stored write, and FormClosing uses it to turn any
 * close into DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using FENVINEX.Basement;
using FENVINEX.ExternalData;
using PriceMatcher.Controls.Properties;
using PriceMatcher.Core;

namespace PriceMatcher.Controls
{
	/// <summary>
	/// Содержимое заказа клиента: позиции с количеством и ценой. Количество меняется и позиции
	/// удаляются сразу в проекте; для добавления позиций диалог закрывается с ClosedToAddPosition.
	/// </summary>
	public partial class ClientOrderDialog : RestorableForm
	{
		#region Поля

		private Project _project;
		private RegistryEx _registry;
		private ClientOrder _order;
		private ClientOrderContent _content;
		/// <summary>
		/// Read once in the constructor and passed to every project call that needs points of sale.
		/// </summary>
		private INamedHierarchy<PointOfSale> _pointsOfSales;
		private bool _justCreated;
		/// <summary>
		/// When true, delivery cost and fee are recalculated on load and after each content change.
		/// </summary>
		private bool _refreshDeliveryCostAndFee;
		/// <summary>
		/// False for Approved or Cancelled orders. In that case the quantity box and the add,
		/// change and delete buttons stay disabled.
		/// </summary>
		private bool _changesAllowed;
		/// <summary>
		/// Set only after a project write returns without throwing.
		/// </summary>
		private bool _changed;
		private bool _closedToAddPosition;

		#endregion

		#region Свойства

		/// <summary>
		/// Диалог закрыт, чтобы перейти в каталог и добавить позиции в заказ.
		/// </summary>
		public bool ClosedToAddPosition
		{
			get { return _closedToAddPosition; }
			set { _closedToAddPosition = value; }
		}

		#endregion

		public ClientOrderDialog(Project project, RegistryEx registry, ClientOrder order, bool justCreated, bool refreshDeliveryCostAndFee)
		{
			_project = project;
			_registry = registry;
			_order = order;
			_justCreated = justCreated;
			_refreshDeliveryCostAndFee = refreshDeliveryCostAndFee;
			_pointsOfSales = _project.GetAllPointsOfSales(false);
			_changesAllowed = order.State != ClientOrderStates.Approved && order.State != ClientOrderStates.Cancelled;
			_changed = false;
			_closedToAddPosition = false;
			InitializeComponent();
		}

		#region Вспомогательные методы

		private void Initialize()
		{
			// Appends the order number to the designer title. This happens once, because
			// Initialize runs only from Load.
			Text = string.Format("{0}: {1}", Text, _order.GetNumberAsString(_pointsOfSales));
			if (_order.ClientId != Guid.Empty)
			{
				Client client = _project.GetClient(_order.ClientId, _pointsOfSales);
				if (client != null)
				{
					ClientBox.Text = client.FullName;
				}
			}
			// The site name is shown only when the order's point-of-sale Id exists in the
			// hierarchy; otherwise the box stays empty.
			if (_pointsOfSales.ContainsId(_order.PointOfSaleId))
			{
				SiteBox.Text = _pointsOfSales[_order.PointOfSaleId].Name;
			}
			DateBox.Text = _order.Date.ToString(CultureInfo.CurrentUICulture);

			QuantityBox.Enabled = _changesAllowed;
			AddPositionButton.Enabled = _changesAllowed;

			if (_refreshDeliveryCostAndFee && _changesAllowed)
			{
				RefreshDeliveryCostAndFee();
			}
			ReadContent();

			// A new order has no positions yet, so the way to the catalog comes first.
			if (_justCreated && _changesAllowed)
			{
				ActiveControl = AddPositionButton;
			}
		}

		/// <summary>
		/// Перечитывает заказ и его содержимое и заполняет список позиций.
		/// </summary>
		private void ReadContent()
		{
			// The order is fetched again by Id so that later calls see what earlier writes stored.
			// If the lookup gives null, the held order is kept.
			ClientOrder order = _project.GetClientOrder(_order.Id);
			if (order != null)
			{
				_order = order;
			}
			bool failed;
			// A failed read shows a warning, but the list is still filled from whatever content
			// was returned.
			_content = _project.GetClientOrderContents(_order, _project.GetUndefinedBrend().Id, out failed);
			if (failed)
			{
				Dialogs.ShowWarning(this, Resources.PM_CONTROLS_CLIENTORDERBOX_ORDER_FAILED);
			}

			// The selected product Id is taken before the list is cleared, so the same product is
			// selected again after refilling. When several items are selected, only the first is
			// kept.
			Guid selectedId = ContentBox.SelectedItems.Count > 0 ? ((CatalogProduct)ContentBox.SelectedItems[0].Tag).Id : Guid.Empty;
			ContentBox.BeginUpdate();
			ContentBox.Items.Clear();
			for (int i = 0; i < _content.Products.Count; i++)
			{
				CatalogProduct product = _content.Products[i];
				int quantity = GetQuantity(product);
				// FrozenRetailPrices is indexed in step with Products, so both lists must have the
				// same order and length.
				double price = _content.FrozenRetailPrices[i];
				ListViewItem item = new ListViewItem(product.Article);
				item.SubItems.Add(product.Name);
				item.SubItems.Add(quantity.ToString(CultureInfo.CurrentUICulture));
				item.SubItems.Add(price.ToString("0.##", CultureInfo.CurrentUICulture));
				item.SubItems.Add((price * quantity).ToString("0.##", CultureInfo.CurrentUICulture));
				item.Tag = product;
				ContentBox.Items.Add(item);
				if (product.Id == selectedId)
				{
					item.Selected = true;
				}
			}
			ContentBox.EndUpdate();

			CountLabel.Text = string.Format(Resources.PM_CONTROLS_CLIENTORDERBOX_CONTENT_PRODUCTS_COUNT, _content.Products.Count);
			SumBox.Text = string.Format("{0} {1}",
				_content.GetSumInRubles(_pointsOfSales).ToString(CultureInfo.CurrentUICulture),
				CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol);
			// Called again because rebuilding the items changes the selection. This updates the
			// button states and the quantity box.
			ProcessSelectionChange();
		}

		private static int GetQuantity(CatalogProduct product)
		{
			ClientOrderContentProductInfo info = product.Tag as ClientOrderContentProductInfo;
			// A product without ClientOrderContentProductInfo in its Tag counts as quantity 0.
			return info == null ? 0 : info.Stock;
		}

		private void ProcessSelectionChange()
		{
			bool oneSelected = ContentBox.SelectedItems.Count == 1;
			ChangeQuantityButton.Enabled = _changesAllowed && oneSelected;
			DeletePositionButton.Enabled = _changesAllowed && ContentBox.SelectedItems.Count > 0;
			if (oneSelected)
			{
				int quantity = GetQuantity((CatalogProduct)ContentBox.SelectedItems[0].Tag);
				// The value is clamped to the box range set in the designer, 1 to 100000: quantity
				// 0 shows as 1, and 250000 shows as 100000.
				QuantityBox.Value = Math.Max(QuantityBox.Minimum, Math.Min(QuantityBox.Maximum, quantity));
			}
		}

		private void ChangeQuantity()
		{
			if (ContentBox.SelectedItems.Count != 1)
			{
				return;
			}
			CatalogProduct product = (CatalogProduct)ContentBox.SelectedItems[0].Tag;
			int quantity = (int)QuantityBox.Value;
			// Nothing is written when the box still shows the stored quantity.
			if (quantity == GetQuantity(product))
			{
				return;
			}

			Cursor = Cursors.WaitCursor;
			try
			{
				_project.SetClientOrderProductQuantity(_order, product.Id, quantity, true, _pointsOfSales);
				_changed = true;
				OnContentChanged();
			}
			catch (PMClientOrderException ex)
			{
				Dialogs.ShowError(this, ex.Message);
			}
			catch (WebResponseException ex)
			{
				Dialogs.ShowError(this, ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
				// The finally block re-reads the content even after an error, so the list shows
				// what the project holds. OnContentChanged may already have re-read it, in which
				// case it runs twice.
				ReadContent();
			}
		}

		private void DeleteSelectedPositions()
		{
			if (ContentBox.SelectedItems.Count == 0)
			{
				return;
			}
			if (Dialogs.ShowWarning(this, Resources.PM_CONTROLS_CLIENTORDERBOX_CONTENT_PRODUCTS_DELETE_PROMPT, MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}

			// The Ids are collected before any deletion, so the loop does not depend on list items
			// that a later re-read rebuilds.
			List<Guid> productsIds = new List<Guid>();
			foreach (ListViewItem item in ContentBox.SelectedItems)
			{
				productsIds.Add(((CatalogProduct)item.Tag).Id);
			}

			Cursor = Cursors.WaitCursor;
			try
			{
				INamedHierarchy<Dealer> dealers = _project.GetAllDealers(true);
				foreach (Guid productId in productsIds)
				{
					_project.DeleteFromClientOrder(_order, productId, _pointsOfSales, dealers);
					// The flag is set after each deletion. If a later deletion throws, the earlier
					// ones stay stored and the flag stays set.
					_changed = true;
				}
				OnContentChanged();
			}
			catch (PMClientOrderException ex)
			{
				Dialogs.ShowError(this, ex.Message);
			}
			catch (WebResponseException ex)
			{
				Dialogs.ShowError(this, ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
				ReadContent();
			}
		}

		/// <summary>
		/// Runs only when the refresh flag is on. The content is re-read first, so the
		/// recalculation uses the new sum and position count.
		/// </summary>
		private void OnContentChanged()
		{
			if (_refreshDeliveryCostAndFee)
			{
				ReadContent();
				RefreshDeliveryCostAndFee();
			}
		}

		/// <summary>
		/// Пересчитывает на сайте стоимость доставки и наложенного платежа по городу и региону
		/// клиента, сумме и числу позиций, и записывает их в заказ.
		/// </summary>
		private void RefreshDeliveryCostAndFee()
		{
			// Internal orders and orders without a client are left unchanged.
			if (_order.Kind == ClientOrderKind.Internal || _order.ClientId == Guid.Empty)
			{
				return;
			}
			Client client = _project.GetClient(_order.ClientId, _pointsOfSales);
			if (client == null)
			{
				return;
			}

			if (_project.OnBeginProgress != null)
			{
				_project.OnBeginProgress(Resources.PM_CONTROLS_CLIENTORDERBOX_ORDER_DELIVERYCOSTANDFEE_READ);
			}
			try
			{
				Dictionary<int, KeyValuePair<string, string>> cities;
				Dictionary<int, string> regions;
				Dictionary<int, string> countries;
				Dictionary<int, int> citiesRegions;
				Dictionary<int, int> regionsCountries;
				_project.ReadShowcaseGeoData(out cities, out regions, out countries, out citiesRegions, out regionsCountries, true);

				// The client's city is matched by name, ignoring case under the current culture,
				// and the first match wins. With no match the code stays empty.
				string cityEmsCode = string.Empty;
				foreach (KeyValuePair<string, string> city in cities.Values)
				{
					if (string.Equals(city.Key, client.City, StringComparison.CurrentCultureIgnoreCase))
					{
						cityEmsCode = city.Value;
						break;
					}
				}
				// The region Id stays -1 when no region name matches the client's region.
				int regionId = -1;
				foreach (KeyValuePair<int, string> region in regions)
				{
					if (string.Equals(region.Value, client.Region, StringComparison.CurrentCultureIgnoreCase))
					{
						regionId = region.Key;
						break;
					}
				}

				// Prices times quantities: prices 100 and 50.5 with quantities 2 and 1 give 250.5.
				double retailSum = 0;
				for (int i = 0; i < _content.Products.Count; i++)
				{
					retailSum += _content.FrozenRetailPrices[i] * GetQuantity(_content.Products[i]);
				}

				double delivery;
				double fee;
				_project.CalculateDeliveryCostAndFee(client.City, cityEmsCode, regionId, retailSum, _content.Products.Count,
					_order.DeliveryKind, _order.PaymentKind, out delivery, out fee);
				// Delivery and fee are written separately, and only when the calculation gave a
				// value of zero or more.
				if (delivery >= 0)
				{
					_project.SetClientOrderDelivery(_order, delivery, true, _pointsOfSales);
					_changed = true;
				}
				if (fee >= 0)
				{
					_project.SetClientOrderFee(_order, fee, true, _pointsOfSales);
					_changed = true;
				}
			}
			catch (PMClientOrderException ex)
			{
				Dialogs.ShowError(this, ex.Message);
			}
			catch (WebResponseException ex)
			{
				Dialogs.ShowError(this, ex.Message);
			}
		}

		#endregion

		#region Обработчики событий

		private void ClientOrderDialog_Load(object sender, EventArgs e)
		{
			Initialize();
		}

		private void ClientOrderDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Changes are already stored, so the list behind the dialog is refreshed however it
			// is closed.
			if (_changed && DialogResult != DialogResult.OK)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void ContentBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProcessSelectionChange();
		}

		private void ContentBox_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key acts only while the delete button is enabled, so it follows the same
			// selection and state rules.
			if (e.KeyCode == Keys.Delete && DeletePositionButton.Enabled)
			{
				DeleteSelectedPositions();
			}
		}

		private void ChangeQuantityButton_Click(object sender, EventArgs e)
		{
			ChangeQuantity();
		}

		private void DeletePositionButton_Click(object sender, EventArgs e)
		{
			DeleteSelectedPositions();
		}

		private void AddPositionButton_Click(object sender, EventArgs e)
		{
			// The flag is set before closing so the caller can read it once the dialog returns OK.
			_closedToAddPosition = true;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CloseDialogButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion
	}
}
