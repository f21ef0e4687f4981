/*
 * Holds a project's settings as serializable objects and defines the event-argument types the
 * engine passes around. ProjectSettings owns a CPUModule, a CPUmemory, a list of signal modules
 * and a list of status charts. Its Save writes the project-level values, then has the memory and
 * the CPU write theirs into the same SerializationInfo, so all keys share one flat namespace. The
 * deserializing constructors first build defaults, then let Load overwrite the fields it reads.
 * CPUModule and CPUmemory each read their own keys from that same info.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.Serialization;
using System.Text;

namespace S7200engine
{
    /// <summary>
    /// One status-chart row. Type accepts any boxed enum value, and Value and NewValue are untyped,
    /// so whatever is stored in them must itself be serializable for the entry to serialize.
    /// </summary>
    [Serializable]
    public class StatusChartEntry
    {
        string m_Symbol;
        string m_Address;
        Enum m_Type;
        object m_Value;
        object m_NewValue;
        public StatusChartEntry() : base()
        { }

        public string Symbol
        {
            get { return this.m_Symbol; }
            set { this.m_Symbol = value; }
        }

        public string Address
        {
            get { return this.m_Address; }
            set { this.m_Address = value; }
        }

        public Enum Type
        {
            get { return this.m_Type; }
            set { this.m_Type = value; }
        }

        public object Value
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }

        public object NewValue
        {
            get { return this.m_NewValue; }
            set { this.m_NewValue = value; }
        }

    }
    /// <summary>
    /// Both constructors create Entrys, so it is never null after construction; the parameterless
    /// one leaves Name null.
    /// </summary>
    [Serializable]
    public class StatusChart
    {
        public string Name;

        public List<StatusChartEntry> Entrys;
        
        public StatusChart(string _Name) : base()
        {
            Entrys = new List<StatusChartEntry>();
            Name = _Name;
        }
        public StatusChart() : base()
        {
            Entrys = new List<StatusChartEntry>();
        }
    }

    /// <summary>
    /// Type starts at the enum's zero value, since the constructor sets nothing.
    /// </summary>
    [Serializable]
    public class SignalModule
    {
        public TypeSignalModul Type;

        public SignalModule() : base()
        {
        }
    }

    /// <summary>
    /// Each port keeps its own name, baud rate, parity and PPI address in separate fields, so
    /// setting one port never changes the other.
    /// </summary>
    [Serializable]
    public class CPUModule
    {
        private TypeCPU m_CPU_Type; // CPU_Type, Type of CPU-modul
        private System.Byte m_Port0_PPIaddress;  // Port0_PPIaddress, PPI-addressen of Port0
        private System.Byte m_Port1_PPIaddress;  // Port1_PPIaddress, PPI-addressen of Port1
        private System.String m_Port0_Name;      // Port0_Name, "COM1" "COM3"...
        private BaudRate m_Port0_BaudRate;       // Port0_BaudRate, 300-38400 baud
        private Parity m_Port0_Parity;				    // Port0_Parity, even, none, or odd
        private System.String m_Port1_Name;			// Port1_Name "COM1" "COM3"...
        private BaudRate m_Port1_BaudRate;       // Port1_BaudRate 300-38400
        private Parity m_Port1_Parity;					  // Port1_Parity, even, none, or odd
        public TypeCPU CPU_Type
        {
            get { return this.m_CPU_Type; }
            set { this.m_CPU_Type = value; }
        }
        public byte Port0_PPIaddress
        {
            get { return this.m_Port0_PPIaddress; }
            set { this.m_Port0_PPIaddress = value; }
        }
        public byte Port1_PPIaddress
        {
            get { return this.m_Port1_PPIaddress; }
            set { this.m_Port1_PPIaddress = value; }
        }
        public String Port0_Name
        {
            get { return this.m_Port0_Name; }
            set { this.m_Port0_Name = value; }
        }
        public BaudRate Port0_BaudRate
        {
            get { return this.m_Port0_BaudRate; }
            set { this.m_Port0_BaudRate = value; }
        }
        public Parity Port0_Parity
        {
            get { return this.m_Port0_Parity; }
            set { this.m_Port0_Parity = value; }
        }
        public String Port1_Name
        {
            get { return this.m_Port1_Name; }
            set { this.m_Port1_Name = value; }
        }
        public BaudRate Port1_BaudRate
        {
            get { return this.m_Port1_BaudRate; }
            set { this.m_Port1_BaudRate = value; }
        }
        public Parity Port1_Parity
        {
            get { return this.m_Port1_Parity; }
            set { this.m_Port1_Parity = value; }
        }
        public CPUModule() : base()
        {
            Port0_Name = UTF8Encoding.ASCII.GetString(new byte[] { 0x43, 0x4F, 0x4D, 0x39 }); // = "COM9"
            Port1_Name = UTF8Encoding.ASCII.GetString(new byte[] { 0x43, 0x4F, 0x4D, 0x31, 0x30, 0x30 }); // = "COM100"
            Port0_Parity = Parity.Even;
            Port1_Parity = Parity.Even;
            Port0_BaudRate = BaudRate._9600;
            Port1_BaudRate = BaudRate._9600;
            CPU_Type = TypeCPU.CPU226;
            // Both ports start with the same PPI address.
            Port0_PPIaddress = 0x02; // = 2
            Port1_PPIaddress = 0x02; // = 2
        }
        /// <summary>
        /// //LOAD AND SAVE
        /// </summary>
        /// <param name="info"></param>
        internal void Save(SerializationInfo info)
        {
            // Enums are stored as plain numbers, with Parity and CPU_Type as byte and BaudRate as
            // int; Load reads each key back with the same width, so a key or width changed here
            // must be changed there too.
            info.AddValue("Port0_Name", this.Port0_Name);
            info.AddValue("Port1_Name", this.Port1_Name);
            info.AddValue("Port0_Parity", (byte)this.Port0_Parity, typeof(byte));
            info.AddValue("Port1_Parity", (byte)this.Port1_Parity, typeof(byte));
            info.AddValue("Port0_BaudRate", (int)this.Port0_BaudRate, typeof(int));
            info.AddValue("Port1_BaudRate", (int)this.Port1_BaudRate, typeof(int));
            info.AddValue("CPU_Type", (byte)this.CPU_Type, typeof(byte));
            info.AddValue("Port0_PPIaddress", this.Port0_PPIaddress, typeof(byte));
            info.AddValue("Port1_PPIaddress", this.Port1_PPIaddress, typeof(byte));
        }
        /// <summary>
        /// Runs this() for defaults, then Load overwrites all nine properties; if a key is absent,
        /// SerializationInfo throws SerializationException and no object is produced.
        /// </summary>
        public CPUModule(SerializationInfo info, StreamingContext context)
            : this()
        {
            this.Load(info);
        }
        internal void Load(SerializationInfo info)
        {
            Port0_Name = info.GetString("Port0_Name");
            Port1_Name = info.GetString("Port1_Name");
            // The cast back to the enum does not check the number, so a stored byte outside
            // Parity's defined values yields an undefined Parity value.
            Port0_Parity = (Parity)info.GetByte("Port0_Parity");
            Port1_Parity = (Parity)info.GetByte("Port1_Parity");
            Port0_BaudRate = (BaudRate)info.GetInt32("Port0_BaudRate");
            Port1_BaudRate = (BaudRate)info.GetInt32("Port1_BaudRate");
            CPU_Type = (TypeCPU)info.GetByte("CPU_Type");
            Port0_PPIaddress = info.GetByte("Port0_PPIaddress");
            Port1_PPIaddress = info.GetByte("Port1_PPIaddress");
        }
    }

    /// <summary>
    /// Fields are public and used directly; m_FolderPath is held and saved as raw bytes rather than
    /// as a string.
    /// </summary>
    [Serializable]
    internal class ProjectSettings
    {
        public String m_ProjectName;
        public byte m_SwitchPos;
        public bool m_Powered;
        public CPUmemory m_Memory;
        public CPUModule CPU;
        public List<SignalModule> Modules;
        public List<StatusChart> StatusCharts;
        internal byte[] m_FolderPath;
        /// <summary>
        /// Starts a fresh project with one status chart named USER1, no signal modules, a default
        /// CPU and memory, switch position 0 and power off.
        /// </summary>
        public ProjectSettings() : base()
        {
            this.StatusCharts = new List<StatusChart>();
            this.StatusCharts.Add(new StatusChart("USER1"));
            this.Modules = new List<SignalModule>();
            this.CPU = new CPUModule();
            this.m_Memory = new CPUmemory();
            this.m_SwitchPos = 0;
            this.m_Powered = false;
            this.m_ProjectName = UTF8Encoding.ASCII.GetString(new byte[] { 0x4E, 0x65, 0x77,
                0x53, 0x37, 0x5F, 0x32, 0x30, 0x30, 0x2E, 0x73, 0x37, 0x73 }); // = "NewS7_200.s7s"
    		this.m_FolderPath = new byte[]{0x43, 0x3A, 0x5C, 0x53, 0x37, 0x32, 0x30, 0x30, 0x53, 0x49, 0x4D, 0x55, 0x4C, 0x41,
  			0x54, 0x4F, 0x52, 0x5C, 0x50, 0x72, 0x6F, 0x6A, 0x65, 0x63, 0x74, 0x73, 0x5C}; // C:\S7200SIMULATOR\Projects\
        }

        /// <summary>
        /// //LOAD AND SAVE
        /// </summary>
        /// <param name="info"></param>
        internal void Load(SerializationInfo info)
        {
            // Reads only the four project-level keys; the CPU and memory are read by their own
            // deserializing constructors, so calling Load alone does not refresh them.
            this.m_ProjectName = info.GetString("ProjectName");
            this.m_SwitchPos = (byte)info.GetValue("SwitchPosition", typeof(byte));
            this.m_Powered = info.GetBoolean("PowerSwitch");
            // The as cast yields null when the stored value is null, so m_FolderPath can come back
            // null instead of holding the default bytes.
            this.m_FolderPath = info.GetValue("FolderPath", typeof(byte[])) as byte[];
        }
        internal void Save(SerializationInfo info)
        {
            // Key names here must match Load. CPUmemory and CPUModule then add their keys to the
            // same info, so none of their names may repeat these or each other, because AddValue
            // throws SerializationException on a duplicate name.
            info.AddValue("ProjectName", this.m_ProjectName);
            info.AddValue("SwitchPosition", this.m_SwitchPos);
            info.AddValue("PowerSwitch", this.m_Powered);
            info.AddValue("FolderPath", this.m_FolderPath, typeof(byte[]));
            // save CPUmemory and CPUModule
            this.m_Memory.Save(info);
            this.CPU.Save(info);
        }
        /// <summary>
        /// Builds the CPU and memory from info first, then sets the same defaults as the
        /// parameterless constructor before Load replaces the name, switch position, power and
        /// folder path. Status charts and modules are not read from info, so they come back as the
        /// single USER1 chart and an empty list.
        /// </summary>
        public ProjectSettings(SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base()
        {
            this.StatusCharts = new List<StatusChart>();
            this.StatusCharts.Add(new StatusChart("USER1"));
            this.Modules = new List<SignalModule>();
            this.CPU = new CPUModule(info, context);
            this.m_Memory = new CPUmemory(info, context);
            this.m_SwitchPos = 0;
            this.m_Powered = false;
            this.m_ProjectName = UTF8Encoding.ASCII.GetString(new byte[] { 0x4E, 0x65, 0x77,
                0x53, 0x37, 0x5F, 0x32, 0x30, 0x30, 0x2E, 0x73, 0x37, 0x73 }); // = "NewS7_200.s7s"
            this.m_FolderPath = new byte[]{0x43, 0x3A, 0x5C, 0x53, 0x37, 0x32, 0x30, 0x30, 0x53, 0x49, 0x4D, 0x55, 0x4C, 0x41,
                0x54, 0x4F, 0x52, 0x5C, 0x50, 0x72, 0x6F, 0x6A, 0x65, 0x63, 0x74, 0x73, 0x5C}; // C:\S7200SIMULATOR\Projects\

            this.Load(info);
        }
    }

    /// <summary>
    /// Carries no data, as do InstructStatusUpdateEventArgs and MemoryChangedEventArgs below.
    /// </summary>
    public class ProgrammChangedEventArgs : EventArgs
    {
        public ProgrammChangedEventArgs() { }
    }

    public class SwitchChangedEventArgs : EventArgs
    {
        public SwitchPos m_SwitchPos; //specify a new Switch-Position
        /// <summary>
        /// Chains to the empty parameterless constructor before storing the new position.
        /// </summary>
        public SwitchChangedEventArgs(SwitchPos newSwitchPos)
            : this()
        {
            this.m_SwitchPos = newSwitchPos;
        }
        public SwitchChangedEventArgs() { }
    }

    public class ModeChangedEventArgs : EventArgs
    {
        public Mode m_Mode;
        public bool m_F;
        /// <summary>
        /// MarshalAs U1 makes _F travel as a single byte across interop; both values are stored as
        /// given.
        /// </summary>
        public ModeChangedEventArgs(Mode _mode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _F)
        {
            m_Mode = _mode;
            m_F = _F;
        }
        public ModeChangedEventArgs() { }
    }

    public class InputOutputChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The byte and bit indexes are stored as given, with no range check.
        /// </summary>
        public bool m_Forced;
        public int m_Byte;
        public int m_Bit;
        public InputOutputChangedEventArgs(int _Byte, int _Bit, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Forced)
        {
            m_Byte = _Byte;
            m_Bit = _Bit;
            m_Forced = _Forced;
        }
        public InputOutputChangedEventArgs() { }
    }

    public class InstructStatusUpdateEventArgs : EventArgs
    {
        public InstructStatusUpdateEventArgs() { }
    }

    public class MemoryChangedEventArgs : EventArgs
    {
        public MemoryChangedEventArgs() { }
    }

    public class MemorysChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes to that list show
        /// through these args; the parameterless constructor leaves it null.
        /// </summary>
        public System.Collections.Generic.List<MemoryChangedEventArgs> m_MemChangedList;

        public MemorysChangedEventArgs(System.Collections.Generic.List<MemoryChangedEventArgs> MemChangedList)
        {
            m_MemChangedList = MemChangedList;
        }

        public MemorysChangedEventArgs() { }
    }

    
}
