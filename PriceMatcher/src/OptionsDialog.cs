// Project parameters dialog: price import folder, allowed price deviation, the web shop API and read periods
// (shown as the project keeps them), backup now and restore — over the existing Project members.
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVINEX.Basement;
using PriceMatcher.Core;

namespace PriceMatcher
{
    /// <summary>
    /// Параметры проекта.
    /// </summary>
    public class OptionsDialog : Form
    {
        #region Поля

        private readonly Project _project;
        private readonly TextBox _priceImportFolderBox = new TextBox();
        private readonly NumericUpDown _maxPricesAvgDifferenceBox = new NumericUpDown();
        private readonly TextBox _siteApiHostBox = new TextBox();
        private readonly TextBox _siteApiScriptBox = new TextBox();
        private readonly TextBox _siteApiKeyBox = new TextBox();
        private readonly TextBox _siteOrdersReadPeriodBox = new TextBox();
        private readonly TextBox _messagesReadPeriodBox = new TextBox();
        private readonly TextBox _backupPathBox = new TextBox();
        /// <summary>
        /// Index of the next row for AddRow; each call increments it, so the order of AddRow calls
        /// sets the vertical order.
        /// </summary>
        private int _row;

        #endregion

        #region Конструктор

        public OptionsDialog(Project project)
        {
            _project = project;
            Text = "Параметры проекта";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(590, 300);

            AddRow("Папка прайс-листов:", _priceImportFolderBox, "...", PriceImportFolderButton_Click);
            // The shared AddRow takes any Control, which lets the NumericUpDown sit in the same
            // row grid as the text boxes.
            AddRow("Отклонение от средней цены, %:", _maxPricesAvgDifferenceBox, null, null);
            AddRow("Адрес API сайта:", _siteApiHostBox, null, null);
            AddRow("Скрипт API сайта:", _siteApiScriptBox, null, null);
            AddRow("Ключ API сайта:", _siteApiKeyBox, null, null);
            AddRow("Опрос заказов сайта, мин:", _siteOrdersReadPeriodBox, null, null);
            AddRow("Проверка сообщений, мин:", _messagesReadPeriodBox, null, null);
            AddRow("Папка резервных копий:", _backupPathBox, "...", BackupPathButton_Click);
            // These values are only shown; OK writes back just the import folder and the
            // deviation.
            foreach (TextBox box in new[] { _siteApiHostBox, _siteApiScriptBox, _siteApiKeyBox, _siteOrdersReadPeriodBox, _messagesReadPeriodBox })
            {
                box.ReadOnly = true;
            }
            // NumericUpDown's default Maximum is 100, which would cap deviations above 100
            // percent.
            _maxPricesAvgDifferenceBox.Maximum = 1000;

            AddButton("Создать копию", 12, BackupButton_Click);
            AddButton("Восстановить...", 134, RestoreButton_Click);
            Button okButton = AddButton("OK", 386, OKButton_Click);
            Button cancelButton = AddButton("Отмена", 478, null);
            // Cancel has no handler; its DialogResult closes the form.
            cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void AddRow(string caption, Control box, string buttonCaption, EventHandler click)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, 15 + _row * 28);
            label.Text = caption;
            box.Location = new Point(230, 12 + _row * 28);
            // With a browse button the box is 312 wide (230 to 542), leaving a 6-pixel gap before
            // the 30-pixel button at 548; without one it is 348 wide and ends at the same 578
            // edge.
            box.Size = new Size(buttonCaption == null ? 348 : 312, 20);
            Controls.Add(label);
            Controls.Add(box);
            if (buttonCaption != null)
            {
                Button button = new Button();
                button.Text = buttonCaption;
                button.Location = new Point(548, 11 + _row * 28);
                button.Size = new Size(30, 22);
                button.Click += click;
                Controls.Add(button);
            }
            _row++;
        }

        private Button AddButton(string caption, int left, EventHandler click)
        {
            Button button = new Button();
            button.Text = caption;
            button.Location = new Point(left, 260);
            // Buttons left of 300 are 116 wide and the right pair 88, giving 12–128, 134–250,
            // 386–474 and 478–566.
            button.Size = new Size(left < 300 ? 116 : 88, 28);
            if (click != null)
            {
                button.Click += click;
            }
            Controls.Add(button);
            return button;
        }

