using System;
using System.Security.Cryptography;

namespace Advantech.Graph
{
	/// <summary>
	/// The registration key check of the graph controls, and the file explorer's encryption of its
	/// session key and password.
	/// </summary>
	internal class Crypto
	{
		/// <summary>
		/// Checks a registration key. The tree holds neither the key format nor a key, so no key
		/// passes: the control stays in its trial drawing and o_byRegData is null.
		/// </summary>
		public static bool IsValidKey(string i_szKey, out byte[] o_byRegData)
		{
			o_byRegData = null;
			return false;
		}

		/// <summary>
		/// Encrypts i_byData with a key made from i_szPassPhrase. Not from the tree: AES-256-CBC,
		/// the key the SHA-256 of the phrase's UTF-8 bytes, a random 16-byte IV before the
		/// cipher text. Null when it fails.
		/// </summary>
		public static byte[] Encrypt(string i_szPassPhrase, byte[] i_byData)
		{
			try
			{
				using (Aes aes = Aes.Create())
				{
					aes.Key = SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(i_szPassPhrase));
					aes.GenerateIV();
					byte[] byCipher = aes.CreateEncryptor().TransformFinalBlock(i_byData, 0, i_byData.Length);
					byte[] byOut = new byte[16 + byCipher.Length];
					Array.Copy(aes.IV, byOut, 16);
					Array.Copy(byCipher, 0, byOut, 16, byCipher.Length);
					return byOut;
				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Reverses Encrypt; null when the data was not encrypted with this phrase.
		/// </summary>
		public static byte[] Decrypt(string i_szPassPhrase, byte[] i_byData)
		{
			try
			{
				using (Aes aes = Aes.Create())
				{
					aes.Key = SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(i_szPassPhrase));
					byte[] byIV = new byte[16];
					Array.Copy(i_byData, byIV, 16);
					aes.IV = byIV;
					return aes.CreateDecryptor().TransformFinalBlock(i_byData, 16, i_byData.Length - 16);
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
