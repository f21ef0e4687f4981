/*
 * Shows trace messages in a dockable text pane and lets the user switch that display on and off at
 * run time. Messages arrive through the Log event of the listener registered as
 * "OutputWindowListener" on Program.SimulatorSource, and each one is appended to the rich text
 * box. The TraceInOutputWindow setting decides whether the form subscribes when it is built, and
 * the Start and Stop buttons change both the subscription and that setting. Closing the form
 * removes the subscription.
 */
using System;
using System.Windows.Forms;

using S7200sim.Properties;

using WeifenLuo.WinFormsUI.Docking;

using LocalTracer;

namespace S7200sim
{
    public partial class OutputForm : DockContent
    {
        #region Construction
        /// <summary>
        /// If the setting is on, the form subscribes and only Stop is enabled here; otherwise only
        /// Start is enabled, so the buttons match the subscription state from the start.
        /// </summary>
        public OutputForm()
        {
            InitializeComponent();
            try
            {
                if (Settings.Default.TraceInOutputWindow)
                {
                    OutputWindowTraceListener outputWindowTraceListener = Program.SimulatorSource.Listeners["OutputWindowListener"] as OutputWindowTraceListener;
                    if (outputWindowTraceListener != null)
                    {
                        outputWindowTraceListener.Log += new EventHandler<LogEventArgs>(Listener_Log);
                        StopToolStripButton.Enabled = true;
                    }
                    else
                    {
                        BypassLog("TraceListner not found");
                    }

                }
                else
                {
                    StartToolStripButton.Enabled = true;
                }

            }
            catch (Exception exception)
            {
                BypassLog("OutputForm.OutputForm Exception '{0}'", exception.Message);
            }
        }

        /// <summary>
        /// Formats the message with string.Format before writing it, so a message with braces but
        /// no matching arguments throws a FormatException here.
        /// </summary>
        private void BypassLog(string Message, params Object[] Args)
        {
            BypassLog(string.Format(Message, Args));
        }
        /// <summary>
        /// Writes a message straight to the text box without going through the trace listener, so
        /// errors about the listener itself can still be shown.
        /// </summary>
        private void BypassLog(string Message)
        {
            Listener_Log(this, new LocalTracer.LogEventArgs(System.Diagnostics.TraceEventType.Error, Message, ""));
        }

        /// <summary>
        /// Can be raised from any thread that traces, so the text box update is wrapped in a
        /// delegate that runs on the UI thread.
        /// </summary>
        void Listener_Log(object sender, LocalTracer.LogEventArgs e)
        {
            MethodInvoker invoker = delegate
            {
                TextBox.AppendText(e.logMessage);
                TextBox.AppendText(Environment.NewLine);
                TextBox.ScrollToCaret();
            };

            // Invoke is synchronous, so the tracing thread waits until the text has been appended.
            if (InvokeRequired)
            {
                Invoke(invoker);
            }
            else
            {
                invoker();
            }
        }
        #endregion

        #region controls
        /// <summary>
        /// Disabling Start after subscribing keeps the handler from being attached twice, which
        /// would show every message twice.
        /// </summary>
        private void StartToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                OutputWindowTraceListener outputWindowTraceListener = Program.SimulatorSource.Listeners["OutputWindowListener"] as OutputWindowTraceListener;
                if (outputWindowTraceListener != null)
                {
                    outputWindowTraceListener.Log += new EventHandler<LogEventArgs>(Listener_Log);
                    Settings.Default.TraceInOutputWindow = true;
                    StopToolStripButton.Enabled = true;
                    StartToolStripButton.Enabled = false;

                }
                else
                {
                    BypassLog("TraceListner not found");
                }

            }
            catch (Exception exception)
            {
                BypassLog("OutputForm.StartToolStripButton_Click Exception '{0}'", exception.Message);
            }
        }

        private void StopToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                OutputWindowTraceListener outputWindowTraceListener = Program.SimulatorSource.Listeners["OutputWindowListener"] as OutputWindowTraceListener;
                if (outputWindowTraceListener != null)
                {
                    // Removing a new delegate instance works because delegates compare equal when
                    // they have the same target and method.
                    outputWindowTraceListener.Log -= new EventHandler<LogEventArgs>(Listener_Log);
                    Settings.Default.TraceInOutputWindow = false;
                    StopToolStripButton.Enabled = false;
                    StartToolStripButton.Enabled = true;

                }
                else
                {
                    BypassLog("TraceListner not found");
                }

            }
            catch (Exception exception)
            {
                BypassLog("OutputForm.StopToolStripButton_Click Exception '{0}'", exception.Message);
            }
        }

        private void ClearToolStripButton_Click(object sender, EventArgs e)
        {
            TextBox.Clear();
        }

        private void ExportToolStripButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unsubscribes so the listener no longer calls into a closed form; any failure is ignored
        /// so that closing is never blocked.
        /// </summary>
        private void OutputForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                OutputWindowTraceListener outputWindowTraceListener = Program.SimulatorSource.Listeners["OutputWindowListener"] as OutputWindowTraceListener;
                if (outputWindowTraceListener != null)
                {
                    outputWindowTraceListener.Log -= new EventHandler<LogEventArgs>(Listener_Log);
                }

            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