        #endregion

        #region Обработчики

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _priceImportFolderBox.Text = _project.PriceImportFolder;
            // Clamped because setting Value above Maximum throws; a stored value above 1000 is
            // shown as 1000.
            _maxPricesAvgDifferenceBox.Value = Math.Min(_maxPricesAvgDifferenceBox.Maximum, _project.MaxPricesAvgDifference);
            Showcase showcase = _project.GetShowcase();
            // Without a showcase the three API boxes stay empty.
            if (showcase != null)
            {
                _siteApiHostBox.Text = showcase.Host;
                _siteApiScriptBox.Text = showcase.ScriptFile;
                _siteApiKeyBox.Text = showcase.Key;
            }
            // A negative period means site orders are not polled, shown as text instead of a
            // number.
            _siteOrdersReadPeriodBox.Text = _project.SiteOrdersReadPeriod < 0 ? "не опрашивать" : _project.SiteOrdersReadPeriod.ToString();
            _messagesReadPeriodBox.Text = _project.MessagesReadPeriod.ToString();
            _backupPathBox.Text = _project.BackupPath;
        }

        private void PriceImportFolderButton_Click(object sender, EventArgs e)
        {
            SelectFolder(_priceImportFolderBox);
        }

        private void BackupPathButton_Click(object sender, EventArgs e)
        {
            SelectFolder(_backupPathBox);
        }

        private void SelectFolder(TextBox box)
        {
            // The using block disposes the folder dialog even when it is cancelled.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = box.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    box.Text = dialog.SelectedPath;
                }
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Only changed values are written; if the second write throws, the first stays
                // applied and the dialog stays open with the error shown.
                if (_priceImportFolderBox.Text != _project.PriceImportFolder)
                {
                    _project.SetPriceImportFolder(_priceImportFolderBox.Text);
                }
                // The cast is exact, since the NumericUpDown shows no decimal places by default.
                if ((int)_maxPricesAvgDifferenceBox.Value != _project.MaxPricesAvgDifference)
                {
                    _project.SetMaxPricesAvgDifference((int)_maxPricesAvgDifferenceBox.Value);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                Dialogs.ShowError(this, exception.Message);
            }
        }

        /// <summary>
        /// Резервная копия проекта в выбранную папку (имя файла - проект и дата).
        /// </summary>
        private void BackupButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                _project.Backup(_backupPathBox.Text, string.Empty);
                // The cursor is reset by hand in both branches, since there is no finally block.
                Cursor = Cursors.Default;
                Dialogs.ShowInformation(this, string.Format("Резервная копия проекта создана в папке {0}.", _backupPathBox.Text));
            }
            catch (Exception exception)
            {
                Cursor = Cursors.Default;
                Dialogs.ShowError(this, exception.Message);
            }
        }

        /// <summary>
        /// Заменяет проект его резервной копией; окно закрывается с DialogResult.Retry, и главное окно
        /// подключается к восстановленному проекту заново.
        /// </summary>
        private void RestoreButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Резервные копии (*.bak)|*.bak|Все файлы (*.*)|*.*";
                dialog.InitialDirectory = _backupPathBox.Text;
                // Cancelling the file choice or answering anything but Yes leaves the project
                // untouched.
                if (dialog.ShowDialog(this) != DialogResult.OK ||
                    Dialogs.ShowWarning(this, string.Format("Проект будет заменён копией {0}. Продолжить?", dialog.FileName), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                try
                {
                    Cursor = Cursors.WaitCursor;
                    _project.Restore(dialog.FileName);
                    Cursor = Cursors.Default;
                    Dialogs.ShowInformation(this, "Проект восстановлен из резервной копии и будет открыт заново.");
                    // Setting DialogResult closes the modal form and tells the caller to
                    // reconnect.
                    DialogResult = DialogResult.Retry;
                }
                catch (Exception exception)
                {
                    // On failure the form stays open with its DialogResult unchanged.
                    Cursor = Cursors.Default;
                    Dialogs.ShowError(this, exception.Message);
                }
            }
        }

        #endregion
    }
}
