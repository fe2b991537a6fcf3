/*
 * Turns a framed byte stream into a plain byte array. After skipping three bytes it reads one flag
 * byte whose inverted bits choose DES decryption, Deflate decompression, both or neither, and it
 * applies them in that order. Decrypted and inflated bytes are staged in two static MemoryStreams
 * that every call reuses and clears, so ReadDecrypted serializes calls with a lock on syncRoot.
 * The DES key either follows the IV in the stream or, when that field is all zeros, comes from the
 * public key token in the executing assembly's full name. PayloadEventArgs carries a payload and
 * checksum pair with Cancel and Accepted flags for event handlers.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Support
{
    internal class PayloadReader
    {
        /// <summary>
        /// Shared scratch buffers for decrypted and inflated output. Each ReadPayload call rewinds
        /// and truncates them before writing, so their contents hold only until the next call.
        /// </summary>
        private static readonly System.IO.MemoryStream decryptedStream;
        private static readonly System.IO.MemoryStream inflatedStream;
        /// <summary>
        /// ReadPayload compares these with int.MaxValue and int.MinValue to choose between a
        /// capacity derived from the input length and the stored value.
        /// </summary>
        private static readonly int decryptedCapacity;
        private static readonly int inflatedCapacity;
        private static readonly byte headerTag;
        private static readonly object syncRoot;
        static PayloadReader()
        {
            decryptedStream = null;
            inflatedStream = null;
            decryptedCapacity = int.MaxValue;
            inflatedCapacity = int.MinValue;
            decryptedStream = new MemoryStream(0);
            inflatedStream = new MemoryStream(0);
            syncRoot = new object();
        }

        /// <summary>
        /// Keeps the text before the first comma of the full name, so "Foo, Culture=neutral" gives
        /// "Foo"; a name without a comma is returned whole.
        /// </summary>
        private static string GetAssemblyName(Assembly assemblyToUse)
        {
            string fullName = assemblyToUse.FullName;
            int comma = fullName.IndexOf(',');
            if (comma >= 0)
            {
                fullName = fullName.Substring(0, comma);
            }
            return fullName;
        }

        private static byte[] GetPublicKeyToken(Assembly assemblyToUse)
        {
            try
            {
                string fullName = assemblyToUse.FullName;
                int tokenIndex = fullName.IndexOf("PublicKeyToken=");

                if (tokenIndex < 0)
                {
                    tokenIndex = fullName.IndexOf("publickeytoken=");
                }

                if (tokenIndex < 0)
                {

                    return null;
                }

                // Skips the 15 characters of the "PublicKeyToken=" label to land on the value; a
                // value starting with n or N is taken as null and yields no token.
                tokenIndex += 15;

                if (fullName[tokenIndex] == 'n' || fullName[tokenIndex] == 'N')
                {
                    return null;
                }

                // Parses 16 hex digits as one long. With the reversal below, the bytes come out in
                // textual order on a little-endian machine, so "0123456789abcdef" becomes 01 23 45
                // 67 89 AB CD EF. Any index or parse failure reaches the catch and returns null.
                string tokenHexEncoded = fullName.Substring(tokenIndex, 16);
                long tokenValue = long.Parse(tokenHexEncoded, System.Globalization.NumberStyles.HexNumber);

                byte[] tokenBytes = BitConverter.GetBytes(tokenValue);
                Array.Reverse(tokenBytes);

                return tokenBytes;
            }
            catch { }
            return null;
        }

        internal static byte[] ReadDecrypted(Stream stream)
        {
            byte[] buffer;
            // The lock guards the shared static streams that ReadPayload writes into.
            lock (syncRoot)
            {
                buffer = PayloadReader.ReadPayload(97L, stream);
            }
            return buffer;
        }

        internal static byte[] ReadWithFallback(long tag, Stream stream)
        {
            try
            {
                return ReadDecrypted(stream);
            }
            catch
            {
                // If the locked read throws, the read is repeated once without the lock on the
                // same stream, starting from wherever the failed attempt left its position.
                return PayloadReader.ReadPayload(97L, stream);
            }
        }

        internal static byte[] ReadPayload(long tag, object obj)
        {
            System.IO.Stream source = obj as System.IO.Stream;
            Stream stream = source;
            MemoryStream outBytes = null;

            int i;

            for (i = 1; i < 4; i++)
            {
                source.ReadByte();
            }

            ushort flags = (ushort)source.ReadByte();
            // The flag byte is stored inverted. A stored 0xF5 becomes 0xFF0A here, which sets bit
            // 2 (decrypt) and bit 8 (inflate); a stored 0xFF sets neither, and an end-of-stream -1
            // also leaves both clear.
            flags = (ushort)(~flags);
            if ((flags & 2) != 0)
            {
                // The IV and then the key are read as two 8-byte fields straight after the flag
                // byte, and the ciphertext runs from there to the end of the source.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] iv = new byte[8];
                source.Read(iv, 0, 8);

                des.IV = iv;

                byte[] key = new byte[8];
                source.Read(key, 0, 8);

                bool keyIsEmpty = true;

                foreach (byte keyByte in key)
                {
                    if (keyByte != 0)
                    {
                        keyIsEmpty = false;
                        break;
                    }
                }

                // An all-zero key field means the executing assembly's 8-byte public key token is
                // used as the key instead.
                if (keyIsEmpty)
                {
                    key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }

                des.Key = key;

                if (PayloadReader.decryptedStream == null)
                {
                    if (PayloadReader.decryptedCapacity == int.MaxValue)
                    {
                        PayloadReader.decryptedStream.Capacity = (int)source.Length;
                    }
                    else
                    {
                        PayloadReader.decryptedStream.Capacity = PayloadReader.decryptedCapacity;
                    }
                }
                PayloadReader.decryptedStream.Position = 0L;
                PayloadReader.decryptedStream.SetLength(0L);

                int outputBlockSize;
                {
                    ICryptoTransform cryptoTransform = des.CreateDecryptor();

                    int inputBlockSize = cryptoTransform.InputBlockSize;
                    outputBlockSize = cryptoTransform.OutputBlockSize;

                    byte[] outputBlock = new byte[cryptoTransform.OutputBlockSize];
                    byte[] inputBlock = new byte[cryptoTransform.InputBlockSize];

                    long position = source.Position;
                    // Whole blocks are transformed while more than one block remains, so the final
                    // call gets at most one block. With 24 ciphertext bytes, two blocks go through
                    // TransformBlock and the last 8 through TransformFinalBlock, which also
                    // removes the padding.
                    while (position + inputBlockSize < source.Length)
                    {
                        source.Read(inputBlock, 0, inputBlockSize);
                        int written = cryptoTransform.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
                        PayloadReader.decryptedStream.Write(outputBlock, 0, written);
                        position += inputBlockSize;
                    }
                    source.Read(inputBlock, 0, (int)(source.Length - position));

                    byte[] finalBlock = cryptoTransform.TransformFinalBlock(inputBlock, 0, (int)(source.Length - position));
                    PayloadReader.decryptedStream.Write(finalBlock, 0, finalBlock.Length);


                    // From here a flagged inflate step reads the decrypted bytes rather than the
                    // source, and the decrypted bytes become the result when no inflation follows.
                    stream = PayloadReader.decryptedStream;
                    stream.Position = 0L;
                    outBytes = PayloadReader.decryptedStream;
                }
            }

            if ((flags & 8) != 0)
            {
                if (PayloadReader.inflatedStream == null)
                {
                    if (PayloadReader.inflatedCapacity == int.MinValue)
                    {
                        PayloadReader.inflatedStream.Capacity = (int)stream.Length * 2;
                    }
                    else
                    {
                        PayloadReader.inflatedStream.Capacity = PayloadReader.inflatedCapacity;
                    }
                }
                inflatedStream.Position = 0L;
                inflatedStream.SetLength(0L);

                // Inflates from the current input in 1000-byte reads, stopping at the first read
                // that returns fewer than 1000 bytes.
                DeflateStream deflateStream = new DeflateStream(stream, CompressionMode.Decompress);
                int bufferSize = 1000;
                byte[] buffer = new byte[bufferSize];

                int read;
                do
                {
                    read = deflateStream.Read(buffer, 0, bufferSize);
                    if (read > 0)
                    {
                        inflatedStream.Write(buffer, 0, read);
                    }
                }
                while (read >= bufferSize);
                outBytes = PayloadReader.inflatedStream;
            }

            // With neither flag set nothing was staged, so the bytes left in the source after the
            // flag byte are returned as they are.
            if (outBytes != null)
            {
                return outBytes.ToArray();
            }
            byte[] remaining = new byte[source.Length - source.Position];
            source.Read(remaining, 0, remaining.Length);

            return remaining;
        }
    }

    /// <summary>
    /// Event data pairing a payload with a checksum. Both arrays are kept by reference, and Cancel
    /// and Accepted start false for handlers to set.
    /// </summary>
    internal class PayloadEventArgs : EventArgs
    {
        internal byte[] payloadBytes;
        internal byte[] checksumBytes;
        internal bool cancelFlag = false;
        internal bool acceptedFlag = false;

        internal PayloadEventArgs(byte[] payloadBytes, byte[] checksumBytes)
        {
            this.payloadBytes = payloadBytes;
            this.checksumBytes = checksumBytes;
        }

        public bool Cancel
        {
            get
            {
                return cancelFlag;
            }
            set
            {
                cancelFlag = value;
            }
        }

        public byte[] Payload
        {
            get
            {
                return payloadBytes;
            }
        }

        public byte[] Checksum
        {
            get
            {
                return checksumBytes;
            }
        }

        public bool Accepted
        {
            get
            {
                return acceptedFlag;
            }
            set
            {
                acceptedFlag = value;
            }
        }
    }
}
