using System;

namespace Support
{
    internal enum LicenseMode
    {
        Registry
    }

    /// <summary>
    /// The licence record that LicenseManager reads and writes.
    /// </summary>
    internal class ControlState
    {
        internal enum LicenseType
        {
            Standard
        }

        public ControlState() { }
        public ControlState(string productName) { ProductName = productName; }

        public LicenseMode Mode;
        public string KeyPath = "Software\\ZIPSelfExtractorMaker";
        public string ProductName;
        public string LicenseKey;
        public LicenseType Type { get { throw new NotImplementedException("issue 6"); } }
        public int MaxDays { get { throw new NotImplementedException("issue 6"); } }
        public int CurrentDays { get { throw new NotImplementedException("issue 6"); } }
        public int RemainingDays { get { throw new NotImplementedException("issue 6"); } }
        public string ComputerId { get { throw new NotImplementedException("issue 6"); } }
        public bool Load() { throw new NotImplementedException("issue 6"); }
        public bool Save() { throw new NotImplementedException("issue 6"); }
        public bool ReadValue(string name, out string value) { throw new NotImplementedException("issue 6"); }
        public void WriteValue(string name, string value) { throw new NotImplementedException("issue 6"); }
        public bool IsTrial() { throw new NotImplementedException("issue 6"); }
        public string GetMachineId() { throw new NotImplementedException("issue 6"); }
    }
}
