using System;
using S7200engine.RunTime;

namespace S7200engine.Example
{
    /// <summary>
    /// Sets a new controller's port names, powers it up, saves it, loads it back and prints the
    /// loaded port names and power state. Arguments: port 0 name, port 1 name, file.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            S7200Simulator simulator = new S7200Simulator();
            simulator.m_PLC = new CPU200();
            simulator.m_PLC.Cfg_CPU.Port0_Name = args[0];
            simulator.m_PLC.Cfg_CPU.Port1_Name = args[1];
            simulator.m_PLC.PowerUp();
            simulator.SavePLC(args[2]);

            simulator.LoadPLC(args[2]);
            Console.WriteLine("Port 0: {0}", simulator.m_PLC.Cfg_CPU.Port0_Name);
            Console.WriteLine("Port 1: {0}", simulator.m_PLC.Cfg_CPU.Port1_Name);
            Console.WriteLine("Powered: {0}", simulator.m_PLC.Powered);
        }
    }
}
