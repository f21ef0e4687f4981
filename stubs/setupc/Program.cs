// Stand-in for com0com's setupc command. com0com is a virtual serial-port driver and cannot run
// here, so this program keeps its port pairs in a file (SETUPC_PAIRS, else setupc.pairs beside
// it), one line a port, "CNCA<n> Name=Value,...", and answers list, install, remove, change and
// busynames from that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Setupc
{
    class Program
    {
        static int Main(string[] args)
        {
            string file = Environment.GetEnvironmentVariable("SETUPC_PAIRS");
            if (String.IsNullOrEmpty(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setupc.pairs");
            }
            List<string> ports = File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
            string command = args.Length > 0 ? args[0].ToLowerInvariant() : "";

            if (command == "list" && args.Length == 1)
            {
                ports.ForEach(Print);
            }
            else if (command == "install" && args.Length == 4)
            {
                if (Find(ports, "CNCA" + args[1]) >= 0)
                {
                    Console.WriteLine("CNCA{0} is already installed", args[1]);
                    return 1;
                }
                ports.Add("CNCA" + args[1] + " " + args[2]);
                ports.Add("CNCB" + args[1] + " " + args[3]);
                Print(ports[ports.Count - 2]);
                Print(ports[ports.Count - 1]);
            }
            else if (command == "remove" && args.Length == 2)
            {
                foreach (string id in new string[] { "CNCA" + args[1], "CNCB" + args[1] })
                {
                    int index = Find(ports, id);
                    if (index < 0)
                    {
                        Console.WriteLine("{0} is not installed", id);
                        return 1;
                    }
                    ports.RemoveAt(index);
                    Console.WriteLine("Removed {0}", id);
                }
            }
            else if (command == "change" && args.Length == 3)
            {
                int index = Find(ports, args[1]);
                if (index < 0)
                {
                    Console.WriteLine("{0} is not installed", args[1]);
                    return 1;
                }
                List<string> parameters = new List<string>(Parameters(ports[index]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (string parameter in args[2].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string name = parameter.Split('=')[0];
                    int at = parameters.FindIndex(p => String.Equals(p.Split('=')[0], name, StringComparison.OrdinalIgnoreCase));
                    if (at < 0)
                        parameters.Add(parameter);
                    else
                        parameters[at] = parameter;
                }
                ports[index] = args[1] + " " + String.Join(",", parameters.ToArray());
                Print(ports[index]);
            }
            else if (command == "busynames" && args.Length == 2)
            {
                Regex pattern = new Regex("^" + Regex.Escape(args[1]).Replace(@"\?", ".").Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase);
                // Only PortName values of the pairs in the file count as busy here. The real
                // busynames also reports names already taken by other ports on the system.
                foreach (string port in ports)
                {
                    Match name = Regex.Match(Parameters(port), @"(?:^|,)PortName=([^,]*)", RegexOptions.IgnoreCase);
                    if (name.Success && pattern.IsMatch(name.Groups[1].Value))
                    {
                        Console.WriteLine(name.Groups[1].Value);
                    }
                }
            }
            else
            {
                Console.WriteLine("usage: setupc list | install <n> <prmsA> <prmsB> | remove <n> | change <portid> <prms> | busynames <pattern>");
                return 1;
            }
            File.WriteAllLines(file, ports.ToArray());
            return 0;
        }

        static void Print(string port)
        {
            Console.WriteLine("       " + port);
        }

        static int Find(List<string> ports, string id)
        {
            return ports.FindIndex(p => String.Equals(p.Split(' ')[0], id, StringComparison.OrdinalIgnoreCase));
        }

        static string Parameters(string port)
        {
            int space = port.IndexOf(' ');
            return space < 0 ? "" : port.Substring(space + 1);
        }
    }
}
