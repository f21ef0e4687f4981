using System.Windows.Forms;

namespace S7200sim
{
    public class LogOutPutForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RichTextBox TextBox;
        private ToolStrip toolStrip1;
        private ToolStripButton StartToolStripButton;
        private ToolStripButton StopToolStripButton;
        private ToolStripButton ClearToolStripButton;
        private ToolStripButton ExportToolStripButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBox = new System.Windows.Forms.RichTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.StartToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.StopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ClearToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBox
            // 
            this.TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox.Location = new System.Drawing.Point(0, 28);
            this.TextBox.Name = "TextBox";
            this.TextBox.Size = new System.Drawing.Size(348, 151);
            this.TextBox.TabIndex = 0;
            this.TextBox.Text = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StartToolStripButton,
            this.StopToolStripButton,
            this.ClearToolStripButton,
            this.ExportToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(348, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip";
            // 
            // StartToolStripButton
            // 
            this.StartToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StartToolStripButton.Image = global::S7200sim.Properties.Resources.Run;
            this.StartToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StartToolStripButton.Name = "StartToolStripButton";
            this.StartToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.StartToolStripButton.ToolTipText = "Start";
            this.StartToolStripButton.Click += new System.EventHandler(this.StartToolStripButton_Click);
            // 
            // StopToolStripButton
            // 
            this.StopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopToolStripButton.Image = global::S7200sim.Properties.Resources.Stop;
            this.StopToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopToolStripButton.Name = "StopToolStripButton";
            this.StopToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.StopToolStripButton.ToolTipText = "Stop";
            this.StopToolStripButton.Click += new System.EventHandler(this.StopToolStripButton_Click);
            // 
            // ClearToolStripButton
            // 
            this.ClearToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ClearToolStripButton.Image = global::S7200sim.Properties.Resources.delete;
            this.ClearToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClearToolStripButton.Name = "ClearToolStripButton";
            this.ClearToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ClearToolStripButton.ToolTipText = "Clear";
            this.ClearToolStripButton.Click += new System.EventHandler(this.ClearToolStripButton_Click);
            // 
            // ExportToolStripButton
            // 
            this.ExportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExportToolStripButton.Image = global::S7200sim.Properties.Resources.Export;
            this.ExportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportToolStripButton.Name = "ExportToolStripButton";
            this.ExportToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ExportToolStripButton.ToolTipText = "Export";
            this.ExportToolStripButton.Visible = false;
            // 
            // LogOutPutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 193);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.TextBox);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LogOutPutForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
            this.Text = "Output";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogOutputForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public LogOutPutForm()
        {
            InitializeComponent();
            try
            {
                if (Properties.Settings.Default.TraceInOutputWindow)
                {
                    var outputWindowTraceListener =
                        Program.SimulatorSource.Listeners["OutputWindowListener"] as LocalTracer.OutputWindowTraceListener;
                    if (null != outputWindowTraceListener)
                    {
                        outputWindowTraceListener.Log += Listener_Log;
                        StopToolStripButton.Enabled = true;
                        StartToolStripButton.Enabled = false;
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
            catch (System.Exception e)
            {
                BypassLog("OutputForm.OutputForm Exception '{0}'", e.Message);
            }
        }

        private void BypassLog(string Message, params object[] Args)
        {
            BypassLog(string.Format(Message, Args));
        }

        void Listener_Log(object sender, LocalTracer.LogEventArgs e)
        {
            System.Windows.Forms.MethodInvoker action = () =>
                                 {
                                     TextBox.AppendText(e.logMessage);
                                     TextBox.AppendText(System.Environment.NewLine);
                                     TextBox.ScrollToCaret();
                                 };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void BypassLog(string Message)
        {
            Listener_Log(this, new LocalTracer.LogEventArgs(System.Diagnostics.TraceEventType.Error, Message, ""));
        }

        private void StartToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                var outputWindowTraceListener =
                    Program.SimulatorSource.Listeners["OutputWindowListener"] as LocalTracer.OutputWindowTraceListener;
                if (null != outputWindowTraceListener)
                {
                    outputWindowTraceListener.Log += Listener_Log;
                    Properties.Settings.Default.TraceInOutputWindow = true;
                    StopToolStripButton.Enabled = true;
                    StartToolStripButton.Enabled = false;
                }
                else
                {
                    BypassLog("TraceListner not found");
                }
            }
            catch (System.Exception exception)
            {
                BypassLog("OutputForm.StartToolStripButton_Click Exception '{0}'", exception.Message);
            }
        }

        private void StopToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                var outputWindowTraceListener =
                    Program.SimulatorSource.Listeners["OutputWindowListener"] as LocalTracer.OutputWindowTraceListener;
                if (null != outputWindowTraceListener)
                {
                    outputWindowTraceListener.Log -= Listener_Log;
                    Properties.Settings.Default.TraceInOutputWindow = false;
                    StopToolStripButton.Enabled = false;
                    StartToolStripButton.Enabled = true;
                }
                else
                {
                    BypassLog("TraceListner not found");
                }
            }
            catch (System.Exception exception)
            {
                BypassLog("OutputForm.StopToolStripButton_Click Exception '{0}'", exception.Message);
            }
        }

        private void ClearToolStripButton_Click(object sender, System.EventArgs e)
        {
            TextBox.Clear();
        }

        private void LogOutputForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                var outputWindowTraceListener =
                    Program.SimulatorSource.Listeners["OutputWindowListener"] as LocalTracer.OutputWindowTraceListener;
                if (null != outputWindowTraceListener)
                {
                    outputWindowTraceListener.Log -= Listener_Log;
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
