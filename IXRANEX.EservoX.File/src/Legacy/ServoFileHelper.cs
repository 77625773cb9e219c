/*
 * Saves and loads a project data buffer as a file made of a 512-byte head followed by the data.
 * Save takes a CRC32 of the plain data and passes the data and two 8-byte arrays to Crypt.Encypt.
 * It then records the CRC, the length and those arrays in the head and writes the head, then the
 * data. Load reads the head, verifies the head CRC and identity text in ParseHead, passes the
 * stored arrays to Crypt.Decrypt, and compares the CRC of the result with the stored one. Failures
 * surface as exceptions carrying localized text from GetString.
 */
using System;
using System.Text;
using System.IO;
using IXRANEX.MathHelper;

namespace IXRANEX.EservoX.File.Legacy
{
    public static class ServoFileHelper
    {
        // 此标志表示要读取的项目文件的标识

        #region 文件数据校验的相关函数

        const string IdentifyName = "# Ralvitra Servo Project File #";

        /// <summary>
        /// Get indentify code
        /// </summary>
        public static byte[] GetIdentifyCode()
        {
            return Encoding.Default.GetBytes(IdentifyName);
        }

        /// <summary>
        /// Check indentify code
        /// </summary>
        public static bool CheckIdentifyCode(byte[] idCodeToCheck)
        {
            // Only the first buff.Length bytes are compared, so a longer input with trailing bytes
            // still matches. The bytes come from Encoding.Default, so writing and checking depend
            // on the same platform encoding.
            byte[] buff = GetIdentifyCode();

            if (idCodeToCheck.Length < buff.Length)
                return false;
            else
            {
                bool res = true;
                int length = buff.Length;
                for (int i = 0; i < length; ++i)
                {
                    if (buff[i] != idCodeToCheck[i])
                    {
                        res = false;
                        break;
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// save the file to project file
        /// </summary>
        public static void Save(string fileName, byte[] data, int dataLength)
        {
            FileStream fsToWrite = null;
            BinaryWriter bwToWrite = null;
            try
            {
                // The old file is deleted first because FileMode.OpenOrCreate does not truncate,
                // so a shorter write would otherwise leave the old tail in place.
                if (System.IO.File.Exists(fileName))
                    System.IO.File.Delete(fileName);

                string directory = System.IO.Path.GetDirectoryName(fileName);
                if (Directory.Exists(directory) == false)
                    Directory.CreateDirectory(directory);

                // The CRC is taken before encryption, and Load checks it against the decrypted
                // data, so the two orders must stay mirrored.
                uint dataCrc32 = CRC32.Calculate(data, 0, dataLength);

                byte[] radom1 = new byte[8];
                byte[] radom2 = new byte[8];

                // The same two arrays are then stored in the head as key and IV, which is where
                // Load gets the arrays it passes to Crypt.Decrypt.
                Crypt.Encypt(data, dataLength, radom1, radom2);

                byte[] headBuffer = new byte[0x400];

                // indexHead comes back as 512, so only the first half of the 1024-byte buffer is
                // written.
                int indexHead = GenerateHead(headBuffer, radom1, radom2, dataCrc32, (uint)dataLength);

                fsToWrite = new FileStream(fileName, FileMode.OpenOrCreate);
                bwToWrite = new BinaryWriter(fsToWrite);
                bwToWrite.Flush();

                bwToWrite.Seek(0, SeekOrigin.Begin);
                bwToWrite.Write(headBuffer, 0, indexHead);
                bwToWrite.Write(data, 0, dataLength);

                return;
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (bwToWrite != null)
                    bwToWrite.Close();
                if (fsToWrite != null)
                    fsToWrite.Close();
            }
        }

        /// <summary>
        /// parse the data from the project file
        /// </summary>
        public static int Load(string fileName, byte[] data)
        {
            // The first 512 bytes are the head; the next read continues from there into data.
            int fileHeadLength = 0x200;
            byte[] headBuffer = new byte[0x400];

            int rLength = 0;

            FileStream fsToRead = null;
            BinaryReader brToRead = null;
            try
            {
                fsToRead = new FileStream(fileName, FileMode.OpenOrCreate);
                brToRead = new BinaryReader(fsToRead);

                fileHeadLength = brToRead.Read(headBuffer, 0, fileHeadLength);
                rLength = brToRead.Read(data, 0, (int)fsToRead.Length);

                byte[] radom1 = new byte[8];
                byte[] radom2 = new byte[8];
                uint dataCrc32 = 0;

                // The head is verified before decryption, so a damaged or foreign file fails here
                // with FileCheckError or FileNotIdentified.
                ParseHead(headBuffer, radom1, radom2, ref dataCrc32);

                Crypt.Decrypt(data, rLength, radom1, radom2);

                // rLength counts every byte read after the head, so any bytes beyond the saved
                // data length are included in this CRC.
                CheckLoadData(data, (uint)rLength, dataCrc32);
            }
            catch(System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (brToRead != null)
                    brToRead.Close();
                if (fsToRead != null)
                    fsToRead.Close();
            }

            return rLength;
        }

        /// <summary>
        /// Lays out the 512-byte head: head CRC at 0, reserved to 32, identity text in 32..63,
        /// version at 64, time at 68 (16-byte slot, 8 used), data CRC at 84, reserved to 116, head
        /// length at 116, data length at 120, key at 124 and IV at 140 (16-byte slots each),
        /// reserved to 512. Returns 512.
        /// </summary>
        private static int GenerateHead(byte[] headBuffer, byte[] cryptKey, byte[] cryptIV, uint dataCrc32, uint dataLength)
        {
            int rIndex = 0;

            int crcPos = rIndex;
            rIndex += 4;
            rIndex += 28;    // 4字节对齐

            byte[] idCode = GetIdentifyCode();
            // The identity bytes must fit their 32-byte slot, or they would overwrite the version
            // field.
            Array.Copy(idCode, 0, headBuffer, rIndex, idCode.Length);
            rIndex += (32);

            byte[] versionBuffer = new byte[4] { 0x01, 0x00, 0x00, 0x01 };
            Array.Copy(versionBuffer, 0, headBuffer, rIndex, versionBuffer.Length);
            rIndex += 4;

            byte[] timerLb = CurrentTimeData();
            Array.Copy(timerLb, 0, headBuffer, rIndex, timerLb.Length);
            rIndex += 16;

            byte[] dataCrc32To = BitConverter.GetBytes(dataCrc32);

            Array.Copy(dataCrc32To, 0, headBuffer, rIndex, dataCrc32To.Length);
            rIndex += 4;

            rIndex += 28; //	数据验证预留

            uint fileHeadLen = 512;
            byte[] fileHeadLength = BitConverter.GetBytes(fileHeadLen);

            Array.Copy(fileHeadLength, 0, headBuffer, rIndex, fileHeadLength.Length);
            rIndex += 4;

            byte[] dataLength1 = BitConverter.GetBytes(dataLength);
            Array.Copy(dataLength1, 0, headBuffer, rIndex, dataLength1.Length);
            rIndex += 4;

            // Only cryptKey.Length bytes go into each 16-byte slot (8 from Save); the rest stays
            // zero from the new buffer.
            Array.Copy(cryptKey, 0, headBuffer, rIndex, cryptKey.Length);
            rIndex += 16;

            Array.Copy(cryptIV, 0, headBuffer, rIndex, cryptIV.Length);
            rIndex += 16;

            // The head CRC covers bytes 4..511 and is computed last, so it includes every field
            // written above; ParseHead checks the same range.
            rIndex += 356;
            //		result reserved

            // crc
            Array.Copy(BitConverter.GetBytes(CRC32.Calculate(headBuffer, 4, (int)fileHeadLen-4)), 0, headBuffer, crcPos, 4);

            return rIndex;
        }

        /// <summary>
        /// Packs local time into 8 bytes: year low and high byte, month, day, hour, minute, second,
        /// and the low byte of the millisecond, so 500 ms is stored as 244.
        /// </summary>
        private static byte[] CurrentTimeData()
        {
            byte[] timerLb = new byte[8];
            DateTime timer = DateTime.Now;
            int indexTme = 0;
            timerLb[indexTme++] = (byte)timer.Year;
            timerLb[indexTme++] = (byte)(timer.Year >> 8);
            timerLb[indexTme++] = (byte)timer.Month;
            timerLb[indexTme++] = (byte)timer.Day;
            timerLb[indexTme++] = (byte)timer.Hour;
            timerLb[indexTme++] = (byte)timer.Minute;
            timerLb[indexTme++] = (byte)timer.Second;
            timerLb[indexTme++] = (byte)timer.Millisecond;
            return timerLb;
        }

        /// <summary>
        /// Mirrors GenerateHead and returns 512. The head CRC is checked before anything else. The
        /// version and build time are read into locals only, and the head-length and data-length
        /// fields are skipped.
        /// </summary>
        private static int ParseHead(byte[] headBuffer, byte[] cryptKey, byte[] cryptIV, ref uint dataCrc32)
        {
            int index = 0;

            uint crc1 = BitConverter.ToUInt32(headBuffer, 0);
            index += 4;

            uint chkLength = 512 - 4;
            uint crc2 = CRC32.Calculate(headBuffer, index, (int)chkLength);

            if (crc1 != crc2)
            {
                throw new System.Exception(GetString("FileCheckError"));
            }

            index += 28;    // 4字节对齐
            byte[] idCode = new byte[32];
            Array.Copy(headBuffer, index, idCode, 0, idCode.Length);
            index += (32);
            if (CheckIdentifyCode(idCode) == false)
            {
                throw new System.Exception(GetString("FileNotIdentified"));
            }

            byte[] projectVersion = new byte[4];
            Array.Copy(headBuffer, index, projectVersion, 0, projectVersion.Length);
            index += 4;

            byte[] buildTime = new byte[8];
            Array.Copy(headBuffer, index, buildTime, 0, buildTime.Length);
            index += 16;

            dataCrc32 = BitConverter.ToUInt32(headBuffer, index);
            index += 4;

            index += 28; // 文件签名预留

            index += 4;

            index += 4;

            // Copies as many bytes as the caller's arrays hold (8 from Load) from each 16-byte
            // slot.
            Array.Copy(headBuffer, index, cryptKey, 0, cryptKey.Length);
            index += 16;

            Array.Copy(headBuffer, index, cryptIV, 0, cryptIV.Length);
            index += 16;

            index += 356;
            return index;
        }

        /// <summary>
        /// Throws FileCheckError when the CRC of the first dataLength bytes differs from the one
        /// stored in the head.
        /// </summary>
        private static void CheckLoadData(byte[] data, uint dataLength, uint dataCrc32ToChk)
        {
            uint dataCrc32 = CRC32.Calculate(data, 0, (int)dataLength);
            if (dataCrc32ToChk != dataCrc32)
                throw new System.Exception(GetString("FileCheckError"));
        }
        #endregion

        /// <summary>
        /// Looks up UI text by key through LanguageManager; the exception messages in this file use
        /// it.
        /// </summary>
        public static string GetString(string stringName)
        {
            return IXRANEX.Language.LanguageManager.GetUIText(stringName);
        }
    }
}
