using System.Drawing;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Стандартные окна сообщений и ввода приложения
    /// </summary>
    public static class Dialogs
    {
        #region Messages

        /// <summary>
        /// Показывает сообщение об ошибке
        /// </summary>
        /// <param name="owner">Окно-владелец, может быть null</param>
        /// <param name="text">Текст сообщения</param>
        public static void ShowError(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Caption("Ошибка"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Показывает предупреждение с кнопкой OK
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string text)
        {
            return ShowWarning(owner, text, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Показывает предупреждение или вопрос с заданными кнопками
        /// </summary>
        /// <returns>Нажатая кнопка</returns>
        public static DialogResult ShowWarning(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, Caption("Предупреждение"), buttons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Показывает информационное сообщение
        /// </summary>
        public static void ShowInformation(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Caption("Информация"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Input

        /// <summary>
        /// Запрашивает у пользователя строку
        /// </summary>
        /// <param name="owner">Окно-владелец, может быть null</param>
        /// <param name="prompt">Приглашение к вводу</param>
        /// <param name="defaultValue">Начальное значение поля</param>
        /// <param name="value">Введенная строка; при отмене - начальное значение</param>
        /// <returns>OK, если ввод подтвержден, иначе Cancel</returns>
        public static DialogResult ShowInputDialog(IWin32Window owner, string prompt, string defaultValue, out string value)
        {
            using (Form form = new Form())
            {
                form.Text = Caption("Ввод");
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 110);

                Label promptLabel = new Label { Text = prompt, Location = new Point(12, 9), Size = new Size(336, 34) };
                TextBox valueBox = new TextBox { Text = defaultValue, Location = new Point(12, 46), Size = new Size(336, 20) };
                Button okButton = new Button { Text = "ОК", DialogResult = DialogResult.OK, Location = new Point(192, 76), Size = new Size(75, 23) };
                Button cancelButton = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(273, 76), Size = new Size(75, 23) };

                form.Controls.AddRange(new Control[] { promptLabel, valueBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                DialogResult result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
                value = result == DialogResult.OK ? valueBox.Text : defaultValue;
                return result;
            }
        }

        #endregion

        #region Private methods

        private static string Caption(string kind)
        {
            return ApplicationInfo.InnerName + " - " + kind;
        }

        #endregion
    }
}
