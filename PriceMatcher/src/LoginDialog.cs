// Login dialog of the program: server, login, password and project; connects to a project or creates it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriceMatcher
{
    /// <summary>
    /// Диалог подключения к проекту (базе данных SQL Server) или создания нового проекта.
    /// </summary>
    public class LoginDialog : Form
    {
        #region Поля

        /// <summary>
        /// Controls are created with the form and placed by AddRow and AddButton rather than a
        /// designer file.
        /// </summary>
        private readonly TextBox _serverBox = new TextBox();
        private readonly TextBox _loginBox = new TextBox();
        private readonly TextBox _passwordBox = new TextBox();
        private readonly TextBox _databaseBox = new TextBox();
        private readonly Button _connectButton = new Button();
        private readonly Button _createButton = new Button();
        private readonly Button _cancelButton = new Button();

        #endregion

        #region Конструктор

        public LoginDialog()
        {
            Text = "Подключение к проекту";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 172);

            // Rows are 28 pixels apart; the ampersand marks the Alt shortcut letter.
            AddRow(0, "&Сервер:", _serverBox);
            AddRow(1, "&Логин:", _loginBox);
            AddRow(2, "П&ароль:", _passwordBox);
            AddRow(3, "&Проект:", _databaseBox);
            _passwordBox.UseSystemPasswordChar = true;

            AddButton(_connectButton, "Подключиться", 12);
            AddButton(_createButton, "Создать проект", 134);
            AddButton(_cancelButton, "Отмена", 256);
            _connectButton.Click += new EventHandler(ConnectButton_Click);
            _createButton.Click += new EventHandler(CreateButton_Click);
            // Cancel closes by its DialogResult alone, while Connect and Create go through Accept
            // so empty fields can stop the form from closing.
            _cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = _connectButton;
            CancelButton = _cancelButton;
        }

        private void AddRow(int row, string caption, TextBox box)
        {
            Label label = new Label();
            label.AutoSize = true;
            // The label sits 3 pixels below its box: row 2 puts the label at y 71 and the box at y
            // 68, lining up the text.
            label.Location = new Point(12, 15 + row * 28);
            label.Text = caption;
            box.Location = new Point(100, 12 + row * 28);
            box.Size = new Size(268, 20);
            Controls.Add(label);
            Controls.Add(box);
        }

        private void AddButton(Button button, string caption, int left)
        {
            button.Location = new Point(left, 132);
            button.Size = new Size(112, 28);
            button.Text = caption;
            Controls.Add(button);
        }

        #endregion

        #region Свойства

        public string Server
        {
            // Server, login and project are returned trimmed; the password is returned exactly as
            // typed.
            get { return _serverBox.Text.Trim(); }
            set { _serverBox.Text = value; }
        }

        public string Login
        {
            get { return _loginBox.Text.Trim(); }
            set { _loginBox.Text = value; }
        }

        public string Password
        {
            // No setter, so a password is never prefilled.
            get { return _passwordBox.Text; }
        }

        public string Database
        {
            get { return _databaseBox.Text.Trim(); }
            set { _databaseBox.Text = value; }
        }

        /// <summary>
        /// true - создать новый проект, false - открыть существующий.
        /// </summary>
        public bool CreateProject { get; private set; }

        #endregion

        #region Обработчики

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            (string.IsNullOrEmpty(Login) ? _loginBox : string.IsNullOrEmpty(Database) ? _databaseBox : _passwordBox).Focus();
        }

        private void ConnectButton_Click(object sender, EventArgs e)
        {
            Accept(false);
        }

        private void CreateButton_Click(object sender, EventArgs e)
        {
            Accept(true);
        }

        private void Accept(bool create)
        {
            // Checked on trimmed values, so spaces alone count as empty; an empty password is
            // allowed.
            if (Server.Length == 0 || Login.Length == 0 || Database.Length == 0)
            {
                FENVINEX.Basement.Dialogs.ShowWarning(this, "Укажите сервер, логин и проект.");
                return;
            }
            // Set before DialogResult so the caller reads the chosen action once the modal form
            // closes.
            CreateProject = create;
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
