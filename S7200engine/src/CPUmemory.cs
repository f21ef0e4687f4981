/*
 * Holds the PLC memory areas and maps each area type to its backing store for single-byte reads
 * and writes. Per-instance areas sit beside the static accumulators, system area and special
 * markers, which every instance shares. Save and GetObjectData write the areas under string keys,
 * and the deserialization constructor reads some of them back by the same keys while building the
 * rest empty. Local memory is a list of twenty areas, and the nest level selects which one
 * m_LocalArea returns.
 */
namespace S7200engine
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable]
    internal sealed class CPUmemory : ISerializable
    {
        /// <summary>
        /// The accumulators are static, so every CPUmemory instance reads and writes the same four.
        /// </summary>
        internal static AccumulatorMemory m_AC0;
        internal static AccumulatorMemory m_AC1;
        internal static AccumulatorMemory m_AC2;
        internal static AccumulatorMemory m_AC3;
        /// <summary>
        /// Index into m_LocalAreas used by m_LocalArea; it has to stay within 0 to 19, since only
        /// twenty local areas are built.
        /// </summary>
        internal int m_NestLevel;
        internal List<Memory> m_LocalAreas;
        /// <summary>
        /// Static like the accumulators; LoadSystemArea overwrites its raw bytes, so restoring any
        /// one instance changes it for all of them.
        /// </summary>
        internal static SystemAreaMemory m_SystemArea;
        /// <summary>
        /// Shared by all instances; ReadMemory and WriteMemory route the SM area here.
        /// </summary>
        internal static SpecialMemory m_SystemMarkers;
        internal Memory m_Markers;
        internal Memory m_Inputs;
        internal Memory m_Outputs;
        internal Memory m_AInputs;
        internal Memory m_AOutputs;
        internal Memory m_Stages;
        internal Memory m_DataBlockMem;
        /// <summary>
        /// Timers and counters keep their own types here, but ReadMemory and WriteMemory handle
        /// them as plain Memory.
        /// </summary>
        internal TimerMemory m_Timers;
        internal CounterMemory m_Counters;
        internal Memory m_HCCounters;
        internal DataBlock m_DataBlock;
        internal SystemBlock m_SystemBlock;
        internal ProgrammBlock m_ProgrammBlock;

        /// <summary>
        /// Writes the same entries as Save, the system area included, which the constructor below
        /// reads when restoring.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.m_Outputs.Save(info);
            this.m_Markers.Save(info);
            this.m_Stages.Save(info);
            this.m_Inputs.Save(info);
            this.m_AInputs.Save(info);
            this.m_AOutputs.Save(info);
            this.m_HCCounters.Save(info);
            this.m_DataBlockMem.Save(info);
            this.m_DataBlock.m_Memory.Save(info);
            info.AddValue("i_rs_l", this.m_DataBlock.m_ToalLenght);
            this.m_SystemBlock.m_Memory.Save(info);
            info.AddValue("kl_l", this.m_SystemBlock.m_ToalLenght);
            this.m_ProgrammBlock.m_Memory.Save(info);
            info.AddValue("drl", this.m_ProgrammBlock.m_ToalLenght);
            SaveSystemArea(info);
        }

        /// <summary>
        /// Builds every per-instance area empty. The string given to each Memory is the key that
        /// Memory.Load reads it back by in the deserialization constructor.
        /// </summary>
        internal CPUmemory()
        {
            this.m_Markers = new Memory(PLCMemoryType.M, "uk", 0x20);
            this.m_Stages = new Memory(PLCMemoryType.S, "us", 0x20);
            this.m_Inputs = new Memory(PLCMemoryType.I, "eu", 0x10);
            this.m_Outputs = new Memory(PLCMemoryType.Q, "xet", 0x10);
            this.m_AInputs = new Memory(PLCMemoryType.AI, "ua", 0x40);
            this.m_AOutputs = new Memory(PLCMemoryType.AQ, "ru", 0x40);
            this.m_HCCounters = new Memory(PLCMemoryType.HC, "inf", 0x40);
            this.m_DataBlockMem = new Memory(PLCMemoryType.V, "ao", 0x27ff);
            this.m_LocalAreas = new List<Memory>();
            // One local area per nesting level, named thj0 through thj19; m_NestLevel picks the
            // current one.
            for (int i = 0; i < 20; i++)
            {
                this.m_LocalAreas.Add(new Memory(PLCMemoryType.L, string.Format("thj{0}", i), 80));
            }
            this.m_NestLevel = 0;
            this.m_Timers = new TimerMemory();
            this.m_Counters = new CounterMemory();
            this.m_DataBlock = new DataBlock();
            this.m_SystemBlock = new SystemBlock();
            this.m_ProgrammBlock = new ProgrammBlock();
        }

        /// <summary>
        /// Runs once, before the class is first used, so the shared areas exist before any instance
        /// is built or restored.
        /// </summary>
        static CPUmemory()
        {
            m_AC0 = new AccumulatorMemory();
            m_AC1 = new AccumulatorMemory();
            m_AC2 = new AccumulatorMemory();
            m_AC3 = new AccumulatorMemory();
            m_SystemArea = new SystemAreaMemory("we", 0x2710);
            m_SystemMarkers = new SpecialMemory("xsd", 0x2710);
        }

        /// <summary>
        /// Restores from the entries GetObjectData writes. Markers, inputs, analog inputs,
        /// high-speed counters and V memory are loaded, while outputs, stages, analog outputs,
        /// timers, counters and local areas start fresh.
        /// </summary>
        public CPUmemory(SerializationInfo info, StreamingContext context)
        {
            this.m_LocalAreas = new List<Memory>();
            for (int i = 0; i < 20; i++)
            {
                this.m_LocalAreas.Add(new Memory(PLCMemoryType.L, string.Format("thj{0}", i), 80));
            }
            this.m_Outputs = new Memory(PLCMemoryType.Q, "xet", 0x10);
            this.m_Markers = Memory.Load(info, "uk");
            this.m_Stages = new Memory(PLCMemoryType.S, "us", 0x20);
            this.m_Inputs = Memory.Load(info, "eu");
            this.m_AInputs = Memory.Load(info, "ua");
            this.m_AOutputs = new Memory(PLCMemoryType.AQ, "ru", 0x40);
            this.m_HCCounters = Memory.Load(info, "inf");
            this.m_DataBlockMem = Memory.Load(info, "ao");
            this.m_Timers = new TimerMemory();
            this.m_Counters = new CounterMemory();
            // Each block pairs its memory, saved under its own key, with the total length saved
            // under the matching length key; if either entry is absent, SerializationInfo throws
            // SerializationException.
            this.m_DataBlock = new DataBlock(Memory.Load(info, "i_rs"), info.GetUInt16("i_rs_l"));
            this.m_SystemBlock = new SystemBlock(Memory.Load(info, "kl"), info.GetUInt16("kl_l"));
            this.m_ProgrammBlock = new ProgrammBlock(Memory.Load(info, "dr"), info.GetUInt16("drl"));
            // Replaces the static system area bytes, which are shared by every instance and not
            // held by this one alone.
            LoadSystemArea(info);
        }

        /// <summary>
        /// Reads one byte at offset from the store for the area and returns true. Any area type the
        /// switch does not map, such as L, yields false with Value left null. The offset is passed
        /// through as given to ReadByte. The return value is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal bool ReadMemory(PLCMemoryType area, int offset, out object Value)
        {
            Memory memory = null;
            bool flag = false;
            Value = null;
            switch (area)
            {
                case PLCMemoryType.I:
                    memory = this.m_Inputs;
                    break;

                case PLCMemoryType.Q:
                    memory = this.m_Outputs;
                    break;

                case PLCMemoryType.M:
                    memory = this.m_Markers;
                    break;

                case PLCMemoryType.S:
                    memory = this.m_Stages;
                    break;

                case PLCMemoryType.SM:
                    memory = m_SystemMarkers;
                    break;

                case PLCMemoryType.V:
                    memory = this.m_DataBlockMem;
                    break;

                case PLCMemoryType.T:
                    memory = this.m_Timers;
                    break;

                case PLCMemoryType.C:
                    memory = this.m_Counters;
                    break;

                case PLCMemoryType.HC:
                    memory = this.m_HCCounters;
                    break;

                case PLCMemoryType.AI:
                    memory = this.m_AInputs;
                    break;

                case PLCMemoryType.AQ:
                    memory = this.m_AOutputs;
                    break;
            }
            if (memory != null)
            {
                Value = memory.ReadByte(offset);
                flag = true;
            }
            return flag;
        }

        internal void ReadMemory(string Address, ref string Value)
        {
        }

        /// <summary>
        /// Writes the same entries in the same order as GetObjectData. Both have to stay in step
        /// with the keys the deserialization constructor reads.
        /// </summary>
        internal void Save(SerializationInfo info)
        {
            this.m_Outputs.Save(info);
            this.m_Markers.Save(info);
            this.m_Stages.Save(info);
            this.m_Inputs.Save(info);
            this.m_AInputs.Save(info);
            this.m_AOutputs.Save(info);
            this.m_HCCounters.Save(info);
            this.m_DataBlockMem.Save(info);
            this.m_DataBlock.m_Memory.Save(info);
            info.AddValue("i_rs_l", this.m_DataBlock.m_ToalLenght);
            this.m_SystemBlock.m_Memory.Save(info);
            info.AddValue("kl_l", this.m_SystemBlock.m_ToalLenght);
            this.m_ProgrammBlock.m_Memory.Save(info);
            info.AddValue("drl", this.m_ProgrammBlock.m_ToalLenght);
            SaveSystemArea(info);
        }

        /// <summary>
        /// Stores the raw bytes of the static system area under one key; because the area is
        /// shared, every instance saves the same bytes.
        /// </summary>
        internal static void SaveSystemArea(SerializationInfo info)
        {
            info.AddValue("SaveSystemArea", m_SystemArea.m_RawData, typeof(byte[]));
        }

        /// <summary>
        /// Assigns the deserialized array in place of the old one rather than copying into it. If
        /// the entry holds something other than a byte array, the as cast leaves m_RawData null.
        /// </summary>
        internal static void LoadSystemArea(SerializationInfo info)
        {
            m_SystemArea.m_RawData = info.GetValue("SaveSystemArea", typeof(byte[])) as byte[];
        }

        /// <summary>
        /// Uses the same area mapping as ReadMemory; an unmapped area such as L makes the call do
        /// nothing, without any error.
        /// </summary>
        internal void WriteMemory(PLCMemoryType area, int offset, byte Value)
        {
            Memory memory = null;
            switch (area)
            {
                case PLCMemoryType.I:
                    memory = this.m_Inputs;
                    break;

                case PLCMemoryType.Q:
                    memory = this.m_Outputs;
                    break;

                case PLCMemoryType.M:
                    memory = this.m_Markers;
                    break;

                case PLCMemoryType.S:
                    memory = this.m_Stages;
                    break;

                case PLCMemoryType.SM:
                    memory = m_SystemMarkers;
                    break;

                case PLCMemoryType.V:
                    memory = this.m_DataBlockMem;
                    break;

                case PLCMemoryType.T:
                    memory = this.m_Timers;
                    break;

                case PLCMemoryType.C:
                    memory = this.m_Counters;
                    break;

                case PLCMemoryType.HC:
                    memory = this.m_HCCounters;
                    break;

                case PLCMemoryType.AI:
                    memory = this.m_AInputs;
                    break;

                case PLCMemoryType.AQ:
                    memory = this.m_AOutputs;
                    break;
            }
            if (memory != null)
            {
                memory.Write(offset, Value);
            }
        }

        internal void WriteMemory(string Address, ref string Value)
        {
        }

        /// <summary>
        /// Current local area for the nest level; a level below 0 or of 20 and above makes the list
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        internal Memory m_LocalArea
        {
            get
            {
                return this.m_LocalAreas[this.m_NestLevel];
            }
        }
    }
}
