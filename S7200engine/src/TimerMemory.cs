/*
 * Emulates on-delay, retentive on-delay and off-delay timers over the inherited raw bytes, driven
 * by three stopwatches that Start launches. Timer n has a value word, a setpoint word at n+256 and
 * a status byte at n+1024. Timers 0, 32, 64 and 96 also hold a millisecond stamp at
 * TimerToLong(n). Status bit 0 is the output, bit 1 the last input, bit 2 on-delay counting, bit 3
 * off-delay counting and bit 4 off-delay armed. UpdateTimersOnStartScan adds 10 ms ticks each
 * scan; 100 ms timers add ticks when their instruction runs; 1 ms timers catch up whenever their
 * value or output is read.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace S7200engine
{
	sealed class TimerMemory
		: Memory
	{
    	internal Stopwatch m_swTimeFor1ms = new Stopwatch();
		internal Stopwatch m_swTimeFor10ms = new Stopwatch();
		/// <summary>
		/// Stopwatch time already turned into 10 ms ticks; the remainder carries into the next
		/// scan.
		/// </summary>
		internal long m_lTimeMemoryFor10ms;
		internal Stopwatch m_swTimeFor100ms = new Stopwatch();
		internal long m_lTimeMemoryFor100ms;
		/// <summary>
		/// 100 ms ticks found at the latest scan start; each scan overwrites it, so a timer whose
		/// instruction skips a scan misses those ticks.
		/// </summary>
		internal int m_n100msElapCount;

		#region TimerRoutine
        internal void UpdateTimersOnStartScan()
        {
			long lTimeinMS = m_swTimeFor10ms.ElapsedMilliseconds - m_lTimeMemoryFor10ms;

			// Only more than 10 ms triggers; e.g. 37 ms gives 3 ticks, moves the mark by 30 and
			// keeps 7 ms for later.
			if (lTimeinMS > 10)
			{
				int nTimeCount = (int)(lTimeinMS / 10);

				// These 10 ms timers advance whether or not their instruction runs this scan, but
				// AddTimerValue changes only a timer whose bit 2 or bit 3 is set.
				AddTimerValue(1, nTimeCount);

				AddTimerValue(2, nTimeCount);
				AddTimerValue(3, nTimeCount);

				AddTimerValue(4, nTimeCount);
				AddTimerValue(65, nTimeCount);
				AddTimerValue(66, nTimeCount);
				AddTimerValue(67, nTimeCount);
				AddTimerValue(68, nTimeCount);

				AddTimerValue(33, nTimeCount);
				AddTimerValue(34, nTimeCount);
				AddTimerValue(35, nTimeCount);
				AddTimerValue(36, nTimeCount);

				AddTimerValue(97, nTimeCount);
				AddTimerValue(98, nTimeCount);
				AddTimerValue(99, nTimeCount);
				AddTimerValue(100, nTimeCount);

				this.m_lTimeMemoryFor10ms += nTimeCount * 10;
			}

			// 100ms Timer Handling
			// The 100 ms ticks are only stored in m_n100msElapCount here; each 100 ms timer adds
			// them when its own TON, TONR or TOF instruction runs.
			int n100msCount = (int)(m_swTimeFor100ms.ElapsedMilliseconds - m_lTimeMemoryFor100ms);
			if (n100msCount > 100)
			{
				// E.g. 250 ms gives 2 ticks and moves the mark by 200, leaving 50 ms.
				m_n100msElapCount = n100msCount / 100;
				this.m_lTimeMemoryFor100ms += m_n100msElapCount * 100;
			}
			else
			{
				m_n100msElapCount = 0;
			}			
        }

        /// <summary>
        /// Must run before the first scan; until then the stopwatches are stopped and report no
        /// elapsed time.
        /// </summary>
        internal void Start()
        {
            m_swTimeFor1ms.Reset();
            m_swTimeFor1ms.Start();

            m_swTimeFor10ms.Reset();
            m_swTimeFor10ms.Start();

			m_swTimeFor100ms.Reset();
			m_swTimeFor100ms.Start();

            m_lTimeMemoryFor10ms = m_swTimeFor10ms.ElapsedMilliseconds;
            m_lTimeMemoryFor100ms = m_swTimeFor100ms.ElapsedMilliseconds;
        }

        internal void S(int nTimerNumber)
        {
            Write(nTimerNumber, 0, true);
        }

        /// <summary>
        /// Clears the value, the output and the counting bits but keeps bit 1, so edge detection
        /// carries on across a reset.
        /// </summary>
        internal void R(int nTimerNumber)
        {
            WriteTimer(nTimerNumber, 0);
            Write(nTimerNumber, 0, false);
            Write(nTimerNumber, 2, false);
            Write(nTimerNumber, 3, false);
            Write(nTimerNumber, 4, false);
        }

        internal void TON(int nTimerNumber, UInt16 value, [MarshalAs(UnmanagedType.U1)]bool RLO)
        {
            // On a rising edge this enables counting, stores the setpoint and, for the 1 ms TON
            // timers, stamps the start time that ReadWord measures from.
            if (ReadBoolean(nTimerNumber, 1) == false)
            {
                if (RLO == true)
                {
                    Write(nTimerNumber, 2, true);
                    Write(TimerToSetpoint(nTimerNumber), value);
					if (nTimerNumber == 32 || nTimerNumber == 96)
                    {
						Write(TimerToLong(nTimerNumber), (uint)this.m_swTimeFor1ms.ElapsedMilliseconds);
                    }
                }
            }

            Write(nTimerNumber, 1, RLO);

            if (RLO)
            {
                if (((nTimerNumber >= 37) && (nTimerNumber <= 63)) || 
					((nTimerNumber >= 101) && (nTimerNumber <= 255)))
                {
                    AddTimerValue(nTimerNumber, this.m_n100msElapCount);
                }                
            }
            else
            {
                // Dropping the input resets the timer fully, clearing the value and the output.
                R(nTimerNumber);
            }
        }

		internal void TONR(int nTimerNumber, UInt16 value, [MarshalAs(UnmanagedType.U1)]bool RLO)
		{
			if (ReadBoolean(nTimerNumber, 1) == false)
			{
				if (RLO == true)
				{
					Write(nTimerNumber, 2, true);
					Write(TimerToSetpoint(nTimerNumber), value);
					if (nTimerNumber == 0 || nTimerNumber == 64)
					{
						Write(TimerToLong(nTimerNumber), (uint)this.m_swTimeFor1ms.ElapsedMilliseconds);
					}
				}
			}

			Write(nTimerNumber, 1, RLO);

			if (RLO == true)
			{
				if (((nTimerNumber >= 5) && (nTimerNumber <= 31)) || ((nTimerNumber >= 69) && (nTimerNumber <= 95)))
				{
					AddTimerValue(nTimerNumber, this.m_n100msElapCount);
				}
			}
			else
			{
				// Retentive: dropping the input only stops counting, so the value and output stay
				// until R runs.
				Write(nTimerNumber, 2, false);
			}
		}

        internal void TOF(int nTimerNumber, UInt16 value, [MarshalAs(UnmanagedType.U1)]bool RLO)
        {
            if (ReadBoolean(nTimerNumber, 1) == false)
            {
                if (RLO == true)
                {
                    // A rising edge turns the output on at once, cancels any running off-delay and
                    // arms bit 4 for the falling edge.
                    WriteTimer(nTimerNumber, 0);
                    Write(nTimerNumber, 0, true);
                    Write(nTimerNumber, 3, false);
                    Write(nTimerNumber, 4, true);
                }
            }

            Write(nTimerNumber, 1, RLO);

            if (ReadBoolean(nTimerNumber, 4) == true)
            {
                // A falling edge while armed starts the off-delay; bit 4 is cleared so this
                // happens once per on/off cycle.
                if (RLO == false)
                {
                    Write(nTimerNumber, 3, true);
                    Write(nTimerNumber, 4, false);
                    Write(TimerToSetpoint(nTimerNumber), value);
                    if (nTimerNumber == 32 || nTimerNumber == 96)
                    {
                        Write(TimerToLong(nTimerNumber), (uint)this.m_swTimeFor1ms.ElapsedMilliseconds);
                    }
                }
            }
			if (RLO == false)
			{
				if (((nTimerNumber >= 37) && (nTimerNumber <= 63)) ||
					((nTimerNumber >= 101) && (nTimerNumber <= 255)))
				{
					AddTimerValue(nTimerNumber, this.m_n100msElapCount);
				}
			}
        }

        internal static int TimerToValue(int nTimerNumber)
        {
            return nTimerNumber;
        }

        internal static int TimerToSetpoint(int nTimerNumber)
        {
            return nTimerNumber + 256;
        }

        internal static int TimerToBit(int nTimerNumber)
        {
            return nTimerNumber + 256 + 768;
        }

        internal static int TimerToLong(int nTimerNumber)
        {
            // Example: timer 96 gives 96 * 4 + 1280 = 1664.
            return nTimerNumber * 4 + 1280;
        }

        internal void AddTimerValue(int nTimerNumber, int value)
        {
            // This check also ends the re-entry through ReadWord for 1 ms timers, since a second
            // read in the same millisecond yields 0.
            if (value > 0)
            {
                // The sum is taken as ushort; Write drops words above 0x7FFF, so once the sum
                // would pass 32767 the stored value stays where it is.
                ushort x = (ushort)(this.ReadWord(TimerToValue(nTimerNumber)) + value);

                short SetpointValue = (short)ReadWord(TimerToSetpoint(nTimerNumber));

                if (ReadBoolean(nTimerNumber, 2) == true)
                {
                    WriteTimer(nTimerNumber, (short)x);

                    // E.g. value 95 plus 10 ticks with setpoint 100 stores 105 and turns the
                    // output on.
                    if (x >= SetpointValue)
                    {
                        Write(nTimerNumber, 0, true);
                    }
                    else
                    {
                        Write(nTimerNumber, 0, false);
                    }
                }

                if (ReadBoolean(nTimerNumber, 3) == true)
                {
                    WriteTimer(nTimerNumber, (short)x);

                    // The off-delay ends here: the value is clamped to the setpoint, and the
                    // output and bit 3 are cleared.
                    if (x >= SetpointValue)
                    {
                        WriteTimer(nTimerNumber, SetpointValue);
                        Write(nTimerNumber, 0, false);
                        Write(nTimerNumber, 3, false);
                    }
                }
            }
        }

        internal void WriteTimer(int nTimerNumber, short Value)
        {
            Write(TimerToValue(nTimerNumber), (ushort)Value);
        }				
		#endregion

        #region Overrides
        internal override sealed void Write(int Offset, UInt16 value)
        {
            Offset = Offset * 2;
            if (value <= 0x7FFF)
            {
                m_RawData[Offset] = (byte)(value >> 8);
                m_RawData[Offset + 1] = (byte)value;
            }
        }

		internal override sealed void Write(int Offset, int nBitOffset, [MarshalAs(UnmanagedType.U1)]bool value)
        {
            Offset = TimerToBit(Offset);
			base.Write(Offset, nBitOffset, value);
        }

        internal override sealed UInt16 ReadWord(int nByteOffset)
        {
            int nDataAddr = nByteOffset;
            nByteOffset = nByteOffset * 2;
			
            // Only value words (index below 256) can start the 1 ms update, so setpoint reads skip
            // it.
            if (nByteOffset < 256 * 2)
            {
                switch (nDataAddr)
                {
                    case 0:
                    case 32:
                    case 64:
                    case 96:
                        {
                            uint new1msTime = (uint)this.m_swTimeFor1ms.ElapsedMilliseconds;
                            uint old1msTime = ReadDWord(TimerToLong(nDataAddr));
							// The difference is taken in unsigned 32-bit arithmetic and then cut
							// to Int16, so a wrapped stamp still gives the small step. A gap over
							// 32767 ms comes out negative, and nothing is added while the stamp
							// still moves.
							Int16 snTimeDiff = (Int16)(new1msTime - old1msTime);
                            Write(TimerToLong(nDataAddr), new1msTime);

							AddTimerValue(nDataAddr, snTimeDiff);                            
                        }
						break;
                    default:
                        break;
                }				
            }

            return base.ReadWord(nByteOffset);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override sealed bool ReadBoolean(int nByteOffset, int nBitOffset)
        {
            // Reading the output first refreshes the value, so 1 ms timers report an up-to-date
            // bit 0.
            if (nBitOffset == 0)
            {
				ReadWord(TimerToValue(nByteOffset));
            }
                        
            return base.ReadBoolean(TimerToBit(nByteOffset), nBitOffset);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override sealed bool SR(int nByteNumber, int nBitNumber, int nNum, [MarshalAs(UnmanagedType.U1)]bool bValue)
        {
            // Byte 1, bit 2 gives timer 10; nNum must keep the last timer within 0 to 255 or the
            // call throws.
            int AddressValue = nByteNumber * 8 + nBitNumber;

            if (AddressValue + nNum > 256)
            {
                throw new OperandOutOfRangeException();
            }

            for (int i = 0; i < nNum; i++)
            {
                if (bValue)
                {
                    S(AddressValue + i);
                }
                else
                {
                    R(AddressValue + i);
                }
            }
            return true;
        }

        #endregion
    }
}
