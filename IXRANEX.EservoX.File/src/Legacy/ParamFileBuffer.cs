/*
 * Holds a byte array sized at construction, plus a separately set count of the bytes in use.
 */
namespace IXRANEX.EservoX.File.Legacy
{
    public class ParamFileBuffer
    {
        private byte[] data;
        private int dataByteSize;

        public byte[] Data { get { return data; } }
        public int DataByteSize { get { return dataByteSize; } set { dataByteSize = value; } }

        public ParamFileBuffer(int byteSize)
        {
            data = new byte[byteSize];
        }
    }
}
