/*
 * Saves a drive's parameter values and model identity to a binary file and loads them back,
 * accepting both its own layout and an older record-based layout. Save builds a 1024-byte header,
 * a block index and two blocks (drive model, parameter entries) in a 256 KiB buffer. It then
 * stores a CRC32 of the plaintext, encrypts everything after the header and writes the file. Load
 * reads the whole file, picks a parser from the 32-byte ID at offset 32, and decrypts and verifies
 * before applying values. Both directions turn any failure into one save-fail or load-fail
 * exception that carries the inner message.
 */
using System;
using System.Text;
using System.IO;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.MathHelper;
using IXRANEX.Exception;
using IXRANEX.EservoX.Data.Legacy;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace IXRANEX.EservoX.File.Legacy
{
    /// <summary>
    /// 描述：
    /// 驱动器数据存放为文件(参数硬盘备份)类；
    /// 
    /// 功能：
    /// 实现 驱动器数据(参数) 存放为文件(参数硬盘备份) 供查看及以后恢复；
    /// 
    /// 说明：
    /// 1，文件名的扩展名约定为 ".ped" ；
    /// 
    /// </summary>
    public class ParamEditorFile
    {
        /// <summary>
        /// Four version bytes written at header offset 68; Load reads that field back but compares
        /// only the file version, not this one.
        /// </summary>
        private static byte[] theEservoVersion = { 1, 9, 9, 0 }; // EservoX.V1.9.9.0
        /// <summary>
        /// File format version stored at header offset 64; Load rejects a file whose four bytes
        /// differ from these in any position.
        /// </summary>
        private static byte[] theFileVersion = { 1, 0, 0, 0 };

        private const string theFileExtension = ".ped";
        private const string theFileID = "# Eservo Parameters File #";
        /// <summary>
        /// 256 KiB work buffer used in both directions; it bounds the size Save can build and the
        /// largest file Load accepts.
        /// </summary>
        private const int theBufferSize = 256 * 1024;

        /// <summary>
        /// Copies the ASCII ID into the start of buffer; a buffer shorter than the ID is left
        /// untouched.
        /// </summary>
        private static void GetFileID(byte[] buffer)
        {
            byte[] aFileID = Encoding.ASCII.GetBytes(theFileID);
            if (aFileID.Length <= buffer.Length)
            {
                Array.Copy(aFileID, buffer, aFileID.Length);
            }
        }

        /// <summary>
        /// Compares only as many bytes as the ID itself has, so trailing bytes in the 32-byte field
        /// are ignored; input shorter than the ID gives false.
        /// </summary>
        private static bool MatchFileID(byte[] fileID_ToCheck)
        {
            byte[] aFileID = Encoding.ASCII.GetBytes(theFileID);
            if (fileID_ToCheck.Length < aFileID.Length)
            {
                return false;
            }

            bool aRet = true;
            for (int i = 0; i < aFileID.Length; i++)
            {
                if (aFileID[i] != fileID_ToCheck[i])
                {
                    aRet = false;
                    break;
                }
            }
            return aRet;
        }

        private static bool MatchFileID_Legacy(byte[] fileID_ToCheck)
        {
            return ServoFileHelper.CheckIdentifyCode(fileID_ToCheck);
        }

        /// <summary>获取文件扩展名</summary>
        public static string GetFileExtension()
        {
            return theFileExtension;
        }

        /// <summary>判断文件完整路径名是否为 ParamEditorFile 处理的文件（只从文件完整路径名的扩展名判断）</summary>
        public static bool IsLegalFile(string fileFullName)
        {
            if (string.IsNullOrEmpty(fileFullName))
            {
                return false;
            }

            // Null or empty names give false; string.Equals here is ordinal and case-sensitive, so
            // "a.PED" also gives false, and the file content is never examined.
            return string.Equals(System.IO.Path.GetExtension(fileFullName), theFileExtension);
        }

        /// <summary>
        /// 保存驱动器数据(参数)到文件
        /// </summary>
        /// <param name="fileFullName">文件完整路径名</param>
        public static void Save(string fileFullName, DriveInfo drvInfo, ParamEditorDataX data)
        {
            // Declared outside the try so the catch block can close whichever of them was opened.
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                string path = System.IO.Path.GetDirectoryName(fileFullName);
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                // An existing file is copied to name + ".bak", overwriting an older backup, and
                // then deleted, because the stream below opens with CreateNew, which throws if the
                // file still exists.
                if (System.IO.File.Exists(fileFullName))
                {
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    System.IO.File.Delete(fileFullName);
                }

                ParamFileBuffer aFileBuffer = new ParamFileBuffer(theBufferSize);
                Save_CreateFileBuffer(aFileBuffer, drvInfo, data);

                stream = new FileStream(fileFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                writer = new BinaryWriter(stream);
                // Only the first DataByteSize bytes are written; the rest of the 256 KiB buffer is
                // scratch.
                writer.Write(aFileBuffer.Data, 0, aFileBuffer.DataByteSize);
                writer.Close();
                stream.Close();
            }
            catch (System.Exception ex)
            {
                // On any failure the writer and stream are closed, and the error is rethrown as
                // VMSaveParametersFileFailException, using VMMessage when the cause is a
                // VMException.
                if (writer != null)
                {
                    writer.Close();
                }

                if (stream != null)
                {
                    stream.Close();
                }

                string aMsg0 = ex.Message;
                VMException vmEx = ex as VMException;
                if (vmEx != null)
                {
                    aMsg0 = vmEx.VMMessage;
                }
                throw new VMSaveParametersFileFailException(aMsg0);
            }
        }

        /// <summary>
        /// Lays out the whole file in fileBuffer.Data and sets DataByteSize to its length. For n
        /// written parameters: header 0–1023, index header at 1024, two 32-byte index items at
        /// 1056, drive-info block 1120–2143, and a parameter block from 2144 of 96 + 32n bytes.
        /// With n = 10 the file is 2144 + 96 + 320 = 2560 bytes.
        /// </summary>
        private static void Save_CreateFileBuffer(ParamFileBuffer fileBuffer, DriveInfo drvInfo, ParamEditorDataX data)
        {
            // The buffer is pre-filled by FileCryptor.FillRadomNumber, so each reserved or padding
            // byte that is not written below keeps that fill rather than zero.
            int aIdx = 0;
            byte[] aBytes = fileBuffer.Data;

            // 填充随机数据
            FileCryptor.FillRadomNumber(aBytes);

            // 文件头
            aIdx = Save_CreateFileHead(aBytes, aIdx);
            // Save_CreateFileHead returns 1024, so the head-start and block-start values recorded
            // below are both 1024.
            int aFileHeadStartIdx = aIdx;

            int aFileBlockStartIdx = aFileHeadStartIdx;

            // 索引信息
            const int aFileBlockIndexItemsCount = 2;
            const int aFileBlockIndexItemSize = 32;

            // Index header: item count 2 and item size 32, then 24 skipped bytes; Load requires
            // the size to be exactly 32 and the count to be at least 1.
            Array.Copy(BitConverter.GetBytes(aFileBlockIndexItemsCount), 0, aBytes, aIdx, 4);
            aIdx += 4;
            Array.Copy(BitConverter.GetBytes(aFileBlockIndexItemSize), 0, aBytes, aIdx, 4);
            aIdx += 4;
            aIdx += (12 + 12); // Idx+iSize

            // 指针记录下当前索引位置
            int aFileIndexItemIdx = aIdx;

            // 依次记录各块信息
            aIdx += (aFileBlockIndexItemsCount * aFileBlockIndexItemSize);

            // 驱动器信息块
            int aFileDataTag = aIdx;
            // Each block is built before its index item is filled, because an item holds the
            // block's start offset and byte length, which are known only after building.
            aIdx = Save_CreateFileBlock_DriveInfo(aBytes, aIdx, drvInfo);
            int aFileDataSize = aIdx - aFileDataTag;

            // Index item layout: type tag, start, size, then 20 reserved bytes; the tag must equal
            // the one the block itself begins with, since Load checks both.
            Array.Copy(BitConverter.GetBytes(0x1100u), 0, aBytes, aFileIndexItemIdx, 4);
            aFileIndexItemIdx += 4;
            Array.Copy(BitConverter.GetBytes(aFileDataTag), 0, aBytes, aFileIndexItemIdx, 4);
            aFileIndexItemIdx += 4;
            Array.Copy(BitConverter.GetBytes(aFileDataSize), 0, aBytes, aFileIndexItemIdx, 4);
            aFileIndexItemIdx += 4;
            aFileIndexItemIdx += 20; // 保留位

            // 编辑参数和监视参数设置块
            aFileDataTag = aIdx;
            aIdx = Save_CreateFileBlock_DriveParameters(aBytes, aIdx, data);
            aFileDataSize = aIdx - aFileDataTag;

            Array.Copy(BitConverter.GetBytes(0x1101u), 0, aBytes, aFileIndexItemIdx, 4);
            aFileIndexItemIdx += 4;
            Array.Copy(BitConverter.GetBytes(aFileDataTag), 0, aBytes, aFileIndexItemIdx, 4);
            aFileIndexItemIdx += 4;
            Array.Copy(BitConverter.GetBytes(aFileDataSize), 0, aBytes, aFileIndexItemIdx, 4);
            aFileIndexItemIdx += 4;
            aFileIndexItemIdx += 20; // 保留位

            // 文件尾
            int aFileTailStartIdx = aIdx;
            // Back-fills header fields: total file length at 4 (Load compares it with the bytes
            // read), head size 1024 at 8, and at 416 and 420 the block-area start and its length.
            Array.Copy(BitConverter.GetBytes(aFileTailStartIdx), 0, aBytes, 4, 4);
            Array.Copy(BitConverter.GetBytes(aFileHeadStartIdx), 0, aBytes, 8, 4);
            Array.Copy(BitConverter.GetBytes(aFileBlockStartIdx), 0, aBytes, 416, 4);
            Array.Copy(BitConverter.GetBytes(aIdx - aFileBlockStartIdx), 0, aBytes, 420, 4);

            // 计算文件校验码
            Array.Copy(BitConverter.GetBytes(CRC32.Calculate(aBytes, 4, aFileTailStartIdx - 4)), 0, aBytes, 0, 4);

            // 加密
            byte[] aOutBuffer = new byte[aFileTailStartIdx];
            // The CRC above covers plaintext bytes 4 to the end; only the bytes from 1024 to the
            // end are then encrypted, so the header stays readable for Load's length and tag
            // checks before decrypting.
            FileCryptor.EncryptFile(aBytes, aFileHeadStartIdx, aFileTailStartIdx - aFileHeadStartIdx, aOutBuffer, 0);
            // The encryptor writes into a separate array starting at 0; the result is copied back
            // over the region it came from.
            Array.Copy(aOutBuffer, 0, aBytes, aFileHeadStartIdx, aFileTailStartIdx - aFileHeadStartIdx);

            fileBuffer.DataByteSize = aFileTailStartIdx;
        }

        /// <summary>
        /// Writes the fixed header. Offsets: ID at 32, file version at 64, program version at 68,
        /// crypt tag at 96, key at 100, IV at 128, time text at 288. The fields at 0, 4, 8, 416 and
        /// 420 are left for the caller to fill.
        /// </summary>
        private static int Save_CreateFileHead(byte[] buffer, int dataIdx)
        {
            // 常量定义
            const int aFileHeadSize = 1024;

            // 文件头
            dataIdx += 4; //校验码
            dataIdx += 4; //文件区块总大小
            dataIdx += 4; //文件头位置
            dataIdx += 20; // 保留位

            string aFileID = theFileID;
            byte[] aStrBytes = Encoding.ASCII.GetBytes(aFileID);
            // The field is zeroed first so the bytes after the ID are zero instead of the
            // pre-fill.
            Array.Clear(buffer, dataIdx, 32);
            Array.Copy(aStrBytes, 0, buffer, dataIdx, aStrBytes.Length);
            dataIdx += 32;

            byte[] aFileVersion = theFileVersion;
            Array.Copy(aFileVersion, 0, buffer, dataIdx, aFileVersion.Length);
            dataIdx += 4;

            Array.Copy(theEservoVersion, 0, buffer, dataIdx, theEservoVersion.Length);
            dataIdx += 4;

            dataIdx += 24; // 保留位

            // 加密信息
            aStrBytes = BitConverter.GetBytes(257u);
            Array.Copy(aStrBytes, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            byte[] aKey = new byte[16];
            byte[] aIV = new byte[16];
            FileCryptor.GetFileBlockCryptInfo(aKey, aIV);
            Array.Copy(aKey, 0, buffer, dataIdx, aKey.Length);
            dataIdx += 16;
            dataIdx += 12;
            Array.Copy(aIV, 0, buffer, dataIdx, aIV.Length);
            dataIdx += 16;
            dataIdx += 16; // 保留位

            // 填充位
            dataIdx += 128;

            // 文件时间
            string aFileTime = DateTime.Now.ToString();
            aStrBytes = Encoding.ASCII.GetBytes(aFileTime);
            Array.Clear(buffer, dataIdx, 32);
            Array.Copy(aStrBytes, 0, buffer, dataIdx, aStrBytes.Length);
            dataIdx += 32;

            dataIdx += 96; // 保留位
            dataIdx += 4; // 文件区块总数
            dataIdx += 4; // 文件头尾之间索引项的总大小

            // Padding is measured against the absolute offset 1024, so the return value is 1024
            // whatever dataIdx was passed in.
            dataIdx += (aFileHeadSize - dataIdx); // 填充位
            return dataIdx;
        }

        /// <summary>
        /// Writes a 1024-byte drive-model block: tag 0x1100 at +0, kind 1000 at +32, and five
        /// 16-bit values at +68, +74, +80, +82 and +84, followed by reserved bytes and 928 bytes of
        /// fill. Load_ParseFileBlock_DriveInfo reads the same offsets.
        /// </summary>
        private static int Save_CreateFileBlock_DriveInfo(byte[] buffer, int dataIdx, DriveInfo drvInfo)
        {
            int aIdx0 = dataIdx;
            Array.Copy(BitConverter.GetBytes(0x1100u), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            aIdx0 += 28; // 保留位

            Array.Copy(BitConverter.GetBytes(1000u), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            aIdx0 += 28; // 保留位

            aIdx0 += 2;
            aIdx0 += 2;

            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1327), 0, buffer, aIdx0, 2);
            aIdx0 += 2;

            aIdx0 += 2;
            aIdx0 += 2;

            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1330), 0, buffer, aIdx0, 2);
            aIdx0 += 2;

            aIdx0 += 2;
            aIdx0 += 2;

            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1333), 0, buffer, aIdx0, 2);
            aIdx0 += 2;

            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1334), 0, buffer, aIdx0, 2);
            aIdx0 += 2;

            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1335), 0, buffer, aIdx0, 2);
            aIdx0 += 2;

            aIdx0 += 10; // 保留位

            const int aFillDataSize = 928;
            aIdx0 += aFillDataSize;

            return aIdx0;
        }

        /// <summary>
        /// Writes the parameter block: tag 0x1101, a 32-byte group header, then a 32-byte entry
        /// header (entry type 0x2000, data.ParamCount, entry size 32 twice) and one 32-byte entry
        /// per parameter found. It returns the start plus 96 plus 32 times the entries written.
        /// </summary>
        private static int Save_CreateFileBlock_DriveParameters(byte[] buffer, int dataIdx, ParamEditorDataX data)
        {
            int aIdx0 = dataIdx;
            Array.Copy(BitConverter.GetBytes(0x1101u), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            aIdx0 += 28; // 保留位

            const int aGroupCount = 1;
            Array.Copy(BitConverter.GetBytes(aGroupCount), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            const int aGroupEntryHeadSize = 32;
            Array.Copy(BitConverter.GetBytes(aGroupCount), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            aIdx0 += (8 + 8 + 8); // 保留位

            Array.Copy(BitConverter.GetBytes(0x2000u), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            Array.Copy(BitConverter.GetBytes(data.ParamCount), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            const int aEntryHeadSize = 32;
            Array.Copy(BitConverter.GetBytes(aEntryHeadSize), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            Array.Copy(BitConverter.GetBytes(aEntryHeadSize), 0, buffer, aIdx0, 4);
            aIdx0 += 4;
            aIdx0 += (8 + 8); // 保留位

            ParamDataX aPnObj = null;
            ushort aPnAddr = 0;
            // Addresses are taken from GetPnAddrItems by position up to ParamCount, so that array
            // must hold at least ParamCount items.
            ushort[] aPnAddrArr = data.GetPnAddrItems();
            int aParamCount = data.ParamCount;
            for (int i = 0; i < aParamCount; i++)
            {
                aPnAddr = aPnAddrArr[i];
                aPnObj = data.GetParam(aPnAddr);
                // An address with no object writes no entry and does not advance the index, so the
                // written entries stay contiguous.
                if (aPnObj != null)
                {
                    Save_CreateFileBlock_VendorParameter(buffer, aIdx0, aPnObj);
                    // Advances by the fixed 32 instead of the returned index; the entry writer
                    // fills exactly 32 bytes, so the two agree.
                    aIdx0 += aEntryHeadSize;
                }
            }

            return aIdx0;
        }

        /// <summary>
        /// Entry layout in 32 bytes: address at +0, ByteSize at +4, CtrlWord at +8, four bytes each
        /// of NowBuffer, SetBuffer and BakBuffer at +12, +16 and +20, reserved +24 to +31. Each
        /// value buffer must hold at least 4 bytes or Array.Copy throws.
        /// </summary>
        private static int Save_CreateFileBlock_VendorParameter(byte[] buffer, int dataIdx, ParamDataX data)
        {
            // Widened to uint so the address fills 4 bytes; Load reads it with ToUInt32 and
            // truncates it back to ushort.
            Array.Copy(BitConverter.GetBytes((uint)data.PnAddr), 0, buffer, dataIdx, 4);
            dataIdx += 4;

            Array.Copy(BitConverter.GetBytes(data.ByteSize), 0, buffer, dataIdx, 4);
            dataIdx += 4;

            Array.Copy(BitConverter.GetBytes(data.CtrlWord), 0, buffer, dataIdx, 4);
            dataIdx += 4;

            Array.Copy(data.NowBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            Array.Copy(data.SetBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            Array.Copy(data.BakBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            dataIdx += 8; // 保留位

            return dataIdx;
        }

        /// <summary>
        /// 把文件存储的数据区载入内存
        /// </summary>
        /// <param name="fileFullName">文件完整路径名</param>
        public static void Load(string fileFullName, DriveInfo drvInfo, ParamEditorDataX data)
        {
            FileStream stream = null;
            BinaryReader reader = null;
            try
            {
                // A missing file raises VMLoadFileLostException, which the catch below rewraps
                // like any other error.
                if (!System.IO.File.Exists(fileFullName))
                {
                    throw new VMLoadFileLostException(fileFullName);
                }

                ParamFileBuffer aFileBuffer = new ParamFileBuffer(theBufferSize);
                System.IO.FileInfo aFileInfo = new System.IO.FileInfo(fileFullName);
                // Files over 256 KiB and files under 512 bytes are both rejected with the oversize
                // exception.
                if (aFileInfo.Length > aFileBuffer.Data.Length
                    || aFileInfo.Length < 512)
                {
                    throw new VMLoadFileOversizeException(fileFullName);
                }

                int aReadLen = (int)aFileInfo.Length;
                stream = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                reader = new BinaryReader(stream);
                // DataByteSize keeps the count Read actually returned, which the header's length
                // field must later equal.
                aFileBuffer.DataByteSize = reader.Read(aFileBuffer.Data, 0, aReadLen);
                reader.Close();
                stream.Close();

                // Both formats are recognised by the 32 bytes at offset 32: the current ID is
                // tried first, then the older one through ServoFileHelper.CheckIdentifyCode; a
                // file matching neither raises a check error.
                byte[] aFileID = new byte[32];
                Array.Copy(aFileBuffer.Data, 32, aFileID, 0, 32);
                if (MatchFileID(aFileID))
                {
                    Load_ParseFileBuffer(aFileBuffer, drvInfo, data);
                }
                else if (MatchFileID_Legacy(aFileID))
                {
                    // The older layout is handed to ServoFileHelper.Load with the file name and
                    // buffer and then parsed from offset 0; drvInfo is not consulted on this path.
                    ServoFileHelper.Load(fileFullName, aFileBuffer.Data);
                    Load_ParseParamEditorData_Legacy(aFileBuffer.Data, data);
                }
                else
                {
                    throw new VMLoadFileCheckErrorException(fileFullName);
                }
            }
            catch (System.Exception ex)
            {
                // Closes the reader and stream as Save does and rethrows as
                // VMLoadParametersFileFailException, preferring VMMessage.
                if (reader != null)
                {
                    reader.Close();
                }

                if (stream != null)
                {
                    stream.Close();
                }

                string aMsg0 = ex.Message;
                VMException vmEx = ex as VMException;
                if (vmEx != null)
                {
                    aMsg0 = vmEx.VMMessage;
                }
                throw new VMLoadParametersFileFailException(aMsg0);
            }
        }

        /// <summary>
        /// Walks four record headers in order (index-list head, index-list header, one index item,
        /// editor record head). Each parser takes the position and returns the next one, and
        /// parameter groups are parsed from where the last header ends. The uint[8] arrays receive
        /// header values that are not used further here.
        /// </summary>
        private static void Load_ParseParamEditorData_Legacy(byte[] buffer, ParamEditorDataX data)
        {
            IndexListRecord aListRd = new IndexListRecord();
            ParamEditorRecord aParamEditorRd = new ParamEditorRecord();

            int aDataIdx = 0;
            uint[] aPara0 = new uint[8];
            aDataIdx = aListRd.ParseRecordHead(buffer, aDataIdx, aPara0);

            uint[] aPara1 = new uint[8];
            aDataIdx = aListRd.ParseRecordIndexListHead(buffer, aDataIdx, aPara1);

            uint[] aPara2 = new uint[8];
            aDataIdx = aListRd.ParseRecordIndexItem(buffer, aDataIdx, aPara2);

            uint[] aPara3 = new uint[8];
            aDataIdx = aParamEditorRd.ParseRecordHead(buffer, aDataIdx, aPara3);

            Load_ParseFileBlock_Legacy(buffer, aDataIdx, data);
        }

        /// <summary>
        /// Reads a 32-byte group header and checks that count × 32 bytes of group descriptors fit.
        /// It then reads each descriptor: type, entry count, entry size, record size. Each group is
        /// parsed from the descriptor end plus that group's record size. The return value is the
        /// start of the last group parsed, or the descriptor end when the count is 0.
        /// </summary>
        public static int Load_ParseFileBlock_Legacy(byte[] buffer, int dataIdx, ParamEditorDataX data)
        {
            int aIdx0 = dataIdx;
            uint aGroupCount = BitConverter.ToUInt32(buffer, aIdx0);
            aIdx0 += 4;
            uint aGroupEntryHeadSize = BitConverter.ToUInt32(buffer, aIdx0);
            aIdx0 += 4;
            aIdx0 += (8 + 8 + 8); // 保留位

            // The check uses long arithmetic so a huge count cannot overflow, and it runs before
            // the four arrays are sized from that count.
            if ((long)aGroupCount * 32L > (long)buffer.Length - aIdx0)
            {
                throw new VMLoadFileCheckErrorException();
            }

            uint[] aSubRd_RecordType = new uint[aGroupCount];
            uint[] aSubRd_RecordSize = new uint[aGroupCount];
            uint[] aSubRd_RecordEntryHeadSize = new uint[aGroupCount];
            uint[] aSubRd_RecordEntryCount = new uint[aGroupCount];
            uint aGroupIdx = 0;
            for (; aGroupIdx < aGroupCount; aGroupIdx++)
            {
                aSubRd_RecordType[aGroupIdx] = BitConverter.ToUInt32(buffer, aIdx0);
                aIdx0 += 4;
                aSubRd_RecordEntryCount[aGroupIdx] = BitConverter.ToUInt32(buffer, aIdx0);
                aIdx0 += 4;
                aSubRd_RecordEntryHeadSize[aGroupIdx] = BitConverter.ToUInt32(buffer, aIdx0);
                aIdx0 += 4;
                aSubRd_RecordSize[aGroupIdx] = BitConverter.ToUInt32(buffer, aIdx0);
                aIdx0 += 4;
                aIdx0 += (8 + 8); // 保留位
            }

            int aIdx1 = aIdx0;
            for (aGroupIdx = 0; aGroupIdx < aGroupCount; aGroupIdx++)
            {
                aIdx0 = aIdx1 + (int)aSubRd_RecordSize[aGroupIdx];
                Load_ParseGroup_Legacy(buffer, aIdx0, aSubRd_RecordType[aGroupIdx], aSubRd_RecordEntryCount[aGroupIdx], (int)aSubRd_RecordEntryHeadSize[aGroupIdx], data);
            }

            return aIdx0;
        }

        /// <summary>
        /// After checking in long arithmetic that groupSize items of paramItemSize bytes fit from
        /// dataIdx, copies each item into one reused buffer. Its first 4 bytes, truncated to
        /// ushort, pick the parameter; unknown addresses are skipped, and groupType is not
        /// examined.
        /// </summary>
        private static void Load_ParseGroup_Legacy(byte[] buffer, int dataIdx, uint groupType, uint groupSize, int paramItemSize, ParamEditorDataX data)
        {
            if (paramItemSize < 0 || dataIdx < 0
                || (long)groupSize * paramItemSize > (long)buffer.Length - dataIdx)
            {
                throw new VMLoadFileCheckErrorException();
            }

            byte[] aItemBuffer = new byte[paramItemSize];
            uint aPn;
            ParamDataX aPnObj;

            for (uint i = 0; i < groupSize; i++)
            {
                Array.Copy(buffer, dataIdx, aItemBuffer, 0, paramItemSize);
                dataIdx += paramItemSize;

                // 地址编号
                aPn = BitConverter.ToUInt32(aItemBuffer, 0);
                aPnObj = data.GetParam((ushort)aPn);

                // 实际从硬盘读取查看的参数数据
                if (aPnObj != null)
                {
                    Load_ParseParam_Legacy(aItemBuffer, aPnObj);
                }
            }
        }

        /// <summary>
        /// Applies one older-layout item: address at +0, attribute byte at +4, length byte at +5.
        /// Only when that byte is 1 are values taken: a non-zero byte at +6 marks both the now and
        /// set values valid, +7 is skipped, and ByteSize bytes from +8 go into SetBuffer. Any other
        /// length leaves paramData unchanged.
        /// </summary>
        private static void Load_ParseParam_Legacy(byte[] buffer, ParamDataX paramData)
        {
            int aIdx = 0;

            // 地址编号
            BitConverter.ToUInt32(buffer, aIdx);
            aIdx += 4;

            // 属性
            aIdx++;

            // 数值长度
            byte aParamBitCount = buffer[aIdx];
            aIdx++;
            if (aParamBitCount == 1)
            {
                paramData.NowValueIsValid =
                (buffer[aIdx] == 0x00) ? false : true;
                aIdx++;
                paramData.SetValueIsValid = paramData.NowValueIsValid;
                aIdx++;
                Array.Copy(buffer, aIdx, paramData.SetBuffer, 0, paramData.ByteSize);
                aIdx += 4; //uint
                aIdx += 4; // 启用标志
            }
            else
            {
                aIdx += 10;
            }

            // 状态
            aIdx += 4;
            aIdx += 4;
            aIdx += 4;
            aIdx += 4;
        }

        /// <summary>
        /// Checks and applies a current-format file in this order: header fields, decryption, CRC,
        /// index, blocks. Every failed check throws VMLoadFileCheckErrorException, and no parameter
        /// value changes before the CRC has passed.
        /// </summary>
        private static void Load_ParseFileBuffer(ParamFileBuffer fileBuffer, DriveInfo drvInfo, ParamEditorDataX data)
        {
            // 解析文件
            int aIdx = 0;
            byte[] aBytes = fileBuffer.Data;

            // 文件头
            uint aFileTailTag = BitConverter.ToUInt32(aBytes, aIdx);
            aIdx += 4;

            int aFileLen = BitConverter.ToInt32(aBytes, aIdx);
            aIdx += 4;
            // The length field at offset 4 must equal the bytes read, so a truncated or extended
            // file fails here before any decrypting.
            if (aFileLen != fileBuffer.DataByteSize)
            {
                throw new VMLoadFileCheckErrorException();
            }

            int aFileHeadSize = BitConverter.ToInt32(aBytes, aIdx);
            aIdx += 4;
            if (aFileHeadSize != 1024)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // After the three 4-byte fields, 20 reserved bytes are skipped to reach the ID at
            // offset 32.
            aIdx += (8 + 12);

            byte[] aFileID = new byte[32];
            Array.Copy(aBytes, aIdx, aFileID, 0, 32);
            aIdx += 32;
            if (!MatchFileID(aFileID))
            {
                throw new VMLoadFileCheckErrorException();
            }

            byte[] aFileVersion = new byte[4];
            Array.Copy(aBytes, aIdx, aFileVersion, 0, 4);
            aIdx += 4;
            if (aFileVersion[0] != theFileVersion[0]
                || aFileVersion[1] != theFileVersion[1]
                || aFileVersion[2] != theFileVersion[2]
                || aFileVersion[3] != theFileVersion[3])
            {
                throw new VMLoadFileCheckErrorException();
            }

            byte[] aEservoVersion = new byte[4];
            Array.Copy(aBytes, aIdx, aEservoVersion, 0, 4);
            aIdx += 4;

            aIdx += 24; // 保留位

            // 加密版本
            uint aCryptVersion = BitConverter.ToUInt32(aBytes, aIdx);
            aIdx += 4;
            // Only crypt version 257, the value Save writes, is accepted.
            if (aCryptVersion != 257u)
            {
                throw new VMLoadFileCheckErrorException();
            }
            // Key and IV are read from offsets 100 and 128, mirroring the Save layout.
            byte[] aKey = new byte[16];
            byte[] aIV = new byte[16];
            Array.Copy(aBytes, aIdx, aKey, 0, aKey.Length);
            aIdx += 16;
            aIdx += 12;
            Array.Copy(aBytes, aIdx, aIV, 0, aIV.Length);
            aIdx += 16;
            aIdx += 16; // 保留位

            aIdx += 128;

            // Decodes all 32 bytes of the time field as ASCII, including any trailing zero bytes.
            string aFileTime = Encoding.ASCII.GetString(aBytes, aIdx, 32);
            aIdx += 32;
            if (string.IsNullOrEmpty(aFileTime))
            {
                throw new VMLoadFileCheckErrorException();
            }

            aIdx += 96; // 保留位

            int aBlockTotalCount = BitConverter.ToInt32(aBytes, aIdx);
            aIdx += 4;
            int aIdxSize = BitConverter.ToInt32(aBytes, aIdx);
            aIdx += 4;

            // Moves to the absolute offset 1024, where the encrypted region and the block index
            // start.
            aIdx += (aFileHeadSize - aIdx); // 填充位

            byte[] aOutBuffer = new byte[aFileLen];
            // Decrypts bytes 1024 to aFileLen into a scratch array at the same offset and copies
            // them back; the CRC over bytes 4 to the end must then equal the value at offset 0,
            // which Save computed on plaintext.
            FileCryptor.DecryptFile(aBytes, aFileHeadSize, aFileLen - aFileHeadSize, aOutBuffer, aFileHeadSize);
            Array.Copy(aOutBuffer, aFileHeadSize, aBytes, aFileHeadSize, aFileLen - aFileHeadSize);

            uint aCRC32_InBuffer = CRC32.Calculate(aBytes, 4, aFileLen - 4);
            if (aCRC32_InBuffer != aFileTailTag)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // 文件区块索引
            int aFileIdxLen_UInt = BitConverter.ToInt32(aBytes, aIdx);
            aIdx += 4;
            // Index item count must be at least 1 and item size exactly 32, the values Save
            // writes.
            if (aFileIdxLen_UInt < 1)
            {
                throw new VMLoadFileCheckErrorException();
            }

            int aDataCountPerIdx = BitConverter.ToInt32(aBytes, aIdx);
            aIdx += 4;
            if (aDataCountPerIdx != 32)
            {
                throw new VMLoadFileCheckErrorException();
            }

            aIdx += (12 + 12); // Idx+iSize

            // In long arithmetic, count × 32 index bytes must fit between here and the file end
            // before the count × 3 int array is allocated.
            if ((long)aFileIdxLen_UInt * aDataCountPerIdx > (long)aFileLen - aIdx)
            {
                throw new VMLoadFileCheckErrorException();
            }

            int[] aBlockIdxInfo = new int[aFileIdxLen_UInt * 3];
            aIdx = Load_ParseFileBlock_IndexInfo(aBlockIdxInfo, aFileIdxLen_UInt, aDataCountPerIdx, aBytes, aIdx);

            int aRecordType = 0;
            int aRecordTag = 0;
            int aRecordSize = 0;
            // Each index item moves the cursor to its recorded start, and unknown type tags are
            // skipped. Save lists the drive-info block first, so a model mismatch throws before
            // any parameter is applied.
            for (int i = 0; i < aFileIdxLen_UInt; i++)
            {
                aRecordType = aBlockIdxInfo[i * 3 + 0];
                aRecordTag = aBlockIdxInfo[i * 3 + 1];
                aRecordSize = aBlockIdxInfo[i * 3 + 2];
                aIdx = aRecordTag; // 定位到记录数据解析开始位置 

                if (aRecordType == 0x1100)
                {
                    aIdx = Load_ParseFileBlock_DriveInfo(aBytes, aIdx, aRecordSize, drvInfo);
                }
                else if (aRecordType == 0x1101)
                {
                    aIdx = Load_ParseFileBlock_DriveParameters(aBytes, aIdx, aRecordSize, data);
                }
            }
        }

        /// <summary>解析文件区块索引信息</summary>
        /// <param name="blockIdxInfo">区块索引信息（每项依次为类型、位置、大小）</param>
        /// <param name="blockIdxItemsCount">索引项数</param>
        /// <param name="blockIdxItemSize">索引项大小</param>
        /// <param name="data">文件数据</param>
        /// <param name="dataIdx">开始位置</param>
        /// <returns>解析后的位置</returns>
        private static int Load_ParseFileBlock_IndexInfo(int[] blockIdxInfo, int blockIdxItemsCount,
            int blockIdxItemSize, byte[] data, int dataIdx)
        {
            // Stores the first 12 bytes of each item as type, start and size in three consecutive
            // ints, skips the rest of the item (20 bytes when the size is 32), and returns the
            // position after the last item.
            for (int i = 0; i < blockIdxItemsCount; i++)
            {
                blockIdxInfo[i * 3 + 0] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                blockIdxInfo[i * 3 + 1] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                blockIdxInfo[i * 3 + 2] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                dataIdx += (blockIdxItemSize - 12);
            }
            return dataIdx;
        }

        /// <summary>
        /// Checks tag 0x1100 and kind 1000, reads the five 16-bit values at Save's offsets and
        /// resolves a model with DriveInfoService.GetDriveInfo. An unknown combination is a check
        /// error. A model that compares unequal to drvInfo with != throws a plain Exception, which
        /// Load rewraps as a load failure. drvInfo itself is never modified.
        /// </summary>
        private static int Load_ParseFileBlock_DriveInfo(byte[] buffer, int dataIdx, int dataSize, DriveInfo drvInfo)
        {
            int aIdx0 = dataIdx;
            uint aType = BitConverter.ToUInt32(buffer, aIdx0);
            aIdx0 += 4;
            if (aType != 0x1100u)
            {
                throw new VMLoadFileCheckErrorException();
            }
            aIdx0 += 28; // 保留位

            uint aRdType = BitConverter.ToUInt32(buffer, aIdx0);
            aIdx0 += 4;
            aIdx0 += 28; // 保留位

            if (aRdType == 1000u)
            {
                aIdx0 += 2;
                aIdx0 += 2;
                ushort aPn1327 = BitConverter.ToUInt16(buffer, aIdx0);
                aIdx0 += 2;
                aIdx0 += 2;
                aIdx0 += 2;
                ushort aPn1330 = BitConverter.ToUInt16(buffer, aIdx0);
                aIdx0 += 2;
                aIdx0 += 2;
                aIdx0 += 2;
                ushort aPn1333 = BitConverter.ToUInt16(buffer, aIdx0);
                aIdx0 += 2;
                ushort aPn1334 = BitConverter.ToUInt16(buffer, aIdx0);
                aIdx0 += 2;
                ushort aPn1335 = BitConverter.ToUInt16(buffer, aIdx0);
                aIdx0 += 2;
                aIdx0 += 10; // 保留位

                const int aFillDataSize = 928;
                aIdx0 += aFillDataSize;

                DriveInfo aInfo = DriveInfoService.GetDriveInfo(aPn1327, aPn1330, aPn1333, aPn1334, aPn1335);
                if (aInfo == null)
                {
                    throw new VMLoadFileCheckErrorException();
                }
                if (aInfo != drvInfo)
                {
                    throw new System.Exception("机型验证错误");
                }
            }
            else
            {
                throw new VMLoadFileCheckErrorException();
            }

            return aIdx0;
        }

        /// <summary>
        /// Checks tag 0x1101, skips the group header, and requires entry type 0x2000 and entry size
        /// 32. For each entry, the first 4 bytes, truncated to ushort, pick the parameter; unknown
        /// addresses are skipped, but the cursor still advances 32 so later entries stay aligned.
        /// </summary>
        private static int Load_ParseFileBlock_DriveParameters(byte[] buffer, int dataIdx, int dataSize, ParamEditorDataX data)
        {
            int aIdx0 = dataIdx;
            uint aType = BitConverter.ToUInt32(buffer, aIdx0);
            aIdx0 += 4;
            if (aType != 0x1101u)
            {
                throw new VMLoadFileCheckErrorException();
            }
            aIdx0 += 28; // 保留位

            BitConverter.ToInt32(buffer, aIdx0);
            aIdx0 += 4;
            BitConverter.ToInt32(buffer, aIdx0);
            aIdx0 += 4;
            aIdx0 += (8 + 8 + 8); // 保留位

            uint aType_ParamEditor = BitConverter.ToUInt32(buffer, aIdx0);
            aIdx0 += 4;
            int aEntryCount = BitConverter.ToInt32(buffer, aIdx0);
            aIdx0 += 4;
            int aEntryHeadSize = BitConverter.ToInt32(buffer, aIdx0);
            aIdx0 += 4;
            if (aEntryHeadSize != 32)
            {
                throw new VMLoadFileCheckErrorException();
            }
            BitConverter.ToInt32(buffer, aIdx0);
            aIdx0 += 4;
            aIdx0 += (8 + 8); // 保留位

            if (aType_ParamEditor == 0x2000u)
            {
                ParamDataX aPn = null;
                ushort aPnAddr = 0;
                for (int i = 0; i < aEntryCount; i++)
                {
                    aPnAddr = (ushort)BitConverter.ToUInt32(buffer, aIdx0);
                    aPn = data.GetParam(aPnAddr);
                    if (aPn != null)
                    {
                        // The returned index is not used; the cursor moves by the entry size
                        // below.
                        Load_ParseFileBlock_VendorParameter(buffer, aIdx0, aPn);
                    }

                    aIdx0 += aEntryHeadSize;
                }
            }
            else
            {
                throw new VMLoadFileCheckErrorException();
            }

            return aIdx0;
        }

        /// <summary>
        /// For a writable parameter, copies ByteSize bytes from the entry into SetBuffer and marks
        /// the set value valid; otherwise it only clears SetValueIsValid, so a file never changes a
        /// read-only parameter's set value. Both branches return dataIdx + 32.
        /// </summary>
        private static int Load_ParseFileBlock_VendorParameter(byte[] buffer, int dataIdx, ParamDataX data)
        {
            if (data.EnableWrite)
            {
                BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                BitConverter.ToInt32(buffer, dataIdx);
                dataIdx += 4;

                BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                // Reads the 4-byte field at entry offset 12, the one Save writes from NowBuffer:
                // an export puts the drive's current value there, and it becomes the set value.
                Array.Copy(buffer, dataIdx, data.SetBuffer, 0, data.ByteSize);
                dataIdx += 4;
                data.SetValueIsValid = true;

                dataIdx += 4;
                dataIdx += 4; // 启用标志

                dataIdx += 8; // 保留位

                BitConverter.ToInt32(data.SetBuffer, 0);
                BitConverter.ToInt16(data.SetBuffer, 0);
            }
            else
            {
                data.SetValueIsValid = false;
                dataIdx += 32;
            }

            return dataIdx;
        }

    }



}
