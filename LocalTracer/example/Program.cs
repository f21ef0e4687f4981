using System;
using System.Diagnostics;

namespace LocalTracer.Example
{
    /// <summary>
    /// Traces each command-line message once through a TraceSource with both listeners attached and
    /// prints the lines each listener hands its subscribers.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            TraceSource source = new TraceSource("Example", SourceLevels.All);
            OutputWindowTraceListener outputWindowListener = new OutputWindowTraceListener("OutputWindowListener");
            CompileWinCCTraceListener compileWinCCListener = new CompileWinCCTraceListener("CompileWinCCListener");
            outputWindowListener.Log += (sender, e) => Console.WriteLine("OutputWindowTraceListener: " + e.logMessage);
            compileWinCCListener.Log += (sender, e) => Console.WriteLine("CompileWinCCTraceListener: " + e.logMessage);
            source.Listeners.Add(outputWindowListener);
            source.Listeners.Add(compileWinCCListener);

            foreach (String message in args)
            {
                source.TraceEvent(TraceEventType.Information, 0, message);
            }
        }
    }
}
