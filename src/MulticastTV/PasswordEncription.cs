using System;
using System.Security.Cryptography;
using System.Text;

namespace MulticastTV
{
    /// <summary>
    /// Keeps the plain password in memory and a DPAPI-protected, Base64 copy in the Password
    /// setting.
    /// </summary>
    class PasswordEncription
    {
        static bool unlocked = false;
        public static bool Unlocked
        {
            get { return unlocked; }
            set { unlocked = value; }
        }

        /// <summary>
        /// Empty until decrypt runs or Password is set.
        /// </summary>
        static string _password = "";
        public static string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        // Additional entropy (this adds a little bit of security, because any
        // unknown designated high entropy value must be provided to decrypt the
        // secret.
        static byte[] Entropy = new byte[] { 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Loads Password from the setting. An empty setting gives an empty password. Text that is
        /// not valid Base64, or data that cannot be unprotected, throws.
        /// </summary>
        public static void decrypt()
        {
            if(Properties.Settings.Default.Password.Length > 0)
            {
                // Read the encrypted secret from protected fixed storage, decrypt, and store in _password
                byte[] bEncrytpedPassword = Convert.FromBase64String(Properties.Settings.Default.Password);
                // LocalMachine scope ties the data to this machine for any account on it. Entropy
                // must be the same bytes that encrypt uses.
                byte[] bDataPassword = System.Security.Cryptography.ProtectedData.Unprotect(
                    encryptedData: bEncrytpedPassword,
                    optionalEntropy: Entropy,
                    scope: System.Security.Cryptography.DataProtectionScope.LocalMachine);
                // UTF-16, to match the UnicodeEncoding that encrypt uses.
                _password = Encoding.Unicode.GetString(bDataPassword);
            }
            else
            {
                _password = "";
            }
        }

        /// <summary>
        /// Changes only the in-memory settings and does not call Save. An empty password clears the
        /// setting instead of protecting zero bytes.
        /// </summary>
        public static void encrypt()
        {
            if (Password.Length > 0)
            {
                // Encrypt the string and save in protected fixed storage
                UnicodeEncoding UNIEncoding = new UnicodeEncoding();
                byte[] bDataPassword = UNIEncoding.GetBytes(Password);
                byte[] bEncrytpedPassword = ProtectedData.Protect(
                    userData: bDataPassword,
                    optionalEntropy: Entropy,
                    scope: DataProtectionScope.LocalMachine);
                Properties.Settings.Default.Password = Convert.ToBase64String(bEncrytpedPassword);
            }
            else
            {
                Properties.Settings.Default.Password = "";
            }

        }
    }
}
