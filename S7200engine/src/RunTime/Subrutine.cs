using System;
using System.Collections.Generic;
using S7200engine.RunTime.Instructions;

namespace S7200engine.RunTime
{
    /// <summary>
    /// A routine read from program code: one cl per instruction.
    /// </summary>
    public class Subrutine
    {
        internal List<cl> m_cls;
        internal String m_Name;
        internal bool m_Disable;
        internal bool m_ISxReferenced;

        internal Subrutine()
        {
            m_cls = new List<cl>();
        }

        /// <summary>
        /// Reads instructions from *pStart while *nSize bytes remain. A code is one byte, or two
        /// when the first is 0xFD; each argument is a big-endian word. A code with no template
        /// throws IllegalIndexException.
        /// </summary>
        internal unsafe Subrutine(byte** pStart, byte** pRawMemory, int* nSize, ref CPUmemory _CPUmemory, int* nLineNumber)
            : this()
        {
            if (!cl.m_TemplateclsLoaded)
            {
                LoadTemplates();
            }
            while (*nSize > 0)
            {
                int nLength = 1;
                UInt16 code = **pStart;
                if (code == 0xFD)
                {
                    code = (UInt16)((code << 8) | (*pStart)[1]);
                    nLength = 2;
                }
                cl template;
                if (!cl.m_Templatecls.TryGetValue(code, out template))
                {
                    throw new IllegalIndexException();
                }
                cl _cl = new cl();
                _cl.m_Instruction.m_code = code;
                foreach (Argument templateArgument in template.m_Instruction.m_Arguments)
                {
                    Argument argument = new Argument();
                    argument.m_wConstValue = (UInt16)(((*pStart)[nLength] << 8) | (*pStart)[nLength + 1]);
                    _cl.m_Instruction.m_Arguments.Add(argument);
                    nLength += 2;
                }
                m_cls.Add(_cl);
                *pStart += nLength;
                *nSize -= nLength;
                (*nLineNumber)++;
            }
        }

        /// <summary>
        /// CALL, in its one-byte (0xD5) and two-byte (0xFD1B) forms, takes the called routine's
        /// number.
        /// </summary>
        private static void LoadTemplates()
        {
            foreach (UInt16 code in new UInt16[] { 0xD5, 0xFD1B })
            {
                cl template = new cl();
                template.m_Instruction.m_code = code;
                template.m_Instruction.m_Arguments.Add(new Argument());
                cl.m_Templatecls[code] = template;
            }
            cl.m_TemplateclsLoaded = true;
        }
    }
}
