/*
 * Runs the orders, clients and suppliers areas of the project window: InitializeOrders binds them
 * once a project is open, ReleaseOrders stops their loads and listeners before it closes, and
 * _ordersInitialized gates the list loads in between. A single ClientsOrdersBox moves between the
 * orders panel, where the ribbon's filters and search drive it, and the supplier panel, where it
 * lists the client orders of the selected supplier order. The clients list and the supplier list
 * load on worker threads through BackgroundListRefresh, which numbers each load so that stopped or
 * replaced results are dropped. Commands read the selected rows' Tags, call the project, then
 * reload the affected list. New web-shop orders are reported from another thread and handed to the
 * UI thread with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using FENVINEX.Basement;
using PriceMatcher.Controls;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    public partial class ProjectForm : RibbonRestorableFormEx
    {
        #region Заказы, клиенты, поставщики: состояние

        /// <summary>
        /// What the supplier area's list (DistributorOrdersBox) shows: there is no window of its own for the
        /// supplier dictionary and the balance journal, so they use this list with other column captions.
        /// </summary>
        private enum DealersListMode
        {
            /// <summary>
            /// Mode whose rows carry a DistributorOrder in the Tag; the other two modes put Dealer
            /// and DealerBalanceHistory objects there, and the open, delete and print commands
            /// choose their action by the Tag's type.
            /// </summary>
            DistributorOrders,
            Dictionary,
            BalanceJournal
        }

        /// <summary>
        /// Registry node for this form's own order settings: the index of the count box and the
        /// height of the lower list on the «Поставщики» tab. The filters themselves are kept under
        /// ClientsOrdersBox.RegistryNode.
        /// </summary>
        private const string OrdersRegistryNode = "ProjectForm\\Orders";

        /// <summary>
        /// Set by InitializeOrders once the project is open; until then the filters and date boxes only
        /// change their own state.
        /// </summary>
        private bool _ordersInitialized;
        /// <summary>
        /// Set while the filter lists are filled, so their SelectedIndexChanged handlers start no refresh.
        /// </summary>
        private bool _ordersFiltersLoading;
        /// <summary>
        /// Whether the order list in OrdersPanel holds the orders of the ribbon's filters; reset when the
        /// list moves to the supplier area.
        /// </summary>
        private bool _clientOrdersListLoaded;
        /// <summary>
        /// The project whose new-order events were subscribed in InitializeOrders; ReleaseOrders
        /// unsubscribes from this one, not from whatever _project holds at that time.
        /// </summary>
        private Project _ordersListenedProject;
        /// <summary>
        /// Points of sale and managers behind the site and manager filters, in the combo order after the
        /// «[не важно]» item (index 0).
        /// </summary>
        private List<PointOfSale> _ordersSiteFilterItems = new List<PointOfSale>();
        private List<User> _ordersCreatorFilterItems = new List<User>();

        /// <summary>
        /// Current content of DistributorOrdersBox: RefreshDealersList picks its query by this
        /// value, and ShowDealersList clears the rows when it changes.
        /// </summary>
        private DealersListMode _dealersListMode = DealersListMode.DistributorOrders;
        /// <summary>
        /// Column captions the designer gave DistributorOrdersBox, restored when it shows supplier orders again.
        /// </summary>
        private string[] _distributorOrdersColumnsTexts;

        /// <summary>
        /// Both are created on first use by the ClientsRefresh and DealersRefresh properties.
        /// </summary>
        private BackgroundListRefresh _clientsRefresh;
        private BackgroundListRefresh _dealersRefresh;

        /// <summary>
        /// Loads a list's rows on a worker thread while the «Обновить» button is replaced by the spinner and
        /// «Отмена». One load runs at a time (the project has one connection). A stopped load is left to
        /// finish on its own and its rows are dropped.
        /// </summary>
        private sealed class BackgroundListRefresh
        {
            private readonly ListView _box;
            private readonly Control _refreshButton;
            private readonly Control _stopButton;
            private readonly CircularProgress _progress;
            /// <summary>
            /// Worker of the latest Start, kept so that Wait can join it even after Stop.
            /// </summary>
            private Thread _thread;
            /// <summary>
            /// Load counter: Start and Stop each raise it, and a finished load whose number no
            /// longer matches is dropped in Finish. For example, Start gives 1, Stop raises it to
            /// 2, and the rows of load 1 that arrive later are thrown away. Finish reads it on the
            /// list's thread through BeginInvoke.
            /// </summary>
            private int _generation;

            public BackgroundListRefresh(ListView box, Control refreshButton, Control stopButton, CircularProgress progress)
            {
                _box = box;
                _refreshButton = refreshButton;
                _stopButton = stopButton;
                _progress = progress;
            }

            public void Start(Func<List<ListViewItem>> load)
            {
                // Blocks until the previous load's thread ends, so two loads never query the
                // project at once; after a Stop this can make the caller wait for the dropped load
                // to finish.
                Wait();
                // The new load's number is captured here and carried by the thread into Finish.
                int generation = ++_generation;
                // Swaps «Обновить» for the spinner and «Отмена» before the thread starts.
                ShowProgress(true);
                _thread = new Thread(() => Load(load, generation));
                // A background thread does not keep the process alive if the application exits
                // while it runs.
                _thread.IsBackground = true;
                _thread.Name = _box.Name + "RefreshThread";
                _thread.Start();
            }

            public void Stop()
            {
                // Only the number changes; the thread keeps running, and Finish drops its result
                // because its number is now old.
                _generation++;
                ShowProgress(false);
            }

            /// <summary>
            /// Waits for a load still running (also a stopped one), so nothing queries a closed project.
            /// </summary>
            public void Wait()
            {
                if (_thread != null && _thread.IsAlive)
                {
                    // Join runs on the calling thread. Start calls this, and so does ReleaseOrders
                    // before the project closes.
                    _thread.Join();
                }
                _thread = null;
            }

            /// <summary>
            /// Runs on the worker thread, but only the load delegate runs here; the list itself is
            /// filled later on the list's own thread.
            /// </summary>
            private void Load(Func<List<ListViewItem>> load, int generation)
            {
                List<ListViewItem> items = null;
                string error = null;
                try
                {
                    items = load();
                }
                catch (FENVINEXException ex)
                {
                    // A FENVINEXException from the load becomes a message for Finish to show, and
                    // the rows stay null in that case.
                    error = ex.Message;
                }
                // A disposed list, or one without a window handle, cannot take BeginInvoke, so the
                // result is discarded here.
                if (_box.IsDisposed || !_box.IsHandleCreated)
                {
                    return;
                }
                // BeginInvoke queues Finish on the list's UI thread and returns at once, so the
                // worker ends without waiting for the list to be filled.
                _box.BeginInvoke(new MethodInvoker(() => Finish(items, error, generation)));
            }

            private void Finish(List<ListViewItem> items, string error, int generation)
            {
                // A stopped or replaced load returns here and leaves the buttons as Stop or the
                // newer Start set them.
                if (generation != _generation)
                {
                    return;
                }
                ShowProgress(false);
                // On error the old rows stay in the list.
                if (error != null)
                {
                    Dialogs.ShowError(_box.FindForm(), error);
                    return;
                }
                // The old rows are cleared only now, so they stay visible during the load;
                // BeginUpdate and EndUpdate keep the list from redrawing while all rows are
                // replaced.
                _box.BeginUpdate();
                _box.Items.Clear();
                _box.Items.AddRange(items.ToArray());
                _box.EndUpdate();
            }

            private void ShowProgress(bool running)
            {
                // The refresh button and the stop button take turns, and the spinner's animation
                // is switched together with its visibility.
                _refreshButton.Visible = !running;
                _stopButton.Visible = running;
                _progress.Visible = running;
                _progress.IsRunning = running;
            }
        }

        /// <summary>
        /// Created on first use with the clients list and its buttons. The same instance serves
        /// every later load and ReleaseOrders, which is what lets its Stop and Wait reach the
        /// running load.
        /// </summary>
        private BackgroundListRefresh ClientsRefresh
        {
            get
            {
                if (_clientsRefresh == null)
                {
                    _clientsRefresh = new BackgroundListRefresh(ClientsBox, RefreshClientsButton, ClientsRefreshStopButton, ClientsRefreshProgress);
                }
                return _clientsRefresh;
            }
        }

        /// <summary>
        /// Same for DistributorOrdersBox, which all three supplier modes share, so a load in one
        /// mode waits for, or drops, a load of another mode.
        /// </summary>
        private BackgroundListRefresh DealersRefresh
        {
            get
            {
                if (_dealersRefresh == null)
                {
                    _dealersRefresh = new BackgroundListRefresh(DistributorOrdersBox, RefreshDistributorOrdersButton, DistributorOrdersRefreshStopButton, DistributorOrdersRefreshProgress);
                }
                return _dealersRefresh;
            }
        }

        #endregion

        #region Заказы, клиенты, поставщики: подключение к проекту

        /// <summary>
        /// Called once the project is open: binds the order list to the project (its refresh callbacks,
        /// the date boxes, the registry), fills the site and manager filters and listens for new web-shop
        /// orders. Safe to call again after a reconnect.
        /// </summary>
        private void InitializeOrders()
        {
            // ClientOrdersBox.Initialize adds its callbacks with +=, so earlier ones are dropped first.
            ClientsOrdersBox.OnRefreshing = null;
            ClientsOrdersBox.OnProgress = null;
            ClientsOrdersBox.OnRefreshed = null;
            ClientsOrdersBox.OnStop = null;
            ClientsOrdersBox.OnOrderReadyToBeExpanded = null;
            // Only the refreshing, refreshed and stop callbacks are handled here; the progress
            // callback is passed as null. The two date boxes given here are the ones whose
            // ValueChanged and LockUpdateChanged handlers below reload the list.
            ClientsOrdersBox.Initialize(_project, ClientsOrdersBox_OnRefreshing, null, ClientsOrdersBox_OnRefreshed, ClientsOrdersBox_OnStop,
                ExpandClientOrder, _registry, ClientOrderDateFilterStartBox, ClientOrderDateFilterEndBox);

            // While this is set, the SelectedIndexChanged handlers fired by the assignments below
            // neither reload the list (RefreshClientOrdersList returns) nor save the count index
            // to the registry.
            _ordersFiltersLoading = true;
            try
            {
                // The list saves its last filters under its registry node (ClientOrdersBox.RefreshClientOrders).
                string site = _registry.ReadRegistryString(ClientsOrdersBox.RegistryNode, "site", Guid.Empty.ToString());
                // The ids are stored as Guid strings and compared with each item's Id.ToString()
                // below; when no item matches, the «[не важно]» item at index 0 stays selected.
                string creator = _registry.ReadRegistryString(ClientsOrdersBox.RegistryNode, "creator", Guid.Empty.ToString());
                // The stored status is used directly as the combo index, since the status filter
                // lists the statuses by their enum values after index 0.
                int status = _registry.ReadRegistryInt(ClientsOrdersBox.RegistryNode, "status", (int)ClientOrderStatus.None);

                // The list is rebuilt together with the combo so both keep the same order: combo
                // index i is list item i - 1.
                _ordersSiteFilterItems = new List<PointOfSale>();
                ClientOrdersSiteFilterBox.Items.Clear();
                // The first item reuses the caption of the status filter's «[не важно]» item.
                ClientOrdersSiteFilterBox.Items.Add(new ComboItem(ClientOrderStatusFilterNoneItem.Text));
                ClientOrdersSiteFilterBox.SelectedIndex = 0;
                foreach (PointOfSale pointOfSale in _project.GetAllPointsOfSales(false))
                {
                    _ordersSiteFilterItems.Add(pointOfSale);
                    ClientOrdersSiteFilterBox.Items.Add(new ComboItem(pointOfSale.Name));
                    if (pointOfSale.Id.ToString() == site)
                    {
                        // After the Add, Count equals this item's combo index. For example, the
                        // third point of sale is list item 2 and combo item 3.
                        ClientOrdersSiteFilterBox.SelectedIndex = _ordersSiteFilterItems.Count;
                    }
                }

                _ordersCreatorFilterItems = new List<User>();
                ClientOrdersCreatorFilterBox.Items.Clear();
                ClientOrdersCreatorFilterBox.Items.Add(new ComboItem(ClientOrderStatusFilterNoneItem.Text));
                ClientOrdersCreatorFilterBox.SelectedIndex = 0;
                foreach (User user in _project.GetAllUsers())
                {
                    _ordersCreatorFilterItems.Add(user);
                    ClientOrdersCreatorFilterBox.Items.Add(new ComboItem(user.Name));
                    if (user.Id.ToString() == creator)
                    {
                        // Same index rule as the site filter.
                        ClientOrdersCreatorFilterBox.SelectedIndex = _ordersCreatorFilterItems.Count;
                    }
                }

                // An out-of-range stored value, such as a negative number or a status past the
                // list's items, falls back to index 0.
                ClientOrdersStatusFilterBox.SelectedIndex = status >= 0 && status < ClientOrdersStatusFilterBox.Items.Count ? status : 0;
                // The count box index itself is stored, by
                // ClientOrdersMaxCountBox_SelectedIndexChanged, so it comes back here unchanged.
                int maxCount = _registry.ReadRegistryInt(OrdersRegistryNode, "maxCount", 0);
                ClientOrdersMaxCountBox.SelectedIndex = maxCount >= 0 && maxCount < ClientOrdersMaxCountBox.Items.Count ? maxCount : 0;
                // A search kind already chosen is kept on a later call; only an empty selection is
                // set to the first kind.
                if (ClientOrdersSearchKindBox.SelectedIndex < 0)
                {
                    ClientOrdersSearchKindBox.SelectedIndex = 0;
                }
            }
            finally
            {
                // Cleared in finally, so that an exception from the project calls does not leave
                // the filters unable to reload the list.
                _ordersFiltersLoading = false;
            }

            // These events come from the project's site listener; ReleaseOrders removes the
            // handlers from the same project through _ordersListenedProject.
            _project.OnNewSiteOrders += Project_OnNewSiteOrders;
            _project.OnNewFailedSiteOrders += Project_OnNewFailedSiteOrders;
            _ordersListenedProject = _project;
            // Set last: until now RefreshClientOrdersList, RefreshClients and RefreshDealersList
            // return at once.
            _ordersInitialized = true;

            // Loads the list of the tab already shown, since no tab change event comes for it.
            ProcessOrdersRibbonTabChange();
        }

        /// <summary>
        /// Wiring of the search kind box, which the designer parts create without a handler, and of the
        /// ribbon's tab change (after the session's own handler, which shows the tab's area).
        /// </summary>
        partial void WireOrdersControls()
        {
            ClientOrdersSearchKindBox.SelectedIndexChanged += new EventHandler(ClientOrdersSearchKindBox_SelectedIndexChanged);
            MainRibbon.SelectedRibbonTabChanged += new EventHandler(MainRibbon_OrdersTabChanged);
        }

        private void MainRibbon_OrdersTabChanged(object sender, EventArgs e)
        {
            ProcessOrdersRibbonTabChange();
        }

        /// <summary>
        /// Called before the project closes: stops the list refreshes and the new-orders listening.
        /// </summary>
        private void ReleaseOrders()
        {
            if (_ordersInitialized)
            {
                // StopClientOrdersRefreshing is called only once InitializeOrders has bound the
                // box to a project.
                ClientsOrdersBox.StopClientOrdersRefreshing();
            }
            // Stop comes first, so a load ending now does not fill a list that is being cleared;
            // Wait follows, so no worker still queries the project when it closes.
            ClientsRefresh.Stop();
            ClientsRefresh.Wait();
            DealersRefresh.Stop();
            DealersRefresh.Wait();
            if (_ordersListenedProject != null)
            {
                // The handlers are removed from the project they were added to.
                _ordersListenedProject.OnNewSiteOrders -= Project_OnNewSiteOrders;
                _ordersListenedProject.OnNewFailedSiteOrders -= Project_OnNewFailedSiteOrders;
                _ordersListenedProject = null;
            }
            // After this, the methods that check _ordersInitialized return at once until
            // InitializeOrders runs again.
            _ordersInitialized = false;
            _clientOrdersListLoaded = false;
            // All three lists are emptied, so no row of this project is left for a command to act
            // on.
            ClientsOrdersBox.Items.Clear();
            ClientsBox.Items.Clear();
            DistributorOrdersBox.Items.Clear();
        }

        /// <summary>
        /// For the ribbon's tab change: the one ClientsOrdersBox fills the «Заказы» area, and on the
        /// «Поставщики» tab it shows the client orders of the selected supplier order. A tab shown the first
        /// time loads its list.
        /// </summary>
        private void ProcessOrdersRibbonTabChange()
        {
            if (!_ordersInitialized)
            {
                return;
            }
            // On «Заказы» the list loads when it sits in the supplier area or has not yet been
            // filled with the ribbon filters; RefreshClientOrdersList also moves it back to
            // OrdersPanel.
            if (OrdersTabItem.Checked && (ClientsOrdersBox.Parent != OrdersPanel || !_clientOrdersListLoaded))
            {
                RefreshClientOrdersList(false);
            }
            else if (DealersTabItem.Checked)
            {
                // Coming from another tab, the shared box moves under the supplier list and shows
                // the client orders of the selected supplier order.
                if (ClientsOrdersBox.Parent != DealersPanel)
                {
                    ShowDistributorOrderClientOrders();
                }
                // An empty supplier list is loaded in its current mode; a filled one is kept as it
                // was when the tab was left.
                if (DistributorOrdersBox.Items.Count == 0)
                {
                    RefreshDealersList();
                }
            }
            else if (ClientsTabItem.Checked && ClientsBox.Items.Count == 0)
            {
                // The clients list loads only when it is empty; later reloads come from its
                // refresh button or after a new client.
                RefreshClients();
            }
        }

        /// <summary>
        /// Moves the single ClientsOrdersBox into the supplier area, docked at the bottom, or into
        /// the orders area, filling it. Nothing happens when it is already there. Otherwise a
        /// running load is stopped and its rows are cleared, since they were loaded for the other
        /// area, and _clientOrdersListLoaded is reset so the orders area reloads its filtered list.
        /// </summary>
        private void PlaceClientOrdersBox(bool dealersMode)
        {
            Control panel = dealersMode ? DealersPanel : OrdersPanel;
            if (ClientsOrdersBox.Parent == panel)
            {
                return;
            }
            ClientsOrdersBox.StopClientOrdersRefreshing();
            ClientsOrdersBox.Items.Clear();
            _clientOrdersListLoaded = false;
            panel.SuspendLayout();
            // Adding the control to another panel's Controls takes it out of its previous parent.
            panel.Controls.Add(ClientsOrdersBox);
            if (dealersMode)
            {
                ClientsOrdersBox.Dock = DockStyle.Bottom;
                // Uses the height last saved by the splitter handler, or half the panel when none
                // is saved.
                ClientsOrdersBox.Height = _registry.ReadRegistryInt(OrdersRegistryNode, "distributorOrdersSplitter", DealersPanel.Height / 2);
                // Docking goes from the last control to the first: the client orders at the bottom, the
                // splitter over them, the supplier orders fill the rest.
                DealersPanel.Controls.SetChildIndex(DistributorOrdersBox, 0);
                DealersPanel.Controls.SetChildIndex(DistributorOrdersSplitter, 1);
                DealersPanel.Controls.SetChildIndex(ClientsOrdersBox, 2);
            }
            else
            {
                ClientsOrdersBox.Dock = DockStyle.Fill;
            }
            panel.ResumeLayout();
        }

        /// <summary>
        /// Raised by the project's site listener (another thread): marks the «Заказы» tab and reloads the
        /// order list, so orders placed in the web shop show up.
        /// </summary>
        private void Project_OnNewSiteOrders(int ordersCount, bool finished)
        {
            // The form may already be closing when the listener reports, and without a handle
            // BeginInvoke cannot be called.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            // BeginInvoke moves the work onto the UI thread, because the event comes from another
            // thread.
            BeginInvoke(new MethodInvoker(() =>
            {
                // The tab caption shows the count until ClientsOrdersBox_OnRefreshed puts back the
                // plain caption.
                OrdersTabItem.Text = String.Format(CultureInfo.CurrentCulture, Resources.PM_ORDERS_CAPTION_DOWNLOAD, ordersCount);
                // Reloads only at the end of a download, and only while the list is in the orders
                // area; in the supplier area it shows a supplier order's rows instead. The
                // single-argument RefreshClientOrders gets Guid.Empty here, where other callers
                // pass the id of the order they changed.
                if (finished && _ordersInitialized && ClientsOrdersBox.Parent == OrdersPanel)
                {
                    ClientsOrdersBox.RefreshClientOrders(Guid.Empty);
                }
            }));
        }

        private void Project_OnNewFailedSiteOrders(int failedCount, bool finished)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new MethodInvoker(() =>
            {
                // Only the caption changes; nothing is reloaded.
                OrdersTabItem.Text = String.Format(CultureInfo.CurrentCulture, Resources.PM_ORDERS_CAPTION_DOWNLOAD_FAILED, failedCount);
            }));
        }

        #endregion

        #region Заказы клиентов

        /// <summary>
        /// Maps the combo index to _ordersSiteFilterItems: index 0 («[не важно]») gives -1 and thus
        /// null, and index 3 gives item 2.
        /// </summary>
        private PointOfSale SelectedOrdersSite
        {
            get
            {
                int index = ClientOrdersSiteFilterBox.SelectedIndex - 1;
                return index >= 0 && index < _ordersSiteFilterItems.Count ? _ordersSiteFilterItems[index] : null;
            }
        }

        /// <summary>
        /// Same mapping for the manager filter; null means no manager filter.
        /// </summary>
        private User SelectedOrdersCreator
        {
            get
            {
                int index = ClientOrdersCreatorFilterBox.SelectedIndex - 1;
                return index >= 0 && index < _ordersCreatorFilterItems.Count ? _ordersCreatorFilterItems[index] : null;
            }
        }

        /// <summary>
        /// The status filter lists «[не важно]» and then the statuses in the order of ClientOrderStatus.
        /// </summary>
        private ClientOrderStatus SelectedOrdersStatus
        {
            get
            {
                // Index 0 or no selection gives None; index 2 gives the status whose value is 2.
                return ClientOrdersStatusFilterBox.SelectedIndex <= 0 ? ClientOrderStatus.None : (ClientOrderStatus)ClientOrdersStatusFilterBox.SelectedIndex;
            }
        }

        /// <summary>
        /// «Все», «1000», «500»; a negative count loads all orders.
        /// </summary>
        private int SelectedOrdersMaxCount
        {
            get
            {
                // Index 0, no selection or any other index gives -1. For example, index 2 limits
                // the list to 500 orders.
                switch (ClientOrdersMaxCountBox.SelectedIndex)
                {
                    case 1:
                        return 1000;
                    case 2:
                        return 500;
                    default:
                        return -1;
                }
            }
        }

        /// <summary>
        /// The search kinds are listed in the order of ClientOrderSearchType, from ByClientName.
        /// </summary>
        private ClientOrderSearchType SelectedOrdersSearchType
        {
            get
            {
                // Index 0 gives the enum value 1 and index 2 gives 3; no selection gives
                // ByClientName.
                return ClientOrdersSearchKindBox.SelectedIndex < 0 ? ClientOrderSearchType.ByClientName : (ClientOrderSearchType)(ClientOrdersSearchKindBox.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// Each row's Tag is a ClientOrderContent, and its Order is collected in the list's
        /// selection order.
        /// </summary>
        private List<ClientOrder> GetSelectedClientOrders()
        {
            List<ClientOrder> orders = new List<ClientOrder>();
            foreach (ListViewItem item in ClientsOrdersBox.SelectedItems)
            {
                orders.Add((item.Tag as ClientOrderContent).Order);
            }
            return orders;
        }

        private ClientOrder SelectedClientOrder
        {
            get
            {
                // Null with no selection or with several selected rows.
                return ClientsOrdersBox.SelectedItems.Count == 1 ? (ClientsOrdersBox.SelectedItems[0].Tag as ClientOrderContent).Order : null;
            }
        }

        /// <summary>
        /// Reloads the order list with the filters of the ribbon (period, site, manager, status, count).
        /// With checkCheckChanged the list reloads only when a date check box was toggled.
        /// </summary>
        private void RefreshClientOrdersList(bool checkCheckChanged)
        {
            // Ignored before InitializeOrders and while it fills the filters, since the filters'
            // change handlers land here.
            if (!_ordersInitialized || _ordersFiltersLoading)
            {
                return;
            }
            // Moves the box back from the supplier area first; _clientOrdersListLoaded then
            // records that the orders area holds the filtered list.
            PlaceClientOrdersBox(false);
            _clientOrdersListLoaded = true;
            // false and null stand where ShowDistributorOrderClientOrders passes true and the
            // selected supplier order. The last two arguments carry no query, unlike the overload
            // SearchClientOrders uses.
            ClientsOrdersBox.RefreshClientOrders(Guid.Empty, SelectedOrdersSite, SelectedOrdersCreator, SelectedOrdersStatus, false, null,
                SelectedOrdersMaxCount, checkCheckChanged, ClientOrderSearchType.Number, String.Empty);
        }

        /// <summary>
        /// Searches the orders by the chosen kind (the period is not applied); an empty query reloads the
        /// usual list.
        /// </summary>
        private void SearchClientOrders()
        {
            if (!_ordersInitialized)
            {
                return;
            }
            ClientOrderSearchType searchType = SelectedOrdersSearchType;
            // The phone kind takes FullPhone from the phone box; the other kinds take the trimmed
            // text, so a query of only spaces counts as empty.
            string query = searchType == ClientOrderSearchType.ByClientPhone ? ClientOrdersSearchPhoneBox.FullPhone : ClientOrdersSearchBox.Text.Trim();
            if (String.IsNullOrEmpty(query))
            {
                RefreshClientOrdersList(false);
                return;
            }
            PlaceClientOrdersBox(false);
            _clientOrdersListLoaded = true;
            // This overload takes no order id and no date-check flag; the site, manager, status
            // and count filters still apply.
            ClientsOrdersBox.RefreshClientOrders(SelectedOrdersSite, SelectedOrdersCreator, SelectedOrdersStatus, false, null, SelectedOrdersMaxCount, searchType, query);
        }

        /// <summary>
        /// Same button swap as BackgroundListRefresh.ShowProgress, but driven by ClientsOrdersBox's
        /// callbacks, because that box loads its rows itself.
        /// </summary>
        private void ShowClientOrdersRefreshing(bool running)
        {
            RefreshClientOrdersButton.Visible = !running;
            ClientOrdersRefreshStopButton.Visible = running;
            ClientOrdersRefreshProgress.Visible = running;
            ClientOrdersRefreshProgress.IsRunning = running;
        }

        /// <summary>
        /// The period and the count are not used; only the buttons change.
        /// </summary>
        private void ClientsOrdersBox_OnRefreshing(DateTime periodStart, DateTime periodFinish, int ordersCount)
        {
            ShowClientOrdersRefreshing(true);
        }

        private void ClientsOrdersBox_OnRefreshed(double sumInRubles, double sumInRublesWithoutDeliveryCostAndFee)
        {
            ShowClientOrdersRefreshing(false);
            // Once the list is reloaded, this resets the caption set by Project_OnNewSiteOrders or
            // Project_OnNewFailedSiteOrders.
            OrdersTabItem.Text = Resources.PM_ORDERS_CAPTION;
        }

        private void ClientsOrdersBox_OnStop(object sender, EventArgs e)
        {
            ShowClientOrdersRefreshing(false);
        }

        /// <summary>
        /// Enables the order commands for the selection and shows the selected order's status, logistics
        /// cost and dispatch number. Status and deletion apply to all selected orders, the rest to one.
        /// </summary>
        private void ProcessClientOrdersSelectionChange()
        {
            // Runs on each selection change of ClientsOrdersBox.
            List<ClientOrder> orders = GetSelectedClientOrders();
            ClientOrder order = orders.Count == 1 ? orders[0] : null;
            bool one = order != null;

            DeleteClientOrderButton.Enabled = orders.Count > 0;
            ShowClientOrderContentButton.Enabled = one;
            ClientHistoryButton.Enabled = one && order.ClientId != Guid.Empty;
            ClientOrderStatusBox.Enabled = orders.Count > 0;
            ClientOrderStatusSetButton.Enabled = orders.Count > 0;
            ClientOrderStatusHistoryButton.Enabled = one;
            LogisticsBox.Enabled = one;
            LogisticsOKButton.Enabled = one;
            DispatchNumberBox.Enabled = one;
            // Both ReadOnly and Enabled are set, so the number box cannot take text unless exactly
            // one order is selected.
            DispatchNumberBox.ReadOnly = !one;
            DispatchNumberOKButton.Enabled = one;
            ClientOrderPrintButton.Enabled = one;
            ClientOrderBlankButton.Enabled = one;
            ClientOrderInventoryButton.Enabled = one;
            ClientOrderPaymentButton.Enabled = one;
            ClientOrderWrapperButton.Enabled = one;
            ClientOrderEMSButton.Enabled = one;
            ClientOrderEMSPaymentButton.Enabled = one;

            if (one)
            {
                // The status value minus one gives the box index, and the set command adds one
                // back. For example, value 3 shows item 2, and a value past the box's items clears
                // the selection with -1.
                ClientOrderStatusBox.SelectedIndex = (int)order.Status - 1 < ClientOrderStatusBox.Items.Count ? (int)order.Status - 1 : -1;
                LogisticsBox.Value = order.Logistics;
                DispatchNumberBox.Text = order.DispatchNumber ?? String.Empty;
            }
            else
            {
                // With none or several selected, only the dispatch number is cleared; the status
                // and logistics boxes keep what they showed.
                DispatchNumberBox.Text = String.Empty;
            }
        }

        /// <summary>
        /// Sets the status chosen in the ribbon on every selected order; several orders are confirmed
        /// first. «Без письма» keeps the web shop from writing to the client; otherwise each order's letter,
        /// the web shop's template for the status, is shown for editing, and an order whose letter is not
        /// sent keeps its status.
        /// </summary>
        private void SetSelectedClientOrdersStatus()
        {
            List<ClientOrder> orders = GetSelectedClientOrders();
            if (orders.Count == 0 || ClientOrderStatusBox.SelectedIndex < 0)
            {
                return;
            }
            // Inverse of the mapping in ProcessClientOrdersSelectionChange: box index 0 is status
            // value 1.
            ClientOrderStatus status = (ClientOrderStatus)(ClientOrderStatusBox.SelectedIndex + 1);
            if (orders.Count > 1 && Dialogs.ShowWarning(this, String.Format(CultureInfo.CurrentCulture, Resources.PM_ORDERS_CLIENTORDER_STATUS_CHANGE_MANY_PROMPT,
                Project.GetClientOrderStatusAsString(status), orders.Count), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Read once before the loop and passed to each SetClientOrderStatus call.
            INamedHierarchy<PointOfSale> pointsOfSales = _project.GetAllPointsOfSales(false);
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (ClientOrder order in orders)
                {
                    // Each order has its own try, so an error shown for one order does not stop
                    // the rest.
                    try
                    {
                        string letterText = String.Empty;
                        // With «Без письма» checked, no letter is shown and the text stays empty;
                        // otherwise, a letter that is not sent skips the order.
                        if (!NoClientOrderLetterCheck.Checked && !EditClientOrderStatusLetter(order, status, out letterText))
                        {
                            continue;
                        }
                        _project.SetClientOrderStatus(order, status, NoClientOrderLetterCheck.Checked, letterText, pointsOfSales);
                    }
                    catch (FENVINEXException ex)
                    {
                        Dialogs.ShowError(this, ex.Message);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Reloads once for all orders, passing the first selected order's id.
            ClientsOrdersBox.RefreshClientOrders(orders[0].Id);
        }

        /// <summary>
        /// Shows the order's letter for the status (the web shop's template) for editing; false when it is not sent.
        /// </summary>
        private bool EditClientOrderStatusLetter(ClientOrder order, ClientOrderStatus status, out string letterText)
        {
            // The dialog starts with the web shop's template for this order and status, and it is
            // disposed when the block ends.
            using (HTMLEditorDialog dialog = new HTMLEditorDialog(_project.ReadShowcaseClientOrderStatusTemplate(order, status), String.Empty))
            {
                dialog.CanSend = true;
                // The wait cursor set by SetSelectedClientOrdersStatus is lifted while the dialog
                // is open and put back afterwards, because the loop goes on.
                Cursor = Cursors.Default;
                bool send = dialog.ShowDialog(this) == DialogResult.OK;
                Cursor = Cursors.WaitCursor;
                // A letter that is not sent yields an empty text.
                letterText = send ? dialog.HtmlText : String.Empty;
                return send;
            }
        }

        private void SetSelectedClientOrderLogistics()
        {
            ClientOrder order = SelectedClientOrder;
            if (order == null)
            {
                return;
            }
            try
            {
                // On error the method returns before reloading, so the list keeps its rows.
                _project.SetClientOrderLogistics(order, LogisticsBox.Value);
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            ClientsOrdersBox.RefreshClientOrders(order.Id);
        }

        /// <summary>
        /// Saves the dispatch number; when the web shop is told, the status change it implies (handed to
        /// the carrier / received) is confirmed first.
        /// </summary>
        private void SetSelectedClientOrderDispatchNumber()
        {
            ClientOrder order = SelectedClientOrder;
            if (order == null)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // ConfirmClientOrderStatusChangeLetter is handed over as the callback that the
                // project calls for the implied status change.
                _project.SetClientOrderDispatchNumber(order, DispatchNumberBox.Text.Trim(), _project.GetAllPointsOfSales(false), ConfirmClientOrderStatusChangeLetter);
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            finally
            {
                // The finally block restores the cursor even when the catch returns.
                Cursor = Cursors.Default;
            }
            ClientsOrdersBox.RefreshClientOrders(order.Id);
        }

        /// <summary>
        /// The out text is always empty; only the answer to the question is passed back.
        /// </summary>
        private bool ConfirmClientOrderStatusChangeLetter(ClientOrder order, ClientOrderStatus newStatus, out string letterText)
        {
            letterText = String.Empty;
            return Dialogs.ShowWarning(this, String.Format(CultureInfo.CurrentCulture, "Установить заказу {0} статус «{1}» и сообщить об этом клиенту?",
                order.GetNumberAsString(_project.GetAllPointsOfSales(false)), Project.GetClientOrderStatusAsString(newStatus)), MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Search of clients and their orders, where orders are also opened, changed and deleted; the order
        /// list is then reloaded as it was.
        /// </summary>
        private void FindClientOrders()
        {
            if (!_ordersInitialized)
            {
                return;
            }
            using (ClientOrderFindClientDialog dialog = new ClientOrderFindClientDialog(_project, false))
            {
                // The dialog's result is not checked; the list reloads after every close, since
                // orders may have been changed inside.
                dialog.ShowDialog(this);
            }
            // Keeps the selected order by passing its id, or Guid.Empty when no row or several
            // rows are selected.
            ClientsOrdersBox.RefreshClientOrders(SelectedClientOrder == null ? Guid.Empty : SelectedClientOrder.Id);
        }

        private void PrintSelectedClientOrder(ClientOrderPrintForms form)
        {
            // Print commands act only when exactly one row is selected.
            if (ClientsOrdersBox.SelectedItems.Count == 1)
            {
                ClientsOrdersBox.PrintClientOrder(form);
            }
        }

        #endregion

        #region Клиенты

        private void RefreshClients()
        {
            if (!_ordersInitialized)
            {
                return;
            }
            // Copied into a local, so the worker uses the project that was open when the load
            // started.
            Project project = _project;
            ClientsRefresh.Start(() =>
            {
                List<ListViewItem> items = new List<ListViewItem>();
                // Runs on the worker thread; GetClients returns a dictionary whose values become
                // the rows.
                foreach (Client client in project.GetClients(null, project.GetAllPointsOfSales(false)).Values)
                {
                    items.Add(BuildClientItem(client));
                }
                return items;
            });
        }

        /// <summary>
        /// One row of ClientsBox, in the order of its 15 columns.
        /// </summary>
        private static ListViewItem BuildClientItem(Client client)
        {
            // Subscription shows as «+» or empty, and the discount uses the current culture's
            // number format. Called on the worker thread by RefreshClients and on the UI thread by
            // EditSelectedClient, which copies only the texts.
            ListViewItem item = new ListViewItem(new string[] {
                client.Name,
                client.LastName,
                client.FatherName,
                client.ZipCode,
                client.Country,
                client.Region,
                client.City,
                client.Metro,
                client.Address,
                client.Phone,
                client.MobilePhone,
                client.EMail,
                client.Subscribe ? "+" : String.Empty,
                client.Discount.ToString(CultureInfo.CurrentCulture),
                client.Comment
            });
            // The Client object in the Tag is what editing and deleting read.
            item.Tag = client;
            return item;
        }

        private void CreateClient()
        {
            using (ClientInfoDialog dialog = new ClientInfoDialog(_project))
            {
                // A saved new client makes the whole list reload in the background.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    RefreshClients();
                }
            }
        }

        private void EditSelectedClient()
        {
            if (ClientsBox.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem item = ClientsBox.SelectedItems[0];
            Client client = item.Tag as Client;
            ClientInfoDialog dialog = new ClientInfoDialog(_project, client);
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The client is read again from the project after the dialog, instead of using the
            // object the dialog edited.
            Client changed = _project.GetClient(client.Id, _project.GetAllPointsOfSales(false));
            if (changed == null)
            {
                // A client the project no longer returns leaves the row as it was.
                return;
            }
            ListViewItem changedItem = BuildClientItem(changed);
            // Texts are copied into the existing row so its place and selection stay; the loop
            // stops at the shorter of the two rows.
            for (int i = 0; i < item.SubItems.Count && i < changedItem.SubItems.Count; i++)
            {
                item.SubItems[i].Text = changedItem.SubItems[i].Text;
            }
            item.Tag = changed;
        }

        private void DeleteSelectedClients()
        {
            // No selection or a «no» answer ends here.
            if (ClientsBox.SelectedItems.Count == 0 || Dialogs.ShowWarning(this, String.Format(CultureInfo.CurrentCulture,
                "Удалить выбранных клиентов ({0})?", ClientsBox.SelectedItems.Count), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The selection is copied first, because item.Remove changes SelectedItems while it is
            // being walked.
            foreach (ListViewItem item in new List<ListViewItem>(ClientsBox.SelectedItems.Cast<ListViewItem>()))
            {
                try
                {
                    // Each client has its own try: a failed deletion shows its error, keeps the
                    // row and goes on with the next client.
                    _project.DeleteClient((item.Tag as Client).Id);
                    item.Remove();
                }
                catch (FENVINEXException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
                catch (DbException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
            }
        }

        #endregion

        #region Поставщики: заявки, справочник, журнал расходов

        private object SelectedDealersListItem
        {
            get
            {
                // Tag of the single selected row, which is a DistributorOrder, Dealer or
                // DealerBalanceHistory depending on the mode; null when no row or several rows are
                // selected.
                return DistributorOrdersBox.SelectedItems.Count == 1 ? DistributorOrdersBox.SelectedItems[0].Tag : null;
            }
        }

        /// <summary>
        /// Switches DistributorOrdersBox to supplier orders, the supplier dictionary or the balance journal
        /// (column captions) and loads it.
        /// </summary>
        private void ShowDealersList(DealersListMode mode)
        {
            // The five columns, in the order of the caption arrays below.
            ColumnHeader[] columns = new ColumnHeader[] { DistributorOrderApprovedColumn, DistributorOrderDateColumn, DistributorOrderCodeColumn,
                DistributorOrderCommentColumn, DistributorOrderPurchasedPercentColumn };
            // The designer's captions are saved once, before any mode overwrites them.
            if (_distributorOrdersColumnsTexts == null)
            {
                _distributorOrdersColumnsTexts = Array.ConvertAll(columns, column => column.Text);
            }
            // The caption arrays line up with the columns. For example, in the dictionary the
            // approval column shows «Активен» and the percent column shows the balance, while the
            // journal leaves the code and comment columns without a caption.
            string[] texts = mode == DealersListMode.Dictionary ? new string[] { "Активен", "Телефон", "Поставщик", "Комментарий", "Баланс" } :
                mode == DealersListMode.BalanceJournal ? new string[] { "Поставщик", "Дата", String.Empty, String.Empty, "Сумма" } :
                _distributorOrdersColumnsTexts;
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Text = texts[i];
            }
            // Rows of another kind are cleared so they are not shown under the new captions while
            // the load runs; in the same mode the old rows stay until Finish replaces them.
            if (_dealersListMode != mode)
            {
                DistributorOrdersBox.Items.Clear();
            }
            _dealersListMode = mode;
            // Mailing is offered only for supplier orders.
            SendMail.Enabled = mode == DealersListMode.DistributorOrders;
            RefreshDealersList();
        }

        /// <summary>
        /// Loads the list in its current mode; supplier orders and journal entries for the interval of the
        /// «Поставщики» tab.
        /// </summary>
        private void RefreshDealersList()
        {
            if (!_ordersInitialized)
            {
                return;
            }
            Project project = _project;
            // Read on the UI thread before the worker starts; an unchecked date box gives
            // Constants.NullDate.
            DateTime start = DistributorOrderDateFilterStartBox.LockUpdateChecked ? DistributorOrderDateFilterStartBox.Value.Date : Constants.NullDate;
            DateTime end = DistributorOrderDateFilterEndBox.LockUpdateChecked ? DistributorOrderDateFilterEndBox.Value.Date : Constants.NullDate;
            switch (_dealersListMode)
            {
                case DealersListMode.DistributorOrders:
                    // Supplier orders get the two dates as they are.
                    DealersRefresh.Start(() =>
                    {
                        List<ListViewItem> items = new List<ListViewItem>();
                        foreach (DistributorOrder order in project.GetDistributorOrders(start, end))
                        {
                            // The percent is a fraction times 100, rounded by the "0" format:
                            // 0.756 shows as «76».
                            ListViewItem item = new ListViewItem(new string[] {
                                order.Approved ? "+" : String.Empty,
                                order.Date.ToString("d", CultureInfo.CurrentCulture),
                                order.Code,
                                order.Comment,
                                (order.GetPurchasedPercent() * 100).ToString("0", CultureInfo.CurrentCulture)
                            });
                            item.Tag = order;
                            items.Add(item);
                        }
                        return items;
                    });
                    break;

                case DealersListMode.Dictionary:
                    // The dictionary ignores the dates, and each row also asks the project for the
                    // supplier's balance.
                    DealersRefresh.Start(() =>
                    {
                        List<ListViewItem> items = new List<ListViewItem>();
                        foreach (Dealer dealer in project.GetAllDealers(false))
                        {
                            ListViewItem item = new ListViewItem(new string[] {
                                dealer.Active ? "+" : String.Empty,
                                dealer.Phone,
                                dealer.Name,
                                dealer.Comment,
                                project.GetDealerBalance(dealer.Id).ToString(CultureInfo.CurrentCulture)
                            });
                            item.Tag = dealer;
                            items.Add(item);
                        }
                        return items;
                    });
                    break;

                case DealersListMode.BalanceJournal:
                    // The journal query needs real bounds: an unchecked start becomes
                    // DateTime.MinValue, and an unchecked end becomes DateTime.MaxValue.
                    DateTime from = start == Constants.NullDate ? DateTime.MinValue : start;
                    // A checked end day is widened to its last tick (its midnight plus one day
                    // minus one tick), so entries made during that day are included.
                    DateTime till = end == Constants.NullDate ? DateTime.MaxValue : end.AddDays(1).AddTicks(-1);
                    DealersRefresh.Start(() =>
                    {
                        List<ListViewItem> items = new List<ListViewItem>();
                        // Suppliers are read once per load to name the entries; an entry whose
                        // supplier id is not found gets an empty name.
                        INamedHierarchy<Dealer> dealers = project.GetAllDealers(false);
                        foreach (DealerBalanceHistory entry in project.GetDealerBalanceHistory(from, till))
                        {
                            ListViewItem item = new ListViewItem(new string[] {
                                dealers.ContainsId(entry.DealerId) ? dealers[entry.DealerId].Name : String.Empty,
                                entry.Date.ToString("d", CultureInfo.CurrentCulture),
                                String.Empty,
                                String.Empty,
                                entry.Fee.ToString(CultureInfo.CurrentCulture)
                            });
                            item.Tag = entry;
                            items.Add(item);
                        }
                        return items;
                    });
                    break;
            }
        }

        /// <summary>
        /// The lower list shows the client orders of the selected supplier order (none in the other modes).
        /// </summary>
        private void ShowDistributorOrderClientOrders()
        {
            // Acts only on the «Поставщики» tab, so selection changes in the supplier list while
            // another tab is shown do not move the box.
            if (!_ordersInitialized || !DealersTabItem.Checked)
            {
                return;
            }
            // Moves the box under the supplier list if it is not there yet.
            PlaceClientOrdersBox(true);
            // The cast gives null for dictionary and journal rows, or when there is no single
            // selection; -1 and the empty filters load all client orders of the supplier order.
            ClientsOrdersBox.RefreshClientOrders(Guid.Empty, null, null, ClientOrderStatus.None, true, SelectedDealersListItem as DistributorOrder, -1, false,
                ClientOrderSearchType.Number, String.Empty);
        }

        /// <summary>
        /// The supplier a dictionary row or a journal entry belongs to.
        /// </summary>
        private Dealer SelectedDealer
        {
            get
            {
                // A supplier order row gives null here.
                object selected = SelectedDealersListItem;
                if (selected is Dealer)
                {
                    return (Dealer)selected;
                }
                DealerBalanceHistory entry = selected as DealerBalanceHistory;
                // A journal entry's supplier is read from the project by its id.
                return entry == null ? null : _project.GetDealer(entry.DealerId);
            }
        }

        private void CreateDealersListItem()
        {
            switch (_dealersListMode)
            {
                case DealersListMode.DistributorOrders:
                    // The proposed code is the largest code number plus one: 41 gives «42».
                    DistributorOrderInfoDialog orderDialog = new DistributorOrderInfoDialog(_project,
                        (_project.GetMaxDistributorOrderCodeNumber() + 1).ToString(CultureInfo.CurrentCulture));
                    // A cancelled dialog, or one without an order, ends here without reloading.
                    if (orderDialog.ShowDialog(this) != DialogResult.OK || orderDialog.Order == null)
                    {
                        return;
                    }
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        // The order's content is built and saved only after the dialog; an error
                        // is shown and the list still reloads.
                        orderDialog.Order.InitAndSaveContent();
                    }
                    catch (FENVINEXException ex)
                    {
                        Dialogs.ShowError(this, ex.Message);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                    break;

                case DealersListMode.Dictionary:
                    if (new DistributorInfoDialog(_project).ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    break;

                case DealersListMode.BalanceJournal:
                    Dealer dealer = SelectedDealer;
                    string name;
                    // The name field starts with the selected supplier's name, or empty, and the
                    // supplier is looked up by the trimmed text.
                    if (Dialogs.ShowInputDialog(this, "Поставщик:", dealer == null ? String.Empty : dealer.Name, out name) != DialogResult.OK)
                    {
                        return;
                    }
                    dealer = _project.GetDealer(name.Trim());
                    if (dealer == null)
                    {
                        Dialogs.ShowError(this, String.Format(CultureInfo.CurrentCulture, "Поставщик «{0}» не найден.", name.Trim()));
                        return;
                    }
                    double fee;
                    // A new entry starts from a sum of 0.
                    if (!AskBalanceSum(0, out fee))
                    {
                        return;
                    }
                    // Each entry gets a fresh id, which ChangeBalance and DeleteBalance later use.
                    _project.AddBalance(Guid.NewGuid(), dealer.Id, fee);
                    break;
            }
            // Every case that did not return reloads the list in its current mode.
            RefreshDealersList();
        }

        /// <summary>
        /// Supplier order: its content window, then approval (or its withdrawal) on confirmation. Supplier:
        /// its card. Journal entry: its sum.
        /// </summary>
        private void OpenDealersListItem()
        {
            object selected = SelectedDealersListItem;
            if (selected is DistributorOrder)
            {
                DistributorOrder order = (DistributorOrder)selected;
                if (new DistributorOrderContentDialog(_project, order).ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The question follows the order's current state: an approved order is offered
                // withdrawal, and an unapproved one is offered approval.
                if (Dialogs.ShowWarning(this, String.Format(CultureInfo.CurrentCulture, order.Approved ? "Снять утверждение заявки {0}?" : "Утвердить заявку {0}?",
                    order.CodeAsTextWithShortDate), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // Passed by ref, so the project can hand back the changed order.
                        _project.SetDistributorOrderApprove(ref order, !order.Approved);
                    }
                    catch (FENVINEXException ex)
                    {
                        Dialogs.ShowError(this, ex.Message);
                    }
                }
            }
            else if (selected is Dealer)
            {
                if (new DistributorInfoDialog(_project, ((Dealer)selected).Id).ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            else if (selected is DealerBalanceHistory)
            {
                DealerBalanceHistory entry = (DealerBalanceHistory)selected;
                double fee;
                if (!AskBalanceSum(entry.Fee, out fee))
                {
                    return;
                }
                // The sum is replaced in place; the entry's supplier and date are not asked again.
                _project.ChangeBalance(entry.Id, fee);
            }
            else
            {
                return;
            }
            // Reached after the content dialog closed with OK, even when approval was declined,
            // and after a changed supplier or sum.
            RefreshDealersList();
        }

        private bool AskBalanceSum(double defaultSum, out double sum)
        {
            // Cancelled or invalid input leaves sum at 0 and returns false, so callers change
            // nothing.
            sum = 0;
            string text;
            if (Dialogs.ShowInputDialog(this, "Сумма:", defaultSum.ToString(CultureInfo.CurrentCulture), out text) != DialogResult.OK)
            {
                return false;
            }
            // Float style with the current culture accepts the culture's decimal separator, a sign
            // and an exponent, but not group separators: «1500» parses, while «1 500» fails with
            // the format message.
            if (!Double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out sum))
            {
                Dialogs.ShowError(this, String.Format(CultureInfo.CurrentCulture, Resources.PM_DISTRIBUTORORDERS_SUM_WRONGFORMAT, text));
                return false;
            }
            return true;
        }

        private void DeleteDealersListItem()
        {
            object selected = SelectedDealersListItem;
            try
            {
                if (selected is DistributorOrder)
                {
                    DistributorOrder order = (DistributorOrder)selected;
                    // An order that is partly purchased (percent above 0) gets the other prompt.
                    string prompt = order.GetPurchasedPercent() > 0 ? Resources.PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT_PURCHASED : Resources.PM_ORDERS_DISTRIBUTORORDER_DELETE_PROMPT;
                    if (Dialogs.ShowWarning(this, String.Format(CultureInfo.CurrentCulture, prompt, order.CodeAsTextWithShortDate), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    _project.DeleteDistributorOrder(order);
                }
                else if (selected is Dealer)
                {
                    Dealer dealer = (Dealer)selected;
                    if (Dialogs.ShowWarning(this, String.Format(CultureInfo.CurrentCulture, Resources.PM_DISTRIBUTORS_DELETEPROMPT, dealer.Name), MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    _project.DeleteDealer(dealer.Id);
                }
                else if (selected is DealerBalanceHistory)
                {
                    if (Dialogs.ShowWarning(this, Resources.PM_DISTRIBUTORSBALANCEHISTORY_DELETE, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    _project.DeleteBalance(((DealerBalanceHistory)selected).Id);
                }
                else
                {
                    return;
                }
            }
            catch (FENVINEXException ex)
            {
                // A FENVINEXException from any of the three deletions is shown, and the list is
                // not reloaded.
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            RefreshDealersList();
        }

        /// <summary>
        /// Supplier order: the order sheet in Excel. Supplier or journal entry: the supplier's statement for
        /// the interval.
        /// </summary>
        private void PrintDealersListItem()
        {
            object selected = SelectedDealersListItem;
            // For a supplier order row SelectedDealer is null, because the Tag is neither a Dealer
            // nor a journal entry.
            Dealer dealer = SelectedDealer;
            // Nothing is printed when there is no single selection.
            if (!(selected is DistributorOrder) && dealer == null)
            {
                return;
            }
            // The name is made from the current tick count, so each print writes a new file in the
            // temp folder.
            string xlsFileName = Path.Combine(Path.GetTempPath(), String.Format(CultureInfo.InvariantCulture, "pm{0}.xls", DateTime.Now.Ticks));
            Cursor = Cursors.WaitCursor;
            try
            {
                OrdersExport export = new OrdersExport(_project);
                if (selected is DistributorOrder)
                {
                    export.ExportDistributorOrder((DistributorOrder)selected, xlsFileName, false, true);
                }
                else
                {
                    // The statement interval follows the tab's date boxes: an unchecked box leaves
                    // that side open, and a checked end day runs to its last tick.
                    export.ExportDistributorStatment(dealer, xlsFileName,
                        DistributorOrderDateFilterStartBox.LockUpdateChecked ? DistributorOrderDateFilterStartBox.Value.Date : DateTime.MinValue,
                        DistributorOrderDateFilterEndBox.LockUpdateChecked ? DistributorOrderDateFilterEndBox.Value.Date.AddDays(1).AddTicks(-1) : DateTime.MaxValue);
                }
            }
            catch (FENVINEXException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                // After an export error, the Excel wait dialog is not shown.
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Shown only after a successful export.
            new WaitExcelDialog(xlsFileName).ShowDialog(this);
        }

        /// <summary>
        /// There is no mail sender: one new letter a supplier is opened in the system's mail program.
        /// </summary>
        private void SendDistributorOrderMail()
        {
            DistributorOrder order = SelectedDealersListItem as DistributorOrder;
            if (order == null)
            {
                return;
            }
            // An order without rows for any mailing supplier gives no letters, only an information
            // message.
            List<string> letters = GetDistributorOrderLetters(order);
            if (letters.Count == 0)
            {
                Dialogs.ShowInformation(this, "В заявке нет строк поставщиков, которым заявки отправляются по e-mail.");
                return;
            }
            try
            {
                // The letters are handed to the shell one after another; a Win32Exception ends the
                // loop, so later letters are not opened.
                foreach (string letter in letters)
                {
                    WinApi.ShellExecute(letter, false);
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }
        }

        /// <summary>
        /// mailto: letters, one a supplier with «Отправлять письма» on, an e-mail and rows in the order:
        /// the order in the subject, the supplier's rows in the body.
        /// </summary>
        private List<string> GetDistributorOrderLetters(DistributorOrder order)
        {
            List<string> letters = new List<string>();
            // The content comes as lists of rows in a dictionary; its keys are not used here, and
            // all lists are scanned for each supplier.
            Dictionary<string, List<DistributorOrderRow>> content = _project.LoadDistributorOrderContent(order, false, true);
            foreach (Dealer dealer in _project.GetAllDealers(true))
            {
                // Suppliers without mailing turned on, or without an address, are skipped.
                if (!dealer.SendMail || String.IsNullOrEmpty(dealer.EMail))
                {
                    continue;
                }
                System.Text.StringBuilder body = new System.Text.StringBuilder();
                foreach (List<DistributorOrderRow> rows in content.Values)
                {
                    foreach (DistributorOrderRow row in rows)
                    {
                        if (row.Distributor_id == dealer.Id)
                        {
                            // One line per row: the name with line breaks replaced by spaces, then
                            // the quantity and the client order number.
                            body.AppendFormat(CultureInfo.CurrentCulture, "{0} - {1} шт. (заказ {2})\r\n",
                                row.Name.Replace(StringsProcessing.NewLineSymbol, " "), row.Stock, row.ClientOrderNumber);
                        }
                    }
                }
                // A supplier with no rows in this order gets no letter.
                if (body.Length > 0)
                {
                    // Subject and body are percent-escaped with Uri.EscapeDataString; the address
                    // is only trimmed.
                    letters.Add(String.Format(CultureInfo.InvariantCulture, "mailto:{0}?subject={1}&body={2}", dealer.EMail.Trim(),
                        Uri.EscapeDataString("Заявка " + order.CodeAsTextWithShortDate), Uri.EscapeDataString(body.ToString())));
                }
            }
            return letters;
        }

        #endregion

        #region Обработчики: заказы клиентов

        private void RefreshClientOrdersButton_Click(object sender, EventArgs e)
        {
            RefreshClientOrdersList(false);
        }

        private void ClientOrdersRefreshStopButton_Click(object sender, EventArgs e)
        {
            ClientsOrdersBox.StopClientOrdersRefreshing();
        }

        private void ClientOrderDateFilterStartBox_ValueChanged(object sender, EventArgs e)
        {
            RefreshClientOrdersList(false);
        }

        private void ClientOrderDateFilterStartBox_LockUpdateChanged(object sender, EventArgs e)
        {
            // Check toggles pass true and value changes pass false, so unchecked date edits can be
            // told apart inside RefreshClientOrders.
            RefreshClientOrdersList(true);
        }

        private void ClientOrderDateFilterEndBox_ValueChanged(object sender, EventArgs e)
        {
            RefreshClientOrdersList(false);
        }

        private void ClientOrderDateFilterEndBox_LockUpdateChanged(object sender, EventArgs e)
        {
            RefreshClientOrdersList(true);
        }

        private void ClientOrdersMaxCountBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The count index is saved only for changes made outside InitializeOrders; during it
            // the flag is set, and the list does not reload either.
            if (!_ordersFiltersLoading)
            {
                _registry.SaveRegistryInt(OrdersRegistryNode, "maxCount", ClientOrdersMaxCountBox.SelectedIndex);
            }
            RefreshClientOrdersList(false);
        }

        private void ClientOrdersSiteFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshClientOrdersList(false);
        }

        /// <summary>
        /// Delete or Escape resets a filter to «[не важно]», Enter reloads the list.
        /// </summary>
        private void ProcessOrdersFilterKeyDown(ComboBox filterBox, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                case Keys.Escape:
                    // Setting index 0 raises SelectedIndexChanged, whose handler reloads the list;
                    // on a filter already at 0 nothing changes.
                    filterBox.SelectedIndex = 0;
                    e.Handled = true;
                    break;
                case Keys.Return:
                    RefreshClientOrdersList(false);
                    e.Handled = true;
                    break;
            }
        }

        private void ClientOrdersSiteFilterBox_KeyDown(object sender, KeyEventArgs e)
        {
            ProcessOrdersFilterKeyDown(ClientOrdersSiteFilterBox, e);
        }

        private void ClientOrdersCreatorFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshClientOrdersList(false);
        }

        private void ClientOrdersCreatorFilterBox_KeyDown(object sender, KeyEventArgs e)
        {
            ProcessOrdersFilterKeyDown(ClientOrdersCreatorFilterBox, e);
        }

        private void ClientOrdersStatusFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshClientOrdersList(false);
        }

        /// <summary>
        /// The phone search takes the number from the phone box, the others from the text box; both sit at
        /// the same place.
        /// </summary>
        private void ClientOrdersSearchKindBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool byPhone = SelectedOrdersSearchType == ClientOrderSearchType.ByClientPhone;
            ClientOrdersSearchPhoneBox.Visible = byPhone;
            ClientOrdersSearchBox.Visible = !byPhone;
        }

        private void ClientOrdersSearchButton_Click(object sender, EventArgs e)
        {
            SearchClientOrders();
        }

        private void ClientOrdersSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchClientOrders();
                e.Handled = true;
            }
        }

        private void ClientOrdersSearchPhoneBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter in the phone box is caught in PreviewKeyDown, whose arguments have no Handled
            // flag to set.
            if (e.KeyCode == Keys.Return)
            {
                SearchClientOrders();
            }
        }

        private void ClientOrdersBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessClientOrdersSelectionChange();
        }

        private void NewClientOrderButton_Click(object sender, EventArgs e)
        {
            // A new order is created in the orders area, so the box is moved back there first.
            if (_ordersInitialized)
            {
                PlaceClientOrdersBox(false);
                ClientsOrdersBox.CreateClientOrder();
            }
        }

        private void ShowClientOrderContentButton_Click(object sender, EventArgs e)
        {
            ClientsOrdersBox.ShowClientOrderDialog();
        }

        private void DeleteClientOrderButton_Click(object sender, EventArgs e)
        {
            // Deletion acts only when rows are selected.
            if (ClientsOrdersBox.SelectedItems.Count > 0)
            {
                ClientsOrdersBox.DeleteSelectedClientOrders();
            }
        }

        private void ClientHistoryButton_Click(object sender, EventArgs e)
        {
            ClientsOrdersBox.ShowClientHistoryDialog();
        }

        private void FindClientOrdersButton_Click(object sender, EventArgs e)
        {
            FindClientOrders();
        }

        private void ClientOrderStatusSetButton_Click(object sender, EventArgs e)
        {
            SetSelectedClientOrdersStatus();
        }

        private void ClientOrderStatusHistoryButton_Click(object sender, EventArgs e)
        {
            ClientsOrdersBox.ShowClientOrderStatusHistoryDialog();
        }

        private void LogisticsOKButton_Click(object sender, EventArgs e)
        {
            SetSelectedClientOrderLogistics();
        }

        private void LogisticsBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetSelectedClientOrderLogistics();
                e.Handled = true;
            }
        }

        private void DispatchNumberOKButton_Click(object sender, EventArgs e)
        {
            SetSelectedClientOrderDispatchNumber();
        }

        private void DispatchNumberBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetSelectedClientOrderDispatchNumber();
                e.Handled = true;
            }
        }

        private void ClientOrderPrintButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.ByPhone);
        }

        private void ClientOrderBlankButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.Blank);
        }

        private void ClientOrderInventoryButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.Inventory);
        }

        private void ClientOrderPaymentButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.Payment);
        }

        private void ClientOrderWrapperButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.Wrapper);
        }

        private void ClientOrderEMSButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.EMS);
        }

        private void ClientOrderEMSPaymentButton_Click(object sender, EventArgs e)
        {
            PrintSelectedClientOrder(ClientOrderPrintForms.EMSPayment);
        }

        #endregion

        #region Обработчики: клиенты

        private void RefreshClientsButton_Click(object sender, EventArgs e)
        {
            RefreshClients();
        }

        private void ClientsRefreshStopButton_Click(object sender, EventArgs e)
        {
            // Only drops the running load's rows; the thread runs on until its query ends.
            ClientsRefresh.Stop();
        }

        private void ClientsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Editing needs exactly one row, while the Delete key acts on any selection.
            EditClientButton.Enabled = ClientsBox.SelectedItems.Count == 1;
        }

        private void ClientsBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    EditSelectedClient();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    DeleteSelectedClients();
                    e.Handled = true;
                    break;
            }
        }

        private void ClientsBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSelectedClient();
        }

        private void EditClientButton_Click(object sender, EventArgs e)
        {
            EditSelectedClient();
        }

        private void NewClientButton_Click(object sender, EventArgs e)
        {
            CreateClient();
        }

        #endregion

        #region Обработчики: поставщики

        private void RefreshDistributorOrdersButton_Click(object sender, EventArgs e)
        {
            // The refresh button also brings the list back to supplier orders and restores the
            // designer's captions.
            ShowDealersList(DealersListMode.DistributorOrders);
        }

        private void DistributorOrdersRefreshStopButton_Click(object sender, EventArgs e)
        {
            DealersRefresh.Stop();
        }

        private void DistributorOrderDateFilterStartBox_ValueChanged(object sender, EventArgs e)
        {
            // Each date change reloads the current mode; the dictionary ignores the dates but
            // reloads too.
            RefreshDealersList();
        }

        private void DistributorOrderDateFilterStartBox_LockUpdateChanged(object sender, EventArgs e)
        {
            RefreshDealersList();
        }

        private void DistributorOrderDateFilterEndBox_ValueChanged(object sender, EventArgs e)
        {
            RefreshDealersList();
        }

        private void DistributorOrderDateFilterEndBox_LockUpdateChanged(object sender, EventArgs e)
        {
            RefreshDealersList();
        }

        private void DistributorOrdersBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool one = DistributorOrdersBox.SelectedItems.Count == 1;
            OpenDealerOrderButton.Enabled = one;
            DeleteDealerOrderButton.Enabled = one;
            PrintDealerOrderButton.Enabled = one;
            // Each selection change reloads the lower list for the newly selected supplier order.
            ShowDistributorOrderClientOrders();
        }

        private void DistributorOrdersBox_DoubleClick(object sender, EventArgs e)
        {
            OpenDealersListItem();
        }

        private void DistributorOrdersSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (ClientsOrdersBox.Parent == DealersPanel)
            {
                // The height is stored only while the box is in the supplier area;
                // PlaceClientOrdersBox reads it back.
                _registry.SaveRegistryInt(OrdersRegistryNode, "distributorOrdersSplitter", ClientsOrdersBox.Height);
            }
        }

        private void NewDealerOrderButton_Click(object sender, EventArgs e)
        {
            CreateDealersListItem();
        }

        private void OpenDealerOrderButton_Click(object sender, EventArgs e)
        {
            OpenDealersListItem();
        }

        private void DeleteDealerOrderButton_Click(object sender, EventArgs e)
        {
            DeleteDealersListItem();
        }

        private void PrintDealerOrderButton_Click(object sender, EventArgs e)
        {
            PrintDealersListItem();
        }

        private void SendMail_Click(object sender, EventArgs e)
        {
            SendDistributorOrderMail();
        }

        private void DistributorsDictionaryButton_Click(object sender, EventArgs e)
        {
            // Same list with other captions and rows, through ShowDealersList.
            ShowDealersList(DealersListMode.Dictionary);
        }

        private void btnBalanceJournal_Click(object sender, EventArgs e)
        {
            ShowDealersList(DealersListMode.BalanceJournal);
        }

        #endregion
    }
}
