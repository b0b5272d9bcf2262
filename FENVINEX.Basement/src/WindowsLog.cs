/*
 * Writes timestamped messages to a Windows event log named after the application, and always to
 * Trace, with a process prefix built once in the constructor. A registry setting turns journalling
 * on, and the first failed write turns it off for the rest of the instance's life.
 */
namespace FENVINEX.Basement
{
  /// <summary>
  /// Пишет в системный журнал
  /// </summary>
  public class WindowsLog
  {
    readonly System.Diagnostics.EventLog _log;
    readonly string _prefix;
    bool _journalOn;
    /// <summary>
    /// Создает модуль записи в журнал
    /// </summary>
    public WindowsLog()
    {
      // Читаем настройку включения журнализации
      var registry = new RegistryEx();
      _journalOn = registry.
        ReadRegistryBool("Log", "Log", false);

      _prefix = System.String.Empty;

      // Открываем журнал
      System.Diagnostics.EventLog.GetEventLogs();
      _log = new System.Diagnostics.EventLog()
      {
        Log = ApplicationInfo.InnerName + "Log",
        Source = ApplicationInfo.InnerName + "Log"
      };
      
      // Формируем префикс
      System.Diagnostics.Process process = null;
      try
      {
        process = System.Diagnostics.Process.GetCurrentProcess();
      }
      catch { }
      if(process != null)
      {
        // The prefix becomes, for example, "[app.exe (PID=123)] ", or "[PID=123] " if the main
        // module can't be read, and stays empty if the process can't be got.
        _prefix = string.Format("PID={0}", process.Id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        System.Diagnostics.ProcessModule module = null;
        try
        {
          module = process.MainModule;
        }
        catch { }
        if (module != null) 
        {
          _prefix = string.Format("{0} ({1})", System.IO.Path.GetFileName(module.FileName), _prefix );
        }
        _prefix = string.Format("[{0}] ", _prefix);
      }
    }

    /// <summary>
    /// Записывает информацию в журнал событий
    /// </summary>
    /// <param name="msg">Записываемая строка</param>
    /// <param name="type">Тип записи</param>
    public void Write(string msg, System.Diagnostics.EventLogEntryType type)
    {
      var numTime = System.DateTime.Now;
      msg = string.Format("{0}{1}: {2}", 
        _prefix, numTime.ToString(System.Globalization.CultureInfo.CurrentCulture), msg);
      if(_journalOn)
      {
        try
        {
          // Any exception here or in the write below turns journalling off for this instance.
          if(!System.Diagnostics.EventLog.SourceExists(ApplicationInfo.InnerName + "Log"))
          {
            System.Diagnostics.EventLog.CreateEventSource(ApplicationInfo.InnerName + "Log", ApplicationInfo.InnerName + "Log");
          }

          var celMsg = msg;
          // Only the event log copy is cut to 30000 characters; Trace gets the full text.
          if(celMsg.Length > 30000) celMsg = celMsg.Substring(0, 30000);
          _log.WriteEntry(celMsg, type);
        }
        catch { _journalOn = false; }
      }
      Trace.Message(msg);
      // Error entries also raise the assertion after being logged.
      Assert.FailIf(type == System.Diagnostics.EventLogEntryType.Error);
    }
  }
}
