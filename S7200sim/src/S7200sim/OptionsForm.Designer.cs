using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using S7200engine;

namespace S7200sim
{
    public class OptionsForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.RadioButton rbEnglish;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxCNCB0;
        private System.Windows.Forms.TextBox textBoxCNCA0;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Button bChangePair1;
        private ComboBox textBoxPort1;
        private ComboBox textBoxPort0;
        private Button bDeletePair1;
        private Button bAddPair1;
        private GroupBox groupBox4;
        private Button bDeletePair2;
        private Button bAddPair2;
        private Button bChangePair2;
        private TextBox textBoxCNCB1;
        private TextBox textBoxCNCA1;
        private Button bApplyCPU;

        private PortPairs PortPairs;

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
            this.OKbutton = new System.Windows.Forms.Button();
            this.rbEnglish = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bDeletePair1 = new System.Windows.Forms.Button();
            this.bAddPair1 = new System.Windows.Forms.Button();
            this.bChangePair1 = new System.Windows.Forms.Button();
            this.textBoxCNCB0 = new System.Windows.Forms.TextBox();
            this.textBoxCNCA0 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bApplyCPU = new System.Windows.Forms.Button();
            this.textBoxPort0 = new System.Windows.Forms.ComboBox();
            this.textBoxPort1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bDeletePair2 = new System.Windows.Forms.Button();
            this.bAddPair2 = new System.Windows.Forms.Button();
            this.bChangePair2 = new System.Windows.Forms.Button();
            this.textBoxCNCB1 = new System.Windows.Forms.TextBox();
            this.textBoxCNCA1 = new System.Windows.Forms.TextBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(134, 317);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 3;
            this.OKbutton.Text = "Close";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // rbEnglish
            // 
            this.rbEnglish.Location = new System.Drawing.Point(0, 0);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.Size = new System.Drawing.Size(104, 24);
            this.rbEnglish.TabIndex = 0;
            this.rbEnglish.TabStop = true;
            this.rbEnglish.UseVisualStyleBackColor = true;
            this.rbEnglish.CheckedChanged += new System.EventHandler(this.rbEnglish_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bDeletePair1);
            this.groupBox2.Controls.Add(this.bAddPair1);
            this.groupBox2.Controls.Add(this.bChangePair1);
            this.groupBox2.Controls.Add(this.textBoxCNCB0);
            this.groupBox2.Controls.Add(this.textBoxCNCA0);
            this.groupBox2.Location = new System.Drawing.Point(10, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(301, 89);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Virtual COM Ports. Pair 1";
            // 
            // bDeletePair1
            // 
            this.bDeletePair1.Location = new System.Drawing.Point(44, 54);
            this.bDeletePair1.Name = "bDeletePair1";
            this.bDeletePair1.Size = new System.Drawing.Size(75, 23);
            this.bDeletePair1.TabIndex = 0;
            this.bDeletePair1.Text = "Remove";
            this.bDeletePair1.UseVisualStyleBackColor = true;
            this.bDeletePair1.Click += new System.EventHandler(this.bDeletePair1_Click);
            // 
            // bAddPair1
            // 
            this.bAddPair1.Location = new System.Drawing.Point(125, 54);
            this.bAddPair1.Name = "bAddPair1";
            this.bAddPair1.Size = new System.Drawing.Size(75, 23);
            this.bAddPair1.TabIndex = 1;
            this.bAddPair1.Text = "Add";
            this.bAddPair1.UseVisualStyleBackColor = true;
            this.bAddPair1.Click += new System.EventHandler(this.bAddPair1_Click);
            // 
            // bChangePair1
            // 
            this.bChangePair1.Location = new System.Drawing.Point(205, 54);
            this.bChangePair1.Name = "bChangePair1";
            this.bChangePair1.Size = new System.Drawing.Size(75, 23);
            this.bChangePair1.TabIndex = 2;
            this.bChangePair1.Text = "Apply";
            this.bChangePair1.UseVisualStyleBackColor = true;
            this.bChangePair1.Click += new System.EventHandler(this.bChangePair1_Click);
            // 
            // textBoxCNCB0
            // 
            this.textBoxCNCB0.Location = new System.Drawing.Point(187, 19);
            this.textBoxCNCB0.Name = "textBoxCNCB0";
            this.textBoxCNCB0.Size = new System.Drawing.Size(100, 20);
            this.textBoxCNCB0.TabIndex = 3;
            // 
            // textBoxCNCA0
            // 
            this.textBoxCNCA0.Location = new System.Drawing.Point(41, 19);
            this.textBoxCNCA0.Name = "textBoxCNCA0";
            this.textBoxCNCA0.Size = new System.Drawing.Size(100, 20);
            this.textBoxCNCA0.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bApplyCPU);
            this.groupBox3.Controls.Add(this.textBoxPort0);
            this.groupBox3.Controls.Add(this.textBoxPort1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(10, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(301, 83);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "COM Ports of CPU";
            // 
            // bApplyCPU
            // 
            this.bApplyCPU.Location = new System.Drawing.Point(125, 54);
            this.bApplyCPU.Name = "bApplyCPU";
            this.bApplyCPU.Size = new System.Drawing.Size(75, 23);
            this.bApplyCPU.TabIndex = 0;
            this.bApplyCPU.Text = "Apply";
            this.bApplyCPU.UseVisualStyleBackColor = true;
            this.bApplyCPU.Click += new System.EventHandler(this.bApplyCPU_Click);
            // 
            // textBoxPort0
            // 
            this.textBoxPort0.FormattingEnabled = true;
            this.textBoxPort0.Location = new System.Drawing.Point(45, 16);
            this.textBoxPort0.Name = "textBoxPort0";
            this.textBoxPort0.Size = new System.Drawing.Size(96, 21);
            this.textBoxPort0.TabIndex = 1;
            // 
            // textBoxPort1
            // 
            this.textBoxPort1.FormattingEnabled = true;
            this.textBoxPort1.Location = new System.Drawing.Point(191, 16);
            this.textBoxPort1.Name = "textBoxPort1";
            this.textBoxPort1.Size = new System.Drawing.Size(96, 21);
            this.textBoxPort1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(147, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "Port 1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 21);
            this.label1.TabIndex = 4;
            this.label1.Text = "Port 0";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.bDeletePair2);
            this.groupBox4.Controls.Add(this.bAddPair2);
            this.groupBox4.Controls.Add(this.bChangePair2);
            this.groupBox4.Controls.Add(this.textBoxCNCB1);
            this.groupBox4.Controls.Add(this.textBoxCNCA1);
            this.groupBox4.Location = new System.Drawing.Point(10, 196);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(301, 100);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Virtual COM Ports. Pair 2";
            // 
            // bDeletePair2
            // 
            this.bDeletePair2.Location = new System.Drawing.Point(44, 53);
            this.bDeletePair2.Name = "bDeletePair2";
            this.bDeletePair2.Size = new System.Drawing.Size(75, 23);
            this.bDeletePair2.TabIndex = 0;
            this.bDeletePair2.Text = "Remove";
            this.bDeletePair2.UseVisualStyleBackColor = true;
            this.bDeletePair2.Click += new System.EventHandler(this.bDeletePair2_Click);
            // 
            // bAddPair2
            // 
            this.bAddPair2.Location = new System.Drawing.Point(124, 53);
            this.bAddPair2.Name = "bAddPair2";
            this.bAddPair2.Size = new System.Drawing.Size(75, 23);
            this.bAddPair2.TabIndex = 1;
            this.bAddPair2.Text = "Add";
            this.bAddPair2.UseVisualStyleBackColor = true;
            this.bAddPair2.Click += new System.EventHandler(this.bAddPair2_Click);
            // 
            // bChangePair2
            // 
            this.bChangePair2.Location = new System.Drawing.Point(205, 53);
            this.bChangePair2.Name = "bChangePair2";
            this.bChangePair2.Size = new System.Drawing.Size(75, 23);
            this.bChangePair2.TabIndex = 2;
            this.bChangePair2.Text = "Apply";
            this.bChangePair2.UseVisualStyleBackColor = true;
            this.bChangePair2.Click += new System.EventHandler(this.bChangePair2_Click);
            // 
            // textBoxCNCB1
            // 
            this.textBoxCNCB1.Location = new System.Drawing.Point(41, 19);
            this.textBoxCNCB1.Name = "textBoxCNCB1";
            this.textBoxCNCB1.Size = new System.Drawing.Size(100, 20);
            this.textBoxCNCB1.TabIndex = 3;
            // 
            // textBoxCNCA1
            // 
            this.textBoxCNCA1.Location = new System.Drawing.Point(187, 19);
            this.textBoxCNCA1.Name = "textBoxCNCA1";
            this.textBoxCNCA1.Size = new System.Drawing.Size(100, 20);
            this.textBoxCNCA1.TabIndex = 4;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 353);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.OKbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OptionsForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OptionsForm_HelpRequested);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public OptionsForm()
        {
            InitializeComponent();
            try
            {
                if (Properties.Settings.Default.LanguageName.CompareTo("ru-RU") == 0)
                {
                    rbEnglish.Checked = false;
                }
                else
                {
                    rbEnglish.Checked = true;
                }
                PortPairs = new PortPairs(this);
                try
                {
                    PortPairs.Init();
                }
                catch (Exception ex)
                {
                    Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
                }
                UpdatePairs();

                if (
                    !textBoxPort0.Items.Contains(
                        ProjectManager.Instance.PLC.Cfg_CPU.Port0_Name))
                {
                    textBoxPort0.Items.Add(ProjectManager.Instance.PLC.Cfg_CPU.Port0_Name);
                }
                if (
                    !textBoxPort1.Items.Contains(
                        ProjectManager.Instance.PLC.Cfg_CPU.Port1_Name))
                {
                    textBoxPort1.Items.Add(ProjectManager.Instance.PLC.Cfg_CPU.Port1_Name);
                }
                textBoxPort0.Text = ProjectManager.Instance.PLC.Cfg_CPU.Port0_Name;
                textBoxPort1.Text = ProjectManager.Instance.PLC.Cfg_CPU.Port1_Name;
            }
            catch (Exception)
            {
            }
        }

