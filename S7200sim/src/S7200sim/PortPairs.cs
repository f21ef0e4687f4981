using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace S7200sim
{
    /// <summary>
    /// Parameters of one virtual port, parsed from "Name=Value" pairs separated by commas and
    /// looked up by name in any case.
    /// </summary>
    public class PortParams : Dictionary<string, string>
    {
        public PortParams(string Params)
            : base(StringComparer.OrdinalIgnoreCase)
        {
            foreach (string param in Params.Split(','))
            {
                int equals = param.IndexOf('=');
                if (equals > 0)
                {
                    this[param.Substring(0, equals).Trim()] = param.Substring(equals + 1).Trim();
                }
            }
        }

        public override string ToString()
        {
            List<string> result = new List<string>();
            foreach (KeyValuePair<string, string> param in this)
            {
                result.Add(param.Key + "=" + param.Value);
            }
            return String.Join(",", result.ToArray());
        }
    }

    /// <summary>
    /// The two ports of a pair: port A (CNCA) first, then port B (CNCB).
    /// </summary>
    public class PortPair
    {
        public PortParams[] ports = new PortParams[2];

        public void Set(int Index, PortParams Params)
        {
            ports[Index] = Params;
        }
    }

    /// <summary>
    /// The virtual COM port pairs of com0com by pair number, read and changed through its setupc
    /// command, found on PATH.
    /// </summary>
    public class PortPairs : Dictionary<string, PortPair>
    {
        private Form m_Owner;

        public PortPairs(Form Owner)
        {
            m_Owner = Owner;
        }

        /// <summary>
        /// Reads the pairs from "setupc list": one line a port, its id (CNCA n or CNCB n), then its
        /// parameters.
        /// </summary>
        public void Init()
        {
            Clear();
            foreach (string line in Setupc("list"))
            {
                string[] fields = line.Trim().Split(new char[] { ' ' }, 2);
                if (fields[0].StartsWith("CNCA") || fields[0].StartsWith("CNCB"))
                {
                    string number = fields[0].Substring(4);
                    if (!ContainsKey(number))
                    {
                        Add(number, new PortPair());
                    }
                    this[number].Set(fields[0][3] == 'A' ? 0 : 1, new PortParams(fields.Length > 1 ? fields[1] : ""));
                }
            }
        }

        /// <summary>
        /// The two lowest COM names that setupc does not list as busy.
        /// </summary>
        public string[] getFreeNames()
        {
            List<string> busyNames = Setupc("busynames COM?*");
            List<string> freeNames = new List<string>();
            for (int i = 1; freeNames.Count < 2; i++)
            {
                if (!busyNames.Contains("COM" + i))
                {
                    freeNames.Add("COM" + i);
                }
            }
            return freeNames.ToArray();
        }

        public void AddPair(string Number, string NameA, string NameB)
        {
            Setupc(String.Format("install {0} PortName={1} PortName={2}", Number, NameA, NameB));
            Init();
        }

        public void RemovePair(string Number)
        {
            Setupc("remove " + Number);
            Init();
        }

        public void ChangePair(string Number, PortPair Pair)
        {
            Setupc(String.Format("change CNCA{0} {1}", Number, Pair.ports[0]));
            Setupc(String.Format("change CNCB{0} {1}", Number, Pair.ports[1]));
            Init();
        }

        /// <summary>
        /// Runs setupc and returns what it printed, a line an entry; the command and every line are
        /// traced to the simulator's source.
        /// </summary>
        private List<string> Setupc(string Arguments)
        {
            List<string> lines = new List<string>();
            Program.SimulatorSource.TraceEvent(TraceEventType.Information, 0, "setupc " + Arguments);
            m_Owner.UseWaitCursor = true;
            ProcessStartInfo startInfo = new ProcessStartInfo("setupc.exe", Arguments);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    string line;
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        Program.SimulatorSource.TraceEvent(TraceEventType.Information, 0, line);
                        lines.Add(line.Trim());
                    }
                    process.WaitForExit();
                }
            }
            finally
            {
                m_Owner.UseWaitCursor = false;
            }
            return lines;
        }
    }
}
