/*
 * A fixed-size, topmost waiting window shows a line of text and an optional percentage bar. The
 * constructor builds both controls with the bar hidden. While the form is shown, callers update it
 * through Description, Progress and ProgressVisible. IsLoaded becomes true only once the Load
 * event has been handled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Окно ожидания с описанием текущей работы и, при необходимости, процентом выполнения
    /// </summary>
    public class ProcessForm : Form
    {
        #region Fields

        private readonly Label _descriptionLabel;
        private readonly ProgressBar _progressBar;
        private bool _isLoaded;

        #endregion

        #region Constructor

        public ProcessForm()
        {
            Text = "Подождите...";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            // With TopMost and no control box, the window stays above others and the user has no
            // close button, so code must close it.
            TopMost = true;
            ClientSize = new Size(320, 70);

            _descriptionLabel = new Label
            {
                Text = "Выполняется операция...",
                Location = new Point(12, 9),
                Size = new Size(296, 20),
            };
            _progressBar = new ProgressBar
            {
                Location = new Point(12, 36),
                Size = new Size(296, 20),
                Minimum = 0,
                Maximum = 100,
                Visible = false,
            };
            Controls.Add(_descriptionLabel);
            Controls.Add(_progressBar);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Загружено ли окно (прошло ли событие Load)
        /// </summary>
        public bool IsLoaded
        {
            get { return _isLoaded; }
        }

        /// <summary>
        /// Описание текущей работы; пустое описание оставляет стандартный текст
        /// </summary>
        public string Description
        {
            get { return _descriptionLabel.Text; }
            // Null or empty falls back to the same default text the constructor sets, so the label
            // is never blank.
            set { _descriptionLabel.Text = string.IsNullOrEmpty(value) ? "Выполняется операция..." : value; }
        }

        /// <summary>
        /// Процент выполнения, 0..100
        /// </summary>
        public int Progress
        {
            get { return _progressBar.Value; }
            // The value is clamped to the bar's 0..100 range because ProgressBar.Value throws
            // outside it; for example 150 becomes 100 and -5 becomes 0.
            set { _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, value)); }
        }

        /// <summary>
        /// Показан ли индикатор процента
        /// </summary>
        public bool ProgressVisible
        {
            get { return _progressBar.Visible; }
            set { _progressBar.Visible = value; }
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The flag is set after base.OnLoad, so handlers of the Load event still see false.
            _isLoaded = true;
        }

        #endregion
    }
}
