using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using S7200engine;
using S7200sim;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own pairs file, deleted in
    /// Dispose.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        readonly String m_PairsFile = Path.GetTempFileName();

        public ProgramTests()
        {
            // The program finds setupc on PATH; the stand-in is built beside the tests and keeps
            // each test's pairs in a file of its own.
            String path = Environment.GetEnvironmentVariable("PATH");
            // PATH is process-wide and this runs for every test, so the folder is prepended only
            // once.
            if (!path.StartsWith(AppDomain.CurrentDomain.BaseDirectory))
            {
                Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator + path);
            }
            // The setupc child inherits this. GetTempFileName creates an empty file, so every test
            // starts with no pairs.
            Environment.SetEnvironmentVariable("SETUPC_PAIRS", m_PairsFile);
        }

        public void Dispose()
        {
            File.Delete(m_PairsFile);
        }

        static T Find<T>(Form form, String name) where T : Control
        {
            // Single throws if the name is missing or appears twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Click(Form form, String name)
        {
            ToolStrip toolStrip = form.Controls.OfType<ToolStrip>().Single();
            toolStrip.Items[name].PerformClick();
        }

        static void Trace(String message)
        {
            Program.SimulatorSource.TraceEvent(TraceEventType.Information, 0, message);
        }

        static String SetupcList()
        {
            // Redirection requires UseShellExecute to be false. Reading to the end before
            // WaitForExit keeps a full pipe from blocking the child.
            Process process = Process.Start(new ProcessStartInfo("setupc.exe", "list")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            String output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void OutputWindowShowsTracedLinesWhileCapturing()
        {
            using (LogOutPutForm form = new LogOutPutForm())
            {
                form.Show();
                RichTextBox text = Find<RichTextBox>(form, "TextBox");

                // Even Verbose lines reach the window.
                Program.SimulatorSource.TraceEvent(TraceEventType.Verbose, 0, "first line");
                Assert.Contains("first line", text.Text);
                Click(form, "StopToolStripButton");
                Trace("while stopped");
                Assert.DoesNotContain("while stopped", text.Text);
                Click(form, "StartToolStripButton");
                Trace("after start");
                Assert.Contains("after start", text.Text);
                Click(form, "ClearToolStripButton");
                Assert.Equal("", text.Text);

                // Once the form is closed it no longer receives lines.
                form.Close();
                Trace("after close");
                Assert.Equal("", text.Text);
            }
        }

        [Fact]
        public void OutputWindowSaysWhenTheListenerIsMissing()
        {
            TraceListener listener = Program.SimulatorSource.Listeners["OutputWindowListener"];
            // SimulatorSource is static and shared by other tests, so the listener is put back in
            // finally.
            Program.SimulatorSource.Listeners.Remove(listener);
            try
            {
                using (LogOutPutForm form = new LogOutPutForm())
                {
                    Assert.Contains("TraceListner not found", Find<RichTextBox>(form, "TextBox").Text);
                }
            }
            finally
            {
                Program.SimulatorSource.Listeners.Add(listener);
            }
        }

        [Fact]
        public void OptionsShowTheCpuPorts()
        {
            // The form reads these from the one shared controller.
            ProjectManager.Instance.PLC.Cfg_CPU.Port0_Name = "COM21";
            ProjectManager.Instance.PLC.Cfg_CPU.Port1_Name = "COM22";

            using (OptionsForm form = new OptionsForm())
            {
                Assert.Equal("COM21", Find<ComboBox>(form, "textBoxPort0").Text);
                Assert.Equal("COM22", Find<ComboBox>(form, "textBoxPort1").Text);
                // Each box stands right of its own label and left of the next one.
                Label port0 = Find<Label>(form, "label1");
                Label port1 = Find<Label>(form, "label2");
                Assert.Equal(new[] { "Port 0", "Port 1" }, new[] { port0.Text, port1.Text });
                // Port 0's box lies between the two labels.
                Assert.InRange(Find<ComboBox>(form, "textBoxPort0").Left, port0.Left, port1.Left);
                Assert.True(Find<ComboBox>(form, "textBoxPort1").Left > port1.Left);
            }
        }

        [Fact]
        public void OptionsAddChangeAndRemoveAVirtualPortPair()
        {
            List<String> output = new List<String>();
            EventHandler<LocalTracer.LogEventArgs> log = (sender, e) => output.Add(e.logMessage);
            LocalTracer.OutputWindowTraceListener listener = (LocalTracer.OutputWindowTraceListener)Program.SimulatorSource.Listeners["OutputWindowListener"];
            // The listener is static, so the handler is removed in finally.
            listener.Log += log;
            try
            {
                using (OptionsForm form = new OptionsForm())
                {
                    form.Show();
                    TextBox portA = Find<TextBox>(form, "textBoxCNCA0");
                    TextBox portB = Find<TextBox>(form, "textBoxCNCB0");
                    Assert.Equal(new[] { "COM1", "COM2" }, new[] { portA.Text, portB.Text });
                    // Red marks a pair that is not installed. The pairs file starts empty, so the
                    // defaults show red.
                    Assert.Equal(System.Drawing.Color.Red, portA.BackColor);

                    portA.Text = "COM31";
                    portB.Text = "COM32";
                    Find<Button>(form, "bAddPair1").PerformClick();
                    Assert.Contains("CNCA0 PortName=COM31", SetupcList());
                    Assert.Contains("CNCB0 PortName=COM32", SetupcList());
                    Assert.Equal(System.Drawing.Color.White, portA.BackColor);
                    // The form traces the exact setupc command it ran.
                    Assert.Contains(output, line => line.EndsWith("setupc install 0 PortName=COM31 PortName=COM32"));

                    portA.Text = "COM33";
                    portB.Text = "COM34";
                    Find<Button>(form, "bChangePair1").PerformClick();
                    Assert.Contains("CNCA0 PortName=COM33", SetupcList());
                    Assert.Contains("CNCB0 PortName=COM34", SetupcList());

                    Find<Button>(form, "bDeletePair1").PerformClick();
                    // After the pair is removed, list prints nothing.
                    Assert.Equal("", SetupcList());
                    Assert.Equal(System.Drawing.Color.Red, portA.BackColor);
                }
            }
            finally
            {
                listener.Log -= log;
            }
        }

        [Fact]
        public void PortParamsParseNameValuePairs()
        {
            // Names match in any case, spaces after commas are dropped, and entries without '=' or
            // with an empty name are skipped. This leaves 2 entries, joined again without spaces.
            PortParams portParams = new PortParams("PortName=COM5, EmuBR=yes,broken,=x");

            Assert.Equal("COM5", portParams["portname"]);
            Assert.Equal("yes", portParams["EMUBR"]);
            Assert.Equal(2, portParams.Count);
            Assert.Equal("PortName=COM5,EmuBR=yes", portParams.ToString());
        }
    }
}
