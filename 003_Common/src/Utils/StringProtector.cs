/*
 * Encrypts and decrypts strings with Windows DPAPI in the current-user scope, which ties the
 * result to the current Windows user. Protect turns UTF-16 text into Base64 ciphertext, and
 * Unprotect reverses it. Both return null for null or empty input and for cryptographic failures,
 * which are written to Trace.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace Common.Utils
{
    /// <summary>
    /// Защита текста
    /// </summary>
    public static class StringProtector
    {
        /// <summary>
        /// Дополнительная избыточность
        /// </summary>
        private static readonly byte[] OptionalEntropy = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        public static string Protect(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            byte[] plainText = Encoding.Unicode.GetBytes(text);

            try
            {
                // The same entropy bytes must be passed to Unprotect, or decryption fails.
                byte[] data = ProtectedData.Protect(plainText, OptionalEntropy, DataProtectionScope.CurrentUser);
                return Convert.ToBase64String(data);
            }
            catch (CryptographicException exception)
            {
                Trace.WriteLine("Data was not encrypted. An error occurred.");
                Trace.WriteLine(exception.ToString());
                return null;
            }
        }

        public static string Unprotect(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Malformed Base64 throws FormatException here, outside the try, so it reaches the
            // caller.
            byte[] cipherText = Convert.FromBase64String(text);

            try
            {
                byte[] data = ProtectedData.Unprotect(cipherText, OptionalEntropy, DataProtectionScope.CurrentUser);
                // Must match the encoding Protect used, or the text comes back garbled.
                return Encoding.Unicode.GetString(data);
            }
            catch (CryptographicException exception)
            {
                Trace.WriteLine("Data was not decrypted. An error occurred.");
                Trace.WriteLine(exception.ToString());
                return null;
            }
        }
    }
}
