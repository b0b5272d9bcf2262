/*
 * Modal dialog that shows a project's current and required version numbers with a list of change
 * notes, and reports the user's choice through DialogResult. The constructor only stores the
 * values; the Load handler later copies them into read-only boxes, prefixing each note with a
 * dash. The OK button sets DialogResult.OK before closing, while the designer's cancel button
 * returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace PriceMatcher
{
    /// <summary>
    /// Класс, отображающий диалог апгрейда версии проекта.
    /// </summary>
    public partial class VersionUpgradeDialog : Form
    {
        /// <summary>
        /// Конструктор диалога.
        /// </summary>
        /// <param name="currentVersion">Текущая версия проекта.</param>
        /// <param name="needVersion">Требуемая версия для апгрейда.</param>
        /// <param name="whatsNew">Описание апгрейда.</param>
        public VersionUpgradeDialog(int currentVersion,
            int needVersion, string[] whatsNew)
        {
            _currentVersion = currentVersion;
            _needVersion = needVersion;
            _whatsNew = whatsNew;

            InitializeComponent();
        }
        /// <summary>
        /// Инициализация элементов управления.
        /// </summary>
        private void Initialize()
        {
            this.CurrentVersionBox.Text =
                        this._currentVersion.ToString(
                        System.Globalization.CultureInfo.CurrentUICulture);
            this.NeedVersionBox.Text =
                        this._needVersion.ToString(
                        System.Globalization.CultureInfo.CurrentUICulture);
            if (this._whatsNew != null)
            {
                for (int counter = 0; counter < this._whatsNew.Length;
                        counter++)
                {
                    // The caller's array is rewritten in place, so the passed strings themselves
                    // gain the prefix, for example "Fix" becomes "- Fix".
                    this._whatsNew[counter] =
                        string.Format("- {0}", this._whatsNew[counter]);
                }
            }
            this.WhatsNewBox.Lines = this._whatsNew;
        }
        /// <summary>
        /// Закрыть диалог с принятием изменений.
        /// </summary>
        private void ApplyAndClose()
        {
            // Setting OK lets a ShowDialog caller tell acceptance apart from the Cancel result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void VersionUpgradeDialog_Load(object sender, EventArgs e)
        {
            this.Initialize();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.ApplyAndClose();
        }

        private int _currentVersion;
        private int _needVersion;
        private string[] _whatsNew;
    }
}
