/*
 * Stores a slave's SII image in a fixed 64 KiB buffer along with the count of bytes in use, and
 * reads the slave alias from bytes 8 and 9. LoadSiiData copies only when the size fits; otherwise
 * the buffer and the size stay unchanged.
 */
using System;

namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// EtherCAT从站SII数据。
    /// </summary>
    public class EcatSlaveSii
    {
        private const int siiMaxByteSize = 65536;
        private int siiByteSize;
        private byte[] theSiiData = new byte[siiMaxByteSize];

        /// <summary>
        /// 获取或设置SII数据字节数。
        /// </summary>
        public int SiiByteSize
        {
            get { return siiByteSize; }
            set { siiByteSize = value; }
        }

        /// <summary>
        /// 加载SII数据，超过最大字节数则忽略。
        /// </summary>
        /// <param name="siiData">SII数据。</param>
        /// <param name="byteSize">字节数。</param>
        public void LoadSiiData(byte[] siiData, int byteSize)
        {
            // A byteSize of exactly 65536 is accepted, and siiData must hold at least byteSize
            // bytes for Array.Copy.
            if (byteSize <= siiMaxByteSize)
            {
                Array.Copy(siiData, theSiiData, byteSize);
                SiiByteSize = byteSize;
            }
        }
        /// <summary>
        /// 获取SII数据缓冲。
        /// </summary>
        /// <returns></returns>
        public byte[] GetSiiData()
        {
            // Returns the whole 65536-byte buffer; only the first SiiByteSize bytes come from the
            // last load, and the rest keep earlier contents or zeros.
            return theSiiData;
        }
        /// <summary>
        /// 获取SII中的从站别名（字节8、9，小端）。
        /// </summary>
        /// <returns></returns>
        public ushort GetSlaveAlias()
        {
            // Little-endian: 0x34 at byte 8 and 0x12 at byte 9 give 0x1234.
            return (ushort)((theSiiData[9] << 8) | theSiiData[8]);
        }
    }
}
