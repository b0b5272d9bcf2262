using System.Threading;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Работа с буфером обмена из любого потока
    /// </summary>
    public static class ClipboardEx
    {
        /// <summary>
        /// Помещает текст в буфер обмена. Буфер доступен только из STA-потока, поэтому из другого
        /// потока копирование выполняется в отдельном STA-потоке.
        /// </summary>
        public static void CopyText(string text)
        {
            // SetText не принимает пустую строку: пустой текст очищает буфер.
            ThreadStart copy = string.IsNullOrEmpty(text) ? (ThreadStart)Clipboard.Clear : () => Clipboard.SetText(text);
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                copy();
                return;
            }
            Thread thread = new Thread(copy);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }
    }
}