        private void UpdatePairs()
        {
            try
            {
                if (PortPairs.ContainsKey("0"))
                {
                    textBoxCNCA0.Text = PortPairs["0"].ports[0]["portname"];
                    textBoxCNCB0.Text = PortPairs["0"].ports[1]["portname"];
                    textBoxCNCA0.Enabled = true;
                    textBoxCNCB0.Enabled = true;
                    textBoxCNCA0.BackColor = System.Drawing.Color.White;
                    textBoxCNCB0.BackColor = System.Drawing.Color.White;
                    bChangePair1.Enabled = true;
                    bAddPair1.Enabled = false;
                    bDeletePair1.Enabled = true;
                }
                else
                {
                    textBoxCNCA0.Text = PortPairs.getFreeNames()[0];
                    textBoxCNCB0.Text = PortPairs.getFreeNames()[1];
                    textBoxCNCA0.BackColor = System.Drawing.Color.Red;
                    textBoxCNCB0.BackColor = System.Drawing.Color.Red;
                    bChangePair1.Enabled = false;
                    bAddPair1.Enabled = true;
                    bDeletePair1.Enabled = false;
                }
                if (PortPairs.ContainsKey("1"))
                {
                    textBoxCNCA1.Text = PortPairs["1"].ports[0]["portname"];
                    textBoxCNCB1.Text = PortPairs["1"].ports[1]["portname"];
                    textBoxCNCA1.Enabled = true;
                    textBoxCNCB1.Enabled = true;
                    textBoxCNCA1.BackColor = System.Drawing.Color.White;
                    textBoxCNCB1.BackColor = System.Drawing.Color.White;
                    bChangePair2.Enabled = true;
                    bAddPair2.Enabled = false;
                    bDeletePair2.Enabled = true;
                }
                else
                {
                    textBoxCNCA1.Text = PortPairs.getFreeNames()[0];
                    textBoxCNCB1.Text = PortPairs.getFreeNames()[1];
                    textBoxCNCA1.BackColor = System.Drawing.Color.Red;
                    textBoxCNCB1.BackColor = System.Drawing.Color.Red;
                    bChangePair2.Enabled = false;
                    bAddPair2.Enabled = true;
                    bDeletePair2.Enabled = false;
                }
                var ports = System.IO.Ports.SerialPort.GetPortNames();
                textBoxPort0.Items.Clear();
                textBoxPort1.Items.Clear();
                foreach (string port in ports)
                {
                    textBoxPort0.Items.Add(port);
                    textBoxPort1.Items.Add(port);
                }
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
        }

        private void rbRussian_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.LanguageName = "ru-RU";
        }

