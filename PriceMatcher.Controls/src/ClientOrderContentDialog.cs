/*
 * Shows a read-only list of one client order's positions, each with quantity, frozen price, line
 * sum and comment, plus the position count and the order total. The constructor only stores the
 * project and content. The list is filled on Load through Initialize, which reads quantity and
 * comment from each product's Tag and pairs product i with FrozenRetailPrices[i].
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using FENVINEX.Basement;
using PriceMatcher.Controls.Properties;
using PriceMatcher.Core;

namespace PriceMatcher.Controls
{
	/// <summary>
	/// Просмотр содержимого заказа клиента: позиции с количеством, ценой и комментарием.
	/// </summary>
	public partial class ClientOrderContentDialog : RestorableForm
	{
		private Project _project;
		private ClientOrderContent _content;

		public ClientOrderContentDialog(Project project, ClientOrderContent content)
		{
			_project = project;
			_content = content;
			InitializeComponent();
		}

		private void Initialize()
		{
			INamedHierarchy<PointOfSale> pointsOfSales = _project.GetAllPointsOfSales(false);
			Text = string.Format("{0}: {1}", Text, _content.Order.GetNumberAsString(pointsOfSales));

			ContentBox.BeginUpdate();
			ContentBox.Items.Clear();
			for (int i = 0; i < _content.Products.Count; i++)
			{
				CatalogProduct product = _content.Products[i];
				ClientOrderContentProductInfo info = product.Tag as ClientOrderContentProductInfo;
				// A product whose Tag is not a ClientOrderContentProductInfo shows quantity 0, so
				// its line sum is 0 and its comment is empty.
				int quantity = info == null ? 0 : info.Stock;
				double price = _content.FrozenRetailPrices[i];
				ListViewItem item = new ListViewItem(product.Article);
				item.SubItems.Add(product.Name);
				item.SubItems.Add(quantity.ToString(CultureInfo.CurrentUICulture));
				// "0.##" rounds to at most two decimals and drops trailing zeros: 12.3456 shows as
				// 12.35 and 12.0 as 12.
				item.SubItems.Add(price.ToString("0.##", CultureInfo.CurrentUICulture));
				item.SubItems.Add((price * quantity).ToString("0.##", CultureInfo.CurrentUICulture));
				item.SubItems.Add(info == null ? string.Empty : info.Comment);
				item.Tag = product;
				ContentBox.Items.Add(item);
			}
			ContentBox.EndUpdate();

			CountLabel.Text = string.Format(Resources.PM_CONTROLS_CLIENTORDERBOX_CONTENT_PRODUCTS_COUNT, _content.Products.Count);
			// The total comes from the content's own sum, not from the line sums shown above, and
			// is followed by the currency symbol of culture 1049.
			SumBox.Text = string.Format("{0} {1}",
				_content.GetSumInRubles(pointsOfSales).ToString(CultureInfo.CurrentUICulture),
				CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol);
		}

		private void ClientOrderContentDialog_Load(object sender, EventArgs e)
		{
			Initialize();
		}

		private void CloseDialogButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
