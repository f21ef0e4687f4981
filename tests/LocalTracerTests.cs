using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using LocalTracer;
using Xunit;

namespace Tests
{
    public class LocalTracerTests
    {
        /// <summary>
        /// A bracketed date and time, then a five-digit millisecond count and a tab.
        /// </summary>
        const String Stamp = @"\[\d{2}\.\d{2}\.\d{4} \d{2}:\d{2}:\d{2}\] \+\d{5} мс\t";

        static TraceSource SourceWith(String name, TraceListener listener)
        {
            TraceSource source = new TraceSource(name, SourceLevels.All);
            // A new TraceSource brings a default listener. Clearing it leaves only the listener
            // under test.
            source.Listeners.Clear();
            source.Listeners.Add(listener);
            return source;
        }

        [Fact]
        public void OutputWindowListenerHandsEveryLineToEverySubscriber()
        {
            OutputWindowTraceListener listener = new OutputWindowTraceListener("OutputWindowListener");
            List<LogEventArgs> first = new List<LogEventArgs>();
            List<LogEventArgs> second = new List<LogEventArgs>();
            listener.Log += (sender, e) => first.Add(e);
            // Every subscriber gets its own copy of each line.
            listener.Log += (sender, e) => second.Add(e);

            SourceWith("Sim", listener).TraceEvent(TraceEventType.Warning, 0, "port opened");

            Assert.Single(first);
            Assert.Single(second);
            // The source name and two tabs come before the stamp.
            Assert.Matches("^Sim\t\t" + Stamp + "port opened$", first[0].logMessage);
            Assert.Equal(TraceEventType.Warning, first[0].eventType);
            Assert.Equal("Sim", first[0].Source);
        }

        [Fact]
        public void OutputWindowListenerPassesRawWritesAsInformation()
        {
            OutputWindowTraceListener listener = new OutputWindowTraceListener();
            List<LogEventArgs> lines = new List<LogEventArgs>();
            listener.Log += (sender, e) => lines.Add(e);

            listener.Write("raw");
            listener.WriteLine("line");

            // Write and WriteLine pass text unstamped as Information with an empty source.
            // WriteLine appends only "\n".
            Assert.Equal(new[] { "raw", "line\n" }, lines.ConvertAll(e => e.logMessage));
            Assert.All(lines, e => Assert.Equal(TraceEventType.Information, e.eventType));
            Assert.All(lines, e => Assert.Equal("", e.Source));
        }

        [Fact]
        public void CompileWinCCListenerFormatsEventsAndDropsWrites()
        {
            CompileWinCCTraceListener listener = new CompileWinCCTraceListener("CompileWinCCListener");
            List<String> lines = new List<String>();
            listener.Log += (sender, e) => lines.Add(e.logMessage);

            SourceWith("Compiler", listener).TraceEvent(TraceEventType.Information, 0, "built");
            // This listener ignores raw writes and passes only trace events.
            listener.Write("raw");
            listener.WriteLine("line");

            Assert.Single(lines);
            Assert.Matches("^Compiler\t\t" + Stamp + "built$", lines[0]);
        }

        [Fact]
        public void DisableLogFilterDropsEveryEvent()
        {
            // Even Critical events are dropped.
            OutputWindowTraceListener outputWindow = new OutputWindowTraceListener { Filter = new DisableLogFilter() };
            CompileWinCCTraceListener compileWinCC = new CompileWinCCTraceListener { Filter = new DisableLogFilter() };
            int count = 0;
            outputWindow.Log += (sender, e) => count++;
            compileWinCC.Log += (sender, e) => count++;

            SourceWith("Sim", outputWindow).TraceEvent(TraceEventType.Critical, 0, "lost");
            SourceWith("Sim", compileWinCC).TraceEvent(TraceEventType.Critical, 0, "lost");

            Assert.Equal(0, count);
        }

        /// <summary>
        /// Eight characters gets two tabs, and nine gets one.
        /// </summary>
        [Theory]
        [InlineData("Eight888", "\t\t")]
        [InlineData("NineChars", "\t")]
        public void SourcesUpToEightCharactersGetTwoTabs(String source, String tabs)
        {
            OutputWindowTraceListener listener = new OutputWindowTraceListener();
            String line = null;
            listener.Log += (sender, e) => line = e.logMessage;

            SourceWith(source, listener).TraceEvent(TraceEventType.Information, 0, "m");

            Assert.Matches("^" + source + tabs + @"\[", line);
        }

        [Theory]
        [InlineData(SourceLevels.Warning, TraceEventType.Error, true)]
        [InlineData(SourceLevels.Warning, TraceEventType.Information, false)]
        public void SetFilterDecides(SourceLevels level, TraceEventType type, bool passes)
        {
            // The standard Filter is honoured: Warning passes Error and blocks Information.
            OutputWindowTraceListener listener = new OutputWindowTraceListener { Filter = new EventTypeFilter(level) };
            int count = 0;
            listener.Log += (sender, e) => count++;

            SourceWith("Sim", listener).TraceEvent(type, 0, "m");

            Assert.Equal(passes ? 1 : 0, count);
        }
    }
}
