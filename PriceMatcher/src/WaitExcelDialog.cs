using System;
using System.Diagnostics;
using System.Windows.Forms;
using FENVINEX.Basement;

namespace PriceMatcher
{
    /// <summary>
    /// Класс, осуществляющий ожидание завершения процесса ms excel.
    /// </summary>
    public partial class WaitExcelDialog : Form
    {
        /// <summary>
        /// Конструктор диалога ожидания работы ms excel.
        /// </summary>
        /// <param name="xlsFileName">Имя файла для номера процесса.</param>
        public WaitExcelDialog(string xlsFileName)
        {
            this._xlsFileName = xlsFileName;
            this.InitializeComponent();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.CloseDialog();
        }

        private void WaitExcelDialog_Load(object sender, EventArgs e)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }

        private void CheckTimer_Tick(object sender, EventArgs e)
        {
            this.ProcessTimerTick();
        }

        private void WaitExcelDialog_Shown(object sender, EventArgs e)
        {
            this.ProcessFormShown();
        }

        /// <summary>
        /// Runs on Shown rather than Load, so the dialog is already on screen when the file opens.
        /// </summary>
        private void ProcessFormShown()
        {
            // The file name is passed as the command, so the shell opens it with the application
            // registered for its extension.
            //Запуск ms excel и открытие файла.
            this._process = WinApi.Open(this._xlsFileName);

            //Включить таймер.
            this.CheckTimer.Enabled = true;
            this.CheckTimer.Start();
        }
        private void ProcessTimerTick()
        {
            // A null process, where Process.Start started no new one, counts as exited, so OK is
            // enabled on the first tick.
            bool hasExited = (this._process == null ||
                                            this._process.HasExited);
            if (hasExited)
            {
                //Остановка таймера.
                this.CheckTimer.Stop();
                this.CheckTimer.Enabled = false;
            }
            // The form has no control box, so OK is the only way to close it. It stays disabled
            // until the process exits, checked every 500 ms.
            this.OKButton.Enabled = hasExited;
        }
        private void CloseDialog()
        {
            this.Close();
        }

        private System.Diagnostics.Process _process;
        private string _xlsFileName;
    }
}
