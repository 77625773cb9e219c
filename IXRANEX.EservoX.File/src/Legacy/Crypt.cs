/*
 * Encrypts and decrypts a byte array in place with DES in CBC mode. Encypt makes a fresh random
 * key and IV on each call and returns them to the caller only in scrambled form through Encode.
 * Decrypt unscrambles copies of them with Decode, so the two methods work as a pair with the same
 * key and IV arrays carried between them.
 */
using System.Security.Cryptography;

namespace IXRANEX.EservoX.File.Legacy
{
    public static class Crypt
    {
        public static void Encypt(byte[] data, int length, byte[] key, byte[] iv)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.BlockSize = 64;
            des.FeedbackSize = 64;
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.Zeros;
            des.GenerateKey();

            byte[] newKey = des.Key;
            des.GenerateIV();
            byte[] newIV = des.IV;
            byte[] tempData = new byte[length];

            ICryptoTransform cryptEncrypt = des.CreateEncryptor(newKey, newIV);
            // Only resultLength bytes, the count TransformBlock reports, are copied back over
            // data.
            int resultLength = cryptEncrypt.TransformBlock(data, 0, length, tempData, 0);

            System.Array.Copy(tempData, data, resultLength);

            // key and iv receive the first key.Length and iv.Length bytes of the generated 8-byte
            // DES values, so a longer array makes Array.Copy throw.
            System.Array.Copy(newKey, key, key.Length);
            Encode(key);

            System.Array.Copy(newIV, iv, iv.Length);
            Encode(iv);
        }

        /// <summary>
        /// Scrambles the array in place: each pass inverts byte i, swaps its two nibbles, then
        /// reverses the whole array. Decode performs the same steps in the opposite order within
        /// each pass.
        /// </summary>
        private static void Encode(byte[] data)
        {
            int length = data.Length;
            for (int i = 0; i < length; i++)
            {
                data[i] = (byte)(data[i] ^ 0xFF);
                data[i] = (byte)((data[i] >> 4) | (data[i] << 4));
                System.Array.Reverse(data);
            }
        }

        public static void Decrypt(byte[] data, int length, byte[] key, byte[] iv)
        {
            // Decodes copies, so the caller's key and iv arrays keep their scrambled form.
            byte[] oldKey = new byte[key.Length];
            System.Array.Copy(key, oldKey, key.Length);
            Decode(oldKey);

            byte[] oldIV = new byte[iv.Length];
            System.Array.Copy(iv, oldIV, iv.Length);
            Decode(oldIV);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.BlockSize = 64;
            des.FeedbackSize = 64;
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.Zeros;

            byte[] tempData = new byte[length];

            ICryptoTransform cryptDecrypt = des.CreateDecryptor(oldKey, oldIV);
            int resultLength = cryptDecrypt.TransformBlock(data, 0, length, tempData, 0);

            System.Array.Copy(tempData, data, resultLength);
        }

        private static void Decode(byte[] data)
        {
            int length = data.Length;
            for (int i = 0; i < length; i++)
            {
                System.Array.Reverse(data);
                data[i] = (byte)((data[i] >> 4) | (data[i] << 4));
                data[i] = (byte)(data[i] ^ 0xFF);
            }
        }
    }
}
