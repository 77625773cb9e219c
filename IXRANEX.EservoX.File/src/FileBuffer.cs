/*
 * Holds file contents in a fixed 32 MiB array (33554432 bytes), with DataByteSize marking how many
 * leading bytes are valid.
 */
namespace IXRANEX.EservoX.File
{
    public class FileBuffer
    {
        private byte[] data = new byte[33554432];
        private int dataByteSize;

        public byte[] Data
        {
            get { return data; }
        }

        public int DataByteSize
        {
            get { return dataByteSize; }
            set { dataByteSize = value; }
        }


    }
}
