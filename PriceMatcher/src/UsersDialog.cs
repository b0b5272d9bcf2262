// Administration dialog: the project's users and their rights (over Project.GetAllUsers/CreateUser/AddUser/RenameUser/SetUserRights/EraseUser/DeleteUser).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;
using PriceMatcher.Properties;

namespace PriceMatcher
{
    /// <summary>
    /// Пользователи проекта и их права.
    /// </summary>
    public class UsersDialog : Form
    {
        #region Поля

        /// <summary>
        /// _groups and _groupNames are parallel arrays, so entry i of one names entry i of the
        /// other. The combo box items are added in this same order, which makes a combo index also
        /// an index into _groups. Reordering or extending only one array would label users with the
        /// wrong group.
        /// </summary>
        private static readonly UserGroups[] _groups = { UserGroups.Administrator, UserGroups.Manager, UserGroups.Comparer, UserGroups.Guest };
        private static readonly string[] _groupNames = { "Администратор", "Менеджер", "Сопоставитель", "Гость" };

        private readonly Project _project;
        /// <summary>
        /// The list holds one row per user, and each row's Tag holds the User object that the
        /// command handlers act on.
        /// </summary>
        private readonly ListView _usersBox = new ListView();
        private readonly ComboBox _groupBox = new ComboBox();

        #endregion

        #region Конструктор

        public UsersDialog(Project project)
        {
            _project = project;
            Text = "Администрирование";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 300);

            _usersBox.View = View.Details;
            _usersBox.FullRowSelect = true;
            _usersBox.HideSelection = false;
            _usersBox.MultiSelect = false;
            _usersBox.Columns.Add("Пользователь", 160);
            _usersBox.Columns.Add("Права", 116);
            _usersBox.Location = new Point(12, 12);
            _usersBox.Size = new Size(300, 276);
            _usersBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Each time the selection changes, the combo box is moved to the selected user's
            // group. The combo then starts from the user's current rights before "Установить
            // права" is pressed.
            _usersBox.SelectedIndexChanged += new EventHandler(UsersBox_SelectedIndexChanged);
            Controls.Add(_usersBox);

            _groupBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _groupBox.Items.AddRange(_groupNames);
            // The default is the last entry, Guest. Users created or added before any row is
            // chosen therefore get the lowest group unless another one is picked.
            _groupBox.SelectedIndex = _groups.Length - 1;
            _groupBox.Location = new Point(324, 12);
            _groupBox.Size = new Size(124, 21);
            _groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(_groupBox);

            AddButton("&Создать...", 40, CreateButton_Click);
            AddButton("&Добавить...", 72, AddButton_Click);
            AddButton("&Переименовать...", 104, RenameButton_Click);
            AddButton("Установить &права", 136, RightsButton_Click);
            AddButton("&Удалить", 168, DeleteButton_Click);
            Button closeButton = AddButton("Закрыть", 260, (s, e) => Close());
            // Esc closes the dialog through the same button.
            CancelButton = closeButton;
        }

        private Button AddButton(string caption, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = caption;
            button.Location = new Point(324, top);
            button.Size = new Size(124, 26);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        #endregion

        #region Список

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first fill happens on load, with no row selected.
            RefreshUsers(null);
        }

        private void RefreshUsers(string selectedName)
        {
            // The list is rebuilt from scratch on every refresh, sorted by name.
            // BeginUpdate/EndUpdate keep it from redrawing once per added row.
            _usersBox.BeginUpdate();
            _usersBox.Items.Clear();
            foreach (User user in _project.GetAllUsers().OrderBy(u => u.Name))
            {
                // A group missing from _groups gives -1 here. That row then shows the enum's own
                // name instead of a display name.
                int groupIndex = Array.IndexOf(_groups, user.Group);
                ListViewItem item = new ListViewItem(new[] { user.Name, groupIndex < 0 ? user.Group.ToString() : _groupNames[groupIndex] });
                item.Tag = user;
                _usersBox.Items.Add(item);
                // This keeps the changed user highlighted after the rebuild, matched by name. A
                // rename passes the new name, so the renamed row is the one found.
                item.Selected = user.Name == selectedName;
            }
            _usersBox.EndUpdate();
        }

        private User SelectedUser
        {
            // MultiSelect is off, so at most one row is selected. Its Tag is the User set in
            // RefreshUsers.
            get { return _usersBox.SelectedItems.Count == 0 ? null : (User)_usersBox.SelectedItems[0].Tag; }
        }

        private UserGroups SelectedGroup
        {
            // With no combo entry chosen, this falls back to Guest.
            get { return _groupBox.SelectedIndex < 0 ? UserGroups.Guest : _groups[_groupBox.SelectedIndex]; }
        }

