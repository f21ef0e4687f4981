/*
 * Keeps counter state in the inherited raw byte array and runs up, down and up/down counter
 * instructions on it. Counter n has a big-endian value word at bytes 2n and a status byte at
 * CounterToBit(n), where bit 0 is the output, bit 1 the last count-up input and bit 2 the last
 * count-down input. Each instruction counts only when its input is on and the stored bit is off,
 * then stores the input for the next call. The overrides turn word indices into byte offsets and
 * counter numbers into status bytes, so callers pass counter numbers throughout.
 */
using System;
using System.Runtime.InteropServices;

namespace S7200engine
{
    sealed class CounterMemory
        : Memory
    {
        #region Counter To Address
        internal static int CounterToValue(int nCounterNumber)
        {
            return nCounterNumber;
        }

        internal static int CounterToSetpoint(int nCounterNumber)
        {
            return nCounterNumber + 256;
        }

        internal static int CounterToBit(int nCounterNumber)
        {
            // Status byte offset; counter 5 gives 5 + 256 + 768 = 1029, past the 512 value bytes.
            return nCounterNumber + 256 + 768;
        }
        #endregion

        #region Counter Functions
        internal void CTU(int nCounterNumber, Int16 wValue, 
			[MarshalAs(UnmanagedType.U1)]bool bToCountUp, [MarshalAs(UnmanagedType.U1)]bool bReset)
        {
            // Reset zeroes the count and the output but leaves the edge bits as they were.
            if (bReset)
            {
                Write(CounterToValue(nCounterNumber), (ushort)0);
                Write(nCounterNumber, 0, false);
            }
            else
            {
                if (ReadBoolean(nCounterNumber, 1) == false)
                {
                    if (bToCountUp == true)
                    {
                        Int16 counter = (Int16)(ReadWCounter(nCounterNumber) + 1);

						// The count is stored only below 0x7FFF, so it stops at 0x7FFE while the
						// output still turns on; e.g. value 4 and preset 5, a rising edge gives 5
						// and sets bit 0.
						if (counter < 0x7FFF)
							Write(CounterToValue(nCounterNumber), (UInt16)counter);

                        if (counter >= wValue)
                        {
                            Write(nCounterNumber, 0, true);
                        }
                    }
                }
                // Saved after counting so the next call sees this input as the previous one; the
                // output is cleared only by reset.
                Write(nCounterNumber, 1, bToCountUp);
            }
        }

        internal void CTD(int nCounterNumber, Int16 wValue, 
			[MarshalAs(UnmanagedType.U1)]bool bToCountDown, [MarshalAs(UnmanagedType.U1)]bool bReset)
        {
            if (bReset)
            {
                Write(CounterToValue(nCounterNumber), (ushort)wValue);
                Write(nCounterNumber, 0, false);
            }
            else
            {
                if (ReadBoolean(nCounterNumber, 1) == false)
                {
                    if (bToCountDown == true)
                    {
                        Int16 counter = (Int16)(this.ReadWCounter(nCounterNumber) - 1);
                        if (counter >= 0)
                            Write(CounterToValue(nCounterNumber), (UInt16)counter);

                        // The output turns on only when the count lands exactly on zero; e.g.
                        // preset 3 needs three rising edges, and a further edge gives -1, which is
                        // not stored, so the count stays at 0.
                        if (counter == 0)
                        {
                            Write(nCounterNumber, 0, true);
                        }
                    }
                }
                Write(nCounterNumber, 1, bToCountDown);

            }
        }

        internal void CTUD(int nCounterNumber, Int16 wValue, 
			[MarshalAs(UnmanagedType.U1)]bool bToCountUp, [MarshalAs(UnmanagedType.U1)]bool bToCountDown, [MarshalAs(UnmanagedType.U1)]bool bReset)
        {
            if (bReset)
            {
                this.Write(CounterToValue(nCounterNumber), (ushort)0);
                this.Write(nCounterNumber, 0, false);
            }
            else
            {
                // Read once, so when both inputs rise in one call the up step and the down step
                // act on the same local value and cancel out.
                Int16 counter = (Int16)ReadWCounter(nCounterNumber);
                
                if (ReadBoolean(nCounterNumber, 1) == false)
                {
                    if (bToCountUp == true)
                    {
                        if (counter == 0x7FFF)
                            counter = unchecked((Int16)0x8000);
                        else
                            counter = (short)(counter + 1);

                        Write(CounterToValue(nCounterNumber), (UInt16)counter);
                    }
                }
                Write(nCounterNumber, 1, bToCountUp);

                if (ReadBoolean(nCounterNumber, 2) == false)
                {
                    if (bToCountDown == true)
                    {
                        if (counter == unchecked((Int16)0x8000))
                            counter = 0x7FFF;
                        else
                            counter = (short)(counter - 1);

                        Write(CounterToValue(nCounterNumber), (UInt16)counter);
                    }
                }
                Write(nCounterNumber, 2, bToCountDown);

                
                // The output is set when the final count reaches wValue and is cleared only by
                // reset, not when the count falls back below it.
                if (counter >= wValue)
                {
                    this.Write(nCounterNumber, 0, true);
                }                
            }
        }

        #endregion

        #region Counter Read Functions

        internal UInt16 ReadWCounter(int nByteOffset)
        {
            // Calls base.ReadWord directly because the ReadWord override would double the offset a
            // second time.
            return base.ReadWord(CounterToValue(nByteOffset) * 2);
        }
        #endregion

        #region Override
        internal override sealed void Write(int Offset, UInt16 value)
        {
            Offset = Offset * 2;

            // Stored big-endian: 300 puts 0x01 at the even byte and 0x2C after it.
            lock (RWlock)
            {
                m_RawData[Offset + 1] = (byte)value;
                m_RawData[Offset] = (byte)(value >> 8);
            }
        }

		internal override sealed void Write(int Offset, int nBitOffset, [MarshalAs(UnmanagedType.U1)]bool value)
        {
            Offset = CounterToBit(Offset);
			base.Write(Offset, nBitOffset, value);            
        }

        internal override sealed UInt16 ReadWord(int nByteOffset)
        {
            return base.ReadWord(nByteOffset * 2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override sealed bool ReadBoolean(int nByteOffset, int nBitOffset)
        {
            return base.ReadBoolean(CounterToBit(nByteOffset), nBitOffset);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal override sealed bool SR(int nByteNumber, int nBitNumber, int nNum, [MarshalAs(UnmanagedType.U1)]bool bValue)
        {
            // The bit address becomes a counter number: byte 2, bit 3 is counter 19, and nNum 5
            // touches counters 19 to 23; going past counter 255 throws.
            int AddressValue = nByteNumber * 8 + nBitNumber;

            if (AddressValue + nNum > 256)
            {
                throw new OperandOutOfRangeException();
            }

            for (int i = 0; i < nNum; i++)
            {
                // Setting only turns on the output; resetting also zeroes the count, and neither
                // changes the edge bits.
                if (bValue)
                {
                    this.Write(AddressValue + i, 0, true);
                }
                else
                {
					Write(CounterToValue(AddressValue + i), (ushort)0);
					this.Write(AddressValue + i, 0, false);
                }
            }
            return true;
        }

        #endregion
    }
}
