/*
 * Computes a CRC-32 over a byte slice by passing it to Crc32Algorithm.Compute from Force.Crc32.
 */
using Force.Crc32;

namespace IXRANEX.MathHelper
{
    /// <summary>
    /// 标准 CRC-32 校验
    /// </summary>
    public static class CRC32
    {
        public static uint Calculate(byte[] buffer, int offset, int length)
        {
            return Crc32Algorithm.Compute(buffer, offset, length);
        }
    }
}
