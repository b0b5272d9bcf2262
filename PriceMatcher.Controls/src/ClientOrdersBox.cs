/*
 * Shows client orders in a sortable list view, loading them on a worker thread and filling the
 * list from a UI timer once loading ends. Initialize must run first: it supplies the project,
 * callbacks, registry and two optional date boxes. Each RefreshClientOrders call stores the
 * filters, sets a shared state field to Refreshing, and starts a 500 ms timer and a worker thread.
 * The worker queries orders and their contents, builds rows and running sums into shared fields,
 * then changes the state; the timer sees that change, swaps the rows in, restores the selection
 * and raises OnRefreshed. Context menu items create, open, print and delete orders, and a second
 * timer polls static counters fed by the project's new-site-order event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FENVINEX.Basement;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using FENVINEX.Components;
using PriceMatcher.Core;
using PriceMatcher.ETL;
using FENVINEX.ExternalData;
using PriceMatcher.Controls.Properties;
using System.Globalization;

namespace PriceMatcher.Controls
{
    public class ClientOrdersBox : SortableListView
    {
        /// <summary>
        /// Set by Initialize. RefreshClientOrders returns at once while it is null, so nothing
        /// loads before Initialize.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Receives filter values under RegistryNode during each refresh and is passed on to the
        /// order, start and history dialogs.
        /// </summary>
        private RegistryEx _registry;

        /// <summary>
        /// Worker of the current refresh. It stays non-null until the refresh timer sees the state
        /// leave Refreshing, or until StopClientOrdersRefreshing has joined it.
        /// </summary>
        private Thread _refreshClientOrdersThread;
        /// <summary>
        /// Handshake between the worker and the timer. RefreshClientOrders sets Refreshing, the
        /// worker's finally block sets Traited, or Refreshed when the run was skipped, and the
        /// timer sets None after it has used the result. The timer leaves Items untouched for Abort
        /// and Refreshed.
        /// </summary>
        private ListRefreshingStates _clientOrdersRefreshing;
        /// <summary>
        /// Result of the latest order query, cleared to null at the start of each refresh.
        /// </summary>
        private IHierarchy<ClientOrder> _clientOrders;
        /// <summary>
        /// Reloaded from the project at the start of each refresh.
        /// </summary>
        private INamedHierarchy<User> _users;
        /// <summary>
        /// Rows built by the worker. The timer copies them into Items, and their Count is the
        /// progress number passed to OnProgress while loading runs.
        /// </summary>
        private List<ListViewItem> _clientOrdersItems;
        /// <summary>
        /// Set by StopClientOrdersRefreshing and checked by the worker after the query and before
        /// each order, so loading ends early with the rows built so far. It goes back to false
        /// after the Join and in the timer.
        /// </summary>
        private Boolean _stopClientOrdersRefresh;
        /// <summary>
        /// Contents keyed by order id. PutClientOrder reads it with the indexer, so every order
        /// from the query needs an entry or a KeyNotFoundException is thrown.
        /// </summary>
        private Dictionary<Guid, ClientOrderContent> _clientOrdersContents;
        /// <summary>
        /// Reloaded at each refresh start. It gives site names and sums in PutClientOrder and the
        /// number text in ShowClientOrderDialog.
        /// </summary>
        private INamedHierarchy<PointOfSale> _pointsOfSales;
        /// <summary>
        /// Initialize combines the given callbacks into these fields with +=, so a second
        /// Initialize makes each callback fire twice. The public setters replace whatever is
        /// stored.
        /// </summary>
        private ClientOrdersBoxRefreshingDelegate _onRefreshing;
        private ClientOrdersBoxRefreshingDelegate _onProgress;
        private ClientOrdersBoxRefreshedDelegate _onRefreshed;
        private EventHandler _onStop;
        private OrderReadyToBeExpandedDelegate _onOrderReadyToBeExpanded;
        /// <summary>
        /// Totals of the rows in the current list. The worker resets both to 0 and then adds each
        /// order's sum by ref through PutClientOrder, so they hold partial totals while loading
        /// runs.
        /// </summary>
        private Double _clientOrdersSumInRubles;
        private Double _clientOrdersSumInRublesWithoutDeliveryCostAndFee;

        /// <summary>
        /// LockUpdateChecked states of the two date boxes as seen on the last worker run. With
        /// checkCheckChanged the worker compares against them to decide whether to skip.
        /// </summary>
        private Boolean _clientOrderStartChecked;
        private Boolean _clientOrderEndChecked;

        /// <summary>
        /// Optional date boxes from Initialize. A null box, or one whose LockUpdateChecked is
        /// false, gives no bound on that side.
        /// </summary>
        private DevComponents.Editors.DateTimeAdv.DateTimeInput _clientOrderDateFilterStartBox;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput _clientOrderDateFilterEndBox;
        /// <summary>
        /// Initialize sets Undefined, which the worker maps to ApprovedOrUnapproved. The value is
        /// also saved to the registry as an integer.
        /// </summary>
        private ThreeState _approvedClientOrdersView;

        /// <summary>
        /// Id of the order to select after the next fill. Guid.Empty keeps the previous selection
        /// index, and the timer clears the id once it has used it.
        /// </summary>
        private Guid _toSelectClientOrder;
        /// <summary>
        /// Order just made by CreateClientOrder, kept until the one-shot OnRefreshed handler opens
        /// its dialog.
        /// </summary>
        private ClientOrder _createdOrder;

        /// <summary>
        /// Filters stored by the full RefreshClientOrders overload. The single-Guid overload reuses
        /// them to reload with the same view.
        /// </summary>
        private PointOfSale _needPointOfSale;
        private User _needCreator;
        private ClientOrderStatus _needStatus;
        private Boolean _distributorOrderMode;
        private DistributorOrder _distributorOrder;
        private Int32 _maxCount;

        /// <summary>
        /// Search type and text. Number with an empty query means a plain filtered list rather than
        /// a search.
        /// </summary>
        private ClientOrderSearchType _searchType;
        private String _query;

        /// <summary>
        /// Per-refresh cache of how many orders each client has, so each client is counted once per
        /// pass. A new dictionary is made at every worker run.
        /// </summary>
        private Dictionary<Guid, Int32> _clientsOrdersCounts;

        /// <summary>
        /// Date bounds used by the last worker run and reported through OnProgress.
        /// Constants.NullDate means no bound.
        /// </summary>
        private DateTime _needDateStart = Constants.NullDate;
        private DateTime _needDateEnd = Constants.NullDate;

        /// <summary>
        /// Polling timer of the current refresh, replaced and disposed each time
        /// RefreshClientOrders starts a new one.
        /// </summary>
        private System.Windows.Forms.Timer _refreshClientOrdersTimer;

        private IContainer components;
        /// <summary>
        /// InitializeComponent adds these columns in the same order as the subitem strings
        /// PutClientOrder builds, so adding or moving a column means changing both places.
        /// </summary>
        private ColumnHeader ClientOrderKindColumn;
        private ColumnHeader ClientOrderSiteColumn;
        private ColumnHeader ClientOrderCreatorColumn;
        private ColumnHeader ClientOrderDateColumn;
        private ColumnHeader ClientOrderNumberColumn;
        private ColumnHeader ClientOrderCityColumn;
        private ColumnHeader ClientOrderDiverlyColumn;
        private ColumnHeader ClientOrderClientColumn;
        private ColumnHeader ClientOrderOrdersCountColumn;
        private ColumnHeader ClientOrderSumColumn;
        private ColumnHeader ClientOrderStatusColumn;
        private ColumnHeader ClientOrderLogisticsColumn;
        private ColumnHeader ClientOrderDispatchNumberColumn;
        private ColumnHeader ClientOrderPurchasedColumn;
        /// <summary>
        /// ProcessClientOrdersBoxSelectionChange enables and disables these items as the selection
        /// changes.
        /// </summary>
        private ToolStripMenuItem _createClientOrderFromSampleItem;
        private ToolStripMenuItem _createClientOrderItem;
        private ToolStripMenuItem _showClientOrderContentItem;
        private ToolStripMenuItem _clientHistoryItem;
        private ToolStripMenuItem _deleteClientOrderItem;
        private ToolStripMenuItem _printClientOrderItem;
        private ToolStripMenuItem _printClientOrderByPhoneItem;
        private ToolStripMenuItem _printClientOrderBlankItem;
        private ToolStripMenuItem _printClientOrderInventoryItem;
        private ToolStripMenuItem _printClientOrderPaymentItem;
        private ToolStripMenuItem _printClientOrderWrapperItem;
        private ToolStripMenuItem _printClientOrderEMSItem;
        private ToolStripMenuItem _printClientOrderEMSPaymentItem;

        /// <summary>
        /// Raised once at each refresh start with the date bounds and a count of 0.
        /// </summary>
        public ClientOrdersBoxRefreshingDelegate OnRefreshing
        {
            get
            {
                return this._onRefreshing;
            }
            set
            {
                this._onRefreshing = value;
            }
        }

        // Сумма в рублях по заказам.
        public Double ClientOrdersSumInRubles
        {
            // Written by the worker thread and read here, so during loading it returns a partial
            // total.
            get
            {
                return this._clientOrdersSumInRubles;
            }
        }

        // Сумма в рублях по заказам без доставки и сбора.
        public Double ClientOrdersSumInRublesWithoutDeliveryCostAndFee
        {
            // Filled from the GetSumInRubles call with false, and reset and summed in the same
            // pass as the full sum.
            get
            {
                return this._clientOrdersSumInRublesWithoutDeliveryCostAndFee;
            }
        }

        // Данный обработчик вызывается при прогрессе обновлении получения списка новых заказов с сайта.
        public ClientOrdersBoxRefreshingDelegate OnProgress
        {
            // Raised on each 500 ms tick of the refresh timer while the state is Refreshing, with
            // the worker's dates and the number of rows built so far.
            get
            {
                return this._onProgress;
            }
            set
            {
                this._onProgress = value;
            }
        }

        /// <summary>
        /// Raised by the refresh timer after the worker finishes, with both sums. CreateClientOrder
        /// adds a one-shot handler here.
        /// </summary>
        public ClientOrdersBoxRefreshedDelegate OnRefreshed
        {
            get
            {
                return this._onRefreshed;
            }
            set
            {
                this._onRefreshed = value;
            }
        }

        /// <summary>
        /// Raised at the start of every StopClientOrdersRefreshing call, even when no worker is
        /// running.
        /// </summary>
        public EventHandler OnStop
        {
            get
            {
                return this._onStop;
            }
            set
            {
                this._onStop = value;
            }
        }

        // Данный обработчик вызывается, если пользователем был создался заказ и надо отобразить выбранный заказ для дальнейшего заполнения.
        public OrderReadyToBeExpandedDelegate OnOrderReadyToBeExpanded
        {
            // Called with the order id when the order dialog closes with OK and
            // ClosedToAddPosition set. It is also handed to ClientHistoryDialog.
            get
            {
                return this._onOrderReadyToBeExpanded;
            }
            set
            {
                this._onOrderReadyToBeExpanded = value;
            }
        }

        /// <summary>
        /// Static, so they are shared by every instance of the box. Each constructor resets them to
        /// 0 and false, which drops a pending count when another box is created.
        /// </summary>
        private static Int32 _newOrdersCount = 0;
        private static Boolean _newOrdersDownloadFinished = false;
        /// <summary>
        /// Polls the static counters every 500 ms and shows the new-orders prompt.
        /// </summary>
        private System.Windows.Forms.Timer _newOrdersPrompt;

        /// <summary>
        /// Shows the prompt only once the count is positive and the download is reported finished,
        /// then resets both so each batch prompts once. Example: events (3, false) then (5, true)
        /// before a tick lead to one prompt showing 5.
        /// </summary>
        private void NewOrdersPromptTimer_Tick(object sender, EventArgs e)
        {
            if (_newOrdersCount > 0 && _newOrdersDownloadFinished)
            {
                this.ShowWarning(String.Format(Resources.PM_CONTROLS_CLIENTORDERBOX_PROMPT_NEWORDERS, _newOrdersCount));
                _newOrdersCount = 0;
                _newOrdersDownloadFinished = false;
            }
        }

        /// <summary>
        /// Overwrites the counters rather than adding to them, so the last reported count wins.
        /// </summary>
        public void OnNewSiteOrders(Int32 ordersCount, Boolean finished)
        {
            _newOrdersCount = ordersCount;
            _newOrdersDownloadFinished = finished;
        }

        public void OnNewFailedSiteOrders(Int32 failedCount, Boolean finished)
        {
        }

        /// <summary>
        /// Must run before any refresh. It subscribes to the project's site-order events, stores
        /// the callbacks and date boxes, and records the boxes' checked state so the first
        /// checkCheckChanged refresh compares against it. It then restores the column layout,
        /// registers the sum and date column indexes, sorts by date and makes the worker stop when
        /// the handle is destroyed.
        /// </summary>
        public void Initialize(Project project, ClientOrdersBoxRefreshingDelegate onRefreshing, ClientOrdersBoxRefreshingDelegate onProgress, ClientOrdersBoxRefreshedDelegate onRefreshed, EventHandler onStop, OrderReadyToBeExpandedDelegate onOrderReadyToBeExpanded, RegistryEx registry, DevComponents.Editors.DateTimeAdv.DateTimeInput clientOrderDateFilterStartBox, DevComponents.Editors.DateTimeAdv.DateTimeInput clientOrderDateFilterEndBox)
        {
            this._project = project;
            _toSelectClientOrder = Guid.Empty;

            // Every Initialize call adds one more handler. Extra handlers write the same values
            // into the same static fields, so the prompt is unchanged.
            _project.OnNewSiteOrders += new NewSiteOrdersDelegate(OnNewSiteOrders);
            _project.OnNewFailedSiteOrders += new NewSiteOrdersDelegate(OnNewFailedSiteOrders);

            this._onRefreshing += onRefreshing;
            this._onProgress += onProgress;
            this._onRefreshed += onRefreshed;
            this._onStop += onStop;
            this._onOrderReadyToBeExpanded += onOrderReadyToBeExpanded;
            this._registry = registry;

            this._clientOrderDateFilterStartBox = clientOrderDateFilterStartBox;
            this._clientOrderDateFilterEndBox = clientOrderDateFilterEndBox;

            // Either date box may be null, and then its checked flag keeps its default false.
            if (this._clientOrderDateFilterStartBox != null)
            {
                _clientOrderStartChecked = this._clientOrderDateFilterStartBox.LockUpdateChecked;
            }
            if (this._clientOrderDateFilterEndBox != null)
            {
                _clientOrderEndChecked = this._clientOrderDateFilterEndBox.LockUpdateChecked;
            }
            // Undefined makes the worker ask for approved and unapproved orders alike.
            _approvedClientOrdersView = ThreeState.Undefined;

            this.RestoreColumnsState();
            // Tells the base list which column holds integers and which holds dates: the sum
            // column and the date column.
            this.IntegerColumns = new List<Int32>() {
                ClientOrderSumColumn.Index
            };
            this.DateTimeColumns = new List<Int32>() {
                ClientOrderDateColumn.Index
            };
            // Overrides the null that InitializeComponent assigned, so the order number becomes
            // the default search field.
            this.DefaultSearchField = ClientOrderNumberColumn.Name;

            this.SortColumn(ClientOrderDateColumn.Index, ThreeState.On);

            // Joins any running worker before the window handle is gone, so loading does not go on
            // for a destroyed list.
            this.HandleDestroyed += new EventHandler(ClientOrdersBox_HandleDestroyed);

            // The timer is made by the first Initialize only: one more after a reconnect would show
            // the prompt twice. It is not disposed, so it keeps polling the static counters for as
            // long as the box lives.
            if (_newOrdersPrompt == null)
            {
                _newOrdersPrompt = new System.Windows.Forms.Timer() { Interval = 500 };
                _newOrdersPrompt.Tick += NewOrdersPromptTimer_Tick;
                _newOrdersPrompt.Enabled = true;
                _newOrdersPrompt.Start();
            }
        }

        /// <summary>
        /// Blocks until the worker has stopped, through the Join in StopClientOrdersRefreshing.
        /// </summary>
        private void ClientOrdersBox_HandleDestroyed(Object sender, EventArgs e)
        {
            this.StopClientOrdersRefreshing();
        }

        /// <summary>
        /// Resets the static new-orders counters shared with any other box before building columns
        /// and menu.
        /// </summary>
        public ClientOrdersBox()
            : base()
        {
            this._project = null;
            this._stopClientOrdersRefresh = false;
            this._clientOrdersSumInRubles = 0;
            this._clientOrdersSumInRublesWithoutDeliveryCostAndFee = 0;
            _newOrdersCount = 0;
            _newOrdersDownloadFinished = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Registers the box with the container, which then disposes it along with its other
        /// components.
        /// </summary>
        public ClientOrdersBox(IContainer container)
        {
            this._project = null;
            this._stopClientOrdersRefresh = false;
            this._clientOrdersSumInRubles = 0;
            this._clientOrdersSumInRublesWithoutDeliveryCostAndFee = 0;
            _newOrdersCount = 0;
            _newOrdersDownloadFinished = false;
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Prints the first selected order, so at least one item must be selected. Excel goes
        /// through OrdersExport into a temporary file, and every other form is produced by the
        /// project. Each caught error shows a message and returns, and the finally block restores
        /// the cursor in every case.
        /// </summary>
        public void PrintClientOrder(ClientOrderPrintForms form)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                String printFormFileName = String.Empty;
                // Only the first selected item is printed, even when several are selected.
                ClientOrder order=(SelectedItems[0].Tag as ClientOrderContent).Order;

                // Печать в Excel
                if (form == ClientOrderPrintForms.Excel)
                {
                    // Path.GetTempFileName creates an empty file at its own name. The export
                    // writes to that name with ".xls" appended, which is a separate path.
                    printFormFileName = Path.GetTempFileName() + ".xls";
                    try
                    {
                        var exports = new OrdersExport(_project);
                        exports.ExportClientOrder(order,printFormFileName);
                    }
                    catch (PMETLException pmex)
                    {
                        Dialogs.ShowError(this, pmex.Message);
                        return;
                    }
                    catch (ArgumentException aex)
                    {
                        Dialogs.ShowError(this, aex.Message);
                        return;
                    }
                    catch (PMShowcaseWrongStateException eex)
                    {
                        Dialogs.ShowError(this, eex.Message);
                        return;
                    }
                    catch (IOException ioex)
                    {
                        Dialogs.ShowError(this, ioex.Message);
                        return;
                    }
                    catch (WebResponseException wex)
                    {
                        Dialogs.ShowError(this, wex.Message);
                        return;
                    }
                }
                else
                {
                    // Печать из Печатных форм
                    try
                    {
                        // The project returns the path of the ready print form, or throws when
                        // that form is not available for this order.
                        printFormFileName = _project.GetClientOrderPrintForm(order, form);
                    }
                    catch (PMClientOrderUnavailablePrintFormException cex)
                    {
                        Dialogs.ShowError(this, cex.Message);
                        return;
                    }
                    catch (WebResponseException wex)
                    {
                        Dialogs.ShowError(this, wex.Message);
                        return;
                    }
                }

                // The result is opened only when the file exists. For ClientOrderBlank, whatever
                // the project returned is opened without that check.
                if (File.Exists(printFormFileName) || form == ClientOrderPrintForms.ClientOrderBlank)
                {
                    try
                    {
                        // Открытие файла
                        WinApi.ShellExecute(printFormFileName, false);
                    }
                    catch (Exception ex)
                    {
                        Dialogs.ShowError(this, ex.Message);
                        return;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates an order through ClientOrderStartDialog, without copying any existing order.
        /// </summary>
        public void CreateClientOrder()
        {
            this.CreateClientOrder(false);
        }

        /// <summary>
        /// With fromSample, the selected order supplies the point of sale and the client, the kind
        /// is always ByPhone and the number is -1; otherwise the start dialog supplies kind, point
        /// of sale, number and client. A ByPhone order without a client gets a new blank client.
        /// After creation the list reloads, selects the new order, and a one-shot handler opens it.
        /// </summary>
        private void CreateClientOrder(Boolean fromSample)
        {
            ClientOrderStartDialog dialog = null;
            if (!fromSample)
            {
                dialog = new ClientOrderStartDialog(this._project, this._registry);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // dialog is null only when fromSample is true, so the ternaries below must keep
            // fromSample as their first test.
            ClientOrderKind clientOrderKind = fromSample ? ClientOrderKind.ByPhone : dialog.Kind;
            Guid pointOfSaleId = Guid.Empty;
            ClientOrder clientOrderFromSample = null;
            if (fromSample)
            {
                clientOrderFromSample = (this.SelectedItems[0].Tag as ClientOrderContent).Order;
            }
            pointOfSaleId = fromSample ? clientOrderFromSample.PointOfSaleId : dialog.PointOfSaleId;
            // -1 is passed on to CreateClientOrder as the number whenever a sample is used.
            int orderNumber = fromSample ? -1 : dialog.Number;
            INamedHierarchy<PointOfSale> point2Sales = _project.GetAllPointsOfSales(false);
            Client client = fromSample ?
                _project.GetClient(clientOrderFromSample.ClientId, point2Sales) :
                dialog.Client;

            this._createdOrder = null;
            try
            {
                // A phone order needs a client, so an empty one is created with placeholder names
                // and flags before the order.
                if (clientOrderKind == ClientOrderKind.ByPhone && client == null)
                {
                    String phone = String.Empty;
                    client = this._project.CreateClient(-1, Constants.NullDoesNotMatterString, String.Empty,
                        null, Constants.NullDoesNotMatterString, Constants.NullDoesNotMatterString,
                        Constants.NullDoesNotMatterString, String.Empty, 0,
                        String.Empty, String.Empty, String.Empty,
                        String.Empty, String.Empty, phone, String.Empty,
                        String.Empty, String.Empty, false, true, true, point2Sales);
                }
                // Only ByPhone and Internal create an order here. Internal orders take just the
                // number and the point-of-sale list.
                switch (clientOrderKind)
                {
                    case ClientOrderKind.ByPhone:
                        this._createdOrder = this._project.CreateClientOrder(pointOfSaleId, String.Empty, 0, 0, 0, 0, client, true, point2Sales, orderNumber);
                        break;

                    case ClientOrderKind.Internal:
                        this._createdOrder = this._project.CreateClientOrder(orderNumber, String.Empty, point2Sales);
                        break;
                }
            }
            catch (PMClientOrderException pmceex)
            {
                Dialogs.ShowError(this, pmceex.Message);
                return;
            }
            catch (WebResponseException wex)
            {
                Dialogs.ShowError(this, wex.Message);
                return;
            }
            // The handler has to be subscribed before RefreshClientOrders, because the timer
            // raises OnRefreshed at the end of that refresh.
            this._onRefreshed += OnRefreshedAfterClientOrderCreated;
            this.RefreshClientOrders(this._createdOrder.Id);
        }

        /// <summary>
        /// Removes itself first, so the refresh that follows the order dialog's OK does not open
        /// the dialog again. Then it opens the created order with justCreated set and clears the
        /// reference.
        /// </summary>
        private void OnRefreshedAfterClientOrderCreated(Double sumInRubles, Double sumInRublesWithoutDeliveryCostAndFee)
        {
            this._onRefreshed -= OnRefreshedAfterClientOrderCreated;
            this.ShowClientOrderDialog(this._createdOrder, true);
            this._createdOrder = null;
        }

        /// <summary>
        /// Asks once for confirmation, then deletes each selected order. A FENVINEXException on one
        /// order shows its message and the loop goes on with the rest. The list reloads afterwards
        /// with Guid.Empty, so the selection returns to the same row index.
        /// </summary>
        public void DeleteSelectedClientOrders()
        {
            if (Dialogs.ShowWarning(this, Resources.PM_CONTROLS_CLIENTORDERBOX_DELETE_PROMPT, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // Loaded once for the whole loop instead of once per order.
                INamedHierarchy<PointOfSale> point2Sales = _project.GetAllPointsOfSales(false);
                foreach (ListViewItem item in this.SelectedItems)
                {
                    try
                    {
                        this._project.DeleteClientOrder((item.Tag as ClientOrderContent).Order, true, point2Sales);
                    }
                    catch (FENVINEXException eex)
                    {
                        Dialogs.ShowError(this, eex.Message);
                        continue;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            this.RefreshClientOrders(Guid.Empty);
        }

        /// <summary>
        /// The by-phone print item is wired to this handler in InitializeComponent, so it produces
        /// the Excel export.
        /// </summary>
        private void _printClientOrderItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.Excel);
        }

        /// <summary>
        /// Passes ClientOrderBlank, which PrintClientOrder opens without first checking that the
        /// file exists.
        /// </summary>
        private void _printClientOrderBlankItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.ClientOrderBlank);
        }

        private void _printClientOrderInventoryItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.Inventory);
        }

        private void _printClientOrderPaymentItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.ConsigneePayment);
        }

        private void _printClientOrderWrapperItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.Wrapper);
        }

        private void _printClientOrderEMSItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.EMSWrapper);
        }

        private void _printClientOrderEMSPaymentItem_Click(Object sender, EventArgs e)
        {
            this.PrintClientOrder(ClientOrderPrintForms.EMSPayment);
        }

        /// <summary>
        /// Reached from the menu item and its Ctrl+Insert shortcut.
        /// </summary>
        private void _createClientOrderItem_Click(Object sender, EventArgs e)
        {
            this.CreateClientOrder();
        }

        /// <summary>
        /// This item is enabled only for a single selected ByPhone or ViaSite order.
        /// </summary>
        private void _createClientOrderFromSampleItem_Click(Object sender, EventArgs e)
        {
            this.CreateClientOrder(true);
        }

        private void _showClientOrderContentItem_Click(Object sender, EventArgs e)
        {
            this.ShowClientOrderDialog();
        }

        private void _clientHistoryItem_Click(Object sender, EventArgs e)
        {
            this.ShowClientHistoryDialog();
        }

        private void _deleteClientOrderItem_Click(Object sender, EventArgs e)
        {
            this.DeleteSelectedClientOrders();
        }

        /// <summary>
        /// Reloads with the filters and search stored by the last full call and without the
        /// date-checkbox check. Create, delete and the order dialog use it to refresh the current
        /// view.
        /// </summary>
        public void RefreshClientOrders(Guid selectedClientOrder)
        {
            RefreshClientOrders(selectedClientOrder, _needPointOfSale, _needCreator, _needStatus, _distributorOrderMode, _distributorOrder, _maxCount, false, _searchType, _query);
        }

        /// <summary>
        /// Starts a search or filtered load with no order to select afterwards.
        /// </summary>
        public void RefreshClientOrders(PointOfSale needPointOfSale, User needCreator, ClientOrderStatus needStatus, Boolean distributorOrderMode, DistributorOrder distributorOrder, Int32 maxCount, ClientOrderSearchType searchType, String query)
        {
            RefreshClientOrders(Guid.Empty, needPointOfSale, needCreator, needStatus, distributorOrderMode, distributorOrder, maxCount, false, searchType, query);
        }

        /// <summary>
        /// Always runs as a plain filtered list: Number search with an empty query.
        /// </summary>
        public void RefreshClientOrders(PointOfSale needPointOfSale, User needCreator, ClientOrderStatus needStatus, Boolean distributorOrderMode, DistributorOrder distributorOrder, Int32 maxCount, Boolean checkCheckChanged)
        {
            RefreshClientOrders(Guid.Empty, needPointOfSale, needCreator, needStatus, distributorOrderMode, distributorOrder, maxCount, checkCheckChanged);
        }

        public void RefreshClientOrders(Guid selectedClientOrder, PointOfSale needPointOfSale, User needCreator, ClientOrderStatus needStatus, Boolean distributorOrderMode, DistributorOrder distributorOrder, Int32 maxCount, Boolean checkCheckChanged)
        {
            RefreshClientOrders(selectedClientOrder, needPointOfSale, needCreator, needStatus, distributorOrderMode, distributorOrder, maxCount, checkCheckChanged, ClientOrderSearchType.Number, String.Empty);
        }

        /// <summary>
        /// Maps the order's delivery kind to its display text. Courier and SelfExport share one
        /// text, and a kind not listed gives an empty string.
        /// </summary>
        private String GetDeliveryByOrderDiverlyKind(ClientOrder order)
        {
            string divorly = "";
            switch ((PriceMatcher.Core.ClientOrder.DeliveryKinds)order.DeliveryKind)
            {
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.Courier:
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.SelfExport:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_CUR;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.KGT1:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_Z1;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.KGT2:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_Z2;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.KGT3:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_Z3;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.Post:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_MAIL;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.SpbCourier:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_SPB;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.Express:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_URGENTLY;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.TransportCompany:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_TK;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.SelfExportPvz:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_PVZ;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.EMS:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_EMS;
                    break;
                case PriceMatcher.Core.ClientOrder.DeliveryKinds.CustomizedDelivery:
                    divorly = Resources.PM_DIEVRLY_ORDER_KIND_NOTSTANDART;
                    break;
            }

            return divorly;
        }

        /// <summary>
        /// Builds one list row for an order and adds its sums to the running totals. Internal
        /// orders have no site; other orders must have a PointOfSaleId present in pointsOfSales.
        /// The row is added to the shared list read by the timer, and its Tag holds the content
        /// object that the menu actions read.
        /// </summary>
        private void PutClientOrder(Dictionary<Guid, ClientOrderContent> contents, ClientOrder order, Client client, INamedHierarchy<PointOfSale> pointsOfSales, INamedHierarchy<User> users, ref Double allSumInRubles, ref Double allSumInRublesWithoutDeliveryCostAndFee)
        {
            PointOfSale pointOfSale = (order.Kind==ClientOrderKind.Internal) ? null : pointsOfSales[order.PointOfSaleId];

            // Empty creator id gives an empty cell; an id missing from users gives the "creator
            // removed" text; otherwise the user's name is shown.
            String creatorName = order.CreatorId==Guid.Empty ? String.Empty : users.ContainsId(order.CreatorId) ? users[order.CreatorId].Name : Resources.PM_CONTROLS_CLIENTORDERBOX_CREATOR_REMOVED;

            ClientOrderContent content = contents[order.Id];
            Double sumInRubles=content.GetSumInRubles(pointsOfSales);
            Double sumInRublesWithoutDeliveryCostAndFee = content.GetSumInRubles(pointsOfSales, false);

            String clientOrdersCountText = String.Empty;
            if (client != null)
            {
                Int32 clientOrdersCount = -1;
                // The first order of a client fetches all of that client's orders and caches the
                // count. Later orders of the same client in this pass reuse it, and the count
                // ignores the list's filters.
                if (_clientsOrdersCounts.ContainsKey(client.Id))
                {
                    clientOrdersCount = _clientsOrdersCounts[client.Id];
                }
                else
                {
                    clientOrdersCount = this._project.GetClientOrders(client.Id).Count;
                    _clientsOrdersCounts.Add(client.Id, clientOrdersCount);
                }

                clientOrdersCountText = clientOrdersCount.ToString(CultureInfo.CurrentUICulture);
            }

            Dictionary<Guid, Boolean> dict = _project.GetClientProductIsPurchased(content);
            // An empty dictionary counts as not purchased, and one false value clears the flag.
            // Example: {a: true, b: false} leaves the cell blank, while {a: true} shows "OK".
            Boolean isPurchased = dict.Keys.Count > 0;
            foreach (Boolean purchased in dict.Values)
            {
                if (!purchased)
                {
                    isPurchased = false;
                    break;
                }
            }

            // The strings follow the column order set in InitializeComponent. The date uses the
            // culture's short date pattern with "yyyy" cut to "yy" plus the time; under a
            // "dd.MM.yyyy" pattern it shows "dd.MM.yy HH:mm:ss". The logistics and dispatch cells
            // show "+" when the order has logistics above 0 or a dispatch number.
            ListViewItem item = new ListViewItem(new String[] {
                order.Kind==ClientOrderKind.ByPhone ? Resources.PM_CONTROLS_CLIENTORDERBOX_BYPHONE : 
                    order.Kind==ClientOrderKind.ViaSite ? Resources.PM_CONTROLS_CLIENTORDERBOX_VIASITE : 
                        Resources.PM_CONTROLS_CLIENTORDERBOX_INTERNAL,
                pointOfSale==null ? String.Empty : pointOfSale.Name, 
                creatorName,
                order.Date.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern.Replace("yyyy","yy")+" HH:mm:ss",CultureInfo.CurrentUICulture),
                order.GetNumberAsString(pointsOfSales), 
                client==null ? String.Empty : client.City, 
                GetDeliveryByOrderDiverlyKind(order),
                client==null ? String.Empty : client.FullName,
                clientOrdersCountText,
                sumInRubles.ToString(CultureInfo.CurrentUICulture),
                Project.GetClientOrderStatusAsString(order.Status),
                order.Logistics>0 ? "+" : String.Empty,
                String.IsNullOrEmpty(order.DispatchNumber) ? String.Empty : "+",
                isPurchased ? "OK" : ""
            });

            item.IndentCount = 0;
            // Every list action reads ClientOrderContent back from Tag, so each row must carry
            // one.
            item.Tag = content;
            _clientOrdersItems.Add(item);

            // Высчета общей суммы
            allSumInRubles += sumInRubles;
            allSumInRublesWithoutDeliveryCostAndFee += sumInRublesWithoutDeliveryCostAndFee;
        }

        /// <summary>
        /// Worker body. The args array holds checkCheckChanged, search type and query, in the order
        /// RefreshClientOrders packs them. It reads the date boxes, saves filter values to the
        /// registry, queries orders and contents, then builds rows: clientless orders first, then
        /// orders with clients after a single GetClients call. Whatever happens, the finally block
        /// hands the state over to the timer.
        /// </summary>
        private void RefreshClientOrdersThread(Object pars)
        {
            Object[] args = pars as Object[];
            Boolean checkCheckChanged = (Boolean)args[0];
            ClientOrderSearchType searchType = (ClientOrderSearchType)args[1];
            String query = args[2] as String;

            Boolean skip = false;

            try
            {
                // Snapshot of the previous checkbox states, taken before they are refreshed below,
                // so the comparison can see a change.
                Boolean prevUseOrderStart = _clientOrderStartChecked;
                Boolean prevUseOrderEnd = _clientOrderEndChecked;

                if (_clientOrderDateFilterStartBox != null)
                {
                    _clientOrderStartChecked = this._clientOrderDateFilterStartBox.LockUpdateChecked;
                }
                if (this._clientOrderDateFilterEndBox != null)
                {
                    _clientOrderEndChecked = this._clientOrderDateFilterEndBox.LockUpdateChecked;
                }
                // With checkCheckChanged set, the refresh is skipped when neither date checkbox
                // changed since the last run. The items list stays empty in that case, and the
                // timer keeps the current list because the state is Refreshed.
                if (checkCheckChanged && prevUseOrderStart == _clientOrderStartChecked && prevUseOrderEnd == _clientOrderEndChecked)
                {
                    skip = true;
                    return;
                }

                // Bounds start unset. With a distributor order selected, the dates are not applied
                // at all.
                this._needDateStart = Constants.NullDate;
                this._needDateEnd = Constants.NullDate;
                if (this._distributorOrder == null)
                {
                    if (this._clientOrderDateFilterStartBox != null && this._clientOrderDateFilterStartBox.LockUpdateChecked)
                    {
                        this._needDateStart = this._clientOrderDateFilterStartBox.Value.Date;
                    }

                    // Stores the start date in invariant culture under RegistryNode, with its
                    // "use" flag written as false. The end date below is stored the same way.
                    this._registry.SaveRegistryBool(this.RegistryNode, "dateStartUse",false);
                    this._registry.SaveRegistryString(this.RegistryNode, "dateStart", this._needDateStart.ToString(CultureInfo.InvariantCulture));

                    if (this._clientOrderDateFilterEndBox!=null && this._clientOrderDateFilterEndBox.LockUpdateChecked)
                    {
                        this._needDateEnd=this._clientOrderDateFilterEndBox.Value.Date;
                    }

                    this._registry.SaveRegistryBool(this.RegistryNode, "dateEndUse", false);
                    this._registry.SaveRegistryString(this.RegistryNode, "dateEnd", this._needDateEnd.ToString(CultureInfo.InvariantCulture));
                }

                // -1 is passed as the number filter and stored in the registry as such.
                Int32 needNumber = -1;

                this._registry.SaveRegistryInt(this.RegistryNode, "number", needNumber);
                this._registry.SaveRegistryInt(this.RegistryNode, "approved", (Int32)this._approvedClientOrdersView);

                // In distributor mode without a distributor order, nothing is queried, and the
                // timer fills the list with an empty row list.
                if (!this._distributorOrderMode || this._distributorOrder != null)
                {
                    // The id of the project's undefined brand is passed to GetClientOrderContents.
                    Guid needBrendId = this._project.GetUndefinedBrend().Id;
                    Guid needPointOfSaleId = this._needPointOfSale==null ? Guid.Empty : this._needPointOfSale.Id;
                    Guid needCreatorId = this._needCreator==null ? Guid.Empty : this._needCreator.Id;

                    INamedHierarchy<PointOfSale> point2Sales = _project.GetAllPointsOfSales(false);

                    // Without a search text, the dates, approval view and status apply. The
                    // approval view maps as Undefined to ApprovedOrUnapproved, On to Approved and
                    // any other value to Unapproved.
                    if (searchType == ClientOrderSearchType.Number && String.IsNullOrEmpty(query))
                    {
                        this._clientOrders = this._project.GetClientOrders(this._distributorOrder, this._approvedClientOrdersView == ThreeState.Undefined ? ClientOrderStates.ApprovedOrUnapproved : this._approvedClientOrdersView == ThreeState.On ? ClientOrderStates.Approved : ClientOrderStates.Unapproved, this._needDateStart, this._needDateEnd, needPointOfSaleId, needCreatorId, this._needStatus, needNumber, String.Empty, ClientOrderSearchType.Number, this._maxCount, point2Sales, true);
                    }
                    else
                    {
                        // В случае, когда идёт поиск, то нужно забить на даты и прочее
                        this._clientOrders = this._project.GetClientOrders(this._distributorOrder, ClientOrderStates.ApprovedOrUnapproved, Constants.NullDate, Constants.NullDate, needPointOfSaleId, needCreatorId, this._needStatus, -1, query, searchType, this._maxCount, point2Sales, true);
                    }

                    // A stop during the query ends the run before contents are loaded, and no rows
                    // are built.
                    if (this._stopClientOrdersRefresh)
                    {
                        return;
                    }

                    Boolean failed = false;
                    // When failed is set, the user is warned and the rows are still built from
                    // whatever contents came back.
                    this._clientOrdersContents = this._project.GetClientOrderContents(this._clientOrders, needBrendId, out failed);
                    if (failed)
                    {
                        Dialogs.ShowWarning(null, Resources.PM_CONTROLS_CLIENTORDERBOX_ORDER_FAILED);
                    }

                    // Totals restart at 0 here, so a run that stops early reports only the rows it
                    // built.
                    this._clientOrdersSumInRubles = 0;
                    this._clientOrdersSumInRublesWithoutDeliveryCostAndFee = 0;

                    INamedHierarchy<User> users = this._project.GetAllUsers();
                    List<Guid> clientsIds = new List<Guid>();
                    List<ClientOrder> ordersWithClient = new List<ClientOrder>();
                    // A fresh cache for this pass, so counts from an earlier refresh are not
                    // reused.
                    this._clientsOrdersCounts = new Dictionary<Guid, Int32>();

                    // Orders without a client are turned into rows at once. The others are set
                    // aside so all their clients can be fetched in one call; collecting their ids
                    // here also drops duplicates.
                    foreach (ClientOrder order in this._clientOrders)
                    {
                        if (this._stopClientOrdersRefresh)
                        {
                            break;
                        }

                        Guid clientId = order.ClientId;

                        if (clientId != Guid.Empty)
                        {
                            if (!clientsIds.Contains(clientId))
                            {
                                clientsIds.Add(clientId);
                            }
                        }

                        if (clientId == Guid.Empty)
                        {
                            PutClientOrder(this._clientOrdersContents, order, null, this._pointsOfSales, users, ref this._clientOrdersSumInRubles, ref this._clientOrdersSumInRublesWithoutDeliveryCostAndFee);
                        }
                        else
                        {
                            ordersWithClient.Add(order);
                        }
                    }

                    if (!this._stopClientOrdersRefresh)
                    {
                        if (clientsIds.Count > 0)
                        {
                            // Each id collected above must be a key of the returned dictionary,
                            // because the loop below uses the indexer.
                            IDictionary<Guid, Client> clients = this._project.GetClients(clientsIds, _project.GetAllPointsOfSales(false));

                            foreach (ClientOrder order in ordersWithClient)
                            {
                                if (this._stopClientOrdersRefresh)
                                {
                                    break;
                                }

                                Client client = clients[order.ClientId];
                                PutClientOrder(this._clientOrdersContents, order, client, this._pointsOfSales, users, ref this._clientOrdersSumInRubles, ref this._clientOrdersSumInRublesWithoutDeliveryCostAndFee);
                            }
                        }
                    }
                }
            }
            catch (WebResponseException wex)
            {
                // Shown with no owner form because this runs on the worker thread. The finally
                // block still sets Traited, so the timer shows whatever rows were built.
                Dialogs.ShowError(null, wex.Message);
                return;
            }
            catch (ThreadAbortException)
            {
                return;
            }
            finally
            {
                // Refreshed keeps the current list on screen; Traited makes the timer replace it
                // with the new rows.
                this._clientOrdersRefreshing = skip ? ListRefreshingStates.Refreshed : ListRefreshingStates.Traited;
            }
        }

        /// <summary>
        /// Keeps each box's settings apart by control Name. For example, Name "Orders" gives the
        /// node "ClientOrdersBox\Orders".
        /// </summary>
        public String RegistryNode {
            get {
                return "ClientOrdersBox\\"+Name;
            }
        }

        /// <summary>
        /// Joins any running worker first, so only one thread writes the shared fields at a time.
        /// It then stores the filters, clears earlier results, reports the date bounds through
        /// OnRefreshing, replaces the polling timer, sets Refreshing, saves the site, creator and
        /// status, and starts the worker.
        /// </summary>
        public void RefreshClientOrders(Guid selectedClientOrder, PointOfSale needPointOfSale, User needCreator, ClientOrderStatus needStatus, Boolean distributorOrderMode, DistributorOrder distributorOrder, Int32 maxCount, Boolean checkCheckChanged, ClientOrderSearchType searchType, String query)
        {
            if (this._project == null)
            {
                return;
            }

            if (this._refreshClientOrdersThread != null)
            {
                this.StopClientOrdersRefreshing();
            }

            this.HideWarning();

            this._toSelectClientOrder = selectedClientOrder;

            this._needPointOfSale = needPointOfSale;
            this._needCreator=needCreator;
            this._needStatus = needStatus;
            this._distributorOrderMode = distributorOrderMode;
            this._distributorOrder = distributorOrder;
            this._maxCount = maxCount;

            this._searchType = searchType;
            this._query = query;

            // Cleared so that data from the previous run cannot be mixed into the new one.
            this._clientOrders = null;
            this._clientOrdersContents = null;
            this._pointsOfSales = this._project.GetAllPointsOfSales(false);
            this._users = this._project.GetAllUsers();
            // A new list keeps the worker from adding rows to the one the previous fill handed to
            // Items.
            this._clientOrdersItems = new List<ListViewItem>();

            // Same date rule as the worker uses, worked out here only for the OnRefreshing report.
            DateTime needDateStart = Constants.NullDate;
            DateTime needDateEnd = Constants.NullDate;
            if (this._distributorOrder == null)
            {
                if (this._clientOrderDateFilterStartBox != null && this._clientOrderDateFilterStartBox.LockUpdateChecked)
                {
                    needDateStart = this._clientOrderDateFilterStartBox.Value.Date;
                }
                if (this._clientOrderDateFilterEndBox != null && this._clientOrderDateFilterEndBox.LockUpdateChecked)
                {
                    needDateEnd = this._clientOrderDateFilterEndBox.Value.Date;
                }
            }

            if (this._onRefreshing != null)
            {
                this._onRefreshing(needDateStart, needDateEnd, 0);
            }

            // The old timer is disposed so its ticks stop. A tick already queued still returns
            // early in the handler, because it is no longer the current timer.
            if (this._refreshClientOrdersTimer!=null)
            {
                this._refreshClientOrdersTimer.Stop();
                this._refreshClientOrdersTimer.Enabled = false;
                this._refreshClientOrdersTimer.Dispose();
            }

            // Set before the thread starts, so the first tick cannot mistake the previous run's
            // finished state for this one.
            this._clientOrdersRefreshing = ListRefreshingStates.Refreshing;
            this._refreshClientOrdersTimer = new System.Windows.Forms.Timer();
            this._refreshClientOrdersTimer.Interval = 500;
            this._refreshClientOrdersTimer.Tick += new EventHandler(refreshClientOrdersTimer_Tick);
            this._refreshClientOrdersTimer.Start();

            this._refreshClientOrdersThread = new Thread(RefreshClientOrdersThread);
            this._refreshClientOrdersThread.SetApartmentState(ApartmentState.STA);
            this._refreshClientOrdersThread.Name = "RefreshClientOrdersThread";
            // A missing site or creator is stored as Guid.Empty, and the status as its integer
            // value.
            this._registry.SaveRegistryString(this.RegistryNode, "site", (needPointOfSale == null ? Guid.Empty : needPointOfSale.Id).ToString());
            this._registry.SaveRegistryString(this.RegistryNode, "creator", (needCreator == null ? Guid.Empty : needCreator.Id).ToString());
            this._registry.SaveRegistryInt(this.RegistryNode, "status", (Int32)needStatus);
            if (!distributorOrderMode)
            {
                // Asserts that a distributor order is only given in distributor mode.
                Assert.FailIfNot(distributorOrder==null);
                distributorOrder = null;
            }
            // The array order must match the unpacking at the top of RefreshClientOrdersThread.
            this._refreshClientOrdersThread.Start(new Object[]{ checkCheckChanged, searchType, query });
        }

        /// <summary>
        /// While the state is Refreshing, each tick only reports progress. After that, the tick
        /// disposes its own timer, returns if it is a stale one, and otherwise loads the new rows,
        /// restores a selection, sets the state to None and raises OnRefreshed.
        /// </summary>
        private void refreshClientOrdersTimer_Tick(Object sender, EventArgs args)
        {
            if (this._clientOrdersRefreshing != ListRefreshingStates.Refreshing)
            {
                // The finished worker no longer needs these, and clearing them lets the next
                // RefreshClientOrders skip the Join.
                this._stopClientOrdersRefresh = false;
                this._refreshClientOrdersThread = null;

                System.Windows.Forms.Timer clock = sender as System.Windows.Forms.Timer;
                if (clock != null)
                {
                    clock.Stop();
                    clock.Enabled = false;
                    clock.Dispose();
                    if (clock != this._refreshClientOrdersTimer)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                if (this._clientOrdersRefreshing != ListRefreshingStates.Abort && this._clientOrdersRefreshing != ListRefreshingStates.Refreshed)
                {
                    // Index of the first selected row before the swap, or -1 when nothing was
                    // selected.
                    Int32 selectedIndex = this.SelectedItems.Count == 0 ? -1 : this.SelectedItems[0].Index;
                    this.Items.Clear();
                    this.Items.AddRange(this._clientOrdersItems.ToArray());

                    ListViewItem selectedItem = null;
                    // The same row index is kept when it is still in range. With nothing selected
                    // before, the first row is chosen; an index past the new end picks the last
                    // row. Example: index 7 with 5 new rows selects row 4.
                    if (selectedIndex >= 0 && selectedIndex < Items.Count)
                    {
                        selectedItem = this.Items[selectedIndex];
                    }
                    else
                    {
                        if (selectedIndex < 0 && Items.Count > 0)
                        {
                            selectedItem = this.Items[0];
                        }
                        if (selectedIndex >= Items.Count && Items.Count > 0)
                        {
                            selectedItem = this.Items[Items.Count - 1];
                        }
                    }

                    // A pending order id overrides the index rule when that order is in the new
                    // list, and it is cleared whether or not it was found.
                    if (this._toSelectClientOrder != Guid.Empty)
                    {
                        foreach (ListViewItem item in this.Items)
                        {
                            if ((item.Tag as ClientOrderContent).Order.Id == this._toSelectClientOrder)
                            {
                                selectedItem = item;
                                break;
                            }
                        }
                        this._toSelectClientOrder = Guid.Empty;
                    }
                    if (selectedItem != null)
                    {
                        // Single selection of the chosen row, which also drives the menu enabling
                        // through SelectedIndexChanged.
                        this.SelectOneItem(selectedItem.Index);
                        selectedItem.Focused = true;
                    }
                    else
                    {
                        // SelectedIndexChanged не запускается, когда отсутствуют элементы в списке. Поэтому вызываем обработчик вручную.
                        this.OnSelectedIndexChanged(new EventArgs());
                    }
                }
                // Set before OnRefreshed, so a handler that starts another refresh begins from a
                // clean state.
                this._clientOrdersRefreshing = ListRefreshingStates.None;
                if (this._onRefreshed != null)
                {
                    this._onRefreshed(this._clientOrdersSumInRubles, this._clientOrdersSumInRublesWithoutDeliveryCostAndFee);
                }
            }
            else
            {
                if (this._onProgress != null)
                {
                    this._onProgress(this._needDateStart, this._needDateEnd, this._clientOrdersItems == null ? 0 : this._clientOrdersItems.Count);
                }
            }
        }

        /// <summary>
        /// Raises OnStop, then sets the stop flag and blocks in Join until the worker reaches its
        /// next check; a query already in progress finishes first. Called on its own, it leaves the
        /// timer running, and the timer's next tick shows the rows built before the stop and raises
        /// OnRefreshed.
        /// </summary>
        public void StopClientOrdersRefreshing()
        {
            if (this._onStop != null)
            {
                this._onStop(this, new EventArgs());
            }
            if (this._refreshClientOrdersThread != null)
            {
                this._stopClientOrdersRefresh = true;
                this._refreshClientOrdersThread.Join();
                this._refreshClientOrdersThread = null;
                this._stopClientOrdersRefresh = false;
            }
        }

        /// <summary>
        /// Opens the client history of the first selected order. It does nothing with no selection
        /// or when the order has no client.
        /// </summary>
        public void ShowClientHistoryDialog()
        {
            if (this.SelectedItems.Count == 0)
            {
                return;
            }
            ClientOrder order = ((this.SelectedItems[0].Tag as ClientOrderContent).Order);
            if (order.ClientId == Guid.Empty)
            {
                return;
            }

            ClientHistoryDialog dialog = new ClientHistoryDialog(this._project, this._registry, this._project.GetClient(order.ClientId, this._project.GetAllPointsOfSales(false)), this._onOrderReadyToBeExpanded);
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Opens the status history of the first selected order, or does nothing when nothing is
        /// selected.
        /// </summary>
        public void ShowClientOrderStatusHistoryDialog()
        {
            if (this.SelectedItems.Count == 0)
            {
                return;
            }
            ClientOrder order = ((this.SelectedItems[0].Tag as ClientOrderContent).Order);

            ClientOrderStatusHistoryDialog dialog = new ClientOrderStatusHistoryDialog(this._project, order);
            dialog.ShowDialog(this);
        }

        public void ShowClientOrderDialog(ClientOrder order, Boolean justCreated)
        {
            this.ShowClientOrderDialog(order, justCreated, false);
        }

        /// <summary>
        /// Reports the start through the project's progress callback, then shows the modal order
        /// dialog. On OK it starts an asynchronous reload that selects this order, and then calls
        /// the expand callback if the dialog closed to add a position, so that callback runs while
        /// loading goes on. A PMClientOrderException shows its message, and the cursor is restored
        /// in every case.
        /// </summary>
        public void ShowClientOrderDialog(ClientOrder order, Boolean justCreated, Boolean refreshDeliveryCostAndFee)
        {
            if (this._project.OnBeginProgress != null)
            {
                this._project.OnBeginProgress(String.Format(Resources.PM_CONTROLS_CLIENTORDERBOX_ORDER_OPEN, order.GetNumberAsString(this._pointsOfSales)));
            }
            Cursor = Cursors.WaitCursor;

            try
            {
                ClientOrderDialog dialog = new ClientOrderDialog(this._project, this._registry, order, justCreated, refreshDeliveryCostAndFee);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshClientOrders(order.Id);

                    if (dialog.ClosedToAddPosition && this._onOrderReadyToBeExpanded != null)
                    {
                        this._onOrderReadyToBeExpanded(order.Id);
                    }
                }
            }
            catch (PMClientOrderException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the first selected order, or does nothing when nothing is selected.
        /// </summary>
        public void ShowClientOrderDialog()
        {
            if (this.SelectedItems.Count == 0)
            {
                return;
            }
            ClientOrderContent content = this.SelectedItems[0].Tag as ClientOrderContent;
            this.ShowClientOrderDialog(content.Order, false);
        }

        /// <summary>
        /// Delete needs any selection, and every other item needs exactly one selected row. Client
        /// history also needs a client, and create-from-sample needs a ByPhone or ViaSite order.
        /// order stays null with no single selection, and the &amp;&amp; tests keep it from being
        /// read then.
        /// </summary>
        private void ProcessClientOrdersBoxSelectionChange()
        {
            Boolean itemsWaits = this.SelectedItems.Count > 0;
            this._deleteClientOrderItem.Enabled = itemsWaits;

            Boolean itemVisible = itemsWaits && this.SelectedItems.Count == 1;
            this._showClientOrderContentItem.Enabled = itemVisible;

            ClientOrder order = itemVisible ? (this.SelectedItems[0].Tag as ClientOrderContent).Order : null;
            this._clientHistoryItem.Enabled = (itemVisible && order.ClientId != Guid.Empty);
            this._createClientOrderFromSampleItem.Enabled = (itemVisible && (order.Kind == ClientOrderKind.ByPhone || order.Kind == ClientOrderKind.ViaSite));
            this._printClientOrderItem.Enabled = itemVisible;
            this._printClientOrderByPhoneItem.Enabled = itemVisible;
            this._printClientOrderBlankItem.Enabled = itemVisible;
            this._printClientOrderInventoryItem.Enabled = itemVisible;
            this._printClientOrderPaymentItem.Enabled = itemVisible;
            this._printClientOrderWrapperItem.Enabled = itemVisible;
            this._printClientOrderEMSPaymentItem.Enabled = itemVisible;
            this._printClientOrderEMSItem.Enabled = itemVisible;
        }

        private void ClientOrdersBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            this.ProcessClientOrdersBoxSelectionChange();
        }

        /// <summary>
        /// A double click opens the first selected order, the same as the bold "show content" menu
        /// item.
        /// </summary>
        private void ClientOrdersBox_DoubleClick(Object sender, EventArgs e)
        {
            this.ShowClientOrderDialog();
        }

        /// <summary>
        /// Disposes the designer container along with the box.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the columns and appends the order actions after a separator to the base list's
        /// ContextMenuStrip. The sum column keeps the default width. The parent print item has no
        /// click handler of its own; each form is printed from its sub-item. The create and delete
        /// items carry the Ctrl+Insert and Delete shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ClientOrderKindColumn = new ColumnHeader();
            this.ClientOrderSiteColumn = new ColumnHeader();
            this.ClientOrderCreatorColumn = new ColumnHeader();
            this.ClientOrderDateColumn = new ColumnHeader();
            this.ClientOrderNumberColumn = new ColumnHeader();
            this.ClientOrderCityColumn = new ColumnHeader();
            this.ClientOrderDiverlyColumn = new ColumnHeader();
            this.ClientOrderClientColumn = new ColumnHeader();
            this.ClientOrderOrdersCountColumn = new ColumnHeader();
            this.ClientOrderSumColumn = new ColumnHeader();
            this.ClientOrderStatusColumn = new ColumnHeader();
            this.ClientOrderLogisticsColumn = new ColumnHeader();
            this.ClientOrderDispatchNumberColumn = new ColumnHeader();
            this.ClientOrderPurchasedColumn = new ColumnHeader();

            this.ClientOrderCreatorColumn.Name = "ClientOrderCreatorColumn";
            this.ClientOrderDateColumn.Name = "ClientOrderDateColumn";
            this.ClientOrderNumberColumn.Name = "ClientOrderNumberColumn";
            this.ClientOrderCityColumn.Name = "ClientOrderCityColumn";
            this.ClientOrderDiverlyColumn.Name = "ClientOrderDiverlyColumn";
            this.ClientOrderClientColumn.Name = "ClientOrderClientColumn";
            this.ClientOrderOrdersCountColumn.Name = "ClientOrderOrdersCountColumn";
            this.ClientOrderSumColumn.Name = "ClientOrderSumColumn";
            this.ClientOrderSiteColumn.Name = "ClientOrderSiteColumn";
            this.ClientOrderKindColumn.Name = "ClientOrderKindColumn";
            this.ClientOrderStatusColumn.Name = "ClientOrderStatusColumn";
            this.ClientOrderLogisticsColumn.Name = "ClientOrderLogisticsColumn";
            this.ClientOrderDispatchNumberColumn.Name = "ClientOrderDispatchNumberColumn";
            this.ClientOrderPurchasedColumn.Name = "ClientOrderPurchasedColumn";

            this.ClientOrderKindColumn.Text = "Тип";
            this.ClientOrderKindColumn.Width = 50;
            this.ClientOrderSiteColumn.Text = "Сайт";
            this.ClientOrderSiteColumn.Width = 80;
            this.ClientOrderCreatorColumn.Text = "Менеджер";
            this.ClientOrderCreatorColumn.Width = 100;
            this.ClientOrderDateColumn.Text = "Дата и время";
            this.ClientOrderDateColumn.Width = 160;
            this.ClientOrderNumberColumn.Text = "Номер";
            this.ClientOrderNumberColumn.Width = 80;
            this.ClientOrderCityColumn.Text = "Город";
            this.ClientOrderCityColumn.Width = 100;
            this.ClientOrderDiverlyColumn.Text = "Доставка";
            this.ClientOrderDiverlyColumn.Width = 100;
            this.ClientOrderClientColumn.Text = "Клиент";
            this.ClientOrderClientColumn.Width = 100;
            this.ClientOrderOrdersCountColumn.Text = "Количество заказов";
            this.ClientOrderOrdersCountColumn.Width = 80;
            this.ClientOrderSumColumn.Text = "Сумма";
            this.ClientOrderStatusColumn.Text = "Статус";
            this.ClientOrderStatusColumn.Width = 80;
            this.ClientOrderLogisticsColumn.Text = "Логистика";
            this.ClientOrderLogisticsColumn.Width = 80;
            this.ClientOrderDispatchNumberColumn.Text = "Номер отправления";
            this.ClientOrderDispatchNumberColumn.Width = 80;
            this.ClientOrderPurchasedColumn.Text = "Закуплено";
            this.ClientOrderPurchasedColumn.Width = 80;

            this.BorderStyle = BorderStyle.FixedSingle;
            this.Columns.AddRange(new ColumnHeader[] {
                this.ClientOrderKindColumn,
                this.ClientOrderSiteColumn,
                this.ClientOrderCreatorColumn,
                this.ClientOrderDateColumn,
                this.ClientOrderNumberColumn,
                this.ClientOrderCityColumn,
                this.ClientOrderDiverlyColumn,
                this.ClientOrderClientColumn,
                this.ClientOrderOrdersCountColumn,
                this.ClientOrderSumColumn,
                this.ClientOrderStatusColumn,
                this.ClientOrderLogisticsColumn,
                this.ClientOrderDispatchNumberColumn,
                this.ClientOrderPurchasedColumn
            });
            this.DefaultSearchField = null;
            this.Dock = DockStyle.Fill;
            this.FullRowSelect = true;
            this.GridLines = true;
            this.HideSelection = false;
            this.UseCompatibleStateImageBehavior = false;
            this.View = View.Details;
            this.SelectedIndexChanged += new EventHandler(ClientOrdersBox_SelectedIndexChanged);
            this.DoubleClick += new EventHandler(ClientOrdersBox_DoubleClick);

            this.ContextMenuStrip.Items.Add(new ToolStripSeparator());

            this._showClientOrderContentItem = this.ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_SHOWCONTENT) as ToolStripMenuItem;
            this._showClientOrderContentItem.Enabled = false;
            this._showClientOrderContentItem.Font = new System.Drawing.Font(this._showClientOrderContentItem.Font, System.Drawing.FontStyle.Bold);
            this._showClientOrderContentItem.Click += new EventHandler(_showClientOrderContentItem_Click);

            this._clientHistoryItem = this.ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_CLIENTHISTORY) as ToolStripMenuItem;
            this._clientHistoryItem.Enabled = false;
            this._clientHistoryItem.Click += new EventHandler(_clientHistoryItem_Click);

            this.ContextMenuStrip.Items.Add(new ToolStripSeparator());

            this._createClientOrderFromSampleItem = this.ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_CREATE_FROMSAMPLE) as ToolStripMenuItem;
            this._createClientOrderFromSampleItem.Enabled = false;
            this._createClientOrderFromSampleItem.Click += new EventHandler(_createClientOrderFromSampleItem_Click);

            this._createClientOrderItem = this.ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_CREATE) as ToolStripMenuItem;
            this._createClientOrderItem.ShowShortcutKeys = true;
            this._createClientOrderItem.ShortcutKeys = Keys.Control | Keys.Insert;
            this._createClientOrderItem.Click += new EventHandler(_createClientOrderItem_Click);

            this._printClientOrderItem = this.ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT) as ToolStripMenuItem;
            this._printClientOrderItem.Enabled = false;

            this._printClientOrderByPhoneItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_BYPHONE) as ToolStripMenuItem;
            this._printClientOrderByPhoneItem.Enabled = false;
            this._printClientOrderByPhoneItem.Click += new EventHandler(_printClientOrderItem_Click);

            this._printClientOrderBlankItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_BLANK) as ToolStripMenuItem;
            this._printClientOrderBlankItem.Enabled = false;
            this._printClientOrderBlankItem.Click += new EventHandler(_printClientOrderBlankItem_Click);

            this._printClientOrderInventoryItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_INVENTORY) as ToolStripMenuItem;
            this._printClientOrderInventoryItem.Enabled = false;
            this._printClientOrderInventoryItem.Click += new EventHandler(_printClientOrderInventoryItem_Click);

            this._printClientOrderPaymentItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_PAYMENT) as ToolStripMenuItem;
            this._printClientOrderPaymentItem.Enabled = false;
            this._printClientOrderPaymentItem.Click += new EventHandler(_printClientOrderPaymentItem_Click);

            this._printClientOrderWrapperItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_WRAPPER) as ToolStripMenuItem;
            this._printClientOrderWrapperItem.Enabled = false;
            this._printClientOrderWrapperItem.Click += new EventHandler(_printClientOrderWrapperItem_Click);

            this._printClientOrderEMSItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_EMS) as ToolStripMenuItem;
            this._printClientOrderEMSItem.Enabled = false;
            this._printClientOrderEMSItem.Click += new EventHandler(_printClientOrderEMSItem_Click);

            this._printClientOrderEMSPaymentItem = this._printClientOrderItem.DropDownItems.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_PRINT_EMSPAYMENT) as ToolStripMenuItem;
            this._printClientOrderEMSPaymentItem.Enabled = false;
            this._printClientOrderEMSPaymentItem.Click += new EventHandler(_printClientOrderEMSPaymentItem_Click);

            this._deleteClientOrderItem = this.ContextMenuStrip.Items.Add(Resources.PM_CONTROLS_CLIENTORDERBOX_DELETE) as ToolStripMenuItem;
            this._deleteClientOrderItem.Enabled = false;
            this._deleteClientOrderItem.ShowShortcutKeys = true;
            this._deleteClientOrderItem.ShortcutKeys = Keys.Delete;
            this._deleteClientOrderItem.Click += new EventHandler(_deleteClientOrderItem_Click);
        }
    }
}
