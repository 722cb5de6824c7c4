using System.Linq;

namespace PriveTra
{
    /// <summary>
    /// A class to perform encryption and decryption operations on passwords.
    /// </summary>
    public class PasswordUtils
    {
        /// <summary>
        /// Reverses a string.
        /// </summary>
        /// <param name="str">an input string</param>
        /// <returns> the reversed version of the input string </returns>
        public static string ReverseString(string str)
        {
            return new string(str.ToCharArray().Reverse().ToArray());
        }


        /// <summary>
        /// Reverses the string, then shifts each char up by one: "ab" becomes "ba", then "cb". Null
        /// or empty input gives an empty string.
        /// </summary>
        public static string EncryptPassword(string password)
        {
            string encryptedPassword = "";
            Logger.WriteDebug("Encrypting password");
            
            if (string.IsNullOrEmpty(password))
            {
                return "";
            }
            // ToInt16 throws OverflowException for chars above 32767.
            foreach(char c in ReverseString(password).ToCharArray()) {
                encryptedPassword += System.Convert.ToChar(System.Convert.ToInt16(c) + 1);
            }

            Logger.WriteDebug("Encrypted password");
            return encryptedPassword;
        }

        /// <summary>
        /// Undoes EncryptPassword: "cb" reverses to "bc", then shifts down to "ab". Null or empty
        /// input gives an empty string.
        /// </summary>
        public static string DecryptPassword(string password)
        {
            string decryptedPassword = "";
            Logger.WriteDebug("Decrypting password");

            if (string.IsNullOrEmpty(password))
            {
                return "";
            }

            foreach (char c in ReverseString(password).ToCharArray())
            {
                // A '\0' char yields -1, which ToChar rejects with OverflowException.
                decryptedPassword += System.Convert.ToChar(System.Convert.ToInt16(c) - 1);
            }

            Logger.WriteDebug("Decrypted password");
            return decryptedPassword;
        }

        /// <summary>
        /// Encodes a string using a key by XORing their unicode values.
        /// </summary>
        /// <param name="password"> the raw string to encode. </param>
        /// <param name="key"> the key used to encode the string. </param>
        /// <returns> an encoded version of the string. </returns>
        public static string EncodeWithKey(string password, string key)
        {
            string encodedPassword = "";

            Logger.WriteDebug("Encoding password");

            foreach (char c in password)
            {
                // The key is trimmed and parsed for every char and must be a whole number that
                // fits a short, or Parse throws. With key " 5", 'A' (65) becomes 'D' (68).
                encodedPassword += System.Convert.ToChar(System.Convert.ToInt16(c) ^ short.Parse(key.Trim()));
            }
            encodedPassword = PasswordUtils.ReverseString(encodedPassword);

            Logger.WriteDebug("Encoded password");
            return encodedPassword;
        }

        /// <summary>
        /// Decodes a string using a key by XORing their unicode values.
        /// </summary>
        /// <param name="password"> the encoded password. </param>
        /// <param name="key"> the key used to decode the password. </param>
        /// <returns> a decoded version of the string. </returns>
        public static string DecodeWithKey(string password, string key)
        {
            string decodedPassword = "";
            
            Logger.WriteDebug("Decoding password");

            foreach (char c in password)
            {
                decodedPassword += System.Convert.ToChar(System.Convert.ToInt16(c) ^ short.Parse(key.Trim()));
            }

            Logger.WriteDebug("Decoded password");
            return decodedPassword;
        }

        /// <summary>
        /// Hashes a string to a number.
        /// </summary>
        /// <param name="txt"> the unhashed value. </param>
        /// <returns> the hashed value. </returns>
        public static float HashCode(string txt)
        {
            float hash = 0;

            Logger.WriteDebug("Hashing password");
            foreach (char c in txt)
            {
                // Each char code is multiplied by 5 and summed, so char order does not matter:
                // "ab" and "ba" both give 5*(97+98) = 975. Empty input gives 0.
                hash += 5 * System.Convert.ToInt16(c);
            }
            Logger.WriteDebug("Hashed password");
            return hash;
        }
    }
}
