using System;
using System.Security.Cryptography;

namespace Advantech.Graph
{
	/// <summary>
	/// The registration key check of the graph controls, and the cipher of the file explorer's
	/// log-in exchange.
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
		/// AES (CBC, PKCS7) with the MD5 of the pass phrase as key and a zero IV. Returns null when
		/// the data can't be enciphered.
		/// </summary>
		public static byte[] Encrypt(string i_szPassPhrase, byte[] i_byData)
		{
			return Transform(i_szPassPhrase, i_byData, true);
		}

		/// <summary>
		/// The reverse of Encrypt; null when the data was not enciphered with this pass phrase.
		/// </summary>
		public static byte[] Decrypt(string i_szPassPhrase, byte[] i_byData)
		{
			return Transform(i_szPassPhrase, i_byData, false);
		}

		private static byte[] Transform(string i_szPassPhrase, byte[] i_byData, bool i_bEncrypt)
		{
			if(i_szPassPhrase == null || i_byData == null)
				return null;
			try
			{
				using(MD5 md5 = MD5.Create())
				using(Aes aes = Aes.Create())
				{
					aes.Key = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(i_szPassPhrase));
					aes.IV = new byte[16];
					using(ICryptoTransform tf = i_bEncrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
						return tf.TransformFinalBlock(i_byData, 0, i_byData.Length);
				}
			}
			catch(CryptographicException)
			{
				return null;
			}
		}
	}
}
