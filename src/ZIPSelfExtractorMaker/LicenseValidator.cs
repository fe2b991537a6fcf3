/*
 * Works out and records licensing state through a registry-mode ControlState held in the static
 * CurrentLicense. GetLicenseDetails, GetLicenseKey and ActivateLicense each rebuild that state,
 * while LoadStoredKey and EncryptComputerId only read it, so one of the first three must run
 * before them. GetLicenseDetails loads from a primary key path and falls back to a second path,
 * storing an evaluation key there if that path also fails to load. It then reports trial days or a
 * registered flag. Registration holds when a stored value matches a string that
 * BuildRegistrationKey derives from the machine id.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

namespace ZIPSelfExtractorMaker
{
    /// <summary>
    /// The -1 day counts and false Registered are what callers get back unless the license is a
    /// standard trial or a matching registration.
    /// </summary>
    public class LicenseValidationDetails
    {
        public bool Registered = false;
        public int RemainingDays = -1;
        public int CurrentDays = -1;
        public int MaxDays = -1;
    }
}
namespace Support
{
    internal class LicenseManager
    {

        public static ControlState CurrentLicense;

        public static ZIPSelfExtractorMaker.LicenseValidationDetails GetLicenseDetails()
        {
            CurrentLicense = null;
            string name = StringResources.GetString(10378);

            CurrentLicense = new ControlState();
            CurrentLicense.Mode = LicenseMode.Registry;
            // The unextended path is kept so that the fallback path is built from it rather than
            // from the already extended one.
            string basePath = CurrentLicense.KeyPath;
            CurrentLicense.KeyPath = CurrentLicense.KeyPath + StringResources.GetString(10540);
            CurrentLicense.ProductName = name;
            ZIPSelfExtractorMaker.LicenseValidationDetails licenseValidationDetails = new ZIPSelfExtractorMaker.LicenseValidationDetails();

            if (!CurrentLicense.Load())
            {
                CurrentLicense = new ControlState(name);
                CurrentLicense.Mode = LicenseMode.Registry;
                CurrentLicense.KeyPath = basePath + StringResources.GetString(10569);
                string license_evaluation = StringResources.GetString(10580);

                if (!CurrentLicense.Load())
                {
                    CurrentLicense.LicenseKey = license_evaluation;
                    bool saved = CurrentLicense.Save();
                }
            }

            // A trial with negative remaining days returns the defaults, and so does a trial with
            // a non-standard type, after a message is shown; only a standard trial copies its day
            // counts.
            if (CurrentLicense.IsTrial())
            {
                if (CurrentLicense.RemainingDays < 0)
                {
                    return licenseValidationDetails;
                }
                if (CurrentLicense.Type != ControlState.LicenseType.Standard)
                {
                    ProductInfo.ShowMessage(StringResources.GetString(10758));
                    return licenseValidationDetails;
                }
                licenseValidationDetails.RemainingDays = CurrentLicense.RemainingDays;
                licenseValidationDetails.CurrentDays = CurrentLicense.CurrentDays;
                licenseValidationDetails.MaxDays = CurrentLicense.MaxDays;

                return licenseValidationDetails;
            }
            else if (CurrentLicense.Type == ControlState.LicenseType.Standard)
            {
                // The value is read under resource 10803, the same name ActivateLicense writes the
                // actual license to. Trailing NULs are trimmed before the comparison with
                // BuildRegistrationKey, and only a match sets Registered.
                string text;
                CurrentLicense.ReadValue
                    (
                        StringResources.GetString(10803),
                        out text
                    );
                text = text.TrimEnd(new char[] { '\0' });
                if (text == BuildRegistrationKey())
                {
                    licenseValidationDetails.Registered = true;
                }
                return licenseValidationDetails;
            }
            else
            {
                return licenseValidationDetails;
            }
        }

        /// <summary>
        /// Appends to the machine id its characters at every third index and then at every fifth,
        /// both counted from 0. For example, "ABCDEFG" gives ABCDEFG + ADG + AF = "ABCDEFGADGAF",
        /// and an empty id gives an empty key.
        /// </summary>
        public static string BuildRegistrationKey()
        {
            string machineId = CurrentLicense.GetMachineId();
            string registrationKey = machineId;
            for (int i = 0; i < machineId.Length; i += 3)
            {
                registrationKey = registrationKey + machineId[i].ToString();
            }

            for (int i = 0; i < machineId.Length; i += 5)
            {
                registrationKey = registrationKey + machineId[i].ToString();
            }
            return registrationKey;
        }

        public static string GetLicenseKey()
        {
            CurrentLicense = null;
            string name = StringResources.GetString(10378);
            CurrentLicense = new ControlState();
            CurrentLicense.Mode = LicenseMode.Registry;
            CurrentLicense.KeyPath = CurrentLicense.KeyPath + StringResources.GetString(10540);
            CurrentLicense.ProductName = name;

            if (CurrentLicense.Load())
            {
                string machineId = CurrentLicense.GetMachineId();
                string licenseKey = machineId;

                for (int i = 0; i < machineId.Length; i += 3)
                {
                    licenseKey = licenseKey + machineId[i].ToString();
                }
                for (int i = 0; i < machineId.Length; i += 5)
                {
                    licenseKey = licenseKey + machineId[i].ToString();
                }

                // When the primary path loads, the machine id is encrypted by PasswordEncryptor
                // with a resource string as the password; otherwise an empty string is returned.
                return PasswordEncryptor.Encrypt(machineId, StringResources.GetString(10814));
            }
            return string.Empty;
        }

        /// <summary>
        /// If a license already loads, nothing is changed and the call counts as success. Otherwise
        /// the evaluation key is applied, and the actual license and email are written and saved
        /// only when that makes the type Standard; any other type returns false.
        /// </summary>
        public static bool ActivateLicense(string email, string license_evaluation, string license_actual)
        {
            CurrentLicense = null;
            string name = StringResources.GetString(10378);

            CurrentLicense = new ControlState();
            CurrentLicense.Mode = LicenseMode.Registry;
            CurrentLicense.KeyPath = CurrentLicense.KeyPath + StringResources.GetString(10540);
            CurrentLicense.ProductName = name;
            if (!CurrentLicense.Load())
            {
                CurrentLicense.LicenseKey = license_evaluation;
                if (CurrentLicense.Type == ControlState.LicenseType.Standard)
                {
                    CurrentLicense.WriteValue(StringResources.GetString(10803), license_actual);
                    CurrentLicense.WriteValue(StringResources.GetString(10893), email);
                    bool saved = CurrentLicense.Save();
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the value stored under the name ActivateLicense uses for the email, from a
        /// CurrentLicense that must already be set; a null or empty value comes back as an empty
        /// string.
        /// </summary>
        public static string LoadStoredKey()
        {
            string value;
            bool bRead = CurrentLicense.ReadValue(StringResources.GetString(10893), out value);
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Encrypts the ASCII computer id with TripleDES in CBC mode, using a key and IV taken as
        /// ASCII from resource strings, so those must be 16 or 24 and 8 bytes long. Zero padding
        /// rounds the input up to whole 8-byte blocks, so a 10-character id yields 16 bytes, which
        /// is 24 Base64 characters.
        /// </summary>
        private static string EncryptComputerId()
        {
            try
            {
                string computerId = CurrentLicense.ComputerId;
                byte[] bytes_Key = System.Text.Encoding.ASCII.GetBytes(StringResources.GetString(10906));
                byte[] bytes_IV = System.Text.Encoding.ASCII.GetBytes(StringResources.GetString(10955));
                byte[] inputByteArray = System.Text.Encoding.ASCII.GetBytes(computerId);
                System.Security.Cryptography.TripleDES tripleDES = System.Security.Cryptography.TripleDES.Create();
                tripleDES.IV = bytes_IV;
                tripleDES.Key = bytes_Key;
                tripleDES.Mode = System.Security.Cryptography.CipherMode.CBC;
                tripleDES.Padding = System.Security.Cryptography.PaddingMode.Zeros;
                System.Security.Cryptography.ICryptoTransform cryptoTransform = tripleDES.CreateEncryptor();

                byte[] encrypted = cryptoTransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);

                string str = System.Convert.ToBase64String(encrypted);
                return str;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public static void Initialize()
        {
        }

        /// <summary>
        /// This computer's identity as the activation request names it.
        /// </summary>
        public static class Identity
        {
            /// <summary>
            /// Environment.MachineName is the local computer's NetBIOS name.
            /// </summary>
            public static string GetComputerName()
            {
                return System.Environment.MachineName;
            }
        }
    }
}
