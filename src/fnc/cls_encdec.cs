using System;
using System.Text;

namespace str_encode_decode
{
    /// <summary>
    /// The cipher of the `[Encrypted]` settings: each UTF-8 byte is mixed with a repeating key and
    /// the result is kept as Base64 text.
    /// </summary>
    public static class cls_encdec
    {
        private static readonly byte[] key = Encoding.UTF8.GetBytes("RetailPOS.Settings");

        public static string Encrypt(string plain)
        {
            return Convert.ToBase64String(Mix(Encoding.UTF8.GetBytes(plain)));
        }

        public static string Decrypt(string cipher)
        {
            return Encoding.UTF8.GetString(Mix(Convert.FromBase64String(cipher)));
        }

        private static byte[] Mix(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
                data[i] ^= key[i % key.Length];
            return data;
        }
    }
}
