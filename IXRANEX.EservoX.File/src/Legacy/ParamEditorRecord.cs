/*
 * Serializes a ParamEditorData tree of parameter groups and parameters into a byte buffer and
 * reads it back, as one record whose head comes from the DataRecordBase helpers. The data part has
 * three pieces: a 32-byte header with the group count, then one 32-byte descriptor per group
 * giving its type, parameter count, item size and offset, then each group's 32-byte parameter
 * items at those offsets. GenerateData writes that layout. ParseData and Bakup_ParseData read the
 * descriptors first, then jump to each group block, checking ranges with CheckRange before
 * copying. Parsing fills only groups and parameters that already exist in the destination object,
 * and the two parse paths differ only in which value fields of a parameter they set.
 */
using System;
using System.Text;
using IXRANEX.EservoX.Data.Legacy;

namespace IXRANEX.EservoX.File.Legacy
{
    public class ParamEditorRecord : DataRecordBase
    {
        /// <summary>
        /// Writes the common record head with a one-element array holding 4 and returns what
        /// GenerateRecordHead returns. IsParamEditorRecord tests the parsed head for the same
        /// value, so the two must change together.
        /// </summary>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            uint[] recordLength = new uint[1];

            recordLength[0] = 4;

            return GenerateRecordHead(fileBuffer, dataIndex, recordLength);
        }

