/*
 * Drives a running Excel application through late-bound COM calls: every Excel object is held as a
 * plain object and reached by member name with Type.InvokeMember. An instance keeps one chain of
 * shared state: the application, its Workbooks collection, one workbook, that workbook's
 * Worksheets collection, a current sheet and a current range. Most public methods first set the
 * current range or check the current sheet and then act on it, so a document must be opened or
 * created before any sheet or range method is used. Most calls switch the thread culture to the
 * one chosen in the constructor, restore it in a finally block, and wrap reflection failures into
 * ExcelInternalException. CloseDocument and Dispose release the wrappers from the range outward,
 * and static helpers turn zero-based column and row numbers into A1-style addresses and back.
 */
namespace FENVINEX.ExternalData
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using FENVINEX.Basement;
    using Properties;

    /// <summary>
    /// Работа с Excel
    /// </summary>
    public sealed class OLEExcel : IDisposable
    {
        #region Константы

        /// <summary>
        /// ProgID handed to GetTypeFromProgID in the constructor; its text before the first dot
        /// also names the assembly that is searched when no COM registration is found.
        /// </summary>
        private const string _applicationId = "Excel.Application";

        #endregion

        #region Закрытые поля

        /// <summary>
        /// Event log writer used only for the exceptions that the constructor and OpenDocument
        /// swallow; both write them at Information level.
        /// </summary>
        private readonly WindowsLog _log;
        /// <summary>
        /// Application object. It is null when creation failed in the constructor or after Dispose,
        /// and the application-level methods test it first and throw
        /// ExcelApplicationNotInstalledException when it is null.
        /// </summary>
        private object _excelCOM;
        /// <summary>
        /// The application's Workbooks collection. OpenDocument and CreateDocument fetch it again,
        /// CloseDocument releases it, and the constructor keeps it only when its culture probe
        /// failed.
        /// </summary>
        private object _workBooksCOM;
        /// <summary>
        /// The single workbook this instance works on. While it is non-null CreateDocument refuses
        /// to run, and SaveDocument and SaveDocumentAs need it.
        /// </summary>
        private object _workBookCOM;
        /// <summary>
        /// Worksheets collection of _workBookCOM. The sheet-index methods treat its null state as
        /// "no document open".
        /// </summary>
        private object _workSheetsCOM;
        /// <summary>
        /// Current sheet, set by SetCurrentWorksheetByIndex or AddWorksheet. CheckWorksheet guards
        /// it, and every range lookup goes through it.
        /// </summary>
        private object _workSheetCOM;
        /// <summary>
        /// Current range. Each SetCurrentRange call replaces it, so after any method that takes a
        /// range string the current range is that string's range.
        /// </summary>
        private object _rangeCOM;
        /// <summary>
        /// Path of the opened file or of the last successful SaveAs. It is null before any
        /// document, and empty for a workbook from CreateDocument and after CloseDocument.
        /// IsDocumentOpened and the choice of exception constructors depend on that difference.
        /// </summary>
        private string _filePathAndName;
        /// <summary>
        /// Culture passed as the last argument of every InvokeMember call and put on the thread by
        /// SetNeedCulture. It starts as the thread culture and changes in the constructor only when
        /// the test open fails.
        /// </summary>
        private readonly CultureInfo _needCulture;
        /// <summary>
        /// Thread culture captured in the constructor. RestoreCulture puts it back, and
        /// SetNeedCulture compares its LCID with _needCulture to decide whether any switch is
        /// needed.
        /// </summary>
        private readonly CultureInfo _realCulture;
        /// <summary>
        /// Thread UI culture captured in the constructor. RestoreCulture writes it back, and the
        /// constructor uses it as the first fallback when its LCID differs from the format culture.
        /// </summary>
        private readonly CultureInfo _realUiCulture;

        #endregion

        #region Закрытые методы

        /// <summary>
        /// Тип приложения по ProgID. Where the runtime has no COM activation (Mono throws) or no
        /// registered application, the managed type carrying the same ProgId is taken from the
        /// assembly named by the ProgID's first part (the Excel stand-in).
        /// </summary>
        private static Type GetTypeFromProgID(string progId)
        {
            // Stays null when the ProgID is not registered, because this overload of
            // Type.GetTypeFromProgID returns null in that case instead of throwing.
            Type type = null;
            try
            {
                // A runtime without COM activation throws NotImplementedException here; the empty
                // catch lets the managed search below run instead.
                type = Type.GetTypeFromProgID(progId);
            }
            catch (NotImplementedException)
            {
            }
            if (type != null)
            {
                return type;
            }
            // The assembly name is the text before the first dot, so "Excel.Application" loads
            // "Excel". If no such assembly can be loaded, Assembly.Load throws and the
            // constructor's catch logs the failure.
            foreach (Type managedType in Assembly.Load(progId.Split('.')[0]).GetExportedTypes())
            {
                // A type matches only when its ProgIdAttribute value equals the whole ProgID
                // exactly; string == compares ordinally and case-sensitively.
                var progIdAttribute = (ProgIdAttribute)Attribute.GetCustomAttribute(managedType, typeof(ProgIdAttribute));
                if (progIdAttribute != null && progIdAttribute.Value == progId)
                {
                    return managedType;
                }
            }
            // With no match the result is null. Activator.CreateInstance then throws
            // ArgumentNullException, which the constructor also catches, leaving _excelCOM null.
            return null;
        }

        /// <summary>
        /// Освободить COM-объект. Managed objects (the stand-in) are left to the garbage collector.
        /// </summary>
        private static void ReleaseComObject(object comObject)
        {
            // Marshal.IsComObject throws on null, so every caller tests for null first.
            // FinalReleaseComObject drops all references the runtime wrapper holds at once, so any
            // other field pointing at the same wrapper can no longer be used.
            if (Marshal.IsComObject(comObject))
            {
                Marshal.FinalReleaseComObject(comObject);
            }
        }

        /// <summary>
        /// Вернуть сохранённые режим пересчёта формул и обновление экрана
        /// </summary>
        private void RestoreScreenUpdatingAndCalculation(bool screenUpdating, int calculation)
        {
            // Calculation is written back first and ScreenUpdating second. Both take the values
            // the caller read before it switched to manual calculation and turned screen updating
            // off.
            _excelCOM.GetType().InvokeMember(
                "Calculation",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { calculation },
                _needCulture);
            _excelCOM.GetType().InvokeMember(
                "ScreenUpdating",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { screenUpdating },
                _needCulture);
        }

        /// <summary>
        /// Установить EN-Culture для того, чтобы работать с Excel
        /// </summary>
        private void SetNeedCulture()
        {
            // Equal LCIDs mean the constructor kept the thread's own culture, so nothing is
            // switched, and RestoreCulture skips in the same way. The test uses the captured
            // _realCulture, not the thread's culture at call time.
            if (_realCulture.LCID == _needCulture.LCID)
            {
                return;
            }

            // Both the format and the UI culture are switched, so the thread matches the culture
            // object passed as the last argument of each InvokeMember call.
            Thread.CurrentThread.CurrentCulture = _needCulture;
            Thread.CurrentThread.CurrentUICulture = _needCulture;
        }

        /// <summary>
        /// Восстановить "текущий" (до SetNeedCulture) культурный регион
        /// </summary>
        private void RestoreCulture()
        {
            // Mirrors the early return in SetNeedCulture, so a switch that never happened is never
            // undone.
            if (_realCulture.LCID == _needCulture.LCID)
            {
                return;
            }

            // Puts back the cultures captured at construction. If the thread's culture changed
            // after that, or this runs on another thread, the construction-time values still win.
            Thread.CurrentThread.CurrentCulture = _realCulture;
            Thread.CurrentThread.CurrentUICulture = _realUiCulture;
        }

        #endregion

        #region Открытые методы

        #region Инициализация и закрытие

        /// <summary>
        /// Создать объект - представитель COM-обьекта для работы с программой Excel
        /// </summary>
        public OLEExcel()
        {
            // The log is created before the COM attempt so that the catch below can write to it.
            _log = new WindowsLog();
            // Создаем переменную типа Type, указывающую на Excel объект
            try
            {
                // Если получен нулл - скорее всего Excel не установлен на ПК
                _excelCOM = Activator.CreateInstance(GetTypeFromProgID(_applicationId));
            }
            catch (Exception ex)
            {
                // Any failure lands here: no registration, no loadable assembly, or a failed
                // start. It is logged and swallowed, so the object is still built with _excelCOM
                // null and later calls report ExcelApplicationNotInstalledException.
                Trace.StartBlock("Exception in OLEExcel ctor catched and silently killed!");
                _log.Write(ex.ToString(), System.Diagnostics.EventLogEntryType.Information);
                Trace.EndBlock();
            }

            // Cultures are captured only when Excel started. Otherwise all three culture fields
            // stay null, and SetNeedCulture and RestoreCulture must not be reached, because both
            // read _realCulture.
            if (_excelCOM != null)
            {
                // Real culture and first culture to try are the same object, so unless the probe
                // below fails, SetNeedCulture and RestoreCulture change nothing for the lifetime
                // of the instance.
                _realCulture = CultureInfo.CurrentCulture;
                _realUiCulture = CultureInfo.CurrentUICulture;
                _needCulture = CultureInfo.CurrentCulture;

                // Set when the probe throws. At that point _needCulture has been replaced by a
                // fallback.
                bool bWrongCulture = false;

                // The probe calls Workbooks.Open with an empty file name, UpdateLinks false and
                // ReadOnly true, all under the current culture. Any exception is taken as the sign
                // that the culture must change.
                try
                {
                    // Создаём тестовый документ
                    _workBooksCOM = _excelCOM.GetType().InvokeMember(
                        "Workbooks",
                        BindingFlags.GetProperty,
                        null,
                        _excelCOM,
                        null,
                        _needCulture);
                    _workBookCOM = _workBooksCOM.GetType().InvokeMember(
                        "Open",
                        BindingFlags.InvokeMethod,
                        null,
                        _workBooksCOM,
                        new object[] { string.Empty, false, true },
                        _needCulture);
                    } 
                catch (Exception)
                {
                    // Не угадали с локалью - сделаем попытку с другой
                    if (_realCulture.LCID != _realUiCulture.LCID)
                    {
                        // First fallback: a UI culture different from the format culture becomes
                        // the culture to use. For example, a ru-RU format culture with an en-US UI
                        // gives en-US.
                        _needCulture = _realUiCulture;
                    }
                    else
                    {
                        // Otherwise two fixed cultures are swapped: any LCID other than 1033
                        // (en-US) gets en-US, and en-US itself gets 1049 (ru-RU). Only this one
                        // fallback is chosen, and it is not probed again.
                        _needCulture = _realCulture.LCID != 1033 ?
                            CultureInfo.GetCultureInfo(1033) : CultureInfo.GetCultureInfo(1049);
                    }

                    // Marks the fallback so the cleanup below is skipped. The Workbooks reference
                    // then stays in _workBooksCOM until OpenDocument, CreateDocument or
                    // CloseDocument replaces or releases it.
                    bWrongCulture = true;
                }

                // Если всё нормально, то закроем тестовый документ
                if (!bWrongCulture)
                {
                    // After a successful probe the Workbooks collection is released right away;
                    // OpenDocument and CreateDocument fetch it again when they need it.
                    if (_workBooksCOM != null)
                    {
                        ReleaseComObject(_workBooksCOM);
                    }
                    _workBooksCOM = null;
                }
            }
        }

        /// <summary>
        /// Уничтожить объект
        /// </summary>
        /// <param name="fromFinalizer"></param>
        private void Dispose(bool fromFinalizer)
        {
            // Following the usual dispose pattern, the finalizer path skips CloseDocument and its
            // calls into other objects. An explicit Dispose closes the document with false, so
            // unsaved changes are discarded without a prompt.
            if (!fromFinalizer)
            {
                // Закрываем документ
                CloseDocument(false);
            }

            // Закрываем Excel
            if (_excelCOM != null)
            {
                // The culture switch brackets Quit, and the finally below restores the culture
                // even when Quit fails.
                SetNeedCulture();
                try
                {
                    // Quit runs before the wrapper is released. If Quit throws, ReleaseComObject
                    // is skipped and the error goes out as ExcelInternalException.
                    _excelCOM.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, _excelCOM, null, _needCulture);
                    ReleaseComObject(_excelCOM);
                }
                catch(TargetInvocationException ex)
                {
                    // InvokeMember reports a failure inside the called member as
                    // TargetInvocationException. When the inner exception is a COMException, its
                    // message fills the resource text; otherwise the outer message does. The
                    // original exception is kept as the inner exception either way.
                    if (ex.InnerException is COMException)
                    {
                        throw new ExcelInternalException(
                            string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                            ((COMException)ex.InnerException).Message), ex);
                    }
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
                }
                finally
                {
                    RestoreCulture();
                }
            }
            // Reached when Quit succeeded or _excelCOM was already null. Clearing the field makes
            // a second Dispose skip the application part, and CloseDocument with no application
            // only resets fields.
            _excelCOM = null;
        }

        /// <summary>
        /// Уничтожить объект явно
        /// </summary>
        public void Dispose()
        {
            // Explicit disposal closes the document without prompting, then quits Excel.
            Dispose(false);
            // Suppressing finalization keeps the finalizer from running Quit a second time. It is
            // reached only if Dispose(false) did not throw.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Уничтожить объект в неопределённый момент времени
        /// </summary>
        ~OLEExcel()
        {
            // Finalizer path: quits Excel but leaves the document wrappers to the garbage
            // collector.
            Dispose(true);
        }

        #endregion

        #region Методы объекта приложения

        /// <summary>
        /// Установить состояние окна Excel
        /// </summary>
        /// <param name="windowState">Состояние окна Excel</param>
        public void SetWindowState(OLEWindowState windowState)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                // Application-level methods test _excelCOM themselves, because they need no open
                // document or current sheet.
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // The enum is boxed as its own type, and Excel receives its numeric value, e.g.
                // -4137 for Maximized.
                _excelCOM.GetType().InvokeMember(
                "WindowState",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { windowState },
                _needCulture);
                return;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить видимость Excel
        /// </summary>
        /// <param name="isVisible">Видимость</param>
        public void SetVisibility(bool isVisible)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // Writes Application.Visible with the given flag; GetVisibility reads the same
                // property back.
                _excelCOM.GetType().InvokeMember(
                "Visible",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { isVisible },
                _needCulture);
                return;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить видимость Excel
        /// </summary>
        public bool GetVisibility()
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // The unboxing cast expects a bool result. A result of any other type throws
                // InvalidCastException, which is not a TargetInvocationException and so passes the
                // catch below unwrapped.
                return (bool)_excelCOM.GetType().InvokeMember(
                    "Visible",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить отображение полос прокрутки Excel
        /// </summary>
        /// <param name="isVisible">Видимость</param>
        public void SetScrollBarsVisibility(bool isVisible)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // DisplayScrollBars is an application property, so it affects every workbook
                // window of this Excel instance, not only the current document.
                _excelCOM.GetType().InvokeMember(
                "DisplayScrollBars",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { isVisible },
                _needCulture);
                return;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить отображение полос прокрутки Excel
        /// </summary>
        public bool GetScrollBarsVisibility()
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                return (bool)_excelCOM.GetType().InvokeMember(
                    "DisplayScrollBars",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить отображение строки состояния Excel
        /// </summary>
        /// <param name="isVisible">Видимость</param>
        public void SetStatusBarVisibility(bool isVisible)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // DisplayStatusBar is an application property, like the scroll bar setting above,
                // and GetStatusBarVisibility reads it back.
                _excelCOM.GetType().InvokeMember(
                "DisplayStatusBar",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { isVisible },
                _needCulture);
                return;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить отображение строки состояния Excel
        /// </summary>
        public bool GetStatusBarVisibility()
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                return (bool)_excelCOM.GetType().InvokeMember(
                    "DisplayStatusBar",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Изменить заголовок окна Excel
        /// </summary>
        /// <param name="caption"></param>
        public void SetCaption(string caption)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // Caption is the application window title. The string is passed to Excel as given,
                // null included.
                _excelCOM.GetType().InvokeMember(
                "Caption",
                BindingFlags.SetProperty,
                null,
                _excelCOM,
                new object[] { caption },
                _needCulture);
                return;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить заголовок окна Excel
        /// </summary>
        /// <returns></returns>
        public string GetCaption()
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // The as-cast turns a non-string result into null instead of throwing.
                return _excelCOM.GetType().InvokeMember(
                    "Caption",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture) as string;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Методы для работы с цветом и фоном диапазона ячеек

        /// <summary>
        /// Получить цвет фона диапазона ячеек
        /// </summary>
        /// <param name="range">Диапазон</param>
        public int GetRangeBackground(string range)
        {
            // Replaces the current range with this one before reading. SetCurrentRange also throws
            // here when no sheet is current or the address is rejected.
            SetCurrentRange(range);
            SetNeedCulture();
            int rangeColor;
            try
            {
                // Interior is the fill object of the range. Its ColorIndex is a palette index
                // rather than an RGB value, so the result pairs with the int overload of
                // SetRangeBackground, not the Color one.
                object rangeInterior = _rangeCOM.GetType().InvokeMember(
                    "Interior",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // The (int) cast needs a boxed int. Any other result type throws
                // InvalidCastException, which the catch below does not turn into
                // ExcelInternalException.
                rangeColor = (int)_rangeCOM.GetType().InvokeMember(
                    "ColorIndex",
                    BindingFlags.GetProperty,
                    null,
                    rangeInterior,
                    new object[] {},
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
            // Returned after the finally, so the culture has already been restored.
            return rangeColor;
        }

        /// <summary>
        /// Установить цвет и заливку выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="color">Цвет фона</param>
        /// <param name="pattern">Заливка фона ячеек рисунком (0-11) - в документации 17</param>
        public void SetRangeBackground(string range, Color color, int pattern)
        {
            // The Color overload writes an RGB color, while the int overload below writes a
            // palette index; both also set the fill pattern.
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object rangeColor = _rangeCOM.GetType().InvokeMember(
                    "Interior",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // ColorTranslator.ToOle packs the Color as the BGR integer OLE uses: pure red
                // (255,0,0) becomes 255 and pure blue (0,0,255) becomes 16711680.
                _rangeCOM.GetType().InvokeMember(
                    "Color",
                    BindingFlags.SetProperty,
                    null,
                    rangeColor,
                    new object[] { ColorTranslator.ToOle(color) },
                    _needCulture);
                // Pattern is written after the color on the same Interior object. The value is
                // passed unchanged, so its valid range is whatever Excel accepts.
                _rangeCOM.GetType().InvokeMember(
                    "Pattern",
                    BindingFlags.SetProperty,
                    null,
                    rangeColor,
                    new object[] { pattern },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить цвет и заливку выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="color">Цвет фона</param>
        /// <param name="pattern">Заливка фона ячеек рисунком (0-11) - в документации 17</param>
        public void SetRangeBackground(string range, int color, int pattern)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object rangeColor = _rangeCOM.GetType().InvokeMember(
                    "Interior",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // Here the color is a palette index written to ColorIndex, the same kind of value
                // GetRangeBackground returns, so a value read there can be written back here.
                _rangeCOM.GetType().InvokeMember(
                    "ColorIndex",
                    BindingFlags.SetProperty,
                    null,
                    rangeColor,
                    new object[] { color },
                    _needCulture);
                _rangeCOM.GetType().InvokeMember(
                    "Pattern",
                    BindingFlags.SetProperty,
                    null,
                    rangeColor,
                    new object[] { pattern },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Методы для работы с листами в документе

        /// <summary>
        /// Получить объект COM класса Worksheet
        /// </summary>
        /// <param name="index">Индекс листа</param>
        /// <returns></returns>
        private object GetWorksheetByIndex(int index)
        {
            // The index is zero-based. Negative values are rejected before any COM call, with the
            // document path in the exception.
            if (index < 0)
            {
                throw new ExcelWorksheetNotFoundException(_filePathAndName, index);
            }

            // Если документ не открыт
            if (_workSheetsCOM == null)
            {
                // The worksheet collection exists only after OpenDocument or CreateDocument, and
                // CloseDocument clears it.
                throw new ExcelDocumentNotOpenedException();
            }

            SetNeedCulture();
            object result;
            try
            {
                // Excel's Item is one-based, so index 0 asks for Item(1), the first sheet. An
                // index past the last sheet makes Excel fail, and that arrives as
                // ExcelInternalException, not ExcelWorksheetNotFoundException.
                result = _workSheetsCOM.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetsCOM,
                    new object[] { index + 1 },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }

            // A null result without an exception is reported as a missing sheet, with the path and
            // the zero-based index.
            if (result == null)
            {
                throw new ExcelWorksheetNotFoundException(_filePathAndName, index);
            }
            return result;
        }

        /// <summary>
        /// Установить текущий лист по индексу
        /// </summary>
        /// <param name="index">Индекс листа</param>
        public void SetCurrentWorksheetByIndex(int index)
        {
            // The earlier sheet wrapper is dropped without being released. Callers that need a
            // range on the new sheet call SetCurrentRange afterwards.
            _workSheetCOM = GetWorksheetByIndex(index);
        }

        /// <summary>
        /// Активировать лист в документе по индексу. Лист становится активным не только программно, но и в открытом в данный момент документе Excel.
        /// </summary>
        /// <param name="index">Индекс листа в документе</param>
        public void ActivateWorksheetByIndex(int index)
        {
            // The sheet is made current first because Activate is invoked on _workSheetCOM. A bad
            // index therefore throws before the culture is switched.
            SetCurrentWorksheetByIndex(index);
            SetNeedCulture();
            try
            {
                // The sheet's own Activate method makes it the active sheet. The range
                // stays whatever it was, even if it belonged to the sheet that was current before.
                _workSheetCOM.GetType().InvokeMember(
                    "Activate",
                    BindingFlags.InvokeMethod,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Методы для работы с диаграммами и графиками в документе

        /// <summary>
        /// Узнать количество изображений на текущем листе
        /// </summary>
        /// <returns></returns>
        public int GetPicturesCount()
        {
            // Needs a current sheet. The count comes from the sheet's Shapes collection, so it
            // covers every shape on the sheet, not only inserted pictures.
            CheckWorksheet();
            SetNeedCulture();
            int result;
            try
            {
                object shapes = _workSheetCOM.GetType().InvokeMember(
                    "Shapes",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // Count is read with an empty argument array, and the cast expects Excel's integer
                // count.
                result = (int)shapes.GetType().InvokeMember(
                    "Count",
                    BindingFlags.GetProperty,
                    null,
                    shapes,
                    new object[] { },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
            return result;
        }

        /// <summary>
        /// Удалить изображение с текущего листа
        /// </summary>
        /// <param name="index">Индекс изображения</param>
        public void DeletePicture(int index)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                object shapes = _workSheetCOM.GetType().InvokeMember(
                    "Shapes",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // The index goes to Shapes.Item unchanged, so it follows Excel's one-based
                // numbering, unlike the zero-based sheet index. For example, 1 removes the first
                // shape.
                object shapes2 = shapes.GetType().InvokeMember(
                    "Item",
                    BindingFlags.InvokeMethod,
                    null,
                    shapes,
                    new object[] { index },
                    _needCulture);
                // Deleting renumbers the remaining shapes, so a loop that removes several shapes
                // should run from the highest index down.
                shapes2.GetType().InvokeMember(
                    "Delete",
                    BindingFlags.InvokeMethod,
                    null,
                    shapes2,
                    new object[] { },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Вставить картинку на текущий лист
        /// </summary>
        /// <param name="pictureFile">Путь и имя файла для добавления</param>
        /// <param name="left">Расстояние от левого края документа до левого угла картинки (в пунктах (1/72 дюйма)).</param>
        /// <param name="top">Расстояние от верхнего края документа до верхнего угла картинки (в пунктах (1/72 дюйма)).</param>
        /// <param name="width">Ширина картинки в пунктах (1/72 дюйма).</param>
        /// <param name="height">Высота картинки в пунктах (1/72 дюйма).</param>
        public void AddPicture(string pictureFile, int left, int top, int width, int height)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                object shapes = _workSheetCOM.GetType().InvokeMember(
                    "Shapes",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // AddPicture receives the file, LinkToFile false and SaveWithDocument true, so the
                // picture is embedded in the workbook. Left and top pass through as given, while
                // width and height are multiplied by the same fixed factor; for example, 200
                // becomes about 149.37.
                shapes.GetType().InvokeMember(
                    "AddPicture",
                    BindingFlags.InvokeMethod,
                    null,
                    shapes,
                    new object[] { pictureFile, false, true, left, top, width * 0.7468355f, height * 0.7468355f },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Методы для удаления / добавления перемещения и выделения диапазонов ячеек

        /// <summary>
        /// Удалить колонку в текущем листе по диапазону.
        /// </summary>
        /// <param name="range">Диапазон выделяемых ячеек, например В4.</param>
        public void DeleteColumn(string range)
        {
            CheckWorksheet();
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // EntireColumn widens the range to whole columns, so "B4" deletes all of column B
                // and "B4:D4" deletes columns B to D. The columns to the right shift left.
                object column = _rangeCOM.GetType().InvokeMember(
                    "EntireColumn",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                column.GetType().InvokeMember(
                    "Delete",
                    BindingFlags.InvokeMethod,
                    null,
                    column,
                    new object[] { },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Подобрать ширину колонок выбранного диапазона по содержимому
        /// </summary>
        /// <param name="range">Диапазон выделяемых ячеек, например В4.</param>
        public void SetColumnsAutoFit(string range)
        {
            // No separate CheckWorksheet call is needed here, because SetCurrentRange performs
            // that check itself.
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object columns = _rangeCOM.GetType().InvokeMember(
                    "Columns",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                columns.GetType().InvokeMember(
                    "AutoFit",
                    BindingFlags.InvokeMethod,
                    null,
                    columns,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            } 
        }

        /// <summary>
        /// Вставить строки в текущем листе по диапазону.
        /// Строка добавляется перед строкой, которая определена переданным диапазоном
        /// </summary>
        /// <param name="range">Диапазон выделяемых ячеек, например В4.</param>
        public void InsertRows(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            // The range is selected in the window and read back through Application.Selection, and
            // EntireRow.Insert gets 0 as its first argument. One row is inserted above the first
            // row for each row in the range, e.g. "B4:B5" inserts two rows above row 4. Excel's
            // Select works only on the active sheet, so the current sheet should be active, e.g.
            // through ActivateWorksheetByIndex.
            try
            {
                // Дополнительно сделаем выделение указанного диапазона
                _rangeCOM.GetType().InvokeMember(
                    "Select",
                    BindingFlags.InvokeMethod,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // Затем нужно указать выделение в всем документе
                object selection = _excelCOM.GetType().InvokeMember(
                    "Selection",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                // Выделим строки целиком
                object entireRow = selection.GetType().InvokeMember(
                    "EntireRow",
                    BindingFlags.GetProperty,
                    null,
                    selection,
                    null,
                    _needCulture);
                // Вставим строки
                entireRow.GetType().InvokeMember(
                    "Insert",
                    BindingFlags.InvokeMethod,
                    null,
                    entireRow,
                    new object[] { 0 },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Удалить строки в текущем листе по диапазону
        /// </summary>
        /// <param name="range">Диапазон выделяемых ячеек, например В4.</param>
        public void DeleteRows(string range)
        {
            // The range is looked up directly on the current sheet, so _rangeCOM is left
            // unchanged. Screen updating is frozen and calculation set to manual around the
            // delete.
            try
            {
                // Экран не обновляется
                bool screenUpdating = (bool)_excelCOM.GetType().InvokeMember(
                    "ScreenUpdating",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                // The previous value is read before it is switched off. That saved value is what
                // gets restored, so a caller that already had updating off keeps it off.
                _excelCOM.GetType().InvokeMember(
                    "ScreenUpdating",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { false },
                    _needCulture);
                // Переводим пересчёт формул в ручной режим
                int calculation = (int)_excelCOM.GetType().InvokeMember(
                    "Calculation",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                // -4135 is the manual mode named in the comment above. The mode read just before
                // is put back at the end.
                _excelCOM.GetType().InvokeMember(
                    "Calculation",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { -4135 },
                    _needCulture);
                // Присваивется range происходит через обращение к свойству "Range" текущего листа
                object columns = _workSheetCOM.GetType().InvokeMember(
                    "Range",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    new object[] { range },
                    _needCulture);
                // Объекту rows присваивается выбранный диапазон с помощью объекта Rows,
                // который возвращает 1 или несколько выделенных строк
                object rows = columns.GetType().InvokeMember(
                    "Rows",
                    BindingFlags.GetProperty,
                    null,
                    columns,
                    null,
                    _needCulture);
                // Метод Delete используется в разделе кода, чтобы удалить rows.
                rows.GetType().InvokeMember(
                    "Delete",
                    BindingFlags.InvokeMethod,
                    null,
                    rows,
                    null,
                    _needCulture);
                // Restores calculation and then screen updating. It is reached only after the
                // delete call has returned.
                RestoreScreenUpdatingAndCalculation(screenUpdating, calculation);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
        }

        /// <summary>
        /// Удалить пустые строки в документе
        /// </summary>
        public void DeleteBlankRows()
        {
            // This runs without SetNeedCulture, CheckWorksheet or a null test on _excelCOM.
            try
            {
                // Экран не обновляется
                bool screenUpdating = (bool)_excelCOM.GetType().InvokeMember(
                    "ScreenUpdating",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                // Screen updating and calculation are saved and switched in the same order as in
                // DeleteRows.
                _excelCOM.GetType().InvokeMember(
                    "ScreenUpdating",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { false },
                    _needCulture);
                // Переводим пересчёт формул в ручной режим
                int calculation = (int)_excelCOM.GetType().InvokeMember(
                    "Calculation",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                _excelCOM.GetType().InvokeMember(
                    "Calculation",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { -4135 },
                    _needCulture);
                // Присваивется range происходит через обращение к свойству "Cells" текущего листа
                object cells = _workSheetCOM.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                cells.GetType().InvokeMember(
                    "DeleteBlankRows",
                    BindingFlags.InvokeMethod,
                    null,
                    cells,
                    null,
                    _needCulture);
                // Puts back the two values saved above once the call on Cells has returned.
                RestoreScreenUpdatingAndCalculation(screenUpdating, calculation);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
        }

        /// <summary>
        /// Добавить Hyperlink на текущем листе
        /// </summary>
        /// <param name="range">Диапазон выделяемых ячеек, например В4.</param>
        /// <param name="link">Ссылка в гиперссылке</param>
        public void AddHyperlink(string range, string link)
        {
            CheckWorksheet();
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // Hyperlinks comes from the current sheet, which SetCurrentRange also used, so the
                // anchor and the collection belong to the same sheet.
                object hyperlinks = _workSheetCOM.GetType().InvokeMember(
                    "Hyperlinks",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    new object[] { },
                    _needCulture);
                // Add receives the current range as Anchor and the link text as Address, in that
                // order, so the range string only decides where the link sits.
                hyperlinks.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    hyperlinks,
                    new object[] { _rangeCOM, link },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Работа с документом / документами

        /// <summary>
        /// Удалить лист по индексу
        /// </summary>
        /// <param name="index">Индекс листа в документе</param>
        public void DeleteWorksheetByIndex(int index)
        {
            // Если документ не открыт
            if (_workSheetsCOM == null)
            {
                throw new ExcelDocumentNotOpenedException();
            }

            // Fetches the sheet by zero-based index, so 0 deletes the first sheet. The fetch also
            // repeats the document check made just above.
            object sheet = GetWorksheetByIndex(index);
            SetNeedCulture();
            try
            {
                sheet.GetType().InvokeMember(
                    "Delete",
                    BindingFlags.InvokeMethod,
                    null,
                    sheet,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Открыть фаил
        /// </summary>
        /// <param name="filePathAndName">Путь и имя файла для открытия</param>
        /// <param name="bReadOnly">Только для чтения</param>
        public void OpenDocument(string filePathAndName, bool bReadOnly = true)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            // The file is checked in managed code before Excel is involved, so a missing file
            // gives ExcelDocumentNotFoundException without a culture switch.
            if (!File.Exists(filePathAndName))
            {
                throw new ExcelDocumentNotFoundException(filePathAndName);
            }

            SetNeedCulture();
            try
            {
                // Workbooks is fetched again on each open and overwrites any earlier reference in
                // _workBooksCOM.
                _workBooksCOM = _excelCOM.GetType().InvokeMember(
                    "Workbooks",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                try
                {
                    // Open receives the path, UpdateLinks false and the read-only flag, which
                    // defaults to true. Failures are logged and swallowed so that the null test
                    // below reports them as a missing document.
                    _workBookCOM = _workBooksCOM.GetType().InvokeMember(
                        "Open",
                        BindingFlags.InvokeMethod,
                        null,
                        _workBooksCOM,
                        new object[] {filePathAndName, false, bReadOnly},
                        _needCulture);
                }
                catch (Exception ex)
                {
                    // Ошибку открытия записываем в журнал; ниже проверяется, открыт ли документ
                    Trace.StartBlock("Exception catched and silently killed in OLEExcel::OpenDocument");
                    _log.Write(ex.ToString(), System.Diagnostics.EventLogEntryType.Information);
                    Trace.EndBlock();
                }

                // A null workbook after Open is turned into ExcelDocumentNotFoundException with
                // the requested path.
                if (_workBookCOM == null)
                {
                    throw new ExcelDocumentNotFoundException(filePathAndName);
                }

                // The path is recorded before Worksheets is read, so it is already set even if
                // that read fails.
                _filePathAndName = filePathAndName;
                _workSheetsCOM = _workBookCOM.GetType().InvokeMember(
                    "Worksheets",
                    BindingFlags.GetProperty,
                    null,
                    _workBookCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
            // Runs after the finally, so the culture is already restored. The first sheet and cell
            // A1 become current, and each of these calls switches the culture again on its own.
            SetCurrentWorksheetByIndex(0);
            SetCurrentRange("A1");
        }

        /// <summary>
        /// Получить имя листа
        /// </summary>
        /// <param name="workSheet"></param>
        /// <returns></returns>
        private string GetWorksheetName(object workSheet)
        {
            if (workSheet == null)
            {
                throw new ArgumentNullException("workSheet");
            }

            SetNeedCulture();
            try
            {
                // Shared by the current-sheet, active-sheet and name-list methods. A non-string
                // result comes back as null.
                return workSheet.GetType().InvokeMember(
                    "Name",
                    BindingFlags.GetProperty,
                    null,
                    workSheet,
                    null,
                    _needCulture) as string;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить путь и имя текущего файла / документа
        /// </summary>
        public string GetOpenedDocumentName()
        {
            // Null before any document was opened or created, and empty for a new workbook or
            // after CloseDocument, so callers should test with string.IsNullOrEmpty.
            return _filePathAndName;
        }

        /// <summary>
        /// Получить имя текущего листа
        /// </summary>
        public string GetCurrentWorksheetName()
        {
            CheckWorksheet();
            return GetWorksheetName(_workSheetCOM);
        }

        /// <summary>
        /// Получить имя активного листа
        /// </summary>
        public string GetActiveWorksheetName()
        {
            // Only the current-sheet check stands in front of _workBookCOM here. ActiveSheet is
            // the sheet active in the workbook window, which can differ from the current sheet
            // unless ActivateWorksheetByIndex was used.
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                // GetWorksheetName switches and restores the culture on its own, so by the time it
                // returns the thread culture is already restored. The outer finally then restores
                // it again, which changes nothing.
                return GetWorksheetName(_workBookCOM.GetType().InvokeMember(
                    "ActiveSheet",
                    BindingFlags.GetProperty,
                    null,
                    _workBookCOM,
                    null,
                    _needCulture));
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить имя текущего листа
        /// </summary>
        /// <param name="sheetName"></param>
        public void SetCurrentWorksheetName(string sheetName)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                // Excel rejects names it does not allow, such as a name another sheet already
                // uses. That failure comes back as ExcelInternalException.
                _workSheetCOM.GetType().InvokeMember(
                    "Name",
                    BindingFlags.SetProperty,
                    null,
                    _workSheetCOM,
                    new object[] { sheetName },
                    _needCulture);

            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить кол-во листов в документе
        /// </summary>
        public int GetWorksheetsCount()
        {
            // Если документ не открыт
            if (_workSheetsCOM == null)
            {
                throw new ExcelDocumentNotOpenedException();
            }

            SetNeedCulture();
            try
            {
                // The cast expects an integer count. GetWorksheetsNames relies on this value to
                // bound its loop.
                return (int)_workSheetsCOM.GetType().InvokeMember(
                    "Count",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetsCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить список имён всех листов в документе
        /// </summary>
        /// <returns></returns>
        public List<string> GetWorksheetsNames()
        {
            // Если документ не открыт
            if (_workSheetsCOM == null)
            {
                throw new ExcelDocumentNotOpenedException();
            }

            var result = new List<string>();
            // The count is read once, so the loop covers indexes 0 to count-1. For example, three
            // sheets give GetWorksheetByIndex(0..2), which means Item(1..3).
            int cnt = GetWorksheetsCount();
            for (int i = 0; i < cnt; i++)
            {
                object worksheet = GetWorksheetByIndex(i);
                result.Add(GetWorksheetName(worksheet));
                // Each fetched sheet wrapper is released right after its name is read, so the loop
                // holds at most one sheet wrapper at a time.
                ReleaseComObject(worksheet);
            }
            return result;
        }

        /// <summary>
        /// Добавить лист в документ
        /// </summary>
        public void AddWorksheet()
        {
            // Если документ не открыт
            if (_workSheetsCOM == null)
            {
                throw new ExcelDocumentNotOpenedException();
            }

            // The current range is not changed here. Until SetCurrentRange runs, it still points
            // into the sheet that was current before.
            SetNeedCulture();
            try
            {
                // A new sheet is added with no position arguments, before the active one, and
                // becomes the current sheet.
                _workSheetCOM = _workSheetsCOM.GetType().InvokeMember(
                    "Add",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetsCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Добавить лист в документ
        /// </summary>
        public void AddWorksheet(string sheetName)
        {
            // The name is applied through SetCurrentWorksheetName to the sheet that AddWorksheet
            // just made current. If renaming fails, the new sheet keeps Excel's default name and
            // stays current.
            AddWorksheet();
            SetCurrentWorksheetName(sheetName);
        }

        /// <summary>
        /// Создать документ
        /// </summary>
        public void CreateDocument()
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            // Если документ открыт - нельзя создать новый
            if (_workBookCOM != null)
            {
                // An open document blocks a new one. The exception carries the path when there is
                // one, e.g. after OpenDocument, and omits it for an unsaved new workbook.
                if (string.IsNullOrEmpty(_filePathAndName))
                {
                    throw new ExcelDocumentNotClosedException();
                }
                throw new ExcelDocumentNotClosedException(_filePathAndName);
            }

            SetNeedCulture();
            try
            {
                _workBooksCOM = _excelCOM.GetType().InvokeMember(
                    "Workbooks",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                // Workbooks.Add is called with no template argument, so Excel creates its default
                // blank workbook.
                _workBookCOM = _workBooksCOM.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    _workBooksCOM,
                    null,
                    _needCulture);
                // The empty path marks an unsaved new workbook. SaveDocument refuses it, and
                // IsDocumentOpened reports false, until SaveDocumentAs gives it a path.
                _filePathAndName = string.Empty;
                _workSheetsCOM = _workBookCOM.GetType().InvokeMember(
                    "Worksheets",
                    BindingFlags.GetProperty,
                    null,
                    _workBookCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
            SetCurrentWorksheetByIndex(0);
            SetCurrentRange("A1");
        }

        /// <summary>
        /// Проверить, открыт ли фаил какого-либо документа
        /// </summary>
        public bool IsDocumentOpened
        {
            // Tests the path, not _workBookCOM, so a workbook from CreateDocument reports false
            // even though it is open.
            get { return !string.IsNullOrEmpty(_filePathAndName); }
        }

        /// <summary>
        /// Закрыть документ
        /// </summary>
        /// <param name="promptNotSaved">Проверить документ на наличие не сохранённых данных</param>
        public void CloseDocument(bool promptNotSaved)
        {
            // The COM part runs only while the application exists. The release of wrappers below
            // runs in every case, so calling this with nothing open just resets the fields.
            if (_excelCOM != null)
            {
                SetNeedCulture();
                try
                {
                    // DisplayAlerts is saved, set to the caller's flag, and restored after Close,
                    // so Excel's alert dialogs are enabled only when promptNotSaved is true.
                    bool bEnabled = (bool)_excelCOM.GetType().InvokeMember(
                        "DisplayAlerts",
                        BindingFlags.GetProperty,
                        null,
                        _excelCOM,
                        null,
                        _needCulture);
                    _excelCOM.GetType().InvokeMember(
                        "DisplayAlerts",
                        BindingFlags.SetProperty,
                        null,
                        _excelCOM,
                        new object[] { promptNotSaved },
                        _needCulture);

                    if (_workBookCOM != null)
                    {
                        try
                        {
                            // The same flag is passed as Close's SaveChanges argument, so true
                            // saves changes and false discards them. Any exception from Close is
                            // swallowed so that the cleanup continues.
                            _workBookCOM.GetType().InvokeMember(
                                "Close",
                                BindingFlags.InvokeMethod,
                                null,
                                _workBookCOM,
                                new object[] { promptNotSaved },
                                _needCulture);
                        }
                        catch
                        {
                        }
                    }

                    _excelCOM.GetType().InvokeMember(
                        "DisplayAlerts",
                        BindingFlags.SetProperty,
                        null,
                        _excelCOM,
                        new object[] { bEnabled },
                        _needCulture);
                }
                catch (TargetInvocationException ex)
                {
                    if (ex.InnerException is COMException)
                    {
                        throw new ExcelInternalException(
                            string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                            ((COMException)ex.InnerException).Message), ex);
                    }
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
                }
                finally
                {
                    RestoreCulture();
                }
            }

            // Wrappers are released from the innermost object, the range, outward to the Workbooks
            // collection. Each field is nulled after release, so a second call never releases the
            // same wrapper twice.
            if (_rangeCOM != null)
            {
                ReleaseComObject(_rangeCOM);
            }
            _rangeCOM = null;
            if (_workSheetCOM != null)
            {
                ReleaseComObject(_workSheetCOM);
            }
            _workSheetCOM = null;
            if (_workSheetsCOM != null)
            {
                ReleaseComObject(_workSheetsCOM);
            }
            _workSheetsCOM = null;
            if (_workBookCOM != null)
            {
                ReleaseComObject(_workBookCOM);
            }
            _workBookCOM = null;
            if (_workBooksCOM != null)
            {
                ReleaseComObject(_workBooksCOM);
            }
            _workBooksCOM = null;
            // Empty rather than null after closing. CreateDocument decides whether it may run by
            // _workBookCOM, not by this path.
            _filePathAndName = string.Empty;
        }

        /// <summary>
        /// Сохранить документ
        /// </summary>
        public void SaveDocument()
        {
            // Если документ не открыт
            if (_workBookCOM == null)
            {
                throw new ExcelDocumentNotOpenedException();
            }

            // Если у нового документа нет пути и имени
            if (string.IsNullOrEmpty(_filePathAndName))
            {
                // A workbook from CreateDocument has no path and must go through SaveDocumentAs
                // first.
                throw new ExcelDocumentNotAttachedException();
            }

            SetNeedCulture();
            try
            {
                // Save writes to the workbook's own file, which is the file OpenDocument opened or
                // SaveDocumentAs last wrote.
                _workBookCOM.GetType().InvokeMember(
                    "Save",
                    BindingFlags.InvokeMethod,
                    null,
                    _workBookCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            catch (COMException ex)
            {
                // A COMException thrown directly, not wrapped by reflection, is also turned into
                // ExcelInternalException, carrying only its message.
                throw new ExcelInternalException(ex.Message);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Сохранить документ в новом файле
        /// </summary>
        /// <param name="filePathAndName">Путь и имя файла для сохранения</param>
        /// <param name="promptOverwrite">Будет ли происходить запрос на перезапись имеющегося</param>
        public void SaveDocumentAs(string filePathAndName, bool promptOverwrite)
        {
            // Defaults to ExcelFileFormat.Excel7, which is 39.
            SaveDocumentAs(filePathAndName, promptOverwrite, ExcelFileFormat.Excel7);
        }

        /// <summary>
        /// Сохранить документ в новом файле
        /// </summary>
        /// <param name="filePathAndName">Путь и имя файла для сохранения</param>
        /// <param name="promptOverwrite">Будет ли происходить запрос на перезапись имеющегося</param>
        /// <param name="fileFormat">Формат сохраняемого документа</param>
        public void SaveDocumentAs(string filePathAndName, bool promptOverwrite, ExcelFileFormat fileFormat)
        {
            // Path.GetDirectoryName of a bare name such as "report.xls" is empty, and
            // Directory.Exists("") is false. The path must therefore include an existing
            // directory, and an empty or null path fails the same way.
            if (string.IsNullOrEmpty(filePathAndName) || !Directory.Exists(Path.GetDirectoryName(filePathAndName)))
            {
                throw new DirectoryNotFoundException();
            }

            // Saving to the path already held is a plain Save, so the format and promptOverwrite
            // are ignored. The comparison is exact and case-sensitive, so "C:\A.xls" against
            // "c:\a.xls" takes the SaveAs route.
            if (_filePathAndName == filePathAndName)
            {
                SaveDocument();
                return;
            }

            // Если документ не открыт
            if (_workBookCOM == null)
            {
                // Reached only for a new path. Unlike SaveDocument, this case throws
                // ApplicationException.
                throw new ApplicationException("Документ не открыт");
            }

            SetNeedCulture();
            try
            {
                bool bEnabled =
                    (bool)_excelCOM.GetType().InvokeMember(
                        "DisplayAlerts",
                        BindingFlags.GetProperty,
                        null,
                        _excelCOM,
                        null,
                        _needCulture);

                // With promptOverwrite false, alerts are off, so an existing file at the target
                // path is replaced without asking.
                _excelCOM.GetType().InvokeMember(
                    "DisplayAlerts",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { promptOverwrite },
                    _needCulture);
                try
                {
                    // SaveAs receives only Filename and FileFormat. The enum's number, e.g. 56 for
                    // Excel8, is the format code Excel gets.
                    _workBookCOM.GetType().InvokeMember(
                        "SaveAs",
                        BindingFlags.InvokeMethod,
                        null,
                        _workBookCOM,
                        new object[] {filePathAndName, fileFormat},
                        _needCulture);
                }
                catch (TargetInvocationException ex)
                {
                    // Если формат Excel 8.0 не поддерживается, пробуем сохранить в обычном формате книги
                    if (fileFormat == ExcelFileFormat.Excel8)
                    {
                        // Only Excel8 gets a second attempt, with WorkbookNormal. If that also
                        // fails, the first exception is rethrown rather than the second.
                        try
                        {
                            _workBookCOM.GetType().InvokeMember(
                                "SaveAs",
                                BindingFlags.InvokeMethod,
                                null,
                                _workBookCOM,
                                new object[] { filePathAndName, ExcelFileFormat.WorkbookNormal },
                                _needCulture);
                        }
                        catch (System.Exception)
                        {
                            throw ex;
                        }
                    }
                    else
                    {
                        // Any other format rethrows the original exception, and the outer catch
                        // wraps it.
                        throw;
                    }
                }
                // The new path is stored only after a SaveAs call has succeeded. Later
                // SaveDocument calls then write to it, and IsDocumentOpened turns true.
                _filePathAndName = filePathAndName;
                _excelCOM.GetType().InvokeMember(
                    "DisplayAlerts",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { bEnabled },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            catch(COMException ex)
            {
                // A direct COMException becomes an ApplicationException whose message embeds the
                // whole exception text. Unlike SaveDocument, this is not an
                // ExcelInternalException.
                throw new ApplicationException(string.Format("Внутренняя ошибка OLEExcel: {0}", ex));
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить размер текущего диапазона
        /// </summary>
        public Rectangle GetCurrentRangeRectangle()
        {
            // Если диапазон не указан - укажем первую ячейку
            if (_rangeCOM == null)
            {
                // With no current range, A1 is made current first, which needs a current sheet.
                SetCurrentRange("A1");
            }
            SetNeedCulture();
            try
            {
                // Rows.Item(1) and Rows.Item(Count) give the first and last row numbers of the
                // range. The same steps on Columns below give the first and last column numbers.
                object rows = _rangeCOM.GetType().InvokeMember(
                    "Rows",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                int count = (int)rows.GetType().InvokeMember(
                    "Count",
                    BindingFlags.GetProperty,
                    null,
                    rows,
                    null,
                    _needCulture);
                object row = rows.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    rows,
                    new object[] { 1 },
                    _needCulture);
                int topRow = (int)row.GetType().InvokeMember(
                    "Row",
                    BindingFlags.GetProperty,
                    null,
                    row,
                    null,
                    _needCulture);
                row = rows.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    rows,
                    new object[] { count },
                    _needCulture);
                int bottomRow = (int)row.GetType().InvokeMember(
                    "Row",
                    BindingFlags.GetProperty,
                    null,
                    row,
                    null,
                    _needCulture);
                object columns = _rangeCOM.GetType().InvokeMember(
                    "Columns",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                count = (int)columns.GetType().InvokeMember(
                    "Count",
                    BindingFlags.GetProperty,
                    null,
                    columns,
                    null,
                    _needCulture);
                object column = columns.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    columns,
                    new object[] { 1 },
                    _needCulture);
                // The column number is read through Excel's Range.Column, and the result is
                // cast to int.
                int leftColumn = (int)column.GetType().InvokeMember(
                    "Column",
                    BindingFlags.GetProperty,
                    null,
                    column,
                    null,
                    _needCulture);
                column = columns.GetType().InvokeMember(
                    "Item",
                    BindingFlags.GetProperty,
                    null,
                    columns,
                    new object[] { count },
                    _needCulture);
                int rightColumn = (int)column.GetType().InvokeMember(
                    "Column",
                    BindingFlags.GetProperty,
                    null,
                    column,
                    null,
                    _needCulture);
                // Converts Excel's one-based numbers to zero-based ones and stores spans as
                // differences. B3:D7 covers rows 3 to 7 and columns 2 to 4, giving Rectangle(1, 2,
                // 2, 4), and a single cell has width and height 0. GetRangeByBorders(Rectangle)
                // turns that rectangle back into "B3:D7".
                return new Rectangle(leftColumn - 1, topRow - 1, rightColumn - leftColumn, bottomRow - topRow);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Методы для использования с диапазонами ячеек

        /// <summary>
        /// Установить текущий диапазон ячеек
        /// </summary>
        /// <param name="range">Строка, в которой указан диапазон ячеек Excel.
        /// Например: A4:B5</param>
        public void SetCurrentRange(string range)
        {
            // Every method that takes a range string ends up here, so this is where the sheet
            // check and address errors are raised.
            CheckWorksheet();
            SetNeedCulture();
            // Range(address) on the current sheet takes A1-style text such as "A1" or "A4:B5". Any
            // exception at all, a rejected address included, becomes ExcelRangeIncorrectException
            // with the document path.
            try
            {
                // Присваивется range происходит через обращение к свойству "Range" текущего листа
                _rangeCOM = _workSheetCOM.GetType().InvokeMember(
                    "Range",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    new object[] {range},
                    _needCulture);
            }
            catch (Exception)
            {
                throw new ExcelRangeIncorrectException(_filePathAndName, range);
            }
            finally
            {
                RestoreCulture();
            }
            // A null result without an exception chooses the exception by path: with no path, as
            // for a new workbook, only the range text is reported.
            if (_rangeCOM == null)
            {
                if (string.IsNullOrEmpty(_filePathAndName))
                {
                    throw new ExcelRangeIncorrectException(range);
                }
                throw new ExcelRangeIncorrectException(_filePathAndName, range);
            }
        }

        /// <summary>
        /// Установить текущий диапазон ячеек
        /// </summary>
        /// <param name="cell1">Первая ячейка, например: A4</param>
        /// <param name="cell2">Вторая ячейка, например: B5</param>
        public void SetCurrentRange(string cell1, string cell2)
        {
            // Joins the two cells with a colon, so "A4" and "B5" give "A4:B5".
            SetCurrentRange(string.Format("{0}:{1}", cell1, cell2));
        }

        /// <summary>
        /// Установить текущий диапазон ячеек
        /// </summary>
        /// <param name="row1">Номер строки верхней-левой ячейки в диапазоне</param>
        /// <param name="col1">Номер столбца верхней-левой ячейки в диапазоне</param>
        /// <param name="row2">Номер строки нижней-правой ячейки в диапазоне</param>
        /// <param name="col2">Номер столбца нижней-правой ячейки в диапазоне</param>
        public void SetCurrentRangeByCorners(int row1, int col1, int row2, int col2)
        {
            CheckWorksheet();
            SetNeedCulture();
            object range = null;
            object cell1 = null;
            object cell2 = null;
            // Row and column numbers here are Excel's one-based numbers, unlike the zero-based
            // indexes of GetRangeByBorders. For example, (1, 1, 2, 3) gives A1:C2.
            try
            {
                // Ячейки получаем через обращение к свойству "Cells"
                range = _workSheetCOM.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                cell1 = range.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    range,
                    new object[] {row1, col1},
                    _needCulture);
                cell2 = range.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    range,
                    new object[] { row2, col2 },
                    _needCulture);
                _rangeCOM = _workSheetCOM.GetType().InvokeMember(
                    "Range",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    new object[] { cell1, cell2 },
                    _needCulture);
            }
            catch (Exception)
            {
                throw new ExcelRangeIncorrectException(_filePathAndName, string.Format("{0}:{1}", cell1, cell2));
            }
            finally
            {
                // The temporary Cells objects are released here whether or not the lookup
                // succeeded, after the culture is restored.
                RestoreCulture();
                if (range != null)
                {
                    ReleaseComObject(range);
                }
                if (cell1 != null)
                {
                    ReleaseComObject(cell1);
                }
                if (cell2 != null)
                {
                    ReleaseComObject(cell2);
                }
            }
            if (_rangeCOM == null)
            {
                if (string.IsNullOrEmpty(_filePathAndName))
                {
                    throw new ExcelRangeIncorrectException(string.Format("{0}:{1}", cell1, cell2));
                }
                throw new ExcelRangeIncorrectException(_filePathAndName, string.Format("{0}:{1}", cell1, cell2));
            }
        }

        /// <summary>
        /// Проверить, что есть лист для работы
        /// </summary>
        private void CheckWorksheet()
        {
            // Chooses the exception by path: with no path it reports that no document is open, and
            // with a path it reports that the sheet is missing in that file.
            if (_workSheetCOM == null)
            {
                if (string.IsNullOrEmpty(_filePathAndName))
                {
                    throw new ExcelDocumentNotOpenedException();
                }
                throw new ExcelWorksheetNotFoundException(_filePathAndName);
            }
        }

        /// <summary>
        /// Получить строку диапазона по границам прямоугольника
        /// </summary>
        public static string GetRangeByBorders(Rectangle rect)
        {
            // Rectangle.Right and Bottom are Left+Width and Top+Height, so a rectangle from
            // GetCurrentRangeRectangle maps back to its last column and row.
            return GetRangeByBorders(rect.Left, rect.Right, rect.Top, rect.Bottom);
        }

        /// <summary>
        /// Получить строку диапазона по границам прямоугольника
        /// </summary>
        /// <param name="leftColumn">Левая граница</param>
        /// <param name="rightColumn">Правая граница</param>
        /// <param name="topRow">Верхняя граница</param>
        /// <param name="bottomRow">Нижняя граница</param>
        public static string GetRangeByBorders(int leftColumn, int rightColumn, int topRow, int bottomRow)
        {
            // Columns are zero-based indexes turned into letters, and rows are zero-based numbers
            // plus one, so (0, 2, 0, 9) gives "A1:C10". Row text uses the invariant culture, so no
            // culture formatting enters the address.
            return string.Format(
                "{0}{1}:{2}{3}",
                GetColumnNameByIndex(leftColumn),
                (topRow + 1).ToString(CultureInfo.InvariantCulture),
                GetColumnNameByIndex(rightColumn),
                (bottomRow + 1).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Получить строку диапазона по границам прямоугольника
        /// </summary>
        /// <param name="leftColumn">Левая граница</param>
        /// <param name="rightColumn">Правая граница</param>
        /// <param name="topRow">Верхняя граница</param>
        /// <param name="bottomRow">Нижняя граница</param>
        public static string GetRangeByBorders(string leftColumn, string rightColumn, int topRow, int bottomRow)
        {
            // Column letters are used as given, while rows still get +1, so ("B", "D", 4, 9) gives
            // "B5:D10".
            return string.Format(
                "{0}{1}:{2}{3}",
                leftColumn,
                (topRow + 1).ToString(CultureInfo.InvariantCulture),
                rightColumn,
                (bottomRow + 1).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Разбить строку диапазона Excel на имя колонки
        /// </summary>
        /// <param name="range">Строка диапазона</param>
        /// <param name="part">Части диапазона Excel</param>
        public static string ExtractColumnFromRange(string range, RangePart part)
        {
            string result = string.Empty;
            // Для правой части пропускаем всё до двоеточия
            if (part == RangePart.Right)
            {
                // For the right part, characters are dropped up to the colon. With no colon, as in
                // "B4", the right part is an empty string.
                while (range.Length > 0 && range[0] != ':')
                {
                    range = range.Substring(1);
                }
                if (range.Length == 0)
                {
                    return string.Empty;
                }
                // Drops the colon itself, so "AB12:CD34" continues as "CD34".
                range = range.Substring(1);
            }
            // Collects letters up to the first non-letter, so "CD34" gives "CD" and the left part
            // of "AB12:CD34" gives "AB". An absolute address such as "$A$1" starts with a
            // non-letter and gives an empty string. Any part other than Right, None included,
            // reads the left column.
            foreach (char c in range)
            {
                if (!Char.IsLetter(c))
                {
                    break;
                }
                result += c.ToString();
            }
            return result;
        }

        /// <summary>
        /// Получить имя колонки по её индексу
        /// </summary>
        /// <param name="columnIndex">Индекс колонки</param>
        public static string GetColumnNameByIndex(int columnIndex)
        {
            // Zero-based: 0 gives "A" and 25 gives "Z".
            if (columnIndex < 26)
            {
                return Char.ConvertFromUtf32('A' + columnIndex);
            }
            // Two-letter names: each 26 above 51 moves the prefix one letter on. So 26 gives "AA",
            // 51 gives "AZ", 52 gives "BA" and 701 gives "ZZ".
            char prefix = 'A';
            while (columnIndex >= 52)
            {
                columnIndex -= 26;
                prefix++;
            }
            columnIndex -= 26;
            // A char plus a string concatenates, so the prefix letter and the second letter form
            // the name.
            return prefix + Char.ConvertFromUtf32('A' + columnIndex);
        }

        /// <summary>
        /// Установить текущее форматирование текста в ячейке
        /// </summary>
        /// <param name="range">Диапазон ячейки</param>
        /// <param name="font">Шрифт</param>
        public void SetRangeFont(string range, Font font)
        {
            // Color.Empty tells the other overload to keep the range's current font color.
            SetRangeFont(range, font, Color.Empty);
        }

        /// <summary>
        /// Установить текущее форматирование текста в ячейке
        /// </summary>
        /// <param name="range">Диапазон ячейки</param>
        /// <param name="font">Шрифт</param>
        /// <param name="color">Цвет</param>
        public void SetRangeFont(string range, Font font, Color color)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object rangeFont =  _rangeCOM.GetType().InvokeMember(
                    "Font",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);

                // Only the exact Color.Empty value skips the color. Any other Color, black
                // included, is written as an OLE color.
                if (color != Color.Empty)
                {
                    rangeFont.GetType().InvokeMember(
                        "Color",
                        BindingFlags.SetProperty,
                        null,
                        rangeFont,
                        new object[] { ColorTranslator.ToOle(color) },
                        _needCulture);
                }
                rangeFont.GetType().InvokeMember(
                    "Name",
                    BindingFlags.SetProperty,
                    null,
                    rangeFont,
                    new object[] { font.Name },
                    _needCulture);
                // Font.Size is passed as is, so it matches Excel's point size when the Font is
                // measured in points. Name, size, bold, italic and strikeout are each a separate
                // call, in that order.
                rangeFont.GetType().InvokeMember(
                    "Size",
                    BindingFlags.SetProperty,
                    null,
                    rangeFont,
                    new object[] { font.Size },
                    _needCulture);
                rangeFont.GetType().InvokeMember(
                    "Bold",
                    BindingFlags.SetProperty,
                    null,
                    rangeFont,
                    new object[] { font.Bold },
                    _needCulture);
                rangeFont.GetType().InvokeMember(
                    "Italic",
                    BindingFlags.SetProperty,
                    null,
                    rangeFont,
                    new object[] { font.Italic },
                    _needCulture);
                rangeFont.GetType().InvokeMember(
                    "Strikethrough",
                    BindingFlags.SetProperty,
                    null,
                    rangeFont,
                    new object[] { font.Strikeout },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Добавить комментарий к диапазон
        /// </summary>
        /// <param name="range">Диапазон ячеек</param>
        /// <param name="commentVisibility">Видимость комментария</param>
        /// <param name="commentText">Текст комментария</param>
        public void AddComment(string range, bool commentVisibility, string commentText)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // AddComment is called without text, and visibility and text are then set on the
                // Comment object it created. A range that already has a comment makes this call
                // fail, so DeleteComment can clear the old one first.
                _rangeCOM.GetType().InvokeMember(
                    "AddComment",
                    BindingFlags.InvokeMethod,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                object commentada = _rangeCOM.GetType().InvokeMember(
                    "Comment",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                commentada.GetType().InvokeMember(
                    "Visible",
                    BindingFlags.SetProperty,
                    null,
                    commentada,
                    new object[] { commentVisibility },
                    _needCulture);
                // Text is invoked as a method with the new text as its only argument, which sets
                // the comment's text.
                commentada.GetType().InvokeMember(
                    "Text",
                    BindingFlags.InvokeMethod,
                    null,
                    commentada,
                    new object[] { commentText },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }


        /// <summary>
        /// Установить настройки отображения комментариев в Excel
        /// </summary>
        /// <param name="mode">Новый режим отображения</param>
        public void DisplayCommentsVisibility(CommentDisplayMode mode)
        {
            // Если на компьютере не установлен Excel
            if (_excelCOM == null)
            {
                throw new ExcelApplicationNotInstalledException();
            }

            SetNeedCulture();
            try
            {
                // Application-wide setting: CommentIndicatorOnly is -1 and CommentAndIndicator is
                // 1, and both are passed as numbers through the enum.
                _excelCOM.GetType().InvokeMember(
                    "DisplayCommentIndicator",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { mode },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Группировать строки
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="toGroup">"Группировать" или "Разгруппировать"</param>
        public void SetRowsGroup(string range, bool toGroup)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object rows = _rangeCOM.GetType().InvokeMember(
                    "Rows",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // One method covers both directions: true calls Group and false calls Ungroup on
                // the rows of the range.
                rows.GetType().InvokeMember(
                    toGroup ? "Group" : "Ungroup",
                    BindingFlags.InvokeMethod,
                    null,
                    rows,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Группировать колонки
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="toGroup">"Группировать" или "Разгруппировать"</param>
        public void SetColumnsGroup(string range, bool toGroup)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object columns = _rangeCOM.GetType().InvokeMember(
                    "Columns",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // Same as SetRowsGroup, but on the range's Columns collection.
                columns.GetType().InvokeMember(
                    toGroup ? "Group" : "Ungroup",
                    BindingFlags.InvokeMethod,
                    null,
                    columns,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Добавить "Промежуточные итоги" в таблице
        /// </summary>
        /// <param name="topRow">Верхняя строка</param>
        /// <param name="leftColumn">Левая колонка</param>
        /// <param name="bottomRow">Нижняя строка</param>
        /// <param name="rightColumn">Правая колонка</param>
        public void SetSubtotal(
            int topRow,
            int leftColumn,
            int bottomRow,
            int rightColumn)
        {
            // Defaults to SummaryAbove.
            SetSubtotal(topRow, leftColumn, bottomRow, rightColumn, SummaryRow.SummaryAbove);
        }

        /// <summary>
        /// Добавить "Промежуточные итоги" в таблице
        /// </summary>
        /// <param name="topRow">Верхняя строка</param>
        /// <param name="leftColumn">Левая колонка</param>
        /// <param name="bottomRow">Нижняя строка</param>
        /// <param name="rightColumn">Правая колонка</param>
        /// <param name="summaryRow">Запись итоговых строк выше или ниже строки детальной информации, создаваемой по результатам промежуточных итогов. Константа из перечисления SummaryRow.</param>
        public void SetSubtotal(
            int topRow,
            int leftColumn,
            int bottomRow,
            int rightColumn,
            SummaryRow summaryRow)
        {
            // Columns are zero-based and turned into letters, but rows are used as given,
            // one-based, unlike GetRangeByBorders. So (2, 0, 10, 3) gives "A2" and "D10".
            string range1 = string.Concat(
                GetColumnNameByIndex(leftColumn), topRow.ToString(CultureInfo.InvariantCulture));
            string range2 = string.Concat(
                GetColumnNameByIndex(rightColumn), bottomRow.ToString(CultureInfo.InvariantCulture));
            // Totals are computed for the first two columns of the range.
            int[]subTotalColumns = new[] { 1, 2 };
            // Arguments follow Excel's Subtotal order: group by column 1, the Count function,
            // total columns 1 and 2, replace existing subtotals, no page breaks between groups,
            // and the summary position last.
            object[] parameters = new object[]
                {
                    1,
                    ConsolidationFunction.Count,
                    subTotalColumns,
                    true,
                    false,
                    // Запись итоговых строк выше или ниже строки детальной информации
                    summaryRow
                };
            // SetCurrentRange joins the two corners into "A2:D10" and makes it the current range
            // before Subtotal runs on it.
            SetCurrentRange(range1, range2);
            SetNeedCulture();
            try
            {
                _rangeCOM.GetType().InvokeMember(
                    "Subtotal",
                    BindingFlags.InvokeMethod,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить кол-во строк
        /// </summary>
        /// <returns></returns>
        public int GetRowsCount()
        {
            CheckWorksheet();
            // Выделим ячейку - чтобы не вызывать ошибку
            SetCurrentRange("A1");
            // Side effect: the current range is now A1, whatever it was before.
            object cells = null;
            object specialCells = null;
            SetNeedCulture();
            try
            {
                cells = _workSheetCOM.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // SpecialCells with 11, the last-cell type named in the comment, returns the
                // lower-right corner of the used area. Its Row therefore counts from row 1, blank
                // leading rows included, so data in B5:D20 gives 20.
                specialCells = cells.GetType().InvokeMember(
                    "SpecialCells",
                    BindingFlags.GetProperty,
                    null,
                    cells,
                    new object[] { /*xlLastCell*/11 },
                    _needCulture);
                return (int)specialCells.GetType().InvokeMember(
                    "Row",
                    BindingFlags.GetProperty,
                    null,
                    specialCells,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                // The wrappers created here are released after the culture is restored, whether
                // the read succeeded or not.
                RestoreCulture();
                if (specialCells != null)
                {
                    ReleaseComObject(specialCells);
                }
                if (cells != null)
                {
                    ReleaseComObject(cells);
                }
            }
        }

        /// <summary>
        /// Получить кол-во колонок
        /// </summary>
        /// <returns></returns>
        public int GetColumnsCount()
        {
            CheckWorksheet();
            // Выделим ячейку - чтобы не вызывать ошибку
            SetCurrentRange("A1");
            SetNeedCulture();
            try
            {
                object cells = _workSheetCOM.GetType().InvokeMember(
                    "Cells",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                object specialCells = cells.GetType().InvokeMember(
                    "SpecialCells",
                    BindingFlags.GetProperty,
                    null,
                    cells,
                    new object[] { /*xlLastCell*/11 },
                    _needCulture);
                // Column of the last cell, counted from column A, so data ending in column D gives
                // 4. This count is one-based, unlike GetColumnNameByIndex.
                return (int)specialCells.GetType().InvokeMember(
                    "Column",
                    BindingFlags.GetProperty,
                    null,
                    specialCells,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Удалить комментарий в диапазоне ячеек
        /// </summary>
        /// <param name="range">Диапазон ячеек</param>
        public void DeleteComment(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // ClearComments removes the comments of every cell in the range.
                _rangeCOM.GetType().InvokeMember(
                    "ClearComments",
                    BindingFlags.InvokeMethod,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить значение текущего диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="value">Значение</param>
        public void SetRangeValue(string range, object value)
        {
            SetCurrentRange(range);
            bool isArray = value is Array;
            // False by default, and read from Excel only in the array case, so it is meaningful
            // only when isArray is true.
            bool screenUpdating = false;
            SetNeedCulture();
            try
            {
                // Прежде чем присвоить массив свойству Value, отключим ScreenUpdating,
                // иначе присвоение выполняется очень долго
                if (isArray)
                {
                    screenUpdating = (bool)_excelCOM.GetType().InvokeMember(
                        "ScreenUpdating",
                        BindingFlags.GetProperty,
                        null,
                        _excelCOM,
                        null,
                        _needCulture);
                    _excelCOM.GetType().InvokeMember(
                        "ScreenUpdating",
                        BindingFlags.SetProperty,
                        null,
                        _excelCOM,
                        new object[] { false },
                        _needCulture);
                }
                // A two-dimensional array fills the range cell by cell, e.g. an object[2,3] for
                // "A1:C2". A single value is written into every cell of the range.
                _rangeCOM.GetType().InvokeMember(
                    "Value",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    new object[] { value },
                    _needCulture);

                if (isArray)
                {
                    _excelCOM.GetType().InvokeMember(
                        "ScreenUpdating",
                        BindingFlags.SetProperty,
                        null,
                        _excelCOM,
                        new object[] { screenUpdating },
                        _needCulture);
                }
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить значение ActiveCell
        /// </summary>
        /// <param name="value">Значение</param>
        public void SetActiveCellValue(object value)
        {
            // Works on Excel's active cell, not on _rangeCOM, so a preceding SetCurrentRange has
            // no effect here.
            bool isArray = value is Array;
            bool screenUpdating = false;
            SetNeedCulture();
            object activeCell = null;
            try
            {
                // Прежде чем присвоить массив, отключим ScreenUpdating,
                // иначе присвоение выполняется очень долго
                if (isArray)
                {
                    screenUpdating = (bool)_excelCOM.GetType().InvokeMember(
                        "ScreenUpdating",
                        BindingFlags.GetProperty,
                        null,
                        _excelCOM,
                        null,
                        _needCulture);
                    _excelCOM.GetType().InvokeMember(
                        "ScreenUpdating",
                        BindingFlags.SetProperty,
                        null,
                        _excelCOM,
                        new object[] { false },
                        _needCulture);
                }

                activeCell = _excelCOM.GetType().InvokeMember(
                        "ActiveCell",
                        BindingFlags.GetProperty,
                        null,
                        _excelCOM,
                        null,
                        _needCulture);
                // Written through FormulaR1C1, so a string starting with '=' is read as a formula
                // in R1C1 notation, e.g. "=R1C1*2", while other values are stored as constants.
                activeCell.GetType().InvokeMember(
                    "FormulaR1C1",
                    BindingFlags.SetProperty,
                    null,
                    activeCell,
                    new object[] { value },
                    _needCulture);

                if (isArray)
                {
                    _excelCOM.GetType().InvokeMember(
                        "ScreenUpdating",
                        BindingFlags.SetProperty,
                        null,
                        _excelCOM,
                        new object[] { screenUpdating },
                        _needCulture);
                }
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
                // The active-cell wrapper is released after the culture is restored, whether the
                // write succeeded or not.
                if (activeCell != null)
                {
                    ReleaseComObject(activeCell);
                }
            }
        }

        /// <summary>
        /// Отформатировать текст диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="start">Первый отображаемый символ</param>
        /// <param name="length">Кол-во подлежащих отображению символов</param>
        /// <param name="color">Цвет символов</param>
        /// <param name="fontStyle">Стиль шрифта</param>
        /// <param name="fontSize">Размер шрифта</param>
        public void FormatRangeText(
            string range,
            int start,
            int length,
            Color color,
            string fontStyle,
            int fontSize)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { start, length };
            SetNeedCulture();
            try
            {
                // Characters(start, length) selects part of the cell text. Start is one-based, so
                // (1, 3) covers the first three characters.
                object characters = _rangeCOM.GetType().InvokeMember(
                    "Characters",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
                object font = characters.GetType().InvokeMember(
                    "Font",
                    BindingFlags.GetProperty,
                    null,
                    characters,
                    null,
                    _needCulture);
                // The color goes in as an OLE BGR value, converted the same way as in
                // SetRangeBackground.
                font.GetType().InvokeMember(
                    "Color",
                    BindingFlags.SetProperty,
                    null,
                    font,
                    new object[] { ColorTranslator.ToOle(color) },
                    _needCulture);
                // FontStyle takes the style as text, and Excel interprets that text itself.
                font.GetType().InvokeMember(
                    "FontStyle",
                    BindingFlags.SetProperty,
                    null,
                    font,
                    new object[] { fontStyle },
                    _needCulture);
                font.GetType().InvokeMember(
                    "Size",
                    BindingFlags.SetProperty,
                    null,
                    font,
                    new object[] { fontSize },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Отформатировать текст диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="start">Первый отображаемый символ</param>
        /// <param name="length">Кол-во подлежащих отображению символов</param>
        /// <param name="color">Цвет символов</param>
        /// <param name="fontStyle">Стиль шрифта</param>
        /// <param name="fontSize">Размер шрифта</param>
        public void FormatRangeText(
            string range,
            int start,
            int length,
            int color,
            string fontStyle,
            int fontSize)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { start, length };
            SetNeedCulture();
            try
            {
                object characters = _rangeCOM.GetType().InvokeMember(
                    "Characters",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
                object font = characters.GetType().InvokeMember(
                    "Font",
                    BindingFlags.GetProperty,
                    null,
                    characters,
                    null,
                    _needCulture);
                // This overload writes a palette index to ColorIndex instead of an RGB color.
                font.GetType().InvokeMember(
                    "ColorIndex",
                    BindingFlags.SetProperty,
                    null,
                    font,
                    new object[] { color },
                    _needCulture);
                font.GetType().InvokeMember(
                    "FontStyle",
                    BindingFlags.SetProperty,
                    null,
                    font,
                    new object[] { fontStyle },
                    _needCulture);
                font.GetType().InvokeMember(
                    "Size",
                    BindingFlags.SetProperty,
                    null,
                    font,
                    new object[] { fontSize },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить значение диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        public object GetRangeValue(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // Returns Excel's Value as it comes: a single value for one cell, or a
                // two-dimensional array indexed from 1 for a larger range. Empty cells come back
                // as null.
                return _rangeCOM.GetType().InvokeMember(
                    "Value",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Удалить строки выбранного диапазона, содержащие ячейки с константами
        /// </summary>
        /// <param name="range">Диапазон</param>
        public void RemoveRange(string range)
        {
            // The culture is switched, but the sheet is not checked.
            SetNeedCulture();
            // Rows of cells holding constants are deleted whole, while formula cells do not count.
            // With "A1:A10" where only A3 and A7 hold constants, rows 3 and 7 go. If no cell holds
            // a constant, Excel's SpecialCells raises an error that ends up as
            // ExcelInternalException.
            try
            {
                // Экран не обновляется
                bool screenUpdating = (bool)_excelCOM.GetType().InvokeMember(
                    "ScreenUpdating",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                _excelCOM.GetType().InvokeMember(
                    "ScreenUpdating",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { false },
                    _needCulture);
                // Переводим пересчёт формул в ручной режим
                int calculation = (int)_excelCOM.GetType().InvokeMember(
                    "Calculation",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                // Same manual mode as in DeleteRows; the saved mode is restored after the delete.
                _excelCOM.GetType().InvokeMember(
                    "Calculation",
                    BindingFlags.SetProperty,
                    null,
                    _excelCOM,
                    new object[] { -4135 },
                    _needCulture);

                // Присваивется range происходит через обращение к свойству "Range" текущего листа
                object columns = _workSheetCOM.GetType().InvokeMember(
                    "Range",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    new object[] { range },
                    _needCulture);
                // Получение ячеек в диапазоне, содержащих константы
                object constants = columns.GetType().InvokeMember(
                    "SpecialCells",
                    BindingFlags.GetProperty,
                    null,
                    columns,
                    new object[] { /*Type := xlCellTypeConstants*/2 },
                    _needCulture);
                // Получение всех строк у ячеек в этом диапазоне, содержащих константы
                object column = constants.GetType().InvokeMember(
                    "EntireRow",
                    BindingFlags.GetProperty,
                    null,
                    constants,
                    null,
                    _needCulture);
                // Удаление строки
                column.GetType().InvokeMember(
                    "Delete",
                    BindingFlags.InvokeMethod,
                    null,
                    column,
                    null,
                    _needCulture);
                // Restores calculation and screen updating once the rows have been deleted.
                RestoreScreenUpdatingAndCalculation(screenUpdating, calculation);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить формулу в выбранном диапазоне
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="formula">Формула диапазона</param>
        public void SetRangeFormula(string range, string formula)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // Formula takes formulas in English A1 notation, e.g. "=SUM(A1:A3)". Text without
                // a leading '=' is stored as a constant.
                _rangeCOM.GetType().InvokeMember(
                    "Formula",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    new object[] { formula },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить формулу для выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        public object GetRangeFormula(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // Returns object because a multi-cell range yields an array of formulas; the
                // current-range variant below casts to string instead.
                return _rangeCOM.GetType().InvokeMember(
                    "Formula",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить формулу текущего диапазона
        /// </summary>
        public string GetCurrentRangeFormula()
        {
            // Uses the range left by the last call that set one. An array result from a multi-cell
            // range becomes null through the as-cast.
            SetNeedCulture();
            try
            {
                return _rangeCOM.GetType().InvokeMember(
                    "Formula",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture) as string;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить формат ячеек выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="numberFormat">Формат ячеек</param>
        public void SetRangeNumberFormat(string range, string numberFormat)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // The format code is passed as text, e.g. "0.00"; NumberFormat expects codes in
                // English notation.
                _rangeCOM.GetType().InvokeMember(
                    "NumberFormat",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    new object[] { numberFormat },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить формат ячеек выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        public string GetRangeNumberFormat(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // For a range whose cells have different formats, Excel returns a non-string
                // value, which the as-cast turns into null.
                return _rangeCOM.GetType().InvokeMember(
                    "NumberFormat",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture) as string;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Получить формат ячеек текущего диапазона
        /// </summary>
        public string GetCurrentRangeNumberFormat()
        {
            // Reads the range left by the last call that set one, with the same null-on-non-string
            // rule as GetRangeNumberFormat.
            SetNeedCulture();
            try
            {
                return _rangeCOM.GetType().InvokeMember(
                    "NumberFormat",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture) as string;
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        #endregion

        #region Методы для оформления диапазонов и страниц

        /// <summary>
        /// Установить ориентацию текста выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="orientation">Ориентация текста</param>
        public void SetTextOrientation(string range, int orientation)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { orientation };
            SetNeedCulture();
            try
            {
                // Orientation takes an angle in degrees from -90 to 90, or one of Excel's
                // orientation constants, passed as an int.
                _rangeCOM.GetType().InvokeMember(
                    "Orientation",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить перенос текста в выбранном диапазоне
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="toWrap">Переносить текст</param>
        public void SetWrapText(string range, bool toWrap)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { toWrap };
            SetNeedCulture();
            try
            {
                // WrapText applies to every cell of the range.
                _rangeCOM.GetType().InvokeMember(
                    "WrapText",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Объединить текущий диапазон ячеек
        /// </summary>
        /// <param name="range">Диапазон ячеек</param>
        /// <param name="horizontalAlignment">Горизонтальное выравнивание</param>
        /// <param name="verticalAlignment">Вертикальное выравнивание</param>
        public void MergeCells(string range, AlignHorizontal horizontalAlignment, AlignVertical verticalAlignment)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            // Holds the Selection wrapper so that the finally can release it after a failure as
            // well.
            object selectio = null;
            try
            {
                // Выделим объединяемый диапазон
                _rangeCOM.GetType().InvokeMember(
                    "Select",
                    BindingFlags.InvokeMethod,
                    null,
                    _rangeCOM,
                    null,
                    _needCulture);
                // Merge is applied to Application.Selection after Select. As in InsertRows, the
                // current sheet must therefore be the active one.
                selectio = _excelCOM.GetType().InvokeMember(
                    "Selection",
                    BindingFlags.GetProperty,
                    null,
                    _excelCOM,
                    null,
                    _needCulture);
                selectio.GetType().InvokeMember(
                    "Merge",
                    BindingFlags.InvokeMethod,
                    null,
                    selectio,
                    null,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
                if (selectio != null)
                {
                    // Released after the culture is restored; the current range itself stays held
                    // in _rangeCOM.
                    ReleaseComObject(selectio);
                }
            }
        }

        /// <summary>
        /// Добавить горизнтальный разрыв страницы на текущем листе
        /// </summary>
        /// <param name="range">Левый верхний угол документа</param>
        public void AddHorizontalPageBreaker(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object breaker = _workSheetCOM.GetType().InvokeMember(
                    "HPageBreaks",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // HPageBreaks.Add puts the break above the range's top row, so "A20" starts a new
                // printed page at row 20.
                breaker.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    breaker,
                    new object[] { _rangeCOM },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Добавить вертикальный разрыв страницы на текущем листе
        /// </summary>
        /// <param name="range">Левый верхний угол документа</param>
        public void AddVerticalPageBreaker(string range)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                object breaker = _workSheetCOM.GetType().InvokeMember(
                    "VPageBreaks",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // VPageBreaks.Add puts the break to the left of the range's first column.
                breaker.GetType().InvokeMember(
                    "Add",
                    BindingFlags.InvokeMethod,
                    null,
                    breaker,
                    new object[] { _rangeCOM },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить ориентацию страницы при печати текущего листа
        /// </summary>
        /// <param name="orientation">Ориентация страницы</param>
        public void SetOrientation(PageOrientation orientation)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                object setup = _workSheetCOM.GetType().InvokeMember(
                    "PageSetup",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // Portrait (1) or Landscape (2) goes through as a number to the sheet's PageSetup.
                setup.GetType().InvokeMember(
                    "Orientation",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { orientation },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить ширину столбца в выбранном диапазоне
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="width">Ширина столбца</param>
        public void SetColumnWidth(string range, double width)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { width };
            SetNeedCulture();
            try
            {
                // ColumnWidth is measured in characters of the standard font, not in points, and
                // it applies to every column of the range.
                _rangeCOM.GetType().InvokeMember(
                    "ColumnWidth",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить высоту строки в выбранном диапазоне
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="height">Высота строки</param>
        public void SetRowHeight(string range, double height)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { height };
            SetNeedCulture();
            try
            {
                // RowHeight is measured in points and applies to every row of the range.
                _rangeCOM.GetType().InvokeMember(
                    "RowHeight",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить границу выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="index">Сторона границы</param>
        /// <param name="weight">Толщина границы</param>
        /// <param name="style">Стиль границы</param>
        public void SetBorder(string range, BorderIndex index, BorderWeight weight, LineStyle style)
        {
            SetCurrentRange(range);
            SetNeedCulture();
            try
            {
                // Borders is read with an empty argument list, so Weight and LineStyle are set on
                // the range's whole Borders collection.
                object borders = _rangeCOM.GetType().InvokeMember(
                    "Borders",
                    BindingFlags.GetProperty,
                    null,
                    _rangeCOM,
                    new object[]{},
                    _needCulture);
                // Weight is written before LineStyle, each as the enum's numeric value.
                borders.GetType().InvokeMember(
                    "Weight",
                    BindingFlags.SetProperty,
                    null,
                    borders,
                    new object[] { weight },
                    _needCulture);
                borders.GetType().InvokeMember(
                    "LineStyle",
                    BindingFlags.SetProperty,
                    null,
                    borders,
                    new object[] { style },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить вертикальное выравнивание для выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="alignment">Вертикальное выравнивание</param>
        public void SetVerticalAlignment(string range, AlignVertical alignment)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { alignment };
            SetNeedCulture();
            try
            {
                // The enum's number, e.g. -4160 for Top, is what VerticalAlignment receives.
                _rangeCOM.GetType().InvokeMember(
                    "VerticalAlignment",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить горизонтальное выравнивание для выбранного диапазона
        /// </summary>
        /// <param name="range">Диапазон</param>
        /// <param name="alignment">Горизонтальное выравнивание</param>
        public void SetHorizontalAlignment(string range, AlignHorizontal alignment)
        {
            SetCurrentRange(range);
            object[] parameters = new object[] { alignment };
            SetNeedCulture();
            try
            {
                // The enum's number, e.g. -4131 for Left, is what HorizontalAlignment receives.
                _rangeCOM.GetType().InvokeMember(
                    "HorizontalAlignment",
                    BindingFlags.SetProperty,
                    null,
                    _rangeCOM,
                    parameters,
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить поля на печать в текущем листе
        /// </summary>
        /// <param name="leftMargin">Левое поле страницы</param>
        /// <param name="rightMargin">Правое поле страницы</param>
        /// <param name="topMargin">Верхнее поле страницы</param>
        /// <param name="bottomMargin">Нижнее поле страницы</param>
        public void SetPageMargins(
            double leftMargin,
            double rightMargin,
            double topMargin,
            double bottomMargin)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                object setup = _workSheetCOM.GetType().InvokeMember(
                    "PageSetup",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // Margins are in points, where 72 is one inch. Each margin is a separate call in
                // the order left, right, top, bottom, so a failure part-way leaves the earlier
                // ones already set.
                setup.GetType().InvokeMember(
                    "LeftMargin",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { leftMargin },
                    _needCulture);
                setup.GetType().InvokeMember(
                    "RightMargin",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { rightMargin },
                    _needCulture);
                setup.GetType().InvokeMember(
                    "TopMargin",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { topMargin },
                    _needCulture);
                setup.GetType().InvokeMember(
                    "BottomMargin",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { bottomMargin },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить размер бумаги, на котором будет распечатан документ
        /// </summary>
        /// <param name="size">Размер бумаги</param>
        public void SetPaperSize(PaperSize size)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                object setup = _workSheetCOM.GetType().InvokeMember(
                    "PageSetup",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // The paper size is written to the current sheet's PageSetup only.
                setup.GetType().InvokeMember(
                    "PaperSize",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { size },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }

        /// <summary>
        /// Установить масштаб для страницы при печати, в пределах от 10 до 400 процентов
        /// </summary>
        /// <param name="percent">Масштаб</param>
        public void SetZoom(int percent)
        {
            CheckWorksheet();
            SetNeedCulture();
            try
            {
                object setup = _workSheetCOM.GetType().InvokeMember(
                    "PageSetup",
                    BindingFlags.GetProperty,
                    null,
                    _workSheetCOM,
                    null,
                    _needCulture);
                // A value outside the range Excel allows comes back as ExcelInternalException.
                setup.GetType().InvokeMember(
                    "Zoom",
                    BindingFlags.SetProperty,
                    null,
                    setup,
                    new object[] { percent },
                    _needCulture);
            }
            catch (TargetInvocationException ex)
            {
                if (ex.InnerException is COMException)
                {
                    throw new ExcelInternalException(
                        string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR,
                        ((COMException)ex.InnerException).Message), ex);
                }
                throw new ExcelInternalException(
                    string.Format(Resources.EXTERNALDATA_EXCEPTION_EXCEL_UNEXPECTEDERROR, ex.Message), ex);
            }
            finally
            {
                RestoreCulture();
            }
        }
        #endregion

        #endregion

        #region Перечисления

        /// <summary>
        /// Выравнивание по горизонтали
        /// </summary>
        public enum AlignHorizontal
        {
            /// <summary>
            /// Values are passed unchanged to HorizontalAlignment. Center, Justify and Distributed
            /// share their numbers with AlignVertical.
            /// </summary>
            None = 0,
            General = 1,
            Left = -4131,
            Center = -4108,
            Right = -4152,
            Fill = 5,
            Justify = -4130,
            CenterAcrossSelection = 7,
            Distributed = -4117
        }

        /// <summary>
        /// Выравнивание по вертикали
        /// </summary>
        public enum AlignVertical
        {
            /// <summary>
            /// Sent to VerticalAlignment by SetVerticalAlignment and shares -4108, -4130 and -4117
            /// with the horizontal enum.
            /// </summary>
            None = 0,
            Top = -4160,
            Center = -4108,
            Bottom = -4107,
            Justify = -4130,
            Distributed = -4117
        }

        /// <summary>
        /// Формат сохраняемого файла Excel
        /// </summary>
        public enum ExcelFileFormat
        {
            /// <summary>
            /// Sent as SaveAs's FileFormat. Aliases share numbers (Template and Template8, AddIn
            /// and AddIn8, Excel7 and Excel5, OpenXmlWorkbook and WorkbookDefault), so turning such
            /// a value back into text can give either name. Excel8 at the end is the only format
            /// SaveDocumentAs retries.
            /// </summary>
            None = 0,
            CurrentPlatformText = -4158,
            WorkbookNormal = -4143,
            Sylk = 2,
            Wks = 4,
            Wk1 = 5,
            Csv = 6,
            Dbf2 = 7,
            Dbf3 = 8,
            Dif = 9,
            Dbf4 = 11,
            Wj2Wd1 = 14,
            Wk3 = 15,
            /// <summary>
            /// Книга Microsoft Excel 2.x
            /// </summary>
            Excel2 = 16,
            Template = 17,
            Template8 = 17,
            AddIn8 = 18,
            AddIn = 18,
            TextMac = 19,
            TextWindows = 20,
            TextMsdos = 21,
            CsvMac = 22,
            CsvWindows = 23,
            CsvMsDos = 24,
            IntlMacro = 25,
            IntlAddIn = 26,
            Excel2FarEast = 27,
            Works2FarEast = 28,
            /// <summary>
            /// Книга Microsoft Excel 3.0
            /// </summary>
            Excel3 = 29,
            Wk1Fmt = 30,
            Wk1All = 31,
            Wk3Fm3 = 32,
            /// <summary>
            /// Книга Microsoft Excel 4.0
            /// </summary>
            Excel4 = 33,
            Wq1 = 34,
            Excel4Workbook = 35,
            TextPrinter = 36,
            Wk4 = 38,
            /// <summary>
            /// Книга Microsoft Excel 5.0/7.0
            /// </summary>
            Excel7 = 39,
            /// <summary>
            /// Excel5 equals Excel7 (39), the default of the two-argument SaveDocumentAs.
            /// </summary>
            Excel5 = 39,
            Wj3 = 40,
            Wj3Fj3 = 41,
            UnicodeText = 42,
            Excel9795 = 43,
            Html = 44,
            WebArchive = 45,
            XmlSpreadsheet = 46,
            /// <summary>
            /// Двоичная книга Microsoft Excel 12.0
            /// </summary>
            Excel12 = 50,
            OpenXmlWorkbook = 51,
            WorkbookDefault = 51,
            OpenXmlWorkbookMacroEnabled = 52,
            OpenXmlTemplateMacroEnabled = 53,
            OpenXmlTemplate = 54,
            OpenXmlAddIn = 55,
            /// <summary>
            /// Книга Microsoft Excel 8.0
            /// </summary>
            Excel8 = 56
        }

        /// <summary>
        /// Стороны границы
        /// </summary>
        [Flags]
        public enum BorderIndex
        {
            None = 0,
            DiagonalDown = 5,
            DiagonalUp = 6,
            EdgeBottom = 9,
            EdgeLeft = 7,
            EdgeRight = 10,
            EdgeTop = 8,
            InsideHorizontal = 12,
            InsideVertical = 11
        }

        /// <summary>
        /// Толщина границы
        /// </summary>
        public enum BorderWeight
        {
            None = 0,
            Hairline = 1,
            Thin = 2,
            /// <summary>
            /// Medium is an alias of XlMedium, so both names give -4138.
            /// </summary>
            XlMedium = -4138,
            Medium = XlMedium,
            Thick = 4
        }

        /// <summary>
        /// Отображение комментариев Excel
        /// </summary>
        public enum CommentDisplayMode
        {
            /// <summary>
            /// Passed to DisplayCommentIndicator by DisplayCommentsVisibility.
            /// </summary>
            None = 0,
            CommentAndIndicator = 1,
            CommentIndicatorOnly = -1
        }

        /// <summary>
        /// Функции консолидации
        /// </summary>
        public enum ConsolidationFunction
        {
            /// <summary>
            /// SetSubtotal passes Count from this set as the Subtotal function.
            /// </summary>
            None = 0,
            Average = -4106,
            Count = -4112,
            CountNums = -4113,
            Max = -4136,
            Min = -4139,
            Product = -4149,
            StDev = -4155,
            StDevP = -4156,
            Sum = -4157,
            Unknown = 1000,
            Var = -4164,
            VarP = -4165
        }

        /// <summary>
        /// Тип линии границы
        /// </summary>
        public enum LineStyle
        {
            /// <summary>
            /// Passed as Borders.LineStyle by SetBorder. LineStyleNone (-4142) is a different
            /// number from None (0).
            /// </summary>
            None = 0,
            Continuous = 1,
            Dash = -4115,
            DashDot = 4,
            DashDotDot = 5,
            Dot = -4118,
            Double = -4119,
            LineStyleNone = -4142,
            SlantDashDot = 13
        }

        /// <summary>
        /// Состояние окна Excel
        /// </summary>
        public enum OLEWindowState
        {
            /// <summary>
            /// Passed to Application.WindowState by SetWindowState.
            /// </summary>
            None = 0,
            Maximized = -4137,
            Minimized = -4140,
            Normal = -4143
        }

        /// <summary>
        /// Ориентация страницы при печати
        /// </summary>
        public enum PageOrientation
        {
            /// <summary>
            /// Passed to PageSetup.Orientation by SetOrientation.
            /// </summary>
            None = 0,
            Portrait = 1,
            Landscape = 2
        }

        /// <summary>
        /// Размер бумаги
        /// </summary>
        public enum PaperSize
        {
            /// <summary>
            /// Passed to PageSetup.PaperSize by SetPaperSize, so PaperA4 sends 9.
            /// </summary>
            None = 0,
            PaperLetter = 1,
            PaperLetterSmall = 2,
            PaperTabloid = 3,
            PaperLedger = 4,
            PaperLegal = 5,
            PaperStatement = 6,
            PaperExecutive = 7,
            PaperA3 = 8,
            PaperA4 = 9,
            PaperA4Small = 10,
            PaperA5 = 11,
            PaperB4 = 12,
            PaperB5 = 13,
            PaperFolio = 14,
            PaperQuarto = 15,
            Paper10X14 = 16,
            Paper11X17 = 17,
            PaperNote = 18
        }

        /// <summary>
        /// Тип части диапазона Excel
        /// </summary>
        public enum RangePart
        {
            /// <summary>
            /// Start and End alias Left and Right. ExtractColumnFromRange tests only for Right, so
            /// Left, Start and None all read the left column.
            /// </summary>
            None = 0,
            Left = 1,
            Right = 2,
            Start = Left,
            End = Right
        }

        /// <summary>
        /// Из каких строк состоят итоги, созданные функцией Subtotal
        /// </summary>
        public enum SummaryRow
        {
            /// <summary>
            /// Итоговые строки над детальными строками
            /// </summary>
            SummaryAbove = 0,
            /// <summary>
            /// Итоговые строки под детальными строками
            /// </summary>
            SummaryBelow = 1
        }

        #endregion
    }
}
