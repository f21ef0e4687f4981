using System;

namespace S7200engine
{
    /// <summary>
    /// System configuration block of the emulated controller. It is either sized from a caller's
    /// memory and length, or filled in place with a fixed default header and configuration table.
    /// </summary>
    internal class SystemBlock : Block
    {
        

        /// <summary>
        /// Takes memory and length as given and writes no header or config bytes. Whatever the base
        /// constructor leaves in those areas is what this block holds.
        /// </summary>
        internal SystemBlock(Memory Memory, UInt16 ToalLenght) : base(Memory, ToalLenght) { }

        /// <summary>
        /// Builds the fixed default system block. The header and config table are written byte by
        /// byte through raw pointers, with no bounds checks. So the base parameterless constructor
        /// must already have set m_Memory to an object and pointed m_Header and m_Config at
        /// writable storage of at least 36 and 326 bytes. Anything shorter is overrun silently, not
        /// reported.
        /// </summary>
        internal unsafe SystemBlock()
        {
            
            // Runs once for every block built with the default constructor, before any field of
            // this block is filled. Building the same default block twice counts twice.
            Memory.m_Num++;
            // This assumes m_Memory is not null after the base constructor. The name is set on the
            // shared memory object, so it applies to anything else holding that object, not only
            // to this block.
            base.m_Memory.m_Name = "kl";
            // The total is the header plus the config table: header offsets 0 to 35 are 36 bytes,
            // config offsets 0 to 325 are 326 bytes, and 36 + 326 = 362. If a byte is added to or
            // removed from either table, this value must change with it, or the stated length and
            // the written data disagree.
            base.m_ToalLenght = 362;
            *(sbyte*)base.m_Header = (sbyte)0x70;
            *(sbyte*)((IntPtr)base.m_Header + 1) = (sbyte)0x70;
            *(sbyte*)((IntPtr)base.m_Header + 2) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 3) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 4) = (sbyte)0x12;
            *(sbyte*)((IntPtr)base.m_Header + 5) = (sbyte)0x0B;
            *(sbyte*)((IntPtr)base.m_Header + 6) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 7) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 8) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 9) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 10) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Header + 11) = (sbyte)0x6A;
            *(sbyte*)((IntPtr)base.m_Header + 12) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 13) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 14) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 15) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 16) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Header + 17) = (sbyte)0x08;
            *(sbyte*)((IntPtr)base.m_Header + 18) = (sbyte)0x1D;
            *(sbyte*)((IntPtr)base.m_Header + 19) = unchecked((sbyte)0xB8);
            *(sbyte*)((IntPtr)base.m_Header + 20) = (sbyte)0x21;
            *(sbyte*)((IntPtr)base.m_Header + 21) = unchecked((sbyte)0xEF);
            *(sbyte*)((IntPtr)base.m_Header + 22) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Header + 23) = (sbyte)0x08;
            *(sbyte*)((IntPtr)base.m_Header + 24) = (sbyte)0x0A;
            *(sbyte*)((IntPtr)base.m_Header + 25) = unchecked((sbyte)0xBC);
            *(sbyte*)((IntPtr)base.m_Header + 26) = (sbyte)0x21;
            *(sbyte*)((IntPtr)base.m_Header + 27) = unchecked((sbyte)0xEF);
            *(sbyte*)((IntPtr)base.m_Header + 28) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 29) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 30) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 31) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 32) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Header + 33) = (sbyte)0x00;
            *(short*)((IntPtr)base.m_Header + 34) = unchecked((short)0x4601);
            *(sbyte*)((IntPtr)base.m_Config + 0) = (sbyte)0x1C;
            *(sbyte*)((IntPtr)base.m_Config + 1) = (sbyte)0x03;
            *(sbyte*)((IntPtr)base.m_Config + 2) = (sbyte)0x20;
            *(sbyte*)((IntPtr)base.m_Config + 3) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 4) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 5) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 6) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 7) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 8) = (sbyte)0x1F;
            *(sbyte*)((IntPtr)base.m_Config + 9) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 10) = (sbyte)0x03;
            *(sbyte*)((IntPtr)base.m_Config + 11) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 12) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 13) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 14) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 15) = (sbyte)0x0A;
            *(sbyte*)((IntPtr)base.m_Config + 16) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 17) = (sbyte)0x0B;
            *(sbyte*)((IntPtr)base.m_Config + 18) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 19) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 20) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 21) = (sbyte)0x64;
            *(sbyte*)((IntPtr)base.m_Config + 22) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 23) = (sbyte)0x27;
            *(sbyte*)((IntPtr)base.m_Config + 24) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 25) = (sbyte)0x27;
            *(sbyte*)((IntPtr)base.m_Config + 26) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 27) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 28) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 29) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 30) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 31) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 32) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 33) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 34) = (sbyte)0x28;
            *(sbyte*)((IntPtr)base.m_Config + 35) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 36) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 37) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 38) = unchecked((sbyte)0x84);
            *(sbyte*)((IntPtr)base.m_Config + 39) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 40) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 41) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 42) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 43) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 44) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 45) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 46) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 47) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 48) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 49) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 50) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 51) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 52) = unchecked((sbyte)0x84);
            *(sbyte*)((IntPtr)base.m_Config + 53) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 54) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 55) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 56) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 57) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 58) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 59) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 60) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 61) = (sbyte)0x1F;
            *(sbyte*)((IntPtr)base.m_Config + 62) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 63) = (sbyte)0x20;
            *(sbyte*)((IntPtr)base.m_Config + 64) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 65) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 66) = (sbyte)0x1F;
            *(sbyte*)((IntPtr)base.m_Config + 67) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 68) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 69) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 70) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 71) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 72) = (sbyte)0x03;
            *(sbyte*)((IntPtr)base.m_Config + 73) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 74) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 75) = (sbyte)0x1F;
            *(sbyte*)((IntPtr)base.m_Config + 76) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 77) = (sbyte)0x20;
            *(sbyte*)((IntPtr)base.m_Config + 78) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 79) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 80) = (sbyte)0x1F;
            *(sbyte*)((IntPtr)base.m_Config + 81) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 82) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 83) = (sbyte)0x40;
            *(sbyte*)((IntPtr)base.m_Config + 84) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 85) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 86) = (sbyte)0x04;
            *(sbyte*)((IntPtr)base.m_Config + 87) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 88) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 89) = (sbyte)0x1E;
            *(sbyte*)((IntPtr)base.m_Config + 90) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 91) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 92) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 93) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 94) = (sbyte)0x1E;
            *(sbyte*)((IntPtr)base.m_Config + 95) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 96) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 97) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 98) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 99) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 100) = (sbyte)0x05;
            *(sbyte*)((IntPtr)base.m_Config + 101) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 102) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 103) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 104) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 105) = (sbyte)0x12;
            *(sbyte*)((IntPtr)base.m_Config + 106) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 107) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 108) = unchecked((sbyte)0x83);
            *(sbyte*)((IntPtr)base.m_Config + 109) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 110) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 111) = (sbyte)0x70;
            *(sbyte*)((IntPtr)base.m_Config + 112) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 113) = (sbyte)0x0E;
            *(sbyte*)((IntPtr)base.m_Config + 114) = (sbyte)0x66;
            *(sbyte*)((IntPtr)base.m_Config + 115) = (sbyte)0x66;
            *(sbyte*)((IntPtr)base.m_Config + 116) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 117) = (sbyte)0x66;
            *(sbyte*)((IntPtr)base.m_Config + 118) = (sbyte)0x0C;
            *(sbyte*)((IntPtr)base.m_Config + 119) = (sbyte)0x0F;
            *(sbyte*)((IntPtr)base.m_Config + 120) = unchecked((sbyte)0x90);
            *(sbyte*)((IntPtr)base.m_Config + 121) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 122) = unchecked((sbyte)0xA7);
            *(sbyte*)((IntPtr)base.m_Config + 123) = unchecked((sbyte)0x8A);
            *(sbyte*)((IntPtr)base.m_Config + 124) = (sbyte)0x2D;
            *(sbyte*)((IntPtr)base.m_Config + 125) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 126) = unchecked((sbyte)0xA7);
            *(sbyte*)((IntPtr)base.m_Config + 127) = unchecked((sbyte)0x8A);
            *(sbyte*)((IntPtr)base.m_Config + 128) = (sbyte)0x2D;
            *(sbyte*)((IntPtr)base.m_Config + 129) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 130) = (sbyte)0x04;
            *(sbyte*)((IntPtr)base.m_Config + 131) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 132) = (sbyte)0x0A;
            *(sbyte*)((IntPtr)base.m_Config + 133) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 134) = (sbyte)0x08;
            *(sbyte*)((IntPtr)base.m_Config + 135) = unchecked((sbyte)0x8E);
            *(sbyte*)((IntPtr)base.m_Config + 136) = unchecked((sbyte)0xFF);
            *(sbyte*)((IntPtr)base.m_Config + 137) = unchecked((sbyte)0xFF);
            *(sbyte*)((IntPtr)base.m_Config + 138) = unchecked((sbyte)0xFF);
            *(sbyte*)((IntPtr)base.m_Config + 139) = unchecked((sbyte)0xFF);
            *(sbyte*)((IntPtr)base.m_Config + 140) = (sbyte)0x40;
            *(sbyte*)((IntPtr)base.m_Config + 141) = (sbyte)0x14;
            *(sbyte*)((IntPtr)base.m_Config + 142) = (sbyte)0x06;
            *(sbyte*)((IntPtr)base.m_Config + 143) = unchecked((sbyte)0x8F);
            *(sbyte*)((IntPtr)base.m_Config + 144) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 145) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 146) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 147) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 148) = (sbyte)0x1E;
            *(sbyte*)((IntPtr)base.m_Config + 149) = unchecked((sbyte)0x80);
            *(sbyte*)((IntPtr)base.m_Config + 150) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 151) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 152) = (sbyte)0x20;
            *(sbyte*)((IntPtr)base.m_Config + 153) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 154) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 155) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 156) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 157) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 158) = (sbyte)0x1F;
            *(sbyte*)((IntPtr)base.m_Config + 159) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 160) = (sbyte)0x03;
            *(sbyte*)((IntPtr)base.m_Config + 161) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 162) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 163) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 164) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 165) = (sbyte)0x0A;
            *(sbyte*)((IntPtr)base.m_Config + 166) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 167) = (sbyte)0x0B;
            *(sbyte*)((IntPtr)base.m_Config + 168) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 169) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 170) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 171) = (sbyte)0x64;
            *(sbyte*)((IntPtr)base.m_Config + 172) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 173) = (sbyte)0x27;
            *(sbyte*)((IntPtr)base.m_Config + 174) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 175) = (sbyte)0x27;
            *(sbyte*)((IntPtr)base.m_Config + 176) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 177) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 178) = (sbyte)0x48;
            *(sbyte*)((IntPtr)base.m_Config + 179) = unchecked((sbyte)0x90);
            *(sbyte*)((IntPtr)base.m_Config + 180) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 181) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 182) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 183) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 184) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 185) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 186) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 187) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 188) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 189) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 190) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 191) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 192) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 193) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 194) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 195) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 196) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 197) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 198) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 199) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 200) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 201) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 202) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 203) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 204) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 205) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 206) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 207) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 208) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 209) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 210) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 211) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 212) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 213) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 214) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 215) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 216) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 217) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 218) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 219) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 220) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 221) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 222) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 223) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 224) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 225) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 226) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 227) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 228) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 229) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 230) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 231) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 232) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 233) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 234) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 235) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 236) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 237) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 238) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 239) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 240) = (sbyte)0x10;
            *(sbyte*)((IntPtr)base.m_Config + 241) = (sbyte)0x02;
            *(sbyte*)((IntPtr)base.m_Config + 242) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 243) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 244) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 245) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 246) = unchecked((sbyte)0x81);
            *(sbyte*)((IntPtr)base.m_Config + 247) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 248) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 249) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 250) = (sbyte)0x44;
            *(sbyte*)((IntPtr)base.m_Config + 251) = unchecked((sbyte)0x91);
            *(sbyte*)((IntPtr)base.m_Config + 252) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 253) = (sbyte)0x01;
            *(sbyte*)((IntPtr)base.m_Config + 254) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 255) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 256) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 257) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 258) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 259) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 260) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 261) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 262) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 263) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 264) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 265) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 266) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 267) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 268) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 269) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 270) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 271) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 272) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 273) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 274) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 275) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 276) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 277) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 278) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 279) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 280) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 281) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 282) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 283) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 284) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 285) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 286) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 287) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 288) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 289) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 290) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 291) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 292) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 293) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 294) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 295) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 296) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 297) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 298) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 299) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 300) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 301) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 302) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 303) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 304) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 305) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 306) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 307) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 308) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 309) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 310) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 311) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 312) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 313) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 314) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 315) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 316) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 317) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 318) = (sbyte)0x04;
            *(sbyte*)((IntPtr)base.m_Config + 319) = unchecked((sbyte)0x92);
            *(sbyte*)((IntPtr)base.m_Config + 320) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 321) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 322) = (sbyte)0x04;
            *(sbyte*)((IntPtr)base.m_Config + 323) = unchecked((sbyte)0x93);
            *(sbyte*)((IntPtr)base.m_Config + 324) = (sbyte)0x00;
            *(sbyte*)((IntPtr)base.m_Config + 325) = (sbyte)0x00;
            

        }
    }
}
