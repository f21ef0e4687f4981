/*
 * A Block whose body is its code section; the parameterless form also names its new memory "dr".
 */
using System;

namespace S7200engine
{
    class ProgrammBlock : Block
    {
		internal ProgrammBlock(Memory Memory, UInt16 ToalLenght)
			: base(Memory, ToalLenght)
		{
		}

		internal ProgrammBlock()
		{
			m_Memory.m_Name = "dr";
		}

		internal UInt16 m_CodeOffset
		{
			get
			{
				return m_BodyOffset;
			}
		}

		internal UInt16 m_CodeLenght
		{
			get
			{
				return m_BodyLenght;
			}
		}

    }
}