        private void rbEnglish_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.LanguageName = "en-US";
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
        }

        private void bAddPair1_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            ProjectManager.Instance.PLC.PowerDown();
            try
            {
                PortPairs.AddPair("0", textBoxCNCA0.Text, textBoxCNCB0.Text);
                UpdatePairs();
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
            finally
            {
                if (run) ProjectManager.Instance.PLC.PowerUp();
            }
        }

        private void bDeletePair1_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            ProjectManager.Instance.PLC.PowerDown();
            try
            {
                PortPairs.RemovePair("0");
                UpdatePairs();
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
            finally
            {
                if (run) ProjectManager.Instance.PLC.PowerUp();
            }
        }

        private void bChangePair1_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            ProjectManager.Instance.PLC.PowerDown();
            var newParams = new PortPair();
            newParams.Set(0,new PortParams(String.Format("PortName={0}",textBoxCNCA0.Text)));
            newParams.Set(1, new PortParams(String.Format("PortName={0}", textBoxCNCB0.Text)));
            try
            {
                PortPairs.ChangePair("0", newParams);
                UpdatePairs();
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
            finally
            {
                if (run) ProjectManager.Instance.PLC.PowerUp();
            }
        }

        private void bAddPair2_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            ProjectManager.Instance.PLC.PowerDown();
            try
            {
                PortPairs.AddPair("1", textBoxCNCA1.Text, textBoxCNCB1.Text);
                UpdatePairs();
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
            finally
            {
                if (run) ProjectManager.Instance.PLC.PowerUp();
            }
        }

        private void bDeletePair2_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            ProjectManager.Instance.PLC.PowerDown();
            try
            {
                PortPairs.RemovePair("1");
                UpdatePairs();
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
            finally
            {
                if (run) ProjectManager.Instance.PLC.PowerUp();
            }
        }

        private void bChangePair2_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            ProjectManager.Instance.PLC.PowerDown();
            var newParams = new PortPair();
            newParams.Set(0, new PortParams(String.Format("PortName={0}", textBoxCNCA1.Text)));
            newParams.Set(1, new PortParams(String.Format("PortName={0}", textBoxCNCB1.Text)));
            try
            {
                PortPairs.ChangePair("1", newParams);
                UpdatePairs();
            }
            catch (Exception ex)
            {
                Program.SimulatorSource.TraceEvent(TraceEventType.Error, 0, ex.Message);
            }
            finally
            {
                if (run) ProjectManager.Instance.PLC.PowerUp();
            }
        }

        private void bApplyCPU_Click(object sender, EventArgs e)
        {
            var run = ProjectManager.Instance.PLC.Powered;
            bool change = false;
            if (textBoxPort0.Text.CompareTo(ProjectManager.Instance.PLC.Cfg_CPU.Port0_Name) != 0)
                change = true;
            if (textBoxPort1.Text.CompareTo(ProjectManager.Instance.PLC.Cfg_CPU.Port1_Name) != 0)
                change = true;
            if (change)
            {
                if (Sys.Utility.AskYesNoLoc(null, "ChangeComPort") == DialogResult.Yes)
                {
                    ProjectManager.Instance.PLC.PowerDown();
                    ProjectManager.Instance.PLC.Cfg_CPU.Port0_Name = textBoxPort0.Text;
                    ProjectManager.Instance.PLC.Cfg_CPU.Port1_Name = textBoxPort1.Text;
                    if (run) ProjectManager.Instance.PLC.PowerUp();
                }
            }

        }

        private void OptionsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, S7200sim.Properties.Settings.Default.HelpFileName, HelpNavigator.TopicId, "1079");
        }

        private void OptionsForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
