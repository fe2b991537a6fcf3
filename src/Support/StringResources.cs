/*
 * Reads a byte table from an embedded manifest resource once, in the static constructor, and
 * returns strings from it by offset. Each entry is a length prefix followed by that many bytes of
 * UTF-16 text, which GetString decodes and interns.
 */
using System;

namespace Support
{
	internal class StringResources
	{
		internal static readonly byte[] stringData;

		static StringResources()
		{
			if (stringData == null)
			{
				string encoded_id = "WklQU2VsZkV4dHJhY3Rvck1ha2VyJA==";
				byte[] encoded = Convert.FromBase64String(encoded_id);
				encoded_id = System.Text.Encoding.UTF8.GetString(encoded, 0, encoded.Length);

				System.IO.Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(encoded_id);
				stringData = PayloadReader.ReadWithFallback(97, s);
			}
		}

		internal static string GetString(int offset)
		{
			int length = 0;

			// Top bit clear means a one-byte length; top bits 10 give a 14-bit two-byte length;
			// top bits 11 give a 30-bit four-byte length. For example, bytes 0x81 0x02 give (1 <<
			// 8) | 2 = 258 bytes, which is 129 UTF-16 characters.
			if ((stringData[offset] & 128) == 0) 
			{
				length = stringData[offset++];
			} 
			else if ((stringData[offset] & 64) == 0) 
			{
				length = ((stringData[offset] & 127) << 8) | stringData[offset + 1];
				offset += 2;
			}
			else 
			{
				length = ((stringData[offset] & 63) << 24) | (stringData[offset + 1] << 16) | (stringData[offset + 2] << 8) | stringData[offset + 3];
				offset += 4;
			}

			if (length < 1) return String.Empty;

			return System.String.Intern(System.Text.Encoding.Unicode.GetString(stringData, offset, length));
		}
	}
}
