/*
 * Encrypt and Decrypt both delegate to Transform. Transform builds a CBC Rijndael transform with
 * no padding from the given key and IV, runs a single TransformFinalBlock over the input slice,
 * and copies the result into outBuffer at outOffset.
 */
using System;
using System.Security.Cryptography;

namespace IXRANEX.MathHelper
{
    /// <summary>
    /// AES (Rijndael, CBC) 加解密，不补位：输出与输入等长，长度须为 16 的倍数
    /// </summary>
    public static class AESCryptor
    {
        /// <summary>
        /// 加密区段数据
        /// </summary>
        /// <returns>输出数据的长度</returns>
        public static int Encrypt(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset, byte[] key, byte[] iv)
        {
            return Transform(true, inBuffer, inOffset, inLength, outBuffer, outOffset, key, iv);
        }

        /// <summary>
        /// 解密区段数据
        /// </summary>
        /// <returns>输出数据的长度</returns>
        public static int Decrypt(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset, byte[] key, byte[] iv)
        {
            return Transform(false, inBuffer, inOffset, inLength, outBuffer, outOffset, key, iv);
        }

        private static int Transform(bool encrypt, byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset, byte[] key, byte[] iv)
        {
            using (RijndaelManaged aes = new RijndaelManaged())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform transform = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
                {
                    // Each call starts a fresh CBC chain from iv, so to continue data across calls
                    // the caller must pass the previous call's last ciphertext block as the next
                    // iv.
                    byte[] result = transform.TransformFinalBlock(inBuffer, inOffset, inLength);
                    // The result is a new array, so inBuffer and outBuffer may be the same array.
                    // outBuffer must have room for inLength bytes from outOffset, or Array.Copy
                    // throws.
                    Array.Copy(result, 0, outBuffer, outOffset, result.Length);
                    return result.Length;
                }
            }
        }
    }
}
