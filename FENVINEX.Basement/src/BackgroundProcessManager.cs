using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Выполняет долгую работу в фоновом потоке, показывая ход в строке состояния окна
    /// </summary>
    public static class BackgroundProcessManager
    {
        /// <summary>
        /// Выполняет действие в фоновом потоке и возвращается, когда оно закончено. Пока оно
        /// идет, индикатор крутится, в надписи стоит описание, а окно не принимает ввод, но
        /// перерисовывается. Исключение действия передается вызывающему.
        /// </summary>
        /// <param name="progress">Индикатор хода работы</param>
        /// <param name="statusLabel">Надпись состояния</param>
        /// <param name="description">Описание работы</param>
        /// <param name="action">Выполняемое действие</param>
        public static void RunProcess(ToolStripProgressBar progress, ToolStripStatusLabel statusLabel, string description, Action action)
        {
            string oldStatus = statusLabel.Text;
            bool oldVisible = progress.Visible;
            ProgressBarStyle oldStyle = progress.Style;
            Form form = progress.Owner == null ? null : progress.Owner.FindForm();
            bool oldEnabled = form != null && form.Enabled;

            statusLabel.Text = description + "...";
            progress.Style = ProgressBarStyle.Marquee;
            progress.Visible = true;
            if (form != null)
            {
                form.Enabled = false;
            }

            Exception failure = null;
            Thread worker = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
            });
            worker.SetApartmentState(ApartmentState.STA);
            worker.IsBackground = true;
            try
            {
                worker.Start();
                while (!worker.Join(50))
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                progress.Visible = oldVisible;
                progress.Style = oldStyle;
                statusLabel.Text = oldStatus;
                if (form != null)
                {
                    form.Enabled = oldEnabled;
                }
            }

            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }
    }
}
