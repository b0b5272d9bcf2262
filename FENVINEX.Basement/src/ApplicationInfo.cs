using System;
using System.Windows.Forms;

namespace FENVINEX.Basement
{
    /// <summary>
    /// Сведения о приложении, общие для всех библиотек
    /// </summary>
    public static class ApplicationInfo
    {
        #region Fields

        private static string _innerName;

        #endregion

        #region Properties

        /// <summary>
        /// Внутреннее имя приложения: ветвь реестра и имя журнала событий. Пока оно не задано,
        /// берется название продукта из сборки, запустившей процесс.
        /// </summary>
        public static string InnerName
        {
            get
            {
                if (string.IsNullOrEmpty(_innerName))
                {
                    try
                    {
                        _innerName = Application.ProductName;
                    }
                    catch (Exception)
                    {
                        // Без запускающей сборки (например, в среде тестов) названия продукта нет.
                        _innerName = null;
                    }
                    if (string.IsNullOrEmpty(_innerName))
                    {
                        _innerName = "FENVINEX";
                    }
                }
                return _innerName;
            }
            set
            {
                _innerName = value;
            }
        }

        #endregion
    }
}
