/*
 * Shows the status change history of one client order. On load it fills the client and order
 * header from the project. It then lists each history entry with its date, author and status text,
 * sorted by date. Double-clicking an entry opens its letter text in an HTML editor dialog, or
 * warns instead when that text is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using FENVINEX.Basement;
using FENVINEX.Components;

using PriceMatcher.Core;

using DevComponents.DotNetBar;

namespace PriceMatcher.Controls
{
    public partial class ClientOrderStatusHistoryDialog : RestorableForm
    {
        Project _project;
        Client _client;
        ClientOrder _order;

        public ClientOrderStatusHistoryDialog(Project project, ClientOrder order)
        {
            _project = project;
            _order = order;

            InitializeComponent();
        }

        private void Initialize()
        {
            _client = _project.GetClient(_order.ClientId, _project.GetAllPointsOfSales(false));
            // When GetClient returns null, ClientBox stays blank rather than the dialog failing.
            if (_client != null)
            {
                ClientBox.Text = _client.FullName;
            }
            ClientOrderBox.Text = string.Format(
                Properties.Resources.PM_CONTROLS_CLIENTORDERBOX_STATUS_ORDER,
                _order.GetNumberAsString(_project.GetAllPointsOfSales(false)),
                _order.Date.ToString(CultureInfo.CurrentUICulture));                

            // Registers the date column as a date-time column, replacing the list the designer
            // loaded from resources.
            HistoryBox.DateTimeColumns = new List<int> { DateColumn.Index };

            // Redrawing is suspended while rows are added; the finally block re-enables it and
            // sorts even if fetching the history throws.
            HistoryBox.BeginUpdate();
            try
            {
                foreach (ClientOrderStatusHistoryItem historyItem in _project.GetClientOrderStatusHistory(_order))
                {
                    ListViewItem item = new ListViewItem(new string[] 
                    {
                        historyItem.Date.ToString(CultureInfo.CurrentUICulture),
                        historyItem.Author,
                        Project.GetClientOrderStatusAsString(historyItem.Status)
                    });
                    item.IndentCount = 0;
                    // The row keeps its history item so the double-click handler can reach
                    // LetterText.
                    item.Tag = historyItem;
                    HistoryBox.Items.Add(item);
                }
            }
            finally
            {
                HistoryBox.EndUpdate();
                HistoryBox.SortColumn(DateColumn.Index, ThreeState.False);
            }

        }

        private void ClientOrderStatusHistoryDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void HistoryBox_DoubleClick(object sender, EventArgs e)
        {
            if (HistoryBox.SelectedItems.Count > 0)
            {
                ClientOrderStatusHistoryItem item = (ClientOrderStatusHistoryItem)HistoryBox.SelectedItems[0].Tag;
                // An empty letter text triggers the not-sent warning instead of opening an empty
                // editor.
                if (item.LetterText == string.Empty)
                {
                    Dialogs.ShowWarning(this, Properties.Resources.PM_CONTROLS_CLIENTORDERSTATUSHISTORYDIALOG_NOT_SENT);
                    return;
                }
                // Opens the letter modally over this dialog.
                HTMLEditorDialog editorDialog = new HTMLEditorDialog(item.LetterText, "");
                editorDialog.ShowDialog(this);
            }

        }
    }
}
