/*
 * Holds a 100-byte drive identification buffer and reads five 16-bit values at fixed byte offsets
 * from it. SlaveDrive.LoadDriveData writes the same offsets, so the two must stay in step.
 */
using System;

namespace IXRANEX.EservoX.Data
{
    [System.Serializable]
    public class DriveIdData
    {
        private int bufferSize = 100;
        private byte[] buffer = new byte[100];

        public ushort Pn1327
        {
            // BitConverter uses the machine's byte order, the same order GetBytes used when the
            // value was written.
            get { return BitConverter.ToUInt16(buffer, 54); }
        }
        public ushort Pn1330
        {
            get { return BitConverter.ToUInt16(buffer, 60); }
        }
        public ushort Pn1333
        {
            get { return BitConverter.ToUInt16(buffer, 66); }
        }
        public ushort Pn1334
        {
            get { return BitConverter.ToUInt16(buffer, 68); }
        }
        public ushort Pn1335
        {
            get { return BitConverter.ToUInt16(buffer, 70); }
        }
        public int BufferSize
        {
            // Reports the fixed 100 even after Buffer has been replaced with an array of another
            // length.
            get { return bufferSize; }
        }
        public byte[] Buffer
        {
            get { return buffer; }
            // A replacement array must be at least 72 bytes long so that the read at offset 70
            // stays in range.
            set { buffer = value; }
        }
    }
}