        /// <summary>
        /// Parses the record head at dataIndex and reports whether its first value equals the 4
        /// written by GenerateHead.
        /// </summary>
        public bool IsParamEditorRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] recordType = new uint[1];
            ParseRecordHead(fileBuffer, dataIndex, recordType);

            int index = 0;
            return (recordType[index] == 4);
        }

        #region Generate

        /// <summary>
        /// Returns the index just past the last parameter item written. The caller must size
        /// fileBuffer for 32 bytes of header, plus 32 per group descriptor, plus 32 per parameter
        /// item, or Array.Copy throws. Reserved bytes are skipped, not written, so they keep
        /// whatever the buffer already holds.
        /// </summary>
        public int GenerateData(byte[] fileBuffer, int dataIndex, ParamEditorData srcData)
        {
            uint groupCount = (uint)srcData.GroupCount;

            byte[] opValueBuff = BitConverter.GetBytes(groupCount);
            Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
            dataIndex += 4;

            opValueBuff = BitConverter.GetBytes(32);          // 每项参数配置的长度
            Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
            dataIndex += 4;

            dataIndex += 24;	//	预留

            uint groupOffset = 0;	//	Group Data 相对于 Data地址的偏移
            uint groupLength = 0;
            ParamGroupData paramGroupData;

            // Group types are fetched once and reused by both loops, so descriptors and data
            // blocks come out in the same order and each descriptor's offset points at its own
            // block.
            uint[] groupsType = srcData.GetGroupsType();
            for (uint i = 0; i < groupCount; ++i)
            {
                paramGroupData = srcData.GetParamGroupData(groupsType[i]);

                opValueBuff = BitConverter.GetBytes(groupsType[i]);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
                dataIndex += 4;

                opValueBuff = BitConverter.GetBytes(paramGroupData.ParamCount);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
                dataIndex += 4;

                opValueBuff = BitConverter.GetBytes(32);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
                dataIndex += 4;

                opValueBuff = BitConverter.GetBytes(groupOffset);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
                dataIndex += 4;

                // 16 reserved bytes close the 32-byte descriptor.
                dataIndex += 16;

                // Offsets count from the end of the descriptor table; for example, groups of 3 and
                // 5 parameters get offsets 0 and 96. ParamCount must match the number of addresses
                // GenerateGroupData writes, or later offsets no longer point at their blocks.
                groupLength = (uint)(paramGroupData.ParamCount * 32);
                groupOffset += groupLength;
            }

            for (uint i = 0; i < groupCount; ++i)
            {
                paramGroupData = srcData.GetParamGroupData(groupsType[i]);

                dataIndex = GenerateGroupData(fileBuffer, dataIndex, paramGroupData);
            }

            return dataIndex;
        }

        /// <summary>
        /// Writes one 32-byte item per address from GetParamsAddress, in that order, and returns
        /// the index past the last item.
        /// </summary>
        private int GenerateGroupData(byte[] fileBuffer, int dataIndex, ParamGroupData groupData)
        {
            uint[] paramAddressArray = groupData.GetParamsAddress();
            ParamData paramData;
            byte[] opValueBuff = new byte[4];
            foreach (uint paramAddress in paramAddressArray)
            {
                paramData = groupData.GetParamData(paramAddress);

                opValueBuff = BitConverter.GetBytes(paramData.Address);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, opValueBuff.Length);
                dataIndex += 4;

                // Only the first byte of each of these four values is kept; with BitConverter on a
                // little-endian machine that is the low byte.
                opValueBuff = BitConverter.GetBytes(paramData.Length);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, 1);
                dataIndex++;

                opValueBuff = BitConverter.GetBytes(paramData.Valid);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, 1);
                dataIndex++;

                opValueBuff = BitConverter.GetBytes(paramData.ParamValueValid);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, 1);
                dataIndex++;
                opValueBuff = BitConverter.GetBytes(paramData.SettingValueValid);
                Array.Copy(opValueBuff, 0, fileBuffer, dataIndex, 1);
                dataIndex++;

                // Each value has a 4-byte slot but Length bytes are copied, so a Length above 4
                // would spill into the next slot; slot bytes past Length keep what the buffer
                // held.
                Array.Copy(paramData.ParamValue, 0, fileBuffer, dataIndex, paramData.Length);
                dataIndex += 4;
                Array.Copy(paramData.SettingValue, 0, fileBuffer, dataIndex, paramData.Length);
                dataIndex += 4;

                // 16 reserved bytes make the item 32 bytes long, matching the item size written in
                // the descriptors.
                dataIndex += 16;
            }

            return dataIndex;
        }

        #endregion Generate

        #region Parse

        /// <summary>
        /// Returns the start of the last group block it parsed, or the end of the descriptor table
        /// when there are no groups, rather than the end of the items.
        /// </summary>
        public int ParseData(byte[] fileBuffer, int dataIndex, ParamEditorData desData)
        {
            // 参数组的组数
            uint groupCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            // dataIndex + 28 is the start of the descriptor table, 32 bytes after the record data
            // start, so this rejects a group count whose descriptors would run past the buffer
            // before any arrays are sized from it.
            CheckRange(fileBuffer, dataIndex + 28L, groupCount, 32);
            // 每一个参数配置数据的长度
            BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //	预留
            dataIndex += 24;

            uint[] groupTypes = new uint[groupCount];
            uint[] groupOffsets = new uint[groupCount];
            uint[] paramItemLengths = new uint[groupCount];
            uint[] groupLengths = new uint[groupCount];
            for (uint i = 0; i < groupCount; ++i)
            {
                groupTypes[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                // This descriptor field holds the group's parameter count; it is kept as
                // groupLengths and used as the item count.
                groupLengths[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                paramItemLengths[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                groupOffsets[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //	预留
                dataIndex += 16;
            }

            // Descriptor offsets are relative to this point, matching how GenerateData computes
            // them.
            int groupBase = dataIndex;

            for (uint i = 0; i < groupCount; ++i)
            {
                // With a zero count this only checks that the block start lies within the buffer,
                // which also keeps the int cast below in range.
                CheckRange(fileBuffer, groupBase + (long)groupOffsets[i], 0, 0);
                dataIndex = groupBase + (int)groupOffsets[i];
                ParseGroupData(fileBuffer, dataIndex, groupTypes[i], groupLengths[i], (int)paramItemLengths[i], desData);
            }

            return dataIndex;
        }

        /// <summary>
        /// Groups whose type the destination does not know are skipped; since each group is reached
        /// through its own offset, skipping one does not shift the rest.
        /// </summary>
        private void ParseGroupData(byte[] fileBuffer, int dataIndex, uint groupType, uint groupLength, int paramItemLength, ParamEditorData desData)
        {
            ParamGroupData groupData = desData.GetParamGroupData(groupType);
            if (groupData == null)
                return;

            // Runs before the scratch item is allocated. A negative item size (a stored value
            // above int.MaxValue after the cast) or a count too large for the remaining bytes
            // throws the FileCheckError text instead of reading past the buffer.
            CheckRange(fileBuffer, dataIndex, groupLength, paramItemLength);

            uint paramAddress;
            ParamData paramData;
            byte[] paramItemData = new byte[paramItemLength];

            for (uint i = 0; i < groupLength; ++i)
            {
                // Each item is copied into one reused scratch array. Its first 4 bytes give the
                // address used to find the target parameter, and a null result is ignored by
                // ParseParamItemData.
                Array.Copy(fileBuffer, dataIndex, paramItemData, 0, paramItemLength);
                dataIndex += paramItemLength;

                paramAddress = BitConverter.ToUInt32(paramItemData, 0);

                paramData = groupData.GetParamData(paramAddress);

                ParseParamItemData(paramData, paramItemData);
            }
        }

        /// <summary>
        /// Reads an item laid out as GenerateGroupData writes it: address at 0, length at 4, flags
        /// at 5 to 7, values at 8 and 12. The item must hold at least 8 + paramData.Length bytes or
        /// the copy throws.
        /// </summary>
        private void ParseParamItemData(ParamData paramData, byte[] paramItemData)
        {
            if (paramData == null)
                return;

            int index = 0;

            BitConverter.ToUInt32(paramItemData, index);
            index += 4;

            // The stored length byte is skipped; the copy size comes from the existing
            // ParamData.Length.
            index += 1;

            paramData.Valid = paramItemData[index++];
            paramData.ParamValueValid = paramItemData[index++];
            // SettingValueValid is set from ParamValueValid, and the stored byte at offset 7 is
            // skipped next.
            paramData.SettingValueValid = paramData.ParamValueValid;

            index += 1;

            // Both values are filled from the slot at offset 8; the slot at offset 12 is not read
            // here.
            Array.Copy(paramItemData, index, paramData.ParamValue, 0, paramData.Length);
            Array.Copy(paramItemData, index, paramData.SettingValue, 0, paramData.Length);

            index += 4;
            index += 4;
            index += 16;
        }

        /// <summary>
        /// Throws unless offset is within 0..buffer.Length, itemLength is non-negative, and
        /// itemCount × itemLength bytes fit after offset. Doing the product in long keeps a count
        /// up to uint.MaxValue times 32 from overflowing. Example: with a 1000-byte buffer and
        /// offset 968, 2 items of 32 need 64 bytes but only 32 remain, so it throws.
        /// </summary>
        private static void CheckRange(byte[] buffer, long offset, long itemCount, long itemLength)
        {
            if (offset < 0 || offset > buffer.Length || itemLength < 0 || itemCount * itemLength > buffer.Length - offset)
                throw new System.Exception(ServoFileHelper.GetString("FileCheckError"));
        }

        #endregion Parse

        #region Bakup_Parse

        /// <summary>
        /// Uses the same layout, range checks and return value as ParseData; only the per-item step
        /// differs.
        /// </summary>
        public int Bakup_ParseData(byte[] fileBuffer, int dataIndex, ParamEditorData desData)
        {
            // 参数组的组数
            uint groupCount = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            CheckRange(fileBuffer, dataIndex + 28L, groupCount, 32);
            // 每一个参数配置数据的长度
            BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;

            //	预留
            dataIndex += 24;

            uint[] groupTypes = new uint[groupCount];
            uint[] groupOffsets = new uint[groupCount];
            uint[] paramItemLengths = new uint[groupCount];
            uint[] groupLengths = new uint[groupCount];
            for (uint i = 0; i < groupCount; ++i)
            {
                groupTypes[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                groupLengths[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                paramItemLengths[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                groupOffsets[i] = BitConverter.ToUInt32(fileBuffer, dataIndex);
                dataIndex += 4;

                //	预留
                dataIndex += 16;
            }

            int groupBase = dataIndex;

            for (uint i = 0; i < groupCount; ++i)
            {
                CheckRange(fileBuffer, groupBase + (long)groupOffsets[i], 0, 0);
                dataIndex = groupBase + (int)groupOffsets[i];
                Bakup_ParseGroupData(fileBuffer, dataIndex, groupTypes[i], groupLengths[i], (int)paramItemLengths[i], desData);
            }

            return dataIndex;
        }

        private void Bakup_ParseGroupData(byte[] fileBuffer, int dataIndex, uint groupType, uint groupLength, int paramItemLength, ParamEditorData desData)
        {
            ParamGroupData groupData = desData.GetParamGroupData(groupType);
            if (groupData == null)
                return;

            CheckRange(fileBuffer, dataIndex, groupLength, paramItemLength);

            uint paramAddress;
            ParamData paramData;
            byte[] paramItemData = new byte[paramItemLength];

            for (uint i = 0; i < groupLength; ++i)
            {
                Array.Copy(fileBuffer, dataIndex, paramItemData, 0, paramItemLength);
                dataIndex += paramItemLength;

                paramAddress = BitConverter.ToUInt32(paramItemData, 0);

                paramData = groupData.GetParamData(paramAddress);

                Bakup_ParseParamItemData(paramData, paramItemData);
            }
        }

        /// <summary>
        /// Unlike ParseParamItemData, this copies the slot at offset 8 only into SettingValue and
        /// leaves ParamValue as it was; the flag handling is the same.
        /// </summary>
        private void Bakup_ParseParamItemData(ParamData paramData, byte[] paramItemData)
        {
            if (paramData == null)
                return;

            int index = 0;

            BitConverter.ToUInt32(paramItemData, index);
            index += 4;

            index += 1;

            paramData.Valid = paramItemData[index++];
            paramData.ParamValueValid = paramItemData[index++];
            paramData.SettingValueValid = paramData.ParamValueValid;

            index += 1;

            Array.Copy(paramItemData, index, paramData.SettingValue, 0, paramData.Length);

            index += 4;
            index += 4;
            index += 16;
        }

        #endregion Bakup_Parse
    }
}
