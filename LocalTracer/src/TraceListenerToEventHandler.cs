/*
 * Turns System.Diagnostics trace calls into .NET events by deriving two TraceListener classes that
 * pass each accepted message to subscribers of their Log event as a LogEventArgs. For a
 * plain-message TraceEvent, each listener checks its Filter and builds one line from the source, a
 * tab pad, the current time and the milliseconds since the previous accepted line. It then
 * restarts its own stopwatch and raises Log. Handlers are added and removed under a per-instance
 * lock, and raising reads the delegate once. DisableLogFilter rejects every message, so a listener
 * given it never raises Log from TraceEvent.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Security.Authentication;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;


namespace LocalTracer
{
    #region
    /// <summary>
    /// Класс для создания своего фильтра для отключения всех уведомлений.
    /// </summary>  
    public class DisableLogFilter : TraceFilter
    {
        /// <summary>
        /// Returns false whatever the arguments are. Set as a listener's Filter, it makes
        /// TraceEvent skip formatting and leave the stopwatch running. Write does not consult
        /// Filter, so OutputWindowTraceListener still raises Log from Write and WriteLine.
        /// </summary>
        public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id, string formatOrMessage, object[] args, object data, object[] dataArray)
        {
            return false;
        }
    }
    #endregion


    /// <summary>
    /// Carries one line to Log subscribers; the fields are public and can be changed by any handler
    /// that receives the instance.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public String Source;
        /// <summary>
        /// From TraceEvent this holds the whole formatted line with source, pad and timestamp. From
        /// Write it holds the raw text unchanged.
        /// </summary>
        public String logMessage;
        public TraceEventType eventType;
        public LogEventArgs(
            TraceEventType et,
            String lm,
            String source)
        {
            logMessage = lm;
            eventType = et;
            Source = source;
        }
    }  



    /// <summary>
    /// Класс который перехватывает сообщения от System.Diagnostic и выводит в точьёное окно
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
    public class OutputWindowTraceListener : TraceListener
    {
        /// <summary>
        /// Times the gap since construction or since the last line that passed the filter; it is
        /// replaced after each such line.
        /// </summary>
        private Stopwatch stopWatch;


        /// <summary>
        /// Guards only adding and removing handlers; invoking them in OnLog takes no lock.
        /// </summary>
        private readonly object m_eventLock = new object();
        private EventHandler<LogEventArgs> m_Log;
        public event EventHandler<LogEventArgs> Log
        {
            add
            {
                lock (m_eventLock)
                {
                    m_Log += value;
                }
            }
            remove
            {
                lock (m_eventLock)
                {
                    m_Log -= value;
                }
            }
        }

        protected void OnLog(LogEventArgs e)
        {
            // Copying the delegate into a local means a concurrent remove cannot turn it null
            // between the check and the call. A handler removed after the copy may still run once.
            EventHandler<LogEventArgs> handler = m_Log;
            if (handler != null)
                handler(this, e);
        }




        /// <summary>
        /// Инициализирует новый экземпляр класса OutputWindowTraceListener.
        /// </summary>
        public OutputWindowTraceListener()
        {
            // Started here so the first accepted line reports the time since the listener was
            // created.
            stopWatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса OutputWindowTraceListener с заданным именем.
        /// </summary>
        /// <param name="Name">Имя полученное экземпляром OutputWindowTraceListener</param>
        public OutputWindowTraceListener(String Name)
            : base(Name)
        {
            stopWatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Возвращает список пользовательских атрибутов, поддерживаемых данным приложением.
        /// </summary>
        /// <returns>Строковый массив пользовательских атрибутов, поддерживаемых приложением коллекции xml.</returns>
        protected override String[] GetSupportedAttributes()
        {
            // Names the attributes allowed for this listener in a configuration file; nothing in
            // this class reads them.
            return new String[] { "SourceInLog", "FailFrequency" };
        }

        public override void TraceData(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, Object data)
        {
        }

        public override void TraceData(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, params Object[] data)
        {        
        }

        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, String format, params Object[] args)
        {
  
        }

        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, String message)
        {
            bool passedFilter = false;
            // A null Filter accepts every message.
            if (Filter == null)
            {
                passedFilter = true;
            }
            else if (Filter.ShouldTrace(eventCache, source, currentEventType, id, message, null, null, null))
            {
                passedFilter = true;
            }
            if (passedFilter)
            {
                // Stopping first keeps ElapsedMilliseconds fixed, so the comparison and the
                // printed value below use the same number.
                stopWatch.Stop();
                StringBuilder lineToLog
                    = new StringBuilder(source);
                // Pads the source so later columns line up. For example, "App" (3 chars) gets two
                // tabs and "Controller" (10 chars) gets one.
                if (source.Length > 8)
                    lineToLog.Append("\t");
                else
                    lineToLog.Append("\t\t");

                // Format "+00000" adds a sign and pads to five digits, so 1234 ms gives " +01234
                // мс" and a tab. At 60000 ms or more the number is left out and two tabs follow
                // the date instead.
                if (stopWatch.ElapsedMilliseconds < 60000)
                    lineToLog.Append("[" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "]" + " " + stopWatch.ElapsedMilliseconds.ToString("+00000") + " мс" + "\t");
                else
                    lineToLog.Append("[" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "]" + "\t\t");

                lineToLog.Append(message);

                // A fresh stopwatch makes the next line measure its gap from this one.
                stopWatch = Stopwatch.StartNew();       
                OnLog(new LogEventArgs(currentEventType, lineToLog.ToString(), source));                
            }
                
        }



        public override void Write(String message)
        {
            // Bypasses Filter and all formatting, and always reports Information with an empty
            // source.
            OnLog(new LogEventArgs(TraceEventType.Information, message, ""));
        }

        public override void WriteLine(String message)
        {
            // Adds "\n" and hands off to Write, so subscribers get a single event whose text ends
            // in a newline.
            Write(message + "\n");
        }
    }


    /// <summary>
    /// Класс который перехватывает сообщения от System.Diagnostic и выводит в точьёное окно WinCC
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
    public class CompileWinCCTraceListener : TraceListener
    {
        /// <summary>
        /// Plays the same role as in OutputWindowTraceListener: it holds the gap since creation or
        /// since the last accepted line.
        /// </summary>
        private Stopwatch stopWatch;


        /// <summary>
        /// Each instance has its own lock and handler list, separate from
        /// OutputWindowTraceListener.
        /// </summary>
        private readonly object m_eventLock = new object();
        private EventHandler<LogEventArgs> m_Log;
        public event EventHandler<LogEventArgs> Log
        {
            add
            {
                lock (m_eventLock)
                {
                    m_Log += value;
                }
            }
            remove
            {
                lock (m_eventLock)
                {
                    m_Log -= value;
                }
            }
        }

        protected void OnLog(LogEventArgs e)
        {
            // The local copy serves the same purpose as in OutputWindowTraceListener.OnLog.
            EventHandler<LogEventArgs> handler = m_Log;
            if (handler != null)
                handler(this, e);
        }




        /// <summary>
        /// Инициализирует новый экземпляр класса CompileWinCCTraceListener.
        /// </summary>
        public CompileWinCCTraceListener()
        {
            // Started here so the first accepted line shows the time since creation.
            stopWatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса CompileWinCCTraceListener с заданным именем.
        /// </summary>
        /// <param name="Name">Имя полученное экземпляром CompileWinCCTraceListener</param>
        public CompileWinCCTraceListener(String Name)
            : base(Name)
        {
            stopWatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Возвращает список пользовательских атрибутов, поддерживаемых данным приложением.
        /// </summary>
        /// <returns>Строковый массив пользовательских атрибутов, поддерживаемых приложением коллекции xml.</returns>
        protected override String[] GetSupportedAttributes()
        {
            return new String[] { "SourceInLog", "FailFrequency" };
        }

        public override void TraceData(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, Object data)
        {
        }

        public override void TraceData(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, params Object[] data)
        {
        }

        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, String format, params Object[] args)
        {

        }

        /// <summary>
        /// Uses the same filter check and line layout as OutputWindowTraceListener.TraceEvent. In
        /// this class it is the only member that raises Log, because WriteLine hands off to Write,
        /// which has an empty body.
        /// </summary>
        public override void TraceEvent(TraceEventCache eventCache, String source, TraceEventType currentEventType, int id, String message)
        {
            bool passedFilter = false;
            if (Filter == null)
            {
                passedFilter = true;
            }
            else if (Filter.ShouldTrace(eventCache, source, currentEventType, id, message, null, null, null))
            {
                passedFilter = true;
            }
            if (passedFilter)
            {
                // Stopped before the two reads below so both see one value.
                stopWatch.Stop();
                StringBuilder lineToLog
                    = new StringBuilder(source);
                if (source.Length > 8)
                    lineToLog.Append("\t");
                else
                    lineToLog.Append("\t\t");

                // Same rule as above: gaps under 60000 ms print as "+NNNNN мс", and longer gaps
                // print only the date and two tabs.
                if (stopWatch.ElapsedMilliseconds < 60000)
                    lineToLog.Append("[" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "]" + " " + stopWatch.ElapsedMilliseconds.ToString("+00000") + " мс" + "\t");
                else
                    lineToLog.Append("[" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "]" + "\t\t");

                lineToLog.Append(message);

                // Restarting here makes the next line's gap start at this line.
                stopWatch = Stopwatch.StartNew();
                OnLog(new LogEventArgs(currentEventType, lineToLog.ToString(), source));
            }

        }



        public override void Write(String message)
        {
        }

        public override void WriteLine(String message)
        {
            // Appends "\n" before delegating to Write.
            Write(message + "\n");
        }
    }
}
