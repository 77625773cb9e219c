/*
 * Encrypts and decrypts byte ranges with AES using two fixed key and IV pairs, one for whole files
 * and one for file blocks, and fills arrays with random bytes. Each crypt method passes its
 * buffers straight to AESCryptor with the matching pair and returns the output length AESCryptor
 * reports. GetFileBlockCryptInfo hands out the block pair so other code can work with the same key
 * and IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using IXRANEX.MathHelper;

namespace IXRANEX.EservoX.File
{
    public static class FileCryptor
    {
        /// <summary>
        /// Shared by every FillRadomNumber call and created once with the class.
        /// </summary>
        private static RNGCryptoServiceProvider theRNGCryptoServiceProvider = new RNGCryptoServiceProvider();

        private static byte[] File_RijndaelIV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] File_RijndaelKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private static byte[] FileBlock_RijndaelIV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] FileBlock_RijndaelKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// 产生一组随机数
        /// </summary>
        public static void FillRadomNumber(byte[] radom)
        {
            // Fills the whole array, whatever its length, so the caller decides how many bytes it
            // gets.
            theRNGCryptoServiceProvider.GetBytes(radom);
        }

        /// <summary>
        /// 对区段数据进行加密
        /// </summary>
        /// <returns>输出数据的长度</returns>
        public static int EncryptFile(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey, File_RijndaelIV);
        }

        /// <summary>
        /// 对区段数据进行解密
        /// </summary>
        /// <returns>输出数据的长度</returns>
        public static int DecryptFile(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey, File_RijndaelIV);
        }


        /// <summary>
        /// Copies the block key and IV into the caller's arrays. Each copy happens only when the
        /// target array is at least as long as the source. A shorter array is left untouched and no
        /// error is raised, so the call alone does not tell the caller whether it received the
        /// values.
        /// </summary>
        public static void GetFileBlockCryptInfo(byte[] key, byte[] iv)
        {
            if (key.Length >= FileBlock_RijndaelKey.Length)
            {
                Array.Copy(FileBlock_RijndaelKey, key, FileBlock_RijndaelKey.Length);
            }

            if (iv.Length >= FileBlock_RijndaelIV.Length)
            {
                Array.Copy(FileBlock_RijndaelIV, iv, FileBlock_RijndaelIV.Length);
            }
        }

        /// <summary>
        /// 对区段数据进行加密
        /// </summary>
        /// <returns>输出数据的长度</returns>
        public static int EncryptFileBlock(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            // Uses the block pair, so data encrypted here must be decrypted with DecryptFileBlock,
            // not DecryptFile.
            return AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }

        /// <summary>
        /// 对区段数据进行解密
        /// </summary>
        /// <returns>输出数据的长度</returns>
        public static int DecryptFileBlock(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }
    }
}
