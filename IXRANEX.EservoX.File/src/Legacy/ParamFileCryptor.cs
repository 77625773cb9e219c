/*
 * Provides static helpers that run IXRANEX.MathHelper.AESCryptor over buffer ranges and a shared
 * RNGCryptoServiceProvider for random bytes. The helpers use one of two fixed key and IV pairs
 * held in static fields: one pair for whole files and one for file blocks. Each encrypt and
 * decrypt method returns the AESCryptor result unchanged, so data encrypted with one pair must be
 * decrypted with the same pair.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace IXRANEX.EservoX.File.Legacy
{
    /// <summary>
    /// 参数的文件保存
    /// </summary>
    public static class ParamFileCryptor
    {
        static RNGCryptoServiceProvider theRNGCryptoServiceProvider = new RNGCryptoServiceProvider();

        /// <summary>
        /// Overwrites the whole array with random bytes from the shared provider.
        /// </summary>
        public static void FillRadomNumber(byte[] radom)
        {
            theRNGCryptoServiceProvider.GetBytes(radom);
        }

        #region Encrypt

        static byte[] File_RijndaelIV = new byte[16] {	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
													0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        static byte[] File_RijndaelKey = new byte[16] {	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
													0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Encrypts inLength bytes from inOffset into outBuffer at outOffset with the file pair;
        /// DecryptFile below is its counterpart.
        /// </summary>
        public static int EncryptFile(byte[] inBuffer, int inOffset, int inLength,
                                byte[] outBuffer, int outOffset)
        {
            return IXRANEX.MathHelper.AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey, File_RijndaelIV);
        }
        public static int DecryptFile(byte[] inBuffer, int inOffset, int inLength,
                                byte[] outBuffer, int outOffset)
        {
            return IXRANEX.MathHelper.AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey, File_RijndaelIV);
        }


        static byte[] FileBlock_RijndaelIV = new byte[16] {	0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
													0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        static byte[] FileBlock_RijndaelKey = new byte[16] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
													0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Copies the block key and IV into the caller's arrays. An array shorter than 16 bytes is
        /// left untouched, and a longer one keeps its bytes past 16.
        /// </summary>
        public static void GetFileBlockCryptInfo(byte[] key, byte[] iv)
        {
            if (key.Length >= FileBlock_RijndaelKey.Length)
                Array.Copy(FileBlock_RijndaelKey, key, FileBlock_RijndaelKey.Length);
            if (iv.Length >= FileBlock_RijndaelIV.Length)
                Array.Copy(FileBlock_RijndaelIV, iv, FileBlock_RijndaelIV.Length);
        }

        public static int EncryptFileBlock(byte[] inBuffer, int inOffset, int inLength,
                        byte[] outBuffer, int outOffset)
        {
            return IXRANEX.MathHelper.AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }
        public static int DecryptFileBlock(byte[] inBuffer, int inOffset, int inLength,
                        byte[] outBuffer, int outOffset)
        {
            return IXRANEX.MathHelper.AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }
        #endregion Encrypt
    }
}
