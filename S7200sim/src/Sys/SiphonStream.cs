/*
 * Defines a sealed class that holds no fields and does no work.
 */
namespace Sys
{
    public sealed class SiphonStream
    {
        public SiphonStream()
        {
        }
    }
}
