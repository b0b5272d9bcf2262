/*
 * Shows a client card for creating or editing a client and saves it through the project. Loading
 * the form fills the fields from the client, or sets defaults when there is none. It also links
 * the three territory boxes and locks the fields for users without edit rights. OK calls
 * CreateClient or ChangeClient on the project, and the result is kept in Client. Any error is
 * shown and the dialog stays open. The two city radio buttons fill country, region and city
 * together, and entering some text boxes clears the placeholder text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriceMatcher.Core;
using System.Globalization;
using FENVINEX.ExternalData;
using FENVINEX.Basement;

namespace PriceMatcher.Controls
{
    /// <summary>
    /// Форма для вывода информации о клиенте в новом интерфейсе
    /// </summary>
    public partial class ClientInfoDialog : RestorableForm
    {
        /// <summary>
        /// Needed both to save the client and to fill the territory boxes, which take the project
        /// in Initialize.
        /// </summary>
        private PriceMatcher.Core.Project _project;
        /// <summary>
        /// Decides whether an existing client's fields are editable; only the Initialize branch for
        /// an existing client reads it.
        /// </summary>
        private bool _changesAllowed;
        /// <summary>
        /// Null means a new client is being created; after a successful creation it holds the
        /// client returned by CreateClient.
        /// </summary>
        private Client _client;

        /// <summary>
        /// Получить заказчика
        /// </summary>
        public Client Client { get { return _client; } }



        /// <summary>
        /// Конструктор формы для создания нового клиента
        /// </summary>
        /// <param name="project">Проект</param>
        public ClientInfoDialog(PriceMatcher.Core.Project project)
        {
            // A new client can always be edited, so no user check is needed here.
            _project = project;
            _changesAllowed = true;
            _client = null;
            // The fields are filled later, in Initialize from the Load handler, not here.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор формы, если необходим просмотр и редактирование информации о клиенте
        /// </summary>
        /// <param name="project">Проект</param>
        /// <param name="client">Клиент</param>
        public ClientInfoDialog(PriceMatcher.Core.Project project, Client client)
        {
            _project = project;
            User user = _project.GetCurrentUser();
            // Only the Admin and Manager groups may edit an existing client; any other group gets
            // a read-only card.
            _changesAllowed = (user.Group == UserGroups.Admin || user.Group == UserGroups.Manager);
            _client = client;
            InitializeComponent();
        }

        // Первоначальная иницилизация формы
        private void Initialize()
        {
            // Если есть заказчик
            if (_client != null)
            {
                // Устанавливаем данные на форму
                LastNameBox.Text = _client.LastName;
                FirstNameBox.Text = _client.Name;
                FatherNameBox.Text = _client.FatherName;
                EMailBox.Text = _client.EMail;

                // Телефон

                string phone = "8";
                // A null or empty stored phone shows the prefix "8" instead, matching a new
                // client; ApplyAndClose turns a bare "8" back into an empty string.
                if (!String.IsNullOrEmpty(_client.Phone))
                    phone = _client.Phone;

                PhoneBox.Text = phone;

                MobilePhoneBox.Text = _client.MobilePhone;
                // The number is formatted with the current UI culture into a box masked to six
                // digits.
                ZipCodeBox.Text = _client.ZipCode.ToString(CultureInfo.CurrentUICulture);

                // All three boxes get the same city, region and country; only TerritoryKind
                // selects which level each one edits.
                rbCity.Initialize(_project, TerritoryKind.City, _client.City, _client.Region, _client.Country);
                rbRegion.Initialize(_project, TerritoryKind.Region, _client.City, _client.Region, _client.Country);
                rbCountry.Initialize(_project, TerritoryKind.Country, _client.City, _client.Region, _client.Country);
                // Registers rbCountry with rbRegion, then rbRegion and rbCountry with rbCity. The
                // city box is tied to both higher levels, and the new-client branch does the same.
                rbRegion.SetHandler(rbCountry);
                rbCity.SetHandler(rbRegion);
                rbCity.SetHandler(rbCountry);

                AddressBox.Text = _client.Address;
                MetroBox.Text = _client.Metro;
                // Item 0 is the "yes" entry and item 1 the "no" entry, in the order the designer
                // adds them.
                SubscribeBox.SelectedIndex = _client.Subscribe ? 0 : 1;

                LoginBox.Text = _client.ShowcaseUserLogin;
                PasswordBox.Text = _client.ShowcaseUserPassword;

                // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes
                // 4. A NumericUpDown with default limits (0 to 100) throws if the rounded value
                // falls outside them.
                DiscountBox.Value = Convert.ToInt32(Math.Round(_client.Discount));

                ClientCommentBox.Text = _client.Comment;

                // Делаем формы неизменяемыми
                LastNameBox.ReadOnly = !_changesAllowed;
                FirstNameBox.ReadOnly = !_changesAllowed;
                FatherNameBox.ReadOnly = !_changesAllowed;
                EMailBox.ReadOnly = !_changesAllowed;
                PhoneBox.ReadOnly = !_changesAllowed;
                MobilePhoneBox.ReadOnly = !_changesAllowed;

                rbCountry.Enabled = _changesAllowed;
                ZipCodeBox.ReadOnly = !_changesAllowed;
                rbRegion.Enabled = _changesAllowed;
                rbCity.Enabled = _changesAllowed;

                AddressBox.ReadOnly = !_changesAllowed;
                MetroBox.ReadOnly = !_changesAllowed;
                SubscribeBox.Enabled = _changesAllowed;
                LoginBox.ReadOnly = !_changesAllowed;
                PasswordBox.ReadOnly = !_changesAllowed;
                DiscountBox.Enabled = _changesAllowed;
                // Mirrors Enabled, so the discount can be neither typed nor spun when editing is
                // not allowed.
                DiscountBox.ReadOnly = !DiscountBox.Enabled;
                // The comment box is disabled rather than made read-only, unlike the other text
                // fields.
                ClientCommentBox.Enabled = _changesAllowed;
            }
            else // Если нет заказчика
            {
                // Устанавливаем данные на форму
                SubscribeBox.SelectedIndex = 0;
                rbCity.Initialize(_project, TerritoryKind.City, "", "", "");
                rbRegion.Initialize(_project, TerritoryKind.Region, "", "", "");
                rbCountry.Initialize(_project, TerritoryKind.Country, "", "", "");
                rbRegion.SetHandler(rbCountry);
                rbCity.SetHandler(rbRegion);
                rbCity.SetHandler(rbCountry);
                
                // The new-client default: the phone starts with the prefix "8".
                PhoneBox.Text = "8";
            }

            // Runs for both branches, so the cursor starts in the last-name field.
            LastNameBox.Focus();
        }

        // Применить изменения и закрыть форму
        private void ApplyAndClose()
        {
            string zipText = ZipCodeBox.Text;
            bool subscribe = (SubscribeBox.SelectedIndex == 0);
            string phone = PhoneBox.FullPhone;
            // A phone that is exactly the prefix "8" counts as not entered. For example, untouched
            // input "8" is saved as an empty string.
            if (phone == "8")
                phone = String.Empty;

            if (_client == null)
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // Trimmed login and password are passed along with the selected territories
                    // and every point of sale. On success the new client replaces the null
                    // _client.
                    _client = _project.CreateClient(-1, LoginBox.Text.Trim(), PasswordBox.Text.Trim(), null,
                        FirstNameBox.Text, rbCity.GetSelectedItem(), AddressBox.Text, phone, (int)DiscountBox.Value, ClientCommentBox.Text,
                        EMailBox.Text.Trim(), LastNameBox.Text.Trim(), FatherNameBox.Text.Trim(), MobilePhoneBox.FullPhone, rbCountry.GetSelectedItem(), zipText, rbRegion.GetSelectedItem(), MetroBox.Text.Trim(), subscribe, false, true,
                        _project.GetAllPointsOfSales(false));
                }
                catch (WebResponseException ex)
                {
                    // A duplicate e-mail reply from the server is recognized by this message
                    // fragment and replaced with a localized error.
                    if (ex.Message.Contains("An object with the same \\\\\\\"email_address, site\\\\\\\" already exist"))
                    {
                        Dialogs.ShowError(this, PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDERSDIALOG_ERROR_EMAIL_SITE);
                    }
                    else
                    {
                        Dialogs.ShowError(this, ex.Message);
                    }
                    // Keeps the dialog open for correction. Because _client was not assigned, the
                    // next OK tries the creation again.
                    DialogResult = DialogResult.None;
                    return;
                }
                catch (PMClientOrderException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                    DialogResult = DialogResult.None;
                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    // The first argument is true when either trimmed login or password is
                    // non-empty. For example, login "ivan" with a blank password gives true.
                    _project.ChangeClient(!String.IsNullOrEmpty(LoginBox.Text.Trim()) || !String.IsNullOrEmpty(PasswordBox.Text.Trim()), LoginBox.Text.Trim(), PasswordBox.Text.Trim(), _client.Id,
                        FirstNameBox.Text, rbCity.GetSelectedItem(), AddressBox.Text, phone, (int)DiscountBox.Value, ClientCommentBox.Text,
                        EMailBox.Text.Trim(), LastNameBox.Text.Trim(), FatherNameBox.Text.Trim(), MobilePhoneBox.FullPhone, rbCountry.GetSelectedItem(), zipText, rbRegion.GetSelectedItem(), MetroBox.Text.Trim(), subscribe, true,
                        _project.GetAllPointsOfSales(false), true);
                }
                catch (WebResponseException ex)
                {
                    if (ex.Message.Contains("An object with the same \\\\\\\"email_address, site\\\\\\\" already exist"))
                    {
                        Dialogs.ShowError(this, PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDERSDIALOG_ERROR_EMAIL_SITE);
                    }
                    else
                    {
                        Dialogs.ShowError(this, ex.Message);
                    }
                    this.DialogResult = DialogResult.None;
                    return;
                }
                catch (PMClientOrderException ex)
                {
                    Dialogs.ShowError(this, ex.Message);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            // Reached only if the create or change call did not throw. Each handled failure
            // returns earlier.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        // Установка выбранного стандартного городского поселения
        private void SetStandardCity()
        {
            // The country is set to the Russia resource in both cases; only region and city depend
            // on the checked radio button.
            string country = PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDER_COUNTRY_RUSSIA;
            string region = string.Empty;
            string city = string.Empty;

            if (City1Radio.Checked)
            {
                region = PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDER_REGION_MOSCOW;
                city = PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDER_CITY_MOSCOW;
            }
            else if (City2Radio.Checked)
            {
                region = PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDER_REGION_PETERSBURG;
                city = PriceMatcher.Controls.Properties.Resources.PM_CLIENTORDER_CITY_PETERSBURG;
            }
            
            // With neither radio button checked the city stays empty and the territory boxes are
            // left alone.
            if (!String.IsNullOrEmpty(city))
            {
                // Re-initializing all three boxes replaces whatever the user had picked there with
                // the standard values.
                rbCountry.Initialize(_project, TerritoryKind.Country, city, region, country);
                rbRegion.Initialize(_project, TerritoryKind.Region, city, region, country);
                rbCity.Initialize(_project, TerritoryKind.City, city, region, country);
            }
        }

        // сделать undo Дефолтного значения
        private void ClearNullText(Control control)
        {
            // Clears a field that holds the library's null placeholder text; other text is kept.
            if (control.Text == FENVINEX.Basement.Constants.NullDoesNotMatterString)
            {
                control.Text = string.Empty;
            }
        }

        // Отменить внесение изменений и закрыть форму
        private void CancelAndClose()
        {
            // Also reached through the designer's Cancel DialogResult and CancelButton on this
            // button.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void CancelCIDButton_Click(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        /// <summary>
        /// Initialize runs here, after InitializeComponent in the constructor has created every
        /// control it touches.
        /// </summary>
        private void ClientInfoDialog_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            ApplyAndClose();
        }

        private void LastNameBox_Enter(object sender, EventArgs e)
        {
            // The six Enter handlers all share ClearNullText, each receiving its own box as
            // sender.
            ClearNullText(sender as Control);
        }

        private void FirstNameBox_Enter(object sender, EventArgs e)
        {
            ClearNullText(sender as Control);
        }

        private void FatherNameBox_Enter(object sender, EventArgs e)
        {
            ClearNullText(sender as Control);
        }

        private void EMailBox_Enter(object sender, EventArgs e)
        {
            ClearNullText(sender as Control);
        }

        private void AddressBox_Enter(object sender, EventArgs e)
        {
            ClearNullText(sender as Control);
        }

        private void LoginBox_Enter(object sender, EventArgs e)
        {
            ClearNullText(sender as Control);
        }

        private void City1Radio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons fire this handler, whether they are being checked or unchecked;
            // SetStandardCity reads the current Checked states itself.
            SetStandardCity();
        }

        private void City2Radio_CheckedChanged(object sender, EventArgs e)
        {
            SetStandardCity();
        }
    }
}
