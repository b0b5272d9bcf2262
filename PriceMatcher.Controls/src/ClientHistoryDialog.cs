/*
 * Lets the user pick a client and shows that client's address, phone and order history, passing
 * order expansion requests on to the callback given to the constructor. On Load, Initialize fills
 * the combo box with the sorted clients, sets up HistoryBox and then selects the starting client.
 * Both Validating and SelectedIndexChanged call ProcessClientChange, which turns the selection or
 * the typed text into a client and refreshes the fields and the history. While _initialized is
 * false, ProcessClientChange keeps the current _client instead of resolving a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriceMatcher.Core;
using FENVINEX.Basement;
using System.ComponentModel;
using DevComponents.Editors;

namespace PriceMatcher.Controls
{
	public partial class ClientHistoryDialog : RestorableForm
	{
		#region Private fields

		private readonly Project _project;
		private readonly RegistryEx _registry;

		private Client _client;

		private IDictionary<Guid, Client> _allClients;

		private bool _initialized;
		/// <summary>
		/// Index of the last combo item handled by ProcessClientChange; -1 means no item is
		/// selected.
		/// </summary>
		private int _beforeIndex;

		private readonly OrderReadyToBeExpandedDelegate _onOrderReadyToBeExpanded;

		/// <summary>
		/// Kept in the same order as the ClientBox items, so a combo index can be used directly as
		/// an index into this list.
		/// </summary>
		private List<Client> _sortClients;

		#endregion

		#region Constructors

		public ClientHistoryDialog(Project project, RegistryEx registry, Client client, OrderReadyToBeExpandedDelegate onOrderReadyToBeExpanded)
		{
			_onOrderReadyToBeExpanded += onOrderReadyToBeExpanded;

			_project = project;
			_registry = registry;
			_client = client;

			InitializeComponent();
		}

		#endregion

		#region Properties

		public Client Client
		{
			// Fetches the client again from the project by id on every read instead of returning
			// the cached object; returns null if no client is chosen.
			get { return _client != null ? _project.GetClient(_client.Id, _project.GetAllPointsOfSales(false)) : null; }
		}

		#endregion

		#region Methods (event handlers)

		private void HistoryBox_Refreshing(DateTime periodStart, DateTime periodFinish, int ordersCount)
		{
			Cursor = Cursors.WaitCursor;
		}

		private void HistoryBox_Refreshed(double sumInRubles, double sumInRublesWithoutDeliveryCostAndFee)
		{
			Cursor = Cursors.Default;
		}

		private void ClientHistoryDialog_Load(object sender, EventArgs e)
		{
			Initialize();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ClientBox_Validating(object sender, CancelEventArgs e)
		{
			ProcessClientChange();
		}

		private void ClientBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ProcessClientChange();
		}
		
		#endregion

		#region Methods (private)

		private void Initialize()
		{
			_initialized = false;
			_beforeIndex = -1;

			_allClients = _project.GetClients(null, _project.GetAllPointsOfSales(false));

			_sortClients = new List<Client>();
			foreach (Client c in _allClients.Values)
				_sortClients.Add(c);

			_sortClients.Sort();

			int selectedIndex = -1;
			Dictionary<string, bool> clientNames = new Dictionary<string, bool>();
			List<ComboItem> clientItems = new List<ComboItem>();
			for (int i = 0; i < _sortClients.Count; i++)
			{
				Client c = _sortClients[i];

				// Combo items need distinct texts, so a name counts as free only if it is not yet
				// in clientNames.
				string s = StringsProcessing.ProposeNonduplicateName(c.FullName, delegate(string x) { return !clientNames.ContainsKey(x); });

				clientNames.Add(s, true);
				clientItems.Add(new ComboItem(s));
				// The index is a position in the sorted list, which is also the item's position in
				// the combo box.
				if (_client != null && c.Id == _client.Id)
					selectedIndex = i;
			}

			ClientBox.BeginUpdate();
			try
			{
				ClientBox.Items.AddRange(clientItems.Cast<object>().ToArray());
			}
			finally
			{
				ClientBox.EndUpdate();
			}

			HistoryBox.Initialize(_project, HistoryBox_Refreshing, null, HistoryBox_Refreshed, null, new OrderReadyToBeExpandedDelegate(HistoryBox_OrderReadyToBeExpanded), _registry, null, null);

			// Set before choosing the item so that the SelectedIndexChanged this raises resolves
			// the client from _sortClients and loads its history.
			_initialized = true;

			if (selectedIndex >= 0)
				ClientBox.SelectedIndex = selectedIndex;
		}

		private void ProcessClientChange()
		{
			// Both Validating and SelectedIndexChanged land here, so work is redone only when the
			// selected index differs from the last one handled, or no item is selected but text is typed.
			if (ClientBox.SelectedIndex == _beforeIndex && (_beforeIndex >= 0 || string.IsNullOrEmpty(ClientBox.Text.Trim())))
				return;

			_beforeIndex = ClientBox.SelectedIndex;
			if (_initialized)
			{
				_client = null;
				if (_beforeIndex >= 0)
				{
					_client = _sortClients[_beforeIndex];
				}
				else if (!string.IsNullOrEmpty(ClientBox.Text.Trim()))
				{
					// The first client whose name is similar to the typed text is chosen; if its
					// full name differs from the text, the text is replaced with it while
					// _initialized is off, so events raised by that change do not resolve the
					// client again.
					foreach (Client client in _sortClients)
					{
						if (client.IsNameSimilarTo(ClientBox.Text))
						{
							_client = client;
							if (_client.FullName.Equals(ClientBox.Text))
								break;

							_initialized = false;
							ClientBox.Text = _client.FullName;
							_initialized = true;
							break;
						}
					}
				}
			}

			if (_client != null)
			{
				AddressBox.Text = _client.Address;
				PhoneBox.Text = _client.Phone;
				HistoryBox.RefreshClientOrders(null, null, ClientOrderStatus.None, false, null, -1, ClientOrderSearchType.ClientId, _client.Id.ToString());
			}
			else
			{
				// No match was found, so the details are cleared and the history list is emptied.
				AddressBox.ResetText();
				PhoneBox.Text = string.Empty;
				HistoryBox.Items.Clear();
			}
		}

		private void HistoryBox_OrderReadyToBeExpanded(Guid clientOrderId)
		{
			OrderReadyToBeExpandedDelegate temp = _onOrderReadyToBeExpanded; // Для потокобезопасности обхода.
			if (temp != null)
				temp(clientOrderId);
		}

		#endregion
	}
}
