using System;
using System.ComponentModel;
using System.Diagnostics;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Обращения к оболочке операционной системы
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// Открывает файл программой, связанной с ним в системе
        /// </summary>
        /// <param name="fileName">Путь к файлу</param>
        /// <param name="waitForExit">Ждать ли закрытия открывшей программы</param>
        public static void ShellExecute(string fileName, bool waitForExit)
        {
            using (Process process = Open(fileName))
            {
                if (waitForExit && process != null)
                {
                    process.WaitForExit();
                }
            }
        }

        /// <summary>
        /// Запускает связанную с файлом или ссылкой программу. Mono (6.8) на Linux не передаёт файл
        /// xdg-open и бросает Win32Exception: там файл открывает сам xdg-open.
        /// </summary>
        /// <param name="fileName">Путь к файлу или ссылка (mailto:)</param>
        /// <returns>Запущенный процесс или null</returns>
        public static Process Open(string fileName)
        {
            try
            {
                return Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch (Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                return Process.Start(new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false });
            }
        }
    }
}
