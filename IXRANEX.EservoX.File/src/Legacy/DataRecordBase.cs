/*
 * Writes and reads a 32-byte record head: a 4-byte uint record type followed by 28 reserved bytes.
 * Both methods return the offset just past the head, for example 64 in, 96 out.
 */
using System;
using System.Text;

namespace IXRANEX.EservoX.File.Legacy
{
    public class DataRecordBase
    {
        public int GenerateRecordHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int i = 0;

            //索引类型
            byte[] temp = BitConverter.GetBytes(info[i++]);
            // BitConverter uses the machine's byte order. The reserved bytes are skipped, not
            // written.
            Array.Copy(temp, 0, fileBuffer, dataIndex, temp.Length);
            dataIndex += 4;

            //预留
            dataIndex += 28;

            return dataIndex;
        }

        public int ParseRecordHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int i = 0;

            //索引类型
            info[i++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //预留
            dataIndex += 28;

            return dataIndex;
        }
    }
}
