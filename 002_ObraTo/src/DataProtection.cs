/*
 * Encrypts and decrypts data with Windows DPAPI for the current user, mixing in a fixed entropy
 * value. The string overloads turn text into UTF-16 bytes and Base64 and hand the work to the byte
 * overloads. Failures are logged and return an empty result instead of throwing.
 */
using log4net;
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace ObraTo
{
    public class DataProtection
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);

        // ReSharper disable once InconsistentNaming
        private static readonly byte[] AdditionalEntropy = Encoding.ASCII.GetBytes("ADDITIONAL_ENTROPY_PLACEHOLDER");

        public static string Protect(string unencryptedText)
        {
            try
            {
                // Null or empty text returns an empty string without calling DPAPI. If the byte
                // overload fails it returns zero bytes, whose Base64 form is also empty.
                return (string.IsNullOrEmpty(unencryptedText))
                    ? string.Empty
                    : Convert.ToBase64String(Protect(Encoding.Unicode.GetBytes(unencryptedText)));
            }
            catch (FormatException fe)
            {
                Log.Error("Error encrypting the string data.");
                Log.Debug(string.Empty, fe);
                return string.Empty;
            }
        }

        public static byte[] Protect(byte[] data)
        {
            try
            {
                // With CurrentUser scope, only the same Windows user account can unprotect the
                // result.
                return ProtectedData.Protect(data, AdditionalEntropy, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException ce)
            {
                Log.Error("Error encrypting the byte array data.");
                Log.Debug(string.Empty, ce);
                return new byte[0];
            }
        }

        public static string Unprotect(string data)
        {
            try
            {
                // Malformed Base64 raises a FormatException and returns an empty string. A
                // decryption failure yields zero bytes, which decode to an empty string too.
                return (string.IsNullOrEmpty(data))
                    ? string.Empty
                    : Encoding.Unicode.GetString(Unprotect(Convert.FromBase64String(data)));
            }
            catch (FormatException fe)
            {
                Log.Error("Error decrypting the string data.");
                Log.Debug(string.Empty, fe);
                return string.Empty;
            }
        }

        public static byte[] Unprotect(byte[] data)
        {
            try
            {
                return ProtectedData.Unprotect(data, AdditionalEntropy, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException ce)
            {
                Log.Error("Error decrypting the byte array data.");
                Log.Debug(string.Empty, ce);
                return new byte[0];
            }
        }
    }
}
