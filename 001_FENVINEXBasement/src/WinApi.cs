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
            using (Process process = Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true }))
            {
                if (waitForExit && process != null)
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
