using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Support
{
    internal enum LicenseMode
    {
        Registry
    }

    /// <summary>
    /// The licence record that LicenseManager reads and writes.
    /// A licence code is "content.signature", both Base64; the content is "type;trial;days"
    /// (e.g. Standard;True;30) and the signature is the vendor's RSA SHA-256 signature of it.
    /// A code is accepted only when the signature verifies against the vendor's public key.
    /// </summary>
    internal class ControlState
    {
        internal enum LicenseType
        {
            None,
            Standard
        }

        /// <summary>
        /// The vendor's public key; its private key is kept by the vendor only.
        /// </summary>
        private const string VendorKey = "<RSAKeyValue><Modulus>oGphfPgCNjVpnscCR/djp3DnjH7JuN/i80JDj07QSuILaLc95S+R7Mp8P0NH2lrNWzg3H1Ak59HLfYkDPdHKlOO+XyFOdVOb1sae6kbT4NxDkvzbM87qEhB/ow6flhF+4bagUEo4K7bY2WinH1os/Cawace4/PKPa5iv6x3+Xm4eoNGUrO1nFUZb5o+VxuIc1Y4kUUPxf8rg8gOzU7puXLzuh8yUfy+JHRVyiPajiSPBxRazstK8A/hn3po22PVIxSD7QB+LdKWdc5Qiyyo1Js6/YvcSevTNQMcgZj5u3CLTyYOioGDqQl9W/rr5eC209F8LOxL9BLKI5KjOAIhK5Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public ControlState() { }
        public ControlState(string productName) { ProductName = productName; }

        public LicenseMode Mode;
        public string KeyPath = "Software\\ZIPSelfExtractorMaker";
        public string ProductName;
        public string LicenseKey;

        public LicenseType Type
        {
            get
            {
                string[] content = Verify(LicenseKey);
                return content == null ? LicenseType.None : (LicenseType)Enum.Parse(typeof(LicenseType), content[0]);
            }
        }

        public int MaxDays
        {
            get
            {
                string[] content = Verify(LicenseKey);
                return content == null ? 0 : int.Parse(content[2]);
            }
        }

        /// <summary>
        /// The day of use, counting the day the code was first stored on this machine as day 1.
        /// </summary>
        public int CurrentDays
        {
            get
            {
                string stored;
                ReadValue("Stored", out stored);
                return (DateTime.Now.Date - ZIPSelfExtractorMaker.frmPurchase.ParseDate(stored).Date).Days + 1;
            }
        }

        public int RemainingDays { get { return MaxDays - CurrentDays; } }

        public string ComputerId { get { return LicenseManager.Identity.GetComputerName(); } }

        /// <summary>
        /// Reads the stored code and accepts it only when its signature verifies.
        /// </summary>
        public bool Load()
        {
            string code;
            if (!ReadValue("LicenseKey", out code) || Verify(code) == null) return false;
            LicenseKey = code;
            return true;
        }

        /// <summary>
        /// Stores the code, and the day it was first stored if no day is stored yet.
        /// </summary>
        public bool Save()
        {
            string stored;
            if (!ReadValue("Stored", out stored)) WriteValue("Stored", DateTime.Now.ToString("yyyyMMddHHmmss"));
            WriteValue("LicenseKey", LicenseKey);
            return true;
        }

        public bool ReadValue(string name, out string value)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                value = key == null ? null : key.GetValue(name) as string;
            }
            return value != null;
        }

        public void WriteValue(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }

        public bool IsTrial()
        {
            string[] content = Verify(LicenseKey);
            return content != null && bool.Parse(content[1]);
        }

        public string GetMachineId()
        {
            byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(ComputerId));
            return BitConverter.ToString(hash).Replace("-", "");
        }

        /// <summary>
        /// Returns the signed content (type, trial, days) of a code, or null when its signature
        /// does not verify against the vendor's key.
        /// </summary>
        private static string[] Verify(string code)
        {
            string[] parts = (code ?? "").Split('.');
            if (parts.Length != 2) return null;
            try
            {
                byte[] content = Convert.FromBase64String(parts[0]);
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(VendorKey);
                if (!rsa.VerifyData(content, "SHA256", Convert.FromBase64String(parts[1]))) return null;
                return Encoding.UTF8.GetString(content).Split(';');
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
