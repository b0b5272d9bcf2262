using System.Windows.Forms;

namespace FENVINEX.Basement.Extensions
{
    /// <summary>
    /// Сообщения приложения, вызываемые от окна-владельца
    /// </summary>
    public static class DialogsExtensions
    {
        /// <summary>
        /// Показывает сообщение об ошибке поверх данного окна
        /// </summary>
        public static void ShowError(this IWin32Window owner, string text)
        {
            Dialogs.ShowError(owner, text);
        }
    }
}
