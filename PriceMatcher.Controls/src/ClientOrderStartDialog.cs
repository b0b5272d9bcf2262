/*
 * Collects the settings for a new client order: its kind, number, point of sale and optional
 * client, which the read-only properties expose after the dialog closes. On load, the form fills
 * the site list from the project and selects the kind. Every kind change goes through
 * ProcessKindChange, which shows or hides the client and site fields. OK copies the visible fields
 * into backing fields, and a hidden field yields -1 or Guid.Empty.
 */
using System;
using System.Windows.Forms;

using FENVINEX.Basement;
using FENVINEX.ExternalData;

using PriceMatcher.Core;

namespace PriceMatcher.Controls
{
    public partial class ClientOrderStartDialog : RestorableForm
    {
        Project _project;
        /// <summary>
        /// Positions here match the SiteBox item indices because the box is filled in the same
        /// order, so ApplyAndClose can map SelectedIndex back to an Id.
        /// </summary>
        INamedHierarchy<PointOfSale> _pointsOfSales;

        /// <summary>
        /// Matched against the sites on load to pick the initial selection; after OK it holds the
        /// chosen site, or Guid.Empty when the site field was hidden.
        /// </summary>
        Guid _pointOfSaleId;
        public ClientOrderKind Kind { get { return _kind;} }
        public Guid PointOfSaleId { get { return _pointOfSaleId; } }
        public int Number { get { return _number; } }
        public Client Client { get { return _client; } }
        
        ClientOrderKind _kind;
        int _number;
        Client _client;
        RegistryEx _registry;
        
        
        public ClientOrderStartDialog(Project project, RegistryEx registry)
        {
            _project = project;
            _registry = registry;
            _kind = ClientOrderKind.PHONE;
            _pointOfSaleId = Guid.Empty;
            InitializeComponent();
        }

        
        private void Initialize()
        {
            _client = null;
            _number = -1;

            // Drops the second designer item and leaves two entries, so indices 0 and 1 map to
            // PHONE and INTERNAL in ProcessKindChange.
            KindBox.Items.RemoveAt(1);

            try
            {
                _pointsOfSales = _project.GetAllPointsOfSales(false);
            }
            catch (WebResponseException ex)
            {
                // If the sites can't be fetched, the dialog shows the message and closes as
                // cancelled before any field is filled.
                Dialogs.ShowError(this, ex.Message);
                CancelAndClose();
                return;
            }
            
            int index = 0;
            for (int i = 0; i < _pointsOfSales.ItemsCount; i++)
            {
                PointOfSale pointOfSale = _pointsOfSales.GetItemByPosition(i);
                if (pointOfSale.Id == _pointOfSaleId)
                {
                    index = i;
                }
                SiteBox.Items.Add(pointOfSale.ToString());
            }
            // Guards an empty site list: index stays 0, but there is no item to select.
            if (index < SiteBox.Items.Count)
            {
                SiteBox.SelectedIndex = index;
            }

            switch (_kind)
            {
                case ClientOrderKind.PHONE:
                    KindBox.SelectedIndex = 0;
                    break;
                case ClientOrderKind.INTERNAL:
                    KindBox.SelectedIndex = 1;
                    break;
            }

            // Setting SelectedIndex above raises KindBox_SelectedIndexChanged; this call applies
            // the kind's field visibility directly as well.
            ProcessKindChange();
        }

        private void ProcessKindChange()
        {
            switch (KindBox.SelectedIndex)
            {
                case 0:
                    _kind = ClientOrderKind.PHONE;
                    break;
                case 1:
                    _kind = ClientOrderKind.INTERNAL;
                    break;
                default:
                    // Only indices 0 and 1 exist after Initialize removes an item, so any other
                    // index breaks that invariant.
                    Assert.Fail();
                    break;
            }

            switch (_kind)
            {
                case ClientOrderKind.PHONE:
                    ClientLabel.Visible = true;
                    ClientBox.Visible = true;
                    SiteLabel.Visible = true;
                    SiteBox.Visible = true;
                    break;

                case ClientOrderKind.INTERNAL:
                    ClientLabel.Visible = false;
                    ClientBox.Visible = false;
                    SiteLabel.Visible = false;
                    SiteBox.Visible = false;

                    // NumberBox accepts only values from its Minimum of 1 up to its Maximum, so a
                    // proposed number outside that range makes the Value assignment throw.
                    int newNumber = _project.ProposeNewClientOrderNumber();
                    NumberBox.Value = newNumber;
                    break;
            }
        }

        private void ApplyAndClose()
        {
            // A hidden number field reports -1, so callers can tell no number was entered.
            if (NumberBox.Visible)
            {
                _number = (int)NumberBox.Value;
            }
            else
            {
                _number = -1;
            }
            if (SiteBox.Visible)
            {
                // Relies on SiteBox and _pointsOfSales sharing positions.
                _pointOfSaleId = _pointsOfSales.GetItemByPosition(SiteBox.SelectedIndex).Id;
            }
            else
            {
                _pointOfSaleId = Guid.Empty;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void CancelAndClose()
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void ResetClient()
        {
            ClientBox.ResetText();
            _client = null;
            // The clear button is shown only while a client is chosen.
            ClientBox.ButtonCustom.Visible = false;
        }

        private void SelectClient()
        {
            ClientHistoryDialog searchDialog = new ClientHistoryDialog(_project, _registry, _client, null);
            searchDialog.ShowDialog(this);
            // Whatever the history dialog returns replaces _client; a null result clears the field
            // through ResetClient.
            _client = searchDialog.Client;
            if (_client == null)
            {
                ResetClient();
                return;
            }
            ClientBox.Text = _client.FullName;
            ClientBox.ButtonCustom.Visible = true;
        }
        
        
        private void CancelCOIDButton_Click(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void ClientOrderStartDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            ApplyAndClose();
        }

        private void KindBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessKindChange();
        }

        private void ClientBox_ButtonCustomClick(object sender, EventArgs e)
        {
            ResetClient();
        }

        private void ClientBox_ButtonCustom2Click(object sender, EventArgs e)
        {
            SelectClient();
        }
    }
}
