/*
 * Lays out an index list in a byte buffer as a chain of 32-byte blocks: a record head with type 1,
 * a list head with two counts, then index items of three uints each. Every method takes a start
 * offset and returns the offset just past what it handled, so calls chain by passing each return
 * value to the next. For example, a head at 0 puts the list head at 32 and the first item at 64.
 * Reserved bytes are skipped without being written.
 */
using System;
using System.Text;

namespace IXRANEX.EservoX.File.Legacy
{
    public class IndexListRecord : DataRecordBase 
    {
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            // Type 1 marks an index list record, and IsIndexListRecord checks for the same value.
            uint[] info = new uint[] { 1};
            return GenerateRecordHead(fileBuffer, dataIndex, info);
        }

        public bool IsIndexListRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] info = new uint[1];

            ParseRecordHead(fileBuffer, dataIndex, info);

            int i = 0;
            return info[i] == 1;
        }

        /// <summary>
        /// info needs at least two entries, the available index count and then the data record
        /// count; fewer throws IndexOutOfRangeException.
        /// </summary>
        public int AddRecordIndexListHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int i = 0;

            //可用索引总数
            byte[] temp = BitConverter.GetBytes(info[i++]);
            Array.Copy(temp, 0, fileBuffer, dataIndex, temp.Length);
            dataIndex += 4;

            //数据记录总数目
            temp = BitConverter.GetBytes(info[i++]);
            Array.Copy(temp, 0, fileBuffer, dataIndex, temp.Length);
            dataIndex += 4;

            //预留
            dataIndex += 24;

            return dataIndex;
        }

        public int ParseRecordIndexListHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int i = 0;

            //可用索引总数
            info[i++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //数据记录总数目
            info[i++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //预留
            dataIndex += 24;

            return dataIndex;
        }

        /// <summary>
        /// itemInfo needs at least three entries, in the order record type, data record count,
        /// record index. The 12 written bytes and 20 reserved bytes keep each item at 32 bytes.
        /// </summary>
        public int AddRecordIndexItem(byte[] fileBuffer, int dataIndex, uint[] itemInfo)
        {
            int i = 0;

            //索引条目的记录类型
            byte[] temp = BitConverter.GetBytes(itemInfo[i++]);
            Array.Copy(temp, 0, fileBuffer, dataIndex, temp.Length);
            dataIndex += 4;

            //索引条目的数据记录个数
            temp = BitConverter.GetBytes(itemInfo[i++]);
            Array.Copy(temp, 0, fileBuffer, dataIndex, temp.Length);
            dataIndex += 4;

            //索引条目的数据记录的索引
            temp = BitConverter.GetBytes(itemInfo[i++]);
            Array.Copy(temp, 0, fileBuffer, dataIndex, temp.Length);
            dataIndex += 4;

            //预留
            dataIndex += 20;

            return dataIndex;
        }

        public int ParseRecordIndexItem(byte[] fileBuffer, int dataIndex, uint[] itemInfo)
        {
            int i = 0;

            //索引条目的记录类型
            itemInfo[i++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //索引条目的数据记录个数
            itemInfo[i++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
             dataIndex += 4;

            //索引条目的数据记录的索引
             itemInfo[i++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
          dataIndex += 4;

            //预留
          dataIndex += 20;

            return dataIndex;
        }
    }
}
