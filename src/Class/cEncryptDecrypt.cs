/*
 * Encrypts and decrypts text with Rijndael, turning UTF-8 text into Base64 cipher text and back.
 * The string given to the constructor is stored and used as the key by the overloads that take no
 * key. Every call builds a fresh cipher object from the key text and the settings.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// AES encrypt / decrypt (base64 text)
    /// </summary>
    public class cEncryptDecrypt
    {
        private string tC_Mode;

        /// <summary>
        /// </summary>
        /// <param name="ptMode">1 = key from caller, 2 = key of the mode itself</param>
        public cEncryptDecrypt(string ptMode)
        {
            tC_Mode = ptMode;
        }

        public string C_CALtEncrypt(string ptText)
        {
            // Fixed settings: 128-bit key and block, CBC, PKCS7. The shorter decrypt overload
            // takes these as arguments, so they must match to read this output.
            return C_CALtEncrypt(ptText, tC_Mode, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
        }

        public string C_CALtDecrypt(string ptText, int pnKeySize, int pnBlockSize, CipherMode poCipher, PaddingMode poPadding)
        {
            return C_CALtDecrypt(ptText, tC_Mode, pnKeySize, pnBlockSize, poCipher, poPadding);
        }

        public string C_CALtEncrypt(string ptText, string ptKey, int pnKeySize, int pnBlockSize, CipherMode poCipher, PaddingMode poPadding)
        {
            using (RijndaelManaged oAes = C_GEToAes(ptKey, pnKeySize, pnBlockSize, poCipher, poPadding))
            using (ICryptoTransform oEnc = oAes.CreateEncryptor())
            {
                byte[] aPlain = Encoding.UTF8.GetBytes(ptText ?? "");
                return Convert.ToBase64String(oEnc.TransformFinalBlock(aPlain, 0, aPlain.Length));
            }
        }

        public string C_CALtDecrypt(string ptText, string ptKey, int pnKeySize, int pnBlockSize, CipherMode poCipher, PaddingMode poPadding)
        {
            using (RijndaelManaged oAes = C_GEToAes(ptKey, pnKeySize, pnBlockSize, poCipher, poPadding))
            using (ICryptoTransform oDec = oAes.CreateDecryptor())
            {
                // Text that is not valid Base64, or cipher text made with another key or settings,
                // throws to the caller; nothing is caught here.
                byte[] aCipher = Convert.FromBase64String(ptText ?? "");
                return Encoding.UTF8.GetString(oDec.TransformFinalBlock(aCipher, 0, aCipher.Length));
            }
        }

        private RijndaelManaged C_GEToAes(string ptKey, int pnKeySize, int pnBlockSize, CipherMode poCipher, PaddingMode poPadding)
        {
            // Sizes are in bits, so 128 gives 16-byte key and IV arrays.
            byte[] aKey = new byte[pnKeySize / 8];
            byte[] aIV = new byte[pnBlockSize / 8];
            byte[] aPass = Encoding.UTF8.GetBytes(ptKey ?? "");
            // The key and the IV both take the leading UTF-8 bytes of the key text. Longer text is
            // cut to the array length; shorter text leaves the remaining bytes at zero.
            Array.Copy(aPass, aKey, Math.Min(aPass.Length, aKey.Length));
            Array.Copy(aPass, aIV, Math.Min(aPass.Length, aIV.Length));
            return new RijndaelManaged { KeySize = pnKeySize, BlockSize = pnBlockSize, Mode = poCipher, Padding = poPadding, Key = aKey, IV = aIV };
        }
    }
}
