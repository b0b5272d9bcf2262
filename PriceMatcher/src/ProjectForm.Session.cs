// Session of ProjectForm: start, connection to a project (open, upgrade, create), disconnection, closing,
// administration and project parameters.
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    public partial class ProjectForm
    {
        #region Константы

        /// <summary>
        /// Раздел реестра, в котором запоминаются последние сервер, логин и проект.
        /// </summary>
        private const string LoginRegistryPath = "Login";

        #endregion

        #region Обработчики формы

        /// <summary>
        /// The form starts with no operation running. SetConnectedState runs here while no project
        /// is open, so only the «Проект» menu is usable until Connect, called from Shown, succeeds.
        /// </summary>
        private void ProjectForm_Load(object sender, EventArgs e)
        {
            _projectInProgress = ThreeState.No;
            // The label has five lines: title, the version built from Application.ProductVersion,
            // a blank line, then the e-mail and web contacts.
            AboutLabel.Text = string.Join(Environment.NewLine, Resources.PM_ABOUT_TITLE, string.Format(Resources.PM_ABOUT_VERSION, Application.ProductVersion),
                                          string.Empty, Resources.PM_CONTACTS_EMAIL, Resources.PM_CONTACTS_WEB);
            SetConnectedState();
        }

        /// <summary>
        /// The login loop starts only once the form is on screen, so the login dialog opens over
        /// the visible main window.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            Connect();
        }

        private void ProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no project there is nothing to confirm or close, so the form closes at once.
            if (_project == null)
            {
                return;
            }
            // The user is asked to confirm only while an operation is marked as running. Answering
            // anything but Yes keeps the form open. Otherwise the project is closed without a
            // prompt.
            if (_projectInProgress == ThreeState.Yes &&
                Dialogs.ShowWarning(this, string.Format(Resources.PM_PROJECT_LOGOFF_PROMPT, _project.GetConnectedDatabase()), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            Disconnect();
        }

        /// <summary>
        /// The timer enables «Отменить» while the project holds a cancellable action and keeps the status line in step
        /// with the running operation.
        /// </summary>
        private void UndoTimer_Tick(object sender, EventArgs e)
        {
            UndoButton.Enabled = _project != null && _project.CancelledAction != CancelledActionKind.None;
            string status = _project == null ? string.Empty :
                _projectInProgress == ThreeState.Yes ? string.Format(Resources.PM_STATUS_EXECUTING, _projectProgressDescription) : Resources.PM_STATUS_DONE;
            // The text is assigned only when it differs, so an unchanged status does not reset the
            // label on every tick.
            if (MainStatusLabel.Text != status)
            {
                MainStatusLabel.Text = status;
            }
        }

        /// <summary>
        /// Each ribbon tab shows its own screen area.
        /// </summary>
        private void MainRibbon_SelectedRibbonTabChanged(object sender, EventArgs e)
        {
            RibbonTabItemSelected(MainRibbon.SelectedRibbonTabItem);
        }

        /// <summary>
        /// Exactly one content panel matches a known tab, and the records counter shows only with
        /// the catalog. A tab outside these four hides them all.
        /// </summary>
        private void RibbonTabItemSelected(DevComponents.DotNetBar.RibbonTabItem tab)
        {
            CatalogPanel.Visible = tab == CatalogTabItem;
            OrdersPanel.Visible = tab == OrdersTabItem;
            ClientsPanel.Visible = tab == ClientsTabItem;
            DealersPanel.Visible = tab == DealersTabItem;
            RecordsCountPanel.Visible = tab == CatalogTabItem;
        }

        #endregion

        #region Меню «Проект»

        private void ReloginButton_Click(object sender, EventArgs e)
        {
            // Any open project is closed first, then the login loop runs again. If the user
            // cancels it, the form stays disconnected.
            Backstage.Visible = false;
            if (_project != null)
            {
                Disconnect();
            }
            Connect();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Backstage.Visible = false;
            // Confirmation only disconnects the project. The form itself stays open and can log in
            // again.
            if (_project != null && Dialogs.ShowWarning(this, string.Format(Resources.PM_PROJECT_LOGOFF_PROMPT, _project.GetConnectedDatabase()), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Disconnect();
            }
        }

        private void AdminButton_Click(object sender, EventArgs e)
        {
            Backstage.Visible = false;
            if (_project == null)
            {
                return;
            }
            try
            {
                // Missing rights are reported by an exception. Its message is shown and the users
                // dialog is not opened.
                _project.CheckCurrentUserRights(UserGroups.Administrator);
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(this, exception.Message);
                return;
            }
            using (UsersDialog dialog = new UsersDialog(_project))
            {
                dialog.ShowDialog(this);
            }
        }

        private void OptionsButton_Click(object sender, EventArgs e)
        {
            Backstage.Visible = false;
            if (_project == null)
            {
                return;
            }
            using (OptionsDialog dialog = new OptionsDialog(_project))
            {
                // Retry from the options dialog starts a full reconnect: the project is closed and
                // the login dialog is shown again.
                if (dialog.ShowDialog(this) == DialogResult.Retry)
                {
                    ReloginButton_Click(sender, e);
                }
            }
        }

        #endregion

        #region Подключение и отключение

        /// <summary>
        /// Asks for server, login, password and project until a project opens (or is created) or the user cancels.
        /// </summary>
        private void Connect()
        {
            // One dialog instance serves every retry, so the values just typed stay filled in
            // after a failed attempt. Defaults come from the registry, falling back to server
            // "localhost" and login "sa". The password is never read from or saved to the
            // registry.
            using (LoginDialog dialog = new LoginDialog())
            {
                dialog.Server = _registry.ReadRegistryString(LoginRegistryPath, "server", "localhost");
                dialog.Login = _registry.ReadRegistryString(LoginRegistryPath, "login", "sa");
                dialog.Database = _registry.ReadRegistryString(LoginRegistryPath, "database", string.Empty);
                while (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Project project = OpenProject(dialog.Server, dialog.Login, dialog.Password, dialog.Database, dialog.CreateProject);
                    // A failed open has already shown its error, so the dialog is shown again with
                    // the same values.
                    if (project == null)
                    {
                        continue;
                    }
                    // Server, login and project are remembered only after a successful open, so
                    // failed attempts never overwrite the stored values.
                    _registry.SaveRegistryString(LoginRegistryPath, "server", dialog.Server);
                    _registry.SaveRegistryString(LoginRegistryPath, "login", dialog.Login);
                    _registry.SaveRegistryString(LoginRegistryPath, "database", dialog.Database);
                    _project = project;
                    OnProjectOpened();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens (or creates) the project; shows why it failed and returns null.
        /// </summary>
        private Project OpenProject(string server, string login, string password, string database, bool create)
        {
            Project project = new Project();
            // Marking the operation as running with the project name lets the timer show it in the
            // status line. The finally block clears both again on success or failure.
            _projectInProgress = ThreeState.Yes;
            _projectProgressDescription = database;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (create)
                {
                    project.InstallProject(server, login, password, database);
                }
                else
                {
                    project.OpenProject(server, login, password, database, AskVersionUpgrade);
                }
                return project;
            }
            catch (Exception exception)
            {
                // A half-opened project is closed before the message is shown, so nothing from the
                // failed attempt stays connected.
                project.CloseProject();
                Dialogs.ShowError(this, LoginErrorText(exception, database, create));
                return null;
            }
            finally
            {
                Cursor = Cursors.Default;
                _projectInProgress = ThreeState.No;
                _projectProgressDescription = string.Empty;
            }
        }

        /// <summary>
        /// Message for a failed connection: wrong login or password, unknown project, project that already exists.
        /// </summary>
        private static string LoginErrorText(Exception exception, string database, bool create)
        {
            SqlException sqlException = null;
            // The loop walks the InnerException chain and stops at the first SqlException, so a
            // SQL error wrapped by the project layer is still recognised.
            for (Exception inner = exception; inner != null && sqlException == null; inner = inner.InnerException)
            {
                sqlException = inner as SqlException;
            }
            string message = sqlException == null ? exception.Message : sqlException.Message;
            // A non-SQL exception gives number 0 and falls to the default message. For example, a
            // wrapped SqlException with Number 4060 for project "Shop" yields the unknown-project
            // message for "Shop", and 1801 applies to a project being created that already exists.
            switch (sqlException == null ? 0 : sqlException.Number)
            {
                case 18456:
                    return Resources.PM_PROJECT_LOGIN_ERROR_PASSWORD;
                case 911:
                case 916:
                case 4060:
                    return string.Format(Resources.PM_PROJECT_LOGIN_ERROR_DATABASE, database);
                case 1801:
                    return string.Format(Resources.PM_PROJECT_LOGIN_ERROR_DATABASEEXISTS, database);
                default:
                    return string.Format(Resources.PM_PROJECT_LOGIN_ERROR, message);
            }
        }

        /// <summary>
        /// Asks the user to upgrade the project's structure from version current to need.
        /// </summary>
        private bool AskVersionUpgrade(int current, int need)
        {
            // The notes for every version above current and up to need are taken in version order
            // and flattened. For example, current 3 and need 5 gives the notes of version 4, then
            // those of version 5.
            string[] whatsNew = Project.VersionWhatsNew.Where(p => p.Key > current && p.Key <= need).OrderBy(p => p.Key).SelectMany(p => p.Value).ToArray();
            // This is called in the middle of OpenProject, which set the wait cursor. The normal
            // cursor is shown while the user decides, and the wait cursor is restored for the rest
            // of the open.
            Cursor = Cursors.Default;
            using (VersionUpgradeDialog dialog = new VersionUpgradeDialog(current, need, whatsNew))
            {
                // Only OK approves the upgrade. Closing the dialog any other way returns false.
                bool result = dialog.ShowDialog(this) == DialogResult.OK;
                Cursor = Cursors.WaitCursor;
                return result;
            }
        }

        /// <summary>
        /// Shows the project in the caption, enables the screen and fills catalog and order lists.
        /// </summary>
        private void OnProjectOpened()
        {
            Text = string.Format(Resources.PM_PROJECT_CAPTION, _project.GetConnectedDatabase(), _project.GetCurrentLogin());
            // The controls are enabled before the lists are filled, and the order lists start last
            // through InitializeOrders, which Disconnect undoes with ReleaseOrders.
            SetConnectedState();
            RefreshCatalog();
            RefreshUnprocessedPrices();
            RefreshUnusedRecords();
            InitializeOrders();
        }

        /// <summary>
        /// Stops the order refreshes and closes the project.
        /// </summary>
        private void Disconnect()
        {
            // The finally block closes the project and resets the caption and controls even if
            // ReleaseOrders throws. Callers open this only with a project open, since
            // project.CloseProject is called unconditionally.
            try
            {
                ReleaseOrders();
            }
            finally
            {
                Project project = _project;
                // The field is cleared before CloseProject, so the timer and handlers already see
                // no project while it is being closed.
                _project = null;
                project.CloseProject();
                Text = Resources.PM_ABOUT_TITLE;
                SetConnectedState();
            }
        }

        /// <summary>
        /// Without a project only the «Проект» menu works.
        /// </summary>
        private void SetConnectedState()
        {
            bool connected = _project != null;
            // The four tabs and their panels, plus Admin, Options and Exit, follow the connection.
            // ReloginButton is left enabled, so logging in is always possible.
            foreach (Control control in new Control[] { CatalogTab, OrdersTab, ClientsTab, DealersTab, CatalogPanel, OrdersPanel, ClientsPanel, DealersPanel })
            {
                control.Enabled = connected;
            }
            AdminButton.Enabled = connected;
            OptionsButton.Enabled = connected;
            ExitButton.Enabled = connected;
        }

        #endregion
    }
}
