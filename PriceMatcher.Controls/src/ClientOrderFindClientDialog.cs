/*
 * Searches client orders by customer phone or by order number and lets the user act on the
 * results, optionally returning the client of the chosen order to the caller. Find rebuilds the
 * table from project queries and stores a ClientOrderContent in each row's Tag. Every action reads
 * its order back from that Tag. ProcessClientOrdersBoxSelectionChange recomputes which toolbar
 * buttons and menu items are enabled and sets _selectedClient. Setup runs on Load rather than in
 * the constructor, so all controls exist before the first search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.Components;
using FENVINEX.ExternalData;
using PriceMatcher.Controls.Properties;
using PriceMatcher.Core;
using PriceMatcher.ETL;

namespace PriceMatcher.Controls
{
    public partial class ClientOrderFindClientDialog : RestorableForm
    {

        /// <summary>
        /// Source of every query and update this dialog makes; stored once in the constructor.
        /// </summary>
        private readonly Project _project;
        

        /// <summary>
        /// Filled during Initialize; Find and the action methods fetch points of sale again on
        /// their own.
        /// </summary>
        private INamedHierarchy<PointOfSale> _pointOfSales;
        /// <summary>
        /// Lookup for creator names in the Менеджер column; an id that is not present is shown with
        /// the "creator removed" resource text.
        /// </summary>
        private INamedHierarchy<User> _users;

        /// <summary>
        /// When true, the Выбрать button is made visible so the dialog can serve as a client
        /// picker.
        /// </summary>
        private readonly bool _toSelectClient;

        /// <summary>
        /// Holds a client only while exactly one row is selected; it is reset to null whenever the
        /// selection is empty or has several rows, and at each Initialize.
        /// </summary>
        private Client _selectedClient;

        /// <summary>
        /// Read by the caller after the dialog closes; it is null unless exactly one order row was
        /// selected at that moment.
        /// </summary>
        public Client SelectedClient { get { return _selectedClient; } }

        #region Конструктор и деструктор

        /// <summary>
        /// Stores the arguments before InitializeComponent; the search itself is deferred to the
        /// Load handler.
        /// </summary>
        public ClientOrderFindClientDialog(Project project, bool toSelectClient)
        {
            _toSelectClient = toSelectClient;
            _project = project;
            InitializeComponent();
        }

        #endregion

        #region ИНИЦИАЛИЗАЦИЯ

        /// <summary>
        /// Инициализация
        /// </summary>
        private void Initialize()
        {
            // Clears any client left from an earlier showing, so SelectedClient starts out empty.
            _selectedClient = null;

            //Получить список возможных точек
            try
            {
                // A web failure here is reported and setup continues, so the dialog still opens.
                _pointOfSales = _project.GetAllPointsOfSales(false);    
            }
            catch (WebResponseException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }

            // This call is outside the try block, so an exception from it is not handled here.
            _users = _project.GetAllUsers();
            if(_toSelectClient)
                SelectButton.Visible = true;
            // Setting the index raises SelectedIndexChanged, which shows PhoneBox and hides
            // SearchBox before the first Find.
            SearchTypeBox.SelectedIndex = 0;
            // With an empty phone, this search finds nothing and only sets the total label.
            Find();
        }


        #endregion

        #region ВСПОМОГАТЕЛЬНЫЕ МЕТОДЫ

        /// <summary>
        /// Показать содержимое выбранного заказа
        /// </summary>
        private void ShowClientOrderContentDialog()
        {
            // With several rows selected, only the first one is opened.
            if (ClientOrdersBox.SelectedItems.Count == 0)
                return;
            // Each row's Tag is the ClientOrderContent that Find stored for it.
            var content = ClientOrdersBox.SelectedItems[0].Tag as ClientOrderContent;
            try
            {
                var dialog = new ClientOrderContentDialog(_project, content);
                dialog.ShowDialog(this);
            }
            catch (PMClientOrderException ex)
            {
                Dialogs.ShowError(this, ex.Message);
            }

        }

        /// <summary>
        /// Обработка нажатий на поле найти по телефону
        /// </summary>
        /// <param name="key"></param>
        private void ProcessPhoneBoxKeyDown(Keys key)
        {
            //Нажат энтер -> выполнить поиск
            if (key == Keys.Return)
                Find();
        }

        /// <summary>
        /// Обработка изменения выделения заказа в таблице
        /// </summary>
        private void ProcessClientOrdersBoxSelectionChange()
        {
            //Средства управления заказами
            var some = ClientOrdersBox.SelectedItems.Count > 0;
            // Delete and approve act on every selected row, so they need at least one.
            DeleteClientOrdersButton.Enabled = some;
            удалитьToolStripMenuItem.Enabled = some;
            ApproveClientOrderButton.Enabled = some;
            утвердитьСнятьУтверждениеToolStripMenuItem.Enabled = some;

            //Средства управления одиночным выбором
            var single = some && ClientOrdersBox.SelectedItems.Count == 1;
            // These actions read only SelectedItems[0], so they are enabled for a single selection
            // only.
            ClientOrderMoreButton.Enabled = single;
            подробноToolStripMenuItem.Enabled = single;
            ClientOrderContentButton.Enabled = single;
            содержимоеЗаказаToolStripMenuItem.Enabled = single;
            CreateCancellationButton.Enabled = single;
            отменитьToolStripMenuItem.Enabled = single;
            подготовитьКпечатиToolStripMenuItem.Enabled = single;
            PrintClientOrderButton.Enabled = single;
            создатьПохожийНовыйЗаказToolStripMenuItem.Enabled = single;
            
            // Picking a client is only meaningful for one order; SelectButton is visible only in
            // picker mode.
            SelectButton.Enabled = single;

            if (single)
            {
                //Определяем клиента в таблице и выбираем его
                var content = ClientOrdersBox.SelectedItems[0].Tag as ClientOrderContent;
                ClientOrder cor = content.Order;
                // Loads the client of the single selected order so that SelectedClient is ready
                // when the dialog closes.
                _selectedClient = _project.GetClient(cor.ClientId, _project.GetAllPointsOfSales(false));
            }
            else
            {
                _selectedClient = null;
            }
        }

        /// <summary>
        /// Возвращает входной символ для показа в таблице для показа утверждения
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private string GetClientOrderApproveMark(ClientOrder order)
        {
            // Worked mapping: Pending gives an empty cell, Cancelled gives the resource text, and
            // any other state, approved or otherwise, gives "+".
            switch (order.State)
            {
                    case ClientOrderStates.Pending:
                    return "";
                
                    case ClientOrderStates.Cancelled:
                    return Resources.PM_CONTROLS_CLIENTORDERBOX_CANCELLED;

                default:
                    return "+";
                    
            }

        }

        /// <summary>
        /// Найти заказы клиентов и вывести их
        /// </summary>
        private void Find()
        {
            //Запоминаем индекс выбранного уже пункта, если были результаты
            int select = ClientOrdersBox.SelectedItems.Count == 0 ? -1 : ClientOrdersBox.SelectedItems[0].Index;
            

            // The rows are cleared first, so a search that fails or has an empty term leaves an
            // empty table.
            ClientOrdersBox.Items.Clear();

            // Index 1 searches by order number using SearchBox text; any other index uses the
            // phone assembled by PhoneBox.
            var search = SearchTypeBox.SelectedIndex == 1 ? SearchBox.Text : PhoneBox.FullPhone;
            // Accumulates the rubles sum of every row added, for SumLabel.
            double totalOrdersSum = 0;

            // An empty term skips the query entirely and the total stays 0.
            if (string.IsNullOrEmpty(search) == false)
            {
                //В розничные заказы входит содержимое в виде запчастей принадлежащих только "неопределенному" бренду
                Guid catDetailBrendId = _project.GetUndefinedBrend().Id; 

                // Fetched once here and passed to the order query, the client lookups and the
                // number formatting.
                var pointOfSales = _project.GetAllPointsOfSales(false);
                try
                {
                // The third argument from the end picks the search mode from the combo box, so it
                // must agree with the choice of search string made above.
                var orders = _project.GetClientOrders(
                            null, ClientOrderStates.All ,Constants.NullDate,
                            Constants.NullDate, Guid.Empty, Guid.Empty,
                            ClientOrderStatus.All, -1, search,
                            SearchTypeBox.SelectedIndex == 0 ? // Поиск по телефону
                                ClientOrderSearchType.ClientPhoneNumber : //Поиск по телефону заказчика ("основному" в информации о клиенте, сейчас весьма ненадежно)
                                ClientOrderSearchType.ClientOrderNumber, //Поиск по номеру товарного заказа
                                -1, pointOfSales, false);
                    // Set by GetClientOrderContents; a true value only raises a warning, and the
                    // rows are still built.
                    bool failed;
                    Dictionary<Guid, ClientOrderContent> contents = _project.GetClientOrderContents(orders, catDetailBrendId, out failed);
                    if (failed)
                    {
                        Dialogs.ShowWarning(this, Resources.PM_CONTROLS_CLIENTORDERBOX_ORDER_FAILED);
                    }

                    // Each row's cells must follow the column order defined in the designer:
                    // approve mark, kind, site, creator, date, time, number, phone, sum, comment.
                    foreach (var order in orders)
                    {
                        // Orders of kind Myself show an empty site cell; other orders are looked
                        // up by their point-of-sale id.
                        var point = order.Kind == ClientOrderKind.Myself
                                        ? null
                                        : pointOfSales[order.PointOfSaleId];
                        // An empty creator id gives an empty cell, and an id missing from _users
                        // gives the "removed" text.
                        var creator = order.CreatorId == Guid.Empty
                                          ? string.Empty
                                          : _users.ContainsId(order.CreatorId)
                                                ? _users[order.CreatorId].Name
                                                : Resources.PM_CONTROLS_CLIENTORDERBOX_CREATOR_REMOVED;
                        // Expects the dictionary to hold an entry for every returned order id; the
                        // indexer throws otherwise.
                        var content = contents[order.Id];


                        // An empty client id leaves the phone cell blank.
                        Client client = order.ClientId == Guid.Empty ? null : _project.GetClient(order.ClientId, pointOfSales);
                        double sum = content.GetSumInRubles(_project.GetAllPointsOfSales(false));


                        var phone = client == null ? string.Empty : client.Phone;
                        // The date cell shortens a four-digit year pattern, for example
                        // "dd.MM.yyyy" becomes "dd.MM.yy". The time cell is fixed at 24-hour
                        // HH:mm:ss.
                        var item =
                            new ListViewItem(new[]
                                                 {
                                                     GetClientOrderApproveMark(order),
                                                     order.Kind == ClientOrderKind.Phone ? Resources.PM_CONTROLS_CLIENTORDERBOX_BYPHONE :
                                                     order.Kind == ClientOrderKind.Site ? Resources.PM_CONTROLS_CLIENTORDERBOX_VIASITE : Resources.PM_CONTROLS_CLIENTORDERBOX_INTERNAL,
                                                     point == null ? string.Empty : point.Name,
                                                     creator,
                                                     order.Date.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.

                                                         ShortDatePattern.Replace("yyyy", "yy"),
                                                                         CultureInfo.CurrentUICulture),
                                                     order.Date.ToString("HH:mm:ss", CultureInfo.CurrentUICulture),
                                                     order.GetNumberAsString(pointOfSales),
                                                     phone,
                                                     sum.ToString(CultureInfo.CurrentUICulture),
                                                     order.Comment
                                                 });

                        // Tag carries the whole content object, so the action methods can reach
                        // the order without running another query.
                        item.IndentCount = 0;
                        item.Tag = content;
                        ClientOrdersBox.Items.Add(item);

                        totalOrdersSum += sum;
                    }
                }
                catch (WebResponseException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
            }

            // The total is formatted in the current UI culture, and the currency symbol is taken
            // from the culture with LCID 1049.
            SumLabel.Text = string.Format(Resources.PM_CONTROLS_CLIENTORDERBOX_SUM, totalOrdersSum.ToString(CultureInfo.CurrentUICulture), CultureInfo.GetCultureInfo(1049).NumberFormat.CurrencySymbol);

            //Выделяем ранее выделеный пункт, если индекс поменялся, то следующий
            ListViewItem selected = null;
            // Tries to keep the earlier selection index. For example, if row 5 was selected and 3
            // rows come back, row 2, the last one, is selected.
            if (select >= 0 && select < ClientOrdersBox.Items.Count)
                selected = ClientOrdersBox.Items[select];
            else
            {
                // If nothing was selected before, the first row is chosen whenever results exist.
                if (select < 0 && ClientOrdersBox.Items.Count > 0)
                    selected = ClientOrdersBox.Items[0];
                if (select >= ClientOrdersBox.Items.Count && ClientOrdersBox.Items.Count > 0)
                    selected = ClientOrdersBox.Items[ClientOrdersBox.Items.Count - 1];
            }
            // Setting Focused as well as Selected makes keyboard actions such as Enter work on
            // this row.
            if (selected != null)
            {
                selected.Selected = true; //выделяем
                selected.Focused = true; //выбираем
                selected.EnsureVisible();
            }

            // Called directly so that the buttons and _selectedClient match the rebuilt table even
            // if no selection event fired, for example when the table is now empty.
            ProcessClientOrdersBoxSelectionChange();
        }

        /// <summary>
        /// Удаление выделенных заказов
        /// </summary>
        private void DeleteSelectedClientOrders()
        {
            //Запрашиваем подтверждение
            if (Dialogs.ShowWarning(this, Resources.PM_CONTROLS_CLIENTORDERBOX_DELETE_PROMPT, MessageBoxButtons.YesNo) ==
                DialogResult.No)
                return;

            // The wait cursor is restored in finally even when a delete throws a non-FENVINEX
            // exception.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Fetched once and reused for every deletion in the loop.
                INamedHierarchy<PointOfSale> pointOfSales = _project.GetAllPointsOfSales(false);
                foreach (ListViewItem item in ClientOrdersBox.SelectedItems)
                {
                    // Each order is deleted independently; a failure is shown and the loop goes on
                    // to the remaining rows.
                    try
                    {
                        ClientOrderContent content = item.Tag as ClientOrderContent;
                        _project.DeleteClientOrder(content.Order, true, pointOfSales);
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

            // Refreshes the table so that deleted orders disappear; the selection stays near its
            // old index.
            Find();
        }

        /// <summary>
        /// Печать выбраного (одного) заказа
        /// </summary>
        private void PrintClientOrder()
        {

            // GetTempFileName creates an empty temp file; appending ".xls" gives a separate path,
            // which the export then writes.
            string fileName = System.IO.Path.GetTempFileName() + ".xls";
            Cursor = Cursors.WaitCursor;
            try
            {
                // With no selection, SelectedItems[0] throws ArgumentOutOfRangeException, which
                // the ArgumentException handler below catches and shows.
                ClientOrderContent content = ClientOrdersBox.SelectedItems[0].Tag as ClientOrderContent;
                ClientOrder order = content.Order;
                //Экспортируем информацию
                var export = new OrdersExport(_project);
                export.ExportClientOrder(order, fileName);
            }
            catch (PMETLException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                // Each failure returns early, so nothing is opened; the finally block still resets
                // the cursor.
                return;
            }
            catch (ArgumentException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            catch (IOException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            catch (WebResponseException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // A process is started only if the export actually produced the file.
            if (System.IO.File.Exists(fileName))
            {
                var proc = new System.Diagnostics.Process();
                proc.StartInfo = new System.Diagnostics.ProcessStartInfo(fileName);
                try
                {
                    // Any failure to launch the file is shown instead of being thrown.
                    proc.Start();
                }
                catch (Exception ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
            }
        }

        /// <summary>
        /// Утверждение выделенных заказов
        /// </summary>
        private void ApproveSelectedClientOrders()
        {
            // Toggles every selected row and updates each row in place, without calling Find.
            foreach (ListViewItem item in ClientOrdersBox.SelectedItems)
            {
                ClientOrderContent content = item.Tag as ClientOrderContent;
                ClientOrder order = content.Order;
                try
                {
                    // A Pending order is sent true, to approve it; any other state is sent false,
                    // to remove the approval. The method may replace order through ref.
                    _project.SetClientOrderApprove(ref order, order == null ? false : order.State == ClientOrderStates.Pending);
                    // The possibly replaced order is written back into the Tag content, so later
                    // actions see its new state.
                    content.Order = order;
                    item.Tag = content;
                    // SubItems[0] is the Утвержден column, recomputed from the returned order's
                    // state.
                    item.SubItems[0].Text = GetClientOrderApproveMark(order);
                }
                catch (PMClientOrderException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
            }
        }
        /// <summary>
        /// Регистрация заявки на отмену выбранного заказа (поставщику)
        /// </summary>
        private void CreateCancellation()
        {
            //Создание заявки на отмену заказа
            try
            {
                // Requires exactly one selected row; the enable rules in
                // ProcessClientOrdersBoxSelectionChange ensure this for the button and menu item.
                ClientOrderContent selectedContent = ClientOrdersBox.SelectedItems[0].Tag as ClientOrderContent;
                ClientOrder selected = selectedContent.Order;
                _project.CreateCancellation(selected);
            }
            catch (PMCancellationException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            catch (PMClientOrderException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
            }
            // The table is refreshed only after a cancellation request succeeds; on an error the
            // method returns first.
            Find();
            
        }

        /// <summary>
        /// Обработка нажатий на таблицу
        /// </summary>
        /// <param name="key"></param>
        private void ProcessClientOrdersBoxKeyDown(Keys key)
        {
            // Enter opens the order content, matching the "(Enter)" tooltip on the content button.
            if (key == Keys.Return)
                ShowClientOrderContentDialog();
        }

        /// <summary>
        /// Показать диалог с информацией о заказе
        /// </summary>
        private void ShowClientOrderMoreDialog()
        {
            ClientOrderContent content = ClientOrdersBox.SelectedItems[0].Tag as ClientOrderContent;
            var dlg = new ClientOrderInfoDialog(_project, content.Order);
            // The table is reloaded only when the info dialog returns OK.
            if (dlg.ShowDialog(this) == DialogResult.OK)
                Find();
        }

        /// <summary>
        /// Создать похожий новый заказ
        /// </summary>
        private void CreateDuplicateClientOrder()
        {
            // Copies site, comment, delivery, payment, fee and discount from the single selected
            // order into a new order for the same client.
            ClientOrder selected = (ClientOrdersBox.SelectedItems[0].Tag as ClientOrderContent).Order;
            INamedHierarchy<PointOfSale> points = _project.GetAllPointsOfSales(false);
            Client client = _project.GetClient(selected.ClientId, points);
            ClientOrder order = null;
            Cursor = Cursors.WaitCursor;
            try
            {
                order = _project.CreateClientOrder(selected.PointOfSaleId, selected.Comment, selected.DeliveryKind,
                                           selected.PaymentKind, selected.Fee, selected.Delivery, client,
                                           true, points, -1);
                // The discount is sent in a separate call after creation, because
                // CreateClientOrder takes no discount argument.
                _project.SetClientOrderDiscount(order, selected.Discount, true, points);
            }
            catch (WebResponseException ex)
            {
                Dialogs.ShowError(this, ex.Message);
                return;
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
            // Copies the discount onto the local object as well, so the info dialog shows it.
            order.Discount = selected.Discount;

            // The new order already exists in the project at this point. Confirming keeps it and
            // refreshes; cancelling deletes it again below.
            var dialog = new ClientOrderInfoDialog(_project, order);
            if (dialog.ShowDialog(this) == DialogResult.OK)
                Find();
            else
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    _project.DeleteClientOrder(order, true, true, points); //Если это корневой заказ, то удалится и все его дочерние - групповой заказ
                }
                catch (WebResponseException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
                catch (PMClientOrderException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Switches between the two search inputs, which share one position on the form. Only one
        /// of them is visible at a time, and that one supplies the term in Find.
        /// </summary>
        private void ProcessSearchTypeChange()
        {
            switch(SearchTypeBox.SelectedIndex)
            {
                // Phone search uses PhoneBox, whose FullPhone value becomes the search term.
                case 0:
                    SearchBox.Visible = false;
                    PhoneBox.Visible = true;
                    break;
                // Order-number search uses the plain text box.
                case 1:
                    PhoneBox.Visible = false;
                    SearchBox.Visible = true;
                    break;
            }
        }


        #endregion

        #region ОБРАБОТЧИКИ СОБЫТИЙ

        /// <summary>
        /// Runs the setup and the first search once the controls are created.
        /// </summary>
        private void ClientOrderFindByPhoneDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// The magnifier image acts as the search button.
        /// </summary>
        private void FindButton_Click(object sender, EventArgs e)
        {
            Find();
        }

        /// <summary>
        /// Closes the dialog; in picker mode the caller can still read SelectedClient afterwards.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }


        #endregion

        #region КОНТЕКСТНОЕ МЕНЮ

        /// <summary>
        /// The context menu and the toolbar call the same helpers, so their behaviour stays the
        /// same.
        /// </summary>
        private void содержимоеЗаказаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowClientOrderContentDialog();
        }

        /// <summary>
        /// Only Enter is handled here; Delete reaches удалить through that menu item's shortcut
        /// key.
        /// </summary>
        private void ClientOrdersBox_KeyDown(object sender, KeyEventArgs e)
        {
            ProcessClientOrdersBoxKeyDown(e.KeyCode);
        }

        /// <summary>
        /// Keeps the enabled actions and SelectedClient in step with each selection change.
        /// </summary>
        private void ClientOrdersBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessClientOrdersBoxSelectionChange();
        }

        /// <summary>
        /// Double-clicking a row opens its content, the same as pressing Enter.
        /// </summary>
        private void ClientOrdersBox_DoubleClick(object sender, EventArgs e)
        {
            ShowClientOrderContentDialog();
        }

        /// <summary>
        /// Opens the contact details; the table refreshes only when that dialog returns OK.
        /// </summary>
        private void подробноToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowClientOrderMoreDialog();
        }

        /// <summary>
        /// Toggles approval for all selected rows.
        /// </summary>
        private void утвердитьСнятьУтверждениеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApproveSelectedClientOrders();
        }

        /// <summary>
        /// Exports the single selected order to a temporary .xls file and opens it.
        /// </summary>
        private void подготовитьКпечатиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintClientOrder();
        }

        /// <summary>
        /// Registers a cancellation request for the single selected order.
        /// </summary>
        private void отменитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateCancellation();
        }

        /// <summary>
        /// Asks for confirmation, then deletes every selected order.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedClientOrders();
        }

        #endregion

        #region КНОПКИ НАД ТАБЛИЦЕЙ

        /// <summary>
        /// Same action as подробно in the context menu.
        /// </summary>
        private void ClientOrderMoreButton_Click(object sender, EventArgs e)
        {
            ShowClientOrderMoreDialog();
        }

        /// <summary>
        /// Same action as Enter or a double click on a row.
        /// </summary>
        private void ClientOrderContentButton_Click(object sender, EventArgs e)
        {
            ShowClientOrderContentDialog();
        }

        /// <summary>
        /// Same toggle as the context menu item.
        /// </summary>
        private void ApproveClientOrderButton_Click(object sender, EventArgs e)
        {
            ApproveSelectedClientOrders();
        }

        /// <summary>
        /// Same export-and-open path as the context menu item.
        /// </summary>
        private void PrintClientOrderButton_Click(object sender, EventArgs e)
        {
            PrintClientOrder();
        }

        /// <summary>
        /// Same cancellation request as the context menu item.
        /// </summary>
        private void CreateCancellationButton_Click(object sender, EventArgs e)
        {
            CreateCancellation();
        }

        /// <summary>
        /// Same confirmed deletion as the Delete shortcut.
        /// </summary>
        private void DeleteClientOrdersButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedClientOrders();
        }

        /// <summary>
        /// Runs the search again with the current term and keeps the selection position.
        /// </summary>
        private void RefreshClientOrdersButton_Click(object sender, EventArgs e)
        {
            Find();
        }

        #endregion

        /// <summary>
        /// Menu counterpart of the refresh button.
        /// </summary>
        private void обновитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Find();
        }

        /// <summary>
        /// Creates a copy of the selected order; it is deleted again if its info dialog is
        /// cancelled.
        /// </summary>
        private void создатьПохожийНовыйЗаказToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateDuplicateClientOrder();
        }

        /// <summary>
        /// PreviewKeyDown sees Enter in the phone input and starts a search.
        /// </summary>
        private void PhoneBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ProcessPhoneBoxKeyDown(e.KeyCode);
        }

        /// <summary>
        /// Closes the dialog; the chosen client is whatever SelectedClient holds at that moment.
        /// </summary>
        private void SelectButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Swaps the visible search input to match the chosen search type.
        /// </summary>
        private void SearchTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessSearchTypeChange();
        }

       
    }
}
