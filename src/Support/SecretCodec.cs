using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace Support
{
    class SecretCodec
    {
        internal static byte[] ComputeHash(string s, uint algId)
        {
            if (ByteUtil.IsNullOrEmpty(s)) return null;
            byte[] data = Encoding.UTF8.GetBytes(s);
            return ComputeHash(data, algId);
        }

        internal static byte[] ComputeHash(byte[] data, uint algId)
        {
            return ComputeHash(new byte[][] { data }, algId);
        }

        internal static byte[] ComputeHash(byte[][] data, uint algId)
        {
            byte[] hashBytes = null;
            if (algId == 32772) // SHA1
            {
                SHA1 hashAlgorithm = SHA1.Create();
                foreach (byte[] bi in data)
                {
                    int nbLen = hashAlgorithm.TransformBlock(bi, 0, bi.Length, bi, 0);
                }
                byte[] finalData = hashAlgorithm.TransformFinalBlock(data[0], 0, 0);
                hashBytes = hashAlgorithm.Hash;
            }
            else // for all other - MD5
            {
                Md5Context hash = new Md5Context();
                hashBytes = new byte[16];
                foreach (byte[] bi in data)
                {
                    hash.HashCore(bi, 0, bi.Length);
                }
                hash.HashFinal(hashBytes, 0);
            }
            return hashBytes;
        }

        internal static bool Decrypt(ControlState s, byte[] key)
        {
            int keyBits = ReadKeySize(key);

            byte[] bytes3 = null;
            try
            {
                if (keyBits == 64)
                {
                    bytes3 = ByteUtil.Base64UrlDecodeToBytes(s.Value);
                    if (bytes3 == null)
                        throw new ArgumentException(StringResources.GetString(35266));
                }
                else
                {
                    if (s.Value.EndsWith(StringResources.GetString(35307)))
                    {
                        char secSignLastPaddChar = s.Value[s.Value.Length - 3];
                        int secSignLastPaddCharIndex16 = ByteUtil.strBase64Table16.IndexOf(secSignLastPaddChar);
                        if (secSignLastPaddCharIndex16 % 16 != 0)
                            throw new FormatException();
                    }
                    else if (s.Value.EndsWith(StringResources.GetString(24161)))
                    {
                        char secSignLastPaddChar = s.Value[s.Value.Length - 2];
                        int secSignLastPaddCharIndex16 = ByteUtil.strBase64Table16.IndexOf(secSignLastPaddChar);
                        if (secSignLastPaddCharIndex16 % 4 != 0)
                            throw new FormatException();
                    }

                    bytes3 = Convert.FromBase64String(s.Value);
                }
            }
            catch (FormatException fe)
            {
                throw new Exception(StringResources.GetString(35312), fe);
            }
            int len60 = bytes3.Length - keyBits / 8;
            byte[] byte60 = new byte[len60];
            Buffer.BlockCopy(bytes3, 0, byte60, 0, len60);
            // byte60 - here is the serial number.

            byte[] sn30 = new byte[bytes3.Length - len60];
            Buffer.BlockCopy(bytes3, len60, sn30, 0, sn30.Length);

            bool check = VerifyMac(byte60, sn30, key);
            if (check)
            {
                s.SetValue(byte60);
            }
            else
            {
                throw new Exception(StringResources.GetString(35526));
            }
            return check;
        }

        internal static bool VerifyMac(byte[] sn, byte[] sign, byte[] key)
        {
            byte[] encrypt = KeyDerivation.Decrypt(sign, key);

            byte[] fromKey = null;
            if (ReadKeySize(key) <= 128)
            {
                fromKey = GetSmallHash(sn);
            }
            else // > 128
            {
                fromKey = ComputeHash(sn, 32771u);
            }

            for (int i = 0; i < fromKey.Length; i++)
            {
                if (fromKey[i] != 0) break;
                else
                {
                    fromKey[i] = (byte)(i + 1);
                }
            }

            bool a = ByteUtil.ByteArrayEquals(encrypt, 0, fromKey, 0, fromKey.Length);
            return a;
        }

        internal static byte[] GenerateRandomBytes(int len)
        {
            byte[] data = new byte[len];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetNonZeroBytes(data);
            return data;
        }

        internal static int ReadKeySize(byte[] key)
        {
            return BitConverter.ToInt16(key, 1) * 2;
        }

        internal static string ConcatToBase64(byte[] serNumber, byte[] signBytes)
        {
            byte[] serAndSign = new byte[serNumber.Length + signBytes.Length];
            serNumber.CopyTo(serAndSign, 0);
            signBytes.CopyTo(serAndSign, serNumber.Length);

            return Convert.ToBase64String(serAndSign);
        }

        internal static string ProtectText(byte[] serNumber, byte[] signBytes, int type, bool noPaddings)
        {
            byte[] serAndSign = new byte[serNumber.Length + signBytes.Length];
            serNumber.CopyTo(serAndSign, 0);
            signBytes.CopyTo(serAndSign, serNumber.Length);

            string serAndSignString = ByteUtil.ToBase64(serAndSign);
            serAndSignString = ByteUtil.ConvertToSemiBase64(serAndSignString, StringResources.GetString(28239), type, noPaddings);

            return serAndSignString;
        }

        private static byte[] GetSmallHash(byte[] serNumber)
        {
            byte[] temp1 = ComputeHash(serNumber, 32771u);
            byte[] temp2 = new byte[7];
            int j = 0;
            for (int i = 0; i < temp1.Length - 2; i += 2)
            {
                temp2[j] = temp1[i];
                j++;
            }
            return temp2;
        }

        internal static byte[] DeriveKeyBytes(byte[] key, byte[] serNumber)
        {
            byte[] fromKey = null;
            if (ReadKeySize(key) <= 128)
            {
                fromKey = GetSmallHash(serNumber); // 7 bytes
            }
            else
            {
                fromKey = ComputeHash(serNumber, 32771u);
            }

            for (int i = 0; i < fromKey.Length; i++)
            {
                if (fromKey[i] != 0) break;
                else
                {
                    fromKey[i] = (byte)(i + 1);
                }
            }

            byte[] encrypt = KeyDerivation.Encrypt(fromKey, key);
            return encrypt;
        }

        internal static byte[] ReadPayload(byte[] key)
        {
            PayloadReader reader = PayloadReader.Create(key);
            return reader.ReadBytes();
        }
    }
}
