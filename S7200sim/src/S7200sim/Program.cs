using System;
using System.Diagnostics;
using System.Windows.Forms;

using LocalTracer;

namespace S7200sim
{
    static class Program
    {
        /// <summary>
        /// The program's trace source; the output window shows what reaches its listener named
        /// OutputWindowListener.
        /// </summary>
        internal static readonly TraceSource SimulatorSource = CreateSimulatorSource();

        private static TraceSource CreateSimulatorSource()
        {
            // SourceLevels.All lets every event through, so any filtering is left to the
            // listeners.
            TraceSource source = new TraceSource("S7200sim", SourceLevels.All);
            source.Listeners.Add(new OutputWindowTraceListener("OutputWindowListener"));
            return source;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            LogOutPutForm outputWindow = new LogOutPutForm();
            outputWindow.Show();
            SimulatorSource.TraceEvent(TraceEventType.Information, 0, "S7200sim started");
            // The dialog is modal and owned by the output window, so Application.Run starts only
            // after the dialog closes.
            new OptionsForm().ShowDialog(outputWindow);
            Application.Run(outputWindow);
        }
    }
}
