/*
 * Opens a dialog that creates a new dealer or edits an existing one in a Project, and reports the
 * dealer's id afterwards. A Guid.Empty id means a new dealer. On Load, Initialize fills the
 * controls either from a default Dealer or from the project's stored one. The OK click runs
 * ApplyAndClose, which checks the name, builds a Dealer from the controls, and passes it to
 * AddDealer or ChangeDealer. DistributorId holds the saved dealer's id once the dialog closes with
 * OK.
 */
using DevComponents.DotNetBar;
using System;
using System.Globalization;
using System.Windows.Forms;
using FENVINEX.Basement;
using FENVINEX.Basement.Extensions;
using PriceMatcher.Core;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    public partial class DistributorInfoDialog : RestorableForm
    {
        Project _projectLink;
        Guid _distributorId;

        /// <summary>
        /// Guid.Empty until a new dealer is saved with OK; for an edit it is the id passed to the
        /// constructor.
        /// </summary>
        public Guid DistributorId { get { return _distributorId; } }

        void ApplyAndClose()
        {
            // Writing the trimmed text back means a name of only spaces fails the check below, and
            // a name such as "  Acme " is saved as "Acme".
            NameBox.Text = NameBox.Text.Trim();
            if (String.IsNullOrEmpty(NameBox.Text))
            {
                this.ShowError(Resources.PM_DISTRIBUTORS_RENAME_NULL);
                NameBox.Focus();
                NameBox.SelectAll();
                // Returning before Close with DialogResult None keeps the dialog open so the user
                // can correct the name.
                this.DialogResult = DialogResult.None;
                return;
            }
            // DisabledSwitch supplies the Active flag, and NotFirstAlwaysSwitch is inverted, so On
            // ("Учитывать цены") gives FirstAlways = false. The priority slider's range of 1..10
            // fits the Byte cast.
            var dealer = new Dealer(Guid.NewGuid(),
                NameBox.Text,
                DisabledSwitch.Value,
                DealerKind.Manual,
                GoInPurchaseSwitch.Value,
                !NotFirstAlwaysSwitch.Value,
                PhoneBox.FullPhone,
                EMailBox.Text,
                AddressBox.Text,
                CommentBox.Text,
                SendMailSwitch.Value,
                (Byte)PrioritySlider.Value,
                OrderBox.Value);
            // The finally block restores the cursor even if an exception other than
            // PMDealerException escapes.
            Cursor = Cursors.WaitCursor;
            try
            {
                if (_distributorId == Guid.Empty)
                {
                    try
                    {
                        _projectLink.AddDealer(
                            dealer.Id,
                            dealer.Name,
                            dealer.Active,
                            DealerKind.Manual,
                            dealer.GoInPurchaseList,
                            dealer.FirstAlways,
                            dealer.Phone,
                            dealer.EMail,
                            dealer.Address,
                            dealer.Comment,
                            dealer.SendMail,
                            dealer.Priority,
                            dealer.Order);
                    }
                    catch (PMDealerException e)
                    {
                        // An error from the project, such as a rejected name, puts focus back on
                        // the name box and leaves the dialog open.
                        this.ShowError(e.Message);
                        NameBox.Focus();
                        NameBox.SelectAll();
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
                else
                {
                    // The Guid created above is discarded for an edit, so the existing dealer
                    // keeps its id.
                    dealer.Id = _distributorId;
                    try
                    {
                        // The dealer's stored Kind is read back and kept, so editing never changes
                        // it; new dealers are always Manual.
                        _projectLink.ChangeDealer(
                            dealer.Id,
                            dealer.Name,
                            dealer.Active,
                            _projectLink.GetDealer(_distributorId).Kind,
                            dealer.GoInPurchaseList,
                            dealer.FirstAlways,
                            dealer.Phone,
                            dealer.EMail,
                            dealer.Address,
                            dealer.Comment,
                            dealer.SendMail,
                            dealer.Priority,
                            dealer.Order);
                    }
                    catch (PMDealerException e)
                    {
                        this.ShowError(e.Message);
                        NameBox.Focus();
                        NameBox.SelectAll();
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            finally { Cursor = Cursors.Default; }

            this.DialogResult = DialogResult.OK;
            // Copying the id here lets callers read a newly added dealer's id through
            // DistributorId.
            _distributorId = dealer.Id;
            Close();
        }

        void Initialize()
        {
            Dealer dealer = null;

            if (_distributorId == Guid.Empty)
            {
                dealer = new Dealer(Guid.NewGuid(),
                    Resources.PM_DISTRIBUTORS_NEWDISTRIBUTOR,
                    true,
                    DealerKind.Manual,
                    true,
                    false,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    true,
                    1,
                    1);
                // The default dealer is passed to AutocorrectItemName along with the project's
                // dealers (GetAllDealers(false)) before its name is shown.
                _projectLink.GetAllDealers(false).AutocorrectItemName(dealer, false);
            }
            else dealer = _projectLink.GetDealer(_distributorId);

            NameBox.Text = dealer.Name;
            NameBox.Focus();
            NameBox.SelectAll();

            DisabledSwitch.Value = dealer.Active;
            GoInPurchaseSwitch.Value = dealer.GoInPurchaseList;
            SendMailSwitch.Value = dealer.SendMail;
            // The inversion mirrors ApplyAndClose, so a dealer with FirstAlways = true shows the
            // switch Off ("Всегда первый").
            NotFirstAlwaysSwitch.Value = !dealer.FirstAlways;
            OrderBox.Value = dealer.Order;

            PhoneBox.Text = dealer.Phone;
            EMailBox.Text = dealer.EMail;
            AddressBox.Text = dealer.Address;
            CommentBox.Text = dealer.Comment;

            // Setting the slider raises ValueChanged, so ProcessPriorityChange copies the value
            // into the read-only PriorityBox.
            PrioritySlider.Value = dealer.Priority;
        }

        void ProcessFirstAlwaysChange() { }

        void ProcessPriorityChange()
        {
            PriorityBox.Text = PrioritySlider.Value.ToString(CultureInfo.CurrentUICulture);
        }

        public DistributorInfoDialog(Project project)
            : this(project, Guid.Empty) { }

        /// <summary>
        /// The fields are set before InitializeComponent because Initialize, which runs on Load,
        /// reads both of them.
        /// </summary>
        public DistributorInfoDialog(Project project, Guid distributorId)
        {
            _projectLink = project;
            _distributorId = distributorId;
            InitializeComponent();
        }

        private void OKButton_Click(object sender, EventArgs e) { ApplyAndClose(); }
        private void DistributorInfoDialog_Load(object sender, EventArgs e) { Initialize(); }
        private void NotFirstAlwaysSwitch_ValueChanged(object sender, EventArgs e) { ProcessFirstAlwaysChange(); }
        private void PrioritySlider_ValueChanged(object sender, EventArgs e) { ProcessPriorityChange(); }
    }
}
