/*
 * Saves an Ecat network project into a fixed-layout binary buffer with two layers of FileCryptor
 * encryption and a CRC32 check, and loads such a buffer back into a project. CreateFileBuffer
 * writes a 1024-byte header and a block index table at offset 1024, then one project-property
 * block, one network block and one block per slave. Each block writer encrypts its own bytes in
 * place; only after all blocks exist are the sizes and CRC written and the whole used region
 * encrypted. ParseFileBuffer undoes this: whole-file decrypt, CRC and header checks, then a walk
 * of the index table that decrypts and parses each block by its id. Writer and reader use the same
 * hard-coded offsets, so a layout change must be made on both sides.
 */
using System;
using System.Linq;
using System.Text;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.Data;
using System.IO;
using IXRANEX.Exception;
using IXRANEX.MathHelper;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace IXRANEX.EservoX.File
{
    /// <summary>
    /// 工程文件处理
    /// </summary>
    public static class EcatNetworkProjectFile
    {
        /// <summary>
        /// 工程文件扩展名
        /// </summary>
        private const string FileExtension = ".ebox";
        /// <summary>
        /// 是否是工程文件
        /// </summary>
        /// <param name="fileFullName">文件路径</param>
        /// <returns>如果是工程文件，返回 true，否则返回 false</returns>
        public static bool IsLegalFile(string fileFullName)
        {
            // A null or empty path is rejected here, before Path.GetExtension is called.
            if (string.IsNullOrEmpty(fileFullName))
            {
                return false;
            }
            // Only the extension is checked, never the content. GetExtension keeps the dot, and
            // string.Equals is ordinal and case-sensitive: "a.ebox" gives true, while "a.EBOX" and
            // "a.ebox.bak" (extension ".bak") give false.
            return string.Equals(Path.GetExtension(fileFullName), FileExtension);
        }
        /// <summary>
        /// 工程文件标识
        /// </summary>
        private static string FileID = "#EBOX_PROJECT_FILE#";
        /// <summary>
        /// 工程文件版本号
        /// </summary>
        private static byte[] FileVersion = new byte[] { 1, 0, 0, 0 };
        /// <summary>
        /// 创建工程文件的二进制数据
        /// </summary>
        /// <param name="fileBuffer">二进制数据输出，将机器人配置项目以配置文件形式保存到缓存中</param>
        /// <param name="proj">机器人配置项目数据</param>
        public static void CreateFileBuffer(FileBuffer fileBuffer, EcatNetworkProject proj)
        {
            // dataIdx is the running write offset into buffer. Each helper takes it and returns
            // the offset just past the region it reserved, so blocks follow one another with no
            // gaps.
            int dataIdx = 0;
            int dataIdxStart = 0;
            int dataIdxEnd = 0;
            // Each index table entry is 16 bytes: block id, block offset, block size, then 4 spare
            // bytes. The parser rejects any other item size.
            int blockIdxItemSize = 16;
            EcatNetwork ecatNetwork = proj.GetEcatNetwork();
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            int slaveCount = ecatMaster.GetSlaveCount();
            // Data must be large enough for the whole layout, otherwise the Array.Copy calls
            // throw: 1056 bytes, plus 16 per index entry, plus 2048 and 8192 for the first two
            // blocks, plus at least 38912 per slave and more for custom parameters.
            byte[] buffer = fileBuffer.Data;
           
            // The buffer is prefilled first. Every region below that is skipped with += instead of
            // written keeps whatever FillRadomNumber put there.
            FileCryptor.FillRadomNumber(buffer);
                  
            // 文件头：1024字节
            dataIdx = 0;
            // The header occupies bytes 0 to 1023, and the helper always returns 1024. That value
            // becomes dataIdxStart and is stored later at offsets 8 and 416.
            dataIdx = CreateFileBuffer_FileHead(buffer, dataIdx); //返回的Idx为解密块的起始Idx
            
            // 文件信息
            dataIdxStart = dataIdx;
            dataIdxEnd = dataIdx;

            int blockIdxItemCount = 0;
            blockIdxItemCount = slaveCount + 1 + 1;  //工程属性+主网络+从站数量
            // The item count goes at 1024 and the item size at 1028, followed by 24 reserved
            // bytes, so the table starts at 1056. Example: 3 slaves give 5 entries, the table
            // spans 1056 to 1135, and the first block starts at 1136.
            System.Array.Copy(BitConverter.GetBytes(blockIdxItemCount), 0, buffer, dataIdx, 4);
            dataIdx += 4;
            System.Array.Copy(BitConverter.GetBytes(blockIdxItemSize), 0, buffer, dataIdx, 4);
            dataIdx += 4;
            dataIdx += 24;
            int blockIdxTableStart = dataIdx;
            // The table is only reserved here. Each entry is filled right after its block is
            // written, because a block's offset and size are known only then.
            dataIdx += blockIdxItemSize * blockIdxItemCount;
            int blockStart = dataIdx;

            //机器人属性
            dataIdx = CreateFileBuffer_FileBlock_ProjectProperty(buffer, dataIdx, proj);
            // The property block is always 2048 bytes. With 3 slaves, its entry reads id 4096,
            // offset 1136, size 2048.
            int blockSize = dataIdx - blockStart;
            // The id in the index must equal the type the block writer puts in the block's first 4
            // bytes. ParseFileBuffer picks the parser by the index id, and the block parser throws
            // if the in-block type differs.
            System.Array.Copy(BitConverter.GetBytes(4096u), 0, buffer, blockIdxTableStart, 4);
            blockIdxTableStart += 4;
            System.Array.Copy(BitConverter.GetBytes(blockStart), 0, buffer, blockIdxTableStart, 4);
            blockIdxTableStart += 4;
            System.Array.Copy(BitConverter.GetBytes(blockSize), 0, buffer, blockIdxTableStart, 4);
            blockIdxTableStart += 4;
            // Skips the 4 spare bytes of the 16-byte entry.
            blockIdxTableStart += 4;

            //EcatNetwork
            blockStart = dataIdx;
            // The network block is always 8192 bytes. Continuing the example, it spans 3184 to
            // 11375, and the first slave block starts at 11376.
            dataIdx = CreateFileBuffer_FileBlock_EcatNetwork(buffer, dataIdx, ecatNetwork);
            blockSize = dataIdx - blockStart;
            System.Array.Copy(BitConverter.GetBytes(4097u), 0, buffer, blockIdxTableStart, 4);
            blockIdxTableStart += 4;
            System.Array.Copy(BitConverter.GetBytes(blockStart), 0, buffer, blockIdxTableStart, 4);
            blockIdxTableStart += 4;
            System.Array.Copy(BitConverter.GetBytes(blockSize), 0, buffer, blockIdxTableStart, 4);
            blockIdxTableStart += 4;
            blockIdxTableStart += 4;

            //EcatSlaves
            for (int i = 0; i < slaveCount; ++i)
            {
                EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                if (ecatSlave != null)
                {
                    blockStart = dataIdx;
                    // A slave block is 38912 bytes plus the size of its custom parameter group, so
                    // later offsets depend on each slave's custom entries.
                    dataIdx = CreateFileBuffer_FileBlock_EcatSlave(buffer, dataIdx, ecatSlave);
                    blockSize = dataIdx - blockStart;
                    System.Array.Copy(BitConverter.GetBytes(4098u), 0, buffer, blockIdxTableStart, 4);
                    blockIdxTableStart += 4;
                    System.Array.Copy(BitConverter.GetBytes(blockStart), 0, buffer, blockIdxTableStart, 4);
                    blockIdxTableStart += 4;
                    System.Array.Copy(BitConverter.GetBytes(blockSize), 0, buffer, blockIdxTableStart, 4);
                    blockIdxTableStart += 4;
                    blockIdxTableStart += 4;
                }
            }

            // ＤＡＴＡ
            dataIdxEnd = dataIdx;

            // 文件总长度
            int dataByteSize = dataIdxEnd;

            // 加密块
            System.Array.Copy(BitConverter.GetBytes(dataByteSize), 0, buffer, 4, 4);   //未加密的原始量
            // Offset 8 holds the start of the data region (1024). The parser rejects any other
            // value.
            System.Array.Copy(BitConverter.GetBytes(dataIdxStart), 0, buffer, 8, 4);
            // Offsets 416 and 420 hold the data start again and the length of everything after the
            // header. Example: a 50000-byte file stores 1024 and 48976. The parser reads past both
            // without using them.
            System.Array.Copy(BitConverter.GetBytes(dataIdxStart), 0, buffer, 416, 4);
            System.Array.Copy(BitConverter.GetBytes(dataIdxEnd - dataIdxStart), 0, buffer, 420, 4);
     
            //计算CRC       
            uint crc = CRC32.Calculate(buffer, 4, dataByteSize - 4);
            System.Array.Copy(BitConverter.GetBytes(crc), 0, buffer, 0, 4);
                       
            //加密       
            byte[] encryptedBuffer = new byte[dataByteSize];
            // The outer encryption covers the whole used region, CRC included. It writes into a
            // temporary array that is copied back over the first dataByteSize bytes; bytes of Data
            // beyond that are left as they were.
            FileCryptor.EncryptFile(buffer, 0, dataByteSize, encryptedBuffer, 0);
            System.Array.Copy(encryptedBuffer, buffer, dataByteSize);
            
            //返回
            fileBuffer.DataByteSize = dataByteSize;
            
        }
        /// <summary>
        /// 创建文件头部分的二进制数据
        /// </summary>
        /// <param name="buffer">二进制数据输出，机器人配置文件的二进制数据保存在此处</param>
        /// <param name="dataIdx">数据指针</param>
        /// <returns>返回新的数据指针</returns>
        private static int CreateFileBuffer_FileHead(byte[] buffer, int dataIdx)
        {
            // 整个文件头大小固定为1024
            int fileHeadSize = 1024;

            // 文件头部分
            dataIdx += 4;  //加密块的CRC
            // The first 12 bytes (CRC, total size, data start) are only reserved here.
            // CreateFileBuffer fills them after all blocks are laid out.
            dataIdx += 4;  //加密的数据原始大小
            dataIdx += 4;  //加密的数据的起始索引（也是解密加密块的起始）
            // Bytes 12 to 31 are skipped and are not written anywhere in this class.
            dataIdx += 20;  //ＭＤ５
            string head = FileID;
            byte[] headBytes = System.Text.Encoding.UTF8.GetBytes(head);
            // The identifier goes at bytes 32 to 63. The slot is zero-cleared first, so the
            // parser's trim of '\0' gives back exactly the 19-byte identifier string.
            System.Array.Clear(buffer, dataIdx, 32);
            System.Array.Copy(headBytes, 0, buffer, dataIdx, headBytes.Length);
            dataIdx += 32;
            byte[] version = FileVersion;
            // The 4 version bytes go at 64 to 67, followed by 28 reserved bytes up to 95.
            System.Array.Copy(version, 0, buffer, dataIdx, version.Length);
            dataIdx += 4;
            dataIdx += 28;
            // The value 257 at bytes 96 to 99 must match exactly when the file is read.
            headBytes = BitConverter.GetBytes(257u);
            System.Array.Copy(headBytes, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            byte[] decryptionInfo = new byte[16];
            byte[] encryptionInfo = new byte[16];

            //解密信息
            
            FileCryptor.GetFileBlockCryptInfo(decryptionInfo, encryptionInfo);
            System.Array.Copy(decryptionInfo, 0, buffer, dataIdx, decryptionInfo.Length);
            dataIdx += decryptionInfo.Length;
            dataIdx += 12;
            
            //加密信息
            System.Array.Copy(encryptionInfo, 0, buffer, dataIdx, encryptionInfo.Length);
            dataIdx += encryptionInfo.Length;
            dataIdx += 16;  //加密保留
            dataIdx += 128;   //加密信息扩展

            //文件创建时间信息
            string creatTime = DateTime.Now.ToString();
            headBytes = System.Text.Encoding.ASCII.GetBytes(creatTime);
            System.Array.Clear(buffer, dataIdx, 32);
            System.Array.Copy(headBytes, 0, buffer, dataIdx, headBytes.Length);
            dataIdx += 32;

            // Bytes 320 to 415 are reserved.
            dataIdx += 96;   //文件头保留区

            // Bytes 416 to 423 are only reserved here. CreateFileBuffer later writes the data
            // start and data length into them.
            dataIdx += 4;  //块索引信息项数
            dataIdx += 4;  //块索引项大小
            // This sets dataIdx to exactly 1024, whatever value it had. With the field sizes
            // above, dataIdx is 424 at this point, so 600 bytes of padding are skipped.
            dataIdx += fileHeadSize - dataIdx; 

            return dataIdx;
        }
        /// <summary>
        /// 创建机器人属性文件块
        /// </summary>
        /// <param name="buffer">二进制数据输出，机器人配置文件的二进制数据保存在此处</param>
        /// <param name="dataIdx">数据指针</param>
        /// <param name="proj">机器人配置项目数据</param>
        /// <returns>返回新的数据指针</returns>
        private static int CreateFileBuffer_FileBlock_ProjectProperty(byte[] buffer, int dataIdx, EcatNetworkProject proj)
        {
            // Block layout, relative to its start: type 4096 (4 bytes), version 1 (2 bytes), a
            // 2-byte flag left unwritten, 24 reserved bytes, then 32 more reserved bytes. The name
            // follows at 64 and the text at 192, 128 bytes each.
            int dataIdxStart = dataIdx;
            int dataIdxTmp = dataIdx;
            System.Array.Copy(BitConverter.GetBytes(4096u), 0, buffer, dataIdxTmp, 4);
            dataIdxTmp += 4;
            System.Array.Copy(BitConverter.GetBytes((ushort)1), 0, buffer, dataIdxTmp, 2);
            dataIdxTmp += 2;
            dataIdxTmp += 2;
            dataIdxTmp += 24;

            dataIdxTmp += 32;
            int blockProjectPropertyNameLength = 128;
            System.Array.Clear(buffer, dataIdxTmp, blockProjectPropertyNameLength);
            // The name is stored as UTF-8 and cut to 128 bytes if longer; a 200-byte name keeps
            // its first 128 bytes. A null or whitespace-only name leaves the zero-cleared slot,
            // which loads back as an empty string.
            if (!string.IsNullOrWhiteSpace(proj.Name))
            {
                byte[] AnotherProjNameBytes = Encoding.UTF8.GetBytes(proj.Name);
                if (AnotherProjNameBytes.Length > blockProjectPropertyNameLength)
                {
                    System.Array.Copy(AnotherProjNameBytes, 0, buffer, dataIdxTmp, blockProjectPropertyNameLength);
                }
                else if (AnotherProjNameBytes.Length != 0)
                {
                    System.Array.Copy(AnotherProjNameBytes, 0, buffer, dataIdxTmp, AnotherProjNameBytes.Length);
                }
            }
            dataIdxTmp += blockProjectPropertyNameLength;

            int blockProjectPropertyTextLength = 128;
            System.Array.Clear(buffer, dataIdxTmp, blockProjectPropertyTextLength);
            // The text field follows the same rules as the name: UTF-8, at most 128 bytes,
            // zero-filled when blank.
            if (!string.IsNullOrWhiteSpace(proj.Text))
            {
                byte[] AnotherProjTextBytes = Encoding.UTF8.GetBytes(proj.Text);
                if (AnotherProjTextBytes.Length > blockProjectPropertyTextLength)
                {
                    System.Array.Copy(AnotherProjTextBytes, 0, buffer, dataIdxTmp, blockProjectPropertyTextLength);
                }
                else if (AnotherProjTextBytes.Length != 0)
                {
                    System.Array.Copy(AnotherProjTextBytes, 0, buffer, dataIdxTmp, AnotherProjTextBytes.Length);
                }
            }
            dataIdxTmp += blockProjectPropertyTextLength;

            //块大小固定为2048
            dataIdx += 2048;
            int blockSize = dataIdx - dataIdxStart;

            // All 2048 bytes are encrypted into a temporary array and copied back in place. This
            // happens before CreateFileBuffer computes the CRC and applies the outer encryption.
            byte[] encryptedData = new byte[blockSize];
            FileCryptor.EncryptFileBlock(buffer, dataIdxStart, blockSize, encryptedData, 0);
            System.Array.Copy(encryptedData, 0, buffer, dataIdxStart, blockSize);

            return dataIdx;
        }
        /// <summary>
        /// 创建EcatNetwork文件块
        /// </summary>
        /// <param name="buffer">二进制数据输出，机器人配置文件的二进制数据保存在此处</param>
        /// <param name="dataIdx">数据指针</param>
        /// <param name="ecatNetwork">EcatNetwork数据</param>
        /// <returns>返回新的数据指针</returns>
        private static int CreateFileBuffer_FileBlock_EcatNetwork(byte[] buffer, int dataIdx, EcatNetwork ecatNetwork)
        {
            // Only the 32-byte header is written here: type 4097, version 0, and a flag and 24
            // reserved bytes left unwritten. The other 8160 bytes carry no data.
            int dataIdxStart = dataIdx;
            int dataIdxTmp = dataIdx;

            //机器人属性块
            System.Array.Copy(BitConverter.GetBytes(4097u), 0, buffer, dataIdxTmp, 4);
            dataIdxTmp += 4;
            System.Array.Copy(BitConverter.GetBytes((ushort)0), 0, buffer, dataIdxTmp, 2);
            dataIdxTmp += 2;
            dataIdxTmp += 2;

            dataIdxTmp += 24;

            //块大小固定为8192
            dataIdx += 8192;

            int blockSize = dataIdx - dataIdxStart;

            // The block is encrypted in place in the same way as the property block.
            byte[] encryptedData = new byte[blockSize];
            FileCryptor.EncryptFileBlock(buffer, dataIdxStart, blockSize, encryptedData, 0);
            System.Array.Copy(encryptedData, 0, buffer, dataIdxStart, blockSize);

            return dataIdx;
        }
        /// <summary>
        /// 创建EcatSlave文件块
        /// </summary>
        /// <param name="buffer">二进制数据输出，机器人配置文件的二进制数据保存在此处</param>
        /// <param name="dataIdx">数据指针</param>
        /// <param name="ecatSlave">EcatSlave数据</param>
        /// <returns>返回新的数据指针</returns>
        private static int CreateFileBuffer_FileBlock_EcatSlave(byte[] buffer, int dataIdx, EcatSlave ecatSlave)
        {
            // Block layout, relative to its start: a 32-byte header, unwritten bytes up to 4095,
            // slave properties at 4096, drive ID data at 5120, a parameter table at 6144 (16 bytes
            // per Pn below 2000), and the custom parameter group at 38912. The parser reads the
            // same offsets.
            int dataIdxStart = dataIdx;
            int dataIdxTmp = dataIdx;

            //机器人属性块
            System.Array.Copy(BitConverter.GetBytes(4098u), 0, buffer, dataIdxTmp, 4);
            dataIdxTmp += 4;

            System.Array.Copy(BitConverter.GetBytes((ushort)0), 0, buffer, dataIdxTmp, 2);
            dataIdxTmp += 2;

            // A flag of 1 makes ParseFileBuffer_FileBlock_EcatSlave read the drive sections. It is
            // written for every slave, including one that is not an EcatSlaveDrive.
            System.Array.Copy(BitConverter.GetBytes((ushort)1), 0, buffer, dataIdxTmp, 2);
            dataIdxTmp += 2;

            dataIdxTmp += 24;

            ecatSlave.GetSII();

            // From here dataIdx is block start plus 4096, and driveIdx steps through the 1024-byte
            // sub-sections that follow.
            dataIdx += 4096;

            int driveIdx = dataIdx;
            int itemSize = 0;

            // A slave that is not an EcatSlaveDrive keeps itemSize at 0. Its block is still 38912
            // bytes, with only the header written.
            EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (ecatSlaveDrive != null)
            {
                int dataIdxTmp1 = dataIdx;

                //从站属性
                uint flag = ecatSlaveDrive.Enabled ? 1u : 0u;
                if (ecatSlaveDrive.Active)
                {
                    flag |= 2u;
                }
                if (ecatSlaveDrive.EnableRead)
                {
                    flag |= 4u;
                }
                if (ecatSlaveDrive.EnableWrite)
                {
                    flag |= 8u;
                }
                if (ecatSlaveDrive.IsIdentified)
                {
                    flag |= 16u;
                }
                System.Array.Copy(BitConverter.GetBytes(flag), 0, buffer, dataIdxTmp1, 4);
                dataIdxTmp1 += 4;

                // Index and Id take 4 bytes each, at block offsets 4100 and 4104.
                System.Array.Copy(BitConverter.GetBytes(ecatSlaveDrive.Index), 0, buffer, dataIdxTmp1, 4);
                dataIdxTmp1 += 4;

                System.Array.Copy(BitConverter.GetBytes(ecatSlaveDrive.Id), 0, buffer, dataIdxTmp1, 4);
                dataIdxTmp1 += 4;

                // SlaveAddr and SlaveAlias each copy 2 bytes into a 4-byte slot, at 4108 and 4112.
                // The reader takes a UInt16 from the start of each slot.
                System.Array.Copy(BitConverter.GetBytes(ecatSlaveDrive.SlaveAddr), 0, buffer, dataIdxTmp1, 2);
                dataIdxTmp1 += 4;

                System.Array.Copy(BitConverter.GetBytes(ecatSlaveDrive.SlaveAlias), 0, buffer, dataIdxTmp1, 2);
                dataIdxTmp1 += 4;

                // After 12 reserved bytes come name, text and note, 128 bytes each, starting at
                // 4128. They end at 4512, inside the 1024-byte property section.
                dataIdxTmp1 += 12;
                //从站名称
                int SlaveNameLength = 128;
                System.Array.Clear(buffer, dataIdxTmp1, SlaveNameLength);
                // Name, text and note are each UTF-8, cut to 128 bytes, and left zero-filled when
                // null or whitespace.
                if (!string.IsNullOrWhiteSpace(ecatSlaveDrive.Name))
                {
                    byte[] SlaveNameBytes = Encoding.UTF8.GetBytes(ecatSlaveDrive.Name);
                    if (SlaveNameBytes.Length > SlaveNameLength)
                    {
                        System.Array.Copy(SlaveNameBytes, 0, buffer, dataIdxTmp1, SlaveNameLength);
                    }
                    else if (SlaveNameBytes.Length != 0)
                    {
                        System.Array.Copy(SlaveNameBytes, 0, buffer, dataIdxTmp1, SlaveNameBytes.Length);
                    }
                }
                dataIdxTmp1 += SlaveNameLength;
                //从站信息
                int SlaveTextLength = 128;
                System.Array.Clear(buffer, dataIdxTmp1, SlaveTextLength);
                if (!string.IsNullOrWhiteSpace(ecatSlaveDrive.Text))
                {
                    byte[] SlaveTextBytes = Encoding.UTF8.GetBytes(ecatSlaveDrive.Text);
                    if (SlaveTextBytes.Length > SlaveTextLength)
                    {
                        System.Array.Copy(SlaveTextBytes, 0, buffer, dataIdxTmp1, SlaveTextLength);
                    }
                    else if (SlaveTextBytes.Length != 0)
                    {
                        System.Array.Copy(SlaveTextBytes, 0, buffer, dataIdxTmp1, SlaveTextBytes.Length);
                    }
                }
                dataIdxTmp1 += SlaveTextLength;
                //从站备忘
                int SlaveMemoLength = 128;
                System.Array.Clear(buffer, dataIdxTmp1, SlaveMemoLength);
                if (!string.IsNullOrWhiteSpace(ecatSlaveDrive.Note))
                {
                    byte[] SlaveMemoBytes = Encoding.UTF8.GetBytes(ecatSlaveDrive.Note);
                    if (SlaveMemoBytes.Length > SlaveMemoLength)
                    {
                        System.Array.Copy(SlaveMemoBytes, 0, buffer, dataIdxTmp1, SlaveMemoLength);
                    }
                    else if (SlaveMemoBytes.Length != 0)
                    {
                        System.Array.Copy(SlaveMemoBytes, 0, buffer, dataIdxTmp1, SlaveMemoBytes.Length);
                    }
                }
                dataIdxTmp1 += SlaveMemoLength;

                //驱动器ID信息
                driveIdx += 1024;

                SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
                if (slaveDrive != null)
                {
                    int dataIdxTmp2 = driveIdx;

                    //驱动器ID信息
                    DriveIdData driveIdData = slaveDrive.GetDriveIdData();
                    // BufferSize bytes are copied from the drive's ID buffer. The reader copies
                    // the same count back from 5120, and only 1024 bytes are set aside before the
                    // parameter table.
                    System.Array.Copy(driveIdData.Buffer, 0, buffer, dataIdxTmp2, driveIdData.BufferSize);
                    dataIdxTmp2 += driveIdData.BufferSize;

                    // The parameter table starts at block offset 6144.
                    driveIdx += 1024;
                    //驱动器参数数据
                    DriveData driveData = slaveDrive.GetDriveData();
                    if (driveData != null)
                    {
                        ushort paramPn = 0;
                        int i1 = 0;
                        ushort valueFlag = 0;
                        DriveParamData param = null;
                        ushort[] itemList = driveData.GetParamPnItems();
                        int count = driveData.ParamCount();
                        for (int i = 0; i < count; ++i)
                        {
                            paramPn = itemList[i];
                            // Only Pn values below 2000 have a slot, so the table spans 2000 × 16
                            // = 32000 bytes, from 6144 to 38143. Example: Pn 100 is written at
                            // 6144 + 1600 = 7744.
                            if (paramPn < 2000)
                            {
                                param = driveData.GetParam(paramPn);
                                if (param != null)
                                {
                                    i1 = driveIdx + paramPn * 16;
                                    //Param Value Data Flag
                                    if (param.BakIsValid)
                                    {
                                        valueFlag = 1;
                                    }
                                    else
                                    {
                                        valueFlag = 0;
                                    }
                                    if (param.SetIsValid)
                                    {
                                        valueFlag |= 2;
                                    }
                                    else
                                    {
                                        valueFlag &= 0xFFFD;
                                    }
                                    if (param.IsCustom)
                                    {
                                        valueFlag |= 4;
                                    }
                                    else
                                    {
                                        valueFlag &= 0xFFFB;
                                    }
                                    System.Array.Copy(BitConverter.GetBytes(valueFlag), 0, buffer, i1, 2);

                                    // The backup value goes at +2 and the set value at +6,
                                    // ByteSize bytes each. Those 4-byte slots hold values of up to
                                    // 4 bytes, and bytes +10 to +15 of each entry are not written.
                                    System.Array.Copy(param.BakBuffer, 0, buffer, i1 + 2, param.ByteSize);
                                    System.Array.Copy(param.SetBuffer, 0, buffer, i1 + 6, param.ByteSize);
                                }
                            }
                        }

                        // dataIdx is block start plus 4096, so the custom group begins at block
                        // offset 38912. That is past the end of the parameter table at 38143, with
                        // 768 spare bytes between them.
                        int customGroupStart = dataIdx + 34816;
                        //用户自定义参数组
                        dataIdxTmp2 = customGroupStart;
                        ushort userSupportCustom = 0;
                        ushort userFlagCustom = 0;
                        if (driveData.IsSupportCustomGroup)
                        {
                            userSupportCustom = 1;
                        }
                        else
                        {
                            userSupportCustom = 0;
                        }
                        // The custom group opens with a 16-byte header whose first 2 bytes hold 1
                        // if custom groups are supported and 0 otherwise. The reader tests bit 0.
                        System.Array.Copy(BitConverter.GetBytes(userSupportCustom), 0, buffer, dataIdxTmp2, 2);
                        dataIdxTmp2 += 16;
                        if (driveData.IsSupportCustomGroup)
                        {
                            UserCustomGroup userCustomGroup = driveData.UserCustomGroup;
                            if (userCustomGroup != null)
                            {
                                // The entry count takes 4 bytes, followed by 12 spare bytes, so
                                // entries start 32 bytes into the group.
                                count = userCustomGroup.UserCustomParamsCount;
                                System.Array.Copy(BitConverter.GetBytes(count), 0, buffer, dataIdxTmp2, 4);
                                dataIdxTmp2 += 16;
                                itemList = userCustomGroup.GetPnAddrItems();
                                UserCustomParamter userCustomPnItem = null;
                                DriveParamData paramData = null;
                                //取到的只是pn列表，还要取到对应的参数项
                                for (int i = 0; i < count; ++i)
                                {
                                    // itemList is indexed up to UserCustomParamsCount, so
                                    // GetPnAddrItems must return at least that many Pn values.
                                    paramPn = itemList[i];
                                    userCustomPnItem = userCustomGroup.GetParam(paramPn);
                                    paramData = driveData.GetParam(paramPn);

                                    // An entry is written only when both the custom group and the
                                    // drive data return a parameter for this Pn.
                                    if (userCustomPnItem != null && paramData != null)
                                    {
                                        // Entry layout from its start: Pn (2 bytes in a 4-byte
                                        // slot), name at +4, flag at +132, ByteSize at +134,
                                        // backup at +136, set at +140, default at +144, min at
                                        // +148, max at +152, unit at +156, data type at +188,
                                        // effect time at +192, range flags at +196, note at +198.
                                        // Total: 544 bytes.
                                        System.Array.Copy(BitConverter.GetBytes(userCustomPnItem.PnAddr), 0, buffer, dataIdxTmp2, 2);
                                        dataIdxTmp2 += 4;
                                        //Name
                                        int paramNameLength = 128;
                                        System.Array.Clear(buffer, dataIdxTmp2, paramNameLength);
                                        if (!string.IsNullOrWhiteSpace(userCustomPnItem.PnName))
                                        {
                                            byte[] paramNameBytes = Encoding.UTF8.GetBytes(userCustomPnItem.PnName);
                                            if (paramNameBytes.Length > paramNameLength)
                                            {
                                                System.Array.Copy(paramNameBytes, 0, buffer, dataIdxTmp2, paramNameLength);
                                            }
                                            else if (paramNameBytes.Length != 0)
                                            {
                                                System.Array.Copy(paramNameBytes, 0, buffer, dataIdxTmp2, paramNameBytes.Length);
                                            }
                                        }
                                        dataIdxTmp2 += SlaveNameLength; //名字长度保存原来的128 

                                        //Value Valid  驱动值使用的是驱动器的数据类型       
                                        if (paramData.BakIsValid)
                                        {
                                            userFlagCustom = 1;
                                        }
                                        else
                                        {
                                            userFlagCustom = 0;
                                        }
                                        if (paramData.SetIsValid)
                                        {
                                            userFlagCustom |= 2;
                                        }
                                        else
                                        {
                                            userFlagCustom &= 0xFFFD;
                                        }
                                        System.Array.Copy(BitConverter.GetBytes(userFlagCustom), 0, buffer, dataIdxTmp2, 2);
                                        dataIdxTmp2 += 2;
                                        // ByteSize is written as 2 bytes at +134. The reader
                                        // rejects a value above 4, because each value slot is 4
                                        // bytes.
                                        System.Array.Copy(BitConverter.GetBytes(paramData.ByteSize), 0, buffer, dataIdxTmp2, 2);

                                        System.Array.Copy(paramData.BakBuffer, 0, buffer, dataIdxTmp2 + 2, paramData.ByteSize);
                                        System.Array.Copy(paramData.SetBuffer, 0, buffer, dataIdxTmp2 + 6, paramData.ByteSize);

                                        //保存自定义参数项的PARAM DEFAULT
                                        System.Array.Copy(userCustomPnItem.DefaultBuffer, 0, buffer, dataIdxTmp2 + 10, userCustomPnItem.ByteSize);
                                        System.Array.Copy(userCustomPnItem.MinBuffer, 0, buffer, dataIdxTmp2 + 14, userCustomPnItem.ByteSize);
                                        System.Array.Copy(userCustomPnItem.MaxBuffer, 0, buffer, dataIdxTmp2 + 18, userCustomPnItem.ByteSize);
                                        dataIdxTmp2 += 22;

                                        int paramUnitLength = 32;
                                        System.Array.Clear(buffer, dataIdxTmp2, paramUnitLength);
                                        if (!string.IsNullOrWhiteSpace(userCustomPnItem.UnitText))
                                        {
                                            byte[] paramUnitBytes = Encoding.UTF8.GetBytes(userCustomPnItem.UnitText);
                                            if (paramUnitBytes.Length > paramUnitLength)
                                            {
                                                System.Array.Copy(paramUnitBytes, 0, buffer, dataIdxTmp2, paramUnitLength);
                                            }
                                            else if (paramUnitBytes.Length != 0)
                                            {
                                                System.Array.Copy(paramUnitBytes, 0, buffer, dataIdxTmp2, paramUnitBytes.Length);
                                            }
                                        }
                                        dataIdxTmp2 += 32; //单位长度保存原来的32

                                        // DataType and EffectiveTime take 4 bytes each, and the
                                        // reader reads both back as UInt32.
                                        System.Array.Copy(BitConverter.GetBytes(userCustomPnItem.DataType), 0, buffer, dataIdxTmp2, 4);
                                        dataIdxTmp2 += 4;
                                        System.Array.Copy(BitConverter.GetBytes(userCustomPnItem.EffectiveTime), 0, buffer, dataIdxTmp2, 4);
                                        dataIdxTmp2 += 4;
                                        //Range
                                        ushort paramRangeFlag = (ushort)(userCustomPnItem.P ? 1 : 0);
                                        if (userCustomPnItem.S)
                                        {
                                            paramRangeFlag |= 0x0002;
                                        }
                                        if (userCustomPnItem.T)
                                        {
                                            paramRangeFlag |= 0x0004;
                                        }
                                        System.Array.Copy(BitConverter.GetBytes(paramRangeFlag), 0, buffer, dataIdxTmp2, 2);
                                        dataIdxTmp2 += 2;

                                        //备忘
                                        int paramMemoLength = 346;
                                        System.Array.Clear(buffer, dataIdxTmp2, paramMemoLength);
                                        if (!string.IsNullOrWhiteSpace(userCustomPnItem.Note))
                                        {
                                            byte[] paramMemoBytes = Encoding.UTF8.GetBytes(userCustomPnItem.Note);
                                            if (paramMemoBytes.Length > paramMemoLength)
                                            {
                                                System.Array.Copy(paramMemoBytes, 0, buffer, dataIdxTmp2, paramMemoLength);
                                            }
                                            else if (paramMemoBytes.Length != 0)
                                            {
                                                System.Array.Copy(paramMemoBytes, 0, buffer, dataIdxTmp2, paramMemoBytes.Length);
                                            }
                                        }
                                        dataIdxTmp2 += paramMemoLength;
                                    }
                                }
                            }
                        }

                        //自定义参数组所占大小
                        itemSize = dataIdxTmp2 - customGroupStart;
                    }
                }
            }

            //块大小从块开始算起
            dataIdx += 34816 + itemSize;
            int blockSize = dataIdx - dataIdxStart;

            byte[] encryptedData2 = new byte[blockSize];
            // The whole slave block, custom group included, is encrypted in place before the outer
            // CRC and encryption.
            FileCryptor.EncryptFileBlock(buffer, dataIdxStart, blockSize, encryptedData2, 0);
            System.Array.Copy(encryptedData2, 0, buffer, dataIdxStart, blockSize);

            return dataIdx;
        }
        /// <summary>
        /// 解析工程文件的二进制数据
        /// </summary>
        /// <param name="fileBuffer">二进制数据输入，机器人配置保存到了此处</param>
        /// <param name="proj">机器人配置项目数据</param>
        public static void ParseFileBuffer(FileBuffer fileBuffer, EcatNetworkProject proj)
        {
            // DataByteSize is the number of valid bytes in Data. Every check failure below throws
            // VMLoadFileCheckErrorException.
            int dataByteSize = fileBuffer.DataByteSize;
            // 1056 is the 1024-byte header plus the 32-byte index preamble, so a shorter buffer
            // cannot hold both. The upper bound keeps the decrypt within Data.
            if (dataByteSize < 1056 || dataByteSize > fileBuffer.Data.Length)
            {
                throw new VMLoadFileCheckErrorException();
            }
            byte[] encryptedBuffer = new byte[dataByteSize];
            // The outer layer is decrypted into a new array, and fileBuffer.Data is left
            // unchanged. All later reads use this copy.
            FileCryptor.DecryptFile(fileBuffer.Data, 0, dataByteSize, encryptedBuffer, 0);
            int dataIdx = 0;
            //文件crc
            uint crc = BitConverter.ToUInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;
            // The CRC covers the same range the writer used, bytes 4 to the end. It is checked
            // before any other field is used, so any changed byte is rejected here.
            if (CRC32.Calculate(encryptedBuffer, 4, dataByteSize - 4) != crc)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //原始大小
            int encDataByteSize = BitConverter.ToInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;
            // The stored total size must equal DataByteSize, so a truncated buffer or one with
            // extra bytes fails here.
            if (encDataByteSize != dataByteSize)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //解密块起始索引
            int encryptedDataStart = BitConverter.ToInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;

            // Block data must begin at 1024, right after the fixed-size header.
            if (encryptedDataStart != 1024)
            {
                throw new VMLoadFileCheckErrorException();
            }


            dataIdx += 20; //MD5


            //文件标识符
            string head = Encoding.UTF8.GetString(encryptedBuffer, dataIdx, 32);
            dataIdx += 32;
            if (string.IsNullOrEmpty(head))
            {
                throw new VMLoadFileCheckErrorException();
            }
            head = head.Trim(new char[] { '\0' });
            if (!FileID.Equals(head))
            {
                throw new VMLoadFileCheckErrorException();
            }

            //文件版本号
            byte[] version = new byte[4];
            System.Array.Copy(encryptedBuffer, dataIdx, version, 0, 4);
            dataIdx += 4;
            //检测
            if (version[0] != FileVersion[0] || version[1] != FileVersion[1] || version[2] != FileVersion[2] || version[3] != FileVersion[3])
            {
                throw new VMLoadFileCheckErrorException();
            }
           

            dataIdx += 28;  //Reserved
            uint fileDataType = BitConverter.ToUInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;
            // The value at offset 96 must be the 257 written by CreateFileBuffer_FileHead.
            if (fileDataType != 257u)
            {
                throw new VMLoadFileCheckErrorException();
            }


            //加解密信息
            byte[] decryptionInfo = new byte[16];
            byte[] encryptionInfo = new byte[16];
            // Decryption info is read from offset 100 and encryption info from 128, with 12
            // reserved bytes between them as in the writer.
            System.Array.Copy(encryptedBuffer, dataIdx, decryptionInfo, 0, decryptionInfo.Length);
            dataIdx += 16;
            dataIdx += 12;
            System.Array.Copy(encryptedBuffer, dataIdx, encryptionInfo, 0, encryptionInfo.Length);
            dataIdx += 16;
            dataIdx += 16; //Reserved
            dataIdx += 128; //Padding
            //文件创建时间信息
            string creatTime = Encoding.UTF8.GetString(encryptedBuffer, dataIdx, 32);
            dataIdx += 32;
            if (string.IsNullOrEmpty(creatTime))
            {
                throw new VMLoadFileCheckErrorException();
            }
            
            //保留
            dataIdx += 96;

            // Reads past the data start and length stored at 416 and 420 without using them.
            BitConverter.ToInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;
            BitConverter.ToInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;

            //文件头保留部分
            dataIdx += encryptedDataStart - dataIdx;

            //文件索引信息
            int blockIdxItemCount = BitConverter.ToInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;
            // An index table with no entries is rejected.
            if (blockIdxItemCount < 1)
            {
                throw new VMLoadFileCheckErrorException();
            }

            int blockIdxItemSize = BitConverter.ToInt32(encryptedBuffer, dataIdx);
            dataIdx += 4;
            // Only 16-byte entries are accepted, matching the writer's blockIdxItemSize.
            if (blockIdxItemSize != 16)
            {
                throw new VMLoadFileCheckErrorException();
            }
            dataIdx += 24;
            // The table must fit in the remaining bytes. Example: a 2000-byte file with dataIdx at
            // 1056 allows at most (2000 - 1056) / 16 = 59 entries.
            if (blockIdxItemCount > (dataByteSize - dataIdx) / blockIdxItemSize)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // Entries are stored flat, three ints per entry: entry i's id is at i*3, its offset at
            // i*3+1 and its size at i*3+2.
            int[] blockIdxInfo = new int[blockIdxItemCount * 3];   //块ID，块偏移索引，块大小
            dataIdx = ParseFileBuffer_BlockIndexInfo(blockIdxInfo, blockIdxItemCount, blockIdxItemSize, encryptedBuffer, dataIdx);

            //导入工程

            EcatNetwork ecatNetwork = proj.GetEcatNetwork();
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            EcatSlave ecatSlave = null;
            int blockId = 0;
            int blockOffset = 0;
            int blockSize = 0;
            for (int i = 0; i < blockIdxItemCount; ++i)
            {
                blockId = blockIdxInfo[i * 3];
                blockOffset = blockIdxInfo[i * 3 + 1];
                blockSize = blockIdxInfo[i * 3 + 2];
                // Comparing blockOffset with dataByteSize - blockSize avoids the int overflow that
                // blockOffset + blockSize could hit. Example: with 10000 bytes and a 3000-byte
                // block, an offset of 7001 is rejected and 7000 is accepted.
                if (blockOffset < 0 || blockSize < 0 || blockOffset > dataByteSize - blockSize)
                {
                    throw new VMLoadFileCheckErrorException();
                }
                dataIdx = blockOffset;
                // Entries with any other id are skipped. Repeated 4096 entries each overwrite the
                // project's name and text.
                if (blockId == 4096)
                {
                    ParseFileBuffer_FileBlock_ProjectProperty(encryptedBuffer, blockOffset, blockSize, proj);
                }
                else if (blockId == 4097)
                {
                    ParseFileBuffer_FileBlock_EcatNetwork(encryptedBuffer, blockOffset, blockSize, ecatNetwork);
                }
                else if (blockId == 4098)
                {
                    // Each slave block gets a new EcatSlaveDrive, which is filled completely
                    // before AddSlave. Slaves are added in the order of their index entries.
                    ecatSlave = new EcatSlaveDrive();
                    ParseFileBuffer_FileBlock_EcatSlave(encryptedBuffer, blockOffset, blockSize, ecatSlave);
                    ecatMaster.AddSlave(ecatSlave);
                }
            }


        }
        /// <summary>
        /// 解析块索引信息
        /// </summary>
        /// <param name="blockIdxInfo">块ID，块偏移索引，块大小</param>
        /// <param name="blockIdxItemsCount">块索引项数</param>
        /// <param name="blockIdxItemSize">块索引项大小</param>
        /// <param name="data">文件的二进制数据</param>
        /// <param name="dataIdx">数据指针</param>
        /// <returns>返回新的数据指针</returns>
        private static int ParseFileBuffer_BlockIndexInfo(int[] blockIdxInfo, int blockIdxItemsCount, int blockIdxItemSize, byte[] data, int dataIdx)
        {
            // Reads id, offset and size from the first 12 bytes of each entry and skips the rest
            // of the entry. The caller has already checked that the whole table fits in data.
            for (int i = 0; i < blockIdxItemsCount; ++i)
            {
                blockIdxInfo[i * 3] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                blockIdxInfo[i * 3 + 1] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                blockIdxInfo[i * 3 + 2] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                dataIdx += blockIdxItemSize - 12;
            }
            return dataIdx;
        }
        /// <summary>
        /// 解析工程属性文件块
        /// </summary>
        /// <param name="buffer">二进制数据，机器人配置文件的二进制数据保存在此处</param>
        /// <param name="blockOffset">块偏移地址</param>
        /// <param name="blockSize">块大小</param>
        /// <param name="proj">机器人配置项目数据</param>
        /// <returns>返回新的下一块偏移</returns>
        private static int ParseFileBuffer_FileBlock_ProjectProperty(byte[] buffer, int blockOffset, int blockSize, EcatNetworkProject proj)
        {
            // 32 bytes is the common block header, so a smaller block cannot hold the type and
            // version.
            if (blockSize < 32)
            {
                throw new VMLoadFileCheckErrorException();
            }
            byte[] encryptedData = new byte[blockSize];

            // The block is decrypted into its own array, so all offsets from here on count from
            // the block start.
            FileCryptor.DecryptFileBlock(buffer, blockOffset, blockSize, encryptedData, 0);
            int dataIdx = 0;
            //机器人属性块
            uint blockType = BitConverter.ToUInt32(encryptedData, dataIdx);
            dataIdx += 4;
            if (blockType != 4096u)
            {
                throw new VMLoadFileCheckErrorException();
            }

            ushort blockVersion = BitConverter.ToUInt16(encryptedData, dataIdx);
            dataIdx += 2;

            dataIdx += 2;   //Flag
            dataIdx += 24;   //Reserved

            // Only version 1 carries name and text. Any other version leaves proj unchanged.
            if (blockVersion == 1)
            {
                dataIdx += 32;
                // Version 1 needs 64 header bytes plus two 128-byte fields, 320 bytes in all.
                if (encryptedData.Length < dataIdx + 256)
                {
                    throw new VMLoadFileCheckErrorException();
                }

                int blockProjectPropertyNameLength = 128;
                // An all-zero field decodes to '\0' characters, which IsNullOrWhiteSpace does not
                // treat as white space. It goes to the Trim branch and still becomes "". Spaces
                // inside or around a name are kept.
                string srobotName = Encoding.UTF8.GetString(encryptedData, dataIdx, blockProjectPropertyNameLength);
                if (string.IsNullOrWhiteSpace(srobotName))
                {
                    proj.Name = "";
                }
                else
                {
                    proj.Name = srobotName.Trim(new char[] { '\0' });
                }
                dataIdx += blockProjectPropertyNameLength;

                int blockProjectPropertyTextLength = 128;
                // The text is decoded with the same rules as the name.
                string srobotText = Encoding.UTF8.GetString(encryptedData, dataIdx, blockProjectPropertyTextLength);
                if (string.IsNullOrWhiteSpace(srobotText))
                {
                    proj.Text = "";
                }
                else
                {
                    proj.Text = srobotText.Trim(new char[] { '\0' });
                }
                dataIdx += blockProjectPropertyTextLength;
            }
            return blockOffset + blockSize; //将新块的起始偏移返回
        }
        /// <summary>
        /// 解析EcatNetwork文件块
        /// </summary>
        /// <param name="buffer">二进制数据输入，机器人配置数据保存到了此处</param>
        /// <param name="blockOffset">块的起始偏移</param>
        /// <param name="blockSize">文件块大小</param>
        /// <param name="ecatNetwork">EcatNetwork数据</param>
        /// <returns>返回新的文件块的起始偏移</returns>
        private static int ParseFileBuffer_FileBlock_EcatNetwork(byte[] buffer, int blockOffset, int blockSize, EcatNetwork ecatNetwork)
        {
            // Only the block size and type are checked, and the version is read. No value is
            // assigned to ecatNetwork.
            if (blockSize < 32)
            {
                throw new VMLoadFileCheckErrorException();
            }
            byte[] encryptedData = new byte[blockSize];

            FileCryptor.DecryptFileBlock(buffer, blockOffset, blockSize, encryptedData, 0);
            int dataIdx = 0;
            //机器人属性块
            uint blockType = BitConverter.ToUInt32(encryptedData, dataIdx);
            dataIdx += 4;
            if (blockType != 4097u)
            {
                throw new VMLoadFileCheckErrorException();
            }

            ushort blockVersion = BitConverter.ToUInt16(encryptedData, dataIdx);
            dataIdx += 2;

            dataIdx += 2;   //Flag
            dataIdx += 24;   //Reserved

            return blockOffset + blockSize; //将新块的起始偏移返回
        }
        /// <summary>
        /// 解析EcatSlave文件块
        /// </summary>
        /// <param name="buffer">二进制数据输入，机器人配置数据保存到了此处</param>
        /// <param name="blockOffset">块的起始偏移</param>
        /// <param name="blockSize">文件块大小</param>
        /// <param name="ecatSlave">EcatSlave数据</param>
        /// <returns>返回新的文件块的起始偏移</returns>
        private static int ParseFileBuffer_FileBlock_EcatSlave(byte[] buffer, int blockOffset, int blockSize, EcatSlave ecatSlave)
        {
            if (blockSize < 32)
            {
                throw new VMLoadFileCheckErrorException();
            }
            byte[] encryptedData = new byte[blockSize];

            // Block-relative offsets from here on match the slave block writer: properties at
            // 4096, drive ID data at 5120, parameters at 6144, custom group at 38912.
            FileCryptor.DecryptFileBlock(buffer, blockOffset, blockSize, encryptedData, 0);
            int dataIdx = 0;
            int sii_size = 0;
            //机器人属性块
            uint blockType = BitConverter.ToUInt32(encryptedData, dataIdx);
            dataIdx += 4;
            if (blockType != 4098u)
            {
                throw new VMLoadFileCheckErrorException();
            }

            ushort blockVersion = BitConverter.ToUInt16(encryptedData, dataIdx);
            dataIdx += 2;

            // A flag of 1, which the writer always stores, enables reading of the drive sections.
            // Any other value leaves the new slave with default values.
            ushort blockFlag = BitConverter.ToUInt16(encryptedData, dataIdx);
            dataIdx += 2;

            dataIdx += 24;   //Reserved

            if (blockVersion == 1)
            {
                //直接读取SII
                ecatSlave.GetSII();
            }
            blockOffset += 4096;

            int siiBlockSize = 4096;
            int tempIdx = siiBlockSize;
            if (blockFlag == 1)
            {
                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;

                if (ecatSlaveDrive != null)
                {
                    // The fixed region needs 4096 + 34816 = 38912 bytes before any drive field is
                    // read.
                    if (encryptedData.Length < siiBlockSize + 34816)
                    {
                        throw new VMLoadFileCheckErrorException();
                    }
                    //机器人属性块
                    int blockOffset1 = tempIdx;
                    int dataIdx1 = blockOffset1;
                    // Bits 1, 2, 4, 8 and 16 map back to the five properties. IsIdentified is set
                    // again below from the drive lookup whenever the slave has a drive object.
                    uint flag = BitConverter.ToUInt32(encryptedData, dataIdx1);
                    dataIdx1 += 4;
                    ecatSlaveDrive.Enabled = ((flag & 0x01) == 0x01) ? true : false;
                    ecatSlaveDrive.Active = ((flag & 0x02) == 0x02) ? true : false;
                    ecatSlaveDrive.EnableRead = ((flag & 0x04) == 0x04) ? true : false;
                    ecatSlaveDrive.EnableWrite = ((flag & 0x08) == 0x08) ? true : false;
                    ecatSlaveDrive.IsIdentified = ((flag & 0x10) == 0x10) ? true : false;

                    ecatSlaveDrive.Index = BitConverter.ToInt32(encryptedData, dataIdx1);
                    dataIdx1 += 4;

                    ecatSlaveDrive.Id = BitConverter.ToInt32(encryptedData, dataIdx1);
                    dataIdx1 += 4;

                    // SlaveAddr and SlaveAlias are read as UInt16 from the start of their 4-byte
                    // slots.
                    ecatSlaveDrive.SlaveAddr = BitConverter.ToUInt16(encryptedData, dataIdx1);
                    dataIdx1 += 4;

                    ecatSlaveDrive.SlaveAlias = BitConverter.ToUInt16(encryptedData, dataIdx1);
                    dataIdx1 += 4;

                    dataIdx1 += 12;
                    //从站名称
                    int blockProjectPropertyNameLength = 128;
                    // Name, text and note are decoded from 128-byte fields with the same empty and
                    // trim rules as the project name.
                    string srobotName = Encoding.UTF8.GetString(encryptedData, dataIdx1, blockProjectPropertyNameLength);
                    if (string.IsNullOrWhiteSpace(srobotName))
                    {
                        ecatSlaveDrive.Name = "";
                    }
                    else
                    {
                        ecatSlaveDrive.Name = srobotName.Trim(new char[] { '\0' });
                    }
                    dataIdx1 += blockProjectPropertyNameLength;
                    //从站信息
                    int blockProjectPropertyTextLength = 128;
                    string srobotText = Encoding.UTF8.GetString(encryptedData, dataIdx1, blockProjectPropertyTextLength);
                    if (string.IsNullOrWhiteSpace(srobotText))
                    {
                        ecatSlaveDrive.Text = "";
                    }
                    else
                    {
                        ecatSlaveDrive.Text = srobotText.Trim(new char[] { '\0' });
                    }
                    dataIdx1 += blockProjectPropertyTextLength;
                    //从站备忘
                    int blockProjectPropertyMemoLength = 128;
                    string srobotMemo = Encoding.UTF8.GetString(encryptedData, dataIdx1, blockProjectPropertyMemoLength);
                    if (string.IsNullOrWhiteSpace(srobotMemo))
                    {
                        ecatSlaveDrive.Note = "";
                    }
                    else
                    {
                        ecatSlaveDrive.Note = srobotMemo.Trim(new char[] { '\0' });
                    }
                    dataIdx1 += blockProjectPropertyMemoLength;

                    //驱动器ID信息
                    tempIdx += 1024;

                    SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
                    if (slaveDrive != null)
                    {
                        blockOffset1 = tempIdx;
                        dataIdx1 = blockOffset1;

                        //驱动器ID信息
                        DriveIdData driveIdData = slaveDrive.GetDriveIdData();
                        // BufferSize bytes at block offset 5120 are copied into the drive's ID
                        // buffer. The drive ID fields read on the next lines come from this copied
                        // data.
                        System.Array.Copy(encryptedData, blockOffset1, driveIdData.Buffer, 0, driveIdData.BufferSize);
                        tempIdx += 1024;

                        //驱动器PnID信息
                        ushort drivePn1327 = driveIdData.Pn1327;
                        ushort drivePn1330 = driveIdData.Pn1330;
                        ushort drivePn1333 = driveIdData.Pn1333;
                        ushort drivePn1334 = driveIdData.Pn1334;
                        ushort drivePn1335 = driveIdData.Pn1335;
                        // The drive description is looked up from five ID fields. If none is
                        // found, the slave is marked unidentified, and its parameter table and
                        // custom group are not loaded.
                        DriveInfo driveInfo = DriveInfoService.GetDriveInfo(drivePn1327, drivePn1330, drivePn1333, drivePn1334, drivePn1335);

                        if (driveInfo != null)
                        {
                            ecatSlaveDrive.IsIdentified = true;
                            //加载驱动器信息并生驱动器数据
                            slaveDrive.LoadDriveInfo(driveInfo);

                            //驱动器参数数据
                            DriveData driveData = slaveDrive.GetDriveData();

                            ushort paramPn = 0;
                            int itemOffset = 0;

                            ushort valueFlag = 0;
                            DriveParamData param = null;
                            ushort[] itemList = driveData.GetParamPnItems();
                            int count = driveData.ParamCount();
                            for (int i = 0; i < count; ++i)
                            {
                                paramPn = itemList[i];
                                // The Pn list comes from the loaded drive data, not from the file.
                                // Saved slots for Pn values missing from that list are ignored;
                                // found values are read at 6144 + Pn × 16.
                                if (paramPn < 2000)
                                {
                                    param = driveData.GetParam(paramPn);
                                    if (param != null)
                                    {
                                        itemOffset = tempIdx + paramPn * 16;
                                        //Param Value Data Flag

                                        valueFlag = BitConverter.ToUInt16(encryptedData, itemOffset);
                                        // NowIsValid copies the backup validity, and the next
                                        // copies also fill NowBuffer from the saved backup value.
                                        // A loaded parameter therefore starts with its current
                                        // value equal to its backup.
                                        param.BakIsValid = ((valueFlag & 0x0001) == 1) ? true : false;
                                        param.NowIsValid = param.BakIsValid;
                                        param.SetIsValid = ((valueFlag & 0x0002) == 2) ? true : false;
                                        param.IsCustom = ((valueFlag & 0x0004) == 4) ? true : false;

                                        System.Array.Copy(encryptedData, itemOffset + 2, param.NowBuffer, 0, param.ByteSize);
                                        System.Array.Copy(encryptedData, itemOffset + 2, param.BakBuffer, 0, param.ByteSize);
                                        System.Array.Copy(encryptedData, itemOffset + 6, param.SetBuffer, 0, param.ByteSize);

                                    }
                                }
                            }

                            //用户自定义参数组
                            dataIdx1 = siiBlockSize + 34816;
                            if (encryptedData.Length < dataIdx1 + 16)
                            {
                                throw new VMLoadFileCheckErrorException();
                            }
                            ushort userSupportCustom = 0;
                            ushort userFlagCustom = 0;
                            userSupportCustom = BitConverter.ToUInt16(encryptedData, dataIdx1);
                            driveData.IsSupportCustomGroup = ((userSupportCustom & 0x0001) == 1) ? true : false;
                            dataIdx1 += 16;
                            if (driveData.IsSupportCustomGroup)
                            {
                                UserCustomGroup userCustomGroup = new UserCustomGroup();
                                if (encryptedData.Length < dataIdx1 + 4)
                                {
                                    throw new VMLoadFileCheckErrorException();
                                }
                                count = BitConverter.ToInt32(encryptedData, dataIdx1);
                                dataIdx1 += 16;
                                // The count must fit 544-byte entries in the rest of the block.
                                // Example: a 40576-byte block leaves 40576 - 38944 = 1632 bytes,
                                // so at most 3 entries.
                                if (count < 0 || count > (encryptedData.Length - dataIdx1) / 544)
                                {
                                    throw new VMLoadFileCheckErrorException();
                                }
                                UserCustomParamter userCustomPnItem = null;
                                DriveParamData paramData = null;

                                for (int i = 0; i < count; ++i)
                                {
                                    userCustomPnItem = new UserCustomParamter();
                                    paramData = new DriveParamData();
                                    // Each entry creates a new custom group item and a new drive
                                    // parameter with IsCustom set. Both take the Pn read from the
                                    // entry's first 2 bytes.
                                    paramData.IsCustom = true;

                                    userCustomPnItem.PnAddr = BitConverter.ToUInt16(encryptedData, dataIdx1);
                                    paramData.Pn = BitConverter.ToUInt16(encryptedData, dataIdx1);//驱动参数的参数ＰＮ的数据类型是USHORT类型
                                    dataIdx1 += 4;

                                    int paramNameLength = 128;
                                    string paramName = Encoding.UTF8.GetString(encryptedData, dataIdx1, paramNameLength);
                                    if (string.IsNullOrWhiteSpace(paramName))
                                    {
                                        userCustomPnItem.PnName = "";
                                    }
                                    else
                                    {
                                        userCustomPnItem.PnName = paramName.Trim(new char[] { '\0' });
                                    }
                                    dataIdx1 += paramNameLength;

                                    userFlagCustom = BitConverter.ToUInt16(encryptedData, dataIdx1);

                                    paramData.BakIsValid = ((userFlagCustom & 0x0001) == 1) ? true : false;
                                    paramData.NowIsValid = ((userFlagCustom & 0x0001) == 1) ? true : false;
                                    paramData.SetIsValid = ((userFlagCustom & 0x0002) == 2) ? true : false;
                                    dataIdx1 += 2;
                                    userCustomPnItem.ByteSize = BitConverter.ToUInt16(encryptedData, dataIdx1);
                                    paramData.ByteSize = BitConverter.ToUInt16(encryptedData, dataIdx1);
                                    // Value slots are 4 bytes, so a larger ByteSize is rejected
                                    // before any value is copied. Both objects take ByteSize from
                                    // the same 2 bytes.
                                    if (paramData.ByteSize > 4)
                                    {
                                        throw new VMLoadFileCheckErrorException();
                                    }

                                    // Offsets +2 to +18 are relative to the ByteSize field,
                                    // matching the backup, set, default, min and max slots in the
                                    // writer's 544-byte entry.
                                    System.Array.Copy(encryptedData, dataIdx1 + 2, paramData.NowBuffer, 0, paramData.ByteSize);
                                    System.Array.Copy(encryptedData, dataIdx1 + 2, paramData.BakBuffer, 0, paramData.ByteSize);
                                    System.Array.Copy(encryptedData, dataIdx1 + 6, paramData.SetBuffer, 0, paramData.ByteSize);

                                    //保存自定义参数的PARAM DEFAULT
                                    System.Array.Copy(encryptedData, dataIdx1 + 10, userCustomPnItem.DefaultBuffer, 0, userCustomPnItem.ByteSize);
                                    System.Array.Copy(encryptedData, dataIdx1 + 14, userCustomPnItem.MinBuffer, 0, userCustomPnItem.ByteSize);
                                    System.Array.Copy(encryptedData, dataIdx1 + 18, userCustomPnItem.MaxBuffer, 0, userCustomPnItem.ByteSize);
                                    dataIdx1 += 22;

                                    int paramUnitLength = 32;
                                    string paramUnit = Encoding.UTF8.GetString(encryptedData, dataIdx1, paramUnitLength);
                                    if (string.IsNullOrWhiteSpace(paramUnit))
                                    {
                                        userCustomPnItem.UnitText = "";
                                    }
                                    else
                                    {
                                        userCustomPnItem.UnitText = paramUnit.Trim(new char[] { '\0' });
                                    }
                                    dataIdx1 += paramUnitLength;

                                    userCustomPnItem.DataType = BitConverter.ToUInt32(encryptedData, dataIdx1);
                                    paramData.DataType = BitConverter.ToUInt32(encryptedData, dataIdx1); //驱动参数的数据类型是uint32
                                    dataIdx1 += 4;

                                    userCustomPnItem.EffectiveTime = BitConverter.ToUInt32(encryptedData, dataIdx1);   //自定义参数的生效时间是uint32
                                    dataIdx1 += 4;

                                    // The range field is read as 4 bytes, but the index moves only
                                    // 2 and only bits 0 to 2 are tested. The two bytes beyond the
                                    // field do not change P, S or T.
                                    uint userRangeFlag = BitConverter.ToUInt32(encryptedData, dataIdx1);
                                    dataIdx1 += 2;
                                    userCustomPnItem.P = ((userRangeFlag & 0x0001) == 1) ? true : false;
                                    userCustomPnItem.S = ((userRangeFlag & 0x0002) == 2) ? true : false;
                                    userCustomPnItem.T = ((userRangeFlag & 0x0004) == 4) ? true : false;

                                    int paramMemoLength = 346;
                                    string paramMemo = Encoding.UTF8.GetString(encryptedData, dataIdx1, paramMemoLength);
                                    if (string.IsNullOrWhiteSpace(paramMemo))
                                    {
                                        userCustomPnItem.Note = "";
                                    }
                                    else
                                    {
                                        userCustomPnItem.Note = paramMemo.Trim(new char[] { '\0' });
                                    }
                                    dataIdx1 += paramMemoLength;

                                    //添加参数
                                    driveData.AddParam(paramData);
                                    userCustomGroup.Add(userCustomPnItem);
                                }

                                //自定义参数组所占大小
                                sii_size = dataIdx1 - (siiBlockSize + 34816);
                                // The drive's custom group is replaced by the group rebuilt from
                                // the file.
                                driveData.UserCustomGroup = userCustomGroup;
                            }
                        }
                        else
                        {
                            // If no drive description matches, IsIdentified is cleared, overriding
                            // the flag bit read from the file.
                            ecatSlaveDrive.IsIdentified = false;
                        }
                    }
                }
            }
            blockOffset += 34816 + sii_size;
            return blockOffset + blockSize; //将新块的起始偏移返回
        }


    }
}
