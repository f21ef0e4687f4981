/*
 * Generates pseudo-random numbers with a linear congruential step: each geni call replaces the
 * state W with a multiply-and-add modulo M. The other methods turn that step into fractions,
 * integer-plus-fraction values and bounded integers. The multiplier and the offset are each split
 * between a static field and an instance field.
 */
using System;

namespace S7200engine.RunTime
{
    sealed class RangeErrorException : Exception
    {
        public RangeErrorException()
        { }
    }
    sealed class IllegalInstructionInInterruptException : Exception
    {
        public IllegalInstructionInInterruptException()
        { }
    }
    sealed class CompareIndirectErrorException : Exception
    {
        public CompareIndirectErrorException()
        { }
    }

    class cl_random
    {

        uint W;
        uint M;
        internal static uint B1 = 8563;
        internal static uint A2 = 4102;
        internal uint A1;
        internal uint B2;

        internal cl_random(uint _start)
        {
            this.W = _start;
            this.M = 65536;

            this.A1 = 21071;
            this.B2 = 5286;
        }
        internal cl_random()
        {
            this.W = 123;
            this.M = 65536;

            this.A1 = 21071;
            this.B2 = 5286;
        }
        internal void set_start(uint _start)
        {
            this.W = _start;
        }
        internal void set_max(uint _max)
        {
            this.M = _max;
        }
        internal uint get_max()
        {
            return this.M;
        }
        internal uint geni()
        {

            // The multiplier A1+A2 is 25173 and the offset B1+B2 is 13849; from seed 123 with M
            // 65536, the first result is 29936.
            this.W = ((this.A1 + A2) * this.W + (B1 + this.B2)) % this.M;
            return this.W;
        }
        internal double genf()
        {
            return (double)this.geni() / (double)this.M;
        }
        internal double genif()
        {
            // Advances the state twice, so the integer part and the fractional part come from
            // consecutive states.
            return (double)this.geni() + this.genf();
        }
    }

    class cl_randex : cl_random
    {
        internal cl_randex(uint _start)
            : base(_start)
        {
        }
        internal cl_randex()
            : base()
        {
        }
        internal uint lgen(uint _lim)
        {
            // Scales a draw in [0, M) into [0, _lim) by dividing it by M/_lim.
            return (uint)(this.geni() / ((double)this.get_max() / (double)_lim));
        }
        internal uint igen(uint _min, uint _max)
        {
            return _min + this.lgen(_max - _min);
        }
    }
    
}