        private void UsersBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            User user = SelectedUser;
            if (user != null)
            {
                // For a group missing from _groups, IndexOf gives -1, which clears the combo
                // selection. SelectedGroup then reads as Guest.
                _groupBox.SelectedIndex = Array.IndexOf(_groups, user.Group);
            }
        }

        /// <summary>
        /// Runs a change and shows the list again; a refused change shows its message.
        /// </summary>
        private void Change(Action change, string selectedName)
        {
            try
            {
                // Any exception thrown by the change is caught, and its message is shown.
                change();
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(this, exception.Message);
            }
            // The list is refreshed whether the change succeeded or threw. It then shows the
            // project's actual state, including after a change that was refused.
            RefreshUsers(selectedName);
        }

        #endregion

        #region Команды

        /// <summary>
        /// Новый логин SQL Server с паролем и пользователь проекта.
        /// </summary>
        private void CreateButton_Click(object sender, EventArgs e)
        {
            string name, password;
            // Both prompts must be confirmed, and cancelling either one creates nothing. The name
            // prompt is prefilled from a resource. The name and password are passed to CreateUser
            // as entered.
            if (Dialogs.ShowInputDialog(this, "Имя нового пользователя:", Resources.PM_USERS_NEWUSER_NAME, out name) != DialogResult.OK ||
                Dialogs.ShowInputDialog(this, string.Format("Пароль пользователя {0}:", name), string.Empty, out password) != DialogResult.OK)
            {
                return;
            }
            // The group is read from the combo box when the change runs. Passing name as the
            // selection highlights the new user after the refresh.
            Change(() => _project.CreateUser(name, password, SelectedGroup), name);
        }

        /// <summary>
        /// Пользователь проекта для уже существующего логина SQL Server.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            string name;
            if (Dialogs.ShowInputDialog(this, "Существующий логин сервера:", string.Empty, out name) == DialogResult.OK)
            {
                // As with Create, the group comes from the combo box and the added login is
                // highlighted afterwards.
                Change(() => _project.AddUser(name, SelectedGroup), name);
            }
        }

        private void RenameButton_Click(object sender, EventArgs e)
        {
            User user = SelectedUser;
            string name;
            if (user == null || Dialogs.ShowInputDialog(this, "Новое имя пользователя:", user.Name, out name) != DialogResult.OK)
            {
                return;
            }
            // An empty name is rejected here, before RenameUser is called.
            if (string.IsNullOrEmpty(name))
            {
                Dialogs.ShowError(this, Resources.PM_USERS_RENAME_NULL);
                return;
            }
            // The renamed user is reselected by its new name.
            Change(() => _project.RenameUser(user, name, true), name);
        }

        private void RightsButton_Click(object sender, EventArgs e)
        {
            User user = SelectedUser;
            // Nothing happens without a selected row, or when the combo already shows the user's
            // current group.
            if (user == null || user.Group == SelectedGroup)
            {
                return;
            }
            // A separate prompt is used when the selected user is the current login, that is, when
            // changing one's own rights. Both prompts are formatted with the user name as {0} and
            // the combo's visible group name as {1}.
            string prompt = user.Name == _project.GetCurrentLogin() ? Resources.PM_USERS_GROUP_CHANGE_PROMPT2 : Resources.PM_USERS_GROUP_CHANGE_PROMPT;
            if (Dialogs.ShowWarning(this, string.Format(prompt, user.Name, _groupBox.Text), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Change(() => _project.SetUserRights(user, SelectedGroup), user.Name);
            }
        }

        /// <summary>
        /// Удаляет пользователя проекта и пользователя базы данных проекта (логин на сервере остается);
        /// если пользователя базы данных уже нет - только пользователя проекта.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            User user = SelectedUser;
            if (user == null || Dialogs.ShowWarning(this, string.Format(Resources.PM_USERS_DELETE_PROMPT, user.Name), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // This runs after the confirmation. An administrator can be deleted only while another
            // administrator exists, compared by Id. With admins A and B, deleting A proceeds
            // because B remains. With A alone, it is refused here and Change is never called.
            if (user.Group == UserGroups.Administrator && !_project.GetAllUsers().Any(u => u.Group == UserGroups.Administrator && u.Id != user.Id))
            {
                Dialogs.ShowError(this, Resources.PM_USERS_DELETE_NOMOREADMINS);
                return;
            }
            Change(() =>
            {
                try
                {
                    // EraseUser is tried first. Only a SqlException from it leads to DeleteUser.
                    // Any other exception, or one thrown by DeleteUser, reaches Change and is
                    // shown.
                    _project.EraseUser(user);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    _project.DeleteUser(user);
                }
            }, null);
        }

        #endregion
    }
}
