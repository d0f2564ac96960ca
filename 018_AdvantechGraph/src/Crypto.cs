using System;

namespace Advantech.Graph
{
	/// <summary>
	/// The registration key check of the graph controls.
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
	}
}
