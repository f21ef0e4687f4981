/*
 * Exposes a decoded routine to callers. The constructor hands its pointers straight to the base,
 * which reads the instructions, and the properties give access to the name, the two flags and the
 * instruction list. GetCalls walks that list and collects the routine number from each instruction
 * coded 0xD5 or 0xFD1B.
 */
using Microsoft.VisualC;
using System;
using System.Collections.Generic;
using S7200engine.RunTime.Instructions;


namespace S7200engine.RunTime
{
    /// <summary>
    /// Managed Subroutine-Class
    /// </summary>
    public sealed class Subrutine1 : Subrutine
    {
        /// <summary>
        /// Gets list of all CALLs
        /// </summary>
        /// <param name="Subrutines">output list</param>
        public void GetCalls(List<short> Subrutines)
        {
            // Appends without clearing the output list, in instruction order, so a routine called
            // twice appears twice.
            foreach (cl _cl in m_cls)
            {
                if ((_cl.m_Instruction.m_code == 0xFD1B) || (_cl.m_Instruction.m_code == 0xD5))
                {
                    // The first argument is read as a word and cast to short, so for example
                    // 0x8000 becomes -32768.
                    Subrutines.Add((short)_cl.m_Instruction.m_Arguments[0].m_wConstValue);
                }
            }
        }
        public System.String Name
        {
            get
            {
                return m_Name;
            }
        }
        public bool Disable
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_Disable;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_Disable = value;
            }
        }
        public bool ISxReferenced
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_ISxReferenced;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_ISxReferenced = value;
            }
        }
        /// <summary>
        /// Returns the routine's own list, so changes made through it alter this routine.
        /// </summary>
        public List<cl> cls
        {
            get
            {
                return m_cls;
            }
        }
        internal unsafe Subrutine1(byte** pStart, byte** pRawMemory, int* nSize, ref CPUmemory _CPUmemory, int* nLineNumber)
            : base(pStart, pRawMemory, nSize, ref _CPUmemory, nLineNumber)
        {
        }
        internal Subrutine1() : base()
        {
        }
    }
}
