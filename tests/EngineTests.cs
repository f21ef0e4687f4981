using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using S7200engine;
using S7200engine.RunTime;
using S7200engine.RunTime.Instructions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Parallel runs are off for the whole assembly. The timer tests rely on real sleeps, and the
    /// program tests change process-wide environment variables.
    /// </summary>
    public class EngineTests
    {
        /// <summary>
        /// Fails the test if the area refuses the read. A single offset is expected to come back as
        /// a byte.
        /// </summary>
        static byte Read(CPUmemory memory, PLCMemoryType area, int offset)
        {
            object value;
            Assert.True(memory.ReadMemory(area, offset, out value));
            return (byte)value;
        }

        [Fact]
        public void SaveAndLoadBringBackTheController()
        {
            S7200Simulator simulator = new S7200Simulator();
            simulator.m_PLC = new CPU200();
            CPUmemory memory = simulator.m_PLC.m_ProjectSettings.m_Memory;
            memory.WriteMemory(PLCMemoryType.I, 1, 0x5A);
            memory.WriteMemory(PLCMemoryType.V, 100, 0xA5);
            memory.WriteMemory(PLCMemoryType.Q, 2, 0x33);
            simulator.m_PLC.Cfg_CPU.Port0_Name = "COM3";
            simulator.m_PLC.Cfg_CPU.Port1_Name = "COM4";
            simulator.m_PLC.Cfg_CPU.Port1_BaudRate = BaudRate._19200;
            simulator.m_PLC.PowerUp();
            String file = Path.GetTempFileName();

            simulator.SavePLC(file);
            simulator.LoadPLC(file);
            File.Delete(file);

            CPUmemory loaded = simulator.m_PLC.m_ProjectSettings.m_Memory;
            // The loaded memory is a new object, so the values below cannot pass through a shared
            // reference.
            Assert.NotSame(memory, loaded);
            Assert.Equal(0x5A, Read(loaded, PLCMemoryType.I, 1));
            Assert.Equal(0xA5, Read(loaded, PLCMemoryType.V, 100));
            Assert.Equal(0, Read(loaded, PLCMemoryType.Q, 2));
            Assert.Equal("COM3", simulator.m_PLC.Cfg_CPU.Port0_Name);
            Assert.Equal("COM4", simulator.m_PLC.Cfg_CPU.Port1_Name);
            Assert.Equal(BaudRate._19200, simulator.m_PLC.Cfg_CPU.Port1_BaudRate);
            Assert.True(simulator.m_PLC.Powered);
            // 362 total minus 326 body leaves 36 bytes outside the body.
            Assert.Equal(362, loaded.m_SystemBlock.m_ToalLenght);
            Assert.Equal(326, loaded.m_SystemBlock.m_BodyLenght);
        }

        [Fact]
        public void MemoryAloneComesBackThroughTheFormatter()
        {
            CPUmemory memory = new CPUmemory();
            memory.WriteMemory(PLCMemoryType.M, 4, 0x42);
            MemoryStream stream = new MemoryStream();

            new BinaryFormatter().Serialize(stream, memory);
            stream.Position = 0;
            CPUmemory loaded = (CPUmemory)new BinaryFormatter().Deserialize(stream);

            Assert.Equal(0x42, Read(loaded, PLCMemoryType.M, 4));
            // m_SystemArea is static, so the formatter does not carry it. It still holds its
            // content after the load.
            Assert.Equal((byte)'C', CPUmemory.m_SystemArea.ReadByte(0));
        }

        [Fact]
        public void LoadRefusesAFileThatHoldsSomethingElse()
        {
            S7200Simulator simulator = new S7200Simulator();
            String file = Path.GetTempFileName();
            using (Stream stream = File.Create(file))
            {
                // This is a valid formatter stream of the wrong type, so the refusal comes from
                // the type check and not from unreadable bytes.
                new BinaryFormatter().Serialize(stream, new List<String> { "COM1" });
            }

            Assert.Throws<SerializationException>(() => simulator.LoadPLC(file));
            File.Delete(file);
            // The failed load leaves the simulator without a controller.
            Assert.Null(simulator.m_PLC);
        }

        [Fact]
        public void PowerUpStartsTheTimersAndPowerDownSwitchesOff()
        {
            CPU200 cpu = new CPU200();
            Assert.False(cpu.Powered);

            cpu.PowerUp();
            Assert.True(cpu.Powered);
            Assert.True(cpu.m_ProjectSettings.m_Memory.m_Timers.m_swTimeFor1ms.IsRunning);

            cpu.PowerDown();
            Assert.False(cpu.Powered);
        }

        [Fact]
        public void MemoryAreasAreReadAndWrittenByByteOffset()
        {
            CPUmemory memory = new CPUmemory();
            // V memory is big-endian: 0x1234 written at 0 gives V0 = 0x12 and V1 = 0x34.
            memory.m_DataBlockMem.Write(0, (UInt16)0x1234);
            // 0x81 sets bits 0 and 7 and leaves bit 1 clear, with bit 0 as the least significant.
            memory.WriteMemory(PLCMemoryType.M, 3, 0x81);

            Assert.Equal(0x12, Read(memory, PLCMemoryType.V, 0));
            Assert.Equal(0x34, Read(memory, PLCMemoryType.V, 1));
            Assert.True(memory.m_Markers.ReadBoolean(3, 0));
            Assert.False(memory.m_Markers.ReadBoolean(3, 1));
            Assert.True(memory.m_Markers.ReadBoolean(3, 7));
            // A new memory already holds nonzero SM bytes.
            Assert.Equal(0x90, Read(memory, PLCMemoryType.SM, 6));
            Assert.Equal(0xFF, Read(memory, PLCMemoryType.SM, 8));
            Assert.Equal((byte)'C', CPUmemory.m_SystemArea.ReadByte(0));
            Assert.Equal(0x30303030u, CPUmemory.m_SystemArea.ReadDWord(0x14));

            object value;
            // The L area cannot be read this way. The read reports false and gives null.
            Assert.False(memory.ReadMemory(PLCMemoryType.L, 0, out value));
            Assert.Null(value);
        }

        [Fact]
        public void SettingOrResettingBitsPastTheAreaEndChangesNothing()
        {
            CPUmemory memory = new CPUmemory();

            // Starting at M0.6, three bits cover M0.6, M0.7 and M1.0, so M0 = 0xC0 and M1 = 0x01.
            memory.m_Markers.SR(0, 6, 3, true);
            Assert.Equal(0xC0, Read(memory, PLCMemoryType.M, 0));
            Assert.Equal(0x01, Read(memory, PLCMemoryType.M, 1));

            // M31.7 plus 2 needs M32.0, which is past the end. The whole range is checked first,
            // so M31 stays 0.
            Assert.Throws<OperandOutOfRangeException>(() => memory.m_Markers.SR(31, 7, 2, true));
            Assert.Equal(0, Read(memory, PLCMemoryType.M, 31));
            // Counters and timers are addressed as byte*8+bit: 31*8+7 = 255, so a second element
            // would be 256, past the end.
            Assert.Throws<OperandOutOfRangeException>(() => memory.m_Counters.SR(31, 7, 2, true));
            Assert.Throws<OperandOutOfRangeException>(() => memory.m_Timers.SR(31, 7, 2, true));
        }

        [Fact]
        public void CountersCountOnRisingEdgesAndReset()
        {
            CounterMemory counters = new CounterMemory();

            // A held-high input counts once, because only rising edges count. The bit comes on
            // when the count reaches the preset of 2.
            counters.CTU(5, 2, true, false);
            counters.CTU(5, 2, true, false);
            Assert.Equal(1, counters.ReadWCounter(5));
            Assert.False(counters.ReadBoolean(5, 0));
            counters.CTU(5, 2, false, false);
            counters.CTU(5, 2, true, false);
            Assert.Equal(2, counters.ReadWCounter(5));
            Assert.True(counters.ReadBoolean(5, 0));
            // Reset clears both the count and the bit.
            counters.CTU(5, 2, false, true);
            Assert.Equal(0, counters.ReadWCounter(5));
            Assert.False(counters.ReadBoolean(5, 0));

            // The load input sets the count to the preset of 1. The first rising edge brings it to
            // 0 and sets the bit. A second edge keeps it at 0.
            counters.CTD(6, 1, false, true);
            Assert.Equal(1, counters.ReadWCounter(6));
            counters.CTD(6, 1, true, false);
            counters.CTD(6, 1, false, false);
            counters.CTD(6, 1, true, false);
            Assert.Equal(0, counters.ReadWCounter(6));
            Assert.True(counters.ReadBoolean(6, 0));

            // Byte 1, bit 0 covers counters 8 and 9. Resetting them also zeroes counter 9's count.
            counters.SR(1, 0, 2, true);
            Assert.True(counters.ReadBoolean(8, 0) && counters.ReadBoolean(9, 0));
            counters.CTU(9, 5, true, false);
            counters.SR(1, 0, 2, false);
            Assert.False(counters.ReadBoolean(8, 0) || counters.ReadBoolean(9, 0));
            Assert.Equal(0, counters.ReadWCounter(9));
        }

        [Fact]
        public void UpDownCounterWrapsAtBothEnds()
        {
            CounterMemory counters = new CounterMemory();
            counters.Write(CounterMemory.CounterToValue(7), (UInt16)0x7FFF);

            // Counting up wraps 0x7FFF to 0x8000. That is below the preset of 100 as a signed
            // value, so the bit is off. Counting down wraps it back.
            counters.CTUD(7, 100, true, false, false);
            Assert.Equal(0x8000, counters.ReadWCounter(7));
            Assert.False(counters.ReadBoolean(7, 0));

            counters.CTUD(7, 100, false, true, false);
            Assert.Equal(0x7FFF, counters.ReadWCounter(7));
            Assert.True(counters.ReadBoolean(7, 0));
        }

        /// <summary>
        /// No scan update is called here. 1 ms timers advance when they are read or evaluated.
        /// </summary>
        [Fact]
        public void OneMillisecondTimersRunWhenRead()
        {
            TimerMemory timers = new TimerMemory();
            timers.Start();

            timers.TON(32, 30, true);
            Thread.Sleep(60);
            Assert.True(timers.ReadBoolean(32, 0));
            Assert.True(timers.ReadWord(32) >= 30);
            timers.TON(32, 30, false);
            Assert.Equal(0, timers.ReadWord(32));
            Assert.False(timers.ReadBoolean(32, 0));

            // After the input falls the bit stays on, goes off once 50 ms pass, and the value
            // stops at 50.
            timers.TOF(32, 50, true);
            timers.TOF(32, 50, false);
            Assert.True(timers.ReadBoolean(32, 0));
            Thread.Sleep(80);
            Assert.False(timers.ReadBoolean(32, 0));
            Assert.Equal(50, timers.ReadWord(32));

            // TONR keeps its value while the input is off: at least 20, then 30 more reaches the
            // preset of 40.
            timers.TONR(0, 40, true);
            Thread.Sleep(20);
            UInt16 kept = timers.ReadWord(0);
            Assert.True(kept >= 20);
            timers.TONR(0, 40, false);
            Thread.Sleep(30);
            Assert.Equal(kept, timers.ReadWord(0));
            timers.TONR(0, 40, true);
            Thread.Sleep(30);
            Assert.True(timers.ReadBoolean(0, 0));
            timers.R(0);
            Assert.Equal(0, timers.ReadWord(0));
        }

        [Fact]
        public void TenAndHundredMillisecondTimersAdvanceFromTheScanStart()
        {
            TimerMemory timers = new TimerMemory();
            timers.Start();
            // T33 moves at scan start, so 110 ms gives at least 10 ticks. T37 takes the elapsed
            // count only on its next TON call.
            timers.TON(33, 2, true);
            timers.TON(37, 1, true);

            Thread.Sleep(110);
            timers.UpdateTimersOnStartScan();
            Assert.True(timers.ReadWord(33) >= 10);
            Assert.True(timers.ReadBoolean(33, 0));
            Assert.False(timers.ReadBoolean(37, 0));
            timers.TON(37, 1, true);
            Assert.Equal(timers.m_n100msElapCount, timers.ReadWord(37));
            Assert.True(timers.ReadBoolean(37, 0));
        }

        [Fact]
        public void OffDelayEndsWhenItReachesTheSetpoint()
        {
            TimerMemory timers = new TimerMemory();
            // No Start here. AddTimerValue drives the timer: 2 then 1 reaches the preset of 3, and
            // the value stops there.
            timers.TOF(34, 3, true);
            timers.TOF(34, 3, false);

            timers.AddTimerValue(34, 2);
            Assert.True(timers.ReadBoolean(34, 0));
            timers.AddTimerValue(34, 1);
            Assert.False(timers.ReadBoolean(34, 0));
            Assert.False(timers.ReadBoolean(34, 3));
            Assert.Equal(3, timers.ReadWord(34));
        }

        [Fact]
        public void NewSystemBlockHoldsTheDefaultHeaderAndBody()
        {
            SystemBlock block = new SystemBlock();

            Assert.Equal(362, block.m_ToalLenght);
            Assert.Equal(326, block.m_BodyLenght);
            // The tailer offset equals the total length.
            Assert.Equal(362, block.m_TailerOffset);
            Assert.Equal(0x70, block.get_m_Header(0));
            Assert.Equal(0x12, block.get_m_Header(4));
            Assert.Equal(0x1C, block.get_m_Body(0));
            Assert.Equal(0x93, block.get_m_Body(323));
            Assert.Equal("kl", block.m_Memory.m_Name);
        }

        /// <summary>
        /// The constructor moves start forward and counts size down. The asserts require the whole
        /// code to be consumed. The pointers are valid only inside the fixed block.
        /// </summary>
        static unsafe Subrutine1 ReadRoutine(byte[] code, out int line)
        {
            CPUmemory memory = new CPUmemory();
            fixed (byte* p = code)
            {
                byte* start = p;
                byte* raw = p;
                int size = code.Length;
                int lineNumber = 0;
                Subrutine1 routine = new Subrutine1(&start, &raw, &size, ref memory, &lineNumber);
                Assert.Equal(0, size);
                Assert.Equal(code.Length, (int)(start - p));
                line = lineNumber;
                return routine;
            }
        }

        [Fact]
        public void RoutineListsTheRoutinesItCalls()
        {
            int line;
            Subrutine1 routine = ReadRoutine(new byte[] { 0xD5, 0x00, 0x03, 0xFD, 0x1B, 0x01, 0x07 }, out line);
            List<short> calls = new List<short>();

            routine.GetCalls(calls);

            // Call targets come back in code order, and the line counter ends at 2.
            Assert.Equal(new short[] { 3, 0x107 }, calls);
            Assert.Equal(2, line);
        }

        [Fact]
        public void RoutineWithAnUnknownCodeIsRefused()
        {
            int line;
            // An unknown code after a valid start fails the whole read.
            Assert.Throws<IllegalIndexException>(() => ReadRoutine(new byte[] { 0xD5, 0x00, 0x03, 0x01 }, out line));
        }
    }
}
